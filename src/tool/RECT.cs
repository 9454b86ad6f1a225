/*
 * Holds a rectangle as four int edges in Win32 order (left, top, right, bottom), and is marked
 * serializable.
 */
using System;

namespace TableClock.tool
{
    [Serializable]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public RECT(int left, int top, int right, int bottom)
        {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }
    }
}
