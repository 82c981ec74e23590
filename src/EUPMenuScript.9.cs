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
            menu_chars.MenuItems.Clear();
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

        public static void SetupCharacterSelectionMenu() => throw new NotImplementedException();

        public static void UpdateEditButtonEnabled()
        {
            edit.Enabled = _char_selected != null;
        }

        public static void AddCharacter(string name, List<string> ids) => throw new NotImplementedException();

        public static void EditCharacter(string name, List<string> ids) => throw new NotImplementedException();

        public static void RenameCharacter(string old_name, string new_name) => throw new NotImplementedException();

        public static void DeleteCharacter(string name) => throw new NotImplementedException();
    }
}
