/*
 * Holds process-wide flags. Reads of gender index, camera and menu title pass through to
 * EUPMenuScript's static state each time, so they always show its current values.
 */
namespace EUPMenu
{
    internal class Globals
    {
        public const int APIFileID = 13245;
        public static bool HasEUP { get; set; }
        public static bool HasSUP { get; set; }
        public static bool SkipInstallCheck { get; set; }
        public static bool SkipDLCCheck { get; set; }

        /// <summary>
        /// Each read gets the current local character again.
        /// </summary>
        public static Rage.Ped PlayerPed { get => Rage.Game.LocalPlayer.Character; }
        public static int GenderIndex { get => EUPMenuScript.gender_index; }
        public static EUPCamera Camera { get => EUPMenuScript.cam; }
        public static string MenuTitle { get => EUPMenuScript.GetMenuTitle(); }
    }
}
