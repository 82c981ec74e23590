// Stand-in for RAGENativeUI's on-screen drawing: the frame count and the text printed for the visible menus.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace RAGENativeUI
{
    internal static class MenuOutput
    {
        private const string Prefix = "[menu] ";
        private const string ClosedBlock = Prefix + "(closed)\n";

        private static readonly Regex TextCode = new Regex("~[A-Za-z0-9_]+~");
        private static readonly object PrintLock = new object();
        private static string _lastBlock;
        private static int _printedFrame = -1;

        /// <summary>
        /// Counts calls of MenuPool.ProcessMenus; a frame runs from one call to the next.
        /// </summary>
        internal static int Frame { get; private set; }

        internal static void NextFrame()
        {
            Frame++;
        }

        /// <summary>
        /// Removes GTA text codes such as ~b~ and ~h~ (~n~ becomes a space) and puts the text on one line.
        /// </summary>
        internal static string Clean(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            text = text.Replace("~n~", " ");
            text = TextCode.Replace(text, "");
            string[] lines = text.Replace("\r", "").Split('\n');
            List<string> parts = new List<string>();
            foreach (string line in lines)
            {
                string trimmed = line.Trim();
                if (trimmed.Length > 0)
                {
                    parts.Add(trimmed);
                }
            }
            return string.Join(" ", parts);
        }

        internal static void AppendLine(StringBuilder block, string line)
        {
            block.Append(Prefix).Append(line).Append('\n');
        }

        /// <summary>
        /// Prints the block of the visible menus if it differs from the last one printed, at most
        /// once a frame; an empty block means no menu is visible and prints "(closed)" once after
        /// a menu was shown.
        /// </summary>
        internal static void Show(string block)
        {
            lock (PrintLock)
            {
                if (block.Length == 0)
                {
                    if (_lastBlock == null || _lastBlock == ClosedBlock)
                    {
                        return;
                    }
                    block = ClosedBlock;
                }
                if (block == _lastBlock || _printedFrame == Frame)
                {
                    return;
                }
                _lastBlock = block;
                _printedFrame = Frame;
                Console.Out.Write(block);
                Console.Out.Flush();
            }
        }
    }
}
