/*
 * Loads the plugin's INI settings and embedded data files into shared static lists, and rewrites
 * those INI files when outfits, characters or presets change. GetConfigs must run before anything
 * reads the static fields. It first creates Plugins\EUP and any missing INI from an embedded
 * default (via CreateINI and ReadDataFile). It then reads the settings, turns the preset outfits
 * into parallel lists indexed by section position, parses the glasses, hats and masks data, and
 * builds the character and wardrobe dictionaries. The edit methods work on raw file lines and
 * match keys by position in comps, props, outfit_attributes or char_attributes; the preset-outfit
 * edit and rename methods call GetConfigs afterward to rebuild every list.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Rage;
using Rage.Native;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace EUPMenu
{
    /// <summary>
    /// Static state shared across the program; every list and INI field stays null until GetConfigs
    /// assigns it.
    /// </summary>
    public static class Configs
    {
        /// <summary>
        /// Ten component slot names; the position of each one is its index in each inner list of
        /// comp_ids and comp_tex_ids, and in the component lists given to EditClothingINISection
        /// (index 0 is Mask, index 9 is Top).
        /// </summary>
        public static string[] comps = new string[] {
        "Mask",
        "UpperSkin",
        "Pants",
        "Parachute",
        "Shoes",
        "Accessories",
        "UnderCoat",
        "Armor",
        "Decal",
        "Top"};

        /// <summary>
        /// Four prop slot names; the position of each one is its index in each inner list of
        /// prop_ids and prop_tex_ids.
        /// </summary>
        public static string[] props = new string[] {
        "Hat",
        "Glasses",
        "Ear",
        "Watch"};

        /// <summary>
        /// Fifteen wardrobe keys in the order they are written and read. CreateOutfitEntry and
        /// EditOutfitEntry pair value i with entry i, so a value list must begin with the gender.
        /// The wardrobe parser in GetConfigs strips outfit_attributes[j - 1] from the j-th line
        /// after a header, so it relies on this order in the file.
        /// </summary>
        public static string[] outfit_attributes = new string[]
        {
        "Gender",
        "Hat",
        "Glasses",
        "Ear",
        "Watch",
        "Mask",
        "Top",
        "UpperSkin",
        "Decal",
        "UnderCoat",
        "Pants",
        "Shoes",
        "Accessories",
        "Armor",
        "Parachute"
        };

        /// <summary>
        /// Character keys in write order: appearance values first, then the same fourteen clothing
        /// keys, in the same order, as outfit_attributes without Gender. CreateCharacterEntry and
        /// EditCharacterEntry pair value i with entry i.
        /// </summary>
        public static string[] char_attributes = new string[]
        {
        "Gender",
        "Parent1",
        "Parent2",
        "Shape",
        "Skin",
        "BrowDepth",
        "BrowHeight",
        "EyeSize",
        "NoseWidth",
        "NoseHeight",
        "NoseDepth",
        "NoseRidge",
        "NoseBroken",
        "NoseTipHeight",
        "CheekboneOut",
        "CheekboneHeight",
        "CheekGaunt",
        "LipSize",
        "JawWidth",
        "JawRound",
        "ChinOut",
        "ChinHeight",
        "ChinPointy",
        "ChinIndent",
        "HairStyle",
        "HairColor",
        "HairHighlightColor",
        "Eyebrow",
        "EyebrowColor",
        "EyebrowOpacity",
        "Beard",
        "BeardColor",
        "BeardOpacity",
        "ChestHair",
        "ChestHairColor",
        "ChestHairOpacity",
        "SkinBlemishes",
        "SkinBlemishesOpacity",
        "SkinAging",
        "SkinAgingOpacity",
        "SkinComplexion",
        "SkinComplexionOpacity",
        "MolesFreckles",
        "MolesFrecklesOpacity",
        "SkinDamage",
        "SkinDamageOpacity",
        "EyeColor",
        "EyeMakeup",
        "EyeMakeupOpacity",
        "Blush",
        "BlushColor",
        "BlushOpacity",
        "Lipstick",
        "LipstickColor",
        "LipstickOpacity",
        "Voice",
        "Walkstyle",
        "Hat",
        "Glasses",
        "Ear",
        "Watch",
        "Mask",
        "Top",
        "UpperSkin",
        "Decal",
        "UnderCoat",
        "Pants",
        "Shoes",
        "Accessories",
        "Armor",
        "Parachute"
        };

        /// <summary>
        /// File handles assigned in GetConfigs; the edit methods read and write through their
        /// FileName.
        /// </summary>
        public static InitializationFile clothing_ini;
        public static InitializationFile settings_ini;
        public static InitializationFile characters_ini;
        public static InitializationFile wardrobe_ini;

        /// <summary>
        /// Menu bindings from settings.ini; ToEnum turns any name that is not an exact enum member
        /// into None.
        /// </summary>
        public static Keys toggle_key;
        public static Keys modifier_key;
        public static ControllerButtons toggle_but;
        public static ControllerButtons modifier_but;
        public static string default_char;

        /// <summary>
        /// Read from the FLAGS section and default to false when absent.
        /// </summary>
        public static bool skip_install_check;
        public static bool skip_dlc_check;

        /// <summary>
        /// Parallel to uni_names: index i in cats, cats_2, cats_3, genders and the id lists below
        /// all describe the preset section uni_names[i].
        /// </summary>
        public static List<string> cats;
        public static List<string> cats_2;
        public static List<string> cats_3;
        public static List<string> uni_names;
        public static List<int> genders;
        /// <summary>
        /// One inner list per preset and one zero-based value per comps slot; the texture list
        /// mirrors it.
        /// </summary>
        public static List<List<int>> comp_ids;
        public static List<List<int>> comp_tex_ids;
        public static List<List<int>> prop_ids;
        public static List<List<int>> prop_tex_ids;
        /// <summary>
        /// Parallel lists built from the embedded data files: names, zero-based drawable and
        /// texture ids, and an "_ns" entry holding both as a "drawable:texture" string; the _m and
        /// _f variants come from separate files.
        /// </summary>
        public static List<object> glass_names_m;
        public static List<object> glass_names_f;
        public static List<object> glass_ids_m;
        public static List<object> glass_tex_ids_m;
        public static List<object> glass_ids_f;
        public static List<object> glass_tex_ids_f;
        public static List<object> glass_ids_m_ns;
        public static List<object> glass_ids_f_ns;
        public static List<object> hats_names_m;
        public static List<object> hats_names_f;
        public static List<object> hats_ids_m;
        public static List<object> hats_tex_ids_m;
        public static List<object> hats_ids_f;
        public static List<object> hats_tex_ids_f;
        public static List<object> hats_ids_m_ns;
        public static List<object> hats_ids_f_ns;
        public static List<object> masks_names_m;
        public static List<object> masks_names_f;
        public static List<object> masks_ids_m;
        public static List<object> masks_tex_ids_m;
        public static List<object> masks_ids_f;
        public static List<object> masks_tex_ids_f;
        public static List<object> masks_ids_m_ns;
        public static List<object> masks_ids_f_ns;
        /// <summary>
        /// Raw lines of the embedded weapons file, kept unparsed.
        /// </summary>
        public static List<object> weapons;

        /// <summary>
        /// Keyed by section name without regard to case; each value list holds the section's values
        /// in the file's key order.
        /// </summary>
        public static Dictionary<string, List<string>> chars;
        /// <summary>
        /// Saved wardrobe outfits split by the Gender line; each value list holds the fourteen
        /// clothing values in outfit_attributes order, without the gender.
        /// </summary>
        public static Dictionary<string, List<string>> wardrobe_m;
        public static Dictionary<string, List<string>> wardrobe_f;

        /// <summary>
        /// Rebuilds every static field from disk and from embedded resources. Each list is replaced
        /// with a new instance, so a reference to an earlier list keeps the old data. Rename and
        /// edit of preset sections call this method again to reload.
        /// </summary>
        public static void GetConfigs()
        {
            // Relative paths resolve against the process working directory; the folder must exist
            // before the default INIs are written into it.
            if (!Directory.Exists("Plugins\\EUP")) { Directory.CreateDirectory("Plugins\\EUP"); }

            clothing_ini = new InitializationFile("Plugins\\EUP\\presetoutfits.ini");
            // Defaults are only written when the file is missing, so existing user edits are kept;
            // each of the four INIs follows this pattern.
            if (!clothing_ini.Exists()) { CreateINI("clothing_def.txt", "presetoutfits.ini"); }

            settings_ini = new InitializationFile("Plugins\\EUP\\settings.ini");
            if (!settings_ini.Exists()) { CreateINI("settings_def.txt", "settings.ini"); }

            characters_ini = new InitializationFile("Plugins\\EUP\\characters.ini");
            if (!characters_ini.Exists()) { CreateINI("characters_def.txt", "characters.ini"); }

            wardrobe_ini = new InitializationFile("Plugins\\EUP\\wardrobe.ini");
            if (!wardrobe_ini.Exists()) { CreateINI("wardrobe_def.txt", "wardrobe.ini"); }

            // For example, a value of "F7" becomes Keys.F7, while an empty or misspelled value
            // becomes Keys.None.
            toggle_key = settings_ini.ReadString("SETTINGS", "MenuToggle").ToEnum(Keys.None);
            modifier_key = settings_ini.ReadString("SETTINGS", "MenuToggleModifier").ToEnum(Keys.None);

            toggle_but = settings_ini.ReadString("SETTINGS", "MenuToggleController").ToEnum(ControllerButtons.None);
            modifier_but = settings_ini.ReadString("SETTINGS", "MenuToggleControllerModifier").ToEnum(ControllerButtons.None);

            default_char = settings_ini.ReadString("SETTINGS", "DefaultCharacter");

            skip_install_check = settings_ini.ReadBoolean("FLAGS", "SkipInstallCheck", false);
            skip_dlc_check = settings_ini.ReadBoolean("FLAGS", "SkipDLCCheck", false);

            /* Configure main list */
            List<string> config = new List<string>(clothing_ini.GetSectionNames());
            // The section order of presetoutfits.ini fixes the index that every parallel list
            // below uses.
            uni_names = config;

            /* Configure genders */
            genders = new List<int>();
            for (int i = 0; i < uni_names.Count; i++)
            {
                // Only the exact value "Male" maps to 0; any other value, including "male" or an
                // absent key, maps to 1.
                string gender = clothing_ini.ReadString(uni_names[i], "Gender");
                if (gender == "Male") { genders.Add(0); }
                else { genders.Add(1); }
            }

            /* Configure categories list */
            cats = new List<string>();
            cats_2 = new List<string>();
            cats_3 = new List<string>();
            for (int i = 0; i < uni_names.Count; i++)
            {
                string category1, category2, category3;
                category1 = clothing_ini.ReadString(uni_names[i], "Category");
                category2 = clothing_ini.ReadString(uni_names[i], "Category2");
                // Category3 is optional; a null is still added so that cats_3 stays index-aligned
                // with uni_names.
                if (clothing_ini.DoesKeyExist(uni_names[i], "Category3"))
                    category3 = clothing_ini.ReadString(uni_names[i], "Category3");
                else
                    category3 = null;
                cats.Add(category1);
                cats_2.Add(category2);
                cats_3.Add(category3);
            }

            /* Configure drawable and texture config lists*/
            comp_ids = new List<List<int>>();
            comp_tex_ids = new List<List<int>>();
            prop_ids = new List<List<int>>();
            prop_tex_ids = new List<List<int>>();
            // One pass per preset builds its component and prop id lists in comps and props order.
            for (int m = 0; m < uni_names.Count; m++)
            {
                //Components
                List<int> comp_id = new List<int>();
                List<int> comp_tex_id = new List<int>();
                foreach (string comp in comps)
                {
                    // Each slot value is "drawable:texture" and one-based, so "5:2" stores 4 and
                    // 1. Every slot key must be present with two colon-separated integers, or
                    // int.Parse or the index into vals throws.
                    int[] vals = Array.ConvertAll(clothing_ini.ReadString(uni_names[m], comp).Split(':'), int.Parse);
                    comp_id.Add(vals[0] - 1);
                    comp_tex_id.Add(vals[1] - 1);
                }
                // These inner lists are added at index m, matching uni_names[m].
                comp_ids.Add(comp_id);
                comp_tex_ids.Add(comp_tex_id);
                //Props
                List<int> prop_id = new List<int>();
                List<int> prop_tex_id = new List<int>();
                foreach (string prop in props)
                {
                    int[] vals = Array.ConvertAll(clothing_ini.ReadString(uni_names[m], prop).Split(':'), int.Parse);
                    prop_id.Add(vals[0] - 1);
                    prop_tex_id.Add(vals[1] - 1);
                }
                prop_ids.Add(prop_id);
                prop_tex_ids.Add(prop_tex_id);
            }

            /* Configure props config lists */
            glass_names_m = new List<object>();
            glass_names_f = new List<object>();
            glass_ids_m = new List<object>();
            glass_ids_f = new List<object>();
            glass_tex_ids_m = new List<object>();
            glass_tex_ids_f = new List<object>();
            glass_ids_m_ns = new List<object>();
            glass_ids_f_ns = new List<object>();

            // Each embedded line has the form "Name,drawable:texture" with one-based ids. For
            // example, "Name,3:1" adds the name, 2, 0 and "2:0".
            IEnumerable<Object> glasses_m_data = ReadDataFile("Male_Glasses.txt");
            // ReadDataFile returns strings typed as object; the foreach casts each one back to
            // string.
            foreach (string data_string in glasses_m_data)
            {
                string[] data = data_string.Split(',');
                string[] ids = data[1].Split(':');
                glass_names_m.Add(data[0]);
                glass_ids_m.Add(int.Parse(ids[0]) - 1);
                glass_tex_ids_m.Add(int.Parse(ids[1]) - 1);
                glass_ids_m_ns.Add((int.Parse(ids[0]) - 1).ToString() + ":" + (int.Parse(ids[1]) - 1).ToString());
            }

            IEnumerable<Object> glasses_f_data = ReadDataFile("Female_Glasses.txt");
            foreach (string data_string in glasses_f_data)
            {
                string[] data = data_string.Split(',');
                string[] ids = data[1].Split(':');
                glass_names_f.Add(data[0]);
                glass_ids_f.Add(int.Parse(ids[0]) - 1);
                glass_tex_ids_f.Add(int.Parse(ids[1]) - 1);
                glass_ids_f_ns.Add((int.Parse(ids[0]) - 1).ToString() + ":" + (int.Parse(ids[1]) - 1).ToString());
            }

            hats_names_m = new List<object>();
            hats_names_f = new List<object>();
            hats_ids_m = new List<object>();
            hats_ids_f = new List<object>();
            hats_tex_ids_m = new List<object>();
            hats_tex_ids_f = new List<object>();
            hats_ids_m_ns = new List<object>();
            hats_ids_f_ns = new List<object>();

            // The hats files use the same "Name,drawable:texture" line format and the same
            // zero-based conversion as the glasses files.
            IEnumerable<Object> hats_m_data = ReadDataFile("Male_Hats.txt");
            foreach (string data_string in hats_m_data)
            {
                string[] data = data_string.Split(',');
                string[] ids = data[1].Split(':');
                hats_names_m.Add(data[0]);
                hats_ids_m.Add(int.Parse(ids[0]) - 1);
                hats_tex_ids_m.Add(int.Parse(ids[1]) - 1);
                hats_ids_m_ns.Add((int.Parse(ids[0]) - 1).ToString() + ":" + (int.Parse(ids[1]) - 1).ToString());
            }

            IEnumerable<Object> hats_f_data = ReadDataFile("Female_Hats.txt");
            foreach (string data_string in hats_f_data)
            {
                string[] data = data_string.Split(',');
                string[] ids = data[1].Split(':');
                hats_names_f.Add(data[0]);
                hats_ids_f.Add(int.Parse(ids[0]) - 1);
                hats_tex_ids_f.Add(int.Parse(ids[1]) - 1);
                hats_ids_f_ns.Add((int.Parse(ids[0]) - 1).ToString() + ":" + (int.Parse(ids[1]) - 1).ToString());
            }
            /* Configure mask config lists*/
            masks_names_m = new List<object>();
            masks_names_f = new List<object>();
            masks_ids_m = new List<object>();
            masks_ids_f = new List<object>();
            masks_tex_ids_m = new List<object>();
            masks_tex_ids_f = new List<object>();
            masks_ids_m_ns = new List<object>();
            masks_ids_f_ns = new List<object>();

            // The masks files follow the same line format; the ids become zero-based here as well.
            IEnumerable<Object> masks_m_data = ReadDataFile("Male_Masks.txt");
            foreach (string data_string in masks_m_data)
            {
                string[] data = data_string.Split(',');
                string[] ids = data[1].Split(':');
                masks_names_m.Add(data[0]);
                masks_ids_m.Add(int.Parse(ids[0]) - 1);
                masks_tex_ids_m.Add(int.Parse(ids[1]) - 1);
                masks_ids_m_ns.Add((int.Parse(ids[0]) - 1).ToString() + ":" + (int.Parse(ids[1]) - 1).ToString());
            }

            IEnumerable<Object> masks_f_data = ReadDataFile("Female_Masks.txt");
            foreach (string data_string in masks_f_data)
            {
                string[] data = data_string.Split(',');
                string[] ids = data[1].Split(':');
                masks_names_f.Add(data[0]);
                masks_ids_f.Add(int.Parse(ids[0]) - 1);
                masks_tex_ids_f.Add(int.Parse(ids[1]) - 1);
                masks_ids_f_ns.Add((int.Parse(ids[0]) - 1).ToString() + ":" + (int.Parse(ids[1]) - 1).ToString());
            }

            // Stored as returned, one entry per line of the embedded file.
            weapons = ReadDataFile("Weapons.txt");

            // Because the comparer ignores case, two sections whose names differ only in case
            // would make Add throw.
            chars = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            // When the file yields no section names (null), chars stays empty.
            if (characters_ini.GetSectionNames() != null)
            {
                config = new List<string>(characters_ini.GetSectionNames());
                foreach (string section in config)
                {
                    List<string> char_data = new List<string>();
                    // The values are stored in the order the keys appear in the section, not
                    // matched by name against char_attributes.
                    foreach (string key in characters_ini.GetKeyNames(section))
                    {
                        char_data.Add(characters_ini.ReadString(section, key));
                    }
                    chars.Add(section, char_data);
                }
            }

            wardrobe_m = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            wardrobe_f = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            if (wardrobe_ini.GetSectionNames() != null)
            {
                // The wardrobe is parsed from raw lines: each line starting with "[" opens an
                // outfit, and the fifteen lines after it are taken as its keys.
                List<string> wardrobe_data = new List<string>(File.ReadAllLines(wardrobe_ini.FileName));
                for (int i = 0; i < wardrobe_data.Count - 1; i++)
                {
                    if (wardrobe_data[i].StartsWith("["))
                    {
                        List<string> outfit_vals = new List<string>();

                        string outfit_gender = "";
                        // j runs from 1 to 15, covering the fifteen lines after the header. The
                        // Gender line only sets the gender; every other line has its "Key=" prefix
                        // removed by position. For example, with Hat on line i+2, "Hat=3:1"
                        // becomes "3:1".
                        for (int j = 1; j < 16; j++)
                        {
                            if (wardrobe_data[i + j].Contains("Gender"))
                            {
                                // The female test comes first because "female" also contains
                                // "male". Any Gender line containing "female", in any case, is
                                // female; any other Gender line is male.
                                if (wardrobe_data[i + j].ToLower().Contains("female"))
                                {
                                    outfit_gender = "female";
                                }
                                else
                                {
                                    outfit_gender = "male";
                                }
                            }
                            else
                            {
                                outfit_vals.Add(wardrobe_data[i + j].Replace(outfit_attributes[j - 1] + "=", ""));
                            }
                        }
                        // Removes the brackets, so "[Patrol]" becomes "Patrol".
                        string outfit_name = wardrobe_data[i].Substring(1, wardrobe_data[i].Length - 2);

                        // A header with no Gender line among the next fifteen lines leaves
                        // outfit_gender empty and is skipped. A name repeated within one gender
                        // (ignoring case) makes Add throw.
                        if (outfit_gender == "male")
                            wardrobe_m.Add(outfit_name, outfit_vals);
                        else if (outfit_gender == "female")
                            wardrobe_f.Add(outfit_name, outfit_vals);
                    }
                }
            }
        }

        /// <summary>
        /// Writes every character section to checks.txt in the working directory: a
        /// "&gt;&gt;&gt;name&lt;&lt;&lt;" line, then the values each quoted and followed by ", ",
        /// then a blank line. For example, the values 0 and 21 give "\"0\", \"21\", ".
        /// </summary>
        public static void ConvertCharacterEntryToCheck()
        {
            StreamWriter sw = new StreamWriter("checks.txt");
            string[] sectionNames = characters_ini.GetSectionNames();

            foreach (string section in sectionNames)
            {
                string[] keyNames = characters_ini.GetKeyNames(section);

                string values = "";
                foreach (string key in keyNames)
                {
                    values += string.Format("\"{0}\", ", characters_ini.ReadString(section, key));
                }
                sw.WriteLine(string.Format(">>>{0}<<<", section));
                sw.WriteLine(values);
                sw.WriteLine();
            }

            sw.Close();
        }

        /// <summary>
        /// Runs only for the two freemode models. It walks every drawable and texture of prop slot
        /// 1 on the player ped and asks Functions.GetStringFromNative for the label keyed
        /// "G_{header}_{drawable}_{texture}". Each result other than "NULL" is saved as an XML item
        /// in glasses.txt, with one-based ids.
        /// </summary>
        public static void FetchGlasses()
        {
            if (Globals.PlayerPed.Model.Hash != (uint)MPModels.MaleFreemode && Globals.PlayerPed.Model.Hash != (uint)MPModels.FemaleFreemode) { return; }
            string mp_header = "";

            XElement res = new XElement("List");
            res.SetAttributeValue("value", "Glasses");

            // The header part of the key comes from the model: "FMM" for the male model, otherwise
            // "FMF". Drawable 2, texture 0 on the male model gives "G_FMM_2_0".
            if (Globals.PlayerPed.Model.Hash == (uint)MPModels.MaleFreemode)
            {
                mp_header = "FMM";
            }
            else
            {
                mp_header = "FMF";
            }
            for (int i = 0; i < Functions.GetNumberOfPropDrawableVariations(Globals.PlayerPed, 1); i++)
            {
                for (int j = 0; j < Functions.GetNumberOfPropTextureVariations(Globals.PlayerPed, 1, i); j++)
                {
                    string label = Functions.GetStringFromNative(0x7B5280EBA9840C72, string.Format("G_{0}_{1}_{2}", mp_header, i, j));
                    if (label != "NULL")
                    {
                        Game.LogTrivialDebug(string.Format("{0} = {1}", string.Format("G_{0}_{1}_{2}", mp_header, i, j), label));
                        XElement item = new XElement("Item");
                        XElement name = new XElement("Name");
                        // The ids are stored one-based, matching the data files, so i = 2 and j =
                        // 0 are saved as model 3 and texture 1.
                        XElement ids = new XElement("Item");
                        name.Value = label;
                        ids.SetAttributeValue("prop", 1);
                        ids.SetAttributeValue("model", i + 1);
                        ids.SetAttributeValue("texture", j + 1);

                        item.Add(name);
                        item.Add(ids);
                        res.Add(item);
                    }
                }
            }
            res.Save("glasses.txt");
        }

        /// <summary>
        /// Extension method on string. Enum.IsDefined with a string matches member names exactly,
        /// including case, so "f1" or a combined value such as "Control, F1" returns default_val
        /// instead of parsing.
        /// </summary>
        public static TEnum ToEnum<TEnum>(this string str_enum_val, TEnum default_val)
        {
            if (!Enum.IsDefined(typeof(TEnum), str_enum_val))
            {
                return default_val;
            }
            return (TEnum)Enum.Parse(typeof(TEnum), str_enum_val);
        }

        /// <summary>
        /// Reads the embedded resource "EUPClothingMenu.Data." plus file_name line by line, keeping
        /// each line as a string typed object. If no resource has that name, the stream is null and
        /// the StreamReader constructor throws.
        /// </summary>
        public static List<Object> ReadDataFile(string file_name)
        {
            List<Object> linesList = new List<Object>();
            string line;

            Assembly pluginAssembly = Assembly.GetExecutingAssembly();
            string resourceName = "EUPClothingMenu.Data." + file_name;
            Stream stream = pluginAssembly.GetManifestResourceStream(resourceName);
            StreamReader sr = new StreamReader(stream);
            while ((line = sr.ReadLine()) != null)
            {
                linesList.Add(line);
            }
            sr.Close();
            return linesList;
        }

        /// <summary>
        /// Copies an embedded default file line by line to Plugins\EUP\external_name. A
        /// StreamWriter opened on a path replaces any existing content.
        /// </summary>
        public static void CreateINI(string internal_name, string external_name)
        {
            List<Object> data = ReadDataFile(internal_name);
            StreamWriter sw = new StreamWriter("Plugins\\EUP\\" + external_name);
            foreach (string item in data) { sw.WriteLine(item); }
            sw.Close();
        }

        /// <summary>
        /// Does nothing if the section already exists. Value i is written under
        /// outfit_attributes[i], so outfit_ids must begin with the gender and hold at most fifteen
        /// values. wardrobe_m and wardrobe_f are not updated here.
        /// </summary>
        public static void CreateOutfitEntry(string outfit_name, List<string> outfit_ids)
        {
            if (wardrobe_ini.DoesSectionExist(outfit_name)) { return; }
            for (int i = 0; i < outfit_ids.Count; i++)
            {
                wardrobe_ini.Write(outfit_name, outfit_attributes[i], outfit_ids[i]);
            }
        }

        /// <summary>
        /// The gender is taken from the current player model: any model other than the male
        /// freemode one counts as female. The target section is the first header named outfit_name
        /// whose next line is "gender=male" or "gender=female", compared without regard to case.
        /// </summary>
        public static void DeleteOutfitEntry(string outfit_name)
        {
            if (!wardrobe_ini.DoesSectionExist(outfit_name)) { return; }

            string outfit_gender = "male";
            if (!Rage.Game.LocalPlayer.Character.Model.Hash.Equals((uint)MPModels.MaleFreemode))
            {
                outfit_gender = "female";
            }

            List<string> all_lines = new List<string>(File.ReadAllLines(wardrobe_ini.FileName));
            int section_start = 0;
            // The upper bound stops one line early so that all_lines[i + 1] is always a valid
            // index.
            for (int i = 0; i < all_lines.Count - 1; i++)
            {
                if (all_lines[i] == "[" + outfit_name + "]" && all_lines[i + 1].ToLower() == "gender=" + outfit_gender)
                {
                    // Lines are first marked with "x" and then removed together, so indices stay
                    // stable while the scan runs.
                    all_lines[i] = "x";
                    section_start = i + 1;
                    break;
                }
            }
            // Marking stops at the first blank line or the next header, so a blank separator line
            // is kept.
            while (section_start < all_lines.Count)
            {
                if (!string.IsNullOrWhiteSpace(all_lines[section_start]) && !all_lines[section_start].StartsWith("["))
                {
                    all_lines[section_start] = "x";
                    section_start += 1;
                }
                else
                {
                    break;
                }
            }
            all_lines.RemoveAll(l => l == "x");

            File.WriteAllLines(wardrobe_ini.FileName, all_lines);
        }

        /// <summary>
        /// Renames only the first header that matches both the name and the current player's
        /// gender, so a same-named section for the other gender is left alone. It does not check
        /// whether new_outfit_name is already taken.
        /// </summary>
        public static void RenameOutfitEntry(string outfit_name, string new_outfit_name)
        {
            if (!wardrobe_ini.DoesSectionExist(outfit_name)) { return; }

            string outfit_gender = "male";
            if (!Rage.Game.LocalPlayer.Character.Model.Hash.Equals((uint)MPModels.MaleFreemode))
            {
                outfit_gender = "female";
            }

            List<string> all_lines = new List<string>(File.ReadAllLines(wardrobe_ini.FileName));

            for (int i = 0; i < all_lines.Count - 1; i++)
            {
                if (all_lines[i] == "[" + outfit_name + "]" && all_lines[i + 1].ToLower() == "gender=" + outfit_gender)
                {
                    all_lines[i] = "[" + new_outfit_name + "]";
                    break;
                }
            }
            File.WriteAllLines(wardrobe_ini.FileName, all_lines);
        }

        /// <summary>
        /// Overwrites the section's lines in place, in order, starting with the line after the
        /// header. That line becomes outfit_attributes[0] (Gender), so outfit_ids must start with
        /// the gender and hold at least as many values as the section has lines. The number of
        /// lines never changes.
        /// </summary>
        public static void EditOutfitEntry(string outfit_name, List<string> outfit_ids)
        {
            if (!wardrobe_ini.DoesSectionExist(outfit_name)) { return; }

            string outfit_gender = "male";
            if (!Rage.Game.LocalPlayer.Character.Model.Hash.Equals((uint)MPModels.MaleFreemode))
            {
                outfit_gender = "female";
            }

            List<string> all_lines = new List<string>(File.ReadAllLines(wardrobe_ini.FileName));

            int section_start = 0;
            for (int i = 0; i < all_lines.Count - 1; i++)
            {
                if (all_lines[i] == "[" + outfit_name + "]" && all_lines[i + 1].ToLower() == "gender=" + outfit_gender)
                {
                    section_start = i + 1;
                    break;
                }
            }
            int attributes = 0;
            while (section_start < all_lines.Count)
            {
                if (!string.IsNullOrWhiteSpace(all_lines[section_start]) && !all_lines[section_start].StartsWith("["))
                {
                    all_lines[section_start] = string.Format("{0}={1}", outfit_attributes[attributes], outfit_ids[attributes]);
                    section_start += 1;
                    attributes += 1;
                }
                else
                {
                    break;
                }
            }
            File.WriteAllLines(wardrobe_ini.FileName, all_lines);
        }

        /// <summary>
        /// Does nothing if the section exists; otherwise value i is written under
        /// char_attributes[i], so at most char_attributes.Length values fit.
        /// </summary>
        public static void CreateCharacterEntry(string char_name, List<string> char_ids)
        {
            if (characters_ini.DoesSectionExist(char_name)) { return; }
            for (int i = 0; i < char_ids.Count; i++)
            {
                characters_ini.Write(char_name, char_attributes[i], char_ids[i]);
            }
        }

        /// <summary>
        /// Removes the whole section through the INI API, but leaves the chars dictionary as it is.
        /// </summary>
        public static void DeleteCharacterEntry(string char_name)
        {
            if (!characters_ini.DoesSectionExist(char_name)) { return; }
            characters_ini.DeleteSection(char_name);
        }

        /// <summary>
        /// Finds the header by exact string match and rewrites only that line; the existence check
        /// and the line search are separate lookups.
        /// </summary>
        public static void RenameCharacterEntry(string char_name, string new_char_name)
        {
            if (!characters_ini.DoesSectionExist(char_name)) { return; }

            List<string> all_lines = new List<string>(File.ReadAllLines(characters_ini.FileName));
            int section_index = all_lines.IndexOf("[" + char_name + "]");
            all_lines[section_index] = "[" + new_char_name + "]";
            File.WriteAllLines(characters_ini.FileName, all_lines);
        }

        /// <summary>
        /// Rewrites the lines after the header in char_attributes order until a blank line or the
        /// next header. char_ids needs at least as many values as the section has lines.
        /// </summary>
        public static void EditCharacterEntry(string char_name, List<string> char_ids)
        {
            if (!characters_ini.DoesSectionExist(char_name)) { return; }

            List<string> all_lines = new List<string>(File.ReadAllLines(characters_ini.FileName));

            int section_start = all_lines.IndexOf("[" + char_name + "]") + 1;
            int attributes = 0;
            while (section_start < all_lines.Count)
            {
                if (!string.IsNullOrWhiteSpace(all_lines[section_start]) && !all_lines[section_start].StartsWith("["))
                {
                    all_lines[section_start] = string.Format("{0}={1}", char_attributes[attributes], char_ids[attributes]);
                    section_start += 1;
                    attributes += 1;
                }
                else
                {
                    break;
                }
            }
            File.WriteAllLines(characters_ini.FileName, all_lines);
        }

        /// <summary>
        /// Overwrites the sixth line (index 5) of settings.ini whatever it holds, so the file
        /// layout must keep DefaultCharacter on that line. The default_char field is not updated.
        /// </summary>
        public static void SetDefaultCharacterEntry(string char_name)
        {
            List<string> all_lines = new List<string>(File.ReadAllLines(settings_ini.FileName));
            all_lines[5] = string.Format("DefaultCharacter={0}", char_name);
            File.WriteAllLines(settings_ini.FileName, all_lines);
        }

        /// <summary>
        /// Returns false only when new_name already exists as a section, matched exactly and with
        /// case by Array.IndexOf; name plays no part in the result.
        /// </summary>
        public static bool CanRenameClothingINISection(InitializationFile ini, string name, string new_name)
        {
            if (Array.IndexOf(ini.GetSectionNames(), new_name) != -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every line equal to "[name]" is renamed. GetConfigs then reloads all static data so that
        /// uni_names and the parallel lists reflect the new name.
        /// </summary>
        public static void RenameClothingINISection(InitializationFile ini, string name, string new_name)
        {
            List<string> config = new List<string>();
            string line;
            StreamReader sr = new StreamReader(ini.FileName);
            while ((line = sr.ReadLine()) != null)
            {
                config.Add(line);
            }
            sr.Close();
            for (int i = 0; i < config.Count; i++)
            {
                if (config[i] == "[" + name + "]")
                {
                    config[i] = "[" + new_name + "]";
                }
            }
            StreamWriter sw = new StreamWriter(ini.FileName);
            foreach (string item in config) sw.WriteLine(item);
            sw.Close();

            GetConfigs();
        }

        /// <summary>
        /// Rewrites the prop and component lines of the preset section named name in
        /// presetoutfits.ini, then reloads everything through GetConfigs. The loop does not break,
        /// so if the header appears more than once the last one wins.
        /// </summary>
        public static void EditClothingINISection(string name, List<int> prop_ids, List<int> prop_tex_ids, List<int> comp_ids, List<int> comp_tex_ids)
        {
            int section_index = 0;

            List<string> config = new List<string>();
            string line;
            StreamReader sr = new StreamReader("Plugins\\EUP\\presetoutfits.ini");
            while ((line = sr.ReadLine()) != null)
            {
                config.Add(line);
            }
            sr.Close();
            for (int i = 0; i < config.Count; i++)
            {
                if (config[i] == "[" + name + "]")
                {
                    section_index = i + 1;
                }
            }
            // For each line up to the next header, the first prop or component name the line
            // contains selects which value to write. Lines such as Gender or Category match
            // neither array and stay as they are.
            while (section_index < config.Count && !config[section_index].StartsWith("["))
            {
                for (int i = 0; i < props.Length; i++)
                {
                    if (config[section_index].Contains(props[i]))
                    {
                        // The ids are stored one-based again, so prop_ids[0] = 2 and
                        // prop_tex_ids[0] = 0 become "Hat=3:1".
                        config[section_index] = string.Format("{0}={1}:{2}", props[i], (prop_ids[i] + 1).ToString(), (prop_tex_ids[i] + 1).ToString());
                        break;
                    }
                }
                for (int i = 0; i < comps.Length; i++)
                {
                    if (config[section_index].Contains(comps[i]))
                    {
                        config[section_index] = string.Format("{0}={1}:{2}", comps[i], (comp_ids[i] + 1).ToString(), (comp_tex_ids[i] + 1).ToString());
                        break;
                    }
                }
                section_index++;
            }
            // The whole file is rewritten with the edited lines before GetConfigs reads it back.
            StreamWriter sw = new StreamWriter("Plugins\\EUP\\presetoutfits.ini");
            foreach (string item in config) sw.WriteLine(item);
            sw.Close();

            GetConfigs();
        }
    }
}
