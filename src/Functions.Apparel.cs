using System;
using System.Collections.Generic;
using Rage;
using Rage.Native;

namespace EUPMenu
{
    internal static partial class Functions
    {
        /// <summary>
        /// The 14 apparel values in Configs.outfit_attributes order from Hat to Parachute, each
        /// "drawable:texture" and 1-based; a prop slot with no prop is "0:0".
        /// </summary>
        public static List<string> GetApparel(Ped ped)
        {
            List<string> apparel = new List<string>();
            for (int i = 1; i < Configs.outfit_attributes.Length; i++)
            {
                if (Enum.TryParse(Configs.outfit_attributes[i], out Props prop))
                {
                    int drawable = NativeFunction.CallByName<int>("GET_PED_PROP_INDEX", ped, (int)prop);
                    int texture = NativeFunction.CallByName<int>("GET_PED_PROP_TEXTURE_INDEX", ped, (int)prop);
                    apparel.Add(drawable < 0 ? "0:0" : (drawable + 1) + ":" + (texture + 1));
                }
                else
                {
                    int comp = (int)Enum.Parse(typeof(Comps), Configs.outfit_attributes[i]);
                    int drawable = NativeFunction.CallByName<int>("GET_PED_DRAWABLE_VARIATION", ped, comp);
                    int texture = NativeFunction.CallByName<int>("GET_PED_TEXTURE_VARIATION", ped, comp);
                    apparel.Add((drawable + 1) + ":" + (texture + 1));
                }
            }
            return apparel;
        }

        public static void SetApparel(Ped ped, List<string> apparel)
        {
            for (int i = 0; i < apparel.Count; i++)
            {
                string[] ids = apparel[i].Split(':');
                int drawable = int.Parse(ids[0]) - 1;
                int texture = int.Parse(ids[1]) - 1;
                if (Enum.TryParse(Configs.outfit_attributes[i + 1], out Props prop))
                {
                    if (drawable < 0)
                        NativeFunction.CallByName<uint>("CLEAR_PED_PROP", ped, (int)prop);
                    else
                        NativeFunction.CallByName<uint>("SET_PED_PROP_INDEX", ped, (int)prop, drawable, texture, true);
                }
                else
                {
                    int comp = (int)Enum.Parse(typeof(Comps), Configs.outfit_attributes[i + 1]);
                    NativeFunction.CallByName<uint>("SET_PED_COMPONENT_VARIATION", ped, comp, drawable, texture, 0);
                }
            }
        }

        /// <summary>
        /// Runs on a newly accepted character name. The callers have already refused a blank name
        /// and a taken one, and no names are kept to check it against, so it changes nothing.
        /// </summary>
        public static void Check(int genderIndex, string name)
        {
        }
    }
}
