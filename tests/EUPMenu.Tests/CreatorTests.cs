using System.Collections.Generic;
using System.Linq;
using Rage;
using Xunit;

namespace EUPMenu.Tests
{
    public class CreatorTests
    {
        const string Ped = "(Ped:0x705E61F2, ";

        // Into Create Character (the cursor opens on it while there is no character), on its first
        // item: Name, Sex, Heritage, Features, Appearance.
        static string RunCreator(GameRun run, params string[] input) => run.Run(new[] { "F7", "Return", "Return", "wait 3" }.Concat(input).ToArray());

        [Fact]
        public void TheCreatorsChoicesAreSavedAndShownWhenTheCharacterIsEdited()
        {
            var run = new GameRun();
            string output = RunCreator(run, "Return", "type Alice", "wait 3",
                "Down", "", "Down", "Return", "Right", "Down", "", "Down", "Right", "Back",
                "Down", "Return", "hold NumPad8 3", "Back",
                "Down", "Return", "Right", "NumPad6", "Down", "Right", "hold Space+NumPad4 2",
                "Down", "", "Down", "", "Down", "", "Up", "", "Up", "", "Up", "", "Up", "", "Up", "", "Up", "Right", "Down", "Right", "Back",
                "Down", "", "Down", "Return", "wait 3");

            Assert.Contains("[native] SET_PED_HEAD_BLEND_DATA" + Ped + "1, 0, 0, 1, 0, 0, 0.51, 0.5, 0, false)", output);
            Assert.Contains("[native] SET_PED_FACE_FEATURE" + Ped + "6, -0.03)", output);
            Assert.Contains("[native] SET_PED_COMPONENT_VARIATION" + Ped + "2, 1, 0, 0)", output);
            Assert.Contains("[native] _SET_PED_HAIR_COLOR" + Ped + "1, 1)", output);
            Assert.Contains("[native] SET_PED_HEAD_OVERLAY" + Ped + "2, 0, 0.99)", output);
            Assert.Contains("[native] SET_AMBIENT_VOICE_NAME" + Ped + "\"A_M_Y_BUSINESS_01_WHITE_FULL_01\")", output);
            Assert.Contains("[native] SET_PED_MOVEMENT_CLIPSET" + Ped + "\"move_m@confident\", 1)", output);
            string[] ini = run.File("Plugins/EUP/characters.ini").Split('\n');
            foreach (string line in new[] { "Parent1=1", "Parent2=0", "Shape=51", "Skin=50", "BrowHeight=-3", "HairStyle=1", "HairColor=1", "HairHighlightColor=255", "Eyebrow=0", "EyebrowOpacity=99", "Beard=255", "SkinBlemishes=255", "Voice=A_M_Y_BUSINESS_01_WHITE_FULL_01", "Walkstyle=move_m@confident" })
                Assert.Contains(line, ini);

            // Alice, then Edit Character: Heritage and Appearance.
            output = run.Run("F7", "Return", "Return", "wait 3", "Down", "", "Down", "Return",
                "Down", "", "Down", "Return", "Back", "Down", "", "Down", "Return", "wait 2");

            foreach (string item in new[] { "> Parent 1: < 1 >", "  Resemblance: < 51 >", "> Hair: < 1 >", "  Eyebrows: < 0 >", "  Facial Hair: < None >", "  Voice: < 1 >", "  Walk Style: < 1 >" })
                Assert.Contains("[menu] " + item, output);
            Assert.DoesNotContain("[exception]", output);
        }

        [Fact]
        public void AFeatureStopsAtMinusOneAndOne()
        {
            string output = RunCreator(new GameRun(), "Down", "", "Down", "", "Down", "Return", "hold NumPad8 110", "hold NumPad2 210");

            Assert.Contains("SET_PED_FACE_FEATURE" + Ped + "6, -1)", output);
            Assert.Contains("SET_PED_FACE_FEATURE" + Ped + "6, 1)", output);
            Assert.DoesNotContain("6, -1.01)", output);
            Assert.DoesNotContain("6, 1.01)", output);
        }

        [Fact]
        public void HairColoursWrapAndHighlightsAreTheHairColourUntilTurnedOn()
        {
            string output = RunCreator(new GameRun(), "Down", "", "Down", "", "Down", "", "Down", "Return",
                "NumPad4", "", "NumPad6", "", "NumPad4+NumPad6", "", "Space+NumPad4");

            // 0 steps back to 47 and on to 0; turning highlights on copies the colour itself,
            // and Space steps the highlight alone.
            string[] colours = output.Split('\n').Where(l => l.StartsWith("[native] _SET_PED_HAIR_COLOR")).Select(l => l.Substring(45).Trim()).ToArray();
            Assert.Equal(new[] { "0, 0)", "47, 47)", "0, 0)", "0, 47)" }, colours.Where((c, i) => i == 0 || c != colours[i - 1]));
        }

        [Fact]
        public void TheAppearanceMenuHoldsTheListsOfThePlayersSex()
        {
            string output = RunCreator(new GameRun(), "Down", "Right", "wait 3", "Down", "", "Down", "", "Down", "Return");

            Assert.Contains("[menu]   Blush: < None >", output);
            Assert.DoesNotContain("Facial Hair", output);
            Assert.DoesNotContain("Chest Hair", output);
        }

        [Fact]
        public void SetFaceAndGetFaceGiveBackTheSameFace()
        {
            var male = new List<string> { "Male", "3", "7", "25", "80", "-100", "100", "-37", "12", "0", "55", "-5", "99", "1", "-1", "20", "-20", "45", "-45", "70", "-70", "33", "-33", "8",
                "5", "12", "30", "4", "6", "75", "10", "2", "50", "3", "9", "25", "7", "40", "2", "60", "255", "100", "11", "35", "1", "15", "4", "9", "80", "2", "3", "45", "1", "5", "65",
                "A_M_M_BUSINESS_01_BLACK_FULL_01", "move_m@business@a" };
            var female = male.Select(x => x == "Male" ? "Female" : x == "30" ? "255" : x).Take(55).Concat(new[] { "A_F_Y_TOURIST_01_WHITE_FULL_01", "" }).ToList();

            foreach (List<string> face in new[] { male, female })
            {
                Game.LocalPlayer.Model = (Model)(face[0] == "Male" ? 0x705E61F2u : 0x9C9EFFD8u);
                Functions.SetFace(Game.LocalPlayer.Character, face);
                Assert.Equal(face, Functions.GetFace(Game.LocalPlayer.Character));
            }
        }
    }
}
