/*
 * Gives the screen capture one set of gdi32-style calls for both platforms. On Windows each call
 * goes straight to gdi32. Elsewhere a device context is only a number in a shared table, a bitmap
 * is selected into it by SelectObject, and BitBlt fills that bitmap from the screen. Under Mono
 * the order is: make a memory context and a bitmap, select the bitmap, BitBlt from a screen
 * context, then DeleteDC the context and DeleteObject the bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace LibUtils
{
    /// <summary>
    /// The gdi32 calls of the screen capture. On Windows they are gdi32's own. Under Mono (libgdiplus) a bitmap
    /// handle (HBITMAP) is a GDI+ bitmap, as Bitmap.GetHbitmap gives and Image.FromHbitmap takes; a device
    /// context is a number standing for the screen or for a memory context and the bitmap selected into it,
    /// and BitBlt from the screen is Graphics.CopyFromScreen.
    /// </summary>
    public static class GDI
    {
        /// <summary>
        /// Win32NT covers every NT-based Windows; every other platform takes the emulated paths
        /// below.
        /// </summary>
        internal static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>
        /// The emulated state behind one context number: whether it stands for the screen, and the
        /// GDI+ bitmap handle selected into it, which is zero until SelectObject.
        /// </summary>
        private class DeviceContext
        {
            public bool Screen;
            public IntPtr Bitmap;
        }

        /// <summary>
        /// Shared by all threads, so every read and write takes a lock on this dictionary.
        /// </summary>
        private static readonly Dictionary<IntPtr, DeviceContext> m_contexts = new Dictionary<IntPtr, DeviceContext>();
        /// <summary>
        /// NewDC pre-increments, so the first handle is 0x101, well clear of IntPtr.Zero, which
        /// SelectObject returns for an unknown context.
        /// </summary>
        private static int m_lastContext = 0x100;

        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
        private static extern IntPtr NativeCreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleBitmap")]
        private static extern IntPtr NativeCreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

        [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
        private static extern IntPtr NativeSelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        private static extern bool NativeBitBlt(IntPtr hdcDest, int xDest, int yDest, int wDest, int hDest, IntPtr hdcSource, int xSrc, int ySrc, int rop);

        [DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
        private static extern bool NativeDeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool NativeDeleteObject(IntPtr hObject);

        [DllImport("gdiplus.dll")]
        private static extern int GdipBitmapLockBits(IntPtr bitmap, ref Rectangle rect, ImageLockMode flags, PixelFormat format, [In, Out] BitmapData data);

        [DllImport("gdiplus.dll")]
        private static extern int GdipBitmapUnlockBits(IntPtr bitmap, [In, Out] BitmapData data);

        [DllImport("gdiplus.dll")]
        private static extern int GdipDisposeImage(IntPtr image);

        internal static IntPtr NewDC(bool screen)
        {
            lock (m_contexts)
            {
                IntPtr hdc = new IntPtr(++m_lastContext);
                m_contexts[hdc] = new DeviceContext { Screen = screen };
                return hdc;
            }
        }

        public static IntPtr CreateCompatibleDC(IntPtr hdc)
        {
            // Under Mono a compatible context is always a memory context (screen false), so it can
            // be a BitBlt destination but not its source.
            return IsWindows ? NativeCreateCompatibleDC(hdc) : NewDC(false);
        }

        public static IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight)
        {
            if (IsWindows)
                return NativeCreateCompatibleBitmap(hdc, nWidth, nHeight);
            // A 32-bit ARGB bitmap, the format in which BitBlt locks the destination; the returned
            // handle is what DeleteObject later releases with GdipDisposeImage.
            using (Bitmap bitmap = new Bitmap(nWidth, nHeight, PixelFormat.Format32bppArgb))
                return bitmap.GetHbitmap();
        }

        /// <summary>Selects a bitmap into a memory context; returns the one selected before.</summary>
        public static IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj)
        {
            if (IsWindows)
                return NativeSelectObject(hdc, hgdiobj);
            lock (m_contexts)
            {
                DeviceContext context;
                // An unknown context selects nothing, changes no state and gives IntPtr.Zero.
                if (!m_contexts.TryGetValue(hdc, out context))
                    return IntPtr.Zero;
                // Handing back the previous bitmap lets the caller select it again before deleting
                // the context, as with gdi32.
                IntPtr previous = context.Bitmap;
                context.Bitmap = hgdiobj;
                return previous;
            }
        }

        /// <summary>Copies a block of the source context into the destination's; under Mono, from the screen into a memory context's bitmap.</summary>
        public static bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int wDest, int hDest, IntPtr hdcSource, int xSrc, int ySrc, int rop)
        {
            if (IsWindows)
                return NativeBitBlt(hdcDest, xDest, yDest, wDest, hDest, hdcSource, xSrc, ySrc, rop);
            DeviceContext dest, source;
            lock (m_contexts)
            {
                // The copy needs a known screen source and a destination with a bitmap selected;
                // anything else gives false before any capture. The lock covers only this lookup,
                // not the slow capture.
                if (!m_contexts.TryGetValue(hdcDest, out dest) || !m_contexts.TryGetValue(hdcSource, out source) || !source.Screen || dest.Bitmap == IntPtr.Zero)
                    return false;
            }
            using (Bitmap shot = new Bitmap(wDest, hDest, PixelFormat.Format32bppArgb))
            {
                using (Graphics graphics = Graphics.FromImage(shot))
                    graphics.CopyFromScreen(xSrc, ySrc, 0, 0, shot.Size);

                Rectangle all = new Rectangle(Point.Empty, shot.Size);
                Rectangle target = new Rectangle(xDest, yDest, wDest, hDest);
                BitmapData from = shot.LockBits(all, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                BitmapData to = new BitmapData();
                // Only the target rectangle of the destination bitmap is locked. GDI+ status 0
                // means success; if the lock fails, nothing is written and false is returned.
                bool locked = GdipBitmapLockBits(dest.Bitmap, ref target, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb, to) == 0;
                if (locked)
                {
                    // Rows go one at a time through a managed buffer because the two bitmaps'
                    // strides may differ; for wDest 100 a row is 400 bytes, and row y starts at
                    // Scan0 + y × Stride in each bitmap.
                    byte[] row = new byte[wDest * 4];
                    for (int y = 0; y < hDest; y++)
                    {
                        Marshal.Copy(from.Scan0 + y * from.Stride, row, 0, row.Length);
                        Marshal.Copy(row, 0, to.Scan0 + y * to.Stride, row.Length);
                    }
                    GdipBitmapUnlockBits(dest.Bitmap, to);
                }
                shot.UnlockBits(from);
                return locked;
            }
        }

        public static bool DeleteDC(IntPtr hdc)
        {
            if (IsWindows)
                return NativeDeleteDC(hdc);
            // Under Mono this only forgets the context and says whether it existed; the selected
            // bitmap stays alive until DeleteObject.
            lock (m_contexts)
                return m_contexts.Remove(hdc);
        }

        public static bool DeleteObject(IntPtr hObject)
        {
            return IsWindows ? NativeDeleteObject(hObject) : GdipDisposeImage(hObject) == 0;
        }
    }
}
