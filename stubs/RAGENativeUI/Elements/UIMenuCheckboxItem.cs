// Stand-in for RAGENativeUI's UIMenuCheckboxItem: an item with a box that Return toggles.
namespace RAGENativeUI.Elements
{
    public class UIMenuCheckboxItem : UIMenuItem
    {
        public UIMenuCheckboxItem(string text, bool check, string description) : base(text, description)
        {
            Checked = check;
        }

        public bool Checked { get; set; }
    }
}
