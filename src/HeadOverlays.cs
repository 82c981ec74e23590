/*
 * Overlay slot numbers 0 to 11 as passed to the head overlay natives; for example, Blush is 5 in
 * SetBlush.
 */
namespace EUPMenu
{
    public enum HeadOverlays
    {
        SkinBlemishes = 0,

        Beard = 1,

        Eyebrow = 2,

        SkinAging = 3,

        EyeMakeup = 4,

        Blush = 5,

        SkinComplexion = 6,

        SkinDamage = 7,

        Lipstick = 8,

        MolesFreckles = 9,

        ChestHair = 10,

        BodyBlemishes = 11
    }
}
