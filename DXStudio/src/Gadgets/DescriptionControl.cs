/*
 * Shows a single-line title above a description that fills the remaining space, with ellipses when
 * text overflows. The title uses a bold copy of the control's own Font. That copy is rebuilt
 * whenever Font changes, and the control owns and disposes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio.Gadgets
{
    public class DescriptionControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label uxTitleLabel;
        private System.Windows.Forms.Label uxDescriptionLabel;
        /// <summary>
        /// Owned by this control: replaced in SetControlFont and disposed in Dispose.
        /// </summary>
        private System.Drawing.Font titleFont;

        public String Title
        {
            get { return uxTitleLabel.Text; }
            set
            {
                uxTitleLabel.Text = value;
            }
        }

        public String Description
        {
            get { return uxDescriptionLabel.Text; }
            set
            {
                uxDescriptionLabel.Text = value;
            }
        }

        public DescriptionControl()
        {
            InitializeComponent();
            SetControlFont();
        }

        /// <summary>
        /// Empties both labels, replacing the designer's placeholder texts.
        /// </summary>
        public void Clear()
        {
            Title = String.Empty;
            Description = String.Empty;
        }

        private void DescriptionControl_FontChanged(object sender, EventArgs e)
        {
            SetControlFont();
        }

        /// <summary>
        /// The new bold font is assigned before the old one is disposed, so the label never holds a
        /// disposed font. On the first call from the constructor there is no old font to dispose.
        /// </summary>
        private void SetControlFont()
        {
            System.Drawing.Font oldFont = titleFont;
            titleFont = new System.Drawing.Font(Font, FontStyle.Bold);
            uxTitleLabel.Font = titleFont;
            if (oldFont != null)
            {
                oldFont.Dispose();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Disposed here because the label does not own it; titleFont is nulled so a repeated
            // Dispose skips it.
            if (disposing && (titleFont != null))
            {
                titleFont.Dispose();
                titleFont = null;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxTitleLabel = new System.Windows.Forms.Label();
            this.uxDescriptionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // uxTitleLabel
            // 
            this.uxTitleLabel.AutoEllipsis = true;
            this.uxTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.uxTitleLabel.Location = new System.Drawing.Point(1, 1);
            this.uxTitleLabel.Name = "uxTitleLabel";
            this.uxTitleLabel.Size = new System.Drawing.Size(148, 15);
            this.uxTitleLabel.TabIndex = 0;
            this.uxTitleLabel.Text = "Title";
            this.uxTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxDescriptionLabel
            // 
            this.uxDescriptionLabel.AutoEllipsis = true;
            this.uxDescriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxDescriptionLabel.Location = new System.Drawing.Point(1, 16);
            this.uxDescriptionLabel.Name = "uxDescriptionLabel";
            this.uxDescriptionLabel.Size = new System.Drawing.Size(148, 29);
            this.uxDescriptionLabel.TabIndex = 1;
            this.uxDescriptionLabel.Text = "Description";
            // 
            // DescriptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxDescriptionLabel);
            this.Controls.Add(this.uxTitleLabel);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "DescriptionControl";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(150, 46);
            this.FontChanged += new System.EventHandler(this.DescriptionControl_FontChanged);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
