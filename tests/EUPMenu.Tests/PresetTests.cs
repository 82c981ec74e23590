using System.Linq;
using Xunit;

namespace EUPMenu.Tests
{
    public class PresetTests
    {
        const string Male = "Ped:0x705E61F2", Female = "Ped:0x9C9EFFD8";

        // The first menu header printed after the marker.
        static string NextMenu(string output, string marker)
        {
            string rest = output.Substring(output.IndexOf(marker));
            return rest.Substring(rest.IndexOf("=====")).Split('\n')[0];
        }

        static string Outfit(string name, string addon, string department, string subcategory)
        {
            string text = $"[{name}]\nGender=Male\nCategory={addon}\nCategory2={department}\n" + (subcategory == null ? "" : $"Category3={subcategory}\n");
            foreach (string comp in Configs.comps) text += comp + "=1:1\n";
            foreach (string prop in Configs.props) text += prop + "=0:0\n";
            return text;
        }

        [Fact]
        public void OutfitsOfBothKindsOfDepartmentAndAccessoriesGoOnThePlayer()
        {
            string output = new GameRun().Run("F7", "Down", "Down", "Return",
                "Down", "Return", "Return", "Return", "wait 3", "Back",         // LSSD, Class C, Tan, back
                "Back", "Up", "Return", "Return", "Down", "Return", "wait 3",   // LSPD, Class A, Class B
                "Back", "Back", "Down", "Down", "Return",                        // accessories
                "Down", "Right", "Left", "Down", "Right", "Down", "Right", "Down", "Right", "wait 3");

            Assert.Equal("===== SUBCATEGORIES =====", NextMenu(output, "[menu] > LSSD Class C Tan [Race]"));
            // Class A: its ten components and four props, the file's values less one.
            Assert.Contains(string.Join("\n", new[] { "1, 0, 0", "3, 4, 0", "4, 10, 0", "5, 0, 0", "6, 10, 0", "7, 8, 0", "8, 14, 0", "9, 0, 0", "10, 0, 0", "11, 13, 0" }
                .Select(x => $"[native] SET_PED_COMPONENT_VARIATION({Male}, {x}, 0)")
                .Concat(new[] { 0, 1, 2, 6 }.Select(x => $"[native] CLEAR_PED_PROP({Male}, {x})"))), output);
            Assert.Contains($"SET_PED_PROP_INDEX({Male}, 0, 2, 0, true)", output);
            Assert.Contains("[menu]   LSPD Class A\n[menu] > LSPD Class B [Race]", output);
            Assert.Single(output.Split('\n'), x => x.StartsWith("[model]"));
            // Hat on, the first entry clears it, a mask; badges and extras of the worn top 32.
            Assert.Contains($"[native] SET_PED_PROP_INDEX({Male}, 0, 9, 0, 0)\n[menu] ===== ACCESSORIES", output);
            Assert.Contains($"[native] CLEAR_PED_PROP({Male}, 0)\n[menu] ===== ACCESSORIES", output);
            Assert.Contains($"SET_PED_COMPONENT_VARIATION({Male}, 1, 35, 0, 0)", output);
            Assert.Contains("[menu] > Badges: < Sergeant >", output);
            Assert.Contains("[menu] > Extras: < Police Light Vest >", output);
            Assert.DoesNotContain("[exception]", output);
        }

        [Fact]
        public void ADepartmentWithASubcategoryInItsAddonOpensTheSubcategories()
        {
            var run = new GameRun();
            string lo = "EUP - Law & Order", sr = "EUP - Serve & Rescue";
            run.Write("Plugins/EUP/presetoutfits.ini", Outfit("X1", lo, "X", null) + Outfit("Y1", lo, "Y", null) + Outfit("Y2", lo, "Y", "Sub")
                + Outfit("Y3", lo, "Y", "Sub") + Outfit("X2", sr, "X", "Other") + Outfit("X3", sr, "X", null));

            string output = run.Run("F7", "Down", "Down", "Return", "Return", "Back", "Down", "Return", "Return", "Back", "Back", "Back", "Down", "Return", "Return");

            Assert.Contains("[menu] > X\n[menu]   Y\n[menu] =====", output);
            Assert.Contains("===== OUTFITS =====\n[menu] > X1\n[menu] =====", output);
            Assert.Contains("===== SUBCATEGORIES =====\n[menu] > Sub\n[menu] =====", output);
            Assert.Contains("===== OUTFITS =====\n[menu] > Y2\n[menu]   Y3\n[menu] =====", output);
            Assert.EndsWith("===== SUBCATEGORIES =====\n[menu] > Other", output.TrimEnd());
        }

        [Fact]
        public void AFemalePresetMakesThePlayerFemaleAndTheAccessoriesFollow()
        {
            string output = new GameRun().Run("F7", "Down", "Down", "Return", "Return", "Return", "wait 3", "Down", "Down", "Return", "wait 3",
                "Back", "Back", "Down", "Down", "Return", "Down", "Right");

            Assert.Contains("[model] 0x9C9EFFD8", output.Substring(output.IndexOf("[model] 0x705E61F2")));
            Assert.Contains($"SET_PED_COMPONENT_VARIATION({Female}, 11, 12, 0, 0)", output);
            Assert.Contains($"[native] SET_PED_PROP_INDEX({Female}, 0, 9, 1, 0)", output);
        }
    }
}
