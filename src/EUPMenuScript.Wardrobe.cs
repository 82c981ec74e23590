using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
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
            menu_wardrobe.Clear();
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
        }

        public static void SetupOutfitCreationMenu()
        {
            SetupOutfitMenu(menu_wardrobe_create, outfit_create);
        }

        public static void SetupOutfitEditorMenu()
        {
            // The editor repeats the creator layout and adds Delete before the save button.
            SetupOutfitMenu(menu_wardrobe_edit, outfit_delete, outfit_edit);
        }

        /// <summary>
        /// Fills an outfit menu with the name, a list of the player's drawables for each apparel
        /// slot in outfit_attributes order, each at what the player wears, and the buttons.
        /// </summary>
        private static void SetupOutfitMenu(UIMenu menu, params UIMenuItem[] buttons)
        {
            Ped ped = Globals.PlayerPed;
            List<string> apparel = Functions.GetApparel(ped);
            EUPMenuListItem[] lists = new EUPMenuListItem[apparel.Count];
            menu.Clear();
            menu.AddItem(outfit_name);
            for (int i = 0; i < apparel.Count; i++)
            {
                string slot = Configs.outfit_attributes[i + 1];
                string[] ids = apparel[i].Split(':');
                int drawable = int.Parse(ids[0]);
                bool is_prop = Enum.TryParse(slot, out Props prop);
                List<object> entries = new List<object>();
                int count, textures;
                if (is_prop)
                {
                    // A prop list starts with none, so its index is the 1-based drawable.
                    entries.Add("None");
                    count = Functions.GetNumberOfPropDrawableVariations(ped, (int)prop);
                    textures = drawable == 0 ? 0 : Functions.GetNumberOfPropTextureVariations(ped, (int)prop, drawable - 1);
                }
                else
                {
                    int comp = (int)Enum.Parse(typeof(Comps), slot);
                    count = Functions.GetNumberOfCompDrawableVariations(ped, comp);
                    textures = Functions.GetNumberOfCompTextureVariations(ped, comp, drawable - 1);
                }
                for (int d = 1; d <= count; d++)
                    entries.Add(d);
                lists[i] = new EUPMenuListItem(Regex.Replace(slot, "\\B[A-Z]", " $0"), "", entries.ToArray());
                lists[i].Index = is_prop ? drawable : drawable - 1;
                lists[i].SetTexture(int.Parse(ids[1]));
                lists[i].Description = String.Format("Texture: {0} / {1}", ids[1], textures);
                menu.AddItem(lists[i]);
            }
            w_hat = lists[0];
            w_glasses = lists[1];
            w_ear = lists[2];
            w_watch = lists[3];
            w_mask = lists[4];
            w_top = lists[5];
            w_upperskin = lists[6];
            w_decal = lists[7];
            w_undercoat = lists[8];
            w_pants = lists[9];
            w_shoes = lists[10];
            w_accs = lists[11];
            w_armor = lists[12];
            w_parachute = lists[13];
            foreach (UIMenuItem button in buttons)
                menu.AddItem(button);
            menu.RefreshIndex();
        }

        /// <summary>
        /// The lines of an outfit in wardrobe.ini: Gender, from the wardrobe it belongs to, then
        /// the 14 apparel values.
        /// </summary>
        private static List<string> GetOutfitEntry(Dictionary<string, List<string>> wardrobe, List<string> apparel)
        {
            List<string> ids = new List<string> { wardrobe == Configs.wardrobe_m ? "Male" : "Female" };
            ids.AddRange(apparel);
            return ids;
        }

        public static void AddOutfit(Dictionary<string, List<string>> wardrobe, string name, List<string> apparel)
        {
            wardrobe.Add(name, apparel);
            Configs.CreateOutfitEntry(name, GetOutfitEntry(wardrobe, apparel));
            UpdateWardrobeMenu();
        }

        public static void EditOutfit(Dictionary<string, List<string>> wardrobe, string name, List<string> apparel)
        {
            wardrobe[name] = apparel;
            Configs.EditOutfitEntry(name, GetOutfitEntry(wardrobe, apparel));
        }

        /// <summary>
        /// Renames the outfit and its item in place, so a selection of it stays.
        /// </summary>
        public static void RenameOutfit(Dictionary<string, List<string>> wardrobe, string old_name, string new_name)
        {
            List<string> apparel = wardrobe[old_name];
            wardrobe.Remove(old_name);
            wardrobe.Add(new_name, apparel);
            Configs.RenameOutfitEntry(old_name, new_name);
            foreach (UIMenuItem item in outfit_list)
            {
                if (item.Text == old_name)
                    item.Text = new_name;
            }
        }

        public static void DeleteOutfit(Dictionary<string, List<string>> wardrobe, string name)
        {
            wardrobe.Remove(name);
            Configs.DeleteOutfitEntry(name);
            UpdateWardrobeMenu();
        }
    }
}
