// Stand-in for RAGENativeUI's UIMenuItem: the item state a menu reads and prints; colours are kept but not drawn.
using System.Drawing;

namespace RAGENativeUI.Elements
{
    public class UIMenuItem
    {
        public enum BadgeStyle
        {
            None,
            Tick,
            Clothes,
            Race,
            Star,
            Lock
        }

        public UIMenuItem(string text) : this(text, "")
        {
        }

        public UIMenuItem(string text, string description)
        {
            Text = text;
            Description = description;
            Enabled = true;
            RightBadge = BadgeStyle.None;
            BackColor = Color.Empty;
            HighlightedBackColor = Color.Empty;
            HighlightedForeColor = Color.Empty;
        }

        public string Text { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// A disabled item can still be highlighted but not selected (and a disabled list does not change).
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// True while the menu that last added or moved over this item has its cursor on it.
        /// </summary>
        public bool Selected { get; set; }

        public Color BackColor { get; set; }

        public Color HighlightedBackColor { get; set; }

        public Color HighlightedForeColor { get; set; }

        public BadgeStyle RightBadge { get; set; }

        /// <summary>
        /// The menu this item was last added to (an item added to two menus keeps the second).
        /// </summary>
        public UIMenu ParentMenu { get; set; }
    }
}
