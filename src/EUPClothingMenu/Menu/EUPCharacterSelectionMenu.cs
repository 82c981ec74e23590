/*
 * A RAGENativeUI menu whose up/down navigation skips the item at index 2 while
 * EUPMenu.Configs.chars is empty. In every other case it falls back to UIMenu's normal navigation.
 * The four constructors only forward their arguments to the matching base constructors.
 */
using System.Drawing;
using EUPMenu;
using Rage;
using RAGENativeUI;

namespace EUPClothingMenu.Menu
{
    internal sealed class EUPCharacterSelectionMenu : UIMenu
    {
        public EUPCharacterSelectionMenu(string title, string subtitle) : base(title, subtitle)
        {

        }

        public EUPCharacterSelectionMenu(string title, string subtitle, Point offset) : base(title, subtitle, offset)
        {

        }

        public EUPCharacterSelectionMenu(string title, string subtitle, Point offset, Texture customBanner) : base(title, subtitle, offset, customBanner)
        {

        }

        public EUPCharacterSelectionMenu(string title, string subtitle, Point offset, string spriteLibrary, string spriteName) : base(title, subtitle, offset, spriteLibrary, spriteName)
        {

        }

        public override void GoUp()
        {
            // With no characters configured, moving up from index 1 would land on index 2, so the
            // selection jumps to index 3 instead.
            if (EUPMenu.Configs.chars.Count == 0 && this.CurrentSelection == 1)
            {
                this.CurrentSelection = 3;
                // The sound is played here because base.GoUp is not called on this path.
                Common.PlaySound("NAV_UP_DOWN", "HUD_FRONTEND_DEFAULT_SOUNDSET");
            }
            else
            {
                base.GoUp();
            }
        }

        public override void GoDown()
        {
            // This mirrors GoUp: moving down from index 3 goes straight to index 1, passing over
            // index 2.
            if (EUPMenu.Configs.chars.Count == 0 && this.CurrentSelection == 3)
            {
                this.CurrentSelection = 1;
                Common.PlaySound("NAV_UP_DOWN", "HUD_FRONTEND_DEFAULT_SOUNDSET");
            }
            else
            {
                base.GoDown();
            }
        }
    }
}
