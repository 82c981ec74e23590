// Stand-in for RAGE Plugin Hook's screen and log output: one prefixed line per message on stdout.
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace Rage.Host
{
    internal static class Output
    {
        private static readonly object _sync = new object();
        private static TextWriter _writer;

        internal static void Initialize()
        {
            _writer = new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false)) { AutoFlush = true };
            Console.SetOut(_writer);
        }

        /// <summary>
        /// Writes "[prefix] text"; line breaks in the text are written as \n so a message stays on one line.
        /// </summary>
        internal static void Message(string prefix, string text)
        {
            text = (text ?? "").Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\r", "\\n");
            Line("[" + prefix + "] " + text);
        }

        internal static void Exception(Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null)
            {
                e = e.InnerException;
            }
            Line("[exception] " + e);
        }

        internal static void Line(string line)
        {
            lock (_sync)
            {
                TextWriter writer = _writer ?? Console.Out;
                writer.WriteLine(line);
                writer.Flush();
            }
        }
    }
}
