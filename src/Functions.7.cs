using System;
using System.Collections.Generic;
using Rage;
using Rage.Native;

namespace EUPMenu
{
    internal static partial class Functions
    {
        public static List<string> GetFace(EUPPed ped) => throw new NotImplementedException();

        public static int ConvertHairColour(int colour) => throw new NotImplementedException();
    }
}
