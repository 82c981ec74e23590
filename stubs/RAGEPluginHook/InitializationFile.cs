// Stand-in for RAGE Plugin Hook's Rage.InitializationFile: reads and writes an INI file, anew on every call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Rage
{
    public class InitializationFile
    {
        public InitializationFile(string fileName)
        {
            FileName = fileName;
        }

        /// <summary>
        /// The path as given, relative to the game folder.
        /// </summary>
        public string FileName { get; }

        /// <summary>
        /// Opens the file to tell: under Mono, File.Exists does not follow MONO_IOMAP's backslash paths.
        /// </summary>
        public bool Exists()
        {
            try
            {
                using (File.OpenRead(FileName))
                {
                    return true;
                }
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        public string ReadString(string section, string key)
        {
            return ReadString(section, key, "");
        }

        public string ReadString(string section, string key, string defaultValue)
        {
            List<string> lines = ReadLines();
            foreach (int index in KeyLines(lines, section))
            {
                string name;
                string value;
                if (ParseKey(lines[index], out name, out value) && SameName(name, key))
                {
                    return value;
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// "true" or "false" in any case; anything else gives the default.
        /// </summary>
        public bool ReadBoolean(string section, string key, bool defaultValue)
        {
            string value = ReadString(section, key, null);
            if (SameName(value, "true"))
            {
                return true;
            }
            if (SameName(value, "false"))
            {
                return false;
            }
            return defaultValue;
        }

        /// <summary>
        /// Replaces the key in place, or adds it after the last key of its section, or adds the
        /// section at the end of the file.
        /// </summary>
        public void Write(string section, string key, object value)
        {
            string line = key + "=" + Convert.ToString(value, CultureInfo.InvariantCulture);
            List<string> lines = ReadLines();
            int header = -1;
            int lastKey = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string name;
                if (ParseSection(lines[i], out name))
                {
                    if (header >= 0)
                    {
                        break;
                    }
                    if (SameName(name, section))
                    {
                        header = i;
                        lastKey = i;
                    }
                }
                else if (header >= 0)
                {
                    string keyName;
                    string keyValue;
                    if (ParseKey(lines[i], out keyName, out keyValue))
                    {
                        if (SameName(keyName, key))
                        {
                            lines[i] = keyName + line.Substring(key.Length);
                            File.WriteAllLines(FileName, lines);
                            return;
                        }
                        lastKey = i;
                    }
                }
            }
            if (header >= 0)
            {
                lines.Insert(lastKey + 1, line);
            }
            else
            {
                if (lines.Count > 0 && lines[lines.Count - 1].Trim().Length > 0)
                {
                    lines.Add("");
                }
                lines.Add("[" + section + "]");
                lines.Add(line);
            }
            File.WriteAllLines(FileName, lines);
        }

        public void Write(string section, string key, string value)
        {
            Write(section, key, (object)value);
        }

        public bool DoesSectionExist(string section)
        {
            foreach (string line in ReadLines())
            {
                string name;
                if (ParseSection(line, out name) && SameName(name, section))
                {
                    return true;
                }
            }
            return false;
        }

        public bool DoesKeyExist(string section, string key)
        {
            return ReadString(section, key, null) != null;
        }

        public string[] GetSectionNames()
        {
            List<string> names = new List<string>();
            foreach (string line in ReadLines())
            {
                string name;
                if (ParseSection(line, out name))
                {
                    names.Add(name);
                }
            }
            return names.ToArray();
        }

        public string[] GetKeyNames(string section)
        {
            List<string> lines = ReadLines();
            List<string> names = new List<string>();
            foreach (int index in KeyLines(lines, section))
            {
                string name;
                string value;
                if (ParseKey(lines[index], out name, out value))
                {
                    names.Add(name);
                }
            }
            return names.ToArray();
        }

        /// <summary>
        /// Removes the header and every line up to the next header.
        /// </summary>
        public void DeleteSection(string section)
        {
            List<string> lines = ReadLines();
            List<string> kept = new List<string>();
            bool deleting = false;
            foreach (string line in lines)
            {
                string name;
                if (ParseSection(line, out name))
                {
                    deleting = SameName(name, section);
                }
                if (!deleting)
                {
                    kept.Add(line);
                }
            }
            if (kept.Count != lines.Count)
            {
                File.WriteAllLines(FileName, kept);
            }
        }

        /// <summary>
        /// Read anew on every call, since the plugin also rewrites the file itself; a missing file has no lines.
        /// </summary>
        private List<string> ReadLines()
        {
            try
            {
                return new List<string>(File.ReadAllLines(FileName));
            }
            catch (FileNotFoundException)
            {
                return new List<string>();
            }
            catch (DirectoryNotFoundException)
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// The indices of the lines below the headers of that section, up to the next header.
        /// </summary>
        private static IEnumerable<int> KeyLines(List<string> lines, string section)
        {
            bool inside = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string name;
                if (ParseSection(lines[i], out name))
                {
                    inside = SameName(name, section);
                }
                else if (inside)
                {
                    yield return i;
                }
            }
        }

        private static bool ParseSection(string line, out string name)
        {
            string text = line.Trim();
            if (text.Length >= 2 && text[0] == '[' && text[text.Length - 1] == ']')
            {
                name = text.Substring(1, text.Length - 2).Trim();
                return true;
            }
            name = null;
            return false;
        }

        private static bool ParseKey(string line, out string key, out string value)
        {
            string text = line.Trim();
            int equals = text.IndexOf('=');
            if (text.StartsWith(";", StringComparison.Ordinal) || equals <= 0)
            {
                key = null;
                value = null;
                return false;
            }
            key = text.Substring(0, equals).Trim();
            value = text.Substring(equals + 1).Trim();
            return true;
        }

        private static bool SameName(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
