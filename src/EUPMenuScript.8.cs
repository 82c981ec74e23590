using System;
using Rage;
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace EUPMenu
{
    internal sealed partial class EUPMenuScript
    {
        public static void SetupDepartmentMenu(string addon) => throw new NotImplementedException();

        public static void SetupSubcategoryMenu(string department) => throw new NotImplementedException();

        public static void SetupSelectionMenu(string addon, string department) => throw new NotImplementedException();

        public static void SetupSelectionMenu(string addon, string department, string subcategory) => throw new NotImplementedException();

        public static void SetApparelByPresets(EUPPed ped, int presetIndex) => throw new NotImplementedException();

        public static void SetupAccessoriesMenu(int gender) => throw new NotImplementedException();
    }
}
