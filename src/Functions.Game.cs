using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using Rage;
using Rage.Native;

namespace EUPMenu
{
    internal static partial class Functions
    {
        // Game DLC packs that the uniforms are built on.
        static string[] required_dlcs = { "mpheist", "mpexecutive", "mpgunrunning", "mpchristmas2017", "mpheist3" };

        public static void Notify(string title, string text)
        {
            Game.DisplayNotification("3dtextures", "mpgroundlogo_cops", EUPMenuScript.GetMenuTitle(), title, text);
        }

        // A file without a readable version counts as older than any minimum.
        public static bool IsFileMinimumVersion(FileVersionInfo info, string minimum)
        {
            return Version.TryParse(info.FileVersion, out Version version) && version >= new Version(minimum);
        }

        // Add-on packs are installed as DLC packs under their short name, e.g. "eup".
        public static bool IsAddonPresent(string name)
        {
            return NativeFunction.CallByName<bool>("IS_DLC_PRESENT", Game.GetHashKey(name));
        }

        public static bool AreRequiredDLCsPresent(out List<string> missing)
        {
            missing = new List<string>();
            foreach (string dlc in required_dlcs)
            {
                if (!IsAddonPresent(dlc)) missing.Add(dlc);
            }
            return missing.Count == 0;
        }

        public static Color GetColorFromHUDColor(int hudColour)
        {
            NativeFunction.Natives.GET_HUD_COLOUR(hudColour, out int r, out int g, out int b, out int a);
            return Color.FromArgb(a, r, g, b);
        }

        public static string GetStringFromNative(ulong hash, string arg) => NativeFunction.CallByHash<string>(hash, arg);
    }
}
