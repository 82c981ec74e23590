/*
 * Loads UI strings from an INI file chosen by language, with lookups by section and key. The
 * constructor fixes both the file and the Locale property once, so a manager stays bound to one
 * file for its lifetime.
 */
using Rage;

namespace EUPMenu
{
    public class LocaleManager
    {
        private readonly string LocaleName;
        private readonly InitializationFile _file;

        public Locale Locale { get; private set; }

        /// <summary>
        /// Only English, German, French and Japanese have their own files; every other value, such
        /// as Spanish, falls back to "en" and sets Locale to English, so Locale may differ from the
        /// argument passed in.
        /// </summary>
        public LocaleManager(Locale locale)
        {
            switch (locale)
            {
                case Locale.English:
                    LocaleName = "en";
                    Locale = Locale.English;
                    break;
                case Locale.German:
                    LocaleName = "de";
                    Locale = Locale.German;
                    break;
                case Locale.French:
                    LocaleName = "fr";
                    Locale = Locale.French;
                    break;
                case Locale.Japanese:
                    LocaleName = "jp";
                    Locale = Locale.Japanese;
                    break;
                default:
                    LocaleName = "en";
                    Locale = Locale.English;
                    break;
            }

            // The file name is the short code plus ".ini"; for example, German opens "de.ini".
            _file = new InitializationFile(LocaleName + ".ini");
        }

        public string Read(string section, string key)
        {
            // A missing key returns the marker "$MISSING_STRING" instead of null, so callers
            // always get a string to show.
            return _file.ReadString(section, key, "$MISSING_STRING");
        }

        public void WriteNewKey(string section, string key, string newString)
        {
            // Writes through the same InitializationFile used by Read, under the given section and
            // key.
            _file.Write(section, key, newString);
        }
    }
}
