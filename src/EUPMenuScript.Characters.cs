using System;
using System.Collections.Generic;
using Rage;
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace EUPMenu
{
    internal sealed partial class EUPMenuScript
    {
        /// <summary>
        /// Rebuilds menu_chars: the saved characters or "No characters found.", then Create, Edit
        /// and Load. The selection moves to the rebuilt item of its name, or is dropped with it.
        /// </summary>
        public static void UpdateCharacterSelectionMenu()
        {
            menu_chars.Clear();
            char_list = new List<UIMenuItem>();
            foreach (string name in Configs.chars.Keys)
            {
                char_list.Add(new UIMenuItem(name));
                menu_chars.AddItem(char_list[char_list.Count - 1]);
            }
            if (char_list.Count == 0) { menu_chars.AddItem(no_chars_found); }
            menu_chars.AddItem(create);
            menu_chars.AddItem(edit);
            menu_chars.AddItem(load);
            menu_chars.BindMenuToItem(menu_chars_2_create, create);
            menu_chars.BindMenuToItem(menu_chars_2_edit, edit);
            if (_char_selected != null) { SelectedCharacter = char_list.Find(x => x.Text == _char_selected.Text); }
        }

        /// <summary>
        /// On opening Characters the cursor skips "No characters found.".
        /// </summary>
        public static void SetupCharacterSelectionMenu()
        {
            if (char_list.Count == 0) { menu_chars.CurrentSelection = 1; }
        }

        public static void UpdateEditButtonEnabled()
        {
            edit.Enabled = _char_selected != null;
        }

        public static void AddCharacter(string name, List<string> ids)
        {
            Configs.CreateCharacterEntry(name, ids);
            Configs.chars.Add(name, ids);
            SaveDefaultCharacter(name, name);
            UpdateCharacterSelectionMenu();
        }

        public static void EditCharacter(string name, List<string> ids)
        {
            Configs.EditCharacterEntry(name, ids);
            Configs.chars[name] = ids;
            SaveDefaultCharacter(name, old_name);
            UpdateCharacterSelectionMenu();
        }

        /// <summary>
        /// The character renamed is the selected one (Edit opens it), so its item takes the new
        /// name and stays selected when EditCharacter rebuilds the list.
        /// </summary>
        public static void RenameCharacter(string old_name, string new_name)
        {
            Configs.RenameCharacterEntry(old_name, new_name);
            List<string> ids = Configs.chars[old_name];
            // Removed before it is added again, so the entry keeps its place in the list.
            Configs.chars.Remove(old_name);
            Configs.chars.Add(new_name, ids);
            _char_selected.Text = new_name;
        }

        public static void DeleteCharacter(string name)
        {
            Configs.DeleteCharacterEntry(name);
            Configs.chars.Remove(name);
            UpdateCharacterSelectionMenu();
        }

        /// <summary>
        /// Ticked, "Set as default" makes the saved character the default; unticked, it clears a
        /// default that was this character under prev_name. The box is then cleared, so Load
        /// Character never makes a default.
        /// </summary>
        private static void SaveDefaultCharacter(string name, string prev_name)
        {
            if (char_default.Checked || Configs.default_char == prev_name)
            {
                Configs.default_char = char_default.Checked ? name : "";
                Configs.SetDefaultCharacterEntry(Configs.default_char);
            }
            char_default.Checked = false;
        }

        /// <summary>
        /// Opening the menu as a non-freemode player puts the default character on.
        /// </summary>
        private static void LoadDefaultCharacter()
        {
            if (Functions.PlayerModel != MPModels.MaleFreemode && Functions.PlayerModel != MPModels.FemaleFreemode && Configs.chars.ContainsKey(Configs.default_char))
            {
                Functions.SetPlayerCharacter(Game.LocalPlayer, Configs.chars[Configs.default_char]);
                SelectedCharacter = char_list.Find(x => x.Text == Configs.default_char);
            }
        }
    }
}
