/*
 * The tests walk the Wardrobe menu through GameRun: they create a character, edit outfit slots,
 * save, rename, delete, and check the [native] calls, the menu lines and the text of wardrobe.ini.
 * ToWardrobe builds the input script that reaches the Wardrobe from the main menu, and Section
 * builds the exact INI text the plugin is expected to write. One GameRun is reused when a test
 * needs the file written in one run to be read by the next.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace EUPMenu.Tests
{
    public class WardrobeTests
    {
        // Characters > Create Character makes the player freemode male; "Female" steps the Sex list.
        static string[] ToWardrobe(bool female, params string[] steps) =>
            new[] { "F7", "Return", "Return", "wait 5" }
            .Concat(female ? new[] { "Down", "Right", "wait 5" } : new string[0])
            .Concat(new[] { "Back", "Back", "Down", "Return" }).Concat(steps).ToArray();

        static string[] Repeat(string key, int times) => Enumerable.Repeat(key, times).ToArray();

        /// <summary>
        /// The slots are written in this fixed order, and each takes the token at the same index in
        /// the space-separated values, so the values must hold exactly 14 tokens or the indexing
        /// throws. For example, "3:1" repeated 14 times sets every slot to 3:1.
        /// </summary>
        static string Section(string name, string gender, string values) =>
            $"[{name}]\nGender={gender}\n" + string.Concat("Hat Glasses Ear Watch Mask Top UpperSkin Decal UnderCoat Pants Shoes Accessories Armor Parachute".Split(' ').Select((slot, i) => $"{slot}={values.Split(' ')[i]}\n"));

        [Fact]
        public void AnOutfitMadeOfWhatThePlayerWearsIsSavedAndPutBackOn()
        {
            var run = new GameRun();
            // The script names the outfit Patrol, moves to Top and steps its drawable and texture,
            // adjusts the hat, types 3 for the shoes, then saves and selects the new outfit.
            string output = run.Run(ToWardrobe(false, new[] { "Return", "Return", "type Patrol", "wait 3" }
                .Concat(Repeat("Down", 6)).Concat(new[] { "Right", "NumPad6", "" })
                .Concat(Repeat("Up", 5)).Concat(new[] { "Right", "Left" })
                .Concat(Repeat("Down", 10)).Concat(new[] { "Return", "type 3", "wait 3" })
                .Concat(Repeat("Down", 4)).Concat(new[] { "Return", "wait 2", "Return", "wait 2" }).ToArray()));

            Assert.Contains("[menu]   No outfits found.\n[menu] > Create Outfit", output);
            Assert.Contains("[native] SET_PED_COMPONENT_VARIATION(Ped:0x705E61F2, 11, 1, 0, 0)", output);
            // The menu counts from 1: Top 2 with texture 2 of 5 is native drawable 1, texture 1,
            // and the file stores it as 2:2.
            Assert.Contains("[menu] > Top: < 2 >", output);
            Assert.Contains("[menu] -- Texture: 2 / 5", output);
            Assert.Contains("[native] CLEAR_PED_PROP(Ped:0x705E61F2, 0)", output);
            Assert.Contains("[native] SET_PED_COMPONENT_VARIATION(Ped:0x705E61F2, 6, 2, 0, 0)", output);
            // The hat is saved as 0:0, which goes with its prop 0 having been cleared. The shoes
            // are saved as 3:1 after typing 3.
            Assert.Equal(Section("Patrol", "Male", "0:0 0:0 0:0 0:0 1:1 2:2 1:1 1:1 1:1 1:1 3:1 1:1 1:1 1:1"), run.File("Plugins/EUP/wardrobe.ini").Replace("\r", ""));
            Assert.Contains("[menu] > Patrol [Clothes]", output);
            // Selecting the outfit puts its top on once more.
            Assert.Equal(2, Regex.Matches(output, @"SET_PED_COMPONENT_VARIATION\(Ped:0x705E61F2, 11, 1, 1, 0\)").Count);
            Assert.DoesNotContain("[exception]", output);
        }

        [Fact]
        public void RenameAndDeleteTouchOnlyTheOutfitOfThePlayersSex()
        {
            var run = new GameRun();
            string male = Section("Patrol", "Male", string.Join(" ", Repeat("3:1", 14)));
            string gala = Section("Gala", "Male", string.Join(" ", Repeat("5:1", 14)));
            string female = Section("Patrol", "Female", string.Join(" ", Repeat("4:2", 14)));
            // The female Patrol sits between two male sections, so a rename or delete that touched
            // the wrong section or the wrong position would change the expected text.
            run.Write("Plugins/EUP/wardrobe.ini", male + "\n" + female + "\n" + gala);

            // Patrol, Create Outfit, Edit Outfit: the female wardrobe only.
            string renamed = run.Run(ToWardrobe(true, "Return", "Down", "Down", "Return", "Return", "type Dusk", "wait 3", "Up", "Return", "wait 2"));

            Assert.Contains("[menu] > Patrol [Clothes]\n[menu]   Create Outfit\n[menu]   Edit Outfit\n", renamed);
            Assert.DoesNotContain("Gala", renamed);
            // Only the female header changes. The male Patrol keeps its name and the male-only
            // Gala never shows to the female player.
            Assert.Equal(male + "\n" + female.Replace("[Patrol]", "[Dusk]") + "\n" + gala, run.File("Plugins/EUP/wardrobe.ini").Replace("\r", ""));

            string deleted = run.Run(ToWardrobe(true, "Return", "Down", "Down", "Return", "Up", "Up", "Return", "Return", "wait 2"));

            Assert.Contains("[menu] -- Are you sure you want to delete this outfit?", deleted);
            Assert.Contains("[menu]   No outfits found.\n[menu] > Create Outfit", deleted);
            // Removing the middle section leaves the blank line on each side, hence two line
            // breaks between the male sections.
            Assert.Equal(male + "\n\n" + gala, run.File("Plugins/EUP/wardrobe.ini").Replace("\r", ""));
        }

        [Fact]
        public void TheTextureKeysWrapRoundTheTexturesOfTheDrawable()
        {
            string output = new GameRun().Run(ToWardrobe(false, new[] { "Return" }.Concat(Repeat("Down", 6)).Concat(new[] { "NumPad4", "", "pad RightShoulder", "" }).ToArray()));

            // NumPad4 steps back from texture 1 and wraps to the last texture, native 4, shown as
            // 5 / 5.
            Assert.Contains("[native] SET_PED_COMPONENT_VARIATION(Ped:0x705E61F2, 11, 0, 4, 0)", output);
            Assert.Contains("[menu] -- Texture: 5 / 5", output);
            // RightShoulder on the pad steps forward from the last texture and wraps to native
            // texture 0.
            Assert.Contains("[native] SET_PED_COMPONENT_VARIATION(Ped:0x705E61F2, 11, 0, 0, 0)", output);
        }

        [Fact]
        public void ANamelessOutfitAndBadDrawablesAreRefused()
        {
            // Saving before a name is refused. Then 41 is typed as a drawable out of range and
            // "abc" as text that is not a number, and each must be refused with its own subtitle.
            string output = new GameRun().Run(ToWardrobe(false, "Return", "Up", "Return", "Up", "Return", "type 41", "wait 2", "Return", "type abc", "wait 2"));

            Assert.Contains("[subtitle] Please set a name for your outfit first.", output);
            Assert.Contains("[subtitle] Input out of bounds. Please try again.", output);
            Assert.Contains("[subtitle] Input is not a number. Please try again.", output);
        }
    }
}
