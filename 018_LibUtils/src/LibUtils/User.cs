using System;
using System.Runtime.InteropServices;

namespace LibUtils
{
    /// <summary>
    /// The user32 calls of the screen capture. On Windows they are user32's own. Elsewhere (Mono, X) there is
    /// no user32: the desktop window is the X screen, and its device context is one GDI.BitBlt copies from.
    /// </summary>
    public static class User
    {
        private static readonly IntPtr DesktopWindow = new IntPtr(1);

        [DllImport("user32.dll", EntryPoint = "GetDesktopWindow")]
        private static extern IntPtr NativeGetDesktopWindow();

        [DllImport("user32.dll", EntryPoint = "GetWindowDC")]
        private static extern IntPtr NativeGetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        private static extern int NativeReleaseDC(IntPtr hWnd, IntPtr hDC);

        public static IntPtr GetDesktopWindow()
        {
            return GDI.IsWindows ? NativeGetDesktopWindow() : DesktopWindow;
        }

        /// <summary>The device context of a window; on Mono only the desktop's (the screen) can be had.</summary>
        public static IntPtr GetWindowDC(IntPtr hWnd)
        {
            if (GDI.IsWindows)
                return NativeGetWindowDC(hWnd);
            return hWnd == DesktopWindow ? GDI.NewDC(true) : IntPtr.Zero;
        }

        public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
        {
            if (GDI.IsWindows)
                return NativeReleaseDC(hWnd, hDC);
            return GDI.DeleteDC(hDC) ? 1 : 0;
        }
    }
}
