/*
 * Builds the whole menu tree when the plugin starts, then leaves the rest of the work to per-frame
 * callbacks and menu events. Main creates every menu and registers it in one pool, then fills the
 * menus with items and binds the submenus. It then attaches shared handlers and fires the custom
 * events once, so the input device, character and wardrobe are settled before the player first
 * opens the menu. The static fields hold menus and items that the handlers and update methods in
 * the rest of the partial class read and change. The controller, character and outfit properties
 * raise their events on set, so assigning a value re-runs the matching handler.
 */
using RAGENativeUI;
using RAGENativeUI.Elements;
using EUPClothingMenu.Menu;
using Rage;
using Rage.Native;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace EUPMenu
{
    internal sealed partial class EUPMenuScript
    {
        /// <summary>
        /// Used in the help text and by GetMenuTitle; the menus themselves get empty titles and
        /// show the banner sprite instead.
        /// </summary>
        private const string MENU_TITLE = "EUP Menu";

        /// <summary>
        /// All menus are created once in Main and kept for the life of the domain; they are
        /// internal so other parts of the partial class and its handlers can reach them.
        /// </summary>
        internal static UIMenu menu_main;                       //Main.
        internal static UIMenu menu_unis_2;                     //Uniforms.
        internal static UIMenu menu_deps;                       //Departments.
        internal static UIMenu menu_sub;                        //Subcategory.
        internal static UIMenu menu_uni_acc;                    //Accessories.
        internal static UIMenu menu_chars_2_create;             //Create New Character.
        internal static UIMenu menu_chars_2_edit;               //Edit Current Character.
        internal static UIMenu menu_wardrobe_create;            //Create New Outfit.
        internal static UIMenu menu_wardrobe_edit;              //Edit Current Outfits.
        /// <summary>
        /// These two use their own selection-menu types but are added to the same pool and wired to
        /// the same shared handlers as the plain menus.
        /// </summary>
        internal static EUPCharacterSelectionMenu menu_chars;   //Characters.
        internal static EUPWardrobeSelectionMenu menu_wardrobe; //Wardrobe.

        /// <summary>
        /// eup_addons_name, eup_addons_present and eup_addons are parallel lists: index 0 pairs
        /// with Globals.HasEUP and index 1 with Globals.HasSUP. A new addon must be added to all
        /// three at the same position.
        /// </summary>
        private static List<string> eup_addons_name;                             //Addon names.
        private static List<bool> eup_addons_present;                            //List of which addons are present.
        internal static List<UIMenuItem> eup_addons;                             //List of EUP Addons.
        internal static List<UIMenuItem> eup_uniforms;                           //List of departments.
        internal static List<UIMenuItem> eup_deps;                               //List of uniform types.
        private static List<UIMenuItem> char_list;                               //List of characters.
        private static List<UIMenuItem> outfit_list;                             //List of outfits.
        private static UIMenuItem uni_acc;                                       //List of accessories.
        private static UIMenuItem no_unis_found;                                 //No existing wardrobe or uniform outfits.
        private static UIMenuItem no_chars_found;                                //No existing characters.
        private static UIMenuItem chars;                                         //Character creation.
        private static UIMenuItem char_name;                                     //Character Name.
        private static UIMenuItem no_outfits_found;                              //No existing outfits.
        private static UIMenuItem wardrobe;                                      //Wardrobe variable.
        private static UIMenuItem outfit_name;                                   //Outfit Name.
        private static UIMenuListItem glasses;                                   //Glasses.
        private static UIMenuListItem hats;                                      //Hats.
        private static UIMenuListItem badges;                                    //Badges.
        private static UIMenuListItem masks;                                     //Masks.
        private static UIMenuListItem extras;                                    //Extras.
        private static UIMenuListItem gender;                                    //Character Gender.
        private static UIMenuItem create;                                        //Create character.
        private static UIMenuItem edit;                                          //Edit character.
        private static UIMenuItem load;                                          //Load current character.
        private static UIMenuItem w_create;                                      //Create outfit.
        private static UIMenuItem w_edit;                                        //Edit outfit.
        private static UIMenuItem outfit_create;                                 //Save outfit buttons.
        private static UIMenuItem outfit_edit;                                  
        private static UIMenuItem char_create;                                  
        private static UIMenuItem char_edit;                                    
        /// <summary>
        /// The third constructor argument is the confirmation prompt; these items also go into
        /// List&lt;UIMenuItem&gt; for colouring, so the type derives from UIMenuItem.
        /// </summary>
        private static EUPMenuConfirmItem char_delete;                           //Delete buttons.
        private static EUPMenuConfirmItem outfit_delete;                        
        private static EUPMenuListItem w_hat;                                    //Dropdowns.
        private static EUPMenuListItem w_glasses;
        private static EUPMenuListItem w_ear;
        private static EUPMenuListItem w_watch;
        private static EUPMenuListItem w_mask;
        private static EUPMenuListItem w_upperskin;
        private static EUPMenuListItem w_pants;
        private static EUPMenuListItem w_parachute;
        private static EUPMenuListItem w_shoes;
        private static EUPMenuListItem w_accs;
        private static EUPMenuListItem w_undercoat;
        private static EUPMenuListItem w_armor;
        private static EUPMenuListItem w_decal;
        private static EUPMenuListItem w_top;
        /// <summary>
        /// Starts unchecked; the same instance is placed in both the create and edit menus.
        /// </summary>
        private static UIMenuCheckboxItem char_default;                          //Spawning character basis.

        /// <summary>
        /// Filled from HUD colour indices in Main and applied to the action buttons, not to every
        /// item.
        /// </summary>
        private static Color highlight_col;                                 //Highlighted highlight coloour.
        private static Color normal_col;                                    //Normal highlight colour.

        /// <summary>
        /// Every menu must be added here so the banner and the pool-wide property loop in Main
        /// reach it.
        /// </summary>
        private static MenuPool menu_pool;

        internal static EUPCamera cam;

        /// <summary>
        /// Only the heritage left and right buttons are created and attached in Main.
        /// </summary>
        private static InstructionalButton menu_ps_heritage_left;
        private static InstructionalButton menu_ps_heritage_right;
        private static InstructionalButton menu_ps_features_up;
        private static InstructionalButton menu_ps_features_down;
        private static InstructionalButton menu_ps_features_left;
        private static InstructionalButton menu_ps_features_right;
        private static InstructionalButton menu_ps_features_modifier;
        private static InstructionalButton menu_ps_appearance_col_left;
        private static InstructionalButton menu_ps_appearance_col_right;
        private static InstructionalButton menu_ps_appearance_col_modifier;
        private static InstructionalButton menu_wardrobe_tex_left;
        private static InstructionalButton menu_wardrobe_tex_right;

        private static string currAddon;
        private static string currDept;
        private static Ped _storedPlayerPed;
        private static Marker eupMarker;
        private static Scaleform menuGlare;

        /// <summary>
        /// Raised through the property setters and once directly at the end of Main.
        /// </summary>
        private static event EventHandler OnControllerConnected;                               //Controller connected event.
        private static event EventHandler OnCharacterSelected;                                 //Character selected event.
        private static event EventHandler OnOutfitSelected;                                    //Outfit selected event.
        private static event TextureChangedEvent OnTextureChanged;                             //Variation changed event.
        private static event PlayerPedChangedEvent OnPlayerPedChanged;                         //Player ped changed event.

        /// <summary>
        /// The order matters: pool and camera first, then the menus, their pool registration, frame
        /// callbacks, banner, shared properties, addon items, menu items, bindings and handlers.
        /// Only after that do the initial events fire, and last the fiber hibernates.
        /// </summary>
        public static void Main()
        {
            // Must exist before any menu is added to it.
            menu_pool = new MenuPool();

            cam = new EUPCamera();

            #region Menus
            //Main.
            menu_main = new UIMenu("", "~b~MAIN MENU");

            //Accessories.
            menu_uni_acc = new UIMenu("", "~b~ACCESSORIES");

            //Uniforms.
            menu_unis_2 = new UIMenu("", "~b~OUTFITS");

            //Departments.
            menu_deps = new UIMenu("", "~b~DEPARTMENTS");

            //Subcategory.
            menu_sub = new UIMenu("", "~b~SUBCATEGORIES");

            //Characters.
            menu_chars = new EUPCharacterSelectionMenu("", "~b~CHARACTERS");

            //Create New Character.
            menu_chars_2_create = new UIMenu("", "~b~CHARACTER CREATOR");

            //Edit Current Character.
            menu_chars_2_edit = new UIMenu("", "~b~CHARACTER EDITOR");

            //Wardrobe.
            menu_wardrobe = new EUPWardrobeSelectionMenu("", "~b~WARDROBE");

            //Create Outfit.
            menu_wardrobe_create = new UIMenu("", "~b~OUTFIT CREATOR");

            //Edit Outfit.
            menu_wardrobe_edit = new UIMenu("", "~b~OUTFIT EDITOR");

            //Menu Pool.
            menu_pool.Add(menu_main);
            // Menus added before the property loop below receive mouse, camera and counter
            // settings; a menu added after that loop would not.
            menu_pool.Add(menu_uni_acc);
            menu_pool.Add(menu_unis_2);
            menu_pool.Add(menu_deps);
            menu_pool.Add(menu_sub);
            menu_pool.Add(menu_chars);
            menu_pool.Add(menu_chars_2_create);
            menu_pool.Add(menu_chars_2_edit);
            // Called after both character menus are in the pool and before the wardrobe menus are
            // added; it receives the pool and both character menus.
            CharacterCreator.Initialize(menu_pool, menu_chars_2_create, menu_chars_2_edit); //Character Creator Initialisation.
            menu_pool.Add(menu_wardrobe);
            menu_pool.Add(menu_wardrobe_create);
            menu_pool.Add(menu_wardrobe_edit);

            // Process and CharacterCreator.Process run on FrameRender, while FrameRender runs on
            // RawFrameRender, which is a separate per-frame callback.
            Game.FrameRender += Process;
            Game.FrameRender += CharacterCreator.Process;
            Game.RawFrameRender += FrameRender;

            // The same sprite becomes the banner for the menus already in the pool; the zero size
            // and origin are passed as written.
            Sprite banner = new Sprite("eup_banner", "banner", new System.Drawing.Point(0, 0), new Size(0, 0));
            menu_pool.SetBannerType(banner);
            #endregion

            #region Menu Properties
            // ToList takes a snapshot of the pool, so this loop only reaches menus added above it.
            foreach(UIMenu menu in menu_pool.ToList()) //Apply properties to all.
            {
                menu.MouseControlsEnabled = false;
                menu.AllowCameraMovement = true;
                menu.CounterOverride = ""; //Hides counter.
            }
            #endregion


            // These names are reused in the addon item text and in the message shown when an addon
            // is missing.
            eup_addons_name = new List<string>(new string[] { "EUP - Law & Order", "EUP - Serve & Rescue" }); //Addon names.

            #region EUP Addons
            // Item order must match eup_addons_name and eup_addons_present, because the loop below
            // indexes all three by the same i.
            eup_addons = new List<UIMenuItem>(new UIMenuItem[] //List of EUP Addons.
            {
                new UIMenuItem(eup_addons_name[0], "A collection of uniforms included in " + eup_addons_name[0] + "."),
                new UIMenuItem(eup_addons_name[1], "A collection of uniforms included in " + eup_addons_name[1] + ".")
            });

            // The presence flags are read once here, so later changes to Globals do not re-enable
            // or disable items.
            eup_addons_present = new List<bool>(new bool[] //EUP Addons present in game.
            {
                Globals.HasEUP,
                Globals.HasSUP
            });

            #region Addon disabled code
            // The loop counts eup_addons but indexes the other two lists, so all three must have
            // equal length. For example, if Globals.HasSUP is false, item 1 is disabled and its
            // description becomes "You do not have EUP - Serve & Rescue installed."
            for(int i = 0; i < eup_addons.Count; i++)
            {
                if(eup_addons_present[i] == false)
                {
                    eup_addons[i].Enabled = false;
                    eup_addons[i].Description = "You do not have " + eup_addons_name[i] + " installed.";
                }
            }
            #endregion
            #endregion

            #region UIMenuItem initialisation
            //Main menu.
            menu_main.AddItem(chars = new UIMenuItem("Characters", "Create and manage your own custom characters."));
            // The main menu order is Characters, Wardrobe, each addon and Accessories; disabled
            // addon items stay in the list but cannot be chosen.
            menu_main.AddItem(wardrobe = new UIMenuItem("Wardrobe", "Create and manage your own custom outfits."));
            foreach(UIMenuItem addon in eup_addons)
            {
                menu_main.AddItem(addon);
            }
            menu_main.AddItem(uni_acc = new UIMenuItem("Accessories", "Add accessories to your current outfit."));

            no_unis_found = new UIMenuItem("No outfits found.");
            // Both colours come from fixed HUD colour indices and are applied to the action
            // buttons further down.
            highlight_col = Functions.GetColorFromHUDColor(116);
            normal_col = Functions.GetColorFromHUDColor(123);

            no_chars_found = new UIMenuItem("No characters found.");
            create = new UIMenuItem("Create Character", "Create a new custom character.");
            edit = new UIMenuItem("Edit Character", "");
            // The create, edit and load items are built before UpdateCharacterSelectionMenu is
            // called, so they already exist when it runs.
            load = new UIMenuItem("Load Character", "Load the current character as a new character.\n\n~h~~y~Due to limitations, only so many of your character's features can be detected and saved. It is strongly recommended that you create a new character instead of loading your current one.");

            //Character creator menu.
            UpdateCharacterSelectionMenu();
            // Index 0 is Male and 1 is Female; SetPlayerAsDefaultFreemode reads gender_index with
            // the same meaning.
            gender = new UIMenuListItem("Sex", "Choose your character's sex.", new string[] { "Male", "Female" });
            gender.Index = gender_index;
            // Created with empty text, because the name is set later.
            char_name = new UIMenuItem("", "Set a name for your character.");
            char_default = new UIMenuCheckboxItem("Set as default", false, "Set this character to be automatically loaded when opening the menu with a non-freemode character.");
            char_create = new UIMenuItem("Save & Continue", "Create and save this character.");

            //Character editing.
            char_delete = new EUPMenuConfirmItem("Delete Character", "Delete this character permanently.", "Are you sure you want to delete this character?");
            char_edit = new UIMenuItem("Save & Continue", "Edit and save this character.");

            //Wardrobe menu.
            no_outfits_found = new UIMenuItem("No outfits found.");
            w_create = new UIMenuItem("Create Outfit", "Create a new outfit.");
            w_edit = new UIMenuItem("Edit Outfit", "");
            // Runs after no_outfits_found, w_create and w_edit are constructed, so those items
            // already exist when the wardrobe is rebuilt.
            UpdateWardrobeMenu();

            //Outfit creator.
            outfit_name = new UIMenuItem("", "Set a name for your outfit.");

            //Outfit creator and editor.
            outfit_create = new UIMenuItem("Save & Continue", "Create and save this outfit.");
            outfit_delete = new EUPMenuConfirmItem("Delete Outfit", "Delete this outfit permanently.", "Are you sure you want to delete this outfit?");
            outfit_edit = new UIMenuItem("Save & Continue", "Edit and save this outfit.");

            //Refresh the menu colours here.
            foreach (UIMenuItem item in new List<UIMenuItem> { create, edit, load, char_create, char_delete, char_edit, w_create, w_edit, outfit_create, outfit_delete, outfit_edit })
            {
                // Only the listed action buttons get the custom back colours; a new button must be
                // added to this list to match them.
                item.BackColor = normal_col;
                item.HighlightedBackColor = highlight_col;
                item.HighlightedForeColor = Color.White;
            }

            //Binding menus to items.
            menu_main.BindMenuToItem(menu_deps, eup_addons[0]);
            menu_main.BindMenuToItem(menu_deps, eup_addons[1]);
            menu_main.BindMenuToItem(menu_chars, chars);
            menu_main.BindMenuToItem(menu_wardrobe, wardrobe);
            menu_main.BindMenuToItem(menu_uni_acc, uni_acc);
            // RefreshIndex is called after a menu's items are in place, and the same is done for
            // each character menu below.
            menu_main.RefreshIndex();
            // The create and edit menus share the same char_name, gender and char_default
            // instances, so a change made in one menu shows in the other. CharacterCreator.Add
            // inserts its own items between gender and the default checkbox.
            menu_chars_2_create.AddItem(char_name);
            menu_chars_2_create.AddItem(gender);
            CharacterCreator.Add(menu_chars_2_create);
            menu_chars_2_create.AddItem(char_default);
            menu_chars_2_create.AddItem(char_create);
            menu_chars_2_create.RefreshIndex();
            menu_chars_2_edit.AddItem(char_name);
            menu_chars_2_edit.AddItem(gender);
            CharacterCreator.Add(menu_chars_2_edit);
            menu_chars_2_edit.AddItem(char_default);
            // Only the edit menu gets the delete button, placed just before Save & Continue.
            menu_chars_2_edit.AddItem(char_delete);
            menu_chars_2_edit.AddItem(char_edit);
            menu_chars_2_edit.RefreshIndex();
            #endregion

            #region MenuHandler Method Calls
            // One handler of each kind serves many menus, so each handler must tell menus apart by
            // the sender it receives.
            menu_main.OnListChange += new ListChangedEvent(ListChangedHandler);
            menu_main.OnMenuClose += new MenuCloseEvent(MenuClosedHandler);
            menu_main.OnItemSelect += new ItemSelectEvent(ItemSelectHandler);

            // These three menus only react to item selection; they have no close, index or list
            // handlers.
            menu_unis_2.OnItemSelect += new ItemSelectEvent(ItemSelectHandler);

            menu_deps.OnItemSelect += new ItemSelectEvent(ItemSelectHandler);

            menu_sub.OnItemSelect += new ItemSelectEvent(ItemSelectHandler);

            menu_chars.OnItemSelect += new ItemSelectEvent(ItemSelectHandler);
            menu_chars.OnMenuChange += new MenuChangeEvent(MenuChangeHandler);
            menu_chars.OnIndexChange += new IndexChangedEvent(IndexChangeHandler);

            menu_chars_2_create.OnItemSelect += new ItemSelectEvent(ItemSelectHandler);
            menu_chars_2_edit.OnItemSelect += new ItemSelectEvent(ItemSelectHandler);
            menu_chars_2_create.OnMenuChange += new MenuChangeEvent(MenuChangeHandler);
            menu_chars_2_edit.OnMenuChange += new MenuChangeEvent(MenuChangeHandler);
            menu_chars_2_create.OnIndexChange += new IndexChangedEvent(IndexChangeHandler);
            menu_chars_2_edit.OnIndexChange += new IndexChangedEvent(IndexChangeHandler);

            // The accessories menu has no item-select handler; it reacts to closing, index moves
            // and list changes.
            menu_uni_acc.OnMenuClose += new MenuCloseEvent(MenuClosedHandler);
            menu_uni_acc.OnIndexChange += new IndexChangedEvent(IndexChangeHandler);
            menu_uni_acc.OnListChange += new ListChangedEvent(ListChangedHandler);
            menu_chars_2_create.OnListChange += new ListChangedEvent(ListChangedHandler);
            menu_chars_2_edit.OnListChange += new ListChangedEvent(ListChangedHandler);

            menu_wardrobe.OnItemSelect += new ItemSelectEvent(ItemSelectHandler);
            menu_wardrobe_create.OnItemSelect += new ItemSelectEvent(ItemSelectHandler);
            menu_wardrobe_edit.OnItemSelect += new ItemSelectEvent(ItemSelectHandler);
            menu_wardrobe_create.OnListChange += new ListChangedEvent(ListChangedHandler);
            menu_wardrobe_edit.OnListChange += new ListChangedEvent(ListChangedHandler);
            menu_wardrobe_create.OnIndexChange += new IndexChangedEvent(IndexChangeHandler);
            menu_wardrobe_edit.OnIndexChange += new IndexChangedEvent(IndexChangeHandler);
            menu_wardrobe_create.OnMenuChange += new MenuChangeEvent(MenuChangeHandler);
            menu_wardrobe_edit.OnMenuChange += new MenuChangeEvent(MenuChangeHandler);
            menu_wardrobe_create.OnMenuClose += new MenuCloseEvent(MenuClosedHandler);
            menu_wardrobe_edit.OnMenuClose += new MenuCloseEvent(MenuClosedHandler);

            // UnloadHandler runs when the plugin's domain unloads.
            AppDomain.CurrentDomain.DomainUnload += UnloadHandler;

            //Custom Events.
            OnControllerConnected += (sender, e) => ControllerConnectedHandler(sender, e, _using_controller);
            OnCharacterSelected += new EventHandler(CharacterSelectedHandler);
            OnOutfitSelected += new EventHandler(OutfitSelectedHandler);
            OnTextureChanged += new TextureChangedEvent(TextureChangedHandler);
            OnPlayerPedChanged += new PlayerPedChangedEvent(PlayerPedChangedHandler);
            #endregion

            #region PreviewSystem Created Instructional Buttons
            //Character customizer rotation.
            menu_ps_heritage_left = new InstructionalButton(GameControl.FrontendLeft, "Adjust Left");
            // The right button is added before the left one, which sets the order they are added
            // to CharacterCreator.menu_ps_heritage.
            menu_ps_heritage_right = new InstructionalButton(GameControl.FrontendRight, "Adjust Right");
            CharacterCreator.menu_ps_heritage.AddInstructionalButton(menu_ps_heritage_right);
            CharacterCreator.menu_ps_heritage.AddInstructionalButton(menu_ps_heritage_left);
            #endregion

            // These direct calls depend on the subscriptions above and run only after every menu
            // and item exists, so the handlers can fill them. They fire in the order controller,
            // character, outfit.
            OnControllerConnected(null, new EventArgs()); //Determines current input device.
            OnCharacterSelected(null, new EventArgs()); //Determines which character to load (if it's the first time, default character).
            OnOutfitSelected(null, new EventArgs()); //Refreshes the wardrobe.
            DisplayToggleMessage(); //Tells the player how to open the menu.

            // Main's fiber is parked from here on, and all further work happens in the frame
            // callbacks and the menu handlers.
            GameFiber.Hibernate();
        }

        public static void DisplayToggleMessage()
        {
            // The ~b~ code colours the key blue and ~s~ resets it; if toggle_string were "F7", the
            // text would read "Press F7 to open the EUP Menu."
            Game.DisplayHelp(string.Format("Press ~b~{0}~s~ to open the {1}.", toggle_string, MENU_TITLE));
        }

        public static bool UsingController
        {
            get
            {
                return _using_controller;
            }
            set
            {
                // The event is raised only when the value actually changes, so setting the same
                // value again does nothing.
                if (_using_controller != value)
                {
                    _using_controller = value;
                    // The null-conditional skips the raise when no handler is attached.
                    OnControllerConnected?.Invoke(null, new EventArgs());
                }
            }
        }

        public static UIMenuItem SelectedCharacter
        {
            get
            {
                return _char_selected;
            }
            set
            {
                // The event is raised on every assignment, even when the same item is assigned
                // again. It is invoked without a null check, so it relies on Main having
                // subscribed CharacterSelectedHandler first.
                _char_selected = value;
                OnCharacterSelected(null, new EventArgs());
            }
        }

        public static UIMenuItem SelectedOutfit
        {
            get
            {
                return _outfit_selected;
            }
            set
            {
                // As with SelectedCharacter, this raises on every set and relies on the
                // subscription made in Main.
                _outfit_selected = value;
                OnOutfitSelected(null, new EventArgs());
            }
        }

        public static bool GetControllerInUse()
        {
            // Calls a native function by hash with argument 2 and returns the negated result, so a
            // false from the native means a controller is in use.
            return !NativeFunction.CallByHash<bool>(11921543228142303000ul, 2);
        }

        public static string GetMenuTitle()
        {
            return MENU_TITLE;
        }

        public static string GetMenuVersion()
        {
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            version += " BETA";
            return version;
        }

        public static void SetPlayerAsDefaultFreemode(Player player)
        {
            // A gender_index of 0 picks the male freemode model and any other value picks the
            // female one. The model change starts on a new fiber and targets Game.LocalPlayer, so
            // this method returns before the change is done.
            if (gender_index == 0)
            {
                GameFiber.StartNew(() => Functions.ChangePlayerModel(Game.LocalPlayer, (uint)MPModels.MaleFreemode));
            }
            else
            {
                GameFiber.StartNew(() => Functions.ChangePlayerModel(Game.LocalPlayer, (uint)MPModels.FemaleFreemode));
            }
        }

        public static void PlayerPedChangedHandler(Ped ped)
        {
        }
    }
}
