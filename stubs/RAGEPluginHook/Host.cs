// Stand-in for RAGE Plugin Hook's host program (RAGEPluginHook.exe): loads the plugins and runs frames from stdin input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Rage.Attributes;

namespace Rage.Host
{
    internal static class Program
    {
        private const string PluginsFolder = "Plugins";
        private const int FramesAfterInput = 10;

        private static int Main(string[] args)
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            Output.Initialize();
            AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;

            LoadPlugins();

            Queue<FrameInput> frames = new Queue<FrameInput>();
            bool inputEnded = false;
            int framesAfterInput = 0;
            long frame = 0;
            // Unlike the real game, frames advance only as stdin lines are read. Once input ends,
            // the host runs ten more empty frames and then exits.
            while (true)
            {
                while (frames.Count == 0 && !inputEnded)
                {
                    string line = Console.In.ReadLine();
                    if (line == null)
                    {
                        inputEnded = true;
                    }
                    else
                    {
                        ParseLine(line.Trim(), frames);
                    }
                }
                FrameInput input;
                if (frames.Count > 0)
                {
                    input = frames.Dequeue();
                }
                else
                {
                    if (framesAfterInput++ >= FramesAfterInput)
                    {
                        break;
                    }
                    input = new FrameInput();
                }

                frame++;
                InputState.Apply(input);
                GameFiber.RunFrame(frame);
                Game.RaiseFrameEvents();
            }
            return 0;
        }

        private static void LoadPlugins()
        {
            if (!Directory.Exists(PluginsFolder))
            {
                Output.Line("[host] no " + PluginsFolder + " folder");
                return;
            }
            foreach (string file in Directory.GetFiles(PluginsFolder, "*.dll").OrderBy(f => f, StringComparer.Ordinal))
            {
                try
                {
                    Assembly assembly = Assembly.LoadFrom(Path.GetFullPath(file));
                    PluginAttribute plugin = (PluginAttribute)Attribute.GetCustomAttribute(assembly, typeof(PluginAttribute));
                    if (plugin == null)
                    {
                        continue;
                    }
                    MethodInfo entryPoint = FindEntryPoint(assembly, plugin.EntryPoint);
                    string name = assembly.GetName().Name;
                    if (entryPoint == null)
                    {
                        Output.Line("[host] " + name + ": entry point not found: " + plugin.EntryPoint);
                        continue;
                    }
                    GameFiber.StartNew((ThreadStart)Delegate.CreateDelegate(typeof(ThreadStart), entryPoint), name);
                    Output.Line("[host] started " + name);
                }
                catch (Exception e)
                {
                    Output.Exception(e);
                }
            }
        }

        /// <summary>
        /// "Namespace.Class.Method": a static method without parameters.
        /// </summary>
        private static MethodInfo FindEntryPoint(Assembly assembly, string entryPoint)
        {
            if (string.IsNullOrEmpty(entryPoint) || entryPoint.LastIndexOf('.') <= 0)
            {
                return null;
            }
            int dot = entryPoint.LastIndexOf('.');
            Type type = assembly.GetType(entryPoint.Substring(0, dot));
            if (type == null)
            {
                return null;
            }
            string method = entryPoint.Substring(dot + 1);
            return type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == 0);
        }

        /// <summary>
        /// Plugins find this executable and the libraries beside it or in Plugins.
        /// </summary>
        private static Assembly ResolveAssembly(object sender, ResolveEventArgs args)
        {
            string name = new AssemblyName(args.Name).Name;
            Assembly self = typeof(Program).Assembly;
            if (name == self.GetName().Name)
            {
                return self;
            }
            foreach (string folder in new[] { ".", PluginsFolder })
            {
                string path = Path.GetFullPath(Path.Combine(folder, name + ".dll"));
                if (File.Exists(path))
                {
                    return Assembly.LoadFrom(path);
                }
            }
            return null;
        }

        /// <summary>
        /// Turns one input line into the frames it takes (none for a comment).
        /// </summary>
        private static void ParseLine(string line, Queue<FrameInput> frames)
        {
            if (line.StartsWith("#", StringComparison.Ordinal))
            {
                return;
            }
            if (line.Length == 0)
            {
                frames.Enqueue(new FrameInput());
                return;
            }
            if (line == "cancel" || line == "type" || line.StartsWith("type ", StringComparison.Ordinal))
            {
                FrameInput answer = new FrameInput();
                answer.HasKeyboardAnswer = true;
                answer.KeyboardAnswer = line == "cancel" ? null : line.Length > 5 ? line.Substring(5) : "";
                frames.Enqueue(answer);
                return;
            }

            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int count = 1;
            int at = 0;
            if (words[0] == "wait")
            {
                if (words.Length == 2 && int.TryParse(words[1], NumberStyles.None, CultureInfo.InvariantCulture, out count))
                {
                    for (int i = 0; i < count; i++)
                    {
                        frames.Enqueue(new FrameInput());
                    }
                    return;
                }
                Unknown(line, frames);
                return;
            }
            if (words[0] == "hold")
            {
                if (words.Length < 3 || !int.TryParse(words[words.Length - 1], NumberStyles.None, CultureInfo.InvariantCulture, out count) || count < 1)
                {
                    Unknown(line, frames);
                    return;
                }
                at = 1;
            }
            bool pad = at < words.Length && words[at] == "pad";
            if (pad)
            {
                at++;
            }
            int end = words[0] == "hold" ? words.Length - 1 : words.Length;
            if (end - at != 1)
            {
                Unknown(line, frames);
                return;
            }

            FrameInput first = new FrameInput();
            first.Pressed = true;
            first.Controller = pad;
            foreach (string name in words[at].Split('+'))
            {
                bool known = pad ? TryParseName(name, first.Buttons) : TryParseName(name, first.Keys);
                if (!known)
                {
                    Unknown(line, frames);
                    return;
                }
            }
            frames.Enqueue(first);
            for (int i = 1; i < count; i++)
            {
                FrameInput held = new FrameInput();
                held.Controller = pad;
                held.Keys.UnionWith(first.Keys);
                held.Buttons.UnionWith(first.Buttons);
                frames.Enqueue(held);
            }
        }

        private static bool TryParseName<T>(string name, HashSet<T> into) where T : struct
        {
            T value;
            if (name.Length == 0 || char.IsDigit(name[0]) || name[0] == '-' || !Enum.TryParse(name, true, out value))
            {
                return false;
            }
            into.Add(value);
            return true;
        }

        private static void Unknown(string line, Queue<FrameInput> frames)
        {
            Output.Line("[host] unknown input: " + line);
            frames.Enqueue(new FrameInput());
        }
    }
}
