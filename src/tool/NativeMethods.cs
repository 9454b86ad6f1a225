/*
 * Declares user32 P/Invoke bindings that read and restore a window's placement through a
 * WINDOWPLACEMENT structure passed by reference.
 */
using System;
using System.Runtime.InteropServices;

namespace TableClock.tool
{
    public class NativeMethods
    {
        [DllImport("user32.dll", EntryPoint = "SetWindowPlacement")]
        public static extern bool SetWindowPlacement(IntPtr hWnd, [In] ref WINDOWPLACEMENT lpwndpl);

        [DllImport("user32.dll", EntryPoint = "GetWindowPlacement")]
        public static extern bool GetWindowPlacement(IntPtr hWnd, out WINDOWPLACEMENT lpwndpl);
    }
}
