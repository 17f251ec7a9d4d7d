/*
 * Mirrors the loading settings held in the package XML into checkboxes, radio pairs, a colour
 * swatch and image pickers, and writes them back. RefreshData reads display/loading, falling back
 * to a root-level loading element, and sets control states. CommitData creates any missing
 * elements, writes attributes and children from the controls, and reports one document change to
 * the director. Most control handlers call Changed(true), and all of them call UpdateLoadingMenus,
 * which keeps each panel's and picker's Enabled flag in step with the checkbox or radio that
 * governs it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DXStudio.Gadgets;

namespace DXStudio.Instruments.Properties
{
    /// <summary>
    /// Settings page for a document's loading screen. It reads from and writes to a loading element
    /// under the root's display element.
    /// </summary>
    public class PropertiesDocumentLoading : UserControlProperties
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Governs panelCustomLoading as a whole, so every option except the console box sits
        /// behind it.
        /// </summary>
        private CheckBox checkBoxCustomLoading;
        private CheckBox checkBoxLoadingConsole;
        /// <summary>
        /// Governs panelLoadCustomBackground, which holds the Solid/Image radio pair with the
        /// swatch and the background picker.
        /// </summary>
        private CheckBox checkBoxLoadCustomBackground;
        private Panel panelLoadCustomBackground;
        private RadioButton radioButtonLoadCustomBackgroundImage;
        private ColorSwatchControl colorSwatchLoadCustomBackgroundSolid;
        private RadioButton radioButtonLoadCustomBackgroundSolid;
        private ResourcePickerControl resourcePickerLoadCustomBackgroundImage;
        private CheckBox checkBoxLoadCustomLogo;
        private Panel panelLoadShowLogo;
        private RadioButton radioButtonLoadLogoNone;
        private RadioButton radioButtonLoadLogoImage;
        private ResourcePickerControl resourcePickerLoadLogoImage;
        /// <summary>
        /// Shares its CheckedChanged handler with checkBoxLoadShowVersion.
        /// </summary>
        private CheckBox checkBoxLoadCustomProgress;
        private Panel panelCustomLoading;
        private CheckBox checkBoxLoadShowVersion;
        private Panel panelLoadProgress;
        private RadioButton radioButtonLoadProgressNone;
        private RadioButton radioButtonLoadProgressImages;
        /// <summary>
        /// The Full and Empty pickers are enabled together only when the Images radio is checked,
        /// and both reuse the logo picker's ResourceChanged handler.
        /// </summary>
        private ResourcePickerControl resourcePickerControlLoadProgressFull;
        private ResourcePickerControl resourcePickerControlLoadProgressEmpty;
        /// <summary>
        /// Disposes the components container only when called with disposing true, then lets the
        /// base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with layout suspended on each panel and on the page while
        /// children are added, then resumes layout on each. The three page-level controls are
        /// docked Top and added panel first and console box last. Docking stacks the last-added
        /// control at the top, so the console box lands at y 0, the custom-loading box at 17 and
        /// the panel at 34, matching their Location values. The progress radios and pickers are
        /// wired to the logo handlers, and None or Solid starts checked in each radio pair.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxCustomLoading = new System.Windows.Forms.CheckBox();
            this.checkBoxLoadingConsole = new System.Windows.Forms.CheckBox();
            this.checkBoxLoadCustomBackground = new System.Windows.Forms.CheckBox();
            this.panelLoadCustomBackground = new System.Windows.Forms.Panel();
            this.radioButtonLoadCustomBackgroundImage = new System.Windows.Forms.RadioButton();
            this.colorSwatchLoadCustomBackgroundSolid = new DXStudio.Gadgets.ColorSwatchControl();
            this.radioButtonLoadCustomBackgroundSolid = new System.Windows.Forms.RadioButton();
            this.resourcePickerLoadCustomBackgroundImage = new DXStudio.Instruments.ResourcePickerControl();
            this.checkBoxLoadCustomLogo = new System.Windows.Forms.CheckBox();
            this.panelLoadShowLogo = new System.Windows.Forms.Panel();
            this.radioButtonLoadLogoNone = new System.Windows.Forms.RadioButton();
            this.radioButtonLoadLogoImage = new System.Windows.Forms.RadioButton();
            this.resourcePickerLoadLogoImage = new DXStudio.Instruments.ResourcePickerControl();
            this.checkBoxLoadCustomProgress = new System.Windows.Forms.CheckBox();
            this.panelCustomLoading = new System.Windows.Forms.Panel();
            this.checkBoxLoadShowVersion = new System.Windows.Forms.CheckBox();
            this.panelLoadProgress = new System.Windows.Forms.Panel();
            this.radioButtonLoadProgressNone = new System.Windows.Forms.RadioButton();
            this.radioButtonLoadProgressImages = new System.Windows.Forms.RadioButton();
            this.resourcePickerControlLoadProgressFull = new DXStudio.Instruments.ResourcePickerControl();
            this.resourcePickerControlLoadProgressEmpty = new DXStudio.Instruments.ResourcePickerControl();
            this.panelLoadCustomBackground.SuspendLayout();
            this.panelLoadShowLogo.SuspendLayout();
            this.panelCustomLoading.SuspendLayout();
            this.panelLoadProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxCustomLoading
            // 
            this.checkBoxCustomLoading.AutoSize = true;
            this.checkBoxCustomLoading.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxCustomLoading.Location = new System.Drawing.Point(0, 17);
            this.checkBoxCustomLoading.Name = "checkBoxCustomLoading";
            this.checkBoxCustomLoading.Size = new System.Drawing.Size(333, 17);
            this.checkBoxCustomLoading.TabIndex = 1;
            this.checkBoxCustomLoading.Text = "Customize loading screen (Pro edition feature)";
            this.checkBoxCustomLoading.UseVisualStyleBackColor = false;
            this.checkBoxCustomLoading.CheckedChanged += new System.EventHandler(this.checkBoxCustomLoading_CheckedChanged);
            // 
            // checkBoxLoadingConsole
            // 
            this.checkBoxLoadingConsole.AutoSize = true;
            this.checkBoxLoadingConsole.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxLoadingConsole.Location = new System.Drawing.Point(0, 0);
            this.checkBoxLoadingConsole.Name = "checkBoxLoadingConsole";
            this.checkBoxLoadingConsole.Size = new System.Drawing.Size(333, 17);
            this.checkBoxLoadingConsole.TabIndex = 0;
            this.checkBoxLoadingConsole.Text = "Write loading progress into console";
            this.checkBoxLoadingConsole.UseVisualStyleBackColor = false;
            this.checkBoxLoadingConsole.CheckedChanged += new System.EventHandler(this.checkBoxLoadingConsole_CheckedChanged);
            // 
            // checkBoxLoadCustomBackground
            // 
            this.checkBoxLoadCustomBackground.AutoSize = true;
            this.checkBoxLoadCustomBackground.Location = new System.Drawing.Point(0, 0);
            this.checkBoxLoadCustomBackground.Name = "checkBoxLoadCustomBackground";
            this.checkBoxLoadCustomBackground.Size = new System.Drawing.Size(121, 17);
            this.checkBoxLoadCustomBackground.TabIndex = 0;
            this.checkBoxLoadCustomBackground.Text = "Custom background";
            this.checkBoxLoadCustomBackground.UseVisualStyleBackColor = false;
            this.checkBoxLoadCustomBackground.CheckedChanged += new System.EventHandler(this.checkBoxLoadCustomBackground_CheckedChanged);
            // 
            // panelLoadCustomBackground
            // 
            this.panelLoadCustomBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLoadCustomBackground.Controls.Add(this.radioButtonLoadCustomBackgroundImage);
            this.panelLoadCustomBackground.Controls.Add(this.colorSwatchLoadCustomBackgroundSolid);
            this.panelLoadCustomBackground.Controls.Add(this.radioButtonLoadCustomBackgroundSolid);
            this.panelLoadCustomBackground.Controls.Add(this.resourcePickerLoadCustomBackgroundImage);
            this.panelLoadCustomBackground.Location = new System.Drawing.Point(0, 22);
            this.panelLoadCustomBackground.Name = "panelLoadCustomBackground";
            this.panelLoadCustomBackground.Size = new System.Drawing.Size(330, 170);
            this.panelLoadCustomBackground.TabIndex = 1;
            // 
            // radioButtonLoadCustomBackgroundImage
            // 
            this.radioButtonLoadCustomBackgroundImage.AutoSize = true;
            this.radioButtonLoadCustomBackgroundImage.Location = new System.Drawing.Point(8, 54);
            this.radioButtonLoadCustomBackgroundImage.Name = "radioButtonLoadCustomBackgroundImage";
            this.radioButtonLoadCustomBackgroundImage.Size = new System.Drawing.Size(54, 17);
            this.radioButtonLoadCustomBackgroundImage.TabIndex = 2;
            this.radioButtonLoadCustomBackgroundImage.Text = "Image";
            this.radioButtonLoadCustomBackgroundImage.CheckedChanged += new System.EventHandler(this.radioButtonLoadCustomBackgroundImage_CheckedChanged);
            // 
            // colorSwatchLoadCustomBackgroundSolid
            // 
            this.colorSwatchLoadCustomBackgroundSolid.AllowTransparent = false;
            this.colorSwatchLoadCustomBackgroundSolid.Color = System.Drawing.Color.Black;
            this.colorSwatchLoadCustomBackgroundSolid.Location = new System.Drawing.Point(8, 24);
            this.colorSwatchLoadCustomBackgroundSolid.Name = "colorSwatchLoadCustomBackgroundSolid";
            this.colorSwatchLoadCustomBackgroundSolid.Size = new System.Drawing.Size(88, 24);
            this.colorSwatchLoadCustomBackgroundSolid.TabIndex = 1;
            this.colorSwatchLoadCustomBackgroundSolid.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchLoadCustomBackgroundSolid_ColorChanged);
            // 
            // radioButtonLoadCustomBackgroundSolid
            // 
            this.radioButtonLoadCustomBackgroundSolid.AutoSize = true;
            this.radioButtonLoadCustomBackgroundSolid.Checked = true;
            this.radioButtonLoadCustomBackgroundSolid.Location = new System.Drawing.Point(8, 3);
            this.radioButtonLoadCustomBackgroundSolid.Name = "radioButtonLoadCustomBackgroundSolid";
            this.radioButtonLoadCustomBackgroundSolid.Size = new System.Drawing.Size(48, 17);
            this.radioButtonLoadCustomBackgroundSolid.TabIndex = 0;
            this.radioButtonLoadCustomBackgroundSolid.TabStop = true;
            this.radioButtonLoadCustomBackgroundSolid.Text = "Solid";
            this.radioButtonLoadCustomBackgroundSolid.CheckedChanged += new System.EventHandler(this.radioButtonLoadCustomBackgroundSolid_CheckedChanged);
            // 
            // resourcePickerLoadCustomBackgroundImage
            // 
            this.resourcePickerLoadCustomBackgroundImage.AllowNone = false;
            this.resourcePickerLoadCustomBackgroundImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.resourcePickerLoadCustomBackgroundImage.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
            this.resourcePickerLoadCustomBackgroundImage.Location = new System.Drawing.Point(8, 72);
            this.resourcePickerLoadCustomBackgroundImage.MinimumSize = new System.Drawing.Size(120, 90);
            this.resourcePickerLoadCustomBackgroundImage.Name = "resourcePickerLoadCustomBackgroundImage";
            this.resourcePickerLoadCustomBackgroundImage.Resource = "";
            this.resourcePickerLoadCustomBackgroundImage.Size = new System.Drawing.Size(319, 90);
            this.resourcePickerLoadCustomBackgroundImage.TabIndex = 3;
            this.resourcePickerLoadCustomBackgroundImage.ResourceChanged += new System.EventHandler(this.resourcePickerLoadCustomBackgroundImage_ResourceChanged);
            // 
            // checkBoxLoadCustomLogo
            // 
            this.checkBoxLoadCustomLogo.AutoSize = true;
            this.checkBoxLoadCustomLogo.Location = new System.Drawing.Point(0, 198);
            this.checkBoxLoadCustomLogo.Name = "checkBoxLoadCustomLogo";
            this.checkBoxLoadCustomLogo.Size = new System.Drawing.Size(84, 17);
            this.checkBoxLoadCustomLogo.TabIndex = 2;
            this.checkBoxLoadCustomLogo.Text = "Custom logo";
            this.checkBoxLoadCustomLogo.UseVisualStyleBackColor = false;
            this.checkBoxLoadCustomLogo.CheckedChanged += new System.EventHandler(this.checkBoxLoadCustomLogo_CheckedChanged);
            // 
            // panelLoadShowLogo
            // 
            this.panelLoadShowLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLoadShowLogo.Controls.Add(this.radioButtonLoadLogoNone);
            this.panelLoadShowLogo.Controls.Add(this.radioButtonLoadLogoImage);
            this.panelLoadShowLogo.Controls.Add(this.resourcePickerLoadLogoImage);
            this.panelLoadShowLogo.Location = new System.Drawing.Point(0, 220);
            this.panelLoadShowLogo.Name = "panelLoadShowLogo";
            this.panelLoadShowLogo.Size = new System.Drawing.Size(327, 138);
            this.panelLoadShowLogo.TabIndex = 3;
            // 
            // radioButtonLoadLogoNone
            // 
            this.radioButtonLoadLogoNone.AutoSize = true;
            this.radioButtonLoadLogoNone.Checked = true;
            this.radioButtonLoadLogoNone.Location = new System.Drawing.Point(8, 3);
            this.radioButtonLoadLogoNone.Name = "radioButtonLoadLogoNone";
            this.radioButtonLoadLogoNone.Size = new System.Drawing.Size(51, 17);
            this.radioButtonLoadLogoNone.TabIndex = 0;
            this.radioButtonLoadLogoNone.TabStop = true;
            this.radioButtonLoadLogoNone.Text = "None";
            this.radioButtonLoadLogoNone.CheckedChanged += new System.EventHandler(this.radioButtonLoadLogoNone_CheckedChanged);
            // 
            // radioButtonLoadLogoImage
            // 
            this.radioButtonLoadLogoImage.AutoSize = true;
            this.radioButtonLoadLogoImage.Location = new System.Drawing.Point(8, 21);
            this.radioButtonLoadLogoImage.Name = "radioButtonLoadLogoImage";
            this.radioButtonLoadLogoImage.Size = new System.Drawing.Size(54, 17);
            this.radioButtonLoadLogoImage.TabIndex = 1;
            this.radioButtonLoadLogoImage.Text = "Image";
            this.radioButtonLoadLogoImage.CheckedChanged += new System.EventHandler(this.radioButtonLoadLogoImage_CheckedChanged);
            // 
            // resourcePickerLoadLogoImage
            // 
            this.resourcePickerLoadLogoImage.AllowNone = false;
            this.resourcePickerLoadLogoImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.resourcePickerLoadLogoImage.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
            this.resourcePickerLoadLogoImage.Location = new System.Drawing.Point(8, 45);
            this.resourcePickerLoadLogoImage.MinimumSize = new System.Drawing.Size(120, 90);
            this.resourcePickerLoadLogoImage.Name = "resourcePickerLoadLogoImage";
            this.resourcePickerLoadLogoImage.Resource = "";
            this.resourcePickerLoadLogoImage.Size = new System.Drawing.Size(316, 90);
            this.resourcePickerLoadLogoImage.TabIndex = 2;
            this.resourcePickerLoadLogoImage.ResourceChanged += new System.EventHandler(this.resourcePickerLoadLogoImage_ResourceChanged);
            // 
            // checkBoxLoadCustomProgress
            // 
            this.checkBoxLoadCustomProgress.AutoSize = true;
            this.checkBoxLoadCustomProgress.Location = new System.Drawing.Point(0, 364);
            this.checkBoxLoadCustomProgress.Name = "checkBoxLoadCustomProgress";
            this.checkBoxLoadCustomProgress.Size = new System.Drawing.Size(122, 17);
            this.checkBoxLoadCustomProgress.TabIndex = 4;
            this.checkBoxLoadCustomProgress.Text = "Custom progress bar";
            this.checkBoxLoadCustomProgress.UseVisualStyleBackColor = false;
            this.checkBoxLoadCustomProgress.CheckedChanged += new System.EventHandler(this.checkBoxLoadShowProgress_CheckedChanged);
            // 
            // panelCustomLoading
            // 
            this.panelCustomLoading.Controls.Add(this.checkBoxLoadCustomBackground);
            this.panelCustomLoading.Controls.Add(this.checkBoxLoadShowVersion);
            this.panelCustomLoading.Controls.Add(this.checkBoxLoadCustomProgress);
            this.panelCustomLoading.Controls.Add(this.panelLoadCustomBackground);
            this.panelCustomLoading.Controls.Add(this.panelLoadProgress);
            this.panelCustomLoading.Controls.Add(this.panelLoadShowLogo);
            this.panelCustomLoading.Controls.Add(this.checkBoxLoadCustomLogo);
            this.panelCustomLoading.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCustomLoading.Location = new System.Drawing.Point(0, 34);
            this.panelCustomLoading.Name = "panelCustomLoading";
            this.panelCustomLoading.Size = new System.Drawing.Size(333, 672);
            this.panelCustomLoading.TabIndex = 2;
            // 
            // checkBoxLoadShowVersion
            // 
            this.checkBoxLoadShowVersion.AutoSize = true;
            this.checkBoxLoadShowVersion.Location = new System.Drawing.Point(3, 631);
            this.checkBoxLoadShowVersion.Name = "checkBoxLoadShowVersion";
            this.checkBoxLoadShowVersion.Size = new System.Drawing.Size(121, 17);
            this.checkBoxLoadShowVersion.TabIndex = 4;
            this.checkBoxLoadShowVersion.Text = "Show player version";
            this.checkBoxLoadShowVersion.UseVisualStyleBackColor = false;
            this.checkBoxLoadShowVersion.CheckedChanged += new System.EventHandler(this.checkBoxLoadShowProgress_CheckedChanged);
            // 
            // panelLoadProgress
            // 
            this.panelLoadProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLoadProgress.Controls.Add(this.radioButtonLoadProgressNone);
            this.panelLoadProgress.Controls.Add(this.radioButtonLoadProgressImages);
            this.panelLoadProgress.Controls.Add(this.resourcePickerControlLoadProgressFull);
            this.panelLoadProgress.Controls.Add(this.resourcePickerControlLoadProgressEmpty);
            this.panelLoadProgress.Location = new System.Drawing.Point(3, 387);
            this.panelLoadProgress.Name = "panelLoadProgress";
            this.panelLoadProgress.Size = new System.Drawing.Size(324, 238);
            this.panelLoadProgress.TabIndex = 3;
            // 
            // radioButtonLoadProgressNone
            // 
            this.radioButtonLoadProgressNone.AutoSize = true;
            this.radioButtonLoadProgressNone.Checked = true;
            this.radioButtonLoadProgressNone.Location = new System.Drawing.Point(8, 3);
            this.radioButtonLoadProgressNone.Name = "radioButtonLoadProgressNone";
            this.radioButtonLoadProgressNone.Size = new System.Drawing.Size(51, 17);
            this.radioButtonLoadProgressNone.TabIndex = 0;
            this.radioButtonLoadProgressNone.TabStop = true;
            this.radioButtonLoadProgressNone.Text = "None";
            this.radioButtonLoadProgressNone.CheckedChanged += new System.EventHandler(this.radioButtonLoadLogoNone_CheckedChanged);
            // 
            // radioButtonLoadProgressImages
            // 
            this.radioButtonLoadProgressImages.AutoSize = true;
            this.radioButtonLoadProgressImages.Location = new System.Drawing.Point(8, 21);
            this.radioButtonLoadProgressImages.Name = "radioButtonLoadProgressImages";
            this.radioButtonLoadProgressImages.Size = new System.Drawing.Size(155, 17);
            this.radioButtonLoadProgressImages.TabIndex = 1;
            this.radioButtonLoadProgressImages.Text = "Images (Empty bar, Full bar)";
            this.radioButtonLoadProgressImages.CheckedChanged += new System.EventHandler(this.radioButtonLoadLogoImage_CheckedChanged);
            // 
            // resourcePickerControlLoadProgressFull
            // 
            this.resourcePickerControlLoadProgressFull.AllowNone = false;
            this.resourcePickerControlLoadProgressFull.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.resourcePickerControlLoadProgressFull.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
            this.resourcePickerControlLoadProgressFull.Location = new System.Drawing.Point(3, 140);
            this.resourcePickerControlLoadProgressFull.MinimumSize = new System.Drawing.Size(120, 90);
            this.resourcePickerControlLoadProgressFull.Name = "resourcePickerControlLoadProgressFull";
            this.resourcePickerControlLoadProgressFull.Resource = "";
            this.resourcePickerControlLoadProgressFull.Size = new System.Drawing.Size(322, 90);
            this.resourcePickerControlLoadProgressFull.TabIndex = 2;
            this.resourcePickerControlLoadProgressFull.ResourceChanged += new System.EventHandler(this.resourcePickerLoadLogoImage_ResourceChanged);
            // 
            // resourcePickerControlLoadProgressEmpty
            // 
            this.resourcePickerControlLoadProgressEmpty.AllowNone = false;
            this.resourcePickerControlLoadProgressEmpty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.resourcePickerControlLoadProgressEmpty.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.Images;
            this.resourcePickerControlLoadProgressEmpty.Location = new System.Drawing.Point(3, 44);
            this.resourcePickerControlLoadProgressEmpty.MinimumSize = new System.Drawing.Size(120, 90);
            this.resourcePickerControlLoadProgressEmpty.Name = "resourcePickerControlLoadProgressEmpty";
            this.resourcePickerControlLoadProgressEmpty.Resource = "";
            this.resourcePickerControlLoadProgressEmpty.Size = new System.Drawing.Size(322, 90);
            this.resourcePickerControlLoadProgressEmpty.TabIndex = 2;
            this.resourcePickerControlLoadProgressEmpty.ResourceChanged += new System.EventHandler(this.resourcePickerLoadLogoImage_ResourceChanged);
            // 
            // PropertiesDocumentLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelCustomLoading);
            this.Controls.Add(this.checkBoxCustomLoading);
            this.Controls.Add(this.checkBoxLoadingConsole);
            this.Name = "PropertiesDocumentLoading";
            this.Size = new System.Drawing.Size(333, 438);
            this.panelLoadCustomBackground.ResumeLayout(false);
            this.panelLoadCustomBackground.PerformLayout();
            this.panelLoadShowLogo.ResumeLayout(false);
            this.panelLoadShowLogo.PerformLayout();
            this.panelCustomLoading.ResumeLayout(false);
            this.panelCustomLoading.PerformLayout();
            this.panelLoadProgress.ResumeLayout(false);
            this.panelLoadProgress.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Only builds the controls; values are loaded when RefreshData is called.
        /// </summary>
        public PropertiesDocumentLoading()
        {
            this.InitializeComponent();
        }

        #region data handling

        public override void RefreshData()
        {
            // Assigning Checked or Resource below raises the change handlers, so all assignments
            // sit between RefreshDataBegin and RefreshDataEnd.
            RefreshDataBegin();

            // The four pickers are linked to the director before any of their Resource values are
            // set below.
            this.resourcePickerControlLoadProgressEmpty.Link(DXStudioRootForm.Instance.director); 
            this.resourcePickerControlLoadProgressFull.Link(DXStudioRootForm.Instance.director); 
            this.resourcePickerLoadCustomBackgroundImage.Link(DXStudioRootForm.Instance.director); 
            this.resourcePickerLoadLogoImage.Link(DXStudioRootForm.Instance.director); 

            XmlNode display = XmlRW.FastGetNode(director.pck.Root, "child::display");
            XmlNode loading = XmlRW.FastGetNode(display, "child::loading");
            // If display has no loading child, a loading element directly under the root is read
            // instead. CommitData always writes under display and removes the root-level one.
            if (loading == null)
            {
                loading = XmlRW.FastGetNode(director.pck.Root, "child::loading");
            }
            if (loading != null)
            {
                // Each flag is read as a bool attribute on the loading element found above.
                checkBoxLoadingConsole.Checked = XmlRW.GetABool(loading, "console");
                checkBoxCustomLoading.Checked = XmlRW.GetABool(loading, "custom");
                checkBoxLoadCustomBackground.Checked = XmlRW.GetABool(loading, "custombackground");
                checkBoxLoadCustomLogo.Checked = XmlRW.GetABool(loading, "customlogo");
                // A missing showversion attribute means the version is shown; only an explicit
                // value can clear the box.
                if (XmlRW.AExists(loading, "showversion"))
                {
                    checkBoxLoadShowVersion.Checked = XmlRW.GetABool(loading, "showversion");
                }
                else
                {
                    checkBoxLoadShowVersion.Checked = true;
                }

                XmlNode background = XmlRW.FastGetNode(loading, "child::background");
                string backgroundImage = XmlRW.GetAString(background, "src");
                // A non-empty background src wins over the colour. The colour is read only when no
                // image path is stored.
                if (backgroundImage.Length > 0)
                {
                    // Only the picker and radio change here; the swatch keeps whatever colour it
                    // already held.
                    this.resourcePickerLoadCustomBackgroundImage.Resource = backgroundImage;
                    this.radioButtonLoadCustomBackgroundImage.Checked = true;
                } 
                else
                {
                    // Black is the starting value handed to GetColourProperty by reference.
                    Color backgroundColour = Color.Black;
                    // The colour is stored as a "background" property on the loading node itself,
                    // not on the background child. CommitData writes it back the same way.
                    XmlRW.GetColourProperty(loading, "background", ref backgroundColour);
                    this.colorSwatchLoadCustomBackgroundSolid.Color = backgroundColour;
                    this.radioButtonLoadCustomBackgroundSolid.Checked = true;
                }

                XmlNode logo = XmlRW.FastGetNode(loading, "child::logo");
                string logoImage = XmlRW.GetAString(logo, "src");
                // An empty logo src is read as the None choice, which matches how CommitData
                // stores None.
                if (logoImage.Length > 0)
                {
                    this.resourcePickerLoadLogoImage.Resource = logoImage; 
                    this.radioButtonLoadLogoImage.Checked = true; 
                }
                else
                {
                    // The logo picker's Resource is left as it was; only the radio choice records
                    // None.
                    this.radioButtonLoadLogoNone.Checked = true; 
                }

                XmlNode progress = XmlRW.FastGetNode(loading, "child::customprogress");
                // Whether a customprogress element exists decides the checkbox. Either bitmap
                // child alone is enough to select the images option.
                if (progress != null)
                {
                    this.checkBoxLoadCustomProgress.Checked = true; 
                    XmlNode empty = XmlRW.FastGetNode(progress, "child::bitmapempty");
                    XmlNode full = XmlRW.FastGetNode(progress, "child::bitmapfull");
                    // If customprogress has neither bitmap child, the progress radios are not set
                    // here and keep their current state.
                    if (empty != null)
                    {
                        this.radioButtonLoadProgressImages.Checked = true; 
                        this.resourcePickerControlLoadProgressEmpty.Resource = XmlRW.GetAString(empty, "src"); 
                    }
                    if (full != null)
                    {
                        this.radioButtonLoadProgressImages.Checked = true; 
                        this.resourcePickerControlLoadProgressFull.Resource = XmlRW.GetAString(full, "src"); 
                    }
                }
                else
                {
                    this.checkBoxLoadCustomProgress.Checked = false; 
                }
            }
            else
            {
                // With no loading element anywhere, only this box is set. The other controls keep
                // their current or designer states.
                this.checkBoxLoadCustomProgress.Checked = true;
            }

            // Called once at the end, because a Checked assignment that leaves the value unchanged
            // raises no event, and the Enabled flags must still match the final states.
            UpdateLoadingMenus();
            RefreshDataEnd();
        }

        public override void CommitData()
        {
            // Nothing is written unless ShouldCommit allows it.
            if (!ShouldCommit()) return;

            XmlNode display = XmlRW.FastGetNode(director.pck.Root, "child::display");
            // Display and loading are created when absent, so the writes below always have a
            // parent.
            if (display == null)
            {
                display = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "display", "");
                director.pck.Root.AppendChild(display);
            }

            XmlNode loading = XmlRW.FastGetNode(display, "child::loading");
            if (loading == null)
            {
                loading = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "loading", "");
                display.AppendChild(loading);
            }

            // Removing the root-level loading leaves one loading element, so RefreshData cannot
            // read a stale copy.
            XmlNode oldLoading = XmlRW.FastGetNode(director.pck.Root, "child::loading");
            if (oldLoading != null)
            {
                director.pck.Root.RemoveChild(oldLoading);
            }

            // Attributes are written from the Checked states whether or not their panels are
            // enabled. For example, custombackground="false" is stored alongside the chosen colour
            // or image below.
            XmlNode p = loading;
            XmlRW.SetABool(p, "console", checkBoxLoadingConsole.Checked);
            XmlRW.SetABool(p, "custom", checkBoxCustomLoading.Checked);
            XmlRW.SetABool(p, "custombackground", checkBoxLoadCustomBackground.Checked);
            XmlRW.SetABool(p, "customlogo", checkBoxLoadCustomLogo.Checked);
            XmlRW.SetABool(p, "showversion", checkBoxLoadShowVersion.Checked);

            // The background child is reused if present, so repeated commits keep one element
            // rather than appending more.
            XmlNode background = XmlRW.FastGetNode(p, "child::background");
            if (background == null)
            {
                background = p.OwnerDocument.CreateElement("background");
                p.AppendChild(background);
            }

            string backgroundImage = string.Empty;
            // An image choice with an empty resource falls through to the colour branch. For
            // example, Image picked with Resource "" stores src="" plus the swatch colour, and
            // reloads as Solid.
            if (this.radioButtonLoadCustomBackgroundImage.Checked) backgroundImage = this.resourcePickerLoadCustomBackgroundImage.Resource;
            if (backgroundImage.Length > 0)
            {
                XmlRW.SetAString(background, "src", backgroundImage);
            }
            else
            {
                XmlRW.SetAString(background, "src", "");
                // The colour goes on the loading node p, while src is cleared on the background
                // child. This is the split that RefreshData reads back.
                XmlRW.SetColourProperty(p, "background", this.colorSwatchLoadCustomBackgroundSolid.Color);
            }

            XmlNode logo = XmlRW.FastGetNode(p, "child::logo");
            if (logo == null)
            {
                logo = p.OwnerDocument.CreateElement("logo");
                p.AppendChild(logo);
            }

            string logoImage = string.Empty;
            // Only the Image radio passes the picker's resource on. With None checked, any
            // resource still in the picker is written as an empty src.
            if (this.radioButtonLoadLogoImage.Checked) logoImage = this.resourcePickerLoadLogoImage.Resource;
            if (logoImage.Length > 0)
            {
                XmlRW.SetAString(logo, "src", logoImage);
            }
            else
            {
                // An empty src stands for no logo, so the element is kept rather than removed.
                XmlRW.SetAString(logo, "src", "");
            }

            XmlNode progress = XmlRW.FastGetNode(p, "child::customprogress");
            if (checkBoxLoadCustomProgress.Checked)
            {
                if (progress == null)
                {
                    progress = p.OwnerDocument.CreateElement("customprogress");
                    p.AppendChild(progress);
                }

                XmlNode empty = XmlRW.FastGetNode(progress, "child::bitmapempty");
                XmlNode full = XmlRW.FastGetNode(progress, "child::bitmapfull");
                // Both bitmap children are written even if a picker is empty. For example, Empty
                // "a.png" and Full "" store bitmapfull src="", and on reload both children exist,
                // so Images is checked and the Full picker gets "".
                if (this.radioButtonLoadProgressImages.Checked)
                {
                    if (empty == null)
                    {
                        empty = progress.OwnerDocument.CreateElement("bitmapempty");
                        progress.AppendChild(empty);
                    }
                    // The src is overwritten in place, so an existing bitmapempty keeps any other
                    // attributes it carries.
                    XmlRW.SetAString(empty, "src", this.resourcePickerControlLoadProgressEmpty.Resource);
                    if (full == null)
                    {
                        full = progress.OwnerDocument.CreateElement("bitmapfull");
                        progress.AppendChild(full);
                    }
                    XmlRW.SetAString(full, "src", this.resourcePickerControlLoadProgressFull.Resource);
                }
                else
                {
                    // With None, the bitmap children are dropped but customprogress stays. On
                    // reload the box is checked with no images selected.
                    if (empty != null) progress.RemoveChild(empty);
                    if (full != null) progress.RemoveChild(full);
                }
            }
            else if (progress != null)
            {
                // Unchecking custom progress removes the whole element, and RefreshData then reads
                // the box as unchecked.
                p.RemoveChild(progress);
            }

            // One document change is reported after all edits are made.
            director.ChangedDoc("Set Loading Document Properties");
        }
        #endregion

        #region events and behaviours

        private void checkBoxLoadingConsole_CheckedChanged(object sender, EventArgs e)
        {
            // Marks the page changed, then refreshes the Enabled flags.
            Changed(true);
            UpdateLoadingMenus(); 
        }

        private void checkBoxCustomLoading_CheckedChanged(object sender, EventArgs e)
        {
            Changed(true);
            UpdateLoadingMenus(); 
        }

        private void checkBoxLoadCustomBackground_CheckedChanged(object sender, EventArgs e)
        {
            Changed(true);
            UpdateLoadingMenus(); 
        }

        private void radioButtonLoadCustomBackgroundSolid_CheckedChanged(object sender, EventArgs e)
        {
            // Changed is raised only when Solid becomes checked, so a switch between Solid and
            // Image does not also flag a change from Solid unchecking.
            if (this.radioButtonLoadCustomBackgroundSolid.Checked)
            {
                Changed(true);
            }
            UpdateLoadingMenus(); 
        }

        private void radioButtonLoadCustomBackgroundImage_CheckedChanged(object sender, EventArgs e)
        {
            // Only refreshes Enabled flags, so the background picker becomes usable as soon as
            // Image is checked.
            UpdateLoadingMenus(); 
        }

        private void checkBoxLoadCustomLogo_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling this box enables or disables the whole logo panel through
            // UpdateLoadingMenus.
            Changed(true);
            UpdateLoadingMenus(); 
        }

        /// <summary>
        /// Both radios of a pair raise CheckedChanged on a switch, one unchecking and one checking.
        /// Changed is called only when None becomes checked.
        /// </summary>
        private void radioButtonLoadLogoNone_CheckedChanged(object sender, EventArgs e)
        {
            // Reads sender rather than a field because the progress None radio is wired here as
            // well, so each radio reports its own state.
            if (((RadioButton)sender).Checked)
            {
                Changed(true);
            }
            UpdateLoadingMenus(); 
        }

        private void radioButtonLoadLogoImage_CheckedChanged(object sender, EventArgs e)
        {
            // Also handles the progress Images radio; it only updates which pickers are enabled.
            UpdateLoadingMenus(); 
        }

        /// <summary>
        /// Shared by the custom progress box and the show version box.
        /// </summary>
        private void checkBoxLoadShowProgress_CheckedChanged(object sender, EventArgs e)
        {
            // Either box marks the page changed; only the custom-progress box alters an Enabled
            // flag in UpdateLoadingMenus.
            Changed(true);
            UpdateLoadingMenus(); 
        }

        private void resourcePickerLoadCustomBackgroundImage_ResourceChanged(object sender, EventArgs e)
        {
            // Any new background resource marks a change, even while Solid is selected and the
            // picker is disabled.
            Changed(true);
            UpdateLoadingMenus(); 
        }

        /// <summary>
        /// Also handles both progress-bar pickers.
        /// </summary>
        private void resourcePickerLoadLogoImage_ResourceChanged(object sender, EventArgs e)
        {
            // The sender is not checked, because all three pickers need the same response.
            Changed(true); 
            UpdateLoadingMenus(); 
        }

        /// <summary>
        /// Enabled cascades from each checkbox to its panel and from each radio to its own control.
        /// A control inside a disabled panel stays disabled whatever its own flag says. Checked
        /// states are not cleared while disabled, so CommitData still writes them.
        /// </summary>
        private void UpdateLoadingMenus()
        {
            // For example, with this box unchecked, the background panel stays disabled even if
            // checkBoxLoadCustomBackground is checked, because its parent panel is off.
            this.panelCustomLoading.Enabled = this.checkBoxCustomLoading.Checked;
            this.panelLoadCustomBackground.Enabled = this.checkBoxLoadCustomBackground.Checked;
            this.colorSwatchLoadCustomBackgroundSolid.Enabled = this.radioButtonLoadCustomBackgroundSolid.Checked;
            this.resourcePickerLoadCustomBackgroundImage.Enabled = this.radioButtonLoadCustomBackgroundImage.Checked; 
            this.panelLoadShowLogo.Enabled = this.checkBoxLoadCustomLogo.Checked;
            this.resourcePickerLoadLogoImage.Enabled = this.radioButtonLoadLogoImage.Checked; 
            this.panelLoadProgress.Enabled = this.checkBoxLoadCustomProgress.Checked; 
            // Both progress pickers follow the Images radio alone. The None radio needs no line,
            // since unchecking Images already disables them.
            this.resourcePickerControlLoadProgressEmpty.Enabled = radioButtonLoadProgressImages.Checked;
            this.resourcePickerControlLoadProgressFull.Enabled = radioButtonLoadProgressImages.Checked;
        }

        #endregion

        private void colorSwatchLoadCustomBackgroundSolid_ColorChanged(object sender, EventArgs e)
        {
            // The chosen colour is stored by CommitData only when the background resolves to no
            // image, so a change here while Image holds a resource is not written.
            Changed(true);
            UpdateLoadingMenus();
        }

    }
}
