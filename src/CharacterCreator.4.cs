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

        // The creator's state. GetFace saves it and the Load methods set it from a saved
        // character. Colours, opacities and styles are kept in the slots the appearance items use;
        // 255 is none.
        internal static float[] facialFeatures_current = new float[19];
        internal static int[] current_appearance_colors = new int[18];
        internal static int[] current_appearance = new int[20];
        internal static float[] current_appearance_opacity = new float[14];
        internal static Overlays current_overlays = new Overlays();
        static bool enableHighlights;

        // Parent 1, parent 2, resemblance and skin tone.
        internal static UIMenuListItem[] list_item_heritage;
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
        /// The overlays of the appearance menu that have no list of their own.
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
            menu_ps_heritage = new UIMenu("", "~b~HERITAGE");
            menu_ps_features = new UIMenu("", "~b~FEATURES");
            menu_ps_appearance = new UIMenu("", "~b~APPEARANCE");
            pool.Add(menu_ps_heritage);
            pool.Add(menu_ps_features);
            pool.Add(menu_ps_appearance);

            ps_menu = new UIMenuItem[]
            {
                new UIMenuItem("Heritage", "Choose your character's parents."),
                new UIMenuItem("Features", "Adjust your character's facial features."),
                new UIMenuItem("Appearance", "Change your character's hair, skin, voice and walk.")
            };

            // The parents are the 21 faces of the player's sex (SetFace offsets the female ones).
            list_item_heritage = new UIMenuListItem[]
            {
                NewList("Parent 1", "Select the first parent.", 21, false),
                NewList("Parent 2", "Select the second parent.", 21, false),
                NewList("Resemblance", "Select which parent the face takes after (0 is parent 1).", 101, false),
                NewList("Skin Tone", "Select which parent the skin takes after (0 is parent 1).", 101, false)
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
                NewList("Hair", "Hair style. 4/6 change the colour, with Space the highlight; both together turn highlights on or off.", 0, false),
                NewList("Eyebrows", "Eyebrows. 4/6 change the colour, with Space the opacity.", 34, true),
                NewList("Facial Hair", "Facial hair. 4/6 change the colour, with Space the opacity.", 29, true),
                NewList("Chest Hair", "Chest hair. 4/6 change the colour, with Space the opacity.", 17, true),
                NewList("Voice", "Voice. Space plays it.", m_voice_banks.Length, false),
                NewList("Walk Style", "Walk style. Space walks.", m_walkstyle_banks.Length, false)
            };
            list_item_appearance_female = new UIMenuListItem[]
            {
                NewList("Hair", list_item_appearance_male[0].Description, 0, false),
                NewList("Eyebrows", list_item_appearance_male[1].Description, 34, true),
                NewList("Blush", "Blush. 4/6 change the colour, with Space the opacity.", 7, true),
                NewList("Voice", list_item_appearance_male[4].Description, f_voice_banks.Length, false),
                NewList("Walk Style", list_item_appearance_male[5].Description, f_walkstyle_banks.Length, false)
            };
            list_item_appearance_both = new UIMenuListItem[]
            {
                NewList("Skin Blemishes", "Skin blemishes. 4/6 with Space change the opacity.", 24, true),
                NewList("Skin Aging", "Skin aging. 4/6 with Space change the opacity.", 15, true),
                NewList("Skin Complexion", "Skin complexion. 4/6 with Space change the opacity.", 12, true),
                NewList("Moles & Freckles", "Moles and freckles. 4/6 with Space change the opacity.", 18, true),
                NewList("Skin Damage", "Sun damage. 4/6 with Space change the opacity.", 11, true),
                NewList("Eye Color", "Eye colour.", 32, false),
                NewList("Lipstick", "Lipstick. 4/6 change the colour, with Space the opacity.", 10, true),
                NewList("Makeup", "Eye makeup. 4/6 with Space change the opacity.", 16, true)
            };

            // Entering the appearance menu fills it for the current sex; changing the sex (the only
            // list of both menus) puts a new default face on the player.
            foreach (UIMenu menu in new UIMenu[] { create, edit })
            {
                menu.OnMenuChange += (old_menu, new_menu, forward) => { if (new_menu == menu_ps_appearance && forward) SetupAppearanceMenu(); };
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
                // The skin overlays, lipstick and blush only change current_overlays there.
                SetOverlay(0, current_overlays.Blemishes, current_overlays.BlemishesOpacity);
                SetOverlay(3, current_overlays.Aging, current_overlays.AgingOpacity);
                SetOverlay(6, current_overlays.Complexion, current_overlays.ComplexionOpacity);
                SetOverlay(9, current_overlays.MolesFreckles, current_overlays.MolesFrecklesOpacity);
                SetOverlay(4, current_overlays.MakeUp, current_overlays.MakeUpOpacity);
                SetOverlay(5, current_overlays.Blush, current_overlays.BlushOpacity);
                NativeFunction.Natives.x497BF74A7B9CB952(PlayerPed, 5, 2, current_overlays.BlushColor, current_overlays.BlushColor);
                SetOverlay(8, current_overlays.Lipstick, current_overlays.LipstickOpacity);
                NativeFunction.Natives.x497BF74A7B9CB952(PlayerPed, 8, 2, current_overlays.LipstickColor, current_overlays.LipstickColor);
            }
        }

        static void SetOverlay(int overlay, int index, float opacity) => NativeFunction.Natives.x48F44967FA05CC1E(PlayerPed, overlay, index, opacity);

        public static void LoadFeature(EUPPed ped, Features feature, float value) => throw new NotImplementedException();

        public static void LoadVoice(EUPPed ped, string voice) => throw new NotImplementedException();

        public static void LoadWalkstyle(EUPPed ped, string walkstyle) => throw new NotImplementedException();

        public static void ResetWalkstyle(EUPPed ped) => throw new NotImplementedException();

        public static void LoadColours(EUPPed ped, int[] colours) => throw new NotImplementedException();

        public static void LoadOpacities(EUPPed ped, float[] opacities) => throw new NotImplementedException();

        /// <summary>
        /// Sets the player's parents and mixes from the heritage lists.
        /// </summary>
        static void SetHeritage()
        {
            int offset = PlayerPed.Model.Hash == 0x9C9EFFD8 ? 21 : 0;
            int parent1 = offset + list_item_heritage[0].Index, parent2 = offset + list_item_heritage[1].Index;
            NativeFunction.CallByName<uint>("SET_PED_HEAD_BLEND_DATA", PlayerPed, parent1, parent2, 0, parent1, parent2, 0, list_item_heritage[2].Index / 100f, list_item_heritage[3].Index / 100f, 0f, false);
        }

        /// <summary>
        /// Fills the appearance menu with the lists of the player's sex and shows the state in them.
        /// </summary>
        static void SetupAppearanceMenu()
        {
            bool male = EUPMenuScript.gender_index == 0;
            UIMenuListItem[] sex = male ? list_item_appearance_male : list_item_appearance_female;
            sex[0].Items = NewList("", "", Functions.GetNumberOfCompDrawableVariations(PlayerPed, 2), false).Items;
            sex[0].Index = PlayerPed.GetDrawable(2).Model;
            int[] styles = male
                ? new int[] { current_appearance[2], current_appearance[3], current_appearance[4], current_appearance[14], Math.Max(current_appearance[18], 0) }
                : new int[] { current_appearance[2], current_overlays.Blush, current_appearance[15], Math.Max(current_appearance[19], 0) };
            int[] both = { current_overlays.Blemishes, current_overlays.Aging, current_overlays.Complexion, current_overlays.MolesFreckles, current_appearance[9], current_appearance[10], current_overlays.Lipstick, current_overlays.MakeUp };
            for (int i = 0; i < 8; i++)
                ShowStyle(list_item_appearance_both[i], both[i]);
            for (int i = 1; i < sex.Length; i++)
                ShowStyle(sex[i], styles[i - 1]);

            // Hair and the sex's overlays, the shared ones, then voice and walk style.
            menu_ps_appearance.Clear();
            foreach (UIMenuListItem item in sex.Take(sex.Length - 2).Concat(list_item_appearance_both).Concat(sex.Skip(sex.Length - 2)))
                menu_ps_appearance.AddItem(item);
            menu_ps_appearance.RefreshIndex();
        }

        // 255 (none) is a list's last entry.
        static void ShowStyle(UIMenuListItem item, int style) => item.Index = style == 255 ? item.Items.Count - 1 : style;

        /// <summary>
        /// Sets the creator's state to the default face of a freemode ped.
        /// </summary>
        static void Reset()
        {
            Array.Clear(facialFeatures_current, 0, 19);
            Array.Clear(current_appearance_colors, 0, 18);
            current_appearance_colors[16] = 255;
            enableHighlights = false;
            current_appearance = new int[20] { 0, 0, 255, 255, 255, 0, 0, 0, 0, 255, 0, 0, 0, 0, 0, 0, 0, 0, -1, -1 };
            current_appearance_opacity = Enumerable.Repeat(1f, 14).ToArray();
            current_overlays = new Overlays { Blemishes = 255, Aging = 255, Complexion = 255, MolesFreckles = 255, Lipstick = 255, Blush = 255, MakeUp = 255, BlemishesOpacity = 1, AgingOpacity = 1, ComplexionOpacity = 1, MolesFrecklesOpacity = 1, LipstickOpacity = 1, BlushOpacity = 1, MakeUpOpacity = 1 };
            list_item_heritage[0].Index = list_item_heritage[1].Index = 0;
            list_item_heritage[2].Index = list_item_heritage[3].Index = 50;
        }

        // A list of the numbers 1 to count, and "None" after them if none is set.
        static UIMenuListItem NewList(string text, string description, int count, bool none) => new UIMenuListItem(text, description, Enumerable.Range(1, count).Select(i => (object)i.ToString()).Concat(none ? new object[] { "None" } : new object[0]).ToArray());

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
