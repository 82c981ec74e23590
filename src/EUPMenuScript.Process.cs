using System.Collections.Generic;
using Rage;
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace EUPMenu
{
    internal sealed partial class EUPMenuScript
    {
        internal static int gender_index;                                       //0 male, 1 female.

        private static bool _using_controller;
        private static UIMenuItem _char_selected;                               //Selected character.
        private static UIMenuItem _outfit_selected;                             //Selected outfit.
        private static UIMenuItem prev_item_outfit;                             //Preset outfit with the badge.
        private static string toggle_string;                                    //Toggle key or button shown in the help text.
        private static string curr_name;                                        //Character name being set.
        private static string old_name;                                         //Character name opened for editing.
        private static string curr_outfit_name;                                 //Outfit name being set.
        private static string old_outfit_name;                                  //Outfit name opened for editing.
        private static List<dynamic> extra_id_list;                             //"drawable:texture" of each extra.
        private static List<dynamic> extra_name_list;                           //Names of the extras.
        private static List<dynamic> badge_id_list;                             //"top:decal:component:drawable:texture" of each badge.

        /// <summary>
        /// Runs every frame: the input device, the player's ped, the toggle key and the menus.
        /// </summary>
        public static void Process(object sender, GraphicsEventArgs e)
        {
            // Refreshed every frame, so the help text follows the device the player last used.
            UsingController = GetControllerInUse();

            // The texture keys step the texture of the list selected in an outfit menu.
            UIMenu outfit_menu = menu_wardrobe_create.Visible ? menu_wardrobe_create : menu_wardrobe_edit;
            // IsKeyDown and IsControllerButtonDown fire only on the frame of the press, so one
            // press steps the texture once. The modifiers below use the RightNow forms because
            // they are held.
            bool prev_tex = Game.IsKeyDown(System.Windows.Forms.Keys.NumPad4) || Game.IsControllerButtonDown(ControllerButtons.LeftShoulder);
            bool next_tex = Game.IsKeyDown(System.Windows.Forms.Keys.NumPad6) || Game.IsControllerButtonDown(ControllerButtons.RightShoulder);
            // outfit_menu falls back to the editor when the creator is hidden, so this checks that
            // the chosen menu is actually open.
            if (outfit_menu.Visible && (prev_tex || next_tex))
                OnTextureChanged(outfit_menu, outfit_menu.MenuItems[outfit_menu.CurrentSelection], next_tex);

            // The player's ped changes whenever it is replaced, for example by a model change.
            if (_storedPlayerPed != Globals.PlayerPed)
            {
                _storedPlayerPed = Globals.PlayerPed;
                OnPlayerPedChanged(_storedPlayerPed);
            }

            bool key = Game.IsKeyDown(Configs.toggle_key) && (Configs.modifier_key == System.Windows.Forms.Keys.None || Game.IsKeyDownRightNow(Configs.modifier_key));
            // With toggle_but set to None, only the keyboard toggles the menu. A None modifier
            // means no modifier has to be held.
            bool button = Configs.toggle_but != ControllerButtons.None && Game.IsControllerButtonDown(Configs.toggle_but) && (Configs.modifier_but == ControllerButtons.None || Game.IsControllerButtonDownRightNow(Configs.modifier_but));
            if (key || button)
            {
                // The same key closes any open menu and otherwise opens the main menu.
                if (menu_pool.IsAnyMenuOpen())
                {
                    menu_pool.CloseAllMenus();
                }
                else
                {
                    menu_main.Visible = true;
                    LoadDefaultCharacter();
                }
            }

            // ProcessMenus has to run every frame, or the menus are neither drawn nor given input.
            menu_pool.ProcessMenus();
        }

        /// <summary>
        /// Drawing only; the menus themselves are drawn by the menu pool.
        /// </summary>
        public static void FrameRender(object sender, GraphicsEventArgs e)
        {
        }
    }
}
