// Stand-in for RAGE Plugin Hook's keyboard and controller state: what the host's input line says for the current frame.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Rage.Host
{
    internal static class InputState
    {
        private static FrameInput _frame = new FrameInput();

        /// <summary>
        /// True after a controller line, false again after a keyboard line.
        /// </summary>
        internal static bool ControllerInUse { get; private set; }

        internal static void Apply(FrameInput frame)
        {
            _frame = frame;
            if (frame.Controller.HasValue)
            {
                ControllerInUse = frame.Controller.Value;
            }
            if (frame.HasKeyboardAnswer)
            {
                Engine.QueueKeyboardAnswer(frame.KeyboardAnswer);
            }
        }

        internal static bool IsKeyPressed(Keys key)
        {
            return _frame.Pressed && _frame.Keys.Contains(key);
        }

        internal static bool IsKeyHeld(Keys key)
        {
            return _frame.Keys.Contains(key);
        }

        internal static bool IsButtonPressed(ControllerButtons button)
        {
            return _frame.Pressed && _frame.Buttons.Contains(button);
        }

        internal static bool IsButtonHeld(ControllerButtons button)
        {
            return _frame.Buttons.Contains(button);
        }
    }

    /// <summary>
    /// The input of one frame: keys or buttons held (Pressed in the first frame they are down),
    /// an on-screen keyboard answer (null text = cancelled), and which device the line came from.
    /// </summary>
    internal sealed class FrameInput
    {
        internal readonly HashSet<Keys> Keys = new HashSet<Keys>();
        internal readonly HashSet<ControllerButtons> Buttons = new HashSet<ControllerButtons>();
        internal bool Pressed;
        internal bool HasKeyboardAnswer;
        internal string KeyboardAnswer;
        internal bool? Controller;
    }
}
