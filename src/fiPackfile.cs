/*
 * Lays a 192-byte native record over memory and reads a name string at fixed offsets.
 */
namespace EUPMenu
{
    using Microsoft.CSharp.RuntimeBinder;
    using System;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Explicit, Size = 192)]
    unsafe struct fiPackfile
    {
        [FieldOffset(128)] public nint fileNameStringPtr;
        [FieldOffset(136)] public short fileNameStringCharCount;

        private static fiPackfile** arrayInstance;

        public string GetFileName()
        {
            // A zero or negative count gives null, not an empty string. Otherwise exactly that
            // many ANSI bytes are read.
            if (fileNameStringCharCount <= 0)
                return null;

            return Marshal.PtrToStringAnsi(fileNameStringPtr, fileNameStringCharCount);
        }
    }
}
