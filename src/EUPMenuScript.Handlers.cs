/*
 * Event handlers that keep the wardrobe and character menus in step with the player ped and the
 * scripted camera. Texture changes on list items are wrapped within the game's reported variation
 * count and applied through native prop and component calls. Selection handlers redraw row badges,
 * and the controller handler rebuilds the on-screen button hints for keyboard or pad. When a
 * submenu is left backwards, the saved character or outfit is applied again and pending delete
 * confirmations are reset, and leaving some rows or closing a menu turns off the shared camera.
 */
using System;
using System.Linq;
using Rage;
using Rage.Native;
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace EUPMenu
{
    internal sealed partial class EUPMenuScript
    {
        /// <summary>
        /// Cycles the texture of the focused list item and applies it to the player ped at once.
        /// `next` picks the direction. The item's Index chooses the drawable, and its texture
        /// counter is stored 1-based. Other item types are ignored.
        /// </summary>
        public static void TextureChangedHandler(UIMenu sender, UIMenuItem item, bool next)
        {
            if (item is UIMenuListItem)
            {
                EUPMenuListItem emi = (EUPMenuListItem)item;

                Ped player_ped = Globals.PlayerPed;

                // The four prop items treat Index 0 as having no prop, so texture changes on them
                // are skipped there. They are also kept out of the component branch below, so in
                // that case nothing changes.
                if ((emi == w_hat || emi == w_glasses || emi == w_ear || emi == w_watch) && emi.Index != 0)
                {
                    // Prop slot numbers passed to the prop natives: hat 0, glasses 1, ear 2, watch
                    // 6.
                    int id;
                    if (emi == w_hat)
                        id = 0;
                    else if (emi == w_glasses)
                        id = 1;
                    else if (emi == w_ear)
                        id = 2;
                    else
                        id = 6;

                    if (next)
                        emi.SetTexture(emi.GetTexture() + 1);
                    else
                        emi.SetTexture(emi.GetTexture() - 1);

                    // The prop drawable is Index - 1 because Index 0 stands for no prop. For
                    // example, Index 3 queries and sets drawable 2.
                    int count = Functions.GetNumberOfPropTextureVariations(player_ped, id, emi.Index - 1);

                    // Wraps in both directions within 1..count. With count 4, stepping past 4
                    // gives 1 and stepping below 1 gives 4. If count is 0, either step lands on 1
                    // and is then applied as texture 0.
                    if (emi.GetTexture() > count)
                        emi.SetTexture(1);
                    else if (emi.GetTexture() < 1)
                        emi.SetTexture(Math.Max(count, 1));

                    // The stored texture is 1-based, so 1 is subtracted before applying. The
                    // texture shown as 1 / 5 is texture 0 in the game.
                    NativeFunction.Natives.SetPedPropIndex(player_ped, id, emi.Index - 1, emi.GetTexture() - 1, false);

                    // Shows the 1-based position against the count, for example "Texture: 2 / 5".
                    emi.Description = String.Format("Texture: {0} / {1}", emi.GetTexture(), count);
                }
                else if (emi != w_hat && emi != w_glasses && emi != w_ear && emi != w_watch)
                {
                    // Component slot numbers by item: mask 1, upperskin 3, pants 4, parachute 5,
                    // shoes 6, accs 7, undercoat 8, armor 9, decal 10. Any other list item falls
                    // through to 11.
                    int id;
                    if (emi == w_mask)
                        id = 1;
                    else if (emi == w_upperskin)
                        id = 3;
                    else if (emi == w_pants)
                        id = 4;
                    else if (emi == w_parachute)
                        id = 5;
                    else if (emi == w_shoes)
                        id = 6;
                    else if (emi == w_accs)
                        id = 7;
                    else if (emi == w_undercoat)
                        id = 8;
                    else if (emi == w_armor)
                        id = 9;
                    else if (emi == w_decal)
                        id = 10;
                    else
                        id = 11;

                    if (next)
                        emi.SetTexture(emi.GetTexture() + 1);
                    else
                        emi.SetTexture(emi.GetTexture() - 1);

                    // Components have no empty entry, so Index is the drawable number as it
                    // stands, unlike the props above.
                    int count = Functions.GetNumberOfCompTextureVariations(player_ped, id, emi.Index);

                    // Same wrap as the prop branch. At texture 3 of 3, stepping next gives 4,
                    // which becomes 1 and is applied as texture 0.
                    if (emi.GetTexture() > count)
                        emi.SetTexture(1);
                    else if (emi.GetTexture() < 1)
                        emi.SetTexture(Math.Max(count, 1));

                    // The final 0 is passed as the palette argument.
                    NativeFunction.Natives.SetPedComponentVariation(player_ped, id, emi.Index, emi.GetTexture() - 1, 0);

                    emi.Description = String.Format("Texture: {0} / {1}", emi.GetTexture(), count);
                }
            }
        }

        /// <summary>
        /// Clears every badge in the character list, then ticks only the selected character, so at
        /// most one row shows a tick. It then refreshes whether editing is allowed.
        /// </summary>
        public static void CharacterSelectedHandler(object sender, EventArgs e)
        {
            foreach (UIMenuItem item in menu_chars.MenuItems)
                item.RightBadge = UIMenuItem.BadgeStyle.None;

            if (_char_selected != null)
            {
                _char_selected.RightBadge = UIMenuItem.BadgeStyle.Tick;
            }

            UpdateEditButtonEnabled();
        }

        /// <summary>
        /// Same pattern as character selection, using the clothes badge. It also records the
        /// selected item in prev_item_outfit.
        /// </summary>
        public static void OutfitSelectedHandler(object sender, EventArgs e)
        {
            foreach (UIMenuItem item in menu_wardrobe.MenuItems)
                item.RightBadge = UIMenuItem.BadgeStyle.None;

            if (_outfit_selected != null)
            {
                _outfit_selected.RightBadge = UIMenuItem.BadgeStyle.Clothes;
                prev_item_outfit = _outfit_selected;
            }

            UpdateWardrobeEditButtonEnabled();
        }

        /// <summary>
        /// Rebuilds the instructional buttons for keyboard or controller input. The old buttons are
        /// removed first so that repeated calls do not stack duplicate hints. On the first call the
        /// fields are still null, and removal is skipped.
        /// </summary>
        public static void ControllerConnectedHandler(object sender, EventArgs e, bool connected)
        {
            if (menu_ps_features_up != null)
            {
                CharacterCreator.menu_ps_features.RemoveInstructionalButton(menu_ps_features_up);
                CharacterCreator.menu_ps_features.RemoveInstructionalButton(menu_ps_features_down);
                CharacterCreator.menu_ps_features.RemoveInstructionalButton(menu_ps_features_left);
                CharacterCreator.menu_ps_features.RemoveInstructionalButton(menu_ps_features_right);
                CharacterCreator.menu_ps_features.RemoveInstructionalButton(menu_ps_features_modifier);

                CharacterCreator.menu_ps_appearance.RemoveInstructionalButton(menu_ps_appearance_col_left);
                CharacterCreator.menu_ps_appearance.RemoveInstructionalButton(menu_ps_appearance_col_right);
                CharacterCreator.menu_ps_appearance.RemoveInstructionalButton(menu_ps_appearance_col_modifier);

                menu_wardrobe_create.RemoveInstructionalButton(menu_wardrobe_tex_right);
                menu_wardrobe_create.RemoveInstructionalButton(menu_wardrobe_tex_left);

                menu_wardrobe_edit.RemoveInstructionalButton(menu_wardrobe_tex_right);
                menu_wardrobe_edit.RemoveInstructionalButton(menu_wardrobe_tex_left);
            }

            if (!connected)
            {
                // Keyboard hints use the number keys 8, 2, 4 and 6 as direction labels. No
                // features modifier button is created in this branch.
                menu_ps_features_up = new InstructionalButton("8", "Adjust Up");
                menu_ps_features_down = new InstructionalButton("2", "Adjust Down");
                menu_ps_features_left = new InstructionalButton("4", "Adjust Left");
                menu_ps_features_right = new InstructionalButton("6", "Adjust Right");

                menu_ps_appearance_col_left = new InstructionalButton("4", "Adjust Left");
                menu_ps_appearance_col_right = new InstructionalButton("6", "Adjust Right");
                menu_ps_appearance_col_modifier = new InstructionalButton(Rage.GameControl.FrontendEndscreenExpand, "Opacity Modifier");

                menu_wardrobe_tex_left = new InstructionalButton("4", "Previous Texture");
                menu_wardrobe_tex_right = new InstructionalButton("6", "Next Texture");

                // Builds the toggle text shown to the user. With a modifier key set, it becomes
                // "modifier + toggle"; otherwise only the toggle key is used.
                toggle_string = Configs.toggle_key.ToString();

                if (Configs.modifier_key != System.Windows.Forms.Keys.None)
                {
                    toggle_string = String.Format("{0} + {1}", Configs.modifier_key, Configs.toggle_key);
                }
            }
            else
            {
                menu_ps_features_up = new InstructionalButton(Rage.GameControl.ScriptPadUp, "Adjust Up");
                menu_ps_features_down = new InstructionalButton(Rage.GameControl.ScriptPadDown, "Adjust Down");
                menu_ps_features_left = new InstructionalButton(Rage.GameControl.ScriptPadLeft, "Adjust Left");
                menu_ps_features_right = new InstructionalButton(Rage.GameControl.ScriptPadRight, "Adjust Right");
                menu_ps_features_modifier = new InstructionalButton(Rage.GameControl.FrontendX, "Adjust Modifier");

                menu_ps_appearance_col_left = new InstructionalButton(Rage.GameControl.FrontendLb, "Adjust Left");
                menu_ps_appearance_col_right = new InstructionalButton(Rage.GameControl.FrontendRb, "Adjust Right");
                menu_ps_appearance_col_modifier = new InstructionalButton(Rage.GameControl.FrontendX, "Opacity Modifier");

                menu_wardrobe_tex_left = new InstructionalButton(Rage.GameControl.FrontendLb, "Previous Texture");
                menu_wardrobe_tex_right = new InstructionalButton(Rage.GameControl.FrontendRb, "Next Texture");

                toggle_string = Configs.toggle_but.ToString();

                if (Configs.modifier_but != Rage.ControllerButtons.None)
                {
                    toggle_string = String.Format("{0} + {1}", Configs.modifier_but, Configs.toggle_but);
                }
            }

            // Buttons are added in this fixed order on each call, so the hint layout is the same
            // for both input types.
            CharacterCreator.menu_ps_features.AddInstructionalButton(menu_ps_features_right);
            CharacterCreator.menu_ps_features.AddInstructionalButton(menu_ps_features_left);
            CharacterCreator.menu_ps_features.AddInstructionalButton(menu_ps_features_down);
            CharacterCreator.menu_ps_features.AddInstructionalButton(menu_ps_features_up);

            CharacterCreator.menu_ps_appearance.AddInstructionalButton(menu_ps_appearance_col_right);
            CharacterCreator.menu_ps_appearance.AddInstructionalButton(menu_ps_appearance_col_left);

            // The features modifier hint is only added for a controller. The appearance opacity
            // modifier is added in both cases.
            if (connected)
            {
                CharacterCreator.menu_ps_features.AddInstructionalButton(menu_ps_features_modifier);
            }

            CharacterCreator.menu_ps_appearance.AddInstructionalButton(menu_ps_appearance_col_modifier);

            menu_wardrobe_create.AddInstructionalButton(menu_wardrobe_tex_right);
            menu_wardrobe_create.AddInstructionalButton(menu_wardrobe_tex_left);

            menu_wardrobe_edit.AddInstructionalButton(menu_wardrobe_tex_right);
            menu_wardrobe_edit.AddInstructionalButton(menu_wardrobe_tex_left);
        }

        /// <summary>
        /// Deletes the scripted camera on unload, but only when the camera object converts to true.
        /// </summary>
        public static void UnloadHandler(object sender, EventArgs e)
        {
            if (cam) cam.Delete();
        }

        /// <summary>
        /// Runs on every submenu change and picks the work from the target menu and the direction.
        /// </summary>
        public static void MenuChangeHandler(UIMenu old_menu, UIMenu new_menu, bool forward)
        {
            if (new_menu == menu_chars_2_create || new_menu == menu_chars_2_edit)
            {
                // The character creator is bound only when moving forward into the create or edit
                // menu, not when returning to it from a deeper submenu.
                if (forward)
                {
                    CharacterCreator.Bind(new_menu);
                }

                // Both menus are refreshed, and the gender list is set back from gender_index, so
                // the list matches the stored value.
                menu_chars_2_create.RefreshIndex();
                menu_chars_2_edit.RefreshIndex();
                gender.Index = gender_index;
            }
            else if (new_menu == menu_chars && !forward)
            {
                // Going back to the character list applies the selected character again, looked up
                // in Configs.chars by the item's text. This restores the saved look after any
                // preview made in the submenu.
                if (SelectedCharacter != null)
                    Functions.SetPlayerCharacter(Rage.Game.LocalPlayer, Configs.chars[SelectedCharacter.Text]);

                // The default checkbox is cleared and the delete confirmation is reset, so neither
                // is still set on the next visit.
                char_default.Checked = false;
                char_delete.ResetConfirmation();
            }
            else if (new_menu == menu_wardrobe && !forward)
            {
                if (SelectedOutfit != null)
                {
                    // The outfit dictionary is chosen by the ped's model. The male freemode hash
                    // uses wardrobe_m and any other model uses wardrobe_f, with the item text as
                    // the key.
                    if (Globals.PlayerPed.Model.Hash == (uint)MPModels.MaleFreemode)
                        Functions.SetApparel(Globals.PlayerPed, Configs.wardrobe_m[SelectedOutfit.Text]);
                    else
                        Functions.SetApparel(Globals.PlayerPed, Configs.wardrobe_f[SelectedOutfit.Text]);
                }

                outfit_delete.ResetConfirmation();
            }
        }

        public static void IndexChangeHandler(UIMenu sender, int new_index)
        {
            // Moving to another row cancels any pending outfit delete, so one confirming press
            // cannot carry over to a later press.
            if (sender == menu_wardrobe_create || sender == menu_wardrobe_edit)
            {
                if (outfit_delete.IsConfirming)
                {
                    outfit_delete.ResetConfirmation();
                }

                // Rows 1, 2, 3, 5, 6 and 8 leave the camera unchanged. Every other row index turns
                // the camera off.
                switch (new_index)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 5:
                        break;
                    case 6:
                        break;
                    case 8:
                        break;
                    default:
                        cam.Active = false;
                        break;
                }
            }
            else if ((sender == menu_chars_2_create || sender == menu_chars_2_edit) && char_delete.IsConfirming)
            {
                // In the character create and edit menus, moving rows only cancels a pending
                // delete confirmation.
                char_delete.ResetConfirmation();
            }
        }

        /// <summary>
        /// Closing a menu turns off the scripted camera if it is active.
        /// </summary>
        public static void MenuClosedHandler(UIMenu sender)
        {
            if (cam.Active) cam.Active = false;
        }
    }
}
