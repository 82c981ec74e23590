using System;
using System.Collections.Generic;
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
        /// Lists the departments (Category2) of the addon's outfits. ItemSelectHandler tells them
        /// apart by the menu bound to each: menu_sub when the department has subcategories,
        /// menu_unis_2 otherwise.
        /// </summary>
        public static void SetupDepartmentMenu(string addon)
        {
            currAddon = addon;
            menu_deps.Clear();
            foreach (string department in Configs.cats_2.Where((x, i) => Configs.cats[i] == addon).Distinct())
            {
                AddBoundItem(menu_deps, department, GetSubcategories(addon, department).Any() ? menu_sub : menu_unis_2);
            }
            menu_deps.RefreshIndex();
        }

        public static void SetupSubcategoryMenu(string department)
        {
            currDept = department;
            menu_sub.Clear();
            foreach (string subcategory in GetSubcategories(currAddon, department))
            {
                AddBoundItem(menu_sub, subcategory, menu_unis_2);
            }
            menu_sub.RefreshIndex();
        }

        /// <summary>
        /// A department without subcategories holds outfits whose Category3 is null.
        /// </summary>
        public static void SetupSelectionMenu(string addon, string department) => SetupSelectionMenu(addon, department, null);

        public static void SetupSelectionMenu(string addon, string department, string subcategory)
        {
            menu_unis_2.Clear();
            for (int i = 0; i < Configs.uni_names.Count; i++)
            {
                if (Configs.cats[i] == addon && Configs.cats_2[i] == department && Configs.cats_3[i] == subcategory)
                {
                    menu_unis_2.AddItem(new UIMenuItem(Configs.uni_names[i]));
                }
            }
            menu_unis_2.RefreshIndex();
        }

        /// <summary>
        /// A preset is made for the freemode model of its gender. As SetPlayerCharacter does, the
        /// player is changed to that model first when it wears another one, which also sets
        /// gender_index, and the ids then land on the final ped. Runs on its own GameFiber because
        /// the model change must not block the menu.
        /// </summary>
        public static void SetApparelByPresets(Ped ped, int presetIndex)
        {
            // -1: the item's text is not a preset name (ItemSelectHandler's FindIndex).
            if (presetIndex == -1) { return; }
            GameFiber.StartNew(delegate ()
            {
                uint model = Configs.genders[presetIndex] == 0 ? (uint)MPModels.MaleFreemode : (uint)MPModels.FemaleFreemode;
                if (ped.Model.Hash != model)
                {
                    Functions.ChangePlayerModel(Game.LocalPlayer, model);
                    ped = Globals.PlayerPed;
                }
                for (int i = 0; i < Configs.comps.Length; i++)
                {
                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", ped, (int)Enum.Parse(typeof(Comps), Configs.comps[i]), Configs.comp_ids[presetIndex][i], Configs.comp_tex_ids[presetIndex][i], 0);
                }
                for (int i = 0; i < Configs.props.Length; i++)
                {
                    int prop = (int)Enum.Parse(typeof(Props), Configs.props[i]);
                    // A prop id of -1 (0 in the file) means no prop.
                    if (Configs.prop_ids[presetIndex][i] == -1)
                        NativeFunction.CallByName<uint>("CLEAR_PED_PROP", ped, prop);
                    else
                        NativeFunction.CallByName<uint>("SET_PED_PROP_INDEX", ped, prop, Configs.prop_ids[presetIndex][i], Configs.prop_tex_ids[presetIndex][i], true);
                }
            });
        }

        /// <summary>
        /// Rebuilt on each entry: glasses, hats and masks come from the gender's tables in Configs,
        /// which ListChangedHandler indexes by the same list index; badges and extras are read
        /// from what the player wears now.
        /// </summary>
        public static void SetupAccessoriesMenu(int gender)
        {
            menu_uni_acc.Clear();
            badge_id_list = GetBadgeIDList();
            extra_id_list = GetExtraIDList();
            extra_name_list = GetExtraNameList();
            menu_uni_acc.AddItem(glasses = new UIMenuListItem("Glasses", "Choose your glasses.", (gender == 0 ? Configs.glass_names_m : Configs.glass_names_f).ToArray()));
            menu_uni_acc.AddItem(hats = new UIMenuListItem("Hats", "Choose your hat.", (gender == 0 ? Configs.hats_names_m : Configs.hats_names_f).ToArray()));
            menu_uni_acc.AddItem(masks = new UIMenuListItem("Masks", "Choose your mask.", (gender == 0 ? Configs.masks_names_m : Configs.masks_names_f).ToArray()));
            menu_uni_acc.AddItem(badges = new UIMenuListItem("Badges", "Choose a badge for your outfit.", GetBadgeNameList().ToArray()));
            menu_uni_acc.AddItem(extras = new UIMenuListItem("Extras", "Choose an extra for your outfit.", extra_name_list.ToArray()));
            menu_uni_acc.RefreshIndex();
        }

        /// <summary>
        /// The subcategories (Category3) of the addon's outfits in the department.
        /// </summary>
        private static IEnumerable<string> GetSubcategories(string addon, string department)
        {
            return Configs.cats_3.Where((x, i) => x != null && Configs.cats[i] == addon && Configs.cats_2[i] == department).Distinct();
        }

        private static void AddBoundItem(UIMenu menu, string text, UIMenu child)
        {
            UIMenuItem item = new UIMenuItem(text);
            menu.AddItem(item);
            menu.BindMenuToItem(child, item);
        }
    }
}
