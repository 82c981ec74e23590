/*
 * Adjusts the player ped's face features from held keys while the features menu is open, and draws
 * the guide for the selected item. Process calls ExecuteFeatureFunction once a frame. The selected
 * menu item picks one or two feature indices, and a held numpad key, or X held with a D-pad
 * direction, steps one of them by 0.01. Each new value goes both to the ped through
 * SET_PED_FACE_FEATURE and into facialFeatures_current. DrawFunction and DrawFunctionPointer, from
 * the other part of the class, then draw that stored state, so the pointer shows the value the
 * creator holds rather than one read back from the game.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Rage;
using Rage.Attributes;
using Rage.Native;

namespace EUPMenu
{
    sealed partial class CharacterCreator
    {
        #region Features
        /// <summary>
        /// Each step starts from facialFeatures_current rather than from the ped, so that state
        /// must already hold the ped's face, which Reset and LoadFeature set. For a selection
        /// outside 0 to 10 the switch matches no case, and nothing is changed or drawn.
        /// </summary>
        static void ExecuteFeatureFunction()
        {

            // This is read once per frame and shared by every check below. A D-pad direction
            // counts only while X is held as well, whereas the numpad keys act on their own.
            bool cntrlr = Game.IsControllerButtonDownRightNow(ControllerButtons.X);

            // The cases follow the order of the feature items added in Initialize, Brow at 0 to
            // Chin Shape at 10. Each case also names the guide texture it draws.
            switch (menu_ps_features.CurrentSelection)
            {
                // Up lowers feature 6 and down raises it, and left lowers feature 7 and right
                // raises it. The pointer's y runs from -1 at the top, so lowering a value with up
                // moves the pointer up and it follows the key.
                case 0:

                    // The keys are polled rather than taken as presses, so a held key steps 0.01
                    // on every frame: from 0, it takes 100 frames to reach -1. The bound check
                    // comes before the step, and FeatureValues rounds to hundredths. So -0.99
                    // steps to -1.00 and then the check fails, which keeps the value within -1 to
                    // 1. The else-if chain lets only one key act per frame, with the vertical keys
                    // tested first, so holding up and right together moves only feature 6.
                    if ((Game.IsKeyDownRightNow(Keys.NumPad8) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadUp))) && (facialFeatures_current[6] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 6, facialFeatures_current[6] - 0.01f); facialFeatures_current[6] -= 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad2) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadDown))) && (facialFeatures_current[6] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 6, facialFeatures_current[6] + 0.01f); facialFeatures_current[6] += 0.01f; }

                    else if ((Game.IsKeyDownRightNow(Keys.NumPad4) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadLeft))) && (facialFeatures_current[7] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 7, facialFeatures_current[7] - 0.01f); facialFeatures_current[7] -= 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad6) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadRight))) && (facialFeatures_current[7] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 7, facialFeatures_current[7] + 0.01f); facialFeatures_current[7] += 0.01f; }

                    // The guide is drawn on every call, whether or not a key changed a value. It
                    // is 432 pixels square and sits 565 pixels below the safe-zone corner.
                    DrawFunction("brow");

                    // Pointer x is feature 7 and y is feature 6, each scaled by 180 pixels. The
                    // 24-pixel pointer sits 204 pixels in, so 0 centres it on the 432-pixel guide,
                    // and feature 7 at 0.5 puts it at 204 + 90 = 294. The int cast truncates, so a
                    // value of 0.01 moves the pointer 1 pixel, not 1.8.
                    DrawFunctionPointer(facialFeatures_current[7], facialFeatures_current[6]);
                    break;

                case 1:
                    // For feature 11 the mapping is reversed: right lowers the value and left
                    // raises it. The pointer call negates it, so the marker still moves the way
                    // the key points.
                    if ((Game.IsKeyDownRightNow(Keys.NumPad6) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadRight))) && (facialFeatures_current[11] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 11, facialFeatures_current[11] - 0.01f); facialFeatures_current[11] -= 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad4) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadLeft))) && (facialFeatures_current[11] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 11, facialFeatures_current[11] + 0.01f); facialFeatures_current[11] += 0.01f; }

                    // This is a single-axis feature, so no up or down key does anything here.
                    DrawFunction("eyes");

                    // Passing 0 for y keeps the pointer on the guide's horizontal centre line, so
                    // it only moves sideways.
                    DrawFunctionPointer(-facialFeatures_current[11], 0);
                    break;

                case 2:
                    // Up lowers feature 1 and down raises it, while right raises feature 0 and
                    // left lowers it. These are the same directions as the brow case, with the
                    // horizontal pair written in the other order.
                    if ((Game.IsKeyDownRightNow(Keys.NumPad8) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadUp))) && (facialFeatures_current[1] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 1, facialFeatures_current[1] - 0.01f); facialFeatures_current[1] -= 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad2) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadDown))) && (facialFeatures_current[1] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 1, facialFeatures_current[1] + 0.01f); facialFeatures_current[1] += 0.01f; }

                    else if ((Game.IsKeyDownRightNow(Keys.NumPad6) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadRight))) && (facialFeatures_current[0] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 0, facialFeatures_current[0] + 0.01f); facialFeatures_current[0] += 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad4) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadLeft))) && (facialFeatures_current[0] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 0, facialFeatures_current[0] - 0.01f); facialFeatures_current[0] -= 0.01f; }

                    DrawFunction("nose");

                    // Feature 0 moves the pointer across and feature 1 moves it up and down,
                    // matching the keys above, so no sign needs flipping.
                    DrawFunctionPointer(facialFeatures_current[0], facialFeatures_current[1]);
                    break;

                case 3:
                    // Same layout as the nose case: feature 3 on up/down and feature 2 on
                    // left/right, drawn in that order by the pointer call.
                    if ((Game.IsKeyDownRightNow(Keys.NumPad8) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadUp))) && (facialFeatures_current[3] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 3, facialFeatures_current[3] - 0.01f); facialFeatures_current[3] -= 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad2) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadDown))) && (facialFeatures_current[3] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 3, facialFeatures_current[3] + 0.01f); facialFeatures_current[3] += 0.01f; }

                    else if ((Game.IsKeyDownRightNow(Keys.NumPad6) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadRight))) && (facialFeatures_current[2] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 2, facialFeatures_current[2] + 0.01f); facialFeatures_current[2] += 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad4) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadLeft))) && (facialFeatures_current[2] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 2, facialFeatures_current[2] - 0.01f); facialFeatures_current[2] -= 0.01f; }

                    DrawFunction("noseprofile");

                    // Feature 2 at -1 after holding left puts the pointer at 204 - 180 = 24 pixels
                    // across, near the guide's left edge.
                    DrawFunctionPointer(facialFeatures_current[2], facialFeatures_current[3]);
                    break;

                case 4:
                    // Here the index on up/down (4) is lower than the one on left/right (5). The
                    // pointer call passes 5 first, so the horizontal and vertical values are not
                    // swapped.
                    if ((Game.IsKeyDownRightNow(Keys.NumPad8) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadUp))) && (facialFeatures_current[4] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 4, facialFeatures_current[4] - 0.01f); facialFeatures_current[4] -= 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad2) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadDown))) && (facialFeatures_current[4] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 4, facialFeatures_current[4] + 0.01f); facialFeatures_current[4] += 0.01f; }

                    else if ((Game.IsKeyDownRightNow(Keys.NumPad6) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadRight))) && (facialFeatures_current[5] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 5, facialFeatures_current[5] + 0.01f); facialFeatures_current[5] += 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad4) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadLeft))) && (facialFeatures_current[5] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 5, facialFeatures_current[5] - 0.01f); facialFeatures_current[5] -= 0.01f; }

                    DrawFunction("nosetip");

                    // Holding up from 0 for 30 frames leaves feature 4 at -0.3, which draws the
                    // pointer at 204 - 54 = 150 pixels down from the guide's top.
                    DrawFunctionPointer(facialFeatures_current[5], facialFeatures_current[4]);
                    break;

                case 5:
                    // Same layout: feature 8 on up/down, feature 9 on left/right, and the pointer
                    // call passes 9 first.
                    if ((Game.IsKeyDownRightNow(Keys.NumPad8) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadUp))) && (facialFeatures_current[8] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 8, facialFeatures_current[8] - 0.01f); facialFeatures_current[8] -= 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad2) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadDown))) && (facialFeatures_current[8] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 8, facialFeatures_current[8] + 0.01f); facialFeatures_current[8] += 0.01f; }

                    else if ((Game.IsKeyDownRightNow(Keys.NumPad6) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadRight))) && (facialFeatures_current[9] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 9, facialFeatures_current[9] + 0.01f); facialFeatures_current[9] += 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad4) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadLeft))) && (facialFeatures_current[9] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 9, facialFeatures_current[9] - 0.01f); facialFeatures_current[9] -= 0.01f; }

                    DrawFunction("cheekbones");

                    // As in the nose tip case, the horizontal feature goes first, so the pointer
                    // follows the left and right keys across and the up and down keys vertically.
                    DrawFunctionPointer(facialFeatures_current[9], facialFeatures_current[8]);
                    break;

                case 6:
                    // Left raises feature 10 and right lowers it. The pointer call negates it so
                    // the pointer follows the key.
                    if ((Game.IsKeyDownRightNow(Keys.NumPad4) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadLeft))) && (facialFeatures_current[10] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 10, facialFeatures_current[10] + 0.01f); facialFeatures_current[10] += 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad6) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadRight))) && (facialFeatures_current[10] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 10, facialFeatures_current[10] - 0.01f); facialFeatures_current[10] -= 0.01f; }

                    DrawFunction("cheeks");

                    // With the value negated, holding left until feature 10 reaches 0.3 draws the
                    // pointer at 204 - 54 = 150 pixels, left of centre.
                    DrawFunctionPointer(-facialFeatures_current[10], 0);
                    break;

                case 7:
                    // Same reversed single-axis scheme as feature 10, and the pointer call negates
                    // feature 12 for the same reason.
                    if ((Game.IsKeyDownRightNow(Keys.NumPad4) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadLeft))) && (facialFeatures_current[12] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 12, facialFeatures_current[12] + 0.01f); facialFeatures_current[12] += 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad6) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadRight))) && (facialFeatures_current[12] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 12, facialFeatures_current[12] - 0.01f); facialFeatures_current[12] -= 0.01f; }

                    DrawFunction("lips");

                    // Holding left for 100 frames brings feature 12 to 1, which draws the pointer
                    // at 204 - 180 = 24 pixels, at the far left of its range.
                    DrawFunctionPointer(-facialFeatures_current[12], 0);
                    break;

                case 8:
                    // Feature 14 is on up/down and feature 13 on left/right, and the pointer call
                    // passes 13 first.
                    if ((Game.IsKeyDownRightNow(Keys.NumPad8) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadUp))) && (facialFeatures_current[14] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 14, facialFeatures_current[14] - 0.01f); facialFeatures_current[14] -= 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad2) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadDown))) && (facialFeatures_current[14] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 14, facialFeatures_current[14] + 0.01f); facialFeatures_current[14] += 0.01f; }

                    else if ((Game.IsKeyDownRightNow(Keys.NumPad6) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadRight))) && (facialFeatures_current[13] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 13, facialFeatures_current[13] + 0.01f); facialFeatures_current[13] += 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad4) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadLeft))) && (facialFeatures_current[13] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 13, facialFeatures_current[13] - 0.01f); facialFeatures_current[13] -= 0.01f; }

                    DrawFunction("jaw");

                    // Both values are passed unchanged because right raises feature 13 and down
                    // raises feature 14, which match the pointer's axes.
                    DrawFunctionPointer(facialFeatures_current[13], facialFeatures_current[14]);
                    break;

                case 9:
                    // Here the vertical keys are swapped: down lowers feature 16 and up raises it.
                    // The pointer call negates it, so the vertical pointer moves the same way as in
                    // the other two-axis cases.
                    if ((Game.IsKeyDownRightNow(Keys.NumPad2) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadDown))) && (facialFeatures_current[16] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 16, facialFeatures_current[16] - 0.01f); facialFeatures_current[16] -= 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad8) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadUp))) && (facialFeatures_current[16] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 16, facialFeatures_current[16] + 0.01f); facialFeatures_current[16] += 0.01f; }

                    else if ((Game.IsKeyDownRightNow(Keys.NumPad6) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadRight))) && (facialFeatures_current[15] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 15, facialFeatures_current[15] + 0.01f); facialFeatures_current[15] += 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad4) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadLeft))) && (facialFeatures_current[15] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 15, facialFeatures_current[15] - 0.01f); facialFeatures_current[15] -= 0.01f; }

                    DrawFunction("chinprofile");

                    // Holding up until feature 16 reaches 0.5 negates to -0.5, putting the pointer
                    // at 204 - 90 = 114 pixels below the guide's top edge, above its centre.
                    DrawFunctionPointer(facialFeatures_current[15], -facialFeatures_current[16]);
                    break;

                case 10:
                    // Feature 18 uses the usual up-lowers layout. Feature 17 is reversed, with
                    // left raising it, so only the horizontal value is negated in the pointer call.
                    if ((Game.IsKeyDownRightNow(Keys.NumPad8) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadUp))) && (facialFeatures_current[18] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 18, facialFeatures_current[18] - 0.01f); facialFeatures_current[18] -= 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad2) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadDown))) && (facialFeatures_current[18] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 18, facialFeatures_current[18] + 0.01f); facialFeatures_current[18] += 0.01f; }

                    else if ((Game.IsKeyDownRightNow(Keys.NumPad4) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadLeft))) && (facialFeatures_current[17] < 1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 17, facialFeatures_current[17] + 0.01f); facialFeatures_current[17] += 0.01f; }
                    else if ((Game.IsKeyDownRightNow(Keys.NumPad6) || (cntrlr && Game.IsControllerButtonDownRightNow(ControllerButtons.DPadRight))) && (facialFeatures_current[17] > -1)) { NativeFunction.Natives.SET_PED_FACE_FEATURE(Globals.PlayerPed, 17, facialFeatures_current[17] - 0.01f); facialFeatures_current[17] -= 0.01f; }

                    DrawFunction("chinshape");

                    // Feature 17 at 0.2 and feature 18 at 0.1 draw the pointer at 204 - 36 = 168
                    // pixels across and 204 + 18 = 222 pixels down from the guide's corner.
                    DrawFunctionPointer(-facialFeatures_current[17], facialFeatures_current[18]);
                    break;

            }
        }
        #endregion
    }
}
