using System;
using System.Collections.Generic;
using Rage;
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace EUPMenu
{
    internal sealed partial class EUPMenuScript
    {
        public static void UpdateCharacterSelectionMenu() => throw new NotImplementedException();

        public static void SetupCharacterSelectionMenu() => throw new NotImplementedException();

        public static void UpdateEditButtonEnabled() => throw new NotImplementedException();

        public static void AddCharacter(string name, List<string> ids) => throw new NotImplementedException();

        public static void EditCharacter(string name, List<string> ids) => throw new NotImplementedException();

        public static void RenameCharacter(string old_name, string new_name) => throw new NotImplementedException();

        public static void DeleteCharacter(string name) => throw new NotImplementedException();
    }
}
