/*
 * Edits a cloned environment map: either one DDS cube map or six face images, each picked from the
 * scene's resources, or six faces generated from a spherical panorama JPG. Load links both
 * resource pickers to the scene world, copies the id and map type into the controls and loads the
 * current face. Every radio change then goes through UpdateMenus, which re-reads the checked face
 * into faceindex and reloads the pickers. Picker changes write straight into xe, and OK sets the
 * name and blanks the source the chosen map type does not use. Resource usage checking on the
 * scene's FileRes is off from Load until Closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DXStudio;

namespace DXStudio
{
	/// <summary>
	/// Summary description for EnvironmentPropertiesForm.
	/// </summary>
	public class EnvironmentPropertiesForm : Form
	{
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private Label label1;
		private RadioButton radioButtonDDS;
		private TextBox textBoxName;
		private RadioButton radioButtonFaces;
		private RadioButton radioButtonXPos;
		private RadioButton radioButtonXNeg;
		private RadioButton radioButtonYPos;
		private RadioButton radioButtonYNeg;
		private RadioButton radioButtonZPos;
		private RadioButton radioButtonZNeg;
		private Label label2;
		private Panel panelFaces;
        private Panel panelDDS;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.TabItem tabItem1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Works on a copy so the caller's environment stays untouched until it reads
		/// ResultEnvironment.
		/// </summary>
		public EnvironmentPropertiesForm(SceneEdit3DForm thisse, XEnvironment thisenv)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			se = thisse;
			xe = (XEnvironment)DXStudio.Utils.Clone(thisenv);
		}

		public XEnvironment ResultEnvironment
		{
			get
			{
				// Returns a fresh copy each time, so later edits in the dialog do not reach an
				// environment already handed out.
				return (XEnvironment)DXStudio.Utils.Clone(xe);
			}
		}

		/// <summary>
		/// Recomputes the face first, then enables only the panel for the checked map type, so the
		/// face buttons and the import button are unusable in DDS mode.
		/// </summary>
		public void UpdateMenus()
		{
            UpdateFace();
			if (radioButtonFaces.Checked) 
            {
                panelFaces.Enabled = true;
                panelDDS.Enabled = false;			
			}
			else
			{
                panelFaces.Enabled = false;
                panelDDS.Enabled = true;			
            }
		}

		/// <summary>
		/// The index order is +X, -X, +Y, -Y, +Z, -Z and must match the file suffixes in
		/// buttonImportSpherical_Click. If no face button is checked, the previous faceindex is
		/// kept.
		/// </summary>
		private void UpdateFace()
		{
			if (radioButtonXPos.Checked)
			{
				faceindex = 0;
			}
			else if (radioButtonXNeg.Checked)
			{
				faceindex = 1;
			}
			else if (radioButtonYPos.Checked)
			{
				faceindex = 2;
			}
			else if (radioButtonYNeg.Checked)
			{
				faceindex = 3;
			}
			else if (radioButtonZPos.Checked)
			{
				faceindex = 4;
			}
			else if (radioButtonZNeg.Checked)
			{
				faceindex = 5;
			}

			// face holds the display name for faceindex, taken from XmlRW.GetFaceName.
			face = XmlRW.GetFaceName(faceindex);

            // Both pickers are cleared first, so a face with no source shows empty instead of the
            // previous face's image.
            resourcePickerDDS.Resource = "";
            resourcePickerFace.Resource = "";

			// Only the picker for the current map type gets a value; the other stays blank.
			if (xe.maptype == XEnvironmentMapType.CubeMapDDS) 
			{
				if (xe.cubemapddssrc != null) 
				{
                    resourcePickerDDS.Resource = xe.cubemapddssrc;
				}
			}
			else if (xe.maptype == XEnvironmentMapType.CubeMapFaces)
			{
				// Slots run 0 to 5 in the same order as faceindex.
				if (xe.cubemapfacesrc[faceindex] != null) 
				{
                    resourcePickerFace.Resource = xe.cubemapfacesrc[faceindex];
				}
			}

		}

		private void RefreshLists()
		{
            UpdateFace();
		}


		private void EnvironmentProperties_Load(object sender, EventArgs e)
		{
            // Pickers are linked to the scene world before any resource is assigned to them in
            // RefreshLists.
            resourcePickerFace.Link(this.se.SceneWorld);
            resourcePickerDDS.Link(this.se.SceneWorld);

			textBoxName.Text = xe.id;

			// Setting Checked raises the CheckedChanged handlers, which write the same map type
			// back into xe and call UpdateMenus.
			radioButtonFaces.Checked = (xe.maptype == XEnvironmentMapType.CubeMapFaces);
			radioButtonDDS.Checked = (xe.maptype == XEnvironmentMapType.CubeMapDDS);

			RefreshLists();
			UpdateMenus();

            // Resource usage checks stay off while the dialog is open and are switched back on in
            // the Closing handler.
            this.se.FileRes.CheckResourceUsage = false;
		}

        private void EnvironmentProperties_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs whether the dialog closes with OK or Cancel.
            this.se.FileRes.CheckResourceUsage = true;
        	
        }

		private void radioButtonXPos_CheckedChanged(object sender, EventArgs e)
		{
			// A click on a face button raises CheckedChanged on the button turned off and on the
			// one turned on; either way UpdateMenus reads whichever button is now checked.
			UpdateMenus();
		}

		private void radioButtonXNeg_CheckedChanged(object sender, EventArgs e)
		{
			UpdateMenus();
		}

		private void radioButtonYPos_CheckedChanged(object sender, EventArgs e)
		{
			UpdateMenus();
		}

		private void radioButtonYNeg_CheckedChanged(object sender, EventArgs e)
		{
			UpdateMenus();		
	}

		private void radioButtonZPos_CheckedChanged(object sender, EventArgs e)
		{
			UpdateMenus();
		}

		private void radioButtonZNeg_CheckedChanged(object sender, EventArgs e)
		{
			UpdateMenus();		
	}

		private void radioButtonDDS_CheckedChanged(object sender, EventArgs e)
		{
			// The handler also runs when this button is unchecked; the test stops that call from
			// overwriting the map type the other button just set.
			if (radioButtonDDS.Checked)
			{
				xe.maptype = XEnvironmentMapType.CubeMapDDS;
			}
			UpdateMenus();		
	}

		private void radioButtonFaces_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonFaces.Checked)
			{
				xe.maptype = XEnvironmentMapType.CubeMapFaces;
			}
			UpdateMenus();	
	}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// An empty name keeps the existing id.
			if (textBoxName.Text.Length>0) 
			{
				xe.id = textBoxName.Text;
			}

			// Only the source for the chosen map type is kept; the other one is blanked.
			if (xe.maptype == XEnvironmentMapType.CubeMapDDS) 
			{
				// The six face slots get empty strings rather than null.
				for (int a= 0; a<6; a++) 
				{
					xe.cubemapfacesrc[a] = string.Empty;
				}
			} 
			else if (xe.maptype == XEnvironmentMapType.CubeMapFaces)
			{
				xe.cubemapddssrc = string.Empty;
			}
		}

		private void TransformVectorToSpherical(DXStudio.Own3D.Vector3 v, out float phi, out float theta)
		{
			// Asin needs a unit Y value, so the vector is normalized first. Phi lies in [-π/2,
			// π/2] and theta in [-π, π].
			v.Normalize();	
			// Example: (0, 0, 1) gives phi 0 and theta 0; (1, 0, 0) gives theta π/2; (0, 1, 0)
			// gives phi π/2.
			phi = (float)System.Math.Asin(v.Y);
			theta = (float)System.Math.Atan2(v.X, v.Z);    
		}

		private void buttonImportSpherical_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.InitialDirectory = DXStudioRootForm.Instance.GetDirectory("image");
			dlg.Title = "Please select the spherical image file (JPG)...";
			dlg.Filter = "JPG Files|*.jpg";
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				DXStudioRootForm.Instance.SetDirectory("image", dlg.FileName );

				this.Cursor = Cursors.WaitCursor;

				string filenamenoext = System.IO.Path.GetFileNameWithoutExtension(dlg.FileName);

				// Face files take their names from the panorama's file name, e.g. sky.jpg gives
				// sky_xpos.jpg.
				xe.cubemapfacesrc[0] = filenamenoext + "_xpos.jpg";
				xe.cubemapfacesrc[1] = filenamenoext + "_xneg.jpg";
				xe.cubemapfacesrc[2] = filenamenoext + "_ypos.jpg";
				xe.cubemapfacesrc[3] = filenamenoext + "_yneg.jpg";
				xe.cubemapfacesrc[4] = filenamenoext + "_zpos.jpg";
				xe.cubemapfacesrc[5] = filenamenoext + "_zneg.jpg";

				// The panorama is read once, sampled for all six faces, and disposed after the
				// loop.
				Bitmap spherebmp = ImageUtils.LoadBitmap(dlg.FileName);

				Bitmap[] newbmp = new Bitmap[6];
		
				// Each generated face is 512 × 512 whatever the panorama's size.
				int faceW = 512;

				// With faceW 512, half is 256, so x=0 gives -1 and x=511 gives 255/256; +1 itself
				// is never sampled.
				int half = (faceW/2);

				// This makes 6 × 512 × 512 GetPixel/SetPixel calls, hence the wait cursor.
				for (int face=0; face<6; face++) 
				{
					newbmp[face] = new Bitmap(faceW, faceW, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

					for (int x=0; x<faceW; x++) 
					{
						for (int y=0; y<faceW; y++) 
						{
							Color pixel = System.Drawing.Color.White;

							DXStudio.Own3D.Vector3 v = new DXStudio.Own3D.Vector3();

							// Each face fixes one coordinate at ±1 and maps x and y to the other
							// two in [-1, 1); normalizing in TransformVectorToSpherical then turns
							// the cube point into a direction.
							if (face == 0) // XPos
							{
								v.X = 1.0f;
								v.Y = ((float)x-half)/half;
								v.Z = -((float)y-half)/half;
							}
							else if (face == 1) // XNeg
							{
								v.X = -1.0f;
								v.Y = ((float)x-half)/half;
								v.Z = ((float)y-half)/half;
							}
							else if (face == 2) // YPos
							{
								v.X = ((float)y-half)/half;
								v.Y = -1.0f;
								v.Z = ((float)x-half)/half;
							}
							else if (face == 3) // YNeg
							{
								v.X = ((float)y-half)/half;
								v.Y = 1.0f;
								v.Z = -((float)x-half)/half;
							}
							else if (face == 4) // ZPos
							{
								v.X = ((float)y-half)/half;
								v.Y = ((float)x-half)/half;
								v.Z = 1.0f;
							}
							else if (face == 5) // ZNeg
							{
								v.X = -((float)y-half)/half;
								v.Y = ((float)x-half)/half;
								v.Z = -1.0f;
							}


							float theta, phi;
							TransformVectorToSpherical(v, out phi, out theta);

							// Dividing by π maps theta from [-π, π] to [-1, 1].
							float theta_trans = (float)(theta/System.Math.PI);
							// Phi is scaled linearly, so rows are spaced by angle.
							float phi_trans = (float)(phi/(System.Math.PI/2));

							// With a 2048-wide image, theta 0 gives px 1024 and theta π gives px
							// 2048.
							int px = (int)(theta_trans*(spherebmp.Width/2f) + (spherebmp.Width/2f));
							// With a 1024-high image, phi 0 gives py 512 and phi -π/2 gives py 0.
							int py = (int)(phi_trans*(spherebmp.Height/2f) + (spherebmp.Height/2f));

							// px equal to Width comes from theta = π, which is the same seam as
							// column 0.
							if (px==spherebmp.Width) px=0;
							// py equal to Height comes only from phi = π/2 and is folded to row 0.
							if (py==spherebmp.Height) py=0;

							// Keeps GetPixel within the image should rounding put an index outside
							// it.
							if (px>=0 && px<spherebmp.Width && py>=0 && py<spherebmp.Height) 
							{
								pixel = spherebmp.GetPixel(px, py);
							}

							// Arguments are (column, row), so x runs down the rows. Samples that
							// fall outside the panorama stay white.
							newbmp[face].SetPixel(y,x,pixel);
						}
					}

				}

				spherebmp.Dispose();

				for (int face=0; face<6; face++) 
				{
					// Each face is encoded as JPEG in memory and added to the scene package under
					// the file name assigned above, so the names in xe.cubemapfacesrc point at
					// files that exist.
					System.IO.MemoryStream ims = new System.IO.MemoryStream();
					newbmp[face].Save(ims, System.Drawing.Imaging.ImageFormat.Jpeg);

					se.SceneWorld.pck.AddFile(xe.cubemapfacesrc[face], ims.ToArray());
					newbmp[face].Dispose();
				}

				// The picker list is refreshed first so the new face files appear before the
				// current face is reloaded.
				resourcePickerFace.RefreshResources();
				// The import button sits in the faces panel, which is only enabled in Face Images
				// mode, so RefreshLists reloads the face picker with the new file for the current
				// face.
				RefreshLists();
				UpdateMenus();

				this.Cursor = Cursors.Default;
			}
			dlg.Dispose();
		}

        private void resourcePickerDDS_ResourceChanged(object sender, EventArgs e)
        {
            // Any pick, including none, replaces the DDS source in xe immediately; OK later
            // decides whether it is kept.
            xe.cubemapddssrc = resourcePickerDDS.Resource;
        }

        private void resourcePickerFace_ResourceChanged(object sender, EventArgs e)
        {
            // Writes to whichever face is selected, so faceindex must already be updated before
            // the picker changes.
            xe.cubemapfacesrc[faceindex] = resourcePickerFace.Resource;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes designer components only when called from Dispose() rather than the
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region IDE generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.radioButtonDDS = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.panelDDS = new System.Windows.Forms.Panel();
            this.resourcePickerDDS = new DXStudio.Instruments.ResourcePickerControl();
            this.label2 = new System.Windows.Forms.Label();
            this.panelFaces = new System.Windows.Forms.Panel();
            this.buttonImportSpherical = new System.Windows.Forms.Button();
            this.radioButtonZNeg = new System.Windows.Forms.RadioButton();
            this.radioButtonZPos = new System.Windows.Forms.RadioButton();
            this.radioButtonYNeg = new System.Windows.Forms.RadioButton();
            this.radioButtonYPos = new System.Windows.Forms.RadioButton();
            this.radioButtonXNeg = new System.Windows.Forms.RadioButton();
            this.radioButtonXPos = new System.Windows.Forms.RadioButton();
            this.resourcePickerFace = new DXStudio.Instruments.ResourcePickerControl();
            this.radioButtonFaces = new System.Windows.Forms.RadioButton();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanel1 = new DXStudio.Gadgets.GroupPanel();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.panelDDS.SuspendLayout();
            this.panelFaces.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(290, 325);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(209, 325);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // radioButtonDDS
            // 
            this.radioButtonDDS.AutoSize = true;
            this.radioButtonDDS.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonDDS.Location = new System.Drawing.Point(6, 146);
            this.radioButtonDDS.Name = "radioButtonDDS";
            this.radioButtonDDS.Size = new System.Drawing.Size(135, 17);
            this.radioButtonDDS.TabIndex = 2;
            this.radioButtonDDS.Text = "DDS Cube Map Format";
            this.radioButtonDDS.UseVisualStyleBackColor = false;
            this.radioButtonDDS.CheckedChanged += new System.EventHandler(this.radioButtonDDS_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name:";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(12, 28);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(353, 20);
            this.textBoxName.TabIndex = 1;
            // 
            // panelDDS
            // 
            this.panelDDS.BackColor = System.Drawing.Color.Transparent;
            this.panelDDS.Controls.Add(this.resourcePickerDDS);
            this.panelDDS.Location = new System.Drawing.Point(22, 163);
            this.panelDDS.Name = "panelDDS";
            this.panelDDS.Size = new System.Drawing.Size(312, 93);
            this.panelDDS.TabIndex = 3;
            // 
            // resourcePickerDDS
            // 
            this.resourcePickerDDS.AllowNone = true;
            this.resourcePickerDDS.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.DDS;
            this.resourcePickerDDS.Location = new System.Drawing.Point(0, 0);
            this.resourcePickerDDS.Name = "resourcePickerDDS";
            this.resourcePickerDDS.Resource = "";
            this.resourcePickerDDS.Size = new System.Drawing.Size(242, 90);
            this.resourcePickerDDS.TabIndex = 1;
            this.resourcePickerDDS.ResourceChanged += new System.EventHandler(this.resourcePickerDDS_ResourceChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(267, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Face:";
            // 
            // panelFaces
            // 
            this.panelFaces.BackColor = System.Drawing.Color.Transparent;
            this.panelFaces.Controls.Add(this.buttonImportSpherical);
            this.panelFaces.Controls.Add(this.radioButtonZNeg);
            this.panelFaces.Controls.Add(this.radioButtonZPos);
            this.panelFaces.Controls.Add(this.radioButtonYNeg);
            this.panelFaces.Controls.Add(this.radioButtonYPos);
            this.panelFaces.Controls.Add(this.radioButtonXNeg);
            this.panelFaces.Controls.Add(this.radioButtonXPos);
            this.panelFaces.Controls.Add(this.resourcePickerFace);
            this.panelFaces.Location = new System.Drawing.Point(22, 36);
            this.panelFaces.Name = "panelFaces";
            this.panelFaces.Size = new System.Drawing.Size(312, 110);
            this.panelFaces.TabIndex = 1;
            // 
            // buttonImportSpherical
            // 
            this.buttonImportSpherical.Location = new System.Drawing.Point(248, 73);
            this.buttonImportSpherical.Name = "buttonImportSpherical";
            this.buttonImportSpherical.Size = new System.Drawing.Size(62, 37);
            this.buttonImportSpherical.TabIndex = 7;
            this.buttonImportSpherical.Text = "Import Spherical";
            this.buttonImportSpherical.UseVisualStyleBackColor = true;
            this.buttonImportSpherical.Click += new System.EventHandler(this.buttonImportSpherical_Click);
            // 
            // radioButtonZNeg
            // 
            this.radioButtonZNeg.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonZNeg.Location = new System.Drawing.Point(280, 48);
            this.radioButtonZNeg.Name = "radioButtonZNeg";
            this.radioButtonZNeg.Size = new System.Drawing.Size(30, 22);
            this.radioButtonZNeg.TabIndex = 6;
            this.radioButtonZNeg.Text = "-Z";
            this.radioButtonZNeg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonZNeg.CheckedChanged += new System.EventHandler(this.radioButtonZNeg_CheckedChanged);
            // 
            // radioButtonZPos
            // 
            this.radioButtonZPos.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonZPos.Location = new System.Drawing.Point(248, 48);
            this.radioButtonZPos.Name = "radioButtonZPos";
            this.radioButtonZPos.Size = new System.Drawing.Size(30, 22);
            this.radioButtonZPos.TabIndex = 5;
            this.radioButtonZPos.Text = "+Z";
            this.radioButtonZPos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonZPos.CheckedChanged += new System.EventHandler(this.radioButtonZPos_CheckedChanged);
            // 
            // radioButtonYNeg
            // 
            this.radioButtonYNeg.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonYNeg.Location = new System.Drawing.Point(280, 24);
            this.radioButtonYNeg.Name = "radioButtonYNeg";
            this.radioButtonYNeg.Size = new System.Drawing.Size(30, 22);
            this.radioButtonYNeg.TabIndex = 4;
            this.radioButtonYNeg.Text = "-Y";
            this.radioButtonYNeg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonYNeg.CheckedChanged += new System.EventHandler(this.radioButtonYNeg_CheckedChanged);
            // 
            // radioButtonYPos
            // 
            this.radioButtonYPos.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonYPos.Location = new System.Drawing.Point(248, 24);
            this.radioButtonYPos.Name = "radioButtonYPos";
            this.radioButtonYPos.Size = new System.Drawing.Size(30, 22);
            this.radioButtonYPos.TabIndex = 3;
            this.radioButtonYPos.Text = "+Y";
            this.radioButtonYPos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonYPos.CheckedChanged += new System.EventHandler(this.radioButtonYPos_CheckedChanged);
            // 
            // radioButtonXNeg
            // 
            this.radioButtonXNeg.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonXNeg.Location = new System.Drawing.Point(280, 0);
            this.radioButtonXNeg.Name = "radioButtonXNeg";
            this.radioButtonXNeg.Size = new System.Drawing.Size(30, 22);
            this.radioButtonXNeg.TabIndex = 2;
            this.radioButtonXNeg.Text = "-X";
            this.radioButtonXNeg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonXNeg.CheckedChanged += new System.EventHandler(this.radioButtonXNeg_CheckedChanged);
            // 
            // radioButtonXPos
            // 
            this.radioButtonXPos.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonXPos.Checked = true;
            this.radioButtonXPos.Location = new System.Drawing.Point(248, 0);
            this.radioButtonXPos.Name = "radioButtonXPos";
            this.radioButtonXPos.Size = new System.Drawing.Size(30, 22);
            this.radioButtonXPos.TabIndex = 1;
            this.radioButtonXPos.TabStop = true;
            this.radioButtonXPos.Text = "+X";
            this.radioButtonXPos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonXPos.CheckedChanged += new System.EventHandler(this.radioButtonXPos_CheckedChanged);
            // 
            // resourcePickerFace
            // 
            this.resourcePickerFace.AllowNone = true;
            this.resourcePickerFace.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
            this.resourcePickerFace.Location = new System.Drawing.Point(0, 0);
            this.resourcePickerFace.Name = "resourcePickerFace";
            this.resourcePickerFace.Resource = "";
            this.resourcePickerFace.Size = new System.Drawing.Size(242, 90);
            this.resourcePickerFace.TabIndex = 0;
            this.resourcePickerFace.ResourceChanged += new System.EventHandler(this.resourcePickerFace_ResourceChanged);
            // 
            // radioButtonFaces
            // 
            this.radioButtonFaces.AutoSize = true;
            this.radioButtonFaces.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonFaces.Checked = true;
            this.radioButtonFaces.Location = new System.Drawing.Point(6, 19);
            this.radioButtonFaces.Name = "radioButtonFaces";
            this.radioButtonFaces.Size = new System.Drawing.Size(186, 17);
            this.radioButtonFaces.TabIndex = 0;
            this.radioButtonFaces.TabStop = true;
            this.radioButtonFaces.Text = "Face Images (one image per face)";
            this.radioButtonFaces.UseVisualStyleBackColor = false;
            this.radioButtonFaces.CheckedChanged += new System.EventHandler(this.radioButtonFaces_CheckedChanged);
            // 
            // panelEx1
            // 
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.buttonCancel);
            this.panelEx1.Controls.Add(this.buttonOK);
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.Controls.Add(this.textBoxName);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(377, 360);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // groupPanel1
            // 
            this.groupPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupPanel1.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupPanel1.Controls.Add(this.panelDDS);
            this.groupPanel1.Controls.Add(this.radioButtonDDS);
            this.groupPanel1.Controls.Add(this.panelFaces);
            this.groupPanel1.Controls.Add(this.label2);
            this.groupPanel1.Controls.Add(this.radioButtonFaces);
            this.groupPanel1.Location = new System.Drawing.Point(12, 58);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(353, 256);
            this.groupPanel1.TabIndex = 2;
            this.groupPanel1.TabStop = false;
            this.groupPanel1.Text = "Cube Map";
            // 
            // tabItem1
            // 
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "tabItem1";
            // 
            // EnvironmentPropertiesForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(377, 360);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnvironmentPropertiesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Environment Properties";
            this.Load += new System.EventHandler(this.EnvironmentProperties_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.EnvironmentProperties_Closing);
            this.panelDDS.ResumeLayout(false);
            this.panelFaces.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Supplies SceneWorld for the pickers and package, and FileRes for the usage check.
		/// </summary>
		private SceneEdit3DForm se;
		/// <summary>
		/// Starts at 0, matching +X, which the designer checks by default.
		/// </summary>
		private int faceindex;
		/// <summary>
		/// Public, and replaced in the constructor by a clone of the environment passed in.
		/// </summary>
		public XEnvironment xe = new XEnvironment();
		private string face = "+X";
        private DXStudio.Gadgets.GroupPanel groupPanel1;
        private System.Windows.Forms.Button buttonImportSpherical;
        private DXStudio.Instruments.ResourcePickerControl resourcePickerDDS;
        private DXStudio.Instruments.ResourcePickerControl resourcePickerFace;

	}
}
