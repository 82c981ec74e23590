// Stand-in for RAGENativeUI's UIMenuListItem: a list of values stepped with Left/Right.
using System.Collections.Generic;

namespace RAGENativeUI.Elements
{
    public class UIMenuListItem : UIMenuItem
    {
        private List<object> _items;
        private int _index;

        public UIMenuListItem(string text, string description, params object[] items) : this(text, description, (IEnumerable<object>)items)
        {
        }

        /// <summary>
        /// Takes the elements of a List&lt;object&gt;, List&lt;dynamic&gt; or List&lt;string&gt; as the values.
        /// </summary>
        public UIMenuListItem(string text, string description, IEnumerable<object> items) : base(text, description)
        {
            _items = items == null ? new List<object>() : new List<object>(items);
            _index = 0;
        }

        /// <summary>
        /// The values; replacing the list keeps Index inside it.
        /// </summary>
        public List<object> Items
        {
            get
            {
                return _items;
            }
            set
            {
                _items = value ?? new List<object>();
                Index = _index;
            }
        }

        /// <summary>
        /// The current value's position. Setting it wraps into range (-1 is the last value, Count is
        /// the first); with no values it stays 0.
        /// </summary>
        public int Index
        {
            get
            {
                if (_items.Count == 0)
                {
                    return 0;
                }
                return _index >= _items.Count ? _items.Count - 1 : _index;
            }
            set
            {
                if (_items.Count == 0)
                {
                    _index = 0;
                    return;
                }
                int index = value % _items.Count;
                if (index < 0)
                {
                    index += _items.Count;
                }
                _index = index;
            }
        }

        /// <summary>
        /// The current value, or null when there are no values.
        /// </summary>
        public object SelectedItem
        {
            get
            {
                return _items.Count == 0 ? null : _items[Index];
            }
        }

        /// <summary>
        /// The current value as text, or "" when there are no values.
        /// </summary>
        public string SelectedText
        {
            get
            {
                object item = SelectedItem;
                return item == null ? "" : item.ToString();
            }
        }
    }
}
