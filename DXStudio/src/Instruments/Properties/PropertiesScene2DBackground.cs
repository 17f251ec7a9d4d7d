/*
 * Edits the background element of a 2D scene document, held under world.pck.Root, through three
 * radio buttons (none, solid colour, image resource), a colour swatch and a resource picker.
 * RefreshData reads the element's type, src and r/g/b attributes into the controls. CommitData
 * writes them back, creates the element when it is absent, and records the edit with
 * world.ChangedDoc. Each wired change handler calls Changed(true) and then UpdateMenus, so the
 * colour and image panels are enabled only while their radio button is checked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace DXStudio.Instruments.Properties
{
    /// <summary>
    /// Property page for the background of a 2D scene.
    /// </summary>
    public class PropertiesScene2DBackground : UserControlProperties
    {
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// The three radio buttons share this control as parent, so checking one unchecks the other
		/// two; CommitData tests solid before image.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButtonBackgroundImage;
		private System.Windows.Forms.RadioButton radioButtonBackgroundNone;
		private System.Windows.Forms.RadioButton radioButtonBackgroundSolid;
		private System.Windows.Forms.Panel panelBackgroundImage;
		private ResourcePickerControl resourcePickerBackgroundImage;
		private System.Windows.Forms.Panel panelBackgroundColourGroup;
		private DXStudio.Gadgets.ColorSwatchControl colorSwatchBackground;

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

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.radioButtonBackgroundImage = new System.Windows.Forms.RadioButton();
            this.radioButtonBackgroundNone = new System.Windows.Forms.RadioButton();
            this.radioButtonBackgroundSolid = new System.Windows.Forms.RadioButton();
            this.panelBackgroundImage = new System.Windows.Forms.Panel();
            this.resourcePickerBackgroundImage = new ResourcePickerControl();
            this.panelBackgroundColourGroup = new System.Windows.Forms.Panel();
            this.colorSwatchBackground = new DXStudio.Gadgets.ColorSwatchControl();
            this.panelBackgroundImage.SuspendLayout();
            this.panelBackgroundColourGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonBackgroundImage
            // 
            this.radioButtonBackgroundImage.AutoSize = true;
            this.radioButtonBackgroundImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioButtonBackgroundImage.Location = new System.Drawing.Point(0, 68);
            this.radioButtonBackgroundImage.Name = "radioButtonBackgroundImage";
            this.radioButtonBackgroundImage.Size = new System.Drawing.Size(384, 17);
            this.radioButtonBackgroundImage.TabIndex = 3;
            this.radioButtonBackgroundImage.TabStop = true;
            this.radioButtonBackgroundImage.Text = "Image Resource";
            this.radioButtonBackgroundImage.UseVisualStyleBackColor = false;
            this.radioButtonBackgroundImage.CheckedChanged += new System.EventHandler(this.radioButtonBackgroundImage_CheckedChanged);
            // 
            // radioButtonBackgroundNone
            // 
            this.radioButtonBackgroundNone.AutoSize = true;
            this.radioButtonBackgroundNone.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioButtonBackgroundNone.Location = new System.Drawing.Point(0, 0);
            this.radioButtonBackgroundNone.Name = "radioButtonBackgroundNone";
            this.radioButtonBackgroundNone.Size = new System.Drawing.Size(384, 17);
            this.radioButtonBackgroundNone.TabIndex = 0;
            this.radioButtonBackgroundNone.TabStop = true;
            this.radioButtonBackgroundNone.Text = "None";
            this.radioButtonBackgroundNone.UseVisualStyleBackColor = false;
            this.radioButtonBackgroundNone.CheckedChanged += new System.EventHandler(this.radioButtonBackgroundNone_CheckedChanged);
            // 
            // radioButtonBackgroundSolid
            // 
            this.radioButtonBackgroundSolid.AutoSize = true;
            this.radioButtonBackgroundSolid.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioButtonBackgroundSolid.Location = new System.Drawing.Point(0, 17);
            this.radioButtonBackgroundSolid.Name = "radioButtonBackgroundSolid";
            this.radioButtonBackgroundSolid.Size = new System.Drawing.Size(384, 17);
            this.radioButtonBackgroundSolid.TabIndex = 1;
            this.radioButtonBackgroundSolid.TabStop = true;
            this.radioButtonBackgroundSolid.Text = "Solid Color";
            this.radioButtonBackgroundSolid.UseVisualStyleBackColor = false;
            this.radioButtonBackgroundSolid.CheckedChanged += new System.EventHandler(this.radioButtonBackgroundSolid_CheckedChanged);
            // 
            // panelBackgroundImage
            // 
            this.panelBackgroundImage.Controls.Add(this.resourcePickerBackgroundImage);
            this.panelBackgroundImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBackgroundImage.Location = new System.Drawing.Point(0, 85);
            this.panelBackgroundImage.Name = "panelBackgroundImage";
            this.panelBackgroundImage.Size = new System.Drawing.Size(384, 87);
            this.panelBackgroundImage.TabIndex = 4;
            // 
            // resourcePickerBackgroundImage
            // 
            this.resourcePickerBackgroundImage.AllowNone = false;
            this.resourcePickerBackgroundImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resourcePickerBackgroundImage.Filter = ResourcePickerControl.ResourceFilter.Images;
            this.resourcePickerBackgroundImage.Location = new System.Drawing.Point(0, 0);
            this.resourcePickerBackgroundImage.Name = "resourcePickerBackgroundImage";
            this.resourcePickerBackgroundImage.Resource = "";
            this.resourcePickerBackgroundImage.Size = new System.Drawing.Size(384, 87);
            this.resourcePickerBackgroundImage.TabIndex = 0;
            this.resourcePickerBackgroundImage.ResourceChanged += new System.EventHandler(this.resourcePickerBackgroundImage_ResourceChanged);
            // 
            // panelBackgroundColourGroup
            // 
            this.panelBackgroundColourGroup.Controls.Add(this.colorSwatchBackground);
            this.panelBackgroundColourGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBackgroundColourGroup.Location = new System.Drawing.Point(0, 34);
            this.panelBackgroundColourGroup.Name = "panelBackgroundColourGroup";
            this.panelBackgroundColourGroup.Size = new System.Drawing.Size(384, 34);
            this.panelBackgroundColourGroup.TabIndex = 2;
            // 
            // colorSwatchBackground
            // 
            this.colorSwatchBackground.AllowTransparent = false;
            this.colorSwatchBackground.Color = System.Drawing.Color.Black;
            this.colorSwatchBackground.Dock = System.Windows.Forms.DockStyle.Left;
            this.colorSwatchBackground.Location = new System.Drawing.Point(0, 0);
            this.colorSwatchBackground.Name = "colorSwatchBackground";
            this.colorSwatchBackground.Size = new System.Drawing.Size(120, 34);
            this.colorSwatchBackground.TabIndex = 0;
            this.colorSwatchBackground.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchBackground_ColorChanged);
            // 
            // PropertiesScene2DBackground
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBackgroundImage);
            this.Controls.Add(this.radioButtonBackgroundImage);
            this.Controls.Add(this.panelBackgroundColourGroup);
            this.Controls.Add(this.radioButtonBackgroundSolid);
            this.Controls.Add(this.radioButtonBackgroundNone);
            this.Name = "PropertiesScene2DBackground";
            this.Size = new System.Drawing.Size(384, 438);
            this.panelBackgroundImage.ResumeLayout(false);
            this.panelBackgroundColourGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        /// <summary>
        /// Constructer.
        /// </summary>
        public PropertiesScene2DBackground()
        {
			InitializeComponent();
        }

        /// <summary>
        /// The object has changed.
        /// </summary>
        /// <param name="sender">Ignored.</param>
        /// <param name="e">Ignored.</param>
        private void radioButtonBackgroundNone_CheckedChanged(object sender, System.EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }
        /// <summary>
        /// The object has changed.
        /// </summary>
        /// <param name="sender">Ignored.</param>
        /// <param name="e">Ignored.</param>
        private void radioButtonBackgroundSolid_CheckedChanged(object sender, System.EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }
        /// <summary>
        /// The object has changed.
        /// </summary>
        /// <param name="sender">Ignored.</param>
        /// <param name="e">Ignored.</param>
        private void colorSwatchBackground_ColorChanged(object sender, System.EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        /// <summary>
        /// User wants to change the colour.
        /// </summary>
        /// <param name="sender">Ignored.</param>
        /// <param name="e">Ignored.</param>
        private void colorSwatchBackground_ColorChangeRequest(object sender, EventArgs e)
        {
            Gadgets.ColorPickerForm colorPicker = new Gadgets.ColorPickerForm();

            colorPicker.Color = colorSwatchBackground.Color;
            colorPicker.Owner = ParentForm;
            // The picker opens with the swatch's colour; any result other than OK leaves the
            // swatch and the change state untouched.
            if (DXStudioRootForm.Instance.ShowColorDialog(ParentForm, colorPicker) != DialogResult.OK )
            {
                return ;
            }
            colorSwatchBackground.Color = colorPicker.Color;

            Changed(true);
            UpdateMenus();
        }
        /// <summary>
        /// The object has changed.
        /// </summary>
        /// <param name="sender">Ignored.</param>
        /// <param name="e">Ignored.</param>
        private void radioButtonBackgroundImage_CheckedChanged(object sender, System.EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        /// <summary>
        /// The object has changed.
        /// </summary>
        /// <param name="sender">Ignored.</param>
        /// <param name="e">Ignored.</param>
        private void resourcePickerBackgroundImage_ResourceChanged(object sender, System.EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        /// <summary>
        /// Update the GUI controls from the world object.
        /// </summary>
        public override void RefreshData()
        {
            RefreshDataBegin();

            // The picker is linked to the world on every refresh, before its Resource is set from
            // the document.
            resourcePickerBackgroundImage.Link(world);

            XmlNode backgroundNode;
            // When the scene has no background element, the controls keep whatever they showed
            // before, and only the panel enabling is updated.
            if (XmlRW.GetSingleChild(world.pck.Root, "background", out backgroundNode) == true)
            {
                /// The background type.
                string type = XmlRW.GetAString(backgroundNode, "type");

                string src = XmlRW.GetAString(backgroundNode, "src");

                resourcePickerBackgroundImage.Resource = src;
                // The type is matched ignoring case, so "Solid" and "SOLID" both select the solid
                // button; any other value, such as "gradient", falls back to None.
                if (type.ToLower() == "solid") radioButtonBackgroundSolid.Checked = true;
                else if (type.ToLower() == "image") radioButtonBackgroundImage.Checked = true;
                else radioButtonBackgroundNone.Checked = true;

                // Each channel defaults to 0 when its attribute is missing, so r="255" alone gives
                // pure red (255, 0, 0); byte.Parse throws if a present value is not a whole number
                // from 0 to 255.
                byte r = 0, g = 0, b = 0;
                XmlNode attrRed = backgroundNode.Attributes.GetNamedItem("r", "");
                XmlNode attrGreen = backgroundNode.Attributes.GetNamedItem("g", "");
                XmlNode attrBlue = backgroundNode.Attributes.GetNamedItem("b", "");
                if (attrRed != null) r = byte.Parse(attrRed.Value);
                if (attrGreen != null) g = byte.Parse(attrGreen.Value);
                if (attrBlue != null) b = byte.Parse(attrBlue.Value);
                colorSwatchBackground.Color = Color.FromArgb(r, g, b);
            }
            UpdateMenus();

            RefreshDataEnd();
        }
        /// <summary>
        /// Commit the GUI data to the world.
        /// </summary>
        public override void CommitData()
        {
            if (ShouldCommit() == false) return ;

            XmlNode node;
            // A missing background element is created and appended to the root, so the attributes
            // below always have a node to go on.
            if (XmlRW.GetSingleChild(world.pck.Root, "background", out node) == false)
            {
                node = world.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "background", "");
                world.pck.Root.AppendChild(node);
            }

            /// The background type.
            string backType = "none";
            // None is the default when neither solid nor image is checked.
            if (radioButtonBackgroundSolid.Checked == true) backType = "solid";
            else if (radioButtonBackgroundImage.Checked == true) backType = "image";
            // src and environmentid are cleared first, so an earlier image or environment
            // reference does not survive a change of type.
            XmlRW.SetAString(node, "src", "");
            XmlRW.SetAString(node, "environmentid", "");
            XmlRW.SetAString(node, "type", backType);

            // If background is an image...
            if (backType == "image")
            {
                // An image type with an empty picker leaves src as the empty string set above.
                if (resourcePickerBackgroundImage.Resource.Length > 0) XmlRW.SetAString(node, "src", resourcePickerBackgroundImage.Resource);
            }
            else
            {
                XmlRW.SetAString(node, "src", "");
            }

            // The colour is written for every background type, including none and image, so the
            // swatch colour stays in the document even when solid is not selected.
            XmlNode nodeRed = world.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "r", "");
            XmlNode nodeGreen = world.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "g", "");
            XmlNode nodeBlue = world.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "b", "");

            Color color = colorSwatchBackground.Color;

            nodeRed.Value = color.R.ToString();
            nodeGreen.Value = color.G.ToString();
            nodeBlue.Value = color.B.ToString();

            // SetNamedItem replaces any existing r, g or b attribute of the same name, so repeated
            // commits update the values instead of adding duplicates.
            node.Attributes.SetNamedItem(nodeRed);
            node.Attributes.SetNamedItem(nodeGreen);
            node.Attributes.SetNamedItem(nodeBlue);

            // Set the document changed.
            world.ChangedDoc("Set Background Scene Properties");
        }
        /// <summary>
        /// Update the controls color based on the state of the control.
        /// </summary>
        private void UpdateMenus()
        {
            // Disabled panels keep their values: CommitData still writes the swatch colour for
            // every type but uses the picker's resource only for the image type.
            panelBackgroundColourGroup.Enabled = radioButtonBackgroundSolid.Checked;
            panelBackgroundImage.Enabled = radioButtonBackgroundImage.Checked;
        }
    }
}
