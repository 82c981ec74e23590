// Stand-in for RAGE Plugin Hook's input types: Rage.ControllerButtons, Rage.GameControl and Rage.Texture.
namespace Rage
{
    public enum ControllerButtons
    {
        None,
        DPadUp,
        DPadDown,
        DPadLeft,
        DPadRight,
        Start,
        Back,
        LeftThumb,
        RightThumb,
        LeftShoulder,
        RightShoulder,
        A,
        B,
        X,
        Y
    }

    public enum GameControl
    {
        FrontendUp = 188,
        FrontendDown = 187,
        FrontendLeft = 189,
        FrontendRight = 190,
        FrontendAccept = 201,
        FrontendCancel = 202,
        FrontendX = 203,
        FrontendY = 204,
        FrontendLb = 205,
        FrontendRb = 206,
        FrontendLt = 207,
        FrontendRt = 208,
        FrontendEndscreenExpand = 217,
        ScriptPadUp = 232,
        ScriptPadDown = 233,
        ScriptPadLeft = 234,
        ScriptPadRight = 235
    }

    public class Texture
    {
    }
}
