/*
 * Wraps game natives that change the local player's character: head blend, eye and hair colours,
 * head overlays, face features and the screen text position. Every method works on
 * Game.LocalPlayer.Character, read fresh at each call, so it acts on whichever ped the player
 * controls at that moment. Some natives are called by name through NativeFunction.Natives and
 * others by the raw hashes in NativeHashes. The parameterless Set* helpers each put one or two
 * overlays back to index 0 with colour 0, at a fixed opacity of 0f or 1.0f.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using Rage;
using Rage.Native;

namespace EUPMenu
{
    static partial class Functions
    {
        /// <summary>
        /// Only arrays of length 6 or 9 do anything, and any other length falls through the switch
        /// and changes nothing. Null mix entries default to 1f. A null at index 1 keeps the ped's
        /// current eye colour by reading it back through GetEyeColour.
        /// </summary>
        public static void SetHeadBlend(int parent1, int parent2, float?[] blendValues)
        {
            switch (blendValues.Length)
            {
                case 6:
                    // Length 6: element 4 follows the two parents, then elements 2 and 0 are used
                    // as mix values with null read as 1f, and the last mix is fixed at 0.
                    NativeFunction.Natives.SET_PED_HEAD_BLEND_DATA(Game.LocalPlayer.Character, parent1,
                        parent2, blendValues[4], 0, 0, 0, blendValues[2] ?? 1f,
                        blendValues[0] ?? 1f, 0, true);
                    NativeFunction.Natives.SET_HEAD_BLEND_EYE_COLOR(Game.LocalPlayer.Character,
                        blendValues[1] == null ? GetEyeColour() : (int) blendValues[1]);
                    // Element 5 is cast straight to float, so a null there throws instead of
                    // falling back to a default.
                    NativeFunction.Natives.SET_HEAD_BLEND_ALPHA(Game.LocalPlayer.Character, 0, -1000f,
                        (float) blendValues[5],
                        0f);
                    break;
                // Length 9 puts element 7 after the parents and adds element 5 as a third mix
                // value. For example, [0]=0.5, [2]=null and [5]=null give mixes 1f, 0.5f and 1f.
                case 9:
                    NativeFunction.Natives.SET_PED_HEAD_BLEND_DATA(Game.LocalPlayer.Character, parent1,
                        parent2,
                        blendValues[7], 0, 0, 0,
                        blendValues[2] ?? 1f,
                        blendValues[0] ?? 1f,
                        blendValues[5] ?? 1f, true);
                    NativeFunction.Natives.SET_HEAD_BLEND_EYE_COLOR(Game.LocalPlayer.Character,
                        blendValues[1] == null ? GetEyeColour() : (int) blendValues[1]);
                    // Elements 8 and 6 are cast straight to float, so both must be non-null for a
                    // length-9 array.
                    NativeFunction.Natives.SET_HEAD_BLEND_ALPHA(Game.LocalPlayer.Character,
                        (float) blendValues[8],
                        -1000f, (float) blendValues[6], 0f);
                    break;
            }
        }

        /// <summary>
        /// Uses the same index layout as the overload above but skips SET_PED_HEAD_BLEND_DATA, so
        /// only eye colour and blend alpha are reapplied and the parents and mixes are left as they
        /// are.
        /// </summary>
        public static void SetHeadBlend(float?[] headBlend)
        {
            switch (headBlend.Length)
            {
                case 6:
                    NativeFunction.Natives.SET_HEAD_BLEND_EYE_COLOR(Game.LocalPlayer.Character,
                        headBlend[1] == null ? GetEyeColour() : (int) headBlend[1]);
                    NativeFunction.Natives.SET_HEAD_BLEND_ALPHA(Game.LocalPlayer.Character, 0, -1000f,
                        (float) headBlend[5],
                        0f);
                    break;
                case 9:
                    NativeFunction.Natives.SET_HEAD_BLEND_EYE_COLOR(Game.LocalPlayer.Character,
                        headBlend[1] == null ? GetEyeColour() : (int) headBlend[1]);
                    NativeFunction.Natives.SET_HEAD_BLEND_ALPHA(Game.LocalPlayer.Character,
                        (float) headBlend[8],
                        -1000f, (float) headBlend[6], 0f);
                    break;
            }
        }

        public static int GetEyeColour()
        {
            // The native writes the colour through an out parameter, which is then returned as is.
            NativeFunction.Natives.GET_PED_EYE_COLOR(Game.LocalPlayer.Character, out int col);
            return col;
        }

        public static void SetHairColours(int colour, int highlight)
        {
            // Called by raw hash with an int return type that is discarded.
            NativeFunction.CallByHash<int>((ulong) NativeHashes._SET_PED_HAIR_COLOR, Game.LocalPlayer.Character, colour, highlight);
        }

        public static void SetOverlayColour(int overlayIndex, int colour)
        {
            // Colour type is fixed at 1 and the second colour is always set to 0, whatever the
            // overlay.
            NativeFunction.CallByHash<int>((ulong) NativeHashes._SET_PED_HEAD_OVERLAY_COLOR,
                Game.LocalPlayer.Character, overlayIndex, 1, colour, 0);
        }

        public static void SetEyeColour(int colorIndex)
        {
            NativeFunction.Natives.SET_PED_EYE_COLOR(Game.LocalPlayer.Character, colorIndex);
        }

        public static float GetHeadOverlayOpacity(int overlay)
        {
            return NativeFunction.CallByHash<float>((ulong) NativeHashes._GET_PED_HEAD_OVERLAY_VALUE,
                Game.LocalPlayer.Character, overlay);
        }

        public static bool IsPedPropValid(int compIndex)
        {
            return NativeFunction.CallByHash<bool>((ulong) NativeHashes._IS_PED_PROP_VALID,
                Game.LocalPlayer.Character, compIndex);
        }

        public static void FacialFeatureModifier(int index,
            float modifier)
        {
            NativeFunction.CallByHash<int>((ulong) NativeHashes._SET_PED_FACE_FEATURE,
                Game.LocalPlayer.Character, index, modifier);
        }

        public static void DrawString(string text, int x, int y, int font, float scale, int red, int green,
            int blue,
            bool outline, bool centered, bool dropshadow)
        {
            // x and y are percentages of the screen: x=50 and y=10 become 0.5 and 0.1.
            var pos = new PointF(x / 100.0f, y / 100.0f);

            NativeFunction.CallByHash<uint>((ulong) NativeHashes._SET_SCREEN_DRAW_POSITION, pos.X,
                pos.Y);
            // The aspect ratio is computed in double so integer division doesn't truncate it:
            // 1920x1080 gives about 1.778 rather than 1.
            NativeFunction.CallByHash<uint>((ulong) NativeHashes._SCREEN_DRAW_POSITION_RATIO,
                Game.Resolution.Width / (double) Game.Resolution.Height);

            // Outline passes opaque black, 0,0,0,255, while dropshadow passes the caller's red,
            // green and blue at alpha 255 to the same native.
            if (outline)
                NativeFunction.CallByHash<uint>((ulong) NativeHashes._SCREEN_DRAW_POSITION_END, 1, 0, 0, 0, 255);

            if (dropshadow)
                NativeFunction.CallByHash<uint>((ulong) NativeHashes._SCREEN_DRAW_POSITION_END, 1, red,
                    green, blue,
                    255);
        }

        /// <summary>
        /// Resets overlays 6 and 7, SkinComplexion and SkinDamage in HeadOverlays, both at full
        /// opacity 1.0f.
        /// </summary>
        public static void SetComplexions() //Sun Damage
        {
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY(Game.LocalPlayer.Character, 6, 0, 1.0f);
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY_COLOR(Game.LocalPlayer.Character, 6, 1, 0, 0);
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY(Game.LocalPlayer.Character, 7, 0, 1.0f);
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY_COLOR(Game.LocalPlayer.Character, 7, 1, 0, 0);
        }

        /// <summary>
        /// Blush, Lipstick and Makeup set colour type 2, where the other reset helpers use 1.
        /// </summary>
        public static void SetBlush() //Blush
        {
            // Opacity 0f, unlike the helpers that reset at 1.0f.
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY(Game.LocalPlayer.Character, 5, 0, 0f);
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY_COLOR(Game.LocalPlayer.Character, 5, 2, 0, 0);
        }

        public static void SetLipstick() //Lipstick
        {
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY(Game.LocalPlayer.Character, 8, 0, 0f);
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY_COLOR(Game.LocalPlayer.Character, 8, 2, 0, 0);
        }

        public static void SetEyebrows() //Eyebrows
        {
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY(Game.LocalPlayer.Character, 2, 0, 1.0f);
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY_COLOR(Game.LocalPlayer.Character, 2, 1, 0, 0);
        }

        public static void SetAge() //Aging
        {
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY(Game.LocalPlayer.Character, 3, 0, 0f);
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY_COLOR(Game.LocalPlayer.Character, 3, 1, 0, 0);
        }

        public static void SetBlemishes() //Blemishes
        {
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY(Game.LocalPlayer.Character, 0, 0, 0f);
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY_COLOR(Game.LocalPlayer.Character, 0, 1, 0, 0);
        }

        public static void SetFacial() //Facials Features
        {
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY(Game.LocalPlayer.Character, 1, 0, 0f);
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY_COLOR(Game.LocalPlayer.Character, 1, 1, 0, 0);
        }

        public static void SetMakeup() //Makeup
        {
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY(Game.LocalPlayer.Character, 4, 0, 1.0f);
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY_COLOR(Game.LocalPlayer.Character, 4, 2, 0, 0);
        }

        public static void SetChestHair() //Chest Hair
        {
            // Overlays 10 and 11 belong to the body, ChestHair and BodyBlemishes, but are set
            // through the same head overlay native.
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY(Game.LocalPlayer.Character, 10, 0, 1.0f);
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY_COLOR(Game.LocalPlayer.Character, 10, 1, 0, 0);
        }

        public static void SetBodyBlemishes() //Body Blemishes
        {
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY(Game.LocalPlayer.Character, 11, 0, 1.0f);
            NativeFunction.Natives.SET_PED_HEAD_OVERLAY_COLOR(Game.LocalPlayer.Character, 11, 1, 0, 0);
        }
    }
}
