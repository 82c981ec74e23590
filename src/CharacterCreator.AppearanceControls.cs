/*
 * Draws the colour and opacity control for the character editor, using textures from the
 * eup_charactereditor dictionary placed at fixed pixel offsets from UIMenu.GetSafezoneBounds().
 * Two flags pick one of three panels: colour plus opacity, colour only, or opacity only. Colour
 * panels show a row of seven 48-pixel swatches centred on the selected index, which wrap at the
 * ends of the palette that mode chooses. The opacity bar's width grows with the opacity value.
 * Each call builds new Sprite objects into the class's static sprite fields, and a final if/else
 * then overwrites those fields with hidden placeholders.
 */
using RAGENativeUI;
using RAGENativeUI.Elements;
using RAGENativeUI.PauseMenu;
using System.Windows.Forms;

namespace EUPMenu
{
    internal sealed partial class CharacterCreator
    {
        /// <summary>
        /// Renders one pass of the control. Apart from the Draw calls, its only lasting effect is
        /// on the static sprite fields it reassigns. opacity and color choose the panel,
        /// currentColorIndex is the selected swatch and currentOpacityIndex sets the bar width.
        /// mode picks the palette, but only in the combined panel. The colour-only panel uses the
        /// 48-entry haircolor_ palette and never reads mode. The opacity-only panel reads neither
        /// currentColorIndex nor mode. With both flags false, only hidden sprites are built and
        /// drawn.
        /// </summary>
        private static void drawAppearanceControls(bool opacity, bool color, int currentColorIndex, float currentOpacityIndex, string mode)
        {
            // Every position below is an offset from this point. The panel's top-left is this
            // point moved 565 pixels down, and the rows sit at 610, 623 and 690 pixels down. To
            // move the whole control, change these vertical offsets together; they are repeated
            // literally in each branch. The point is read again on every call, so the layout
            // follows whatever GetSafezoneBounds returns at that moment.
            var SBPoint = UIMenu.GetSafezoneBounds();

            // Combined panel: a 432 by 216 background, one swatch row at Y+690 and the opacity bar
            // at Y+623. The three panel tests are not chained with else. At most one of this block
            // and the colour-only block can run, because their conditions exclude each other. The
            // closing if/else further down still runs on every call, after whichever of these two
            // has drawn.
            if (opacity && color)
            {
                // appearance_control is reassigned and drawn straight away. The closing else
                // replaces it with a hidden sprite before the method returns, so code that reads
                // this field after a combined-panel call does not get the panel drawn here.
                appearance_control = new Sprite("eup_charactereditor", "appearance_color_opacity", new System.Drawing.Point(SBPoint.X, SBPoint.Y + 565), new System.Drawing.Size(432, 216));
                // The background is drawn before any swatch in this block is built or drawn.
                appearance_control.Draw();

                // mode selects the texture family and palette length for the swatch row. The empty
                // string gives haircolor_ 0 to 27, eyebrows gives haircolor_ 0 to 47, blusher
                // gives blush_ 0 to 22 and lipstick gives lipstick_ 0 to 32. The == comparison is
                // ordinal and case-sensitive, so Eyebrows or a null mode matches none of the four.
                // For any other value, none of the seven swatch fields is reassigned here, and the
                // Draw calls below use whatever sprites those fields already hold.
                if(mode == "")
                {
                    // Seven swatches are shown: the selected one in the middle and three on each
                    // side. The indices wrap around a 28-entry palette, so the left neighbour of 0
                    // is 27. The wrap is written out as explicit cases for the three lowest and
                    // three highest indices, and every other value reaches default, which adds and
                    // subtracts without wrapping. For every index from 0 to 27 the result equals
                    // (index + offset) mod 28, with offset from -3 to +3.
                    switch (currentColorIndex)
                    {
                        // Index 0 traced: the left side shows 25, 26, 27 (the last three entries),
                        // the centre shows 0 and the right side shows 1, 2, 3.
                        case 0:
                            // x positions step by 48 pixels around a centre at SBPoint.X + 192.
                            // The seven swatches start at X+48, X+96, X+144, X+192, X+240, X+288
                            // and X+336, so the row spans X+48 to X+384 inside the 432-pixel
                            // panel. Each swatch is 48 by 48, so neighbours touch with no gap, and
                            // the row's top edge is 125 pixels below the panel's top edge.
                            haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 25, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 26, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 27, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            // In every colour row the selected swatch is the fourth of the seven
                            // slots, at X+192. Only the texture name changes between cases, never
                            // the position.
                            haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (0 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (0 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + (0 + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        // Index 1 has only one entry to its left before the wrap. minus3 and
                        // minus2 therefore come from the end of the palette (26, 27), and minus1
                        // is 0.
                        case 1:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 26, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 27, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + 1, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (1 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (1 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + (1 + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        // Index 2: one left slot wraps, giving 27, 0, 1 on the left and 3, 4, 5 on
                        // the right.
                        case 2:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 27, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 1, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + 2, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (2 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (2 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + (2 + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        // C# tests every case label before falling back to default, so placing
                        // default between case 2 and case 25 does not change matching. 25, 26 and
                        // 27 still reach their own cases. Here default handles 3 to 24, where
                        // index minus 3 and index plus 3 both stay within 0 to 27. Example: index
                        // 10 gives 7, 8, 9, 10, 11, 12, 13.
                        default:
                            // Values outside 0 to 27 also land here, and their names come from
                            // plain arithmetic with no wrap. An index of 30 asks for haircolor_27
                            // through haircolor_33, and an index of -1 asks for haircolor_-4
                            // through haircolor_2.
                            haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex - 3), new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex - 2), new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex - 1), new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex - 0), new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        // Index 25: the right side shows 26 and 27, then wraps to 0 in the plus3
                        // slot.
                        case 25:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 22, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 23, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 24, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + 25, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (25 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (25 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            // plus3 is the first slot past 27, so it holds 0 rather than 28.
                            haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        // Index 26: the left side is 23, 24, 25, and the right side is 27 followed
                        // by 0 and 1.
                        case 26:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 23, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 24, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 25, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + 26, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (26 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            // plus2 and plus3 both fall past the end and wrap to 0 and 1.
                            haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + 1, new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        // Index 27, the last entry: all three right slots wrap, showing 0, 1, 2.
                        case 27:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 24, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 25, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 26, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + 27, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + 1, new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + 2, new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                    }
                }
                else if(mode == "eyebrows")
                {
                    // The same seven-slot wrap as the empty-mode block, but over 48 entries (0 to
                    // 47) with the haircolor_ textures. Only the end indices differ: 45, 46 and 47
                    // take the wrapping cases. Example: index 46 shows 43, 44, 45, 46, 47, 0, 1,
                    // and index 20 goes through default and shows 17 to 23.
                    switch (currentColorIndex)
                    {
                        // Index 0 wraps left to 45, 46, 47.
                        case 0:
                            // The haircolor_ names here reach 45 to 47, past the 27 used by the
                            // empty mode. One texture family therefore serves both modes with
                            // different palette lengths, and only the wrap points tell them apart.
                            haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 45, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 46, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 47, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (0 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (0 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + (0 + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        case 1:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 46, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 47, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + 1, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (1 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (1 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + (1 + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        case 2:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 47, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 1, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + 2, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (2 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (2 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + (2 + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        // Here default covers 3 to 44. An index of 48 or more, or below 0, also
                        // reaches this branch and yields names past either end without wrapping.
                        // For example, 48 gives haircolor_49, 50 and 51 on the right.
                        default:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex - 3), new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex - 2), new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex - 1), new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex - 0), new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        // Indices 45 to 47 are the top three. Each step up pushes one more right
                        // slot past 47 and back to 0: 45 wraps plus3, 46 wraps plus2 and plus3,
                        // and 47 wraps all three.
                        case 45:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 42, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 43, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 44, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + 45, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (45 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (45 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        case 46:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 43, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 44, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 45, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + 46, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (46 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + 1, new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        case 47:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 44, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 45, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 46, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + 47, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + 1, new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + 2, new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                    }
                }
                else if (mode == "blusher")
                {
                    // blusher switches to the blush_ textures and a 23-entry palette (0 to 22).
                    // The slot fields keep their haircolor_ names. Example: index 21 shows 18, 19,
                    // 20, 21, 22, 0, 1.
                    switch (currentColorIndex)
                    {
                        // Index 0 wraps left to 20, 21, 22, the last three blush_ entries.
                        case 0:
                            // Only the name prefix and the wrap points differ from the haircolor_
                            // branches. Positions and sizes are identical, so every mode fills the
                            // same seven on-screen slots.
                            haircolor_minus3 = new Sprite("eup_charactereditor", "blush_" + 20, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "blush_" + 21, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "blush_" + 22, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "blush_" + 0, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "blush_" + (0 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "blush_" + (0 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "blush_" + (0 + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        case 1:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "blush_" + 21, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "blush_" + 22, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "blush_" + 0, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "blush_" + 1, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "blush_" + (1 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "blush_" + (1 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "blush_" + (1 + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        case 2:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "blush_" + 22, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "blush_" + 0, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "blush_" + 1, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "blush_" + 2, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "blush_" + (2 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "blush_" + (2 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "blush_" + (2 + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        // Here default covers indices 3 to 19. For example, 10 shows blush_7
                        // through blush_13. Values from 23 upward, or below 0, also land here and
                        // are not wrapped.
                        default:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "blush_" + (currentColorIndex - 3), new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "blush_" + (currentColorIndex - 2), new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "blush_" + (currentColorIndex - 1), new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "blush_" + currentColorIndex, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "blush_" + (currentColorIndex + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "blush_" + (currentColorIndex + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "blush_" + (currentColorIndex + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        // Index 20: the right side shows 21 and 22, then wraps to 0 in the plus3
                        // slot.
                        case 20:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "blush_" + 17, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "blush_" + 18, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "blush_" + 19, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "blush_" + 20, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "blush_" + (20 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "blush_" + (20 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "blush_" + 0, new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        case 21:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "blush_" + 18, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "blush_" + 19, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "blush_" + 20, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "blush_" + 21, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "blush_" + (21 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "blush_" + 0, new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "blush_" + 1, new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        case 22:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "blush_" + 19, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "blush_" + 20, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "blush_" + 21, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "blush_" + 22, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "blush_" + 0, new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "blush_" + 1, new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "blush_" + 2, new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                    }
                }
                else if(mode == "lipstick")
                {
                    // lipstick uses the lipstick_ textures and a 33-entry palette (0 to 32).
                    // Example: index 31 shows 28, 29, 30, 31, 32, 0, 1.
                    switch (currentColorIndex)
                    {
                        case 0:
                            // Index 0 wraps left to lipstick_30, 31 and 32.
                            haircolor_minus3 = new Sprite("eup_charactereditor", "lipstick_" + 30, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "lipstick_" + 31, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "lipstick_" + 32, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "lipstick_" + 0, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "lipstick_" + (0 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "lipstick_" + (0 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "lipstick_" + (0 + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        case 1:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "lipstick_" + 31, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "lipstick_" + 32, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "lipstick_" + 0, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "lipstick_" + 1, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "lipstick_" + (1 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "lipstick_" + (1 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "lipstick_" + (1 + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        case 2:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "lipstick_" + 32, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "lipstick_" + 0, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "lipstick_" + 1, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "lipstick_" + 2, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "lipstick_" + (2 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "lipstick_" + (2 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "lipstick_" + (2 + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        // Here default covers 3 to 29. For example, index 15 shows lipstick_12
                        // through lipstick_18. Indices of 33 or more, or below 0, are not wrapped.
                        default:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "lipstick_" + (currentColorIndex - 3), new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "lipstick_" + (currentColorIndex - 2), new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "lipstick_" + (currentColorIndex - 1), new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "lipstick_" + currentColorIndex, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "lipstick_" + (currentColorIndex + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "lipstick_" + (currentColorIndex + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "lipstick_" + (currentColorIndex + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        // Indices 30, 31 and 32 wrap one, two and three right slots back to the
                        // start of the palette.
                        case 30:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "lipstick_" + 27, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "lipstick_" + 28, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "lipstick_" + 29, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "lipstick_" + 30, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "lipstick_" + (30 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "lipstick_" + (30 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "lipstick_" + 0, new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        case 31:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "lipstick_" + 28, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "lipstick_" + 29, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "lipstick_" + 30, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "lipstick_" + 31, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "lipstick_" + (31 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "lipstick_" + 0, new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "lipstick_" + 1, new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                        case 32:
                            haircolor_minus3 = new Sprite("eup_charactereditor", "lipstick_" + 29, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus2 = new Sprite("eup_charactereditor", "lipstick_" + 30, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_minus1 = new Sprite("eup_charactereditor", "lipstick_" + 31, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_current = new Sprite("eup_charactereditor", "lipstick_" + 32, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus1 = new Sprite("eup_charactereditor", "lipstick_" + 0, new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus2 = new Sprite("eup_charactereditor", "lipstick_" + 1, new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            haircolor_plus3 = new Sprite("eup_charactereditor", "lipstick_" + 2, new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                            break;
                    }
                }

                // The opacity bar uses texture haircolor_29 as its fill and starts 27 pixels right
                // of and 58 pixels below the panel's top-left. Its width is currentOpacityIndex
                // times 3.78, truncated toward zero by the int cast: 100 gives 378 pixels, 50
                // gives 189, and 33.3 gives 125.874, so 125. The height is fixed at 8. The value
                // is not clamped. At 100 the bar ends at X+405, inside the 432-pixel panel, and
                // larger values extend it further.
                var opacityBar = new Sprite("eup_charactereditor", "haircolor_" + 29, new System.Drawing.Point(SBPoint.X + 27, SBPoint.Y + 623), new System.Drawing.Size((int)(currentOpacityIndex * 3.78f), 8));


                // The seven fields are drawn even when mode matched no branch. In that case they
                // hold whatever sprites the fields held before this call. The swatches are drawn
                // left to right, minus3 first.
                haircolor_minus3.Draw();
                haircolor_minus2.Draw();
                haircolor_minus1.Draw();
                haircolor_current.Draw();
                haircolor_plus1.Draw();
                haircolor_plus2.Draw();
                haircolor_plus3.Draw();

                // The bar is drawn after the swatches. They do not overlap: the bar covers Y+623
                // to Y+631 and the swatches start at Y+690.
                opacityBar.Draw();
            }

            // Colour-only panel: a background of the same size under a different texture name,
            // with an optional highlight row above the main row. mode is not consulted here, and
            // the main row uses the 48-entry haircolor_ palette whatever mode holds.
            if (color && !opacity)
            {
                // Same size and position as the combined panel, so switching between these two
                // panels swaps only the background texture. The opacity-only panel is half this
                // height, 108 pixels.
                appearance_control = new Sprite("eup_charactereditor", "appearance_color", new System.Drawing.Point(SBPoint.X, SBPoint.Y + 565), new System.Drawing.Size(432, 216));
                appearance_control.Draw();

                // enableHighlights is read from class state, not passed in, so it must be set
                // before this method is called. When it is false, the highlight_ fields are
                // neither rebuilt nor drawn and keep the sprites they already hold. Nothing in
                // this method resets them.
                if(enableHighlights)
                {
                    // The highlight row takes its selection from slot 16 of
                    // current_appearance_colors instead of from currentColorIndex, so the two rows
                    // can show different selections. That collection must hold at least 17
                    // elements for slot 16 to be read. The row wraps over 48 entries exactly like
                    // the eyebrows branch and sits at Y+610, 80 pixels above the main row.
                    // Example: a slot value of 47 shows 44, 45, 46, 47, 0, 1, 2.
                    switch (current_appearance_colors[16])
                    {
                        // Slot value 0 wraps left to 45, 46, 47.
                        case 0:
                            // The highlight sprites use haircolor_ names and the same 48-pixel
                            // slots as the main row. Only their y offset differs (610 instead of
                            // 690), so each highlight swatch sits directly above the main-row
                            // swatch at the same x.
                            highlight_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 45, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 46, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 47, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_current = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (0 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (0 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus3 = new Sprite("eup_charactereditor", "haircolor_" + (0 + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            break;
                        case 1:
                            highlight_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 46, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 47, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_current = new Sprite("eup_charactereditor", "haircolor_" + 1, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (1 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (1 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus3 = new Sprite("eup_charactereditor", "haircolor_" + (1 + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            break;
                        case 2:
                            highlight_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 47, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 1, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_current = new Sprite("eup_charactereditor", "haircolor_" + 2, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (2 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (2 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus3 = new Sprite("eup_charactereditor", "haircolor_" + (2 + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            break;
                        // Here default covers 3 to 44. The element is read seven times, once per
                        // slot. A stored value outside 0 to 47 produces unwrapped names: -1 gives
                        // haircolor_-4 through haircolor_2.
                        default:
                            highlight_minus3 = new Sprite("eup_charactereditor", "haircolor_" + (current_appearance_colors[16] - 3), new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_minus2 = new Sprite("eup_charactereditor", "haircolor_" + (current_appearance_colors[16] - 2), new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_minus1 = new Sprite("eup_charactereditor", "haircolor_" + (current_appearance_colors[16] - 1), new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_current = new Sprite("eup_charactereditor", "haircolor_" + current_appearance_colors[16], new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (current_appearance_colors[16] + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (current_appearance_colors[16] + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus3 = new Sprite("eup_charactereditor", "haircolor_" + (current_appearance_colors[16] + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            break;
                        // Slot values 45 to 47 wrap one, two or three right slots back to 0,
                        // mirroring the cases of the main row.
                        case 45:
                            highlight_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 42, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 43, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 44, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_current = new Sprite("eup_charactereditor", "haircolor_" + 45, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (45 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (45 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus3 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            break;
                        case 46:
                            highlight_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 43, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 44, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 45, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_current = new Sprite("eup_charactereditor", "haircolor_" + 46, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (46 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus2 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus3 = new Sprite("eup_charactereditor", "haircolor_" + 1, new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            break;
                        case 47:
                            highlight_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 44, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 45, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 46, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_current = new Sprite("eup_charactereditor", "haircolor_" + 47, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus1 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus2 = new Sprite("eup_charactereditor", "haircolor_" + 1, new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            highlight_plus3 = new Sprite("eup_charactereditor", "haircolor_" + 2, new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 610), new System.Drawing.Size(48, 48));
                            break;
                    }

                    // The highlight row is drawn before the main row is built. The rows do not
                    // overlap: the highlight row spans Y+610 to Y+658 and the main row Y+690 to
                    // Y+738, leaving a 32-pixel gap.
                    highlight_minus3.Draw();
                    highlight_minus2.Draw();
                    highlight_minus1.Draw();
                    highlight_current.Draw();
                    highlight_plus1.Draw();
                    highlight_plus2.Draw();
                    highlight_plus3.Draw();
                }

                // Main row for the colour-only panel: the same 48-entry wrap as the eyebrows
                // branch, driven by currentColorIndex. Example: index 45 shows 42, 43, 44, 45, 46,
                // 47, 0, and index 1 shows 46, 47, 0, 1, 2, 3, 4.
                switch(currentColorIndex)
                {
                    case 0:
                        haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 45, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 46, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 47, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (0 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (0 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + (0 + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        break;
                    case 1:
                        haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 46, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 47, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + 1, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (1 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (1 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + (1 + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        break;
                    case 2:
                        haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 47, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 1, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + 2, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (2 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (2 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + (2 + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        break;
                    // Here default covers 3 to 44 and any value outside 0 to 47. Values outside
                    // that range are not wrapped, so 50 asks for haircolor_47 through
                    // haircolor_53.
                    default:
                        haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex - 3), new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex - 2), new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex - 1), new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex - 0), new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + (currentColorIndex + 3), new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        break;
                    case 45:
                        haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 42, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 43, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 44, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + 45, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (45 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + (45 + 2), new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        break;
                    case 46:
                        haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 43, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 44, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 45, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + 46, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + (46 + 1), new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + 1, new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        break;
                    case 47:
                        haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_" + 44, new System.Drawing.Point(SBPoint.X + 192 - 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_" + 45, new System.Drawing.Point(SBPoint.X + 192 - 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_" + 46, new System.Drawing.Point(SBPoint.X + 192 - 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_current = new Sprite("eup_charactereditor", "haircolor_" + 47, new System.Drawing.Point(SBPoint.X + 192, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_" + 0, new System.Drawing.Point(SBPoint.X + 192 + 48 * 1, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_" + 1, new System.Drawing.Point(SBPoint.X + 192 + 48 * 2, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_" + 2, new System.Drawing.Point(SBPoint.X + 192 + 48 * 3, SBPoint.Y + 690), new System.Drawing.Size(48, 48));
                        break;
                }

                // Every value of currentColorIndex assigns all seven fields in this block. default
                // catches any index without its own case, and no mode test sits in front of the
                // switch.
                haircolor_minus3.Draw();
                haircolor_minus2.Draw();
                haircolor_minus1.Draw();
                haircolor_current.Draw();
                haircolor_plus1.Draw();
                haircolor_plus2.Draw();
                haircolor_plus3.Draw();
            }

            // Opacity-only panel. This if/else is separate from the two blocks above: the else
            // pairs only with this test. It therefore runs whenever the panel is not opacity-only,
            // including right after the combined or colour-only block has drawn. Both branches end
            // by replacing the seven swatch fields with hidden placeholders. After any call, those
            // fields hold placeholders, not the swatches that were shown.
            if (opacity && !color)
            {
                // Half height, 432 by 108, at the same top-left as the other panels. The bar at
                // Y+623 lands inside it, 58 pixels below its top edge, and the panel ends at
                // Y+673, above where a swatch row would start.
                appearance_control = new Sprite("eup_charactereditor", "appearance_opacity", new System.Drawing.Point(SBPoint.X, SBPoint.Y + 565), new System.Drawing.Size(432, 108));
                appearance_control.Draw();

                // Same bar and width rule as in the combined panel: currentOpacityIndex times
                // 3.78, truncated. For example, 40 gives 151.2, cut to 151 pixels.
                var opacityBar = new Sprite("eup_charactereditor", "haircolor_" + 29, new System.Drawing.Point(SBPoint.X + 27, SBPoint.Y + 623), new System.Drawing.Size((int)(currentOpacityIndex * 3.78f), 8));
                opacityBar.Draw();


                // No colour row is shown in this panel. The swatch fields are replaced with
                // zero-sized sprites at 0,0, all naming haircolor_0, so drawing these fields again
                // puts nothing of a colour row on screen.
                haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_0", new System.Drawing.Point(0,0), new System.Drawing.Size(0, 0));
                haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_0", new System.Drawing.Point(0, 0), new System.Drawing.Size(0, 0));
                haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_0", new System.Drawing.Point(0, 0), new System.Drawing.Size(0, 0));
                haircolor_current = new Sprite("eup_charactereditor", "haircolor_0", new System.Drawing.Point(0, 0), new System.Drawing.Size(0, 0));
                haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_0", new System.Drawing.Point(0, 0), new System.Drawing.Size(0, 0));
                haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_0", new System.Drawing.Point(0, 0), new System.Drawing.Size(0, 0));
                haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_0", new System.Drawing.Point(0, 0), new System.Drawing.Size(0, 0));
                // Visible is also set to false on each placeholder, so hiding does not rest on the
                // zero size alone.
                haircolor_minus3.Visible = false;
                haircolor_minus2.Visible = false;
                haircolor_minus1.Visible = false;
                haircolor_current.Visible = false;
                haircolor_plus1.Visible = false;
                haircolor_plus2.Visible = false;
                haircolor_plus3.Visible = false;

                // These Draw calls act on the hidden, zero-sized placeholders just created, not on
                // any swatch from an earlier call.
                haircolor_minus3.Draw();
                haircolor_minus2.Draw();
                haircolor_minus1.Draw();
                haircolor_current.Draw();
                haircolor_plus1.Draw();
                haircolor_plus2.Draw();
                haircolor_plus3.Draw();
            }
            else
            {
                // Reached for the combined panel, the colour-only panel and the case where neither
                // flag is set. appearance_control becomes a new, hidden copy of the colour panel,
                // so after those calls the field holds a sprite that is not visible, whatever was
                // drawn above. Only the opacity-only path leaves a visible panel in the field.
                appearance_control = new Sprite("eup_charactereditor", "appearance_color", new System.Drawing.Point(SBPoint.X, SBPoint.Y + 565), new System.Drawing.Size(432, 216));
                appearance_control.Visible = false;

                // The same placeholder reset as in the opacity-only branch. For the combined and
                // colour-only panels this runs after the real swatches have been drawn. It changes
                // what the fields hold afterwards, not the Draw calls already made in this call.
                haircolor_minus3 = new Sprite("eup_charactereditor", "haircolor_0", new System.Drawing.Point(0, 0), new System.Drawing.Size(0, 0));
                haircolor_minus2 = new Sprite("eup_charactereditor", "haircolor_0", new System.Drawing.Point(0, 0), new System.Drawing.Size(0, 0));
                haircolor_minus1 = new Sprite("eup_charactereditor", "haircolor_0", new System.Drawing.Point(0, 0), new System.Drawing.Size(0, 0));
                haircolor_current = new Sprite("eup_charactereditor", "haircolor_0", new System.Drawing.Point(0, 0), new System.Drawing.Size(0, 0));
                haircolor_plus1 = new Sprite("eup_charactereditor", "haircolor_0", new System.Drawing.Point(0, 0), new System.Drawing.Size(0, 0));
                haircolor_plus2 = new Sprite("eup_charactereditor", "haircolor_0", new System.Drawing.Point(0, 0), new System.Drawing.Size(0, 0));
                haircolor_plus3 = new Sprite("eup_charactereditor", "haircolor_0", new System.Drawing.Point(0, 0), new System.Drawing.Size(0, 0));
                // Setting Visible to false matches the opacity-only branch, so both paths leave
                // the seven fields in the same hidden state.
                haircolor_minus3.Visible = false;
                haircolor_minus2.Visible = false;
                haircolor_minus1.Visible = false;
                haircolor_current.Visible = false;
                haircolor_plus1.Visible = false;
                haircolor_plus2.Visible = false;
                haircolor_plus3.Visible = false;


                // The hidden panel and placeholders are drawn last. With both flags false these
                // are the only Draw calls made, and every sprite they draw has Visible set to
                // false.
                appearance_control.Draw();

                haircolor_minus3.Draw();
                haircolor_minus2.Draw();
                haircolor_minus1.Draw();
                haircolor_current.Draw();
                haircolor_plus1.Draw();
                haircolor_plus2.Draw();
                haircolor_plus3.Draw();
            }
        }
    }
}
