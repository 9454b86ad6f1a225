using System;
using System.Runtime.InteropServices;

namespace TableClock.tool
{
    /// <summary>
    /// Field order matches the Win32 WINDOWPLACEMENT layout, so it must not be reordered.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct WINDOWPLACEMENT
    {
        public int length;
        public int flags;
        public SW showCmd;
        public POINT minPosition;
        public POINT maxPosition;
        public RECT normalPosition;
    }
}
