using System;

namespace TableClock.tool
{
    /// <summary>
    /// Field order matches the Win32 POINT layout, so it must not be reordered.
    /// </summary>
    [Serializable]
    public struct POINT
    {
        public int X;
        public int Y;
    }
}
