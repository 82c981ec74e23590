/*
 * Handles input for the character creator's appearance lists, each time it is called, for
 * whichever appearance list item is selected. It reads keyboard and controller input, steps
 * colour, highlight or opacity values, and writes the list index and those values into shared
 * state. The arrays current_appearance, current_appearance_colors and current_appearance_opacity,
 * and the current_overlays object, hold the chosen values by fixed slot, so each list item owns
 * particular slots. Holding Space or controller X sets a flag that moves the shoulder and numpad
 * presses from the first channel (colour) to the second (highlight or opacity). Some items push
 * their values to PlayerPed through native calls and redraw the on-screen controls, while the
 * overlay items only record their choice. The last blocks aim the camera at face or body and
 * preview voice and walk styles.
 */
using System;
using System.Windows.Forms;
using Rage;
using Rage.Native;
using System.Linq;
using System.Xml.Linq;
using RAGENativeUI;
using RAGENativeUI.Elements;
using RAGENativeUI.PauseMenu;
using static EUPMenu.Globals;

namespace EUPMenu
{
    internal sealed partial class CharacterCreator
    {
        /// <summary>
        /// Every block below is a separate if, not an else chain, so the method acts on each
        /// selected item it finds. All of those blocks share the one right flag computed at the
        /// top.
        /// </summary>
        private static void ExecuteAppearanceFunction()
        {
            // right is read with the RightNow variants, so it stays true for as long as Space or X
            // is held, not only on the tick it goes down. It decides which channel the shoulder
            // and numpad presses change.
            bool right = false;
            if (Game.IsKeyDownRightNow(Keys.Space) || Game.IsControllerButtonDownRightNow(ControllerButtons.X))
            {
                right = true;
            }

            // Hair: colour slot 0 is the base colour and slot 16 the highlight. Both wrap within
            // 0..47. The colour branches use IsKeyDown, so each press steps once rather than on
            // every call while held.
            if (list_item_appearance_male[0].Selected)
            {
                // The hair list index is sent to the ped on every call while this item is
                // selected, before any colour change is handled.
                NativeFunction.Natives.x262B14F48D29DE80(PlayerPed, 2, list_item_appearance_male[0].Index, 0, 0);

                // Only one branch of this chain runs per call. The NumPad6 or right shoulder test
                // comes first, so pressing both keys takes the increase branch, which the toggle
                // block below relies on.
                if (!right && (Game.IsKeyDown(Keys.NumPad6) || Game.IsControllerButtonDown(ControllerButtons.RightShoulder)))
                {
                    // Wraps upward. For example, 12 becomes 13 and 47 becomes 0.
                    if (current_appearance_colors[0] == 47)
                        current_appearance_colors[0] = 0;
                    else
                        current_appearance_colors[0]++;
                }
                else if (!right && (Game.IsKeyDown(Keys.NumPad4) || Game.IsControllerButtonDown(ControllerButtons.LeftShoulder)))
                {
                    if (current_appearance_colors[0] == 0) current_appearance_colors[0] = 47;
                    else
                        current_appearance_colors[0]--;
                }
                else if (right && (Game.IsKeyDown(Keys.NumPad6) || Game.IsControllerButtonDown(ControllerButtons.RightShoulder)))
                {
                    // The highlight in slot 16 uses the same 0..47 wrap as the base colour, so 0
                    // minus one press gives 47.
                    if (current_appearance_colors[16] == 47)
                        current_appearance_colors[16] = 0;
                    else
                        current_appearance_colors[16]++;
                }
                else if (right && (Game.IsKeyDown(Keys.NumPad4) || Game.IsControllerButtonDown(ControllerButtons.LeftShoulder)))
                {
                    if (current_appearance_colors[16] == 0) current_appearance_colors[16] = 47;
                    else
                        current_appearance_colors[16]--;
                }

                // Holding both shoulders (or both numpad keys) toggles highlights. Without the
                // modifier, the if/else chain above has already treated the same press as a
                // single right press and stepped the base colour up. The decrement at the start of
                // this block undoes that step before the highlight copies the base. For example,
                // 10 goes to 11 above and back to 10 here, and 47 wraps to 0 and back to 47. With
                // the modifier, the chain stepped the highlight instead, so nothing is undone.
                if (Game.IsKeyDown(Keys.NumPad4) && Game.IsKeyDown(Keys.NumPad6) || Game.IsControllerButtonDown(ControllerButtons.LeftShoulder) && Game.IsControllerButtonDown(ControllerButtons.RightShoulder))
                {
                    if (!right && current_appearance_colors[0] == 0) current_appearance_colors[0] = 47;
                    else if (!right)
                        current_appearance_colors[0]--;

                    // enableHighlights is one flag shared by the male and female hair items.
                    // Turning it on copies the base colour into the highlight so both start equal,
                    // and turning it off stores 255 in slot 16.
                    enableHighlights = !enableHighlights;
                    if (enableHighlights)
                    {
                        current_appearance_colors[16] = current_appearance_colors[0];
                    }
                    else current_appearance_colors[16] = 255;
                }
                // The native below reads slots 1 and 17, which the key handling above never
                // writes. GetCorrectHairColor is called between the two.
                GetCorrectHairColor();

                NativeFunction.Natives.x4CFFC65454C93A49(PlayerPed, current_appearance_colors[1], current_appearance_colors[17]);

                // Hair has no opacity channel here, so false is passed first and a fixed 100 is
                // passed as the percentage. The base colour in slot 0 is the value shown.
                drawAppearanceControls(false, true, current_appearance_colors[0], 100, "");
            }

            // Same handling as the male hair block, on the female list's first item. It uses the
            // same colour slots 0, 1, 16 and 17 and the same enableHighlights flag, so both items
            // share one stored hair colour.
            if (list_item_appearance_female[0].Selected)
            {
                NativeFunction.Natives.x262B14F48D29DE80(PlayerPed, 2, list_item_appearance_female[0].Index, 0, 0);

                if (!right && (Game.IsKeyDown(Keys.NumPad6) || Game.IsControllerButtonDown(ControllerButtons.RightShoulder)))
                {
                    if (current_appearance_colors[0] == 47)
                        current_appearance_colors[0] = 0;
                    else
                        current_appearance_colors[0]++;
                }
                else if (!right && (Game.IsKeyDown(Keys.NumPad4) || Game.IsControllerButtonDown(ControllerButtons.LeftShoulder)))
                {
                    if (current_appearance_colors[0] == 0) current_appearance_colors[0] = 47;
                    else
                        current_appearance_colors[0]--;
                }
                else if (right && (Game.IsKeyDown(Keys.NumPad6) || Game.IsControllerButtonDown(ControllerButtons.RightShoulder)))
                {
                    if (current_appearance_colors[16] == 47)
                        current_appearance_colors[16] = 0;
                    else
                        current_appearance_colors[16]++;
                }
                else if (right && (Game.IsKeyDown(Keys.NumPad4) || Game.IsControllerButtonDown(ControllerButtons.LeftShoulder)))
                {
                    if (current_appearance_colors[16] == 0) current_appearance_colors[16] = 47;
                    else
                        current_appearance_colors[16]--;
                }

                if (Game.IsKeyDown(Keys.NumPad4) && Game.IsKeyDown(Keys.NumPad6) || Game.IsControllerButtonDown(ControllerButtons.LeftShoulder) && Game.IsControllerButtonDown(ControllerButtons.RightShoulder))
                {
                    if (!right && current_appearance_colors[0] == 0) current_appearance_colors[0] = 47;
                    else if (!right)
                        current_appearance_colors[0]--;

                    enableHighlights = !enableHighlights;
                    if (enableHighlights)
                    {
                        current_appearance_colors[16] = current_appearance_colors[0];
                    }
                    else current_appearance_colors[16] = 255;
                }
                GetCorrectHairColor();

                NativeFunction.Natives.x4CFFC65454C93A49(PlayerPed, current_appearance_colors[1], current_appearance_colors[17]);

                drawAppearanceControls(false, true, current_appearance_colors[0], 100, "");
            }

            // Male slot 2 item: the colour wraps within 0..27 on each press. Opacity uses the
            // RightNow checks, so it moves by 0.005 on every call while held, which takes 200
            // calls to go from 0 to 1. The bound is tested before each step, so stepping stops
            // once the value is at or above 1, or at or below 0.
            if (list_item_appearance_male[1].Selected)
            {
                if (!right && (Game.IsKeyDown(Keys.NumPad6) || Game.IsControllerButtonDown(ControllerButtons.RightShoulder)))
                {
                    if (current_appearance_colors[2] == 27)
                        current_appearance_colors[2] = 0;
                    else
                        current_appearance_colors[2]++;
                }
                else if (!right && (Game.IsKeyDown(Keys.NumPad4) || Game.IsControllerButtonDown(ControllerButtons.LeftShoulder)))
                {
                    if (current_appearance_colors[2] == 0)
                        current_appearance_colors[2] = 27;
                    else
                        current_appearance_colors[2]--;
                }
                else if (right && (Game.IsKeyDownRightNow(Keys.NumPad6) || Game.IsControllerButtonDownRightNow(ControllerButtons.RightShoulder)))
                {
                    if (current_appearance_opacity[2] < 1)
                        current_appearance_opacity[2] += 0.005f;
                }
                else if (right && (Game.IsKeyDownRightNow(Keys.NumPad4) || Game.IsControllerButtonDownRightNow(ControllerButtons.LeftShoulder)))
                {
                    if (current_appearance_opacity[2] > 0)
                        current_appearance_opacity[2] -= 0.005f;
                }

                // Index 34 is the list's last entry and is stored as 255 instead of its index. The
                // Index is written back to 34 so it cannot go past it. For example, index 20
                // stores 20 and index 34 stores 255.
                if (list_item_appearance_male[1].Index >= 34)
                {
                    list_item_appearance_male[1].Index = 34;
                    current_appearance[2] = 255;
                }
                else
                    current_appearance[2] = list_item_appearance_male[1].Index;

                // The overlay and its opacity are applied first, then the colour. The same colour
                // slot is passed as both colour arguments, and the argument after the overlay
                // number is fixed at 1.
                NativeFunction.Natives.x48F44967FA05CC1E(PlayerPed, 2, current_appearance[2], current_appearance_opacity[2]);
                NativeFunction.Natives.x497BF74A7B9CB952(PlayerPed, 2, 1, current_appearance_colors[2], current_appearance_colors[2]);

                // Opacity is shown as a percentage, so 0.5 is displayed as 50.
                drawAppearanceControls(true, true, current_appearance_colors[2], current_appearance_opacity[2] * 100, "");
            }

            // Female version of the block above. It writes the same slot 2 in all three arrays and
            // uses the same last entry, 34.
            if (list_item_appearance_female[1].Selected)
            {
                if (!right && (Game.IsKeyDown(Keys.NumPad6) || Game.IsControllerButtonDown(ControllerButtons.RightShoulder)))
                {
                    if (current_appearance_colors[2] == 27)
                        current_appearance_colors[2] = 0;
                    else
                        current_appearance_colors[2]++;
                }
                else if (!right && (Game.IsKeyDown(Keys.NumPad4) || Game.IsControllerButtonDown(ControllerButtons.LeftShoulder)))
                {
                    if (current_appearance_colors[2] == 0)
                        current_appearance_colors[2] = 27;
                    else
                        current_appearance_colors[2]--;
                }
                else if (right && (Game.IsKeyDownRightNow(Keys.NumPad6) || Game.IsControllerButtonDownRightNow(ControllerButtons.RightShoulder)))
                {
                    if (current_appearance_opacity[2] < 1)
                        current_appearance_opacity[2] += 0.005f;
                }
                else if (right && (Game.IsKeyDownRightNow(Keys.NumPad4) || Game.IsControllerButtonDownRightNow(ControllerButtons.LeftShoulder)))
                {
                    if (current_appearance_opacity[2] > 0)
                        current_appearance_opacity[2] -= 0.005f;
                }

                if (list_item_appearance_female[1].Index >= 34)
                {
                    list_item_appearance_female[1].Index = 34;
                    current_appearance[2] = 255;
                }
                else
                    current_appearance[2] = list_item_appearance_female[1].Index;

                NativeFunction.Natives.x48F44967FA05CC1E(PlayerPed, 2, current_appearance[2], current_appearance_opacity[2]);
                NativeFunction.Natives.x497BF74A7B9CB952(PlayerPed, 2, 1, current_appearance_colors[2], current_appearance_colors[2]);

                drawAppearanceControls(true, true, current_appearance_colors[2], current_appearance_opacity[2] * 100, "");
            }

            // Same pattern on slot 3, with 29 as the last entry stored as 255 and 1 as the overlay
            // number passed to both natives.
            if (list_item_appearance_male[2].Selected)
            {
                if (!right && (Game.IsKeyDown(Keys.NumPad6) || Game.IsControllerButtonDown(ControllerButtons.RightShoulder)))
                {
                    if (current_appearance_colors[3] == 27)
                        current_appearance_colors[3] = 0;
                    else
                        current_appearance_colors[3]++;
                }
                else if (!right && (Game.IsKeyDown(Keys.NumPad4) || Game.IsControllerButtonDown(ControllerButtons.LeftShoulder)))
                {
                    if (current_appearance_colors[3] == 0)
                        current_appearance_colors[3] = 27;
                    else
                        current_appearance_colors[3]--;
                }
                else if (right && (Game.IsKeyDownRightNow(Keys.NumPad6) || Game.IsControllerButtonDownRightNow(ControllerButtons.RightShoulder)))
                {
                    if (current_appearance_opacity[3] < 1)
                        current_appearance_opacity[3] += 0.005f;
                }
                else if (right && (Game.IsKeyDownRightNow(Keys.NumPad4) || Game.IsControllerButtonDownRightNow(ControllerButtons.LeftShoulder)))
                {
                    if (current_appearance_opacity[3] > 0)
                        current_appearance_opacity[3] -= 0.005f;
                }

                if (list_item_appearance_male[2].Index >= 29)
                {
                    list_item_appearance_male[2].Index = 29;
                    current_appearance[3] = 255;
                }
                else
                    current_appearance[3] = list_item_appearance_male[2].Index;

                NativeFunction.Natives.x48F44967FA05CC1E(PlayerPed, 1, current_appearance[3], current_appearance_opacity[3]);
                NativeFunction.Natives.x497BF74A7B9CB952(PlayerPed, 1, 1, current_appearance_colors[3], current_appearance_colors[3]);

                drawAppearanceControls(true, true, current_appearance_colors[3], current_appearance_opacity[3] * 100, "");
            }

            // Same pattern on slot 4, with 17 as the last entry stored as 255 and 10 as the
            // overlay number.
            if (list_item_appearance_male[3].Selected)
            {
                if (!right && (Game.IsKeyDown(Keys.NumPad6) || Game.IsControllerButtonDown(ControllerButtons.RightShoulder)))
                {
                    if (current_appearance_colors[4] == 27)
                        current_appearance_colors[4] = 0;
                    else
                        current_appearance_colors[4]++;
                }
                else if (!right && (Game.IsKeyDown(Keys.NumPad4) || Game.IsControllerButtonDown(ControllerButtons.LeftShoulder)))
                {
                    if (current_appearance_colors[4] == 0)
                        current_appearance_colors[4] = 27;
                    else
                        current_appearance_colors[4]--;
                }
                else if (right && (Game.IsKeyDownRightNow(Keys.NumPad6) || Game.IsControllerButtonDownRightNow(ControllerButtons.RightShoulder)))
                {
                    if (current_appearance_opacity[4] < 1)
                        current_appearance_opacity[4] += 0.005f;
                }
                else if (right && (Game.IsKeyDownRightNow(Keys.NumPad4) || Game.IsControllerButtonDownRightNow(ControllerButtons.LeftShoulder)))
                {
                    if (current_appearance_opacity[4] > 0)
                        current_appearance_opacity[4] -= 0.005f;
                }

                if (list_item_appearance_male[3].Index >= 17)
                {
                    list_item_appearance_male[3].Index = 17;
                    current_appearance[4] = 255;
                }
                else
                    current_appearance[4] = list_item_appearance_male[3].Index;

                NativeFunction.Natives.x48F44967FA05CC1E(PlayerPed, 10, current_appearance[4], current_appearance_opacity[4]);
                NativeFunction.Natives.x497BF74A7B9CB952(PlayerPed, 10, 1, current_appearance_colors[4], current_appearance_colors[4]);

                drawAppearanceControls(true, true, current_appearance_colors[4], current_appearance_opacity[4] * 100, "");
            }

            // Blemishes, like the other current_overlays items below, only records the choice, and
            // this block calls no native. Opacity changes only while Space or X is held, and on a
            // controller it uses the d-pad instead of the shoulders. There is no colour channel,
            // so 0 is passed as the colour.
            if (list_item_appearance_both[0].Selected)
            {
                if (right && (Game.IsKeyDownRightNow(Keys.NumPad6) || Game.IsControllerButtonDownRightNow(ControllerButtons.DPadRight)))
                {
                    if (current_overlays.BlemishesOpacity < 1)
                        current_overlays.BlemishesOpacity += 0.005f;
                }
                else if (right && (Game.IsKeyDownRightNow(Keys.NumPad4) || Game.IsControllerButtonDownRightNow(ControllerButtons.DPadLeft)))
                {
                    if (current_overlays.BlemishesOpacity > 0)
                        current_overlays.BlemishesOpacity -= 0.005f;
                }

                // The last entry, 24, is None and is stored as 255.
                if (list_item_appearance_both[0].Index >= 24)
                {
                    list_item_appearance_both[0].Index = 24;
                    current_overlays.Blemishes = 255;
                }
                else
                    current_overlays.Blemishes = list_item_appearance_both[0].Index;

                drawAppearanceControls(true, false, 0, current_overlays.BlemishesOpacity * 100, "");
            }

            // Aging: same opacity-only handling, with 15 as the last entry stored as 255.
            if (list_item_appearance_both[1].Selected)
            {
                if (right && (Game.IsKeyDownRightNow(Keys.NumPad6) || Game.IsControllerButtonDownRightNow(ControllerButtons.DPadRight)))
                {
                    if (current_overlays.AgingOpacity < 1)
                        current_overlays.AgingOpacity += 0.005f;
                }
                else if (right && (Game.IsKeyDownRightNow(Keys.NumPad4) || Game.IsControllerButtonDownRightNow(ControllerButtons.DPadLeft)))
                {
                    if (current_overlays.AgingOpacity > 0)
                        current_overlays.AgingOpacity -= 0.005f;
                }

                if (list_item_appearance_both[1].Index >= 15)
                {
                    list_item_appearance_both[1].Index = 15;
                    current_overlays.Aging = 255;
                }
                else
                    current_overlays.Aging = list_item_appearance_both[1].Index;

                drawAppearanceControls(true, false, 0, current_overlays.AgingOpacity * 100, "");
            }

            // Complexion: same opacity-only handling, with 12 as the last entry stored as 255.
            if (list_item_appearance_both[2].Selected)
            {
                if (right && (Game.IsKeyDownRightNow(Keys.NumPad6) || Game.IsControllerButtonDownRightNow(ControllerButtons.DPadRight)))
                {
                    if (current_overlays.ComplexionOpacity < 1)
                        current_overlays.ComplexionOpacity += 0.005f;
                }
                else if (right && (Game.IsKeyDownRightNow(Keys.NumPad4) || Game.IsControllerButtonDownRightNow(ControllerButtons.DPadLeft)))
                {
                    if (current_overlays.ComplexionOpacity > 0)
                        current_overlays.ComplexionOpacity -= 0.005f;
                }

                if (list_item_appearance_both[2].Index >= 12)
                {
                    list_item_appearance_both[2].Index = 12;
                    current_overlays.Complexion = 255;
                }
                else
                    current_overlays.Complexion = list_item_appearance_both[2].Index;

                drawAppearanceControls(true, false, 0, current_overlays.ComplexionOpacity * 100, "");
            }

            // Moles and freckles: same opacity-only handling, with 18 as the last entry stored as
            // 255.
            if (list_item_appearance_both[3].Selected)
            {
                if (right && (Game.IsKeyDownRightNow(Keys.NumPad6) || Game.IsControllerButtonDownRightNow(ControllerButtons.DPadRight)))
                {
                    if (current_overlays.MolesFrecklesOpacity < 1)
                        current_overlays.MolesFrecklesOpacity += 0.005f;
                }
                else if (right && (Game.IsKeyDownRightNow(Keys.NumPad4) || Game.IsControllerButtonDownRightNow(ControllerButtons.DPadLeft)))
                {
                    if (current_overlays.MolesFrecklesOpacity > 0)
                        current_overlays.MolesFrecklesOpacity -= 0.005f;
                }

                if (list_item_appearance_both[3].Index >= 18)
                {
                    list_item_appearance_both[3].Index = 18;
                    current_overlays.MolesFreckles = 255;
                }
                else
                    current_overlays.MolesFreckles = list_item_appearance_both[3].Index;

                drawAppearanceControls(true, false, 0, current_overlays.MolesFrecklesOpacity * 100, "");
            }

            // Slot 9 follows the blemishes input scheme, but unlike the current_overlays items it
            // is applied at once through the overlay native with number 7. Its last entry, 11, is
            // stored as 255.
            if (list_item_appearance_both[4].Selected)
            {
                if (right && (Game.IsKeyDownRightNow(Keys.NumPad6) || Game.IsControllerButtonDownRightNow(ControllerButtons.DPadRight)))
                {
                    if (current_appearance_opacity[9] < 1)
                        current_appearance_opacity[9] += 0.005f;
                }
                else if (right && (Game.IsKeyDownRightNow(Keys.NumPad4) || Game.IsControllerButtonDownRightNow(ControllerButtons.DPadLeft)))
                {
                    if (current_appearance_opacity[9] > 0)
                        current_appearance_opacity[9] -= 0.005f;
                }

                if (list_item_appearance_both[4].Index >= 11)
                {
                    list_item_appearance_both[4].Index = 11;
                    current_appearance[9] = 255;
                }
                else
                    current_appearance[9] = list_item_appearance_both[4].Index;

                NativeFunction.Natives.x48F44967FA05CC1E(PlayerPed, 7, current_appearance[9], current_appearance_opacity[9]);

                drawAppearanceControls(true, false, 0, current_appearance_opacity[9] * 100, "");
            }

            // Here there is no clamping or 255 mapping. The list index is stored in slot 10 and
            // sent straight to the native, with no colour or opacity input and no redraw of the
            // controls.
            if (list_item_appearance_both[5].Selected)
            {
                current_appearance[10] = list_item_appearance_both[5].Index;

                NativeFunction.Natives.x50B56988B170AFDF(PlayerPed, list_item_appearance_both[5].Index);
            }

            // Lipstick uses both channels. Without Space or X, each press wraps the colour within
            // 0..32. With Space or X held, opacity ramps by 0.005 per call. The last entry, 10, is
            // stored as 255, and only current_overlays is updated.
            if (list_item_appearance_both[6].Selected)
            {
                if (!right && (Game.IsKeyDown(Keys.NumPad6) || Game.IsControllerButtonDown(ControllerButtons.RightShoulder)))
                {
                    if (current_overlays.LipstickColor == 32)
                        current_overlays.LipstickColor = 0;
                    else
                        current_overlays.LipstickColor++;
                }
                else if (!right && (Game.IsKeyDown(Keys.NumPad4) || Game.IsControllerButtonDown(ControllerButtons.LeftShoulder)))
                {
                    if (current_overlays.LipstickColor == 0) current_overlays.LipstickColor = 32;
                    else
                        current_overlays.LipstickColor--;
                }
                else if (right && (Game.IsKeyDownRightNow(Keys.NumPad6) || Game.IsControllerButtonDownRightNow(ControllerButtons.RightShoulder)))
                {
                    if (current_overlays.LipstickOpacity < 1)
                        current_overlays.LipstickOpacity += 0.005f;
                }
                else if (right && (Game.IsKeyDownRightNow(Keys.NumPad4) || Game.IsControllerButtonDownRightNow(ControllerButtons.LeftShoulder)))
                {
                    if (current_overlays.LipstickOpacity > 0)
                        current_overlays.LipstickOpacity -= 0.005f;
                }

                if (list_item_appearance_both[6].Index >= 10)
                {
                    list_item_appearance_both[6].Index = 10;
                    current_overlays.Lipstick = 255;
                }
                else
                    current_overlays.Lipstick = list_item_appearance_both[6].Index;

                drawAppearanceControls(true, true, current_overlays.LipstickColor, current_overlays.LipstickOpacity * 100, "lipstick");
            }

            // Female-only blush: the colour wraps within 0..22, and the last entry, 7, is stored
            // as 255. Like lipstick, it only updates current_overlays, and the controls are drawn
            // with the blusher label.
            if (list_item_appearance_female[2].Selected)
            {
                if (!right && (Game.IsKeyDown(Keys.NumPad6) || Game.IsControllerButtonDown(ControllerButtons.RightShoulder)))
                {
                    if (current_overlays.BlushColor == 22)
                        current_overlays.BlushColor = 0;
                    else
                        current_overlays.BlushColor++;
                }
                else if (!right && (Game.IsKeyDown(Keys.NumPad4) || Game.IsControllerButtonDown(ControllerButtons.LeftShoulder)))
                {
                    if (current_overlays.BlushColor == 0) current_overlays.BlushColor = 22;
                    else
                        current_overlays.BlushColor--;
                }
                else if (right && (Game.IsKeyDownRightNow(Keys.NumPad6) || Game.IsControllerButtonDownRightNow(ControllerButtons.RightShoulder)))
                {
                    if (current_overlays.BlushOpacity < 1)
                        current_overlays.BlushOpacity += 0.005f;
                }
                else if (right && (Game.IsKeyDownRightNow(Keys.NumPad4) || Game.IsControllerButtonDownRightNow(ControllerButtons.LeftShoulder)))
                {
                    if (current_overlays.BlushOpacity > 0)
                        current_overlays.BlushOpacity -= 0.005f;
                }

                if (list_item_appearance_female[2].Index >= 7)
                {
                    list_item_appearance_female[2].Index = 7;
                    current_overlays.Blush = 255;
                }
                else
                    current_overlays.Blush = list_item_appearance_female[2].Index;

                drawAppearanceControls(true, true, current_overlays.BlushColor, current_overlays.BlushOpacity * 100, "blusher");
            }

            // Makeup has only the opacity channel, but unlike the blemishes group it still uses
            // the shoulders on a controller. The last entry, 16, is stored as 255.
            if (list_item_appearance_both[7].Selected)
            {
                if (right && (Game.IsKeyDownRightNow(Keys.NumPad6) || Game.IsControllerButtonDownRightNow(ControllerButtons.RightShoulder)))
                {
                    if (current_overlays.MakeUpOpacity < 1)
                        current_overlays.MakeUpOpacity += 0.005f;
                }
                else if (right && (Game.IsKeyDownRightNow(Keys.NumPad4) || Game.IsControllerButtonDownRightNow(ControllerButtons.LeftShoulder)))
                {
                    if (current_overlays.MakeUpOpacity > 0)
                        current_overlays.MakeUpOpacity -= 0.005f;
                }

                if (list_item_appearance_both[7].Index >= 16)
                {
                    list_item_appearance_both[7].Index = 16;
                    current_overlays.MakeUp = 255;
                }
                else
                    current_overlays.MakeUp = list_item_appearance_both[7].Index;

                drawAppearanceControls(true, false, 0, current_overlays.MakeUpOpacity * 100, "");
            }

            // The voice list index selects an entry of m_voice_banks, whose ToString result is
            // passed to the native on every call while selected, and the index is kept in slot 14.
            // Each Space or X press plays a GENERIC_HI line with forced speech params so the voice
            // can be heard.
            if (list_item_appearance_male[4].Selected)
            {
                current_appearance[14] = list_item_appearance_male[4].Index;

                NativeFunction.Natives.x6C8065A3B780185B(PlayerPed, m_voice_banks[list_item_appearance_male[4].Index].ToString());

                if (Game.IsKeyDown(Keys.Space) || Game.IsControllerButtonDown(ControllerButtons.X))
                {
                    NativeFunction.Natives.x8E04FEDD28D42462(PlayerPed, "GENERIC_HI", "SPEECH_PARAMS_FORCE");
                }
            }

            // Female counterpart using f_voice_banks, with the index kept in slot 15.
            if (list_item_appearance_female[3].Selected)
            {
                current_appearance[15] = list_item_appearance_female[3].Index;

                NativeFunction.Natives.x6C8065A3B780185B(PlayerPed, f_voice_banks[list_item_appearance_female[3].Index].ToString());

                if (Game.IsKeyDown(Keys.Space) || Game.IsControllerButtonDown(ControllerButtons.X))
                {
                    NativeFunction.Natives.x8E04FEDD28D42462(PlayerPed, "GENERIC_HI", "SPEECH_PARAMS_FORCE");
                }
            }

            // Walk style: the camera is aimed at the body, the style from m_walkstyle_banks is
            // applied with 1.0 as its last argument, and the index is kept in slot 18. Each Space
            // or X press toggles a preview. A walking ped has its tasks cleared. Otherwise it
            // walks toward a point 0.04 units ahead, keeping its yaw, with int.MaxValue as the
            // timeout.
            if (list_item_appearance_male[5].Selected)
            {
                EUPMenuScript.cam.PointAtBody(PlayerPed);
                NativeFunction.Natives.xAA74EC0CB0AAEA2C(PlayerPed, 0.0f);
                current_appearance[18] = list_item_appearance_male[5].Index;
                NativeFunction.Natives.xAF8A94EDE7712BEF(PlayerPed, m_walkstyle_banks[list_item_appearance_male[5].Index].ToString(), 1.0f);

                if (Game.IsKeyDown(Keys.Space) || Game.IsControllerButtonDown(ControllerButtons.X))
                {
                    if (PlayerPed.IsWalking) PlayerPed.Tasks.Clear();
                    else PlayerPed.Tasks.GoStraightToPosition(PlayerPed.Position + PlayerPed.ForwardVector * 0.04f, 1.0f, PlayerPed.Rotation.Yaw, 0, int.MaxValue);
                }
            }
            else if (PlayerPed.Model.Hash == Game.GetHashKey("mp_m_freemode_01"))
            {
                // This runs on every call where the male walk item is not selected and the ped
                // uses the mp_m_freemode_01 model. Leaving the walk item therefore turns the
                // camera back to the face and stops any preview walk.
                EUPMenuScript.cam.PointAtFace(PlayerPed);
                if (PlayerPed.IsWalking) PlayerPed.Tasks.Clear();
            }

            // Female counterpart using f_walkstyle_banks, with the index kept in slot 19.
            if (list_item_appearance_female[4].Selected)
            {
                EUPMenuScript.cam.PointAtBody(PlayerPed);

                NativeFunction.Natives.xAA74EC0CB0AAEA2C(PlayerPed, 0.0f);
                current_appearance[19] = list_item_appearance_female[4].Index;
                NativeFunction.Natives.xAF8A94EDE7712BEF(PlayerPed, f_walkstyle_banks[list_item_appearance_female[4].Index].ToString(), 1.0f);

                if (Game.IsKeyDown(Keys.Space) || Game.IsControllerButtonDown(ControllerButtons.X))
                {
                    if (PlayerPed.IsWalking) PlayerPed.Tasks.Clear();
                    else PlayerPed.Tasks.GoStraightToPosition(PlayerPed.Position + PlayerPed.ForwardVector * 0.04f, 1.0f, PlayerPed.Rotation.Yaw, 0, int.MaxValue);
                }
            }
            else if (Game.LocalPlayer.Character.Model.Hash == Game.GetHashKey("mp_f_freemode_01"))
            {
                // Same return to the face, and same end of any preview walk, for the
                // mp_f_freemode_01 model whenever the female walk item is not selected.
                EUPMenuScript.cam.PointAtFace(PlayerPed);
                if (PlayerPed.IsWalking) PlayerPed.Tasks.Clear();
            }
        }
    }
}
