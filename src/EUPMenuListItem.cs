namespace EUPMenu
{
    using RAGENativeUI.Elements;

    /// <summary>
    /// A list item that also keeps the texture of its current drawable: 1-based, 0 for no prop.
    /// </summary>
    internal class EUPMenuListItem : UIMenuListItem
    {
        private int _texture;

        public EUPMenuListItem(string text, string description, params object[] items) : base(text, description, items)
        {
        }

        public int GetTexture()
        {
            return _texture;
        }

        public void SetTexture(int texture)
        {
            _texture = texture;
        }
    }
}
