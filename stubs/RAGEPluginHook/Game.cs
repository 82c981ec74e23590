// Stand-in for RAGE Plugin Hook's Rage.Game: input, on-screen messages, logging, hashes and frame events.
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Rage.Host;

namespace Rage
{
    public static class Game
    {
        private static readonly Player _localPlayer = new Player();

        public static event EventHandler<GraphicsEventArgs> FrameRender;
        public static event EventHandler<GraphicsEventArgs> RawFrameRender;

        public static Player LocalPlayer
        {
            get { return _localPlayer; }
        }

        /// <summary>
        /// Always false here, unlike RAGE Plugin Hook, where it is true while the game is loading.
        /// </summary>
        public static bool IsLoading
        {
            get { return false; }
        }

        /// <summary>
        /// Fixed at 1920x1080 in this stub instead of the game's actual screen resolution.
        /// </summary>
        public static Size Resolution
        {
            get { return new Size(1920, 1080); }
        }

        public static bool IsKeyDown(Keys key)
        {
            return InputState.IsKeyPressed(key);
        }

        public static bool IsKeyDownRightNow(Keys key)
        {
            return InputState.IsKeyHeld(key);
        }

        public static bool IsControllerButtonDown(ControllerButtons button)
        {
            return InputState.IsButtonPressed(button);
        }

        public static bool IsControllerButtonDownRightNow(ControllerButtons button)
        {
            return InputState.IsButtonHeld(button);
        }

        /// <summary>
        /// The game's one-at-a-time hash of the lower-cased text.
        /// </summary>
        public static uint GetHashKey(string text)
        {
            uint hash = 0;
            foreach (byte b in Encoding.UTF8.GetBytes(text.ToLowerInvariant()))
            {
                unchecked
                {
                    hash += b;
                    hash += hash << 10;
                    hash ^= hash >> 6;
                }
            }
            unchecked
            {
                hash += hash << 3;
                hash ^= hash >> 11;
                hash += hash << 15;
            }
            return hash;
        }

        /// <summary>
        /// The duration is ignored: the text is only printed, not shown for a time.
        /// </summary>
        public static void DisplaySubtitle(string text, int duration)
        {
            Output.Message("subtitle", text);
        }

        public static void DisplaySubtitle(string text)
        {
            Output.Message("subtitle", text);
        }

        public static void DisplayHelp(string text)
        {
            Output.Message("help", text);
        }

        public static void DisplayNotification(string text)
        {
            Output.Message("notification", text);
        }

        /// <summary>
        /// The texture dictionary and name are ignored here, and the other three parts are printed
        /// as one line.
        /// </summary>
        public static void DisplayNotification(string textureDictionary, string textureName, string title, string subtitle, string text)
        {
            Output.Message("notification", title + " | " + subtitle + " | " + text);
        }

        public static void LogTrivial(string text)
        {
            Output.Message("log", text);
        }

        public static void LogTrivialDebug(string text)
        {
            Output.Message("debug", text);
        }

        internal static void RaiseFrameEvents()
        {
            Raise(FrameRender);
            Raise(RawFrameRender);
        }

        private static void Raise(EventHandler<GraphicsEventArgs> handlers)
        {
            if (handlers == null)
            {
                return;
            }
            foreach (EventHandler<GraphicsEventArgs> handler in handlers.GetInvocationList())
            {
                try
                {
                    handler(null, new GraphicsEventArgs());
                }
                catch (Exception e)
                {
                    Output.Exception(e);
                }
            }
        }
    }

    /// <summary>
    /// Empty in this stub, unlike RAGE Plugin Hook, whose event args carry a Graphics object for
    /// drawing.
    /// </summary>
    public class GraphicsEventArgs : EventArgs
    {
    }
}
