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
        /// Rebuilds the wardrobe from the outfits of the freemode model of gender_index. The
        /// selection is dropped, since the outfit it names may be gone or of the other model.
        /// </summary>
        internal static void UpdateWardrobeMenu()
        {
            Dictionary<string, List<string>> outfits = gender_index == 0 ? Configs.wardrobe_m : Configs.wardrobe_f;
            menu_wardrobe.MenuItems.Clear();
            outfit_list = new List<UIMenuItem>();
            // The empty line stands in for the outfits; EUPWardrobeSelectionMenu skips it.
            if (outfits.Count == 0)
                menu_wardrobe.AddItem(no_outfits_found);
            foreach (string name in outfits.Keys)
            {
                UIMenuItem item = new UIMenuItem(name);
                outfit_list.Add(item);
                menu_wardrobe.AddItem(item);
            }
            menu_wardrobe.AddItem(w_create);
            menu_wardrobe.AddItem(w_edit);
            menu_wardrobe.BindMenuToItem(menu_wardrobe_create, w_create);
            menu_wardrobe.BindMenuToItem(menu_wardrobe_edit, w_edit);
            _outfit_selected = null;
            UpdateWardrobeEditButtonEnabled();
            SetupWardrobeMenu();
        }

        public static void SetupWardrobeMenu()
        {
            // The cursor starts on Create Outfit when there is no outfit to stand on.
            menu_wardrobe.RefreshIndex();
            if (menu_wardrobe.MenuItems[0] == no_outfits_found)
                menu_wardrobe.CurrentSelection = 1;
        }

        public static void UpdateWardrobeEditButtonEnabled()
        {
            // Edit works on the selected outfit, so it is usable only while one is selected.
            w_edit.Enabled = _outfit_selected != null;
            w_edit.Description = w_edit.Enabled ? "Edit the selected outfit." : "Select an outfit to edit it first.";
        }

        public static void SetupOutfitCreationMenu() => throw new NotImplementedException();

        public static void SetupOutfitEditorMenu() => throw new NotImplementedException();

        public static void AddOutfit(Dictionary<string, List<string>> wardrobe, string name, List<string> apparel) => throw new NotImplementedException();

        public static void EditOutfit(Dictionary<string, List<string>> wardrobe, string name, List<string> apparel) => throw new NotImplementedException();

        public static void RenameOutfit(Dictionary<string, List<string>> wardrobe, string old_name, string new_name) => throw new NotImplementedException();

        public static void DeleteOutfit(Dictionary<string, List<string>> wardrobe, string name) => throw new NotImplementedException();
    }
}
