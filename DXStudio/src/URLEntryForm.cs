/*
 * Dialog that collects a URL through the URL property. OK and Cancel (also Enter and Escape) close
 * it with the matching DialogResult, while Test passes the typed text to IE without closing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXStudio
{
  /// <summary>
  /// Summary description for URLEntryForm.
  /// </summary>
  public class URLEntryForm : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label uxUrlLabel;
    private DevComponents.DotNetBar.ButtonX uxCancelButton;
    private DevComponents.DotNetBar.PanelEx uxUrlEntryPanel;
    private DevComponents.DotNetBar.ButtonX uxOKButton;
    private System.Windows.Forms.Label uxExampleLabel;
    private System.Windows.Forms.TextBox uxUrlTextBox;
    private DevComponents.DotNetBar.ButtonX uxTestButton;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Equal minimum and maximum heights of 136 let the dialog resize only in width, from 200 to
    /// 800, with the text box stretching to fit.
    /// </summary>
    private void InitializeComponent()
    {
      this.uxUrlLabel = new System.Windows.Forms.Label();
      this.uxCancelButton = new DevComponents.DotNetBar.ButtonX();
      this.uxUrlEntryPanel = new DevComponents.DotNetBar.PanelEx();
      this.uxUrlTextBox = new System.Windows.Forms.TextBox();
      this.uxExampleLabel = new System.Windows.Forms.Label();
      this.uxTestButton = new DevComponents.DotNetBar.ButtonX();
      this.uxOKButton = new DevComponents.DotNetBar.ButtonX();
      this.uxUrlEntryPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // uxUrlLabel
      // 
      this.uxUrlLabel.AutoSize = true;
      this.uxUrlLabel.Location = new System.Drawing.Point(9, 9);
      this.uxUrlLabel.Name = "uxUrlLabel";
      this.uxUrlLabel.Size = new System.Drawing.Size(32, 13);
      this.uxUrlLabel.TabIndex = 1;
      this.uxUrlLabel.Text = "URL:";
      // 
      // uxCancelButton
      // 
      this.uxCancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.uxCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.uxCancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.uxCancelButton.Location = new System.Drawing.Point(401, 65);
      this.uxCancelButton.Name = "uxCancelButton";
      this.uxCancelButton.Size = new System.Drawing.Size(75, 23);
      this.uxCancelButton.TabIndex = 5;
      this.uxCancelButton.Text = "Cancel";
      // 
      // uxUrlEntryPanel
      // 
      this.uxUrlEntryPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.uxUrlEntryPanel.Controls.Add(this.uxUrlLabel);
      this.uxUrlEntryPanel.Controls.Add(this.uxUrlTextBox);
      this.uxUrlEntryPanel.Controls.Add(this.uxExampleLabel);
      this.uxUrlEntryPanel.Controls.Add(this.uxTestButton);
      this.uxUrlEntryPanel.Controls.Add(this.uxOKButton);
      this.uxUrlEntryPanel.Controls.Add(this.uxCancelButton);
      this.uxUrlEntryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uxUrlEntryPanel.Location = new System.Drawing.Point(0, 0);
      this.uxUrlEntryPanel.Name = "uxUrlEntryPanel";
      this.uxUrlEntryPanel.Size = new System.Drawing.Size(488, 100);
      // 
      // 
      // 
      this.uxUrlEntryPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
      this.uxUrlEntryPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.uxUrlEntryPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
      this.uxUrlEntryPanel.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
      this.uxUrlEntryPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.uxUrlEntryPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.uxUrlEntryPanel.Style.GradientAngle = 90;
      this.uxUrlEntryPanel.TabIndex = 0;
      // 
      // uxUrlTextBox
      // 
      this.uxUrlTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.uxUrlTextBox.Location = new System.Drawing.Point(12, 25);
      this.uxUrlTextBox.Name = "uxUrlTextBox";
      this.uxUrlTextBox.Size = new System.Drawing.Size(464, 20);
      this.uxUrlTextBox.TabIndex = 2;
      // 
      // uxExampleLabel
      // 
      this.uxExampleLabel.Location = new System.Drawing.Point(12, 48);
      this.uxExampleLabel.Name = "uxExampleLabel";
      this.uxExampleLabel.Size = new System.Drawing.Size(160, 16);
      this.uxExampleLabel.TabIndex = 3;
      this.uxExampleLabel.Text = "e.g. http://www.google.co.uk/";
      // 
      // uxTestButton
      // 
      this.uxTestButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.uxTestButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.uxTestButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.uxTestButton.Location = new System.Drawing.Point(12, 65);
      this.uxTestButton.Name = "uxTestButton";
      this.uxTestButton.Size = new System.Drawing.Size(75, 23);
      this.uxTestButton.TabIndex = 6;
      this.uxTestButton.TabStop = false;
      this.uxTestButton.Text = "Test";
      this.uxTestButton.Click += new System.EventHandler(this.uxTestButton_Click);
      // 
      // uxOKButton
      // 
      this.uxOKButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.uxOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.uxOKButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.uxOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.uxOKButton.Location = new System.Drawing.Point(320, 65);
      this.uxOKButton.Name = "uxOKButton";
      this.uxOKButton.Size = new System.Drawing.Size(75, 23);
      this.uxOKButton.TabIndex = 4;
      this.uxOKButton.Text = "OK";
      // 
      // URLEntryForm
      // 
      this.AcceptButton = this.uxOKButton;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.uxCancelButton;
      this.ClientSize = new System.Drawing.Size(488, 100);
      this.ControlBox = false;
      this.Controls.Add(this.uxUrlEntryPanel);
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(800, 136);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(200, 136);
      this.Name = "URLEntryForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "URL Entry";
      this.Load += new System.EventHandler(this.URLEntryForm_Load);
      this.uxUrlEntryPanel.ResumeLayout(false);
      this.uxUrlEntryPanel.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Reads and writes the text box directly, so setting it before showing the dialog prefills the
    /// field.
    /// </summary>
    public string URL
    {
      get { return uxUrlTextBox.Text; }
      set { uxUrlTextBox.Text = value; }
    }

    public URLEntryForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    private void uxTestButton_Click(object sender, System.EventArgs e)
    {
      IE browser = new IE();
      browser.Run(URL);
    }

    private void URLEntryForm_Load(object sender, System.EventArgs e)
    {

    }
  }
}
