// Stand-in for RAGENativeUI's Sprite: keeps its placement; drawing does nothing.
using System.Drawing;

namespace RAGENativeUI.Elements
{
    public class Sprite
    {
        private readonly string _textureDictionary;
        private readonly string _textureName;

        public Sprite(string textureDictionary, string textureName, Point position, Size size)
        {
            _textureDictionary = textureDictionary;
            _textureName = textureName;
            Position = position;
            Size = size;
            Visible = true;
        }

        public Point Position { get; set; }

        public Size Size { get; set; }

        public bool Visible { get; set; }

        /// <summary>
        /// Draws nothing in this stub, unlike RAGENativeUI, which draws the texture when visible.
        /// </summary>
        public void Draw()
        {
        }
    }
}
