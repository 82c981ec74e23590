/*
 * Each test drives the plugin through GameRun, which takes the names of the installed packs and
 * DLCs, plays a script of key and pad inputs, and returns a text log whose entries are tagged
 * [help], [menu], [notification], [log] and so on. The tests check start-up: the install and DLC
 * checks, the settings that skip them, the toggle key with and without modifiers, and the file
 * version comparison. Write puts a settings file in place before Run, and the checks read only
 * that log.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace EUPMenu.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheToggleKeyOpensAndClosesTheMainMenu()
        {
            // Down then Up brings the cursor back to Characters, and the second F7 closes the menu
            // again.
            string output = new GameRun().Run("F7", "Down", "Up", "F7");

            Assert.Contains("[help] Press ~b~F7~s~ to open the EUP Menu.", output);
            Assert.Contains("[menu] > Characters", output);
            Assert.Contains("[menu] > Wardrobe", output);
            Assert.Contains("[menu]   EUP - Law & Order", output);
            Assert.Contains("[menu]   EUP - Serve & Rescue", output);
            // TrimEnd drops the trailing line break, so EndsWith tests that the last log entry is
            // the close.
            Assert.EndsWith("[menu] (closed)", output.TrimEnd());
            Assert.DoesNotContain("[exception]", output);
        }

        [Fact]
        public void AFileVersionMustBeAtLeastTheMinimum()
        {
            // The stand-in host carries 0.37.885.6928; a file without a version never passes.
            FileVersionInfo hook = FileVersionInfo.GetVersionInfo(Path.Combine(GameRun.Bin, "RAGEPluginHook.exe"));
            // GetTempFileName creates an empty file with no version resource, which gives the file
            // for the last case.
            string plain = Path.GetTempFileName();

            Assert.True(Functions.IsFileMinimumVersion(hook, "0.37.885.6928"));
            // This passes although its later parts are bigger, because 0.36 is already lower than
            // 0.37, so 999.9999 is never compared.
            Assert.True(Functions.IsFileMinimumVersion(hook, "0.36.999.9999"));
            // A version one above in the last part fails, so an equal version is the only
            // borderline case that passes.
            Assert.False(Functions.IsFileMinimumVersion(hook, "0.37.885.6929"));
            Assert.False(Functions.IsFileMinimumVersion(FileVersionInfo.GetVersionInfo(plain), "0.1"));
        }

        [Fact]
        public void WithoutServeAndRescueItsItemIsDisabled()
        {
            // "sup" is left out. Three Downs go from Characters past Wardrobe and Law & Order to
            // Serve & Rescue, and Return on the disabled item opens nothing.
            string output = new GameRun("eup", "mpheist", "mpexecutive", "mpgunrunning", "mpchristmas2017", "mpheist3").Run("F7", "Down", "Down", "Down", "Return");

            Assert.Contains("[notification] EUP Menu | ~y~Warning | You do not have ~h~EUP - Serve & Rescue~h~~s~ installed.", output);
            Assert.Contains("[menu] > EUP - Serve & Rescue (disabled)", output);
            Assert.Contains("[menu] -- You do not have EUP - Serve & Rescue installed.", output);
            Assert.DoesNotContain("DEPARTMENTS", output);
        }

        [Fact]
        public void WithoutLawAndOrderThereIsNoMenu()
        {
            // "eup" is missing, so the error stops start-up and even F7 shows no menu.
            string output = new GameRun("sup", "mpheist", "mpexecutive", "mpgunrunning", "mpchristmas2017", "mpheist3").Run("F7");

            Assert.Contains("[notification] EUP Menu | ~r~Error | You do not have ~h~EUP - Law & Order~h~~s~ installed.", output);
            Assert.DoesNotContain("[menu]", output);
        }

        [Fact]
        public void AMissingDLCIsNamedAndStopsTheStart()
        {
            // mpgunrunning and mpheist3 are left out. They are named in that order, and the start
            // stops although both packs are present.
            string output = new GameRun("eup", "sup", "mpheist", "mpexecutive", "mpchristmas2017").Run("F7");

            Assert.Contains("[log] The following DLC(s) are not present: mpgunrunning, mpheist3.", output);
            Assert.DoesNotContain("[menu]", output);
        }

        [Fact]
        public void SkippingTheChecksEnablesBothPacks()
        {
            var run = new GameRun("none");
            // With both skip flags true, a run that names neither pack nor any DLC still enables
            // both items and shows no notifications.
            run.Write("Plugins/EUP/settings.ini", "[SETTINGS]\nMenuToggle=F7\nMenuToggleModifier=None\nMenuToggleController=None\nMenuToggleControllerModifier=None\nDefaultCharacter=\n\n[FLAGS]\nSkipInstallCheck=true\nSkipDLCCheck=true\n");

            string output = run.Run("F7", "Down", "Down", "Down");

            Assert.Contains("[menu] > EUP - Serve & Rescue", output);
            Assert.DoesNotContain("(disabled)", output);
            Assert.DoesNotContain("[notification]", output);
        }

        [Fact]
        public void TheToggleNeedsItsModifierOnKeyboardAndController()
        {
            var run = new GameRun();
            run.Write("Plugins/EUP/settings.ini", "[SETTINGS]\nMenuToggle=F7\nMenuToggleModifier=LControlKey\nMenuToggleController=DPadDown\nMenuToggleControllerModifier=RightShoulder\nDefaultCharacter=\n");

            // The bare keys, without their modifiers held, must not open the menu.
            Assert.DoesNotContain("[menu]", run.Run("F7", "pad DPadDown"));
            // "+" joins the held modifier and the key in one input step. The keyboard combination
            // opens the menu and the pad combination closes it.
            string output = run.Run("LControlKey+F7", "wait 2", "pad RightShoulder+DPadDown");

            Assert.Contains("[help] Press ~b~LControlKey + F7~s~ to open the EUP Menu.", output);
            Assert.Contains("[menu] > Characters", output);
            Assert.EndsWith("[menu] (closed)", output.TrimEnd());
        }
    }
}
