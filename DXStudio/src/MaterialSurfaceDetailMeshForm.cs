/*
 * A modal dialog that edits one surface-detail mesh entry. On load it fills the mesh list with
 * each distinct, non-empty objectdef id in the scene pack that holds pck. It then copies the
 * public fields into the controls. OK requires a mesh, writes the controls back into the fields
 * and closes with DialogResult.OK, while Cancel leaves the fields as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace DXStudio
{
	/// <summary>
	/// One surface detail mesh of a material: the mesh placed wherever the lookup map has the
	/// colour ColorIndex (0xRRGGBB), and how it is placed. The caller sets pck and the fields
	/// before ShowDialog and reads them back after OK.
	/// </summary>
	public class MaterialSurfaceDetailMeshForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox comboBoxMesh;
		private DXStudio.Gadgets.ColorSwatchControl colorSwatch;
		private System.Windows.Forms.CheckBox checkBoxAlignToNormal;
		private System.Windows.Forms.CheckBox checkBoxPhysics;
		private System.Windows.Forms.CheckBox checkBoxSway;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;

		/// <summary>
		/// The pack of the mesh whose material is edited; the meshes offered are the object
		/// definitions of the scene that holds it.
		/// </summary>
		public MemoryPack pck;
		public string MeshId = string.Empty;
		public bool AlignToNormal;
		public int ColorIndex;
		public bool Physics;
		public bool Sway;

		public MaterialSurfaceDetailMeshForm()
		{
			InitializeComponent();
		}

		private void MaterialSurfaceDetailMeshForm_Load(object sender, EventArgs e)
		{
			comboBoxMesh.Items.Clear();
			MemoryPack scenepack = null;
			// If pck is not a Dictionary pack, parententry shows a message box and returns null,
			// so the list stays empty.
			if (pck != null && pck.parententry != null)
			{
				scenepack = pck.parententry.MemoryPack;
			}
			if (scenepack != null && scenepack.Root != null)
			{
				foreach (XmlNode n in scenepack.Root.SelectNodes("descendant::objectdef"))
				{
					string id = XmlRW.GetAString(n, "id");
					if (id.Length > 0 && !comboBoxMesh.Items.Contains(id))
					{
						comboBoxMesh.Items.Add(id);
					}
				}
			}
			comboBoxMesh.Text = MeshId;
			// ColorIndex carries no alpha, so FromArgb(int) would give a transparent colour.
			// Forcing 255 turns 0x00FF00 into opaque green.
			colorSwatch.Color = Color.FromArgb(255, Color.FromArgb(ColorIndex));
			checkBoxAlignToNormal.Checked = AlignToNormal;
			checkBoxPhysics.Checked = Physics;
			checkBoxSway.Checked = Sway;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Returning without setting DialogResult keeps the dialog open, because buttonOK has
			// no DialogResult of its own.
			if (comboBoxMesh.Text.Trim().Length == 0)
			{
				Utils.ShowMessageBox("Choose the mesh to place.", "No Mesh", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			MeshId = comboBoxMesh.Text.Trim();
			// Opaque green gives 0xFF00FF00 from ToArgb. The mask turns it back to 0x00FF00, the
			// form Load reads.
			ColorIndex = colorSwatch.Color.ToArgb() & 0xFFFFFF;
			AlignToNormal = checkBoxAlignToNormal.Checked;
			Physics = checkBoxPhysics.Checked;
			Sway = checkBoxSway.Checked;
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			Label label1 = new Label();
			Label label2 = new Label();
			this.comboBoxMesh = new System.Windows.Forms.ComboBox();
			this.colorSwatch = new DXStudio.Gadgets.ColorSwatchControl();
			this.checkBoxAlignToNormal = new System.Windows.Forms.CheckBox();
			this.checkBoxPhysics = new System.Windows.Forms.CheckBox();
			this.checkBoxSway = new System.Windows.Forms.CheckBox();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new Point(12, 16);
			label1.Text = "Mesh:";
			this.comboBoxMesh.Location = new Point(100, 12);
			this.comboBoxMesh.Size = new Size(208, 21);
			label2.AutoSize = true;
			label2.Location = new Point(12, 46);
			label2.Text = "Lookup Colour:";
			this.colorSwatch.Location = new Point(100, 42);
			this.colorSwatch.Size = new Size(48, 20);
			this.checkBoxAlignToNormal.AutoSize = true;
			this.checkBoxAlignToNormal.Location = new Point(12, 76);
			this.checkBoxAlignToNormal.Text = "Align to surface normal";
			this.checkBoxSway.AutoSize = true;
			this.checkBoxSway.Location = new Point(12, 100);
			this.checkBoxSway.Text = "Sway";
			this.checkBoxPhysics.AutoSize = true;
			this.checkBoxPhysics.Location = new Point(12, 124);
			this.checkBoxPhysics.Text = "Physics";
			this.buttonOK.Location = new Point(152, 156);
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(233, 156);
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(320, 191);
			this.Controls.AddRange(new Control[] { label1, this.comboBoxMesh, label2, this.colorSwatch, this.checkBoxAlignToNormal, this.checkBoxSway, this.checkBoxPhysics, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Surface Detail Mesh";
			this.Load += new System.EventHandler(this.MaterialSurfaceDetailMeshForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
