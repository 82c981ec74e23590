// Stand-in for the game behind RAGE Plugin Hook's natives: remembers what is set on peds and answers the getters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace Rage.Host
{
    internal static class Engine
    {
        // The variation counts every ped model has here.
        internal const int DrawableVariationCount = 40;
        internal const int TextureVariationCount = 5;
        internal const int PropDrawableVariationCount = 20;
        internal const int PropTextureVariationCount = 5;

        internal const string PacksFile = "packs.txt";

        private static readonly object _sync = new object();

        private static readonly Dictionary<ulong, string> _hashNames = new Dictionary<ulong, string>
        {
            { 0xA571D46727E2B718, "IS_USING_KEYBOARD_AND_MOUSE" },
            { 0x67F3780DD425D4FC, "GET_PED_DRAWABLE_VARIATION" },
            { 0x04A355E041E004E6, "GET_PED_TEXTURE_VARIATION" },
            { 0xE3DD5F2A84B42281, "GET_PED_PALETTE_VARIATION" },
            { 0x262B14F48D29DE80, "SET_PED_COMPONENT_VARIATION" },
            { 0x898CC20EA75BACD8, "GET_PED_PROP_INDEX" },
            { 0xE131A28626F81AB2, "GET_PED_PROP_TEXTURE_INDEX" },
            { 0x93376B65A266EB5F, "SET_PED_PROP_INDEX" },
            { 0x9414E18B9434C2FE, "SET_PED_HEAD_BLEND_DATA" },
            { 0x4CFFC65454C93A49, "_SET_PED_HAIR_COLOR" },
            { 0x50B56988B170AFDF, "SET_PED_EYE_COLOR" },
            { 0x71A5C1DBA060049E, "SET_PED_FACE_FEATURE" },
            { 0x497BF74A7B9CB952, "SET_PED_HEAD_OVERLAY_COLOR" },
            { 0x7B5280EBA9840C72, "GET_FILENAME_FOR_AUDIO_CONVERSATION" },
            { 0xA60EF3B6461A4D43, "GET_PED_HEAD_OVERLAY_VALUE" },
            { 0x2B16A3BFF1FBCE49, "_IS_PED_PROP_VALID" },
            { 0xB8A850F20A067EB6, "SET_SCREEN_DRAW_POSITION" },
            { 0xF5A2C681787E579D, "SCREEN_DRAW_POSITION_RATIO" },
            { 0xE3A3DB414A373DAB, "SCREEN_DRAW_POSITION_END" },
            { 0x28477EC23D892089, "DRAW_MARKER" },
            { 0x48F44967FA05CC1E, "SET_PED_HEAD_OVERLAY" },
            { 0x6C8065A3B780185B, "SET_AMBIENT_VOICE_NAME" },
            { 0x8E04FEDD28D42462, "PLAY_PED_AMBIENT_SPEECH_NATIVE" },
            { 0xAA74EC0CB0AAEA2C, "RESET_PED_MOVEMENT_CLIPSET" },
            { 0xAF8A94EDE7712BEF, "SET_PED_MOVEMENT_CLIPSET" },
            { 0xE83D4F9BA2A38914, "CLEAR_PED_PROP" }
        };

        // Calls that only read, or that a script makes every frame, are not printed.
        private static readonly string[] _quietPrefixes =
        {
            "GET_", "IS_", "HAS_", "DOES_", "UPDATE_ONSCREEN_KEYBOARD", "DRAW_", "SET_SCREEN_DRAW_POSITION",
            "SCREEN_DRAW_POSITION_", "HIDE_", "DISABLE_CONTROL_ACTION", "REQUEST_STREAMED_TEXTURE_DICT"
        };

        private static readonly Dictionary<string, Func<object[], object>> _natives = new Dictionary<string, Func<object[], object>>
        {
            { "SET_PED_COMPONENT_VARIATION", SetPedComponentVariation },
            { "GET_PED_DRAWABLE_VARIATION", a => ComponentValue(a, p => p.Drawables) },
            { "GET_PED_TEXTURE_VARIATION", a => ComponentValue(a, p => p.Textures) },
            { "GET_PED_PALETTE_VARIATION", a => ComponentValue(a, p => p.Palettes) },
            { "SET_PED_PROP_INDEX", SetPedPropIndex },
            { "CLEAR_PED_PROP", ClearPedProp },
            { "GET_PED_PROP_INDEX", a => PropValue(a, p => p.PropIndices) },
            { "GET_PED_PROP_TEXTURE_INDEX", a => PropValue(a, p => p.PropTextures) },
            { "GET_ENTITY_MODEL", a => PedArg(a, 0) != null ? (object)PedArg(a, 0).Model.Hash : 0u },
            { "GET_NUMBER_OF_PED_DRAWABLE_VARIATIONS", a => DrawableVariationCount },
            { "GET_NUMBER_OF_PED_TEXTURE_VARIATIONS", a => TextureVariationCount },
            { "GET_NUMBER_OF_PED_PROP_DRAWABLE_VARIATIONS", a => PropDrawableVariationCount },
            { "GET_NUMBER_OF_PED_PROP_TEXTURE_VARIATIONS", a => PropTextureVariationCount },
            { "IS_DLC_PRESENT", a => IsDlcPresent(ToUInt(Arg(a, 0))) },
            { "IS_USING_KEYBOARD_AND_MOUSE", a => !InputState.ControllerInUse },
            { "GET_FILENAME_FOR_AUDIO_CONVERSATION", a => "NULL" },
            { "DISPLAY_ONSCREEN_KEYBOARD", DisplayOnscreenKeyboard },
            { "UPDATE_ONSCREEN_KEYBOARD", a => UpdateOnscreenKeyboard() },
            { "GET_ONSCREEN_KEYBOARD_RESULT", a => GetOnscreenKeyboardResult() }
        };

        private static readonly Queue<string> _keyboardAnswers = new Queue<string>();
        private static bool _keyboardOpen;
        private static string _keyboardResult;

        internal static string NameOfHash(ulong hash)
        {
            string name;
            return _hashNames.TryGetValue(hash, out name) ? name : "0x" + hash.ToString("X16", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Runs the native of that canonical name; unknown natives give null.
        /// </summary>
        internal static object Call(string name, object[] args)
        {
            lock (_sync)
            {
                if (!IsQuiet(name))
                {
                    string[] parts = new string[args.Length];
                    for (int i = 0; i < args.Length; i++)
                    {
                        parts[i] = Format(args[i]);
                    }
                    Output.Line("[native] " + name + "(" + string.Join(", ", parts) + ")");
                }
                Func<object[], object> native;
                return _natives.TryGetValue(name, out native) ? native(args) : null;
            }
        }

        /// <summary>
        /// Queues an on-screen keyboard answer: the text, or null for cancelled.
        /// </summary>
        internal static void QueueKeyboardAnswer(string text)
        {
            lock (_sync)
            {
                _keyboardAnswers.Enqueue(text);
            }
        }

        internal static T Convert<T>(object value)
        {
            if (value is T)
            {
                return (T)value;
            }
            if (value == null)
            {
                return default(T);
            }
            Type type = typeof(T);
            try
            {
                if (type == typeof(bool))
                {
                    return (T)(object)(ToLong(value) != 0);
                }
                if (type == typeof(int))
                {
                    return (T)(object)unchecked((int)ToLong(value));
                }
                if (type == typeof(uint))
                {
                    return (T)(object)unchecked((uint)ToLong(value));
                }
                if (type == typeof(float))
                {
                    return (T)(object)(float)System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
                }
                if (type == typeof(string))
                {
                    return (T)(object)System.Convert.ToString(value, CultureInfo.InvariantCulture);
                }
                return (T)System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        internal static string Format(object value)
        {
            switch (value)
            {
                case null:
                    return "null";
                case bool b:
                    return b ? "true" : "false";
                case string s:
                    return "\"" + s + "\"";
                case float f:
                    return FormatDecimal(f);
                case double d:
                    return FormatDecimal(d);
                case Ped ped:
                    return "Ped:0x" + ped.Model.Hash.ToString("X8", CultureInfo.InvariantCulture);
                case Camera _:
                    return "Camera";
                case IFormattable formattable:
                    return formattable.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return value.ToString();
            }
        }

        private static string FormatDecimal(double value)
        {
            string text = value.ToString("0.###", CultureInfo.InvariantCulture);
            return text == "-0" ? "0" : text;
        }

        private static bool IsQuiet(string name)
        {
            string bare = name.TrimStart('_');
            foreach (string prefix in _quietPrefixes)
            {
                if (bare.StartsWith(prefix, StringComparison.Ordinal))
                {
                    return true;
                }
            }
            return false;
        }

        private static object SetPedComponentVariation(object[] args)
        {
            Ped ped = PedArg(args, 0);
            int component = ToInt(Arg(args, 1));
            if (ped != null && component >= 0 && component < Ped.ComponentCount)
            {
                ped.Drawables[component] = ToInt(Arg(args, 2));
                ped.Textures[component] = ToInt(Arg(args, 3));
                ped.Palettes[component] = ToInt(Arg(args, 4));
            }
            return null;
        }

        private static object ComponentValue(object[] args, Func<Ped, int[]> values)
        {
            Ped ped = PedArg(args, 0);
            int component = ToInt(Arg(args, 1));
            if (ped == null || component < 0 || component >= Ped.ComponentCount)
            {
                return -1;
            }
            return values(ped)[component];
        }

        private static object SetPedPropIndex(object[] args)
        {
            Ped ped = PedArg(args, 0);
            int slot = ToInt(Arg(args, 1));
            if (ped != null && slot >= 0 && slot < Ped.PropSlotCount)
            {
                int drawable = ToInt(Arg(args, 2));
                ped.PropIndices[slot] = drawable < 0 ? -1 : drawable;
                ped.PropTextures[slot] = drawable < 0 ? -1 : ToInt(Arg(args, 3));
            }
            return null;
        }

        private static object ClearPedProp(object[] args)
        {
            Ped ped = PedArg(args, 0);
            int slot = ToInt(Arg(args, 1));
            if (ped != null && slot >= 0 && slot < Ped.PropSlotCount)
            {
                ped.PropIndices[slot] = -1;
                ped.PropTextures[slot] = -1;
            }
            return null;
        }

        private static object PropValue(object[] args, Func<Ped, int[]> values)
        {
            Ped ped = PedArg(args, 0);
            int slot = ToInt(Arg(args, 1));
            if (ped == null || slot < 0 || slot >= Ped.PropSlotCount)
            {
                return -1;
            }
            return values(ped)[slot];
        }

        /// <summary>
        /// A pack counts as installed when a line of packs.txt in the game folder has that hash.
        /// </summary>
        private static bool IsDlcPresent(uint hash)
        {
            if (!File.Exists(PacksFile))
            {
                return false;
            }
            foreach (string line in File.ReadAllLines(PacksFile))
            {
                string name = line.Trim();
                if (name.Length > 0 && Game.GetHashKey(name) == hash)
                {
                    return true;
                }
            }
            return false;
        }

        private static object DisplayOnscreenKeyboard(object[] args)
        {
            _keyboardOpen = true;
            return null;
        }

        /// <summary>
        /// 0 while no answer is queued, 1 for typed text, 2 for cancelled.
        /// </summary>
        private static int UpdateOnscreenKeyboard()
        {
            if (!_keyboardOpen || _keyboardAnswers.Count == 0)
            {
                return 0;
            }
            _keyboardOpen = false;
            _keyboardResult = _keyboardAnswers.Dequeue();
            return _keyboardResult == null ? 2 : 1;
        }

        private static IntPtr GetOnscreenKeyboardResult()
        {
            return _keyboardResult == null ? IntPtr.Zero : Marshal.StringToHGlobalAnsi(_keyboardResult);
        }

        private static object Arg(object[] args, int index)
        {
            return index < args.Length ? args[index] : null;
        }

        private static Ped PedArg(object[] args, int index)
        {
            return Arg(args, index) as Ped;
        }

        private static int ToInt(object value)
        {
            return unchecked((int)ToLong(value));
        }

        private static uint ToUInt(object value)
        {
            return unchecked((uint)ToLong(value));
        }

        private static long ToLong(object value)
        {
            switch (value)
            {
                case null:
                    return 0;
                case bool b:
                    return b ? 1 : 0;
                case IntPtr p:
                    return p.ToInt64();
                case ulong u:
                    return unchecked((long)u);
                case float f:
                    return (long)f;
                case double d:
                    return (long)d;
                case IConvertible convertible:
                    try
                    {
                        return convertible.ToInt64(CultureInfo.InvariantCulture);
                    }
                    catch (Exception)
                    {
                        return 0;
                    }
                default:
                    return 0;
            }
        }
    }
}
