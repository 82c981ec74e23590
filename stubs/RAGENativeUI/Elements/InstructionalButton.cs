// Stand-in for RAGENativeUI's InstructionalButton: a key hint that is kept but never drawn.
using Rage;

namespace RAGENativeUI.Elements
{
    public class InstructionalButton
    {
        private readonly string _button;
        private readonly GameControl? _control;
        private readonly string _text;

        public InstructionalButton(GameControl control, string text)
        {
            _control = control;
            _text = text;
        }

        public InstructionalButton(string button, string text)
        {
            _button = button;
            _text = text;
        }
    }
}
