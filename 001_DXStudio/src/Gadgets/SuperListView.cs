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

		public SuperListView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Together with the empty OnPaintBackground, AllPaintingInWmPaint skips the separate
			// background erase. ResizeRedraw repaints the whole control after a resize.
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
			// Without this style, OnNotifyMessage is never called.
			this.SetStyle(ControlStyles.EnableNotifyMessage, true);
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
