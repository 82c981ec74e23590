using System;
using System.Collections.Generic;
using System.Linq;
using Rage;
using Rage.Native;

namespace EUPMenu
{
    internal static partial class Functions
    {
        /// <summary>
        /// The ped's face as SetFace reads it: the 57 values of char_attributes from Gender to
        /// Walkstyle, percent values as whole numbers. The values the game keeps no record of come
        /// from the character creator, which SetFace loads.
        /// </summary>
        public static List<string> GetFace(EUPPed ped)
        {
            bool male = ped.Model.Hash != 0x9C9EFFD8;
            int[] a = CharacterCreator.current_appearance, c = CharacterCreator.current_appearance_colors;
            float[] o = CharacterCreator.current_appearance_opacity;
            CharacterCreator.Overlays ov = CharacterCreator.current_overlays;
            List<object> face = new List<object> { male ? "Male" : "Female" };
            face.AddRange(CharacterCreator.list_item_heritage.Select(x => (object)x.Index));
            face.AddRange(feats.Select(x => (object)CharacterCreator.facialFeatures_current[(int)x]));
            face.AddRange(new object[]
            {
                ped.GetDrawable(2).Model, c[0], c[16],
                a[2], c[2], o[2], a[3], c[3], o[3], a[4], c[4], o[4],
                ov.Blemishes, ov.BlemishesOpacity, ov.Aging, ov.AgingOpacity, ov.Complexion, ov.ComplexionOpacity, ov.MolesFreckles, ov.MolesFrecklesOpacity, a[9], o[9],
                a[10], ov.MakeUp, ov.MakeUpOpacity, ov.Blush, ov.BlushColor, ov.BlushOpacity, ov.Lipstick, ov.LipstickColor, ov.LipstickOpacity,
                Bank(male ? CharacterCreator.m_voice_banks : CharacterCreator.f_voice_banks, a[male ? 14 : 15]),
                Bank(male ? CharacterCreator.m_walkstyle_banks : CharacterCreator.f_walkstyle_banks, a[male ? 18 : 19])
            });
            // Fractions are saved as percent.
            return face.Select(x => x is float f ? ((int)Math.Round(f * 100)).ToString() : x.ToString()).ToList();
        }

        // The bank's entry, or "" for none (-1).
        static string Bank(string[] bank, int index) => index < 0 ? "" : bank[index];

        /// <summary>
        /// The game's hair colour for a colour of the creator's palette; the palette's 48 colours
        /// are the game's first 48 (its haircolor_ swatches show the same colours for the overlay
        /// colours, which go to the game unconverted).
        /// </summary>
        public static int ConvertHairColour(int colour) => colour;
    }
}
