using Rage;
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace EUPMenu
{
    /// <summary>
    /// Raised with the list item whose texture is stepped; next is false for the previous texture.
    /// </summary>
    internal delegate void TextureChangedEvent(UIMenu sender, UIMenuItem item, bool next);

    internal delegate void PlayerPedChangedEvent(Ped ped);
}
