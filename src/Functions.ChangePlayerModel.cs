/*
 * Swaps the player's model while keeping the weapons listed in the config, along with their total
 * and clip ammo. The weapons and ammo are recorded first, the model is changed, and then they are
 * given back. For the male or female freemode model, it also sets the gender index, makes a native
 * call with fixed values and refreshes the wardrobe menu. The ped ends up holding no weapon.
 */
using System;
using System.Collections.Generic;
using Rage;
using Rage.Native;
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace EUPMenu
{
    static partial class Functions
    {
        public static unsafe void ChangePlayerModel(Rage.Player player, uint model)
        {
            // Only weapon names in this config list are checked and carried over; any others the
            // ped holds are not restored.
            List<dynamic> list = Configs.weapons;
            var weaponHashes = new List<dynamic>();
            var weaponTotalAmmo = new List<dynamic>();
            var weaponClipAmmo = new List<dynamic>();
            // A dead player gets a one-second wait before the weapons are read.
            if (player.IsDead)
                GameFiber.Wait(1000);
            for (var i = 0; i < list.Count; i++)
                if (NativeFunction.CallByName<bool>("HAS_PED_GOT_WEAPON", Globals.PlayerPed, Game.GetHashKey(list[i]), false))
                {
                    weaponHashes.Add(list[i]);
                    // The total ammo the ped carries for the weapon, which is later passed to
                    // GIVE_WEAPON_TO_PED.
                    weaponTotalAmmo.Add(NativeFunction.CallByName<int>("GET_AMMO_IN_PED_WEAPON", Globals.PlayerPed, Game.GetHashKey(list[i])));
                    int ammo;
                    // The native writes the clip count through the pointer to the local, which is
                    // why the method is unsafe.
                    NativeFunction.CallByName<int>("GET_AMMO_IN_CLIP", Globals.PlayerPed, Game.GetHashKey(list[i]), new IntPtr(&ammo));
                    weaponClipAmmo.Add(ammo);
                }

            // The three lists share an index, so entry i in each describes the same weapon.
            player.Model = (Rage.Model)model;

            if (model == (uint)MPModels.MaleFreemode)
            {
                EUPMenuScript.gender_index = 0;
                // Every shape and skin argument is 0, with both mix values at 0.5; the female
                // branch uses 21 instead.
                NativeFunction.CallByHash<uint>(0x9414E18B9434C2FE, Globals.PlayerPed, 0, 0, 0, 0, 0, 0, 0.5f, 0.5f, false);
                EUPMenuScript.UpdateWardrobeMenu();
            }
            else if (model == (uint)MPModels.FemaleFreemode)
            {
                EUPMenuScript.gender_index = 1;
                NativeFunction.CallByHash<uint>(0x9414E18B9434C2FE, Globals.PlayerPed, 21, 21, 21, 21, 21, 21, 0.5f, 0.5f, false);
                EUPMenuScript.UpdateWardrobeMenu();
            }

            // Component slot 4 is reset to drawable 0 and texture 0 for every model, not only
            // freemode ones.
            NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Globals.PlayerPed, 4, 0, 0, 0);
            for (var i = 0; i < weaponHashes.Count; i++)
            {
                NativeFunction.CallByName<uint>("GIVE_WEAPON_TO_PED", Globals.PlayerPed, Game.GetHashKey(weaponHashes[i]), weaponTotalAmmo[i], false, false);
                NativeFunction.CallByName<uint>("SET_AMMO_IN_CLIP", Globals.PlayerPed, Game.GetHashKey(weaponHashes[i]), weaponClipAmmo[i]);
            }

            // The last step selects unarmed, whatever weapon was held before.
            NativeFunction.CallByName<uint>("SET_CURRENT_PED_WEAPON", Globals.PlayerPed, Game.GetHashKey("WEAPON_UNARMED"), true);
        }

        static Features[] features = { Features.BrowDepth, Features.BrowHeight, Features.EyeSize, Features.NoseWidth, Features.NoseHeight, Features.NoseDepth, Features.NoseRidge, Features.NoseBroken, Features.NoseTipHeight, Features.CheekboneOut, Features.CheekboneHeight, Features.CheekGaunt, Features.LipSize, Features.JawWidth, Features.JawRound, Features.ChinOut, Features.ChinHeight, Features.ChinPointy, Features.ChinIndent };
        static HeadOverlays[] overlays = { HeadOverlays.Eyebrow, HeadOverlays.Beard, HeadOverlays.ChestHair, HeadOverlays.SkinBlemishes, HeadOverlays.SkinAging, HeadOverlays.SkinComplexion, HeadOverlays.MolesFreckles, HeadOverlays.SkinDamage, HeadOverlays.EyeMakeup, HeadOverlays.Blush, HeadOverlays.Lipstick };
    }
}
