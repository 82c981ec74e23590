/*
 * Plugin entry point that waits for the game to finish loading, reads the configuration and runs a
 * chain of checks before starting the menu script. RAGE Plugin Hook and RAGENativeUI versions are
 * compared against fixed minimums, then the EUP addons and required DLCs are checked unless the
 * configuration skips them. A failed check shows a notification and stops there, so
 * EUPMenuScript.Main runs only when all pass. A missing Serve & Rescue addon only warns and does
 * not stop startup.
 */
using System.Diagnostics;
using System.Collections.Generic;
using Rage;

namespace EUPMenu
{
    public class EntryPoint
    {
        static FileVersionInfo rnui_ver_info;
        static FileVersionInfo rph_ver_info;
        static FileVersionInfo game_ver_info;

        const string RPH_MIN_VER = "0.37.885.6928";
        const string RNUI_MIN_VER = "1.8.1.0";

        public static void Main()
        {
            while (Game.IsLoading)
                GameFiber.Yield();

            Configs.GetConfigs();
            Globals.SkipDLCCheck = Configs.skip_dlc_check;
            Globals.SkipInstallCheck = Configs.skip_install_check;

            // The paths are relative, so they resolve against the process working directory; the
            // results are kept for the version properties below.
            rnui_ver_info = FileVersionInfo.GetVersionInfo("RAGENativeUI.dll");
            rph_ver_info = FileVersionInfo.GetVersionInfo("RAGEPluginHook.exe");
            game_ver_info = FileVersionInfo.GetVersionInfo("GTA5.exe");

            if (!Functions.IsFileMinimumVersion(rph_ver_info, RPH_MIN_VER))
            {
                Functions.Notify("~r~Error", $"Please upgrade to RAGE Plugin Hook {RPH_MIN_VER} (or higher) before using this plugin.");
            }
            else if (!Functions.IsFileMinimumVersion(rnui_ver_info, RNUI_MIN_VER))
            {
                Functions.Notify("~r~Error", $"Please upgrade to RAGENativeUI {RNUI_MIN_VER} (or higher) in order to continue using this plugin.");
            }
            else
            {
                if (!Globals.SkipInstallCheck)
                {
                    Globals.HasEUP = Functions.IsAddonPresent("eup");
                    Globals.HasSUP = Functions.IsAddonPresent("sup");

                    if (!Globals.HasEUP)
                    {
                        Functions.Notify("~r~Error", "You do not have ~h~EUP - Law & Order~h~~s~ installed. This is required for the menu to function. Please follow the instructions in the readme file.");
                        return;
                    }

                    if (!Globals.HasSUP)
                    {
                        Functions.Notify("~y~Warning", "You do not have ~h~EUP - Serve & Rescue~h~~s~ installed. You may continue using the menu but some outfits and accessories will not be available.");
                    }
                }
                else
                {
                    // With the install check skipped, both flags are set as if the addons had been
                    // found.
                    Globals.HasEUP = true;
                    Globals.HasSUP = true;
                }

                if (!Globals.SkipDLCCheck)
                {
                    if (!Functions.AreRequiredDLCsPresent(out List<string> missingDLCs))
                    {
                        string missingDLCsCombined = "";
                        // Joins the names with commas, so a list of a and b becomes "a, b".
                        for (int i = 0; i < missingDLCs.Count; i++)
                        {
                            if (i != 0) missingDLCsCombined += ", ";
                            missingDLCsCombined += missingDLCs[i];
                        }

                        Functions.Notify("~r~Error", "One or more required DLCs are not present. Refer to the game console (default F4) for more information.");
                        Game.LogTrivial($"The following DLC(s) are not present: {missingDLCsCombined}.");
                        Game.LogTrivial("Please ensure your game is up to date and your dlclist.xml in update/update.rpf/common/data/ contains entries for those DLCs.");
                        return;
                    }
                }

                EUPMenuScript.Main();
            }
        }

        /// <summary>
        /// These read the version info stored by Main, so they only hold values once Main has
        /// loaded it.
        /// </summary>
        internal static string RNUIVersion => rnui_ver_info.FileVersion;
        internal static string RPHVersion => rph_ver_info.FileVersion;
        internal static string GameVersion => game_ver_info.FileVersion;
    }
}
