/*
 * Builds two lists that describe the badge choices for the player's current torso, which is ped
 * component 11, and for the value of EUPMenuScript.gender_index. GetBadgeNameList returns display
 * names and GetBadgeIDList returns encoded entries. Both methods read the torso drawable and
 * texture at the moment they are called and pick a branch with the same switch structure: a gender
 * test, then the drawable number, then sometimes the texture number. For every branch where
 * GetBadgeIDList adds entries, both lists have the same length, so a position in one list can be
 * matched to the same position in the other. Where the ID method adds nothing, it returns an empty
 * list, while the name list still holds at least "None". That happens for an unlisted drawable, or
 * for an unlisted texture of drawables 190/193/200 or 31/32. The torso has to stay unchanged
 * between the two calls for the lists to describe the same outfit.
 */
using System.Collections.Generic;
using System.Resources;
using Rage;
using Rage.Native;
using RAGENativeUI;

namespace EUPMenu
{
    internal sealed partial class EUPMenuScript
    {
        /// <summary>
        /// This creates the list of badge names that matches the current torso drawable and texture.
        /// </summary>
        /// <returns></returns>
        public static List<object> GetBadgeNameList()
        {
            // Drawable and texture of the torso component (11).
            int id;
            int tid;

            // Two separate GetDrawable calls give the model and texture numbers. The model number
            // picks the switch case, and the texture number picks the sub-branch for drawables
            // 190, 193 and 200 only.
            id = PedExtensions.GetDrawable(Globals.PlayerPed, 11).Model;
            tid = PedExtensions.GetDrawable(Globals.PlayerPed, 11).Texture;

            // Only zero selects the first switch. Every other value, including negative ones,
            // falls to the else switch, whose drawable numbers form their own set. Drawable 31
            // appears in both switches with different rank lists.
            int gender_id = EUPMenuScript.gender_index;
            List<object> badgeNameList = new List<object>();
            // "None" is added first so it holds position 0. In most branches it lines up with a
            // ":10:0:0" entry in GetBadgeIDList. The branches that call Clear (101/102, 99/100 and
            // 93) remove it, and their ID lists also have no ":10:0:0" entry, so the counts still
            // match.
            badgeNameList.Add("None");

            if (gender_id == 0)
            {
                // A drawable with no case here leaves the returned list as just "None".
                switch (id)
                {
                    case 200:
                    case 193:
                    case 190:
                        // Textures 0 and 1 share one rank list, and textures 2 and 4 each get
                        // their own. Any other texture, such as 3, adds nothing, so the list stays
                        // as "None" alone.
                        if ((tid == 0) || (tid == 1))
                        {
                            // Thirteen names plus "None" make 14, the same count GetBadgeIDList
                            // builds for textures 0 and 1 of these three drawables.
                            badgeNameList.Add("Officer III");
                            badgeNameList.Add("Officer III+1");
                            badgeNameList.Add("Sergeant I");
                            badgeNameList.Add("Sergeant II");
                            badgeNameList.Add("Detective I");
                            badgeNameList.Add("Detective II");
                            badgeNameList.Add("Detective III");
                            badgeNameList.Add("Lieutenant");
                            badgeNameList.Add("Captain");
                            badgeNameList.Add("Commander");
                            badgeNameList.Add("Deputy Chief");
                            badgeNameList.Add("Assistant Chief");
                            badgeNameList.Add("Chief");
                        }
                        else if (tid == 2)
                        {
                            // Ten names plus "None" make 11, matching the eleven ID entries for
                            // texture 2.
                            badgeNameList.Add("Deputy II");
                            badgeNameList.Add("Deputy III");
                            badgeNameList.Add("Sergeant");
                            badgeNameList.Add("Lieutenant");
                            badgeNameList.Add("Captain");
                            badgeNameList.Add("Commander");
                            badgeNameList.Add("Division Chief");
                            badgeNameList.Add("Assistant Sheriff");
                            badgeNameList.Add("Undersheriff");
                            badgeNameList.Add("Sheriff");
                        }
                        else if (tid == 4)
                        {
                            // Eight names plus "None" make 9, matching the nine ID entries for
                            // texture 4.
                            badgeNameList.Add("Sergeant");
                            badgeNameList.Add("Lieutenant");
                            badgeNameList.Add("Captain");
                            badgeNameList.Add("Assistant Chief");
                            badgeNameList.Add("Chief");
                            badgeNameList.Add("Assistant Commissioner");
                            badgeNameList.Add("Deputy Comissioner");
                            badgeNameList.Add("Comissioner");
                        }
                        break;
                    // These names do not depend on the texture. GetBadgeIDList, though, only adds
                    // entries for textures 0 to 7 of drawables 31 and 32, four entries in each
                    // range.
                    case 32:
                    case 31:
                        badgeNameList.Add("Sergeant");
                        badgeNameList.Add("Lieutenant");
                        badgeNameList.Add("Captain");
                        break;
                    // With "None" this gives eight names. The ID list for drawable 154 has eight
                    // torso-texture entries (0 to 7) and no ":10:0:0", so position 0 pairs "None"
                    // with torso texture 0.
                    case 154:
                        badgeNameList.Add("Officer III");
                        badgeNameList.Add("Officer III+1");
                        badgeNameList.Add("Sergeant I");
                        badgeNameList.Add("Sergeant II");
                        badgeNameList.Add("Detective I");
                        badgeNameList.Add("Detective II");
                        badgeNameList.Add("Detective III");
                        break;
                    case 101:
                    case 102:
                        // Clear removes "None", so position 0 becomes "Officer III".
                        // GetBadgeIDList gives these drawables four entries with no ":10:0:0"
                        // entry.
                        badgeNameList.Clear();
                        badgeNameList.Add("Officer III");
                        badgeNameList.Add("Officer III+1");
                        badgeNameList.Add("Sergeant I");
                        badgeNameList.Add("Lieutenant");
                        break;
                    case 100:
                    case 99:
                        // As with 101/102, "None" is removed. The five names match the five ID
                        // entries built for drawables 99 and 100.
                        badgeNameList.Clear();
                        badgeNameList.Add("Deputy II");
                        badgeNameList.Add("Deputy III");
                        badgeNameList.Add("Sergeant");
                        badgeNameList.Add("Lieutenant");
                        badgeNameList.Add("Captain");
                        break;
                    // Five names plus "None" make six, matching the six ID entries for drawable
                    // 183.
                    case 183:
                        badgeNameList.Add("Senior Deputy");
                        badgeNameList.Add("Sergeant");
                        badgeNameList.Add("Captain");
                        badgeNameList.Add("Commander");
                        badgeNameList.Add("Sheriff");
                        break;
                    // Each mourning variant follows its base rank, giving twelve entries with
                    // "None". GetBadgeIDList lists torso textures in the order 0, 1, 8, 2, 9, 3,
                    // 11, 4, 5, 6, 7, 12. So, for example, position 2 holds "Senior Deputy
                    // (Mourning)" here and texture 8 there, and position 10 holds "Sheriff" and
                    // texture 7.
                    case 24:
                        badgeNameList.Add("Senior Deputy");
                        badgeNameList.Add("Senior Deputy (Mourning)");
                        badgeNameList.Add("Sergeant");
                        badgeNameList.Add("Sergeant (Mourning)");
                        badgeNameList.Add("Captain");
                        badgeNameList.Add("Captain (Mourning)");
                        badgeNameList.Add("Commander");
                        badgeNameList.Add("Assistant Sheriff");
                        badgeNameList.Add("Undersheriff");
                        badgeNameList.Add("Sheriff");
                        badgeNameList.Add("Sheriff (Mourning)");
                        break;
                }
            }
            else
            {
                // This switch is used for every non-zero gender value. Its drawable numbers are
                // matched only here, so case 31 below gives a different list from case 31 in the
                // zero-gender switch.
                switch (id)
                {
                    // Thirteen names plus "None" make 14, matching GetBadgeIDList case 146.
                    case 146:
                        badgeNameList.Add("Officer III");
                        badgeNameList.Add("Officer III+1");
                        badgeNameList.Add("Sergeant I");
                        badgeNameList.Add("Sergeant II");
                        badgeNameList.Add("Detective I");
                        badgeNameList.Add("Detective II");
                        badgeNameList.Add("Detective III");
                        badgeNameList.Add("Lieutenant");
                        badgeNameList.Add("Captain");
                        badgeNameList.Add("Commander");
                        badgeNameList.Add("Deputy Chief");
                        badgeNameList.Add("Assistant Chief");
                        badgeNameList.Add("Chief");
                        break;
                    // Three names plus "None" make four, matching the four ID entries for drawable
                    // 36.
                    case 36:
                        badgeNameList.Add("Sergeant");
                        badgeNameList.Add("Lieutenant");
                        badgeNameList.Add("Captain");
                        break;
                    // Cleared like 101/102 in the other switch. The ID case for 93 has four
                    // entries and starts at ":10:7:0" instead of ":10:0:0".
                    case 93:
                        badgeNameList.Clear();
                        badgeNameList.Add("Officer III");
                        badgeNameList.Add("Officer III+1");
                        badgeNameList.Add("Sergeant I");
                        badgeNameList.Add("Lieutenant");
                        break;
                    // Seven names plus "None" make eight. The ID case for 151 uses torso textures
                    // 0 to 7, so "None" pairs with texture 0.
                    case 151:
                        badgeNameList.Add("Officer III");
                        badgeNameList.Add("Officer III+1");
                        badgeNameList.Add("Sergeant I");
                        badgeNameList.Add("Sergeant II");
                        badgeNameList.Add("Detective I");
                        badgeNameList.Add("Detective II");
                        badgeNameList.Add("Detective III");
                        break;
                    // Ten names plus "None" make 11, matching the eleven ID entries for drawable
                    // 140.
                    case 140:
                        badgeNameList.Add("Deputy II");
                        badgeNameList.Add("Deputy III");
                        badgeNameList.Add("Sergeant");
                        badgeNameList.Add("Lieutenant");
                        badgeNameList.Add("Captain");
                        badgeNameList.Add("Commander");
                        badgeNameList.Add("Division Chief");
                        badgeNameList.Add("Assistant Sheriff");
                        badgeNameList.Add("Undersheriff");
                        badgeNameList.Add("Sheriff");
                        break;
                    // Four names plus "None" make five, matching drawable 90 in GetBadgeIDList.
                    case 90:
                        badgeNameList.Add("Deputy III");
                        badgeNameList.Add("Sergeant");
                        badgeNameList.Add("Lieutenant");
                        badgeNameList.Add("Captain");
                        break;

                    // Seven names plus "None" make eight, matching the eight ID entries for
                    // drawable 110.
                    case 110:
                        badgeNameList.Add("Senior Deputy");
                        badgeNameList.Add("Sergeant");
                        badgeNameList.Add("Captain");
                        badgeNameList.Add("Commander");
                        badgeNameList.Add("Assistant Sheriff");
                        badgeNameList.Add("Undersheriff");
                        badgeNameList.Add("Sheriff");
                        break;
                    // Four names plus "None" make five, matching drawable 91's five ID entries.
                    case 91:
                        badgeNameList.Add("Senior Deputy");
                        badgeNameList.Add("Sergeant");
                        badgeNameList.Add("Captain");
                        badgeNameList.Add("Commander");
                        break;
                    // Eight names plus "None" make nine, matching the nine ID entries for drawable
                    // 25.
                    case 25:
                        badgeNameList.Add("Sergeant");
                        badgeNameList.Add("Lieutenant");
                        badgeNameList.Add("Captain");
                        badgeNameList.Add("Assistant Chief");
                        badgeNameList.Add("Chief");
                        badgeNameList.Add("Assistant Commissioner");
                        badgeNameList.Add("Deputy Comissioner");
                        badgeNameList.Add("Comissioner");
                        break;
                    // Two names plus "None" make three, matching drawable 33's three ID entries.
                    case 33:
                        badgeNameList.Add("Lieutenant");
                        badgeNameList.Add("Captain");
                        break;
                    // Seven names plus "None" make eight, matching the eight ID entries for
                    // drawable 16.
                    case 16:
                        badgeNameList.Add("Officer III");
                        badgeNameList.Add("Sergeant I");
                        badgeNameList.Add("Lieutenant");
                        badgeNameList.Add("Captain");
                        badgeNameList.Add("Deputy Chief");
                        badgeNameList.Add("Assistant Chief");
                        badgeNameList.Add("Chief");
                        break;
                    // Eight names plus "None" make nine, matching the nine ID entries for this
                    // gender's drawable 31.
                    case 31:
                        badgeNameList.Add("Officer III");
                        badgeNameList.Add("Sergeant I");
                        badgeNameList.Add("Sergeant II");
                        badgeNameList.Add("Lieutenant");
                        badgeNameList.Add("Captain");
                        badgeNameList.Add("Deputy Chief");
                        badgeNameList.Add("Assistant Chief");
                        badgeNameList.Add("Chief");
                        break;
                }
            }
            // A new list is built on every call, and it is never empty. Every branch that calls
            // Clear adds names right after.
            return badgeNameList;
        }

        /// <summary>
        /// This returns a list of strings with each value containing the current torso drawable, the current torso
        /// texture, the component ID, the drawable ID and the texture ID of a badge.
        /// </summary>
        /// <returns>A list of strings containing valid badge Model IDs, Texture IDs, Component IDs, and Drawable IDs</returns>
        public static List<object> GetBadgeIDList()
        {
            int id;
            int tid;

            // The torso is read here through native calls on Game.LocalPlayer.Character, not
            // through PedExtensions as in GetBadgeNameList. Both read component 11.
            id = NativeFunction.CallByName<int>("GET_PED_DRAWABLE_VARIATION", Game.LocalPlayer.Character, 11);
            tid = NativeFunction.CallByName<int>("GET_PED_TEXTURE_VARIATION", Game.LocalPlayer.Character, 11);

            // Same rule as in GetBadgeNameList: zero picks the first switch and any other value
            // picks the else switch.
            int gender_id = EUPMenuScript.gender_index;
            // Unlike the name list, this one starts empty. Every entry added below is a string of
            // the form "torsoDrawable:torsoTexture:component:drawable:texture", where the first
            // two fields are always the current torso values read above.
            List<object> badgeList = new List<object>();

            if (gender_id == 0)
            {
                switch (id)
                {
                    case 200:
                    case 193:
                    case 190:
                        // If we find that the current texture id (tid) of the ped is equal to 0 OR 1
                        if ((tid == 0) || (tid == 1))
                        {
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:0:0");
                            // For textures 0 and 1, drawables 200 and 193 take component 10
                            // drawable 12 and drawable 190 takes drawable 15, each at textures 0
                            // to 6, so seven entries either way.
                            if (id == 200 || id == 193)
                            {
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:12:0");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:12:1");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:12:2");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:12:3");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:12:4");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:12:5");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:12:6");
                            }
                            else
                            {
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:15:0");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:15:1");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:15:2");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:15:3");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:15:4");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:15:5");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:15:6");
                            }
                            // Only 200 uses drawable 45, while 193 and 190 both use drawable 44,
                            // at textures 0 to 5. Tracing 193 with texture 1 gives one ":10:0:0"
                            // entry, seven ":10:12:n" entries and six ":10:44:n" entries: 14 in
                            // all, matching the 14 names.
                            if (id == 200)
                            {
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:0");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:1");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:2");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:3");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:4");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:5");
                            }
                            else
                            {
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:44:0");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:44:1");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:44:2");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:44:3");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:44:4");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:44:5");
                            }
                        } // If we find that the current texture id (tid) of the ped is equal to 2
                        else if (tid == 2)
                        {
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:0:0");
                            // For texture 2, 200 and 193 take drawable 11 at textures 0, 2 and 3,
                            // skipping 1. Drawable 190 instead takes three different drawables, 1,
                            // 10 and 2, each at texture 0. Either way this adds three entries.
                            if (id == 200 || id == 193)
                            {
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:11:0");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:11:2");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:11:3");
                            }
                            else
                            {
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:1:0");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:10:0");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:2:0");
                            }
                            // Seven more entries either way. Drawable 200 takes 45:6 to 45:12, and
                            // the others take 44:6 to 44:10 followed by 43:0 and 42:0. That brings
                            // the total to 11, matching the eleven names for texture 2.
                            if (id == 200)
                            {
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:6");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:7");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:8");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:9");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:10");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:11");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:12");
                            }
                            else
                            {
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:44:6");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:44:7");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:44:8");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:44:9");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:44:10");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:43:0");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:42:0");
                            }
                        } // If we find that the current texture id (tid) of the ped is equal to 4
                        else if (tid == 4)
                        {
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:0:0");
                            // Texture 4 differs from texture 2 only in the single entry after
                            // ":10:0:0": 11:5 for 200/193, or 7:0 for 190. The seven entries that
                            // follow are the same as for texture 2, for a total of nine.
                            if (id == 200 || id == 193)
                            {
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:11:5");
                            }
                            else
                            {
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:7:0");
                            }
                            if (id == 200)
                            {
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:6");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:7");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:8");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:9");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:10");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:11");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:45:12");
                            }
                            else
                            {
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:44:6");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:44:7");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:44:8");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:44:9");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:44:10");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:43:0");
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:42:0");
                            }
                        }
                        // Any other texture of these three drawables adds nothing, so the returned
                        // list is empty.
                        break;
                    case 154:
                        // Every component 11 entry in this method repeats the current torso
                        // drawable number, so it changes only the torso texture. Here textures 0
                        // to 7 give eight entries, with no ":10:0:0" entry.
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:154:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:154:1");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:154:2");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:154:3");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:154:4");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:154:5");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:154:6");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:154:7");
                        break;
                    case 101:
                    case 102:
                        // The id test splits the two drawables that share this case. Drawable 101
                        // uses component 10 drawable 12 and drawable 102 uses drawable 15, at
                        // textures 0 to 2. Both then add 44:0, giving four entries to match the
                        // four names left after Clear.
                        if (id == 101)
                        {
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:12:0");
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:12:1");
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:12:2");
                        }
                        else
                        {
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:15:0");
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:15:1");
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:15:2");
                        }
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:44:0");
                        break;
                    case 100:
                    case 99:
                        // Drawable 99 uses drawable 11 at textures 0, 2 and 3. Drawable 100 uses
                        // drawables 1, 10 and 2 at texture 0.
                        if (id == 99)
                        {
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:11:0");
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:11:2");
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:11:3");
                        }
                        else
                        {
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:1:0");
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:10:0");
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:2:0");
                        }
                        // id.ToString() puts the drawable's own number in the component 11 field.
                        // For drawable 100 with texture 0, the two entries are "100:0:11:100:3"
                        // and "100:0:11:100:4", giving five entries in all.
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:" + id.ToString() + ":3");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:" + id.ToString() + ":4");
                        break;
                    case 32:
                    case 31:
                        // If we find that the current texture id (tid) of the ped is between 0 and 3
                        if (tid >= 0 && tid <= 3)
                        {
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:0:0");
                            // Drawable 32 uses component 10 drawable 11 texture 5, and drawable 31
                            // uses drawable 7 texture 0. This is the same pairing that 200/193 and
                            // 190 use for texture 4.
                            if (id == 32)
                            {
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:11:5");
                            }
                            else
                            {
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:7:0");
                            }
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:" + id.ToString() + ":1");
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:" + id.ToString() + ":2");
                        } // If we find that the current texture id (tid) of the ped is between 4 and 7
                        else if (tid >= 4 && tid <= 7)
                        {
                            // Example: drawable 31 with texture 5 gives "31:5:10:0:0",
                            // "31:5:10:7:0", "31:5:11:31:5" and "31:5:11:31:6".
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:0:0");
                            if (id == 32)
                            {
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:11:5");
                            }
                            else
                            {
                                badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:7:0");
                            }
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:" + id.ToString() + ":5");
                            badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:" + id.ToString() + ":6");
                        }
                        break;
                    case 183:
                        // Three component 10 entries, then torso textures 3 to 5, for six entries
                        // matching the six names.
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:0:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:1:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:2:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:" + id.ToString() + ":3");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:" + id.ToString() + ":4");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:" + id.ToString() + ":5");
                        break;
                    case 24:
                        // The textures are listed out of numeric order so that each position lines
                        // up with the name at the same position in GetBadgeNameList case 24. For
                        // example, texture 9 sits at position 4, opposite "Sergeant (Mourning)".
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:24:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:24:1");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:24:8");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:24:2");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:24:9");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:24:3");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:24:11");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:24:4");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:24:5");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:24:6");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:24:7");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:24:12");
                        break;
                }
            }
            else
            {
                // Reached for any non-zero gender value. The drawable numbers here belong to that
                // switch only.
                switch (id)
                {
                    case 146:
                        // Fourteen entries: ":10:0:0", then component 10 drawables 7 and 10 at
                        // several textures, then torso textures 2 to 7.
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:0:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:7:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:10:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:7:1");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:10:1");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:10:2");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:10:3");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:10:4");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:146:2");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:146:3");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:146:4");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:146:5");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:146:6");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:146:7");
                        break;
                    case 36:
                        // Four entries: ":10:0:0", drawable 7 texture 1, and torso textures 2 and
                        // 3.
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:0:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:7:1");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:36:2");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:36:3");
                        break;
                    case 93:
                        // There is no ":10:0:0" entry here, matching the name list for 93, which
                        // was cleared of "None". That gives four entries for four names.
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:7:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:10:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:7:1");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:93:3");
                        break;
                    case 151:
                        // Eight torso textures, 0 to 7, so position 0 pairs with "None" in the
                        // name list.
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:151:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:151:1");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:151:2");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:151:3");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:151:4");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:151:5");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:151:6");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:151:7");
                        break;
                    case 140:
                        // Eleven entries: ":10:0:0", three component 10 entries, then torso
                        // textures 2 to 8.
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:0:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:7:2");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:10:5");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:7:3");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:140:2");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:140:3");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:140:4");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:140:5");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:140:6");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:140:7");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:140:8");
                        break;
                    case 90:
                        // Five entries: ":10:0:0", 10:5, 7:3, and torso textures 3 and 4.
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:0:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:10:5");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:7:3");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:90:3");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:90:4");
                        break;
                    case 110:
                        // Eight entries: three component 10 entries, then torso textures 2 to 6.
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:0:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:2:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:3:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:110:2");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:110:3");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:110:4");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:110:5");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:110:6");
                        break;
                    case 91:
                        // Five entries, using the same three component 10 entries as 110 followed
                        // by torso textures 3 and 4.
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:0:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:2:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:3:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:91:3");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:91:4");
                        break;
                    case 25:
                        // Nine entries: two component 10 entries, then torso textures 1 to 7.
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:0:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:1:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:25:1");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:25:2");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:25:3");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:25:4");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:25:5");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:25:6");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:25:7");
                        break;
                    case 33:
                        // Three entries: ":10:0:0" and torso textures 5 and 6.
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:0:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:33:5");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:33:6");
                        break;
                    case 16:
                        // Eight entries: three component 10 entries, then torso textures 1 to 5.
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:0:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:7:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:7:1");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:16:1");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:16:2");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:16:3");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:16:4");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:16:5");
                        break;
                    case 31:
                        // Nine entries: four component 10 entries, then torso textures 1 to 5.
                        // This case belongs to the non-zero gender switch and does not share
                        // entries with case 31 above.
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:0:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:7:0");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:7:1");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":10:10:1");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:31:1");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:31:2");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:31:3");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:31:4");
                        badgeList.Add(id.ToString() + ":" + tid.ToString() + ":11:31:5");
                        break;
                }
            }
            // The list is empty when no branch added anything. Its entries are strings held as
            // object, in the colon-separated form described above.
            return badgeList;
        }
    }
}
