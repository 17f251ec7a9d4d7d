using System;
using System.Windows.Forms;
using System.Drawing;

namespace DXStudio.Gadgets
{
	/// <summary>
	/// Summary description for MaterialEntryControl.
	/// </summary>
	public class MaterialEntryControl : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelMaterial;
		/// <summary>
		/// This starts as a new DXMaterial, so the getter returns a non-null value until null is
		/// assigned.
		/// </summary>
		private DXMaterial mat = new DXMaterial();
		private WorldBase w;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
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
			this.panelMaterial = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// panelMaterial
			// 
			this.panelMaterial.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelMaterial.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panelMaterial.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMaterial.Location = new System.Drawing.Point(0, 0);
			this.panelMaterial.Name = "panelMaterial";
			this.panelMaterial.Size = new System.Drawing.Size(150, 150);
			this.panelMaterial.TabIndex = 0;
			this.panelMaterial.Click += new System.EventHandler(this.panelMaterial_Click);
			this.panelMaterial.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMaterial_Paint);
			// 
			// MaterialEntry
			// 
			this.Controls.Add(this.panelMaterial);
			this.Name = "MaterialEntry";
			this.ResumeLayout(false);

		}
		#endregion

		public DXMaterial Material
		{
			get { return mat;}
			// Invalidating the panel makes the swatch repaint for the new material.
			set { mat = value; panelMaterial.Invalidate(); }
		}

		public MaterialEntryControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Until a non-null world is linked, painting and clicking do nothing.
		/// </summary>
		public void Link(WorldBase w)
		{
			this.w = w;
		}

		private void panelMaterial_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Nothing is drawn in the designer, because no world is linked there.
			if (this.DesignMode)
				return;

			if (w == null)
				return;

			int width = panelMaterial.Width;
			int height = panelMaterial.Height;

			Image bitmap = null;

			Graphics g = e.Graphics;

			// The swatch is the material's diffuse map from the scene, or else its diffuse colour
			// (whose alpha is the opacity) over the transparency pattern.
			if (mat != null && mat.DiffuseSrc.Length > 0 && w.pck != null)
			{
				MemoryPackEntry mpe = w.pck.Find(mat.DiffuseSrc);
				if (mpe != null)
					bitmap = ImageUtils.LoadBitmap(mpe.Data);
			}
			if (bitmap == null && mat != null)
			{
				DXStudioRootForm.Instance.FillTransparent(g, 0, 0, width, height);
				using (SolidBrush brush = new SolidBrush(mat.DiffuseColor))
					g.FillRectangle(brush, 0, 0, width, height);
			}

			if (bitmap != null)
			{
				g.DrawImage(bitmap, 0, 0, width, height);
				bitmap.Dispose();
			}
		}

		private void panelMaterial_Click(object sender, System.EventArgs e)
		{
			if (this.DesignMode)
				return;

			// As with painting, an unlinked control ignores clicks.
			if (w == null)
				return;
            
            Utils.ShowMessageBox("For the moment, please edit the scene XML directly to change the wave material properties to custom values (OK the dialog, Tools -> Edit XML Source, search for wavematerial node).");
		}
	}
}
