using System;
using System.Diagnostics;
using System.IO;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EUPMenu.Tests
{
    /// <summary>
    /// A game folder of its own with the stand-in host and the plugin, run as the player runs it:
    /// one input line a frame on stdin, everything shown on stdout.
    /// </summary>
    internal sealed class GameRun
    {
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string[] AllPacks = { "eup", "sup", "mpheist", "mpexecutive", "mpgunrunning", "mpchristmas2017", "mpheist3" };

        public string Dir { get; }

        public GameRun(params string[] packs)
        {
            Dir = Path.Combine(Path.GetTempPath(), "eup-game-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Dir, "Plugins", "EUP"));
            System.IO.File.Copy(Path.Combine(Bin, "RAGEPluginHook.exe"), Path.Combine(Dir, "RAGEPluginHook.exe"));
            System.IO.File.Copy(Path.Combine(Bin, "RAGENativeUI.dll"), Path.Combine(Dir, "RAGENativeUI.dll"));
            System.IO.File.Copy(Path.Combine(Bin, "EUPMenu.dll"), Path.Combine(Dir, "Plugins", "EUPMenu.dll"));
            Write("GTA5.exe", "placeholder for the game's executable");
            Write("packs.txt", string.Join("\n", packs.Length > 0 ? packs : AllPacks));
        }

        /// <summary>
        /// Starts the game, feeds it the input and returns what it printed once it has stopped.
        /// </summary>
        public string Run(params string[] input)
        {
            var info = new ProcessStartInfo("mono", "RAGEPluginHook.exe")
            {
                WorkingDirectory = Dir,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process host = Process.Start(info))
            {
                host.StandardInput.Write(string.Join("\n", input) + "\n");
                host.StandardInput.Close();
                string output = host.StandardOutput.ReadToEnd();
                host.WaitForExit();
                return output;
            }
        }

        public string File(string path) => System.IO.File.ReadAllText(Path.Combine(Dir, path));

        public void Write(string path, string text) => System.IO.File.WriteAllText(Path.Combine(Dir, path), text);
    }
}
