// Stand-in for RAGENativeUI's MenuPool: runs the controls of the visible menus each frame and prints them.
using System.Collections.Generic;
using System.Text;
using RAGENativeUI.Elements;

namespace RAGENativeUI
{
    public class MenuPool
    {
        private readonly List<UIMenu> _menus = new List<UIMenu>();
        private Sprite _banner;

        public void Add(UIMenu menu)
        {
            _menus.Add(menu);
        }

        public void SetBannerType(Sprite banner)
        {
            _banner = banner;
        }

        /// <summary>
        /// A copy of the menus in the order they were added.
        /// </summary>
        public List<UIMenu> ToList()
        {
            return new List<UIMenu>(_menus);
        }

        /// <summary>
        /// Call once a frame: starts a new frame, handles the keys for each menu that was visible
        /// before this frame, then prints the visible menus.
        /// </summary>
        public void ProcessMenus()
        {
            MenuOutput.NextFrame();
            foreach (UIMenu menu in ToList())
            {
                menu.ProcessControl();
            }
            Draw();
        }

        public bool IsAnyMenuOpen()
        {
            foreach (UIMenu menu in _menus)
            {
                if (menu.Visible)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Hides every menu, raising OnMenuClose for each one that was visible.
        /// </summary>
        public void CloseAllMenus()
        {
            foreach (UIMenu menu in ToList())
            {
                if (menu.Visible)
                {
                    menu.Visible = false;
                    menu.RaiseMenuClose();
                }
            }
        }

        /// <summary>
        /// Prints the visible menus in pool order when the text differs from what was last printed,
        /// or "(closed)" once when none is visible any more.
        /// </summary>
        public void Draw()
        {
            StringBuilder block = new StringBuilder();
            foreach (UIMenu menu in _menus)
            {
                if (menu.Visible)
                {
                    menu.Render(block);
                }
            }
            MenuOutput.Show(block.ToString());
        }
    }
}
