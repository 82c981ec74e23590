// Stand-in for RAGE Plugin Hook's Rage.Native.NativeFunction and NativeArgument: calls into the stand-in game's natives.
using System;
using System.Dynamic;
using System.Globalization;
using System.Text;
using Rage.Host;

namespace Rage.Native
{
    public static class NativeFunction
    {
        private static readonly NativesObject _natives = new NativesObject();

        /// <summary>
        /// Natives by UPPER_SNAKE name, PascalCase name or x-hash name (x262B14F48D29DE80);
        /// out arguments keep the value they had.
        /// </summary>
        public static dynamic Natives
        {
            get { return _natives; }
        }

        public static T CallByName<T>(string name, params object[] args)
        {
            return Engine.Convert<T>(Engine.Call(CanonicalName(name), Unwrap(args)));
        }

        public static T CallByHash<T>(ulong hash, params object[] args)
        {
            return Engine.Convert<T>(Engine.Call(Engine.NameOfHash(hash), Unwrap(args)));
        }

        internal static object[] Unwrap(object[] args)
        {
            if (args == null)
            {
                return new object[0];
            }
            object[] values = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                NativeArgument argument = args[i] as NativeArgument;
                values[i] = argument != null ? argument.Value : args[i];
            }
            return values;
        }

        /// <summary>
        /// SetPedComponentVariation -> SET_PED_COMPONENT_VARIATION, x262B14F48D29DE80 -> the hash's name.
        /// </summary>
        internal static string CanonicalName(string name)
        {
            if (name.Length > 1 && name.Length <= 17 && name[0] == 'x')
            {
                ulong hash;
                if (ulong.TryParse(name.Substring(1), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out hash))
                {
                    return Engine.NameOfHash(hash);
                }
            }
            bool hasLower = false;
            foreach (char c in name)
            {
                hasLower |= char.IsLower(c);
            }
            if (!hasLower)
            {
                return name;
            }
            StringBuilder snake = new StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                if (i > 0 && char.IsUpper(name[i]) && (char.IsLower(name[i - 1]) || char.IsDigit(name[i - 1])))
                {
                    snake.Append('_');
                }
                snake.Append(char.ToUpperInvariant(name[i]));
            }
            return snake.ToString();
        }

        private sealed class NativesObject : DynamicObject
        {
            public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
            {
                object[] values = Unwrap(args);
                result = Engine.Call(CanonicalName(binder.Name), values);
                return true;
            }
        }
    }

    public class NativeArgument
    {
        private NativeArgument(object value)
        {
            Value = value;
        }

        public object Value { get; }

        public static implicit operator NativeArgument(Ped value)
        {
            return new NativeArgument(value);
        }

        public static implicit operator NativeArgument(int value)
        {
            return new NativeArgument(value);
        }
    }
}
