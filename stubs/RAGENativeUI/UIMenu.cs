// Stand-in for RAGENativeUI's UIMenu: real menu logic (cursor, lists, checkboxes, child menus, events), drawn as text.
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Rage;
using RAGENativeUI.Elements;

namespace RAGENativeUI
{
    public class UIMenu
    {
        private readonly string _title;
        private readonly string _subtitle;
        private readonly Point _offset;
        private readonly List<InstructionalButton> _instructionalButtons = new List<InstructionalButton>();
        private int _currentSelection;
        private bool _visible;
        private int _shownInFrame = -1;

        public UIMenu(string title, string subtitle) : this(title, subtitle, new Point(0, 0))
        {
        }

        public UIMenu(string title, string subtitle, Point offset)
        {
            _title = title;
            _subtitle = subtitle;
            _offset = offset;
            MenuItems = new List<UIMenuItem>();
            Children = new Dictionary<UIMenuItem, UIMenu>();
            MouseControlsEnabled = true;
            AllowCameraMovement = false;
        }

        public UIMenu(string title, string subtitle, Point offset, Texture customBanner) : this(title, subtitle, offset)
        {
        }

        public UIMenu(string title, string subtitle, Point offset, string spriteLibrary, string spriteName) : this(title, subtitle, offset)
        {
        }

        public event IndexChangedEvent OnIndexChange;

        public event ListChangedEvent OnListChange;

        public event ItemSelectEvent OnItemSelect;

        public event CheckboxChangeEvent OnCheckboxChange;

        public event MenuCloseEvent OnMenuClose;

        public event MenuChangeEvent OnMenuChange;

        public List<UIMenuItem> MenuItems { get; }

        /// <summary>
        /// The child menu bound to each item with BindMenuToItem.
        /// </summary>
        public Dictionary<UIMenuItem, UIMenu> Children { get; }

        /// <summary>
        /// The menu Back returns to; without one, Back closes this menu.
        /// </summary>
        public UIMenu ParentMenu { get; set; }

        public UIMenuItem ParentItem { get; set; }

        public string CounterOverride { get; set; }

        public bool MouseControlsEnabled { get; set; }

        public bool AllowCameraMovement { get; set; }

        /// <summary>
        /// Showing or hiding a menu from code raises no events. A menu shown during a frame
        /// handles no keys until the next frame.
        /// </summary>
        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                if (value && !_visible)
                {
                    _shownInFrame = MenuOutput.Frame;
                }
                _visible = value;
            }
        }

        /// <summary>
        /// The index of the highlighted item. Setting it from code raises no event; a value outside
        /// the items wraps round (0 when there are none).
        /// </summary>
        public int CurrentSelection
        {
            get
            {
                return _currentSelection;
            }
            set
            {
                int count = MenuItems.Count;
                if (count == 0)
                {
                    _currentSelection = 0;
                }
                else
                {
                    int index = value % count;
                    _currentSelection = index < 0 ? index + count : index;
                }
                UpdateSelected();
            }
        }

        /// <summary>
        /// Always (0, 0): the stand-in has no screen safe zone.
        /// </summary>
        public static Point GetSafezoneBounds()
        {
            return new Point(0, 0);
        }

        public void AddItem(UIMenuItem item)
        {
            MenuItems.Add(item);
            item.ParentMenu = this;
            UpdateSelected();
        }

        /// <summary>
        /// Removes every item and puts the cursor at 0. Bindings in Children are kept.
        /// </summary>
        public void Clear()
        {
            foreach (UIMenuItem item in MenuItems)
            {
                Release(item);
            }
            MenuItems.Clear();
            _currentSelection = 0;
        }

        /// <summary>
        /// Puts the cursor on the first item.
        /// </summary>
        public void RefreshIndex()
        {
            CurrentSelection = 0;
        }

        /// <summary>
        /// Selecting the item opens the child menu; the child's ParentMenu and ParentItem are set
        /// so Back returns here.
        /// </summary>
        public void BindMenuToItem(UIMenu menuToBind, UIMenuItem itemToBindTo)
        {
            Children[itemToBindTo] = menuToBind;
            menuToBind.ParentMenu = this;
            menuToBind.ParentItem = itemToBindTo;
        }

        public void AddInstructionalButton(InstructionalButton button)
        {
            _instructionalButtons.Add(button);
        }

        public void RemoveInstructionalButton(InstructionalButton button)
        {
            _instructionalButtons.Remove(button);
        }

        /// <summary>
        /// Moves the cursor up one item, from the first to the last.
        /// </summary>
        public virtual void GoUp()
        {
            if (MenuItems.Count == 0)
            {
                return;
            }
            CurrentSelection = _currentSelection - 1;
            Common.PlaySound("NAV_UP_DOWN", "HUD_FRONTEND_DEFAULT_SOUNDSET");
        }

        /// <summary>
        /// Moves the cursor down one item, from the last to the first.
        /// </summary>
        public virtual void GoDown()
        {
            if (MenuItems.Count == 0)
            {
                return;
            }
            CurrentSelection = _currentSelection + 1;
            Common.PlaySound("NAV_UP_DOWN", "HUD_FRONTEND_DEFAULT_SOUNDSET");
        }

        /// <summary>
        /// Handles at most one key for this menu: Up, Down, Left, Right, Return, Back (in that order
        /// of precedence). Does nothing if the menu is hidden or was shown during this frame.
        /// </summary>
        internal void ProcessControl()
        {
            if (!_visible || _shownInFrame == MenuOutput.Frame)
            {
                return;
            }

            if (Game.IsKeyDown(Keys.Up))
            {
                GoUp();
                if (MenuItems.Count > 0)
                {
                    OnIndexChange?.Invoke(this, CurrentSelection);
                }
            }
            else if (Game.IsKeyDown(Keys.Down))
            {
                GoDown();
                if (MenuItems.Count > 0)
                {
                    OnIndexChange?.Invoke(this, CurrentSelection);
                }
            }
            else if (Game.IsKeyDown(Keys.Left))
            {
                StepList(-1);
            }
            else if (Game.IsKeyDown(Keys.Right))
            {
                StepList(1);
            }
            else if (Game.IsKeyDown(Keys.Return))
            {
                Select();
            }
            else if (Game.IsKeyDown(Keys.Back))
            {
                GoBack();
            }
        }

        internal void RaiseMenuClose()
        {
            OnMenuClose?.Invoke(this);
        }

        /// <summary>
        /// Appends this menu as text: the subtitle (or the title if it has none), each item, and the
        /// highlighted item's description.
        /// </summary>
        internal void Render(StringBuilder block)
        {
            string header = MenuOutput.Clean(_subtitle);
            if (header.Length == 0)
            {
                header = MenuOutput.Clean(_title);
            }
            MenuOutput.AppendLine(block, "===== " + header + " =====");

            UIMenuItem current = SelectedItem();
            foreach (UIMenuItem item in MenuItems)
            {
                StringBuilder line = new StringBuilder();
                line.Append(item == current ? "> " : "  ");
                if (item is UIMenuCheckboxItem checkbox)
                {
                    line.Append(checkbox.Checked ? "[x] " : "[ ] ");
                }
                string text = MenuOutput.Clean(item.Text);
                line.Append(text);
                if (item is UIMenuListItem list)
                {
                    line.Append(text.Length > 0 ? ": " : "");
                    line.Append("< ").Append(MenuOutput.Clean(list.SelectedText)).Append(" >");
                }
                if (item.RightBadge != UIMenuItem.BadgeStyle.None)
                {
                    line.Append(" [").Append(item.RightBadge).Append(']');
                }
                if (!item.Enabled)
                {
                    line.Append(" (disabled)");
                }
                MenuOutput.AppendLine(block, line.ToString());
            }

            if (current != null)
            {
                string description = MenuOutput.Clean(current.Description);
                if (description.Length > 0)
                {
                    MenuOutput.AppendLine(block, "-- " + description);
                }
            }
        }

        private UIMenuItem SelectedItem()
        {
            if (_currentSelection < 0 || _currentSelection >= MenuItems.Count)
            {
                return null;
            }
            return MenuItems[_currentSelection];
        }

        private void StepList(int step)
        {
            UIMenuListItem list = SelectedItem() as UIMenuListItem;
            if (list == null || !list.Enabled || list.Items.Count == 0)
            {
                return;
            }
            list.Index = list.Index + step;
            Common.PlaySound("NAV_LEFT_RIGHT", "HUD_FRONTEND_DEFAULT_SOUNDSET");
            OnListChange?.Invoke(this, list, list.Index);
        }

        private void Select()
        {
            UIMenuItem item = SelectedItem();
            if (item == null || !item.Enabled)
            {
                return;
            }
            int index = _currentSelection;
            Common.PlaySound("SELECT", "HUD_FRONTEND_DEFAULT_SOUNDSET");

            if (item is UIMenuCheckboxItem checkbox)
            {
                checkbox.Checked = !checkbox.Checked;
                OnCheckboxChange?.Invoke(this, checkbox, checkbox.Checked);
                OnItemSelect?.Invoke(this, item, index);
                return;
            }

            UIMenu child;
            if (Children.TryGetValue(item, out child) && child != null)
            {
                Visible = false;
                child.Visible = true;
                child.RefreshIndex();
                OnMenuChange?.Invoke(this, child, true);
            }
            OnItemSelect?.Invoke(this, item, index);
        }

        private void GoBack()
        {
            Common.PlaySound("BACK", "HUD_FRONTEND_DEFAULT_SOUNDSET");
            Visible = false;
            if (ParentMenu != null)
            {
                ParentMenu.Visible = true;
                OnMenuChange?.Invoke(this, ParentMenu, false);
            }
            else
            {
                OnMenuClose?.Invoke(this);
            }
        }

        private void UpdateSelected()
        {
            for (int i = 0; i < MenuItems.Count; i++)
            {
                MenuItems[i].Selected = i == _currentSelection;
            }
        }

        private void Release(UIMenuItem item)
        {
            item.Selected = false;
            if (item.ParentMenu == this)
            {
                item.ParentMenu = null;
            }
        }
    }
}
