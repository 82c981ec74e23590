/*
 * Builds two matching menu lists of optional outfit extras for the local player's character: one
 * of display names and one of colon-separated pair strings. Both methods read drawable slots 9,
 * 11, 8 and 7 and texture slots 11 and 8 through natives. They then walk the same branch tree,
 * split on gender_index, an armor blocklist and the top, so entry k of the name list matches entry
 * k of the ID list. Index 0 is a fixed placeholder in both. The match holds only while both trees
 * are edited together and both methods see the same outfit.
 */
using RAGENativeUI;
using RAGENativeUI.Elements;
using RAGENativeUI.PauseMenu;
using Rage;
using Rage.Native;
using System.Collections.Generic;
using System.Windows.Forms;
using Task = Rage.Task;

namespace EUPMenu
{
    internal sealed partial class EUPMenuScript
    {
        /// <summary>
        /// Returns the display names in the same order as GetExtraIDList returns its pairs. The
        /// list always holds at least "None", and holds only "None" when the worn armor drawable is
        /// on the blocklist for the current gender_index.
        /// </summary>
        public static List<object> GetExtraNameList()
        {
            // The slot 9 drawable gates everything else: a value on the armor blocklist below
            // leaves only the placeholder in the result.
            int armorDrawable = NativeFunction.CallByName<int>("GET_PED_DRAWABLE_VARIATION", Game.LocalPlayer.Character, 9);
            // The slot 11 drawable picks most branches. Its texture is consulted only for
            // drawables 51 and 35 in the gender_index 0 tree and for 73 in the other tree.
            int topDrawable = NativeFunction.CallByName<int>("GET_PED_DRAWABLE_VARIATION", Game.LocalPlayer.Character, 11);
            int topTexture = NativeFunction.CallByName<int>("GET_PED_TEXTURE_VARIATION", Game.LocalPlayer.Character, 11);
            // The slot 8 texture read on the next line is used only in the undershirt-41 arm of
            // the belt-badge condition in the gender_index 0 tree.
            int undershirtDrawable = NativeFunction.CallByName<int>("GET_PED_DRAWABLE_VARIATION", Game.LocalPlayer.Character, 8);
            int undershirtTexture = NativeFunction.CallByName<int>("GET_PED_TEXTURE_VARIATION", Game.LocalPlayer.Character, 8);
            // The slot 7 drawable is read for both trees but checked only at the neck-badge gate
            // of the gender_index 0 tree.
            int accessoryDrawable = NativeFunction.CallByName<int>("GET_PED_DRAWABLE_VARIATION", Game.LocalPlayer.Character, 7);
            // gender_index is read once. A value of 0 takes the first tree, and every other value,
            // not only 1, takes the second.
            int gender = gender_index;
            List<object> list = new List<object>();
            // The placeholder is added before any gate, so a blocked armor still returns a
            // one-item list. It pairs with "0:0" in the ID list.
            list.Add("None");
            if (gender == 0)
            {
                // This is the armor blocklist for gender_index 0, with ten drawables. A match
                // skips all three blocks below, so armor 16, for example, returns just ["None"].
                if (armorDrawable != 6 && armorDrawable != 7 && armorDrawable != 8 && armorDrawable != 9 && armorDrawable != 15 && armorDrawable != 16 && armorDrawable != 25 && armorDrawable != 27 && armorDrawable != 31 && armorDrawable != 32)
                {
                    // The first of three blocks that run one after another; this one adds at most
                    // one group from its if/else chain. The single & evaluates both sides without
                    // short-circuit, which gives the same result as && for plain comparisons. Top
                    // 51 with any texture other than 2 falls through to the later branches.
                    if (topDrawable == 51 & topTexture == 2)
                    {
                        list.Add("PIA Heavy Vest");
                        list.Add("PIA Black Belt Badge");
                        list.Add("PIA Brown Belt Badge");
                        list.Add("PIA Black Neck Badge");
                        list.Add("PIA Brown Neck Badge");
                    }
                    else if (topDrawable == 46)
                    {
                        // Top 46 also matches the first test of the second block, so its full
                        // result is None, Gray Vest, Black Vest, Traffic Vest.
                        list.Add("Gray Vest");
                        list.Add("Black Vest");
                    }
                    else
                    {
                        // These tops get only the light vest from this block. Their mics come from
                        // the second block for 149, 118, 102, 31 and 18, and from the third block
                        // for 93, 81, 32, 97, 30 and 29.
                        if (topDrawable == 149 || topDrawable == 118 || topDrawable == 102 || topDrawable == 31 || topDrawable == 93 || topDrawable == 81 || topDrawable == 18 || topDrawable == 32 || topDrawable == 97 || topDrawable == 30 || topDrawable == 29)
                        {
                            list.Add("Police Light Vest");
                        }
                        else
                        {
                            // Sheriff tops. Only 133 adds the two BCSO belt badges. The second
                            // block gives heavy vests to 75, 100, 74 and 183 but not to 94 or 133,
                            // and 94 gets its mics from the third block.
                            if (topDrawable == 75 || topDrawable == 74 || topDrawable == 94 || topDrawable == 100 || topDrawable == 183 || topDrawable == 133)
                            {
                                list.Add("Sheriff Vest");
                                if (topDrawable == 133)
                                {
                                    list.Add("BCSO Black Belt Badge");
                                    list.Add("BCSO Brown Belt Badge");
                                }
                            }
                            else if (topDrawable == 35 & undershirtDrawable != 65)
                            {
                                // This branch is reached only for top 35 with an undershirt other
                                // than 65. Textures 0 to 5 each pick one group, and any other
                                // texture adds nothing here. Top 35 with undershirt 65 also fails
                                // the next condition, because 65 is none of 10, 11, 13 or 41 and
                                // 35 is not 3, so that pairing gets nothing from this block.
                                if (topTexture == 0)
                                {
                                    list.Add("FIB Vest");
                                    list.Add("FIB Black Neck Badge");
                                    list.Add("FIB Brown Neck Badge");
                                    list.Add("FIB ID Neck Badge");
                                }
                                else if (topTexture == 1)
                                {
                                    // Textures 1 and 5 both add "Police Vest", and the ID list
                                    // pairs both with "5:1".
                                    list.Add("Police Vest");
                                    list.Add("LSPD Black Neck Badge");
                                    list.Add("LSPD ID Neck Badge");
                                }
                                else if (topTexture == 2)
                                {
                                    list.Add("DOA Vest");
                                    list.Add("DOA Black Neck Badge");
                                    list.Add("DOA Brown Neck Badge");
                                    list.Add("DOA ID Neck Badge");
                                }
                                else if (topTexture == 3)
                                {
                                    list.Add("PIA Black Neck Badge");
                                    list.Add("PIA Brown Neck Badge");
                                    list.Add("NOOSE ID Neck Badge");
                                }
                                else if (topTexture == 4)
                                {
                                    // This is the same "Sheriff Vest" name as in the sheriff-top
                                    // branch, but the ID list pairs it with "5:2" here instead of
                                    // "4:2".
                                    list.Add("Sheriff Vest");
                                    list.Add("LSSD ID Neck Badge");
                                }
                                else if (topTexture == 5)
                                {
                                    list.Add("Police Vest");
                                    list.Add("SAHP ID Neck Badge");
                                }
                            }
                            else if (((topDrawable == 3) | (undershirtDrawable == 10 | undershirtDrawable == 11 | undershirtDrawable == 13)) || ((undershirtDrawable == 41 & undershirtTexture != 3) && topDrawable != 10))
                            {
                                // The branch runs when the top is 3, or the undershirt is 10, 11
                                // or 13, or the undershirt is 41 with a texture other than 3 and
                                // the top is not 10. The top-10 exclusion applies only to the
                                // undershirt-41 arm, so top 10 with undershirt 11 still lands
                                // here. The branch always adds these 18 belt badges.
                                list.Add("LSPD Black Belt Badge");
                                list.Add("LSSD Black Belt Badge");
                                list.Add("LSSD Brown Belt Badge");
                                list.Add("BCSO Black Belt Badge");
                                list.Add("BCSO Brown Belt Badge");
                                list.Add("SAHP Black Belt Badge");
                                list.Add("SAHP Brown Belt Badge");
                                list.Add("SASP Black Belt Badge");
                                list.Add("SASP Brown Belt Badge");
                                list.Add("FIB Black Belt Badge");
                                list.Add("FIB Brown Belt Badge");
                                list.Add("PIA Black Belt Badge");
                                list.Add("PIA Brown Belt Badge");
                                list.Add("DOA Black Belt Badge");
                                list.Add("DOA Brown Belt Badge");
                                list.Add("USSS Black Belt Badge");
                                list.Add("USSS Brown Belt Badge");
                                list.Add("IAA Black Belt Badge");
                                // Neck badges need an undershirt other than 80 and 41 and an
                                // accessory other than 38, 10 and 12. Because undershirt 41 is
                                // excluded here, the undershirt-41 route into this branch always
                                // stops at belt badges. For example, undershirt 10 with accessory
                                // 0 gets 18 + 27 = 45 badges, or 46 entries with "None".
                                if (undershirtDrawable != 80 && accessoryDrawable != 38 && accessoryDrawable != 10 && accessoryDrawable != 12 && undershirtDrawable != 41)
                                {
                                    // These are 27 neck entries, and the ID list mirrors them one
                                    // for one in the same order.
                                    list.Add("LSPD Black Neck Badge");
                                    list.Add("LSSD Black Neck Badge");
                                    list.Add("LSSD Brown Neck Badge");
                                    list.Add("BCSO Black Neck Badge");
                                    list.Add("BCSO Brown Neck Badge");
                                    list.Add("SAHP Black Neck Badge");
                                    list.Add("SAHP Brown Neck Badge");
                                    list.Add("SASP Black Neck Badge");
                                    list.Add("SASP Brown Neck Badge");
                                    list.Add("FIB Black Neck Badge");
                                    list.Add("FIB Brown Neck Badge");
                                    list.Add("PIA Black Neck Badge");
                                    list.Add("PIA Brown Neck Badge");
                                    list.Add("DOA Black Neck Badge");
                                    list.Add("DOA Brown Neck Badge");
                                    list.Add("USSS Black Neck Badge");
                                    list.Add("USSS Brown Neck Badge");
                                    list.Add("IAA Black Neck Badge");
                                    list.Add("LSPD ID Neck Badge");
                                    list.Add("LSSD ID Neck Badge");
                                    list.Add("BCSO ID Neck Badge");
                                    list.Add("FIB ID Neck Badge");
                                    list.Add("DOA ID Neck Badge");
                                    list.Add("NOOSE ID Neck Badge");
                                    list.Add("CBP ID Neck Badge");
                                    list.Add("SAHP ID Neck Badge");
                                    list.Add("SADCR ID Neck Badge");
                                }
                            }
                        }
                    }
                    // The second block runs whatever the first block added and chooses vest and
                    // mic extras by top alone. Top 46 gets only the traffic vest here.
                    if (topDrawable == 46)
                    {
                        list.Add("Traffic Vest");
                    }
                    else
                    {
                        // Four groups (149/102/18, 75/100, 74/183 and 118/31) each add a heavy
                        // vest, a traffic vest and both mics. Top 98 adds a heavy vest and the
                        // mics but no traffic vest.
                        if (topDrawable == 149 || topDrawable == 102 || topDrawable == 18)
                        {
                            list.Add("LSPD Heavy Vest");
                            list.Add("LSPD Traffic Vest");
                            list.Add("Shoulder Mic");
                            list.Add("Chest Mic");
                        }
                        else if ((topDrawable == 75) | (topDrawable == 100))
                        {
                            list.Add("LSSD Heavy Vest");
                            list.Add("LSSD Traffic Vest");
                            list.Add("Shoulder Mic");
                            list.Add("Chest Mic");
                        }
                        else if ((topDrawable == 74) | (topDrawable == 183))
                        {
                            list.Add("BCSO Heavy Vest");
                            list.Add("BCSO Traffic Vest");
                            list.Add("Shoulder Mic");
                            list.Add("Chest Mic");
                        }
                        else if ((topDrawable == 118) | (topDrawable == 31))
                        {
                            list.Add("SAHP Heavy Vest");
                            list.Add("SAHP Traffic Vest");
                            list.Add("Shoulder Mic");
                            list.Add("Chest Mic");
                        }
                        else if (topDrawable == 98)
                        {
                            list.Add("PIA Heavy Vest");
                            list.Add("Shoulder Mic");
                            list.Add("Chest Mic");
                        }
                        else if ((topDrawable == 143) | (topDrawable == 52))
                        {
                            // Tops 143, 52, 150, 24 and 26 get only a traffic vest in this block.
                            // Their mics come from the third block.
                            list.Add("LSPD Traffic Vest");
                        }
                        else if (topDrawable == 150)
                        {
                            list.Add("LSSD Traffic Vest");
                        }
                        else if (topDrawable == 24)
                        {
                            list.Add("BCSO Traffic Vest");
                        }
                        else if (topDrawable == 26)
                        {
                            list.Add("SAHP Traffic Vest");
                        }
                    }
                    // The third block adds both mics for the tops named here. None of these tops
                    // is among the second block's mic groups (149, 102, 18, 75, 100, 74, 183, 118,
                    // 31, 98), so "Shoulder Mic" appears at most once in any result.
                    if (topDrawable == 93 || topDrawable == 94 || topDrawable == 143 || topDrawable == 52 || topDrawable == 81 || topDrawable == 101 || topDrawable == 150 || topDrawable == 32 || topDrawable == 97 || topDrawable == 30 || topDrawable == 29 || topDrawable == 24 || topDrawable == 26 || topDrawable == 80)
                    {
                        list.Add("Shoulder Mic");
                        list.Add("Chest Mic");
                    }
                }
            }
            else
            {
                // The second tree, used for any gender_index other than 0, has its own
                // five-drawable armor blocklist. A match again leaves only "None".
                if (armorDrawable != 6 && armorDrawable != 17 && armorDrawable != 18 && armorDrawable != 27 && armorDrawable != 29)
                {
                    // Top 73 with texture 0 takes the PIA group and skips all the badge branches.
                    // With any other texture it falls through to the checks below.
                    if ((topDrawable == 73) & (topTexture == 0))
                    {
                        list.Add("PIA Vest");
                        list.Add("PIA Black Belt Badge");
                        list.Add("PIA Brown Belt Badge");
                    }
                    else
                    {
                        // Light-vest tops get one entry here. Neither these nor the sheriff tops
                        // below can reach the badge branches of this block.
                        if (topDrawable == 146 || topDrawable == 48 || topDrawable == 25 || topDrawable == 40 || topDrawable == 16 || topDrawable == 31 || topDrawable == 36 || topDrawable == 93 || topDrawable == 33)
                        {
                            list.Add("Police Light Vest");
                        }
                        else
                        {
                            if (topDrawable == 140 || topDrawable == 110 || topDrawable == 90 || topDrawable == 91)
                            {
                                list.Add("Sheriff Light Vest");
                            }
                            else
                            {
                                // Belt badges come from undershirt 64, 24, 39 or 4, or from top 27
                                // or 14. Unlike the gender_index 0 tree, this test checks neither
                                // the undershirt texture nor slot 7.
                                if (undershirtDrawable == 64 || undershirtDrawable == 24 || undershirtDrawable == 39 || undershirtDrawable == 4 || topDrawable == 27 || topDrawable == 14)
                                {
                                    list.Add("LSPD Black Belt Badge");
                                    list.Add("LSSD Black Belt Badge");
                                    list.Add("LSSD Brown Belt Badge");
                                    list.Add("BCSO Black Belt Badge");
                                    list.Add("BCSO Brown Belt Badge");
                                    list.Add("SAHP Black Belt Badge");
                                    list.Add("SAHP Brown Belt Badge");
                                    list.Add("SASP Black Belt Badge");
                                    list.Add("SASP Brown Belt Badge");
                                    list.Add("FIB Black Belt Badge");
                                    list.Add("FIB Brown Belt Badge");
                                    list.Add("PIA Black Belt Badge");
                                    list.Add("PIA Brown Belt Badge");
                                    list.Add("DOA Black Belt Badge");
                                    list.Add("DOA Brown Belt Badge");
                                    list.Add("USSS Black Belt Badge");
                                    list.Add("USSS Brown Belt Badge");
                                    list.Add("IAA Black Belt Badge");
                                    // Neck badges are held back for undershirt 4, undershirt 24
                                    // and top 27. So only undershirt 64, undershirt 39, or top 14
                                    // with some other undershirt reaches them.
                                    if (undershirtDrawable != 4 && topDrawable != 27 && undershirtDrawable != 24)
                                    {
                                        list.Add("LSPD Black Neck Badge");
                                        // Top 24 can arrive here only with undershirt 64 or 39. It
                                        // then loses the eight LSSD, BCSO, SAHP and SASP neck
                                        // badges, leaving 1 + 18 = 19 neck entries instead of 27.
                                        if (topDrawable != 24)
                                        {
                                            list.Add("LSSD Black Neck Badge");
                                            list.Add("LSSD Brown Neck Badge");
                                            list.Add("BCSO Black Neck Badge");
                                            list.Add("BCSO Brown Neck Badge");
                                            list.Add("SAHP Black Neck Badge");
                                            list.Add("SAHP Brown Neck Badge");
                                            list.Add("SASP Black Neck Badge");
                                            list.Add("SASP Brown Neck Badge");
                                        }
                                        list.Add("FIB Black Neck Badge");
                                        list.Add("FIB Brown Neck Badge");
                                        list.Add("PIA Black Neck Badge");
                                        list.Add("PIA Brown Neck Badge");
                                        list.Add("DOA Black Neck Badge");
                                        list.Add("DOA Brown Neck Badge");
                                        list.Add("USSS Black Neck Badge");
                                        list.Add("USSS Brown Neck Badge");
                                        list.Add("IAA Black Neck Badge");
                                        list.Add("LSPD ID Neck Badge");
                                        list.Add("LSSD ID Neck Badge");
                                        list.Add("BCSO ID Neck Badge");
                                        list.Add("FIB ID Neck Badge");
                                        list.Add("DOA ID Neck Badge");
                                        list.Add("NOOSE ID Neck Badge");
                                        list.Add("CBP ID Neck Badge");
                                        list.Add("SAHP ID Neck Badge");
                                        list.Add("SADCR ID Neck Badge");
                                    }
                                }
                            }
                        }
                    }
                    // Each group here adds a department traffic vest and both mics, with no heavy
                    // vest entry. The ID list's third pair in each group can vary by top even
                    // though the name is always "Chest Mic".
                    if (topDrawable == 146 || topDrawable == 48 || topDrawable == 36 || topDrawable == 93)
                    {
                        list.Add("LSPD Traffic Vest");
                        list.Add("Shoulder Mic");
                        list.Add("Chest Mic");
                    }
                    else if ((topDrawable == 140) | (topDrawable == 90))
                    {
                        list.Add("LSSD Traffic Vest");
                        list.Add("Shoulder Mic");
                        list.Add("Chest Mic");
                    }
                    else if ((topDrawable == 110) | (topDrawable == 91))
                    {
                        list.Add("BCSO Traffic Vest");
                        list.Add("Shoulder Mic");
                        list.Add("Chest Mic");
                    }
                    else if ((topDrawable == 25) | (topDrawable == 33))
                    {
                        list.Add("SAHP Traffic Vest");
                        list.Add("Shoulder Mic");
                        list.Add("Chest Mic");
                    }
                    // These are the remaining mic tops. None of them is in the traffic-vest groups
                    // above, so the mics are added at most once.
                    if (topDrawable == 40 || topDrawable == 38 || topDrawable == 84 || topDrawable == 16 || topDrawable == 31 || topDrawable == 85 || topDrawable == 89)
                    {
                        list.Add("Shoulder Mic");
                        list.Add("Chest Mic");
                    }
                }
            }
            // The order of this list must match GetExtraIDList. Adding or moving one entry here
            // without the same change there shifts every later pairing by one.
            return list;
        }

        /// <summary>
        /// Returns the pair strings in the same order as GetExtraNameList's names, using a copy of
        /// the same branch tree. One name can map to different pairs depending on the branch. For
        /// example, "Sheriff Vest" is "4:2" for the sheriff tops but "5:2" for top 35 with texture
        /// 4.
        /// </summary>
        public static List<object> GetExtraIDList()
        {
            // The outfit is read again here rather than shared with GetExtraNameList. If it
            // changes between the two calls, the lists can differ in length and stop lining up.
            int armorDrawable = NativeFunction.CallByName<int>("GET_PED_DRAWABLE_VARIATION", Game.LocalPlayer.Character, 9);
            int topDrawable = NativeFunction.CallByName<int>("GET_PED_DRAWABLE_VARIATION", Game.LocalPlayer.Character, 11);
            int topTexture = NativeFunction.CallByName<int>("GET_PED_TEXTURE_VARIATION", Game.LocalPlayer.Character, 11);
            int undershirtDrawable = NativeFunction.CallByName<int>("GET_PED_DRAWABLE_VARIATION", Game.LocalPlayer.Character, 8);
            int undershirtTexture = NativeFunction.CallByName<int>("GET_PED_TEXTURE_VARIATION", Game.LocalPlayer.Character, 8);
            int accessoryDrawable = NativeFunction.CallByName<int>("GET_PED_DRAWABLE_VARIATION", Game.LocalPlayer.Character, 7);
            int gender = gender_index;
            List<object> list = new List<object>();
            // This is the partner of "None" at index 0, added before any gate just as in the name
            // list.
            list.Add("0:0");
            if (gender == 0)
            {
                // This is the same ten-drawable blocklist as in the name list, and the two must
                // change together.
                if (armorDrawable != 6 && armorDrawable != 7 && armorDrawable != 8 && armorDrawable != 9 && armorDrawable != 15 && armorDrawable != 16 && armorDrawable != 25 && armorDrawable != 27 && armorDrawable != 31 && armorDrawable != 32)
                {
                    if ((topDrawable == 51) & (topTexture == 2))
                    {
                        // These are five pairs for the five PIA names. "12:4" also appears later
                        // for top 98's "PIA Heavy Vest", matching the name used there.
                        list.Add("12:4");
                        list.Add("22:1");
                        list.Add("22:5");
                        list.Add("20:2");
                        list.Add("20:7");
                    }
                    else if (topDrawable == 46)
                    {
                        list.Add("11:0");
                        list.Add("11:1");
                    }
                    else
                    {
                        if (topDrawable == 149 || topDrawable == 118 || topDrawable == 102 || topDrawable == 31 || topDrawable == 93 || topDrawable == 81 || topDrawable == 18 || topDrawable == 32 || topDrawable == 97 || topDrawable == 30 || topDrawable == 29)
                        {
                            list.Add("4:4");
                        }
                        else
                        {
                            if (topDrawable == 75 || topDrawable == 74 || topDrawable == 94 || topDrawable == 100 || topDrawable == 183 || topDrawable == 133)
                            {
                                // "4:2" pairs with "Sheriff Vest" here and with "Sheriff Light
                                // Vest" in the other tree, just as "4:4" serves both light police
                                // vests.
                                list.Add("4:2");
                                if (topDrawable == 133)
                                {
                                    // These are the same two pairs that the BCSO belt badges get
                                    // inside the full 18-entry belt run below.
                                    list.Add("23:0");
                                    list.Add("23:4");
                                }
                            }
                            else if (topDrawable == 35 & undershirtDrawable != 65)
                            {
                                if (topTexture == 0)
                                {
                                    // The FIB neck pairs "20:0", "20:5" and "21:3" are the same
                                    // ones those names get in the full neck run below, so one name
                                    // keeps one pair across these two branches.
                                    list.Add("5:3");
                                    list.Add("20:0");
                                    list.Add("20:5");
                                    list.Add("21:3");
                                }
                                else if (topTexture == 1)
                                {
                                    list.Add("5:1");
                                    list.Add("20:1");
                                    list.Add("21:0");
                                }
                                else if (topTexture == 2)
                                {
                                    list.Add("5:4");
                                    list.Add("20:3");
                                    list.Add("20:8");
                                    list.Add("21:4");
                                }
                                else if (topTexture == 3)
                                {
                                    list.Add("20:2");
                                    list.Add("20:7");
                                    list.Add("21:5");
                                }
                                else if (topTexture == 4)
                                {
                                    list.Add("5:2");
                                    list.Add("21:1");
                                }
                                else if (topTexture == 5)
                                {
                                    list.Add("5:1");
                                    list.Add("21:7");
                                }
                            }
                            else if (((topDrawable == 3) | (undershirtDrawable == 10 | undershirtDrawable == 11 | undershirtDrawable == 13)) || ((undershirtDrawable == 41 & undershirtTexture != 3) && topDrawable != 10))
                            {
                                // These are 18 pairs for the 18 belt badges, in the same order as
                                // the names.
                                list.Add("24:0");
                                list.Add("23:1");
                                list.Add("23:5");
                                list.Add("23:0");
                                list.Add("23:4");
                                list.Add("23:2");
                                list.Add("23:6");
                                list.Add("23:3");
                                list.Add("23:7");
                                list.Add("22:0");
                                list.Add("22:4");
                                list.Add("22:1");
                                list.Add("22:5");
                                list.Add("22:2");
                                list.Add("22:6");
                                list.Add("22:3");
                                list.Add("22:7");
                                list.Add("22:8");
                                // This is the same neck-badge gate as in the name list. Undershirt
                                // 41 never passes it, so that route keeps only the 18 belt pairs.
                                if (undershirtDrawable != 80 && accessoryDrawable != 38 && accessoryDrawable != 10 && accessoryDrawable != 12 && undershirtDrawable != 41)
                                {
                                    // These are 27 pairs for the 27 neck badges, matching the name
                                    // list entry by entry.
                                    list.Add("20:1");
                                    list.Add("17:1");
                                    list.Add("17:5");
                                    list.Add("17:0");
                                    list.Add("17:4");
                                    list.Add("17:2");
                                    list.Add("17:6");
                                    list.Add("17:3");
                                    list.Add("17:7");
                                    list.Add("20:0");
                                    list.Add("20:5");
                                    list.Add("20:2");
                                    list.Add("20:7");
                                    list.Add("20:3");
                                    list.Add("20:8");
                                    list.Add("20:4");
                                    list.Add("20:9");
                                    list.Add("20:6");
                                    list.Add("21:0");
                                    list.Add("21:1");
                                    list.Add("21:2");
                                    list.Add("21:3");
                                    list.Add("21:4");
                                    list.Add("21:5");
                                    list.Add("21:6");
                                    list.Add("21:7");
                                    list.Add("21:8");
                                }
                            }
                        }
                    }
                    // The second block mirrors the name list. Top 46 adds one traffic-vest pair.
                    if (topDrawable == 46)
                    {
                        list.Add("10:4");
                    }
                    else
                    {
                        if (topDrawable == 149 || topDrawable == 102 || topDrawable == 18)
                        {
                            // These are the heavy vest and traffic vest pairs, then "13:0" and
                            // "14:0" for the two mics. Those two mic pairs are the same in every
                            // group of this tree.
                            list.Add("12:3");
                            list.Add("10:0");
                            list.Add("13:0");
                            list.Add("14:0");
                        }
                        else if ((topDrawable == 75) | (topDrawable == 100))
                        {
                            list.Add("12:2");
                            list.Add("10:1");
                            list.Add("13:0");
                            list.Add("14:0");
                        }
                        else if ((topDrawable == 74) | (topDrawable == 183))
                        {
                            list.Add("12:1");
                            list.Add("10:3");
                            list.Add("13:0");
                            list.Add("14:0");
                        }
                        else if ((topDrawable == 118) | (topDrawable == 31))
                        {
                            list.Add("12:0");
                            list.Add("10:2");
                            list.Add("13:0");
                            list.Add("14:0");
                        }
                        else if (topDrawable == 98)
                        {
                            list.Add("12:4");
                            list.Add("13:0");
                            list.Add("14:0");
                        }
                        else if ((topDrawable == 143) | (topDrawable == 52))
                        {
                            // Traffic-vest-only tops add one "18:x" pair here and get their mic
                            // pairs from the third block.
                            list.Add("18:0");
                        }
                        else if (topDrawable == 150)
                        {
                            list.Add("18:1");
                        }
                        else if (topDrawable == 24)
                        {
                            list.Add("18:3");
                        }
                        else if (topDrawable == 26)
                        {
                            list.Add("18:2");
                        }
                    }
                    // The condition is the same as the name list's third block and adds the same
                    // two mic pairs.
                    if (topDrawable == 93 || topDrawable == 94 || topDrawable == 143 || topDrawable == 52 || topDrawable == 81 || topDrawable == 101 || topDrawable == 150 || topDrawable == 32 || topDrawable == 97 || topDrawable == 30 || topDrawable == 29 || topDrawable == 24 || topDrawable == 26 || topDrawable == 80)
                    {
                        list.Add("13:0");
                        list.Add("14:0");
                    }
                }
            }
            else
            {
                // This is the second tree's blocklist and must match the name list's five
                // drawables.
                if (armorDrawable != 6 && armorDrawable != 17 && armorDrawable != 18 && armorDrawable != 27 && armorDrawable != 29)
                {
                    if ((topDrawable == 73) & (topTexture == 0))
                    {
                        // These are three pairs for PIA Vest and the two PIA belt badges.
                        list.Add("7:3");
                        list.Add("24:1");
                        list.Add("24:5");
                    }
                    else
                    {
                        if (topDrawable == 146 || topDrawable == 48 || topDrawable == 25 || topDrawable == 40 || topDrawable == 16 || topDrawable == 31 || topDrawable == 36 || topDrawable == 93 || topDrawable == 33)
                        {
                            list.Add("4:4");
                        }
                        else
                        {
                            if (topDrawable == 140 || topDrawable == 110 || topDrawable == 90 || topDrawable == 91)
                            {
                                list.Add("4:2");
                            }
                            else
                            {
                                if (undershirtDrawable == 64 || undershirtDrawable == 24 || undershirtDrawable == 39 || undershirtDrawable == 4 || topDrawable == 27 || topDrawable == 14)
                                {
                                    // These 18 belt pairs use different numbers from the
                                    // gender_index 0 tree for the same names. Only the order, kept
                                    // in step with the name list, ties them together.
                                    list.Add("26:0");
                                    list.Add("25:1");
                                    list.Add("25:5");
                                    list.Add("25:0");
                                    list.Add("25:4");
                                    list.Add("25:2");
                                    list.Add("25:6");
                                    list.Add("25:3");
                                    list.Add("25:7");
                                    list.Add("24:0");
                                    list.Add("24:4");
                                    list.Add("24:1");
                                    list.Add("24:5");
                                    list.Add("24:2");
                                    list.Add("24:6");
                                    list.Add("24:3");
                                    list.Add("24:7");
                                    list.Add("24:8");
                                    if (undershirtDrawable != 4 && topDrawable != 27 && undershirtDrawable != 24)
                                    {
                                        // This mirrors the name list's split: one pair first, then
                                        // the eight that top 24 skips, then 18 more, so top 24
                                        // again ends with 19 neck pairs.
                                        list.Add("23:1");
                                        if (topDrawable != 24)
                                        {
                                            list.Add("21:1");
                                            list.Add("21:5");
                                            list.Add("21:0");
                                            list.Add("21:4");
                                            list.Add("21:2");
                                            list.Add("21:6");
                                            list.Add("21:3");
                                            list.Add("21:7");
                                        }
                                        list.Add("23:0");
                                        list.Add("23:5");
                                        list.Add("23:2");
                                        list.Add("23:7");
                                        list.Add("23:3");
                                        list.Add("23:8");
                                        list.Add("23:4");
                                        list.Add("23:9");
                                        list.Add("23:6");
                                        list.Add("20:0");
                                        list.Add("20:1");
                                        list.Add("20:2");
                                        list.Add("20:3");
                                        list.Add("20:4");
                                        list.Add("20:5");
                                        list.Add("20:6");
                                        list.Add("20:7");
                                        list.Add("20:8");
                                    }
                                }
                            }
                        }
                    }
                    // The pairs are added in the order traffic vest, shoulder mic, chest mic. The
                    // chest-mic pair depends on the top: 93 gives "1:0", and 146, 48 or 36 give
                    // "2:0".
                    if (topDrawable == 146 || topDrawable == 48 || topDrawable == 36 || topDrawable == 93)
                    {
                        list.Add("19:0");
                        list.Add("14:0");
                        if (topDrawable == 93)
                            list.Add("1:0");
                        else
                            list.Add("2:0");
                    }
                    else if ((topDrawable == 140) | (topDrawable == 90))
                    {
                        // For this group, top 90 gives "1:3" as the third pair and top 140 gives
                        // "2:2".
                        list.Add("19:1");
                        list.Add("14:0");
                        if (topDrawable == 90)
                            list.Add("1:3");
                        else
                            list.Add("2:2");
                    }
                    else if ((topDrawable == 110) | (topDrawable == 91))
                    {
                        // Both tops in this group share the same three pairs.
                        list.Add("19:3");
                        list.Add("14:0");
                        list.Add("2:1");
                    }
                    else if ((topDrawable == 25) | (topDrawable == 33))
                    {
                        list.Add("19:2");
                        list.Add("14:0");
                        list.Add("1:3");
                    }
                    // "14:0" is added first, then the chest-mic pair by top. Tops 16 and 31 give
                    // "2:0"; 84, 85, 40 and 89 give "1:0"; only 38 remains for "2:2".
                    if (topDrawable == 40 || topDrawable == 38 || topDrawable == 84 || topDrawable == 16 || topDrawable == 31 || topDrawable == 85 || topDrawable == 89)
                    {
                        list.Add("14:0");
                        if (topDrawable == 16 || topDrawable == 31)
                            list.Add("2:0");
                        else if (topDrawable == 84 || topDrawable == 85 || topDrawable == 40 || topDrawable == 89)
                            list.Add("1:0");
                        else
                            list.Add("2:2");
                    }
                }
            }
            // Each branch here adds as many pairs as the matching branch in GetExtraNameList adds
            // names, so both lists come out the same length for the same outfit.
            return list;
        }
    }
}
