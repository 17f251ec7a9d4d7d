using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

namespace DXStudio
{
	/// <summary>
	/// Save and restore scroll position of the UI
	/// </summary>
	/// <remarks>Class runs very quickly as there are no recursive searches and it does not use Reflection</remarks>
	public sealed class ControlScrollPos
	{
		private const int SB_HORZ = 0;
		private const int SB_VERT = 1;
		private const int SIF_TRACKPOS = 0x0010;
		private const int SIF_RANGE = 0x0001;
		private const int SIF_POS = 0x0004;
		private const int SIF_PAGE = 0x0002;
		private const int SIF_ALL = (SIF_RANGE | SIF_TRACKPOS | SIF_POS | SIF_PAGE);
		/// <summary>
		/// These object ids are negative values passed as unsigned: 0xFFFFFFFB is -5 and 0xFFFFFFFA
		/// is -6.
		/// </summary>
		private const uint OBJID_VSCROLL = 0xFFFFFFFB;
		private const uint OBJID_HSCROLL = 0xFFFFFFFA;
		private const int STATE_SYSTEM_UNAVAILABLE = 0x00000001;

		[DllImport("user32", CharSet = CharSet.Auto)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int SendMessage(IntPtr hwnd, int msg, int wparam, int lparam);

		[DllImport("user32", CharSet = CharSet.Auto)]
		[SuppressUnmanagedCodeSecurity]
		private static extern int GetScrollPos(IntPtr hwnd, int nbar);

		[DllImport("user32", CharSet = CharSet.Auto)]
		[SuppressUnmanagedCodeSecurity]
		private static extern bool GetScrollBarInfo(IntPtr hwnd, uint obj, ref SCROLLBARINFO info);

		[DllImport("user32", CharSet = CharSet.Auto)]
		[SuppressUnmanagedCodeSecurity]
		private static extern bool GetScrollInfo(IntPtr hwnd, int sb, ref SCROLLINFO info);

		[StructLayout(LayoutKind.Sequential)]
		private struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct SCROLLBARINFO
		{
			public int cbSize;
			public RECT rcScrollBar;
			public int dxyLineButton;
			public int xyThumbTop;
			public int xyThumbBottom;
			public int reserved;
			public int rgstate0;
			public int rgstate1;
			public int rgstate2;
			public int rgstate3;
			public int rgstate4;
			public int rgstate5;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct SCROLLINFO
		{
			public int cbSize;
			public int fMask;
			public int nMin;
			public int nMax;
			public int nPage;
			public int nPos;
			public int nTrackPos;
		}

		private Control c;
		private IntPtr handle;
		private int hpos;
		private int vpos;
		private SCROLLINFO hinfo;
		private SCROLLINFO vinfo;

		/// <summary>
		/// Initializes a new instance of the ControlScrollPos class
		/// </summary>
		/// <param name="control">The control whose scroll position is to be saved and restored</param>
		public ControlScrollPos(Control control)
		{
			c = control;

			// A missing or disposed control leaves handle zero, which makes Restore do nothing.
			if ((c != null) && (!c.Disposing) && (!c.IsDisposed))
			{
				// Reading Handle creates the window if it does not exist yet.
				handle = c.Handle;

				// Prevent flicker
				SendMessage(handle, 11/*WM_SETREDRAW*/, 0, 0);

				// Redraw stays off until Restore runs, so every instance must be restored or the
				// control stops painting.
				try
				{
					hpos = GetScrollPos(handle, SB_HORZ);
					vpos = GetScrollPos(handle, SB_VERT);
				}
				catch (EntryPointNotFoundException)
				{
					// Mono answers no user32 GetScrollPos: the position is not kept there, and
					// Restore does nothing.
					handle = IntPtr.Zero;
				}
			}
			else
			{
				handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Restores the scroll position
		/// </summary>
		public void Restore()
		{
			// Order matters here. Refresh runs with redraw still off, then redraw is switched back
			// on before the final invalidate and update.
			if (handle != IntPtr.Zero)
			{
				// SIF_ALL (0x17) asks for range, page, position and track position. cbSize must be
				// set for the call to fill the struct.
				hinfo = new SCROLLINFO();
				hinfo.cbSize = Marshal.SizeOf(hinfo);
				hinfo.fMask = SIF_ALL;

				vinfo = new SCROLLINFO();
				vinfo.cbSize = Marshal.SizeOf(vinfo);
				vinfo.fMask = SIF_ALL;

				// Donor controls may have been reloaded with shorter lists which can be shorter than the saved position
				// If this is the case then set the position to the end of the list.
				GetScrollInfo(handle, SB_HORZ, ref hinfo);
				GetScrollInfo(handle, SB_VERT, ref vinfo);
				// Example: a saved position of 300 with a new nMax of 120 restores to 120.
				if (hpos > hinfo.nMax)
				{
					hpos = hinfo.nMax;
				}
				if (vpos > vinfo.nMax)
				{
					vpos = vinfo.nMax;
				}

				// Check if the scroll bars are present and usable
				bool usehorz = true;
				bool usevert = true;
				SCROLLBARINFO sbi = new SCROLLBARINFO();
				sbi.cbSize = Marshal.SizeOf(sbi);
				GetScrollBarInfo(handle, OBJID_HSCROLL, ref sbi);
				// rgstate0 describes the bar as a whole, and an unavailable bar is left alone. sbi
				// is reused and keeps its cbSize for the second call.
				if (sbi.rgstate0 == STATE_SYSTEM_UNAVAILABLE)
					usehorz = false;
				GetScrollBarInfo(handle, OBJID_VSCROLL, ref sbi);
				if (sbi.rgstate0 == STATE_SYSTEM_UNAVAILABLE)
					usevert = false;

				// Set the scroll position of the control instead of the scroll bars to ensure drawing is correct in bottom and right hand sides
				if (usehorz)
				{
					// The position goes in the high word, so 120 gives 4 + (120 << 16) = 7864324.
					// Only 16 bits of position fit.
					SendMessage(handle, 276/*WM_HSCROLL*/, 4/*SB_THUMBPOSITION*/ + (hpos << 16), 0);
				}
				if (usevert)
				{
					SendMessage(handle, 277/*WM_VSCROLL*/, 4/*SB_THUMBPOSITION*/ + (vpos << 16), 0);
				}

				// Refresh must be called to ensure the donor control re-draws properly with the new scroll position. Without this call the client area is not updated properly.
				if (c == null)
					return;

				// Force full repaint of parent control
				c.Refresh();

				// Restore window repainting
				SendMessage(handle, 11/*WM_SETREDRAW*/, 1, 0);

				// Invalidate and update this very control to fully repaint it.
				c.Invalidate(true);
				c.Update();
			}
		}
	}
}
