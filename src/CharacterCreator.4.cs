using System;
using Rage;
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace EUPMenu
{
    sealed partial class CharacterCreator
    {
        internal static UIMenu menu_ps_heritage;                       //Heritage.
        internal static UIMenu menu_ps_features;                       //Face features.
        internal static UIMenu menu_ps_appearance;                     //Appearance.
        internal static UIMenuItem[] ps_menu;                          //Heritage, features and appearance items.

        static float[] facialFeatures_current = new float[19];
        static int[] current_appearance_colors = new int[18];
        static int[] current_appearance = new int[20];
        static float[] current_appearance_opacity = new float[14];
        static Overlays current_overlays = new Overlays();
        static bool enableHighlights;

        static UIMenuListItem[] list_item_appearance_male;
        static UIMenuListItem[] list_item_appearance_female;
        static UIMenuListItem[] list_item_appearance_both;

        static string[] m_voice_banks;
        static string[] f_voice_banks;
        static string[] m_walkstyle_banks;
        static string[] f_walkstyle_banks;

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

        public static void Initialize(MenuPool pool, UIMenu create, UIMenu edit) => throw new NotImplementedException();

        public static void Add(UIMenu menu) => throw new NotImplementedException();

        public static void Bind(UIMenu menu) => throw new NotImplementedException();

        public static void Process(object sender, GraphicsEventArgs e) => throw new NotImplementedException();

        public static void LoadFeature(EUPPed ped, Features feature, float value) => throw new NotImplementedException();

        public static void LoadVoice(EUPPed ped, string voice) => throw new NotImplementedException();

        public static void LoadWalkstyle(EUPPed ped, string walkstyle) => throw new NotImplementedException();

        public static void ResetWalkstyle(EUPPed ped) => throw new NotImplementedException();

        public static void LoadColours(EUPPed ped, int[] colours) => throw new NotImplementedException();

        public static void LoadOpacities(EUPPed ped, float[] opacities) => throw new NotImplementedException();

        static void DrawFunction(string name) => throw new NotImplementedException();

        static void DrawFunctionPointer(float x, float y) => throw new NotImplementedException();

        static void GetCorrectHairColor() => throw new NotImplementedException();
    }
}
