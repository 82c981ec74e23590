/*
 * Declares a serializable exception that adds only its own type to Exception, so callers can catch
 * it apart from others.
 */
using System;

namespace EUPMenu
{
    [Serializable()]
    internal class InvalidScaleformException : Exception
    {
        public InvalidScaleformException() { }
        public InvalidScaleformException(string message) : base(message) { }
        public InvalidScaleformException(string message, Exception inner) : base(message, inner) { }
    }
}
