using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DXStudio.Gadgets
{
	/// <summary>
	/// Summary description for SuperListView.
	/// </summary>
	public class SuperListView : System.Windows.Forms.ListView
	{
		private System.ComponentModel.Container components = null;
		private Timer labeleditwait;

		public SuperListView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Together with the empty OnPaintBackground, AllPaintingInWmPaint skips the separate
			// background erase. ResizeRedraw repaints the whole control after a resize.
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
			// Without this style, OnNotifyMessage is never called.
			this.SetStyle(ControlStyles.EnableNotifyMessage, true);

			labeleditwait = new Timer(components);
			labeleditwait.Interval = SystemInformation.DoubleClickTime;
			labeleditwait.Tick += delegate
			{
				labeleditwait.Stop();
				LabelEdit = true;
				ListViewItem item = (ListViewItem)labeleditwait.Tag;
				if (item.ListView == this)
					item.BeginEdit();
			};
		}

		// Mono starts the label edit as soon as a selected item is pressed, so the first click of a
		// double-click opened one and took the keys after it. As on Windows, the edit waits until no
		// double-click has followed.
		protected override void OnMouseDown(MouseEventArgs e)
		{
			ListViewItem item = GetItemAt(e.X, e.Y);
			if (LabelEdit && e.Button == MouseButtons.Left && e.Clicks == 1 && item != null && item.Selected)
			{
				LabelEdit = false;
				labeleditwait.Tag = item;
				labeleditwait.Start();
			}
			base.OnMouseDown(e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			if (labeleditwait.Enabled)
			{
				labeleditwait.Stop();
				LabelEdit = true;
			}
			base.OnDoubleClick(e);
		}

		protected override void OnNotifyMessage(Message m)
		{
			//Filter out the WM_ERASEBKGND message
			if(m.Msg != 0x14) 
			{
				base.OnNotifyMessage(m);
			}
		}

		protected override void OnPaintBackground(PaintEventArgs pea)
		{
			// Blank this event to prevent the background from
			// being repainted, which causes a flicker
		}

		protected override void OnPaint(PaintEventArgs pea)
		{
			base.OnPaint(pea);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
