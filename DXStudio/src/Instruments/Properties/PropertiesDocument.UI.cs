using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DXStudio.Instruments.Properties;

namespace DXStudio.Instruments.Properties
{
	/// <summary>
	/// Properties panel for the document.
	/// </summary>
	public class PropertiesDocument : UserControlProperties
	{
		private System.ComponentModel.IContainer components;

		public PropertiesDocument()
		{
			// Required by the Windows Form Designer
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PropertiesDocument
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "PropertiesDocument";
			this.Size = new System.Drawing.Size(384, 438);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Brackets the refresh with RefreshDataBegin and RefreshDataEnd; this panel has no fields,
		/// so nothing is loaded between them.
		/// </summary>
		public override void RefreshData()
		{
			RefreshDataBegin();

			RefreshDataEnd();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on an explicit dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
