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
        /// Walkstyle, fractions in percent. The game tells the parents, hair style and overlays;
        /// the rest comes from the character creator, which SetFace loads.
        /// </summary>
        public static List<string> GetFace(Ped ped)
        {
            bool female = CharacterCreator.IsFemale(ped);
            int[] a = CharacterCreator.current_appearance, c = CharacterCreator.current_appearance_colors;
            float[] o = CharacterCreator.current_appearance_opacity;
            CharacterCreator.Overlays ov = CharacterCreator.current_overlays;
            List<object> face = new List<object> { female ? "Female" : "Male" };
            face.AddRange(GetHeritage(ped).Cast<object>());
            face.AddRange(features.Select(x => (object)CharacterCreator.facialFeatures_current[(int)x]));
            int[] s = overlays.Select(x => GetOverlay(ped, (int)x)).ToArray();
            face.AddRange(new object[]
            {
                ped.GetDrawable(2).Model, c[0], c[16],
                s[0], c[2], o[2], s[1], c[3], o[3], s[2], c[4], o[4],
                s[3], ov.BlemishesOpacity, s[4], ov.AgingOpacity, s[5], ov.ComplexionOpacity, s[6], ov.MolesFrecklesOpacity, s[7], o[9],
                a[10], s[8], ov.MakeUpOpacity, s[9], ov.BlushColor, ov.BlushOpacity, s[10], ov.LipstickColor, ov.LipstickOpacity,
                Bank(female ? CharacterCreator.f_voice_banks : CharacterCreator.m_voice_banks, a[female ? 15 : 14]),
                Bank(female ? CharacterCreator.f_walkstyle_banks : CharacterCreator.m_walkstyle_banks, a[female ? 19 : 18])
            });
            return face.Select(x => x is float f ? ((int)Math.Round(f * 100)).ToString() : x.ToString()).ToList();
        }

        // The bank's entry, or "" for none (-1).
        static string Bank(string[] bank, int index) => index < 0 ? "" : bank[index];

        /// <summary>
        /// The ped's parents (0 to 20 for its sex, as SetFace takes them) and the shape and skin mix
        /// in percent.
        /// </summary>
        internal static unsafe int[] GetHeritage(Ped ped)
        {
            // The game's head blend data: ten 8-byte fields, the three shape parents, the three
            // skin parents, then the shape, skin and third mix.
            long* data = stackalloc long[10];
            NativeFunction.Natives.GET_PED_HEAD_BLEND_DATA(ped, new IntPtr(data));
            int offset = CharacterCreator.IsFemale(ped) ? 21 : 0;
            return new int[] { (int)data[0] - offset, (int)data[1] - offset, (int)Math.Round(*(float*)&data[6] * 100), (int)Math.Round(*(float*)&data[7] * 100) };
        }

        /// <summary>
        /// The style of the ped's head overlay, 255 for none.
        /// </summary>
        internal static int GetOverlay(Ped ped, int overlay) => NativeFunction.CallByHash<int>((ulong)NativeHashes._GET_PED_HEAD_OVERLAY_VALUE, ped, overlay);

        /// <summary>
        /// The game's hair colour for a colour of the creator's palette; the palette's 48 colours
        /// are the game's first 48 (its haircolor_ swatches show the same colours for the overlay
        /// colours, which go to the game unconverted).
        /// </summary>
        public static int ConvertHairColour(int colour) => colour;
    }
}
