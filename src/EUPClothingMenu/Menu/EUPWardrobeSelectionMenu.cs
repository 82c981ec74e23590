/*
 * A RAGENativeUI menu whose up/down navigation depends on the wardrobe config for the player's
 * current ped model. GetWardrobeConfigForModel picks the male or female wardrobe dictionary from
 * EUPMenu.Configs by model hash, and it is called again on every key press. If that dictionary is
 * empty, moving up from item 1 selects item 2 and moving down from item 2 selects item 1. Every
 * other move is left to UIMenu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using EUPMenu;
using Rage;
using RAGENativeUI;

namespace EUPClothingMenu.Menu
{
    internal sealed class EUPWardrobeSelectionMenu : UIMenu
    {
        public EUPWardrobeSelectionMenu(string title, string subtitle) : base(title, subtitle)
        {

        }

        public EUPWardrobeSelectionMenu(string title, string subtitle, Point offset) : base(title, subtitle, offset)
        {

        }

        public EUPWardrobeSelectionMenu(string title, string subtitle, Point offset, Texture customBanner) : base(title, subtitle, offset, customBanner)
        {

        }

        public EUPWardrobeSelectionMenu(string title, string subtitle, Point offset, string spriteLibrary, string spriteName) : base(title, subtitle, offset, spriteLibrary, spriteName)
        {

        }
        /// <summary>
        /// Only the two multiplayer freemode model hashes are mapped. Any other model reaches the
        /// throw.
        /// </summary>
        Dictionary<string, List<string>> GetWardrobeConfigForModel(uint modelHash)
        {
            switch (modelHash)
            {
                case (uint)MPModels.MaleFreemode:
                    return EUPMenu.Configs.wardrobe_m;
                case (uint)MPModels.FemaleFreemode:
                    return EUPMenu.Configs.wardrobe_f;
            }
            throw new Exception("Invalid model type. Wardrobe creator only works with MP freemode models.");
        }
        public override void GoUp()
        {
            // The model is read on each press, so a model change takes effect at once. For a
            // non-freemode ped, the throw in GetWardrobeConfigForModel happens before the
            // selection moves.
            uint PlayerModel = Game.LocalPlayer.Character.Model.Hash;
            Dictionary<string, List<string>> wardrobe_config = GetWardrobeConfigForModel(PlayerModel);
            // The check uses Count, so a dictionary with keys but empty lists is not treated as
            // empty.
            if (wardrobe_config.Count == 0 && this.CurrentSelection == 1)
            {
                this.CurrentSelection = 2;
                // The sound is played by hand because base.GoUp is skipped on this path.
                Common.PlaySound("NAV_UP_DOWN", "HUD_FRONTEND_DEFAULT_SOUNDSET");
            }
            else
            {
                base.GoUp();
            }
        }
        public override void GoDown()
        {
            uint PlayerModel = Game.LocalPlayer.Character.Model.Hash;
            Dictionary<string, List<string>> wardrobe_config = GetWardrobeConfigForModel(PlayerModel);
            // This is the counterpart of GoUp's check, and it applies only when the current
            // selection is item 2.
            if (wardrobe_config.Count == 0 && this.CurrentSelection == 2)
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
