/*
 * Routes each menu selection it receives to an action by comparing the sender menu, then the
 * chosen item, against the shared static menus and items of EUPMenuScript. Top-level and
 * department picks build the next menu, and uniform picks dress the player from a preset.
 * Character and wardrobe picks load, create, rename, edit or delete entries in the Configs
 * dictionaries. The create and edit submenus rely on state set one selection earlier:
 * SelectedCharacter, SelectedOutfit, old_name, old_outfit_name and the "Name: " label text, whose
 * first six characters are cut off to get the name. Text input runs in a separate GameFiber that
 * hides the menu, polls the on-screen keyboard and shows the menu again.
 */
using EUPClothingMenu;
using EUPClothingMenu.Menu;
using RAGENativeUI;
using RAGENativeUI.Elements;
using Rage;
using Rage.Native;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EUPMenu
{
    internal sealed partial class EUPMenuScript
    {
        /// <summary>
        /// The sender picks the branch, and reference equality with the stored items picks the
        /// action. In the character and wardrobe menus, the final else treats any other item as the
        /// name of a saved entry.
        /// </summary>
        public static void ItemSelectHandler(UIMenu sender, UIMenuItem item, int index)
        {
            if (sender == menu_main)
            {
                // Each entry builds the menu it leads to. The two add-on entries pass the name at
                // the same index of eup_addons_name, so those two arrays must stay aligned.
                if (item == chars) { SetupCharacterSelectionMenu(); }
                else if (item == wardrobe) { SetupWardrobeMenu(); }
                else if (item == uni_acc) { SetupAccessoriesMenu(gender_index); }
                // EUP Handling.
                else if (item == eup_addons[0]) { SetupDepartmentMenu(eup_addons_name[0]); }
                else if (item == eup_addons[1]) { SetupDepartmentMenu(eup_addons_name[1]); }
            }
            else if (sender == menu_deps)
            {
                // A department item either leads to the subcategory menu, which is then filled for
                // it, or is a leaf whose uniforms are listed directly.
                if (sender.Children[item] == menu_sub)
                {
                    SetupSubcategoryMenu(item.Text);
                }
                else
                {
                    // The shared uniform list is reparented on each pick so that going back
                    // returns to whichever menu opened it: departments here, subcategories below.
                    menu_unis_2.ParentMenu = menu_deps;
                    SetupSelectionMenu(currAddon, item.Text);
                }
            }
            else if (sender == menu_sub)
            {
                menu_unis_2.ParentMenu = menu_sub;
                // This needs the add-on and department remembered from earlier picks, plus the
                // subcategory text.
                SetupSelectionMenu(currAddon, currDept, item.Text);
            }
            // Apparel selection handler. Uni, acc, wardrobe.
            else if (sender == menu_unis_2)
            {
                // Marks the worn uniform with a badge and clears it from the previously chosen
                // item, so only one item shows it. Choosing the same item twice leaves its badge
                // on.
                item.RightBadge = UIMenuItem.BadgeStyle.Race;
                if (prev_item_outfit != null)
                {
                    if (prev_item_outfit != item)
                    {
                        prev_item_outfit.RightBadge = UIMenuItem.BadgeStyle.None;
                    }
                }
                prev_item_outfit = item;
                // Once a preset is worn, no wardrobe outfit is current any more, so that selection
                // is cleared.
                if (SelectedOutfit != null) { SelectedOutfit = null; }
                Ped ped = Game.LocalPlayer.Character;
                // The preset is found by matching display text against Configs.uni_names.
                // FindIndex gives -1 when nothing matches, and that value is passed on unchanged.
                int preset_index = Configs.uni_names.FindIndex(x => x == item.Text);
                SetApparelByPresets(ped, preset_index);
            }
            else if (sender == menu_chars) // Character selection. Character creation and edit overhaul.
            {
                // Character creation.
                if (item == create)
                {
                    // A new character resets the player to the default freemode setup. The name
                    // label goes back to its placeholder, which blocks creation until a name is
                    // set.
                    SetPlayerAsDefaultFreemode(Game.LocalPlayer);
                    SelectedCharacter = null;
                    curr_name = null;
                    char_name.Text = "Name: ~m~None";
                    char_default.Checked = false;
                }
                // Acquire the selected character.
                else if (item == edit)
                {
                    // Editing works on the character last applied by the normal selection branch
                    // below. old_name keeps the original key so a rename can be detected when the
                    // edit is saved.
                    char_name.Text = "Name: " + SelectedCharacter.Text;
                    old_name = SelectedCharacter.Text;
                    curr_name = SelectedCharacter.Text;
                    #region Check string.
                    // The default toggle shows whether this character is the one stored as
                    // Configs.default_char.
                    if (curr_name == Configs.default_char)
                    {
                        char_default.Checked = true;
                    }
                    else
                    {
                        char_default.Checked = false;
                    }
                    #endregion
                }
                // Quick character loading through string. Bypasses the menu.
                else if (item == load)
                {
                    // Get name.
                    GameFiber.StartNew(delegate ()
                    {
                        // The menu is hidden while the keyboard is up and shown again afterwards,
                        // whatever the input was.
                        sender.Visible = false;
                        NativeFunction.CallByName<uint>("DISPLAY_ONSCREEN_KEYBOARD", true, "", "", "", "", "", "", 38);
                        // UPDATE_ONSCREEN_KEYBOARD returns 0 while the keyboard is still open, and
                        // any other status, finished or cancelled, ends the wait. Yielding on each
                        // pass keeps the game running, which is why the wait runs in its own fiber
                        // rather than in the handler.
                        while (NativeFunction.CallByName<int>("UPDATE_ONSCREEN_KEYBOARD") == 0)
                        {
                            GameFiber.Yield();
                        }
                        IntPtr ptr = NativeFunction.CallByName<IntPtr>("GET_ONSCREEN_KEYBOARD_RESULT");
                        string result = Marshal.PtrToStringAnsi(ptr);
                        // Blank or cancelled input leaves everything unchanged. The name is trimmed,
                        // and a name already used as a character key is refused so an existing
                        // entry is not overwritten.
                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            result = result.Trim();
                            if (Configs.chars.ContainsKey(result))
                            {
                                Game.DisplaySubtitle("A character with that name already exists.\nPlease choose a different name.", 5000);
                            }
                            else
                            {
                                // The new character is saved from the player's current appearance
                                // under the typed name, with no name label or menu switch
                                // involved.
                                menu_chars.RefreshIndex();
                                Functions.Check(gender_index, result);
                                AddCharacter(result, Functions.GetPlayerCharacter(Game.LocalPlayer));
                            }
                        }
                        sender.Visible = true;
                    });
                }
                else // Normal character selection.
                {
                    // Load custom character.
                    if (Configs.chars.Count > 0)
                    {
                        // Any other item is a saved character whose display text is its key in
                        // Configs.chars. Applying it also makes it the target of a later Edit.
                        Functions.SetPlayerCharacter(Game.LocalPlayer, Configs.chars[item.Text]);
                        SelectedCharacter = item;
                    }
                }
            }
            else if (sender == menu_chars_2_create || sender == menu_chars_2_edit) // Character creation and edit. 2nd layer.
            {
                if (item == char_name)
                {
                    // Get name.
                    GameFiber.StartNew(delegate ()
                    {
                        sender.Visible = false;
                        string default_text;
                        // The label holds "Name: " plus the name, and that prefix is six
                        // characters, so Substring(6) recovers the name: "Name: Alex" gives
                        // "Alex". The placeholder label opens the keyboard empty instead.
                        if (char_name.Text == "Name: ~m~None") { default_text = ""; }
                        else { default_text = char_name.Text.Substring(6); }
                        NativeFunction.CallByName<uint>("DISPLAY_ONSCREEN_KEYBOARD", true, "", "", default_text, "", "", "", 38);
                        while (NativeFunction.CallByName<int>("UPDATE_ONSCREEN_KEYBOARD") == 0)
                        {
                            GameFiber.Yield();
                        }
                        IntPtr ptr = NativeFunction.CallByName<IntPtr>("GET_ONSCREEN_KEYBOARD_RESULT");
                        string result = Marshal.PtrToStringAnsi(ptr);
                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            result = result.Trim();
                            // The duplicate check runs against all saved characters, in both the
                            // create and the edit submenu.
                            if (Configs.chars.ContainsKey(result))
                            {
                                Game.DisplaySubtitle("A character with that name already exists.\nPlease choose a different name.", 5000);
                            }
                            else
                            {
                                // Only an accepted name updates the label and curr_name. A refused
                                // or blank name keeps the previous text.
                                char_name.Text = "Name: " + result;
                                curr_name = result;
                                Functions.Check(gender_index, result);
                            }
                        }
                        sender.Visible = true;
                    });
                }
                else if (item == CharacterCreator.ps_menu[0] || item == CharacterCreator.ps_menu[1] || item == CharacterCreator.ps_menu[2])
                {
                    // These three items turn the camera to the player's face.
                    cam.PointAtFace(Globals.PlayerPed);
                }
                else if (item == char_create)
                {
                    // On the placeholder label, Substring(6) yields "~m~None", which is how an
                    // unset name is recognised.
                    if (char_name.Text.Substring(6) == "~m~None")
                    {
                        Game.DisplaySubtitle("Please set a name for your character first.", 5000);
                    }
                    else
                    {
                        menu_chars.RefreshIndex();
                        // The character is stored from the appearance currently on the player. The
                        // create submenu is then closed and the character list shown again.
                        AddCharacter(char_name.Text.Substring(6), Functions.GetPlayerCharacter(Game.LocalPlayer));
                        menu_chars_2_create.Visible = false;
                        menu_chars.Visible = true;
                    }
                }
                else if (item == char_edit)
                {
                    // The name is taken from the label, so a rename entered through char_name in
                    // this submenu is picked up here.
                    string new_name = char_name.Text.Substring(6);
                    if (old_name != new_name)
                    {
                        // The rename runs before the edit so that EditCharacter is given the name
                        // the entry is stored under after this save.
                        RenameCharacter(old_name, new_name);
                    }
                    menu_chars.RefreshIndex();
                    EditCharacter(new_name, Functions.GetPlayerCharacter(Game.LocalPlayer));
                    menu_chars_2_edit.Visible = false;
                    menu_chars.Visible = true;
                }
                else if (item == char_delete)
                {
                    // Deletion needs two selections. The first only arms the confirmation; the
                    // second deletes the character opened for editing (old_name) and disarms the
                    // confirmation so the next visit starts unarmed.
                    if (!char_delete.IsConfirming)
                    {
                        char_delete.SetConfirmation();
                    }
                    else
                    {
                        menu_chars.RefreshIndex();
                        DeleteCharacter(old_name);
                        menu_chars_2_edit.Visible = false;
                        menu_chars.Visible = true;
                        char_delete.ResetConfirmation();
                    }
                }

            }
            else if (sender == menu_wardrobe) // Outfit selection.
            {
                // Create new.
                if (item == w_create)
                {
                    // A new outfit starts with no selection and the placeholder label, which
                    // outfit_create refuses until a name is entered.
                    SelectedOutfit = null;
                    curr_outfit_name = null;
                    SetupOutfitCreationMenu();
                    outfit_name.Text = "Name: ~m~None";
                }
                else if (item == w_edit)
                {
                    // Editing needs an outfit applied earlier by the branch below. old_outfit_name
                    // keeps its key so a rename can be detected on save.
                    outfit_name.Text = "Name: " + SelectedOutfit.Text;
                    old_outfit_name = SelectedOutfit.Text;
                    SetupOutfitEditorMenu();
                    curr_outfit_name = SelectedOutfit.Text;
                }
                else
                {
                    // Outfits are kept per freemode model, and the ped's model hash picks the male
                    // or female dictionary. On any other model nothing is applied or selected.
                    if (Globals.PlayerPed.Model.Hash == (uint)MPModels.MaleFreemode
                        && Configs.wardrobe_m.Count > 0)
                    {
                        Functions.SetApparel(Globals.PlayerPed, Configs.wardrobe_m[item.Text]);
                        SelectedOutfit = item;
                    }
                    else if (Globals.PlayerPed.Model.Hash == (uint)MPModels.FemaleFreemode
                        && Configs.wardrobe_f.Count > 0)
                    {
                        Functions.SetApparel(Globals.PlayerPed, Configs.wardrobe_f[item.Text]);
                        SelectedOutfit = item;
                    }
                }
            }
            else if (sender == menu_wardrobe_create || sender == menu_wardrobe_edit) // Outfit creation. 2nd layer
            {
                if (item == outfit_name)
                {
                    // Get name.
                    GameFiber.StartNew(delegate ()
                    {
                        sender.Visible = false;
                        string default_text;
                        if (outfit_name.Text == "Name: ~m~None") { default_text = ""; }
                        else { default_text = outfit_name.Text.Substring(6); }
                        // Same keyboard flow as the character name, with a title label passed to
                        // the keyboard.
                        NativeFunction.CallByName<uint>("DISPLAY_ONSCREEN_KEYBOARD", true, "FMMC_KEY_TIP9", "", default_text, "", "", "", 38);
                        while (NativeFunction.CallByName<int>("UPDATE_ONSCREEN_KEYBOARD") == 0)
                        {
                            GameFiber.Yield();
                        }
                        IntPtr ptr = NativeFunction.CallByName<IntPtr>("GET_ONSCREEN_KEYBOARD_RESULT");
                        string result = Marshal.PtrToStringAnsi(ptr);
                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            result = result.Trim();
                            // Duplicates are checked in the male dictionary for the male freemode
                            // model and in the female dictionary for any other model.
                            if (Game.LocalPlayer.Character.Model.Hash == (uint)MPModels.MaleFreemode)
                            {
                                if (Configs.wardrobe_m.ContainsKey(result))
                                {
                                    Game.DisplaySubtitle("An outfit with that name already exists.\nPlease choose a different name.", 5000);
                                }
                                else
                                {
                                    outfit_name.Text = "Name: " + result;
                                    curr_outfit_name = result;
                                }
                            }
                            else
                            {
                                if (Configs.wardrobe_f.ContainsKey(result))
                                {
                                    Game.DisplaySubtitle("An outfit with that name already exists.\nPlease choose a different name.", 5000);
                                }
                                else
                                {
                                    outfit_name.Text = "Name: " + result;
                                    curr_outfit_name = result;
                                }
                            }
                        }
                        sender.Visible = true;
                    });
                }
                else if (item == outfit_create)
                {
                    // As with characters, the placeholder label yields "~m~None" once the prefix
                    // is cut, so an unnamed outfit is refused.
                    if (outfit_name.Text.Substring(6) == "~m~None")
                    {
                        Game.DisplaySubtitle("Please set a name for your outfit first.", 5000);
                    }
                    else
                    {
                        menu_wardrobe.RefreshIndex();
                        Ped ped = Game.LocalPlayer.Character;
                        // The outfit is saved from what the ped wears now: into the male
                        // dictionary for the male model, otherwise into the female one. The
                        // wardrobe list is then shown in place of this submenu.
                        if (ped.Model.Hash == (uint)MPModels.MaleFreemode)
                            AddOutfit(Configs.wardrobe_m, outfit_name.Text.Substring(6), Functions.GetApparel(ped));
                        else
                            AddOutfit(Configs.wardrobe_f, outfit_name.Text.Substring(6), Functions.GetApparel(ped));
                        sender.Visible = false;
                        menu_wardrobe.Visible = true;
                    }
                }
                else if (item == outfit_edit)
                {
                    string new_name = outfit_name.Text.Substring(6);
                    Ped ped = Game.LocalPlayer.Character;
                    // Renaming comes first, then the current apparel is stored under the new name,
                    // in the dictionary chosen by the same model test.
                    if (old_outfit_name != new_name)
                    {
                        /* Rename the key and serialize. */
                        if (ped.Model.Hash == (uint)MPModels.MaleFreemode)
                            RenameOutfit(Configs.wardrobe_m, old_outfit_name, new_name);
                        else
                            RenameOutfit(Configs.wardrobe_f, old_outfit_name, new_name);
                    }
                    menu_wardrobe.RefreshIndex();
                    if (ped.Model.Hash == (uint)MPModels.MaleFreemode)
                        EditOutfit(Configs.wardrobe_m, new_name, Functions.GetApparel(ped));
                    else
                        EditOutfit(Configs.wardrobe_f, new_name, Functions.GetApparel(ped));
                    sender.Visible = false;
                    menu_wardrobe.Visible = true;
                }
                else if (item == outfit_delete)
                {
                    // Two-step delete, as for characters. The first selection arms; the second
                    // removes old_outfit_name from the dictionary for the current model and resets
                    // the confirmation.
                    if (!outfit_delete.IsConfirming)
                    {
                        outfit_delete.SetConfirmation();
                    }
                    else
                    {
                        menu_wardrobe.RefreshIndex();
                        Ped ped = Game.LocalPlayer.Character;
                        if (ped.Model.Hash == (uint)MPModels.MaleFreemode)
                            DeleteOutfit(Configs.wardrobe_m, old_outfit_name);
                        else
                            DeleteOutfit(Configs.wardrobe_f, old_outfit_name);
                        sender.Visible = false;
                        menu_wardrobe.Visible = true;
                        outfit_delete.ResetConfirmation();
                    }
                }
                else if (item is EUPMenuListItem list)
                {
                    // The two item arrays are parallel to the comps and props arrays. The position
                    // of the chosen list item picks its component or prop id, so entries must stay
                    // in the same order.
                    EUPMenuListItem[] list_props = { w_hat, w_glasses, w_ear, w_watch };
                    EUPMenuListItem[] list_comps = { w_mask, w_upperskin, w_pants, w_parachute, w_shoes, w_accs, w_undercoat, w_armor, w_decal, w_top };
                    Comps[] comps = { Comps.Mask, Comps.UpperSkin, Comps.Pants, Comps.Parachute, Comps.Shoes, Comps.Accessories, Comps.UnderCoat, Comps.Armor, Comps.Decal, Comps.Top };
                    Props[] props = { Props.Hat, Props.Glasses, Props.Ear, Props.Watch };
                    GameFiber.StartNew(delegate ()
                    {
                        sender.Visible = false;
                        NativeFunction.CallByName<uint>("DISPLAY_ONSCREEN_KEYBOARD", true, "", "", "", "", "", "", 38);
                        while (NativeFunction.CallByName<int>("UPDATE_ONSCREEN_KEYBOARD") == 0)
                        {
                            GameFiber.Yield();
                        }
                        IntPtr ptr = NativeFunction.CallByName<IntPtr>("GET_ONSCREEN_KEYBOARD_RESULT");
                        string result = Marshal.PtrToStringAnsi(ptr);
                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            result = result.Trim();
                            // Typed numbers are one-based drawables. For components the range is 1
                            // to the drawable count and the game gets value - 1. For props, 0 is
                            // also allowed and removes the prop.
                            if (int.TryParse(result, out int value))
                            {
                                bool comp;
                                int component, max, max_texture, min, min_texture, first_texture;
                                if (list_comps.Contains(list))
                                {
                                    comp = true;
                                    component = (int)comps[Array.IndexOf(list_comps, list)];
                                    max = Functions.GetNumberOfCompDrawableVariations(Globals.PlayerPed, component);
                                    min = 1;
                                    // The texture count is read for the typed drawable, converted
                                    // to zero-based, before the bounds check runs.
                                    max_texture = Functions.GetNumberOfCompTextureVariations(Globals.PlayerPed, component, value - 1);
                                    min_texture = 1;
                                    first_texture = 1;
                                }
                                else // Props assumed. Not necessary to check.
                                {
                                    comp = false;
                                    component = (int)props[Array.IndexOf(list_props, list)];
                                    max = Functions.GetNumberOfPropDrawableVariations(Globals.PlayerPed, component);
                                    min = 0;
                                    max_texture = Functions.GetNumberOfPropTextureVariations(Globals.PlayerPed, component, value - 1);
                                    min_texture = 1;
                                    first_texture = 1;
                                }
                                // Example: with 12 mask drawables, typing 12 is accepted and sets
                                // drawable 11, while 13 or 0 shows the out-of-bounds message.
                                if (value > max || value < min)
                                {
                                    Game.DisplaySubtitle("Input out of bounds. Please try again.", 5000);
                                }
                                else
                                {
                                    if (comp)
                                    {
                                        // The component is set with texture and palette 0. The
                                        // list moves to the zero-based drawable, and its texture
                                        // display resets to 1 of the count found above.
                                        NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", Globals.PlayerPed, component, value - 1, 0, 0);
                                        list.Index = value - 1;
                                        list.SetTexture(first_texture);
                                        list.Description = "Texture: " + first_texture + " / " + max_texture;
                                    }
                                    else
                                    {
                                        // For props, the list index is one above the game's prop
                                        // index, and index 0 goes with a cleared prop. Typing 0
                                        // clears the prop and selects index 0; typing 3 sets prop
                                        // index 2 and selects index 3.
                                        if (value == 0)
                                        {
                                            NativeFunction.CallByName<uint>("CLEAR_PED_PROP", Globals.PlayerPed, component);
                                            list.Index = 0;
                                            list.SetTexture(0);
                                            list.Description = "Texture: 0 / 0";
                                        }
                                        else
                                        {
                                            NativeFunction.CallByName<uint>("SET_PED_PROP_INDEX", Globals.PlayerPed, component, value - 1, 0, 0);
                                            list.Index = value;
                                            list.SetTexture(first_texture);
                                            list.Description = "Texture: " + first_texture + " / " + max_texture;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Non-numeric input leaves the ped and the list unchanged.
                                Game.DisplaySubtitle("Input is not a number. Please try again.", 5000);
                            }
                        }
                        // The menu comes back after every outcome, including blank input and both
                        // error messages.
                        sender.Visible = true;
                    });
                }
            }
        }
        
    }
}
