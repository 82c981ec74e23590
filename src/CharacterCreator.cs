using System;
using System.Linq;
using Rage;
using Rage.Native;
using RAGENativeUI;
using RAGENativeUI.Elements;
using static EUPMenu.Globals;

namespace EUPMenu
{
    sealed partial class CharacterCreator
    {
        internal static UIMenu menu_ps_heritage;                       //Heritage.
        internal static UIMenu menu_ps_features;                       //Face features.
        internal static UIMenu menu_ps_appearance;                     //Appearance.
        internal static UIMenuItem[] ps_menu;                          //Heritage, features and appearance items.
        static UIMenu menu_create;                                     //Create New Character.

        // The creator's state of what the game does not tell: GetFace saves it and the Load methods
        // set it from a saved character. Slots as the appearance items use them; 255 is none.
        internal static FeatureValues facialFeatures_current = new FeatureValues();
        internal static int[] current_appearance_colors = new int[18];
        internal static int[] current_appearance = new int[20];
        internal static float[] current_appearance_opacity = new float[14];
        internal static Overlays current_overlays = new Overlays();
        static bool enableHighlights;

        // Parent 1, parent 2, resemblance and skin tone.
        static UIMenuListItem[] list_item_heritage;
        static UIMenuListItem[] list_item_appearance_male;
        static UIMenuListItem[] list_item_appearance_female;
        static UIMenuListItem[] list_item_appearance_both;

        internal static string[] m_voice_banks = { "A_M_M_BEVHILLS_01_WHITE_FULL_01", "A_M_Y_BUSINESS_01_WHITE_FULL_01", "A_M_M_BUSINESS_01_BLACK_FULL_01", "A_M_Y_HIPSTER_01_WHITE_FULL_01", "A_M_Y_GENSTREET_01_WHITE_FULL_01", "A_M_M_SKATER_01_WHITE_FULL_01" };
        internal static string[] f_voice_banks = { "A_F_M_BEVHILLS_01_WHITE_FULL_01", "A_F_Y_BUSINESS_01_WHITE_FULL_01", "A_F_M_DOWNTOWN_01_BLACK_FULL_01", "A_F_Y_HIPSTER_01_WHITE_FULL_01", "A_F_Y_TOURIST_01_WHITE_FULL_01" };
        internal static string[] m_walkstyle_banks = { "move_m@multiplayer", "move_m@confident", "move_m@casual@a", "move_m@business@a", "move_m@gangster@generic", "move_m@hipster@a", "move_m@tough_guy@" };
        internal static string[] f_walkstyle_banks = { "move_f@multiplayer", "move_f@sexy@a", "move_f@heels@c", "move_f@femme@", "move_f@arrogant@a", "move_f@tough_guy@" };

        static Sprite appearance_control;
        static Sprite haircolor_minus3, haircolor_minus2, haircolor_minus1, haircolor_current, haircolor_plus1, haircolor_plus2, haircolor_plus3;
        static Sprite highlight_minus3, highlight_minus2, highlight_minus1, highlight_current, highlight_plus1, highlight_plus2, highlight_plus3;

        /// <summary>
        /// The 19 face features, kept in hundredths as they are saved, so that steps of 0.01 end
        /// on -1 and 1.
        /// </summary>
        internal class FeatureValues
        {
            readonly float[] values = new float[19];

            public float this[int feature]
            {
                get => values[feature];
                set => values[feature] = (float)Math.Round(value, 2);
            }
        }

        /// <summary>
        /// The skin overlays, makeup, blush and lipstick of the appearance menu.
        /// </summary>
        internal class Overlays
        {
            public int Blemishes, Aging, Complexion, MolesFreckles, Lipstick, LipstickColor, Blush, BlushColor, MakeUp;
            public float BlemishesOpacity, AgingOpacity, ComplexionOpacity, MolesFrecklesOpacity, LipstickOpacity, BlushOpacity, MakeUpOpacity;
        }

        /// <summary>
        /// Builds the three creator menus and their items and adds the menus to the pool.
        /// </summary>
        public static void Initialize(MenuPool pool, UIMenu create, UIMenu edit)
        {
            foreach (UIMenu menu in new UIMenu[] { menu_ps_heritage = new UIMenu("", "~b~HERITAGE"), menu_ps_features = new UIMenu("", "~b~FEATURES"), menu_ps_appearance = new UIMenu("", "~b~APPEARANCE") })
                pool.Add(menu);

            ps_menu = new UIMenuItem[]
            {
                new UIMenuItem("Heritage", "Choose your character's parents."),
                new UIMenuItem("Features", "Adjust your character's facial features."),
                new UIMenuItem("Appearance", "Change your character's hair, skin, voice and walk.")
            };

            // The parents are the 21 faces of the player's sex (SetFace offsets the female ones).
            list_item_heritage = new UIMenuListItem[]
            {
                NewList("Parent 1", 21, false),
                NewList("Parent 2", 21, false),
                NewList("Resemblance", 101, false),
                NewList("Skin Tone", 101, false)
            };
            foreach (UIMenuListItem item in list_item_heritage)
                menu_ps_heritage.AddItem(item);
            menu_ps_heritage.OnListChange += (sender, list, index) => SetHeritage();

            // One item a case of ExecuteFeatureFunction, in the same order.
            foreach (string feature in new string[] { "Brow", "Eyes", "Nose", "Nose Profile", "Nose Tip", "Cheekbones", "Cheeks", "Lips", "Jaw", "Chin Profile", "Chin Shape" })
                menu_ps_features.AddItem(new UIMenuItem(feature, "Adjust the " + feature.ToLower() + "."));

            // A list's last entry "None" is what ExecuteAppearanceFunction stores as 255.
            list_item_appearance_male = new UIMenuListItem[]
            {
                NewList("Hair", 0, false),
                NewList("Eyebrows", 34, true),
                NewList("Facial Hair", 29, true),
                NewList("Chest Hair", 17, true),
                NewList("Voice", m_voice_banks.Length, false),
                NewList("Walk Style", m_walkstyle_banks.Length, false)
            };
            list_item_appearance_female = new UIMenuListItem[]
            {
                NewList("Hair", 0, false),
                NewList("Eyebrows", 34, true),
                NewList("Blush", 7, true),
                NewList("Voice", f_voice_banks.Length, false),
                NewList("Walk Style", f_walkstyle_banks.Length, false)
            };
            list_item_appearance_both = new UIMenuListItem[]
            {
                NewList("Skin Blemishes", 24, true),
                NewList("Skin Aging", 15, true),
                NewList("Skin Complexion", 12, true),
                NewList("Moles & Freckles", 18, true),
                NewList("Skin Damage", 11, true),
                NewList("Eye Color", 32, false),
                NewList("Lipstick", 10, true),
                NewList("Makeup", 16, true)
            };

            // Entering the heritage or appearance menu shows the player's face in it; changing the
            // sex (the only list of both menus) puts a new default face on the player.
            foreach (UIMenu menu in new UIMenu[] { create, edit })
            {
                menu.OnMenuChange += (old_menu, new_menu, forward) =>
                {
                    if (new_menu == menu_ps_heritage && forward) ShowHeritage();
                    else if (new_menu == menu_ps_appearance && forward) SetupAppearanceMenu();
                };
                menu.OnListChange += (sender, list, index) => Reset();
            }
            menu_create = create;
            Reset();
        }

        /// <summary>
        /// Adds the heritage, features and appearance items to the menu.
        /// </summary>
        public static void Add(UIMenu menu)
        {
            foreach (UIMenuItem item in ps_menu)
                menu.AddItem(item);
        }

        /// <summary>
        /// Binds the three creator menus to the menu being entered, so Back returns to it. Entering
        /// Create starts from the default face it puts on the player.
        /// </summary>
        public static void Bind(UIMenu menu)
        {
            menu.BindMenuToItem(menu_ps_heritage, ps_menu[0]);
            menu.BindMenuToItem(menu_ps_features, ps_menu[1]);
            menu.BindMenuToItem(menu_ps_appearance, ps_menu[2]);
            if (menu == menu_create)
                Reset();
        }

        /// <summary>
        /// Runs the open creator menu's editing for this frame.
        /// </summary>
        public static void Process(object sender, GraphicsEventArgs e)
        {
            if (menu_ps_features.Visible)
            {
                ExecuteFeatureFunction();
            }
            else if (menu_ps_appearance.Visible)
            {
                ExecuteAppearanceFunction();
                // These items only change current_overlays there.
                UIMenuListItem[] both = list_item_appearance_both;
                Overlays o = current_overlays;
                if (both[0].Selected) SetOverlay(0, o.Blemishes, o.BlemishesOpacity);
                if (both[1].Selected) SetOverlay(3, o.Aging, o.AgingOpacity);
                if (both[2].Selected) SetOverlay(6, o.Complexion, o.ComplexionOpacity);
                if (both[3].Selected) SetOverlay(9, o.MolesFreckles, o.MolesFrecklesOpacity);
                if (both[6].Selected) SetOverlay(8, o.Lipstick, o.LipstickOpacity, o.LipstickColor);
                if (list_item_appearance_female[2].Selected) SetOverlay(5, o.Blush, o.BlushOpacity, o.BlushColor);
                if (both[7].Selected) SetOverlay(4, o.MakeUp, o.MakeUpOpacity);
            }
        }

        // A colour of -1 leaves the overlay's colour alone.
        static void SetOverlay(int overlay, int index, float opacity, int colour = -1)
        {
            NativeFunction.Natives.x48F44967FA05CC1E(PlayerPed, overlay, index, opacity);
            if (colour >= 0)
                NativeFunction.Natives.x497BF74A7B9CB952(PlayerPed, overlay, 2, colour, colour);
        }

        // The Load methods set the creator's state to a saved character's values that the game
        // does not tell: SetFace has put the rest on the player.
        public static void LoadFeature(Ped ped, Features feature, float value) => facialFeatures_current[(int)feature] = value;

        public static void LoadVoice(Ped ped, string voice)
        {
            NativeFunction.Natives.x6C8065A3B780185B(ped, voice);
            current_appearance[IsFemale(ped) ? 15 : 14] = Array.IndexOf(IsFemale(ped) ? f_voice_banks : m_voice_banks, voice);
        }

        public static void LoadWalkstyle(Ped ped, string walkstyle)
        {
            NativeFunction.Natives.xAF8A94EDE7712BEF(ped, walkstyle, 1.0f);
            current_appearance[IsFemale(ped) ? 19 : 18] = Array.IndexOf(IsFemale(ped) ? f_walkstyle_banks : m_walkstyle_banks, walkstyle);
        }

        // -1 is no walk style.
        public static void ResetWalkstyle(Ped ped)
        {
            NativeFunction.Natives.xAA74EC0CB0AAEA2C(ped, 0.0f);
            current_appearance[IsFemale(ped) ? 19 : 18] = -1;
        }

        /// <summary>
        /// Hair, eyebrow, facial hair, chest hair, blush, lipstick and eye colour, and the hair
        /// highlight (255 none).
        /// </summary>
        public static void LoadColours(Ped ped, int[] colours)
        {
            current_appearance_colors[0] = colours[0];
            current_appearance_colors[2] = colours[1];
            current_appearance_colors[3] = colours[2];
            current_appearance_colors[4] = colours[3];
            current_overlays.BlushColor = colours[4];
            current_overlays.LipstickColor = colours[5];
            current_appearance[10] = colours[6];
            current_appearance_colors[16] = colours[7];
            enableHighlights = colours[7] != 255;
        }

        /// <summary>
        /// Eyebrow, facial hair, chest hair, blemishes, aging, complexion, moles and freckles, sun
        /// damage, makeup, blush and lipstick opacity.
        /// </summary>
        public static void LoadOpacities(Ped ped, float[] opacities)
        {
            current_appearance_opacity[2] = opacities[0];
            current_appearance_opacity[3] = opacities[1];
            current_appearance_opacity[4] = opacities[2];
            current_overlays.BlemishesOpacity = opacities[3];
            current_overlays.AgingOpacity = opacities[4];
            current_overlays.ComplexionOpacity = opacities[5];
            current_overlays.MolesFrecklesOpacity = opacities[6];
            current_appearance_opacity[9] = opacities[7];
            current_overlays.MakeUpOpacity = opacities[8];
            current_overlays.BlushOpacity = opacities[9];
            current_overlays.LipstickOpacity = opacities[10];
        }

        internal static bool IsFemale(Ped ped) => ped.Model.Hash == (uint)MPModels.FemaleFreemode;

        /// <summary>
        /// Sets the player's parents and mixes from the heritage lists.
        /// </summary>
        static void SetHeritage()
        {
            int offset = IsFemale(PlayerPed) ? 21 : 0;
            int parent1 = offset + list_item_heritage[0].Index, parent2 = offset + list_item_heritage[1].Index;
            NativeFunction.CallByName<uint>("SET_PED_HEAD_BLEND_DATA", PlayerPed, parent1, parent2, 0, parent1, parent2, 0, list_item_heritage[2].Index / 100f, list_item_heritage[3].Index / 100f, 0f, false);
        }

        static void ShowHeritage()
        {
            int[] heritage = Functions.GetHeritage(PlayerPed);
            for (int i = 0; i < 4; i++)
                list_item_heritage[i].Index = heritage[i];
        }

        /// <summary>
        /// Fills the appearance menu with the lists of the player's sex and shows the player's
        /// values in them.
        /// </summary>
        static void SetupAppearanceMenu()
        {
            bool male = EUPMenuScript.gender_index == 0;
            UIMenuListItem[] sex = male ? list_item_appearance_male : list_item_appearance_female;
            sex[0].Items = NewList("", Functions.GetNumberOfCompDrawableVariations(PlayerPed, 2), false).Items;
            int hair = PlayerPed.GetDrawable(2).Model;
            int[] values = male
                ? new int[] { hair, Overlay(2), Overlay(1), Overlay(10), current_appearance[14], current_appearance[18] }
                : new int[] { hair, Overlay(2), Overlay(5), current_appearance[15], current_appearance[19] };
            int[] both = { Overlay(0), Overlay(3), Overlay(6), Overlay(9), Overlay(7), current_appearance[10], Overlay(8), Overlay(4) };
            for (int i = 0; i < sex.Length; i++)
                ShowValue(sex[i], values[i]);
            for (int i = 0; i < both.Length; i++)
                ShowValue(list_item_appearance_both[i], both[i]);

            // Hair and the sex's overlays, the shared ones, then voice and walk style.
            menu_ps_appearance.Clear();
            foreach (UIMenuListItem item in sex.Take(sex.Length - 2).Concat(list_item_appearance_both).Concat(sex.Skip(sex.Length - 2)))
                menu_ps_appearance.AddItem(item);
            menu_ps_appearance.RefreshIndex();
        }

        static int Overlay(int overlay) => Functions.GetOverlay(PlayerPed, overlay);

        // 255 (none) is a list's last entry, -1 (no walk style) its first.
        static void ShowValue(UIMenuListItem item, int value) => item.Index = value == 255 ? item.Items.Count - 1 : Math.Max(value, 0);

        /// <summary>
        /// Sets the creator's state to the default face of a freemode ped.
        /// </summary>
        static void Reset()
        {
            facialFeatures_current = new FeatureValues();
            LoadColours(PlayerPed, new int[] { 0, 0, 0, 0, 0, 0, 0, 255 });
            LoadOpacities(PlayerPed, Enumerable.Repeat(1f, 11).ToArray());
            current_appearance[14] = current_appearance[15] = 0;
            current_appearance[18] = current_appearance[19] = -1;
        }

        // A list of the numbers 0 to count - 1, and "None" after them if none is set.
        static UIMenuListItem NewList(string text, int count, bool none) => new UIMenuListItem(text, "Select your character's " + text.ToLower() + ".", Enumerable.Range(0, count).Select(i => (object)i.ToString()).Concat(none ? new object[] { "None" } : new object[0]).ToArray());

        /// <summary>
        /// The guide drawings use the streamed texture dictionary eup_charactereditor.
        /// </summary>
        static void DrawFunction(string name)
        {
            var SBPoint = UIMenu.GetSafezoneBounds();
            new Sprite("eup_charactereditor", name, new System.Drawing.Point(SBPoint.X, SBPoint.Y + 565), new System.Drawing.Size(432, 432)).Draw();
        }

        /// <summary>
        /// Draws the pointer on the guide at x and y, each from -1 (left, top) to 1.
        /// </summary>
        static void DrawFunctionPointer(float x, float y)
        {
            var SBPoint = UIMenu.GetSafezoneBounds();
            new Sprite("eup_charactereditor", "pointer", new System.Drawing.Point(SBPoint.X + 204 + (int)(x * 180), SBPoint.Y + 769 + (int)(y * 180)), new System.Drawing.Size(24, 24)).Draw();
        }

        /// <summary>
        /// Slots 1 and 17 get the game's hair colour and highlight for slots 0 and 16; with no
        /// highlight the highlight is the hair colour.
        /// </summary>
        static void GetCorrectHairColor()
        {
            current_appearance_colors[1] = Functions.ConvertHairColour(current_appearance_colors[0]);
            current_appearance_colors[17] = current_appearance_colors[16] == 255 ? current_appearance_colors[1] : Functions.ConvertHairColour(current_appearance_colors[16]);
        }
    }
}
