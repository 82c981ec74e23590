/*
 * Gathers shared helpers for the player's freemode character: head overlay color types, model
 * lookup, a background update check, native variation counts, and saving and restoring a character
 * as a flat list of strings. That list carries the face first and apparel after it: index 0 holds
 * "Male" or "Female", indices 1 to 54 hold integers, 55 and 56 stay as text, and anything from 57
 * on is apparel. Switching to the matching freemode model happens before face and apparel are
 * applied, so they land on the right model.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

using Rage;
using Rage.Native;
using Task = System.Threading.Tasks.Task;

namespace EUPMenu
{
    internal static partial class Functions
    {
        // Converts a Rage overlay type to color type for color component lookup
        public static int GetColorType(HeadOverlays overlay)
        {
            // Only the five listed overlays map to a non-zero type; any other overlay, including
            // ones added to the enum later, falls through to 0.
            switch (overlay)
            {
                case HeadOverlays.Beard:
                case HeadOverlays.Eyebrow:
                case HeadOverlays.ChestHair:
                    return 1;

                case HeadOverlays.Blush:
                case HeadOverlays.Lipstick:
                    return 2;

                default:
                    return 0;
            }
        }

        // Returns enum of model name for native calls
        public static MPModels PlayerModel
        {
            // The cast never fails: a model hash missing from MPModels still becomes an MPModels
            // value, just with no named member.
            get => (MPModels)Globals.PlayerPed.Model.Hash;
        }

        // Gets latest release for this plugin and displays a notification if newer version is available for download
        internal static async void CheckForUpdates()
        {
            // The work runs on a pool thread, and every exception is caught inside
            // SendAPIWebRequest, so none escapes this async void method.
            await Task.Factory.StartNew(() => SendAPIWebRequest(Globals.APIFileID));
        }

        private static async void SendAPIWebRequest(int fileId, bool beta = false)
        {
            string apiURIFormat = "http://www.lcpdfr.com/applications/downloadsng/interface/api.php?do=checkForUpdates&fileId={0}&beta={1}&textOnly=true";
            // Lower-casing turns the bool into "true" or "false" for the query string; for example
            // fileId 42 with beta false fills the two placeholders as 42 and false.
            string apiURI = string.Format(apiURIFormat, fileId, beta.ToString().ToLower());

            string webVersionStr = "";
            try
            {
                using (WebClient wc = new WebClient())
                {
                    webVersionStr = await wc.DownloadStringTaskAsync(apiURI);
                }
            }
            catch (Exception e)
            {
                // Clearing the string here sends every failed download into the "(2)" log branch
                // below.
                webVersionStr = "";
                Game.LogTrivialDebug("Update check error: " + e.ToString());
            }

            // Success?
            if (webVersionStr != "")
            {
                // Parse version
                try
                {
                    Version webVersion = null;
                    Version installedVersion = null;

                    if (!Version.TryParse(webVersionStr, out webVersion))
                        webVersion = null;

                    // The path is relative to the game's working directory; a missing file throws
                    // and is logged by the catch below, while a null or unparsable FileVersion
                    // leaves installedVersion null and logs "(1)".
                    if (!Version.TryParse(FileVersionInfo.GetVersionInfo("Plugins\\EUPMenu.dll").FileVersion, out installedVersion))
                        installedVersion = null;

                    if ((installedVersion != null) && (webVersion != null))
                    {
                        // Comparison goes component by component, so web "1.2.0" against installed
                        // "1.1.5" gives a positive result and shows the notice, while equal or
                        // older versions stay silent.
                        if (webVersion.CompareTo(installedVersion) > 0)
                        {
                            // Display notification
                            Notify("~g~Update Available", $"A newer version of EUP Menu (~h~{webVersionStr}~h~~s~) is available for download on the LSPDFR website.");
                        }
                    }
                    else
                    {
                        Game.LogTrivialDebug("Update check failed. Error fetching update from website (1).");
                    }
                }
                catch (Exception e)
                {
                    Game.LogTrivialDebug("Update check failed. Version comparison error: " + e.ToString());
                }
            }
            else
            {
                Game.LogTrivialDebug("Update check failed. Error fetching update from website (2).");
            }
        }

        /// <summary>
        /// These four wrappers ask the game for counts; components and props use separate natives,
        /// and texture counts also need the drawable index.
        /// </summary>
        public static int GetNumberOfCompDrawableVariations(Ped ped, int comp) => NativeFunction.CallByName<int>("GET_NUMBER_OF_PED_DRAWABLE_VARIATIONS", ped, comp);

        public static int GetNumberOfPropDrawableVariations(Ped ped, int prop) => NativeFunction.CallByName<int>("GET_NUMBER_OF_PED_PROP_DRAWABLE_VARIATIONS", ped, prop);

        public static int GetNumberOfCompTextureVariations(Ped ped, int comp, int drawable) => NativeFunction.CallByName<int>("GET_NUMBER_OF_PED_TEXTURE_VARIATIONS", ped, comp, drawable);

        public static int GetNumberOfPropTextureVariations(Ped ped, int prop, int drawable) => NativeFunction.CallByName<int>("GET_NUMBER_OF_PED_PROP_TEXTURE_VARIATIONS", ped, prop, drawable);

        public static void SetPlayerCharacter(Player player, List<string> ids)
        {
            // The work runs in its own GameFiber, so the caller returns before the model change
            // and the face and apparel are applied.
            GameFiber.StartNew(delegate
            {
                List<object> face = new List<object>();
                List<string> apparel = new List<string>();

                for (int i = 0; i < ids.Count; i++)
                {
                    // Any non-numeric entry in 1 to 54 makes Int32.Parse throw inside the fiber
                    // and stops the whole load.
                    if (i > 0 && i < 55)
                    {
                        face.Add(Int32.Parse(ids[i]));
                    }
                    else if (i == 0 || i == 55 || i == 56)
                    {
                        face.Add(ids[i]);
                    }
                    else
                    {
                        apparel.Add(ids[i]);
                    }
                }

                // An empty list throws here; a first entry other than "Male" or "Female" keeps the
                // current model.
                if (ids[0] == "Male")
                {
                    // The model is replaced only when its hash differs, so reloading the same sex
                    // leaves the ped in place.
                    if (player.Character.Model.Hash != (uint)MPModels.MaleFreemode) ChangePlayerModel(Game.LocalPlayer, (uint)MPModels.MaleFreemode);
                }

                else if (ids[0] == "Female")
                {
                    if (player.Character.Model.Hash != (uint)MPModels.FemaleFreemode) ChangePlayerModel(Game.LocalPlayer, (uint)MPModels.FemaleFreemode);
                }

                SetFace(player.Character, face);
                SetApparel(player.Character, apparel);
            });
        }

        public static List<string> GetPlayerCharacter(Player player)
        {
            List<string> face = GetFace(player.Character);
            List<string> apparel = GetApparel(player.Character);
            // Capacity is set to the final size, and face entries come before apparel, which is
            // the same order SetPlayerCharacter reads back.
            List<string> data = new List<string>(face.Count + apparel.Count);
            data.AddRange(face); data.AddRange(apparel);
            return data;
        }

        public static void SetFace(Ped ped, List<string> ids)
        {
            List<object> face = new List<object>();

            // Entries from 57 on are ignored here, so a full character list can be passed and only
            // its face part is used.
            for (int i = 0; i < ids.Count; i++)
            {
                if (i > 0 && i < 55)
                {
                    face.Add(Int32.Parse(ids[i]));
                }
                else if(i == 0 || i == 55 || i == 56)
                {
                    face.Add(ids[i]);
                }
            }

            if (ids[0] == "Male")
            {
                if (ped.Model.Hash != (uint)MPModels.MaleFreemode) ChangePlayerModel(Game.LocalPlayer, (uint)MPModels.MaleFreemode);
            }

            else if (ids[0] == "Female")
            {
                if (ped.Model.Hash != (uint)MPModels.FemaleFreemode) ChangePlayerModel(Game.LocalPlayer, (uint)MPModels.FemaleFreemode);
            }

            // The argument is a List<object>, so this calls a different SetFace overload rather
            // than recursing into this one.
            SetFace(ped, face);
        }
    }
}
