using System;
using System.Collections.Generic;
using Rage;
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace EUPMenu
{
    internal sealed partial class EUPMenuScript
    {
        internal static void UpdateWardrobeMenu() => throw new NotImplementedException();

        public static void SetupWardrobeMenu() => throw new NotImplementedException();

        public static void UpdateWardrobeEditButtonEnabled() => throw new NotImplementedException();

        public static void SetupOutfitCreationMenu() => throw new NotImplementedException();

        public static void SetupOutfitEditorMenu() => throw new NotImplementedException();

        public static void AddOutfit(Dictionary<string, List<string>> wardrobe, string name, List<string> apparel) => throw new NotImplementedException();

        public static void EditOutfit(Dictionary<string, List<string>> wardrobe, string name, List<string> apparel) => throw new NotImplementedException();

        public static void RenameOutfit(Dictionary<string, List<string>> wardrobe, string old_name, string new_name) => throw new NotImplementedException();

        public static void DeleteOutfit(Dictionary<string, List<string>> wardrobe, string name) => throw new NotImplementedException();
    }
}
