/*
 * Wraps a few Win32 calls: a BitBlt pixel copy between device contexts, the desktop window handle,
 * key state, and getting or setting a rich edit control's scroll position and formatting rectangle
 * through SendMessage. Each wrapper passes straight through to one import, and the message helpers
 * share the private RECT struct as their lParam.
 */
namespace DXStudio
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Windows.Forms;

    internal static class NativeMethods
    {
        public const int WM_PAINT = 15;
        public const int WM_NCCREATE = 0x81;
        public const int WM_NCPAINT = 0x85;
        public const int WM_KEYDOWN = 0x100;
        public const int WM_SYSKEYDOWN = 260;
        private const int EM_SETRECT = 0xb3;
        private const int EM_SETRECTNP = 180;
        private const int WM_USER = 0x400;
        private const int EM_SETSCROLLPOS = 0x4de;
        private const int EM_GETSCROLLPOS = 0x4dd;

        [DllImport("gdi32.dll", CharSet = CharSet.Auto), SuppressUnmanagedCodeSecurity]
        private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        [DllImport("user32.dll", CharSet=CharSet.Auto), SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GetDesktopWindow();
        [DllImport("user32.dll", CharSet=CharSet.Auto), SuppressUnmanagedCodeSecurity]
        private static extern short GetKeyState(int nVirtKey);
        [DllImport("user32.dll", CharSet=CharSet.Auto), SuppressUnmanagedCodeSecurity]
        private static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, ref RECT lParam);
        internal static bool BitBltCopy(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc)
        {
            // 0xcc0020 is the SRCCOPY raster operation, so the source pixels are copied to the
            // destination unchanged.
            return NativeMethods.BitBlt(hdcDest, nXDest, nYDest, nWidth, nHeight, hdcSrc, nXSrc, nYSrc, 0xcc0020);
        }

        internal static IntPtr GetDesktopWindowHandle()
        {
            return NativeMethods.GetDesktopWindow();
        }

        internal static Point GetScrollPos(Control ctl)
        {
            NativeMethods.RECT lParam = new NativeMethods.RECT();
            // EM_GETSCROLLPOS fills a POINT. The first two fields of RECT share that layout, so
            // Left and Top receive x and y.
            NativeMethods.SendMessage(ctl.Handle, EM_GETSCROLLPOS, IntPtr.Zero, ref lParam);
            return new Point(lParam.Left, lParam.Top);
        }

        /// <summary>
        /// The high bit of the result is set while the key is down.
        /// </summary>
        internal static short GetVirtualKeyState(int virtKey)
        {
            return NativeMethods.GetKeyState(virtKey);
        }

        internal static void SetFormattingRectangle(Control ctl, Point pnt, Size sz)
        {
            // EM_SETRECTNP sets the formatting rectangle without redrawing. Right and Bottom take the
            // size values directly rather than left plus width.
            NativeMethods.RECT lParam = new NativeMethods.RECT(pnt.X, 0, sz);
            // Top is fixed at 0, so pnt.Y has no effect here.
            NativeMethods.SendMessage(ctl.Handle, EM_SETRECTNP, IntPtr.Zero, ref lParam);
        }

        internal static void SetScrollPos(Control ctl, Point pnt)
        {
            // EM_SETSCROLLPOS reads only Left and Top, as the point; Size.Empty leaves Right and
            // Bottom at 0.
            NativeMethods.RECT lParam = new NativeMethods.RECT(pnt.X, pnt.Y, Size.Empty);
            NativeMethods.SendMessage(ctl.Handle, EM_SETSCROLLPOS, IntPtr.Zero, ref lParam);
        }

        /// <summary>
        /// The field order matches the Win32 RECT, so the struct marshals by reference as the
        /// message's lParam.
        /// </summary>
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
            public RECT(int left, int top, Size size)
            {
                this.Left = left;
                this.Top = top;
                this.Right = size.Width;
                this.Bottom = size.Height;
            }
        }
    }
}
