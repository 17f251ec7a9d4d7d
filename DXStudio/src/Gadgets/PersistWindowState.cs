using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DXStudio.Gadgets
{
	/// <summary>
	/// Keeps a window's position and size under HKEY_CURRENT_USER\RegistryPath: they are stored
	/// when the window closes and given back when it next loads. Made with keepwindowstate true,
	/// it also keeps whether the window was maximised. The bounds stored are the window's normal
	/// (not maximised or minimised) ones.
	/// </summary>
	public class PersistWindowState : Component
	{
		private Form parent;
		private string registrypath = string.Empty;
		private bool keepwindowstate;
		private Rectangle normalbounds = Rectangle.Empty;

		public PersistWindowState() : this(false)
		{
		}

		public PersistWindowState(bool keepwindowstate)
		{
			this.keepwindowstate = keepwindowstate;
		}

		/// <summary>
		/// The window to keep. Set it before the window loads.
		/// </summary>
		public Form Parent
		{
			get
			{
				return this.parent;
			}
			set
			{
				this.parent = value;
				this.parent.Load += new EventHandler(this.parent_Load);
				this.parent.Move += new EventHandler(this.parent_MoveOrResize);
				this.parent.Resize += new EventHandler(this.parent_MoveOrResize);
				this.parent.FormClosing += new FormClosingEventHandler(this.parent_FormClosing);
			}
		}

		/// <summary>
		/// The key under HKEY_CURRENT_USER, e.g. "Software\Company\Program\Window".
		/// </summary>
		public string RegistryPath
		{
			get
			{
				return this.registrypath;
			}
			set
			{
				this.registrypath = value;
			}
		}

		private void parent_MoveOrResize(object sender, EventArgs e)
		{
			if (this.parent.WindowState == FormWindowState.Normal)
			{
				this.normalbounds = this.parent.Bounds;
			}
		}

		private void parent_Load(object sender, EventArgs e)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(this.registrypath))
			{
				if (key != null)
				{
					int left = (int)key.GetValue("Left", this.parent.Left);
					int top = (int)key.GetValue("Top", this.parent.Top);
					int width = (int)key.GetValue("Width", this.parent.Width);
					int height = (int)key.GetValue("Height", this.parent.Height);
					this.parent.StartPosition = FormStartPosition.Manual;
					this.parent.Bounds = new Rectangle(left, top, width, height);
					if (this.keepwindowstate && (int)key.GetValue("WindowState", (int)FormWindowState.Normal) == (int)FormWindowState.Maximized)
					{
						this.parent.WindowState = FormWindowState.Maximized;
					}
				}
			}
			if (this.parent.WindowState == FormWindowState.Normal)
			{
				this.normalbounds = this.parent.Bounds;
			}
		}

		private void parent_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.normalbounds == Rectangle.Empty)
			{
				this.normalbounds = this.parent.Bounds;
			}
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(this.registrypath))
			{
				key.SetValue("Left", this.normalbounds.Left);
				key.SetValue("Top", this.normalbounds.Top);
				key.SetValue("Width", this.normalbounds.Width);
				key.SetValue("Height", this.normalbounds.Height);
				if (this.keepwindowstate)
				{
					// A window closed while minimised comes back as a normal one.
					key.SetValue("WindowState", (int)(this.parent.WindowState == FormWindowState.Maximized ? FormWindowState.Maximized : FormWindowState.Normal));
				}
			}
		}
	}
}
