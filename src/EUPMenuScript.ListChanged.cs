/*
 * Applies a list change in the menus to the local player's ped as soon as it happens. Three
 * separate checks on the sender split the work. The character creator's gender list swaps the
 * freemode model and records gender_index. The uniform accessory menu applies glasses, hats,
 * masks, extras and badges from the Configs tables and the extra and badge string lists, and aims
 * cam at the area that changed. The wardrobe menus map each list to a prop anchor or a component
 * slot and refresh a texture count in the list's description. gender_index, written by the first
 * part, picks the male or female tables and badge rules used by the second part.
 */
using RAGENativeUI;
using RAGENativeUI.Elements;
using System;
using Rage;
using System.Windows.Forms;
using System.Linq;
using Rage.Native;

namespace EUPMenu
{
    internal sealed partial class EUPMenuScript
    {
        // Callbacks
        public static void ListChangedHandler(UIMenu sender, UIMenuListItem list, int index)
        {
            // Male/female selection on character creator
            if (sender == menu_chars_2_create || sender == menu_chars_2_edit)
            {
                // The current model hash is read before any change so the checks below can skip a
                // swap to the model the player already has; choosing the gender that is already
                // shown leaves the ped untouched. The same hash drives the in-vehicle branch,
                // where the model is never swapped.
                uint old_ped_hash = Game.LocalPlayer.Character.Model.Hash;
                // Model swaps are only attempted on foot. While the player is in a vehicle the
                // list selection is not applied to the model, and gender_index is taken from the
                // model the ped already has.
                if (Game.LocalPlayer.Character.CurrentVehicle == null)
                {
                    // List index 0 maps to the male freemode model and index 1 to the female; the
                    // other branches of this method use the same mapping through gender_index.
                    if (list.Index == 0 && old_ped_hash != (uint)MPModels.MaleFreemode)
                    {
                        // The swap runs on a new GameFiber, so this handler carries on without
                        // waiting for the model change to finish.
                        GameFiber.StartNew(delegate ()
                        {
                            // The same uint cast as in the comparison above, so the hash that is
                            // passed matches the one that was checked.
                            Functions.ChangePlayerModel(Game.LocalPlayer, (uint)MPModels.MaleFreemode);
                        });
                    }
                    else if (list.Index == 1 && old_ped_hash != (uint)MPModels.FemaleFreemode)
                    {
                        // Mirror of the branch above for list index 1. Any index other than 0 or 1
                        // changes no model but is still stored in gender_index below.
                        GameFiber.StartNew(delegate ()
                        {
                            Functions.ChangePlayerModel(Game.LocalPlayer, (uint)MPModels.FemaleFreemode);
                        });
                    }

                    // This runs on every gender selection made on foot, even when the model did
                    // not need to change.
                    prev_item_outfit = null; // Reset previous item storage!

                    // Stored without waiting for the fiber above to swap the model. Later
                    // accessory changes read this value rather than the ped's actual model.
                    gender_index = list.Index;
                }
                else
                {
                    // Any model other than the female freemode counts as gender 0 here.
                    if (old_ped_hash == (uint)MPModels.FemaleFreemode)
                    {
                        // Example: a ped on the female freemode model gets gender_index 1 while in
                        // a vehicle, whatever position the list now shows.
                        gender_index = 1;
                    }
                    else
                    {
                        gender_index = 0;
                    }
                }
            }

            // Accessory lists of the uniform menu. Each branch reads list.Index as desired_index
            // and uses the entry at that position in the gender's Configs arrays or in the string
            // lists. Those arrays and lists therefore need at least as many entries as the menu
            // list has items.
            if (sender == menu_uni_acc)
            {
                // Glasses use prop anchor 1, the anchor the wardrobe section assigns to w_glasses.
                // The camera is aimed at the face for every glasses position before anything is
                // applied.
                if (list == glasses)
                {
                    cam.PointAtFace(Globals.PlayerPed);

                    int desired_index = list.Index;

                    // Position 0 is handled differently per gender. Gender 0 still applies entry 0
                    // of the male glasses tables, while any other gender clears anchor 1 instead
                    // of reading the female tables.
                    if (list.Index == 0)
                    {
                        if (gender_index == 0)
                        {
                            NativeFunction.CallByName<uint>("SET_PED_PROP_INDEX", Game.LocalPlayer.Character, 1, Configs.glass_ids_m[desired_index], Configs.glass_tex_ids_m[desired_index], 0);
                        }
                        else
                        {
                            // CLEAR_PED_PROP empties anchor 1, so female position 0 never indexes
                            // glass_ids_f or glass_tex_ids_f.
                            NativeFunction.CallByName<uint>("CLEAR_PED_PROP", Game.LocalPlayer.Character, 1);
                        }
                    }
                    else
                    {
                        // From position 1 up, each gender reads its own table at desired_index.
                        // For example, position 2 with gender 1 uses glass_ids_f[2] and
                        // glass_tex_ids_f[2].
                        if (gender_index == 0)
                        {
                            NativeFunction.CallByName<uint>("SET_PED_PROP_INDEX", Game.LocalPlayer.Character, 1, Configs.glass_ids_m[desired_index], Configs.glass_tex_ids_m[desired_index], 0);
                        }
                        else
                        {
                            NativeFunction.CallByName<uint>("SET_PED_PROP_INDEX", Game.LocalPlayer.Character, 1, Configs.glass_ids_f[desired_index], Configs.glass_tex_ids_f[desired_index], 0);
                        }
                    }
                }
                else if (list == hats)
                {
                    // Hats use prop anchor 0, matching w_hat in the wardrobe section. Unlike
                    // glasses, position 0 clears the hat for both genders.
                    cam.PointAtFace(Globals.PlayerPed);

                    int desired_index = list.Index;

                    if (list.Index == 0)
                    {
                        NativeFunction.CallByName<uint>("CLEAR_PED_PROP", Game.LocalPlayer.Character, 0);
                    }
                    else
                    {
                        // Entry desired_index of the gender's hat tables. Because position 0 is
                        // cleared above, entry 0 of hats_ids_m and hats_ids_f is never read here.
                        if (gender_index == 0)
                        {
                            NativeFunction.CallByName<uint>("SET_PED_PROP_INDEX", Game.LocalPlayer.Character, 0, Configs.hats_ids_m[desired_index], Configs.hats_tex_ids_m[desired_index], 0);
                        }
                        else
                        {
                            NativeFunction.CallByName<uint>("SET_PED_PROP_INDEX", Game.LocalPlayer.Character, 0, Configs.hats_ids_f[desired_index], Configs.hats_tex_ids_f[desired_index], 0);
                        }
                    }
                }
                else if (list == masks)
                {
                    // Masks are a component, slot 1 as for w_mask below, rather than a prop, so
                    // there is no clear call. Position 0 applies entry 0 of the gender's mask
                    // tables like any other position.
                    cam.PointAtFace(Globals.PlayerPed);

                    int desired_index = list.Index;

                    if (gender_index == 0)
                    {
                        // The trailing 0 is the palette argument of SET_PED_COMPONENT_VARIATION
                        // after the component, drawable and texture.
                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 1, Configs.masks_ids_m[desired_index], Configs.masks_tex_ids_m[desired_index], 0);
                    }
                    else
                    {
                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 1, Configs.masks_ids_f[desired_index], Configs.masks_tex_ids_f[desired_index], 0);
                    }
                }
                else if (list == extras)
                {
                    // Extras come from the paired extra_id_list and extra_name_list, both indexed
                    // by desired_index. They must keep the same order and length as the list items
                    // so a name and its ids belong to the same position.
                    int desired_index = list.Index;

                    int CurrentTorso2ID = NativeFunction.CallByName<int>("GET_PED_DRAWABLE_VARIATION", Game.LocalPlayer.Character, 11);

                    // A list with one entry or fewer is skipped entirely: no component change and
                    // no camera move.
                    if (extra_id_list.Count > 1)
                    {
                        // Each id entry is a drawable and a texture separated by a colon. For
                        // example "15:2" splits into "15" and "2", giving drawable 15 with texture
                        // 2 on component 9 below.
                        string[] split = extra_id_list[desired_index].Split(':');
                        // The camera target comes from the display name. A name containing "Vest"
                        // aims at the body, otherwise one containing "Belt Badge" aims at the
                        // belt. Contains is a case-sensitive substring test.
                        if (extra_name_list[desired_index].Contains("Vest"))
                        {
                            cam.PointAtBody(Globals.PlayerPed);
                        }
                        else
                        {
                            if (extra_name_list[desired_index].Contains("Belt Badge"))
                            {
                                cam.PointAtBelt(Globals.PlayerPed);
                            }
                            else
                            {
                                // Any other name except exactly "None" also aims at the body. For
                                // "None" the camera stays where it was.
                                if (extra_name_list[desired_index] != "None")
                                {
                                    cam.PointAtBody(Globals.PlayerPed);
                                }
                            }
                        }

                        // Component 9 is the slot the wardrobe section maps w_armor to. int.Parse
                        // throws on a non-numeric field, and split[1] throws when the entry has no
                        // colon. In either case the component is left as it was, though the camera
                        // may already have moved.
                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 9, int.Parse(split[0]), int.Parse(split[1]), 0);
                    }
                }
                else if (list == badges)
                {
                    // Badge entries hold at least five colon-separated numbers: the top drawable
                    // and the decal value read into TopID and DecalID, followed by the component,
                    // drawable and texture of the badge itself.
                    int desired_index = list.Index;

                    // As with extras, a badge list with one entry or fewer applies nothing.
                    if (badge_id_list.Count > 1)
                    {
                        string[] split = badge_id_list[desired_index].Split(':');
                        // The badge's own component is set first from fields 2 to 4. Depending on
                        // the top and the position, the rules that follow may then add a component
                        // 5 item, change the texture of the component 11 top, or reset component
                        // 10.
                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, int.Parse(split[2]), int.Parse(split[3]), int.Parse(split[4]), 0);

                        // TopID and DecalID choose which rule block applies. For gender 0 a block
                        // is keyed on the top drawable and usually the decal value too; for gender
                        // 1 it is keyed on the top alone.
                        int TopID = int.Parse(split[0]);
                        int DecalID = int.Parse(split[1]);

                        // The blocks are tried in order and the first match wins. A top that
                        // matches none of them gets only the badge's own component and no camera
                        // move.
                        if (gender_index == 0)
                        {
                            // Tops 200, 193 and 190 with decal 0 or 1 pair the badge with drawable
                            // 52 on component 5, the slot w_parachute maps to below. The texture
                            // of that drawable is chosen from the list position.
                            if ((TopID == 200 || TopID == 193 || TopID == 190) && (DecalID == 0 || DecalID == 1))
                            {
                                // Positions 3 and 4 give texture 1, and positions 5 to 7 give
                                // texture 4, both with the camera on the badge.
                                if (desired_index > 2 && desired_index < 5)
                                {
                                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 52, 1);
                                    cam.PointAtBadge(Globals.PlayerPed);
                                }
                                else
                                {
                                    if (desired_index > 4 && desired_index < 8)
                                    {
                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 52, 4);
                                        cam.PointAtBadge(Globals.PlayerPed);
                                    }
                                    else
                                    {
                                        // Positions 8 to 13 each have their own texture: 8 gives
                                        // 2, 9 gives 3, 10 gives 5, 11 gives 6, 12 gives 7 and 13
                                        // gives 8. In each case the camera moves to the face.
                                        if (desired_index == 8)
                                        {
                                            NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 52, 2);
                                            cam.PointAtFace(Globals.PlayerPed);
                                        }
                                        else
                                        {
                                            if (desired_index == 9)
                                            {
                                                NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 52, 3);
                                                cam.PointAtFace(Globals.PlayerPed);
                                            }
                                            else
                                            {
                                                if (desired_index == 10)
                                                {
                                                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 52, 5);
                                                    cam.PointAtFace(Globals.PlayerPed);
                                                }
                                                else
                                                {
                                                    if (desired_index == 11)
                                                    {
                                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 52, 6);
                                                        cam.PointAtFace(Globals.PlayerPed);
                                                    }
                                                    else
                                                    {
                                                        if (desired_index == 12)
                                                        {
                                                            NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 52, 7);
                                                            cam.PointAtFace(Globals.PlayerPed);
                                                        }
                                                        else
                                                        {
                                                            if (desired_index == 13)
                                                            {
                                                                NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 52, 8);
                                                                cam.PointAtFace(Globals.PlayerPed);
                                                            }
                                                            else
                                                            {
                                                                // Positions 0 to 2 and anything above 13 end here
                                                                // with texture 0 and the camera on the badge. For
                                                                // example, position 1 gives drawable 52 with texture
                                                                // 0.
                                                                NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 52, 0);
                                                                cam.PointAtBadge(Globals.PlayerPed);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The same tops with decal 2 use drawable 53 instead. Position 2
                                // gives texture 9 and position 3 gives texture 1, both aimed at
                                // the badge.
                                if ((TopID == 200 || TopID == 193 || TopID == 190) && DecalID == 2)
                                {
                                    if (desired_index == 2)
                                    {
                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 53, 9);
                                        cam.PointAtBadge(Globals.PlayerPed);
                                    }
                                    else
                                    {
                                        if (desired_index == 3)
                                        {
                                            NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 53, 1);
                                            cam.PointAtBadge(Globals.PlayerPed);
                                        }
                                        else
                                        {
                                            // Positions 4 to 10 map to textures 2 to 8 in order,
                                            // so texture equals position minus 2 with the camera
                                            // on the face. For example, position 7 gives drawable
                                            // 53 with texture 5.
                                            if (desired_index == 4)
                                            {
                                                NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 53, 2);
                                                cam.PointAtFace(Globals.PlayerPed);
                                            }
                                            else
                                            {
                                                if (desired_index == 5)
                                                {
                                                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 53, 3);
                                                    cam.PointAtFace(Globals.PlayerPed);
                                                }
                                                else
                                                {
                                                    if (desired_index == 6)
                                                    {
                                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 53, 4);
                                                        cam.PointAtFace(Globals.PlayerPed);
                                                    }
                                                    else
                                                    {
                                                        if (desired_index == 7)
                                                        {
                                                            NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 53, 5);
                                                            cam.PointAtFace(Globals.PlayerPed);
                                                        }
                                                        else
                                                        {
                                                            if (desired_index == 8)
                                                            {
                                                                NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 53, 6);
                                                                cam.PointAtFace(Globals.PlayerPed);
                                                            }
                                                            else
                                                            {
                                                                if (desired_index == 9)
                                                                {
                                                                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 53, 7);
                                                                    cam.PointAtFace(Globals.PlayerPed);
                                                                }
                                                                else
                                                                {
                                                                    if (desired_index == 10)
                                                                    {
                                                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 53, 8);
                                                                        cam.PointAtFace(Globals.PlayerPed);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Positions 0 and 1 and anything above 10 use
                                                                        // texture 0 of drawable 53 with the camera on the
                                                                        // badge.
                                                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 53, 0);
                                                                        cam.PointAtBadge(Globals.PlayerPed);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Decal 4 on the same tops uses drawable 55. Position 1 gives
                                    // texture 2 aimed at the badge, and positions 2 to 8 give
                                    // textures 3 to 9, so texture equals position plus 1, aimed at
                                    // the face.
                                    if ((TopID == 200 || TopID == 193 || TopID == 190) && DecalID == 4)
                                    {
                                        if (desired_index == 1)
                                        {
                                            NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 55, 2);
                                            cam.PointAtBadge(Globals.PlayerPed);
                                        }
                                        else
                                        {
                                            if (desired_index == 2)
                                            {
                                                NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 55, 3);
                                                cam.PointAtFace(Globals.PlayerPed);
                                            }
                                            else
                                            {
                                                if (desired_index == 3)
                                                {
                                                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 55, 4);
                                                    cam.PointAtFace(Globals.PlayerPed);
                                                }
                                                else
                                                {
                                                    if (desired_index == 4)
                                                    {
                                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 55, 5);
                                                        cam.PointAtFace(Globals.PlayerPed);
                                                    }
                                                    else
                                                    {
                                                        if (desired_index == 5)
                                                        {
                                                            NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 55, 6);
                                                            cam.PointAtFace(Globals.PlayerPed);
                                                        }
                                                        else
                                                        {
                                                            if (desired_index == 6)
                                                            {
                                                                NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 55, 7);
                                                                cam.PointAtFace(Globals.PlayerPed);
                                                            }
                                                            else
                                                            {
                                                                if (desired_index == 7)
                                                                {
                                                                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 55, 8);
                                                                    cam.PointAtFace(Globals.PlayerPed);
                                                                }
                                                                else
                                                                {
                                                                    if (desired_index == 8)
                                                                    {
                                                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 55, 9);
                                                                        cam.PointAtFace(Globals.PlayerPed);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Position 0 and anything above 8 use texture 0 of
                                                                        // drawable 55 with the camera on the badge.
                                                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 5, 55, 0);
                                                                        cam.PointAtBadge(Globals.PlayerPed);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Tops 31 and 32 with decal 0 to 3 change the top's own
                                        // texture on component 11 instead of adding a component 5
                                        // item. Tops 200, 193 and 190 with a decal other than 0,
                                        // 1, 2 or 4 match none of the remaining blocks, so they
                                        // get only the badge's own component.
                                        if ((TopID == 31 || TopID == 32) && (DecalID >= 0 && DecalID <= 3))
                                        {
                                            // Positions 0 and 1 aim at the badge and positions 2
                                            // and above at the face. The camera is set before the
                                            // texture change.
                                            if (desired_index >= 2)
                                            {
                                                cam.PointAtFace(Globals.PlayerPed);
                                            }
                                            else
                                            {
                                                cam.PointAtBadge(Globals.PlayerPed);
                                            }

                                            // Position 0 gives top texture 0 and position 1 gives
                                            // texture 3, leaving component 10 as it is.
                                            if (desired_index == 0)
                                            {
                                                NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, TopID, 0);
                                            }
                                            else
                                            {
                                                if (desired_index == 1)
                                                {
                                                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, TopID, 3);
                                                }
                                                else
                                                {
                                                    // From position 2 on, component 10 (the slot w_decal
                                                    // maps to below) is reset to drawable 0, texture 0
                                                    // before the top changes. Position 2 then gives
                                                    // texture 1 and position 3 gives texture 2. Higher
                                                    // positions get only the reset.
                                                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 10, 0, 0);

                                                    if (desired_index == 2)
                                                    {
                                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, TopID, 1);
                                                    }
                                                    else
                                                    {
                                                        if (desired_index == 3)
                                                        {
                                                            NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, TopID, 2);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Decal 4 to 7 on tops 31 and 32 follows the same
                                            // layout using the upper textures. Positions 0, 1, 2
                                            // and 3 give textures 4, 7, 5 and 6, with the
                                            // component 10 reset from position 2 on.
                                            if ((TopID == 31 || TopID == 32) && (DecalID >= 4 && DecalID <= 7))
                                            {
                                                if (desired_index >= 2)
                                                {
                                                    cam.PointAtFace(Globals.PlayerPed);
                                                }
                                                else
                                                {
                                                    cam.PointAtBadge(Globals.PlayerPed);
                                                }

                                                if (desired_index == 0)
                                                {
                                                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, TopID, 4);
                                                }
                                                else
                                                {
                                                    if (desired_index == 1)
                                                    {
                                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, TopID, 7);
                                                    }
                                                    else
                                                    {
                                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 10, 0, 0);

                                                        if (desired_index == 2)
                                                        {
                                                            NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, TopID, 5);
                                                        }
                                                        else
                                                        {
                                                            if (desired_index == 3)
                                                            {
                                                                NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, TopID, 6);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Tops 101 and 102 are matched without looking at
                                                // the decal value. For positions 0 to 3 the top
                                                // texture equals the position, and component 10 is
                                                // not touched. The camera turns to the face from
                                                // position 3, and higher positions only move the
                                                // camera.
                                                if (TopID == 101 || TopID == 102)
                                                {
                                                    if (desired_index >= 3)
                                                    {
                                                        cam.PointAtFace(Globals.PlayerPed);
                                                    }
                                                    else
                                                    {
                                                        cam.PointAtBadge(Globals.PlayerPed);
                                                    }

                                                    if (desired_index == 0)
                                                    {
                                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, TopID, 0);
                                                    }
                                                    else
                                                    {
                                                        if (desired_index == 1)
                                                        {
                                                            NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, TopID, 1);
                                                        }
                                                        else
                                                        {
                                                            if (desired_index == 2)
                                                            {
                                                                NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, TopID, 2);
                                                            }
                                                            else
                                                            {
                                                                if (desired_index == 3)
                                                                {
                                                                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, TopID, 3);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Tops 99 and 100 swap the middle textures: position
                                                    // 1 gives texture 2 and position 2 gives texture 1.
                                                    // Position 3 and above reset component 10 instead of
                                                    // changing the top.
                                                    if (TopID == 99 || TopID == 100)
                                                    {
                                                        if (desired_index >= 3)
                                                        {
                                                            cam.PointAtFace(Globals.PlayerPed);
                                                        }
                                                        else
                                                        {
                                                            cam.PointAtBadge(Globals.PlayerPed);
                                                        }

                                                        if (desired_index == 0)
                                                        {
                                                            NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, TopID, 0);
                                                        }
                                                        else
                                                        {
                                                            if (desired_index == 1)
                                                            {
                                                                NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, TopID, 2);
                                                            }
                                                            else
                                                            {
                                                                if (desired_index == 2)
                                                                {
                                                                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, TopID, 1);
                                                                }
                                                                else
                                                                {
                                                                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 10, 0, 0);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The remaining gender 0 checks parse split[0]
                                                        // again, which gives the same number as TopID. Tops
                                                        // 55 and 154 only aim the camera at the badge.
                                                        if (int.Parse(split[0]) == 55 || int.Parse(split[0]) == 154)
                                                        {
                                                            cam.PointAtBadge(Globals.PlayerPed);
                                                        }
                                                        else
                                                        {
                                                            // For top 183, positions 0 to 2 restore top texture
                                                            // 0 with the camera on the badge. Higher positions
                                                            // reset component 10 and aim at the face.
                                                            if (int.Parse(split[0]) == 183)
                                                            {
                                                                if (desired_index > 2)
                                                                {
                                                                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 10, 0, 0);
                                                                    cam.PointAtFace(Globals.PlayerPed);
                                                                }
                                                                else
                                                                {
                                                                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, 183, 0);
                                                                    cam.PointAtBadge(Globals.PlayerPed);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Top 31 reaches this point only with a decal value
                                                                // outside 0 to 7, because those values were caught
                                                                // above. Position 0 sets texture 4, and every
                                                                // position aims at the face.
                                                                if (int.Parse(split[0]) == 31)
                                                                {
                                                                    if (desired_index == 0)
                                                                    {
                                                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, 31, 4);
                                                                    }
                                                                    cam.PointAtFace(Globals.PlayerPed);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Gender 1 rules depend only on the top drawable. For top 146,
                            // positions 3 and 4 set texture 1 and positions above 7 reset
                            // component 10. Positions 0 to 2 and 5 to 7 restore texture 0.
                            if (int.Parse(split[0]) == 146)
                            {
                                if (desired_index == 3 || desired_index == 4)
                                {
                                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, 146, 1);
                                    cam.PointAtBadge(Globals.PlayerPed);
                                }
                                else
                                {
                                    if (desired_index > 7)
                                    {
                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 10, 0, 0);
                                        cam.PointAtFace(Globals.PlayerPed);
                                    }
                                    else
                                    {
                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, 146, 0);
                                        cam.PointAtBadge(Globals.PlayerPed);
                                    }
                                }
                            }
                            else
                            {
                                // Top 36 uses the position itself as the top texture for positions
                                // 0 and 1. From position 2 on, the camera moves to the face before
                                // component 10 is reset.
                                if (int.Parse(split[0]) == 36)
                                {
                                    if (desired_index > 1)
                                    {
                                        cam.PointAtFace(Globals.PlayerPed);
                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 10, 0, 0);
                                    }
                                    else
                                    {
                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, 36, desired_index);
                                        cam.PointAtBadge(Globals.PlayerPed);
                                    }
                                }
                                else
                                {
                                    // Top 93 treats only position 3 as the component 10 reset.
                                    // Every other position, including those above 3, sets texture
                                    // 0 with the camera on the badge.
                                    if (int.Parse(split[0]) == 93)
                                    {
                                        if (desired_index == 3)
                                        {
                                            NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 10, 0, 0);
                                            cam.PointAtFace(Globals.PlayerPed);
                                        }
                                        else
                                        {
                                            NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, 93, 0);
                                            cam.PointAtBadge(Globals.PlayerPed);
                                        }
                                    }
                                    else
                                    {
                                        // Top 151 only aims the camera at the badge. Nothing
                                        // beyond the badge's own component is changed.
                                        if (int.Parse(split[0]) == 151)
                                        {
                                            cam.PointAtBadge(Globals.PlayerPed);
                                        }
                                        else
                                        {
                                            // Top 140: position 3 gives texture 1, higher
                                            // positions reset component 10, and positions 0 to 2
                                            // give texture 0.
                                            if (int.Parse(split[0]) == 140)
                                            {
                                                if (desired_index == 3)
                                                {
                                                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, 140, 1);
                                                    cam.PointAtBadge(Globals.PlayerPed);
                                                }
                                                else
                                                {
                                                    if (desired_index > 3)
                                                    {
                                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 10, 0, 0);
                                                        cam.PointAtFace(Globals.PlayerPed);
                                                    }
                                                    else
                                                    {
                                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, 140, 0);
                                                        cam.PointAtBadge(Globals.PlayerPed);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Tops 90, 110 and 91 share one rule. Positions 0 to
                                                // 2 restore texture 0 with the camera on the badge,
                                                // while higher positions reset component 10 and aim
                                                // at the face.
                                                if (int.Parse(split[0]) == 90)
                                                {
                                                    if (desired_index > 2)
                                                    {
                                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 10, 0, 0);
                                                        cam.PointAtFace(Globals.PlayerPed);
                                                    }
                                                    else
                                                    {
                                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, 90, 0);
                                                        cam.PointAtBadge(Globals.PlayerPed);
                                                    }
                                                }
                                                else
                                                {
                                                    // Same rule as top 90 above.
                                                    if (int.Parse(split[0]) == 110)
                                                    {
                                                        if (desired_index > 2)
                                                        {
                                                            NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 10, 0, 0);
                                                            cam.PointAtFace(Globals.PlayerPed);
                                                        }
                                                        else
                                                        {
                                                            NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, 110, 0);
                                                            cam.PointAtBadge(Globals.PlayerPed);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Same rule as top 90 above.
                                                        if (int.Parse(split[0]) == 91)
                                                        {
                                                            if (desired_index > 2)
                                                            {
                                                                NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 10, 0, 0);
                                                                cam.PointAtFace(Globals.PlayerPed);
                                                            }
                                                            else
                                                            {
                                                                NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, 91, 0);
                                                                cam.PointAtBadge(Globals.PlayerPed);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Top 25 switches to the component 10 reset one
                                                            // position earlier than top 90, from position 2.
                                                            if (int.Parse(split[0]) == 25)
                                                            {
                                                                if (desired_index > 1)
                                                                {
                                                                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 10, 0, 0);
                                                                    cam.PointAtFace(Globals.PlayerPed);
                                                                }
                                                                else
                                                                {
                                                                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, 25, 0);
                                                                    cam.PointAtBadge(Globals.PlayerPed);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Top 33 follows the same pattern as the gender 0
                                                                // fallback for top 31: only position 0 sets a
                                                                // texture (4), and the camera always goes to the
                                                                // face.
                                                                if (int.Parse(split[0]) == 33)
                                                                {
                                                                    if (desired_index == 0)
                                                                    {
                                                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, 33, 4);
                                                                    }
                                                                    cam.PointAtFace(Globals.PlayerPed);
                                                                }
                                                                else
                                                                {
                                                                    // Top 16 resets component 10 from position 3, and
                                                                    // top 31 below does so from position 4. Lower
                                                                    // positions restore texture 0 with the camera on the
                                                                    // badge.
                                                                    if (int.Parse(split[0]) == 16)
                                                                    {
                                                                        if (desired_index > 2)
                                                                        {
                                                                            cam.PointAtFace(Globals.PlayerPed);
                                                                            NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 10, 0, 0);
                                                                        }
                                                                        else
                                                                        {
                                                                            NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, 16, 0);
                                                                            cam.PointAtBadge(Globals.PlayerPed);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // A gender 1 top that matches none of these checks
                                                                        // gets only the badge's own component and no camera
                                                                        // move.
                                                                        if (int.Parse(split[0]) == 31)
                                                                        {
                                                                            if (desired_index > 3)
                                                                            {
                                                                                cam.PointAtFace(Globals.PlayerPed);
                                                                                NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 10, 0, 0);
                                                                            }
                                                                            else
                                                                            {
                                                                                NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Game.LocalPlayer.Character, 11, 31, 0);
                                                                                cam.PointAtBadge(Globals.PlayerPed);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }

            // Wardrobe lists map one to one onto ped props or components, using the list position
            // as the drawable. This part does not read gender_index.
            if (sender == menu_wardrobe_create || sender == menu_wardrobe_edit)
            {
                // The cast assumes the list item is an EUPMenuListItem; if the cast fails an
                // exception is thrown and nothing is applied.
                var player_ped = Game.LocalPlayer.Character;
                int item_index = list.Index;
                var list_item = (EUPMenuListItem)list;
                // The hat, glasses, ear and watch lists are props on anchors 0, 1, 2 and 6. For
                // these lists, position 0 means no prop.
                if (list == w_hat || list == w_glasses 
                    || list == w_ear || list == w_watch)
                {
                    int id;
                    if (list == w_hat)
                        id = 0;
                    else if (list == w_glasses)
                        id = 1;
                    else if (list == w_ear)
                        id = 2;
                    else
                        id = 6;
                    // Position 0 clears the anchor. Any other position p selects prop drawable p
                    // minus 1 with texture 0; for example, position 3 sets drawable 2.
                    if (item_index == 0)
                    {
                        NativeFunction.Natives.ClearPedProp(player_ped, id);
                    }
                    else
                    {
                        NativeFunction.Natives.SetPedPropIndex(player_ped, id, item_index - 1, 0, false);
                    }

                    // The item's texture is set to 0 when no prop is worn and to 1 otherwise, so
                    // the shown texture counts from 1 while the native above always receives
                    // texture 0.
                    if (item_index == 0)
                        list_item.SetTexture(0);
                    else
                        list_item.SetTexture(1);

                    // The texture count is queried for drawable list.Index minus 1, which is the
                    // drawable just applied. For position 0 that drawable is -1.
                    int textureCount = Functions.GetNumberOfPropTextureVariations(player_ped, id, list.Index - 1);

                    // A worn prop reporting zero textures is shown as having one. With no prop
                    // worn, the count is left as returned.
                    if (textureCount == 0 && item_index != 0)
                        textureCount = 1;

                    // The description is rebuilt on every change as the item's texture over the
                    // count. For example, it reads Texture: 1 / 4 when the item reports texture 1
                    // and drawable 2 has four textures.
                    list.Description = $"Texture: {list_item.GetTexture()} / {textureCount}";
                    // Returning here keeps prop lists out of the component path below, which would
                    // otherwise treat them as component 11.
                    return;
                }

                // Any list not matched below, including any other list of these menus, falls
                // through to component 11.
                int comp_id;

                if (list == w_mask)
                    comp_id = 1;
                else if (list == w_upperskin)
                    comp_id = 3;
                else if (list == w_pants)
                    comp_id = 4;
                else if (list == w_parachute)
                    comp_id = 5;
                else if (list == w_shoes)
                    comp_id = 6;
                else if (list == w_accs)
                    comp_id = 7;
                else if (list == w_undercoat)
                    comp_id = 8;
                else if (list == w_armor)
                    comp_id = 9;
                else if (list == w_decal)
                    comp_id = 10;
                else
                    comp_id = 11;


                // Components have no clear call and no offset: position p is drawable p, always
                // with texture 0 and palette 0.
                NativeFunction.Natives.SetPedComponentVariation(player_ped, comp_id, item_index, 0, 0);
                // The shown texture goes back to 1 on every drawable change, matching the texture
                // 0 set just above.
                list_item.SetTexture(1);
                // The count is taken for the drawable just applied, and a zero count is raised to
                // 1, so a component's description never ends in a zero count.
                int compTextureCount = Functions.GetNumberOfCompTextureVariations(player_ped, comp_id, list.Index);
                if (compTextureCount == 0)
                    compTextureCount = 1;
                // For example, position 5 of w_pants sets component 4 to drawable 5. If that
                // drawable reports three textures, the description ends in / 3.
                list.Description = $"Texture: {list_item.GetTexture()} / {compTextureCount}";
            }
        }
    }
}
