/*
 * A Windows Forms editor for wiki articles held by a remote service, with the markup text on the
 * left and a browser preview on the right. On load it takes a login token from the current user's
 * registry or from a login dialog, then RefreshArticles pulls ids and titles through the Tools
 * client into two combo boxes. Choosing an article runs RefreshSelectedItem, which loads its
 * details, its cached or fetched body and its page. Save and the three upload buttons send the
 * editor state back with the token, and when the server refuses they retry once after a new login.
 * The systemchanging flag and the editguid and editname fields carry state between these steps, so
 * a list rebuild does not trigger loads and the right article is selected again afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using DXStudio.com.dxstudio.www.tools;
using DXStudio;

namespace DXStudio
{
    public class WikiEditForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private DevComponents.Editors.ComboItem comboItem1;
        private System.Windows.Forms.Splitter splitter1;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItemSave;
        private DevComponents.DotNetBar.ButtonItem buttonItemInsertImage;
        private DevComponents.DotNetBar.ButtonItem buttonItemInsertZIP;
        private DevComponents.DotNetBar.ButtonItem buttonItemInsertVideo;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxTitle;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxArticles;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxLastEdited;
        private System.Windows.Forms.CheckBox checkBoxLive;
        private System.Windows.Forms.CheckBox checkBoxProtected;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxParentArticle;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.DotNetBar.LabelX labelX6;

        DXStudio.Gadgets.PersistWindowState _windowState;

        /// <summary>
        /// Guid.Empty means no token is held. Form1_Load fills it from the registry and DoLogin
        /// replaces it. Every save and upload sends it, and a login the server refuses sets it back
        /// to Guid.Empty.
        /// </summary>
        public Guid logintoken = Guid.Empty;
        /// <summary>
        /// True while RefreshArticles rebuilds the combo boxes;
        /// comboBoxArticles_SelectedIndexChanged returns at once while it is set.
        /// </summary>
        bool systemchanging;

        /// <summary>
        /// Id of the article to select once RefreshArticles rebuilds the list; Guid.Empty selects
        /// "[New Article]". RefreshSelectedItem sets it to each article it loads, and the first
        /// save of a new article sets it to the id the server returns.
        /// </summary>
        public Guid editguid = Guid.Empty;
        /// <summary>
        /// A title to open, compared without regard to case while RefreshArticles runs, and emptied
        /// as soon as it matches.
        /// </summary>
        public string editname = string.Empty;

        public WikiEditForm()
        {
            _windowState = new DXStudio.Gadgets.PersistWindowState(true);
            _windowState.Parent = this;
            _windowState.RegistryPath = @"Software\Zenrerix\DX Studio\Editor\WikiEditor";
            this.InitializeComponent();
        }

        /// <summary>
        /// The designer container holds timer1, so disposing it stops and frees the timer before
        /// Form disposes the controls.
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
        /// Designer-built layout: panel1 docks left with the editing controls, splitter1 sits
        /// beside it and webBrowser1 fills the rest, starting on a welcome address passed through
        /// ServiceAddress. Inside panelEx1 the controls added later claim their docked edge first,
        /// so labelX1 ends at the top, labelX5 at the very bottom with bar1 above it, and
        /// richTextBox1, added first, fills the space left between.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WikiEditForm));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItemSave = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemInsertImage = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemInsertZIP = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemInsertVideo = new DevComponents.DotNetBar.ButtonItem();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.textBoxTitle = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.comboBoxParentArticle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.textBoxLastEdited = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.checkBoxLive = new System.Windows.Forms.CheckBox();
            this.checkBoxProtected = new System.Windows.Forms.CheckBox();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxArticles = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.AcceptsTab = true;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(3, 181);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(537, 381);
            this.richTextBox1.TabIndex = 13;
            this.richTextBox1.Text = "";
            this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(548, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(474, 656);
            this.webBrowser1.TabIndex = 3;
            this.webBrowser1.Url = new System.Uri(DXStudioRootForm.ServiceAddress("http://www.wiki-site.example/wiki.aspx?n=Welcome"), System.UriKind.Absolute);
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "[New Article]";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(543, 0);
            this.splitter1.MinSize = 10;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(5, 656);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // bar1
            // 
            this.bar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemSave,
            this.buttonItemInsertImage,
            this.buttonItemInsertZIP,
            this.buttonItemInsertVideo});
            this.bar1.Location = new System.Drawing.Point(3, 562);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(537, 33);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 10;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // buttonItemSave
            // 
            this.buttonItemSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemSave.Image = global::DXStudio.Properties.Resources.diskette_24;
            this.buttonItemSave.ImagePaddingHorizontal = 8;
            this.buttonItemSave.Name = "buttonItemSave";
            this.buttonItemSave.Text = "Save";
            this.buttonItemSave.Click += new System.EventHandler(this.buttonItemSave_Click);
            // 
            // buttonItemInsertImage
            // 
            this.buttonItemInsertImage.BeginGroup = true;
            this.buttonItemInsertImage.ImagePaddingHorizontal = 8;
            this.buttonItemInsertImage.Name = "buttonItemInsertImage";
            this.buttonItemInsertImage.Text = "Insert Image...";
            this.buttonItemInsertImage.Click += new System.EventHandler(this.buttonItemInsertImage_Click);
            // 
            // buttonItemInsertZIP
            // 
            this.buttonItemInsertZIP.ImagePaddingHorizontal = 8;
            this.buttonItemInsertZIP.Name = "buttonItemInsertZIP";
            this.buttonItemInsertZIP.Text = "Insert ZIP...";
            this.buttonItemInsertZIP.Click += new System.EventHandler(this.buttonItemInsertZIP_Click);
            // 
            // buttonItemInsertVideo
            // 
            this.buttonItemInsertVideo.ImagePaddingHorizontal = 8;
            this.buttonItemInsertVideo.Name = "buttonItemInsertVideo";
            this.buttonItemInsertVideo.Text = "Insert Video...";
            this.buttonItemInsertVideo.Click += new System.EventHandler(this.buttonItemInsertVideo_Click);
            // 
            // labelX4
            // 
            this.labelX4.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX4.Location = new System.Drawing.Point(3, 158);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(537, 23);
            this.labelX4.TabIndex = 7;
            this.labelX4.Text = "Content";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Border.Class = "TextBoxBorder";
            this.textBoxTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxTitle.Location = new System.Drawing.Point(3, 69);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(537, 20);
            this.textBoxTitle.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelEx1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(543, 656);
            this.panel1.TabIndex = 4;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.richTextBox1);
            this.panelEx1.Controls.Add(this.labelX4);
            this.panelEx1.Controls.Add(this.comboBoxParentArticle);
            this.panelEx1.Controls.Add(this.labelX6);
            this.panelEx1.Controls.Add(this.bar1);
            this.panelEx1.Controls.Add(this.labelX5);
            this.panelEx1.Controls.Add(this.flowLayoutPanel1);
            this.panelEx1.Controls.Add(this.textBoxTitle);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.comboBoxArticles);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(3);
            this.panelEx1.Size = new System.Drawing.Size(543, 656);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // comboBoxParentArticle
            // 
            this.comboBoxParentArticle.DisplayMember = "Text";
            this.comboBoxParentArticle.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxParentArticle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxParentArticle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParentArticle.FormattingEnabled = true;
            this.comboBoxParentArticle.ItemHeight = 14;
            this.comboBoxParentArticle.Items.AddRange(new object[] {
            this.comboItem2});
            this.comboBoxParentArticle.Location = new System.Drawing.Point(3, 138);
            this.comboBoxParentArticle.Name = "comboBoxParentArticle";
            this.comboBoxParentArticle.Size = new System.Drawing.Size(537, 20);
            this.comboBoxParentArticle.TabIndex = 15;
            this.comboBoxParentArticle.SelectedIndexChanged += new System.EventHandler(this.comboBoxParentArticle_SelectedIndexChanged);
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "[New Article]";
            // 
            // labelX6
            // 
            this.labelX6.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX6.Location = new System.Drawing.Point(3, 115);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(537, 23);
            this.labelX6.TabIndex = 16;
            this.labelX6.Text = "Parent Wiki Article (to determine contents hierarchy)";
            // 
            // labelX5
            // 
            this.labelX5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelX5.Location = new System.Drawing.Point(3, 595);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(537, 58);
            this.labelX5.TabIndex = 12;
            this.labelX5.Text = resources.GetString("labelX5.Text");
            this.labelX5.WordWrap = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.labelX2);
            this.flowLayoutPanel1.Controls.Add(this.textBoxLastEdited);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxLive);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxProtected);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 89);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(537, 26);
            this.flowLayoutPanel1.TabIndex = 14;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX2.Location = new System.Drawing.Point(3, 3);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(57, 15);
            this.labelX2.TabIndex = 4;
            this.labelX2.Text = "Last Edited";
            // 
            // textBoxLastEdited
            // 
            this.textBoxLastEdited.Border.Class = "TextBoxBorder";
            this.textBoxLastEdited.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxLastEdited.Location = new System.Drawing.Point(66, 3);
            this.textBoxLastEdited.Name = "textBoxLastEdited";
            this.textBoxLastEdited.ReadOnly = true;
            this.textBoxLastEdited.Size = new System.Drawing.Size(185, 20);
            this.textBoxLastEdited.TabIndex = 5;
            // 
            // checkBoxLive
            // 
            this.checkBoxLive.AutoSize = true;
            this.checkBoxLive.Location = new System.Drawing.Point(257, 3);
            this.checkBoxLive.Name = "checkBoxLive";
            this.checkBoxLive.Size = new System.Drawing.Size(46, 17);
            this.checkBoxLive.TabIndex = 6;
            this.checkBoxLive.Text = "Live";
            this.checkBoxLive.UseVisualStyleBackColor = true;
            this.checkBoxLive.CheckedChanged += new System.EventHandler(this.checkBoxLive_CheckedChanged);
            // 
            // checkBoxProtected
            // 
            this.checkBoxProtected.AutoSize = true;
            this.checkBoxProtected.Location = new System.Drawing.Point(309, 3);
            this.checkBoxProtected.Name = "checkBoxProtected";
            this.checkBoxProtected.Size = new System.Drawing.Size(72, 17);
            this.checkBoxProtected.TabIndex = 7;
            this.checkBoxProtected.Text = "Protected";
            this.checkBoxProtected.UseVisualStyleBackColor = true;
            this.checkBoxProtected.CheckedChanged += new System.EventHandler(this.checkBoxProtected_CheckedChanged);
            // 
            // labelX3
            // 
            this.labelX3.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX3.Location = new System.Drawing.Point(3, 46);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(537, 23);
            this.labelX3.TabIndex = 5;
            this.labelX3.Text = "Title";
            // 
            // comboBoxArticles
            // 
            this.comboBoxArticles.DisplayMember = "Text";
            this.comboBoxArticles.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxArticles.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxArticles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxArticles.FormattingEnabled = true;
            this.comboBoxArticles.ItemHeight = 14;
            this.comboBoxArticles.Items.AddRange(new object[] {
            this.comboItem1});
            this.comboBoxArticles.Location = new System.Drawing.Point(3, 26);
            this.comboBoxArticles.Name = "comboBoxArticles";
            this.comboBoxArticles.Size = new System.Drawing.Size(537, 20);
            this.comboBoxArticles.TabIndex = 0;
            this.comboBoxArticles.SelectedIndexChanged += new System.EventHandler(this.comboBoxArticles_SelectedIndexChanged);
            // 
            // labelX1
            // 
            this.labelX1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX1.Location = new System.Drawing.Point(3, 3);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(537, 23);
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = "Wiki Article";
            // 
            // WikiEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 656);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WikiEditForm";
            this.Text = "DX Studio Wiki Editor";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Applies the silver Office 2007 color table only when the global DotNetBar renderer is an
        /// Office2007Renderer, then reads a saved token and either lists the articles or closes the
        /// form.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            Office2007Renderer r = DevComponents.DotNetBar.Rendering.GlobalManager.Renderer as Office2007Renderer;

            if (r != null)
            {
                Office2007ColorTable ct = new Office2007ColorTable(eOffice2007ColorScheme.Silver);
                r.ColorTable = ct;
                RibbonPredefinedColorSchemes.ApplyOffice2007ColorTable(this);
            }

            // CreateSubKey opens the key or creates it, so a first run finds the key present but
            // with no LoginToken value and falls through to DoLogin.
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\Zenrerix\DX Studio\Editor\Online"))
            {
                if (rk != null)
                {
                    if (rk.GetValue("LoginToken") != null)
                    {
                        this.logintoken = new Guid((string)(rk.GetValue("LoginToken")));
                    }
                }
            }

            // A stored token is used without checking it, and the login dialog opens only when
            // none is stored. Cancelling or failing the login closes the form.
            if (this.logintoken != Guid.Empty || this.DoLogin())
            {
                this.RefreshArticles();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Shows the login dialog and asks the server for a token. Returns false when the dialog is
        /// not confirmed with OK, when the server answers Guid.Empty, or when the call or the
        /// registry write throws. logintoken is replaced only if Login itself returns.
        /// </summary>
        bool DoLogin()
        {
            LoginForm lf = new LoginForm();

            if (lf.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            Tools syms = new Tools();

            try
            {
                this.logintoken = syms.Login(lf.email, lf.password);

                // The server signals a refused login with Guid.Empty and not with an exception.
                if (this.logintoken == Guid.Empty)
                {
                    MessageBox.Show(@"Could not log in to the DX Studio server.");
                    return false;
                }

                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\Zenrerix\DX Studio\Editor\Online"))
                {
                    if (rk != null)
                    {
                        // The token is kept under the current user's key, so later starts skip the
                        // login dialog.
                        rk.SetValue("LoginToken", this.logintoken.ToString());
                    }
                }
            }
            catch
            {
                MessageBox.Show(@"Could not log in to the DX Studio server.");
                return false;
            }

            return true;
        }

        public void RefreshArticles()
        {
            // The wait cursor and the systemchanging flag stay set while both lists are rebuilt,
            // so clearing and filling the combo boxes never reaches RefreshSelectedItem.
            this.Cursor = Cursors.WaitCursor;
            systemchanging = true;
            // Index to select at the end; it stays 0, the "[New Article]" entry, when no fetched
            // id equals editguid.
            int selected = 0;

            // Counts combo positions, starting at 1 because of the leading entry.
            int count = 1;

            try
            {
                Tools syms = new Tools();
                Guid[] ids = syms.WikiGetArticles();
                string[] titles = syms.WikiGetArticleTitles();

                // Ids and titles come from two separate calls and are paired by position, so if
                // their lengths differ the lists are left as they are.
                if (ids.Length != titles.Length)
                {
                    throw new InvalidOperationException("The article ids and titles do not match.");
                }

                this.comboBoxArticles.Items.Clear();
                // Index 0 is always this plain string and never an Article, which is why callers
                // cast SelectedItem only when SelectedIndex is above 0.
                this.comboBoxArticles.Items.Add("[New Article]");

                foreach (Guid id in ids)
                {
                    Article a = new Article();
                    a.id = id;

                    // Combo indexes are one ahead of the array because of the leading entry: the
                    // article at ids[2] sits at combo index 3 and its title is titles[2].
                    string title = titles[count - 1];
                    a.title = title;
                    // This is only a placeholder; RefreshSelectedItem fills in the real value when
                    // the article is chosen.
                    a.lastedited = DateTime.MinValue.ToLongDateString();
                    this.comboBoxArticles.Items.Add(a);

                    // A pending name from editname is matched without regard to case and becomes
                    // editguid. Clearing editname means only the first matching title is taken,
                    // and the check just below then selects that article.
                    if (title.ToLower() == this.editname.ToLower())
                    {
                        this.editguid = id;
                        this.editname = string.Empty;
                    }

                    if (id == this.editguid)
                    {
                        selected = count;
                    }

                    count++;
                }

                this.comboBoxParentArticle.Items.Clear();
                // The parent list has the same one-entry offset as the article list.
                // RefreshSelectedItem relies on this by finding an index in comboBoxArticles and
                // applying it to comboBoxParentArticle.
                this.comboBoxParentArticle.Items.Add("[None]");

                count = 1;

                foreach (Guid id in ids)
                {
                    // The parent list gets its own Article objects, so bodies and flags cached on
                    // the article list's objects are not shared with it.
                    Article a = new Article();
                    a.id = id;

                    string title = titles[count - 1];
                    a.title = title;
                    this.comboBoxParentArticle.Items.Add(a);

                    count++;
                }
            }
            catch
            {
                MessageBox.Show(@"Unable to fetch the wiki articles at this time.");
            }
            // The flag is cleared before SelectedIndex is set, so that assignment loads the chosen
            // article. When nothing matched, selected stays 0 and "[New Article]" is shown.
            this.systemchanging = false;

            this.Cursor = Cursors.Default;

            // Guards the assignment, since an index at or past Items.Count would throw. After
            // Items.Clear the index is -1, so setting it raises SelectedIndexChanged even when
            // selected is 0.
            if (selected < this.comboBoxArticles.Items.Count)
            {
                this.comboBoxArticles.SelectedIndex = selected;
            }
        }

        /// <summary>
        /// Loads the chosen entry, except while RefreshArticles is rebuilding the list.
        /// </summary>
        private void comboBoxArticles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (systemchanging)
            {
                return;
            }

            this.RefreshSelectedItem();
        }

        /// <summary>
        /// Fills the editor from the selected entry. An index above 0 is an Article: its details
        /// come from WikiGetArticleInfo3, its body from FetchBody and the preview from its page,
        /// and any failure disables Save and shows a message. Index 0, or -1 when nothing is
        /// selected, sets up a blank new article with editguid Guid.Empty.
        /// </summary>
        void RefreshSelectedItem()
        {
            if (this.comboBoxArticles.SelectedIndex > 0)
            {
                Article a = (Article)(this.comboBoxArticles.SelectedItem);

                try
                {
                    Tools syms = new Tools();

                    // The server's values are written straight into the cached Article, so its
                    // title and flags follow the latest fetch.
                    syms.WikiGetArticleInfo3(a.id, out a.parentarticleid, out a.title, out a.lastedited, out a.live, out a.protect);

                    // The browser navigates only when the article's page is not already shown;
                    // otherwise it reloads, so a save that keeps the same id still shows the new
                    // page.
                    if (this.webBrowser1.Url == null || this.webBrowser1.Url.AbsoluteUri != DXStudioRootForm.ServiceAddress(@"http://www.wiki-site.example/wiki.aspx?id=" + a.id))
                    {
                        this.webBrowser1.Url = new Uri(DXStudioRootForm.ServiceAddress(@"http://www.wiki-site.example/wiki.aspx?id=" + a.id));
                    }
                    else
                    {
                        this.webBrowser1.Refresh();
                    }

                    // FetchBody may throw. That lands in the catch below after the browser has
                    // already been pointed at the article.
                    this.richTextBox1.Text = this.FetchBody(a);
                    this.textBoxTitle.Text = a.title;
                    this.textBoxLastEdited.Text = a.lastedited;
                    this.checkBoxLive.Checked = a.live;
                    this.checkBoxProtected.Checked = a.protect;

                    // Unlike RefreshArticles, count starts at 0 here because the loop walks every
                    // item, the leading entry included.
                    int count = 0;
                    int selected = 0;

                    // When no article has the parent's id, including when the parent is
                    // Guid.Empty, selected stays 0, which is "[None]".
                    foreach (object o in this.comboBoxArticles.Items)
                    {
                        if (o is Article)
                        {
                            Article oa = (Article)o;

                            if (oa.id == a.parentarticleid)
                            {
                                selected = count;
                            }
                        }

                        count++;
                    }

                    // If the parent is the article at comboBoxArticles index 4, selected is 4, and
                    // comboBoxParentArticle index 4 is the same article because both lists were
                    // built from the same ids in the same order.
                    this.comboBoxParentArticle.SelectedIndex = selected;

                    // Only a load that gets this far records the id and allows saving.
                    this.editguid = a.id;
                    this.buttonItemSave.Enabled = true;
                }
                catch
                {
                    this.buttonItemSave.Enabled = false;
                    MessageBox.Show(@"Unable to load the selected article at this time.");
                }
            }
            else
            {
                // Index 0 or -1 clears the preview, the title and the date. Live, Protected and
                // the parent choice are not changed in this branch.
                this.webBrowser1.Url = new Uri("about:blank");

                this.textBoxTitle.Text = string.Empty;
                this.textBoxLastEdited.Text = string.Empty;
                // A new article starts from sample markup: a "== ... ==" heading line and "*"
                // bullet lines.
                this.richTextBox1.Text = "This is my introduction.\r\n\r\n== First Chapter ==\r\nMore details\r\n*Bullet point\r\n*Another point";

                this.editguid = Guid.Empty;
                this.buttonItemSave.Enabled = true;
            }
        }

        /// <summary>
        /// The body is cached on the Article and fetched only while it is null. A failed fetch
        /// stores nothing and passes the error to the caller, so a later selection fetches again.
        /// </summary>
        string FetchBody(Article art)
        {
            if (art.body != null)
            {
                return art.body;
            }

            Tools tools = new Tools();
            // Passed as the out argument; it is stored on the Article only if the call returns
            // normally.
            string body = string.Empty;

            try
            {
                tools.WikiGetArticleText(art.id, out body);
            }
            catch
            {
                throw;
            }

            art.body = body;
            return body;
        }


        /// <summary>
        /// Sends the title, text, parent and the two flags for the selected article, or for a new
        /// one when "[New Article]" is selected, then reloads what the server now holds.
        /// </summary>
        private void buttonItemSave_Click(object sender, EventArgs e)
        {
            // Stays Guid.Empty for a new article; the server then issues the id that comes back in
            // saveid.
            Guid id = Guid.Empty;
            Guid parentid = Guid.Empty;

            if (this.comboBoxArticles.SelectedIndex > 0)
            {
                Article a = (Article)(this.comboBoxArticles.SelectedItem);
                // Putting the editor text into the cache makes the RefreshSelectedItem after a
                // save show this text without another fetch.
                a.body = this.richTextBox1.Text;
                id = a.id;
            }

            // Index 0 is "[None]", which leaves parentid as Guid.Empty.
            if (this.comboBoxParentArticle.SelectedIndex > 0)
            {
                Article a = (Article)(this.comboBoxParentArticle.SelectedItem);
                parentid = a.id;
            }

            Tools tools = new Tools();
            Guid saveid = Guid.Empty;
            bool saved = false;

            // An article is never sent as its own parent; that choice is saved as no parent.
            if (id != Guid.Empty && parentid == id)
            {
                parentid = Guid.Empty;
            }

            // A call that throws goes straight to the empty catch with saved still false. An
            // exception therefore skips the retry and leads to the failure message.
            try
            {
                saved = tools.WikiSetArticle3(logintoken, id, parentid, this.textBoxTitle.Text, this.richTextBox1.Text, "changed", this.checkBoxLive.Checked, this.checkBoxProtected.Checked, out saveid);

                // A save that is refused gets one retry after a new sign-in, with the same
                // arguments and the token DoLogin leaves in logintoken.
                if (!saved)
                {
                    this.DoLogin();
                    saved = tools.WikiSetArticle3(logintoken, id, parentid, this.textBoxTitle.Text, this.richTextBox1.Text, "changed", this.checkBoxLive.Checked, this.checkBoxProtected.Checked, out saveid);
                }
            }
            catch
            {
            }

            if (saved)
            {
                // A new article gets its id only from the server. Storing it in editguid lets
                // RefreshArticles select it in the rebuilt list.
                if (id == Guid.Empty)
                {
                    this.editguid = saveid;
                    this.RefreshArticles();
                }

                // For an existing article this reloads the details from the server, FetchBody
                // returns the text cached above, and the preview reloads. For a new article it
                // runs after RefreshArticles has selected it again.
                this.RefreshSelectedItem();
            }
            else
            {
                MessageBox.Show("Your changes could not be saved at this time.");
            }
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Stop then Start restarts the countdown, so the timer fires only once typing pauses
            // for a full interval.
            this.timer1.Enabled = true;
            this.timer1.Stop();
            this.timer1.Start();
        }

        private void Preview_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The combo boxes list articles by the text from ToString. RefreshArticles rebuilds these
        /// objects, which also drops any cached bodies.
        /// </summary>
        public class Article
        {
            public Guid id;
            /// <summary>
            /// Guid.Empty means no parent, and RefreshSelectedItem then shows "[None]".
            /// </summary>
            public Guid parentarticleid = Guid.Empty;
            public string title;
            /// <summary>
            /// Text from the server, shown as given in the Last Edited box.
            /// </summary>
            public string lastedited;
            /// <summary>
            /// Null means not fetched yet. FetchBody treats any non-null value, an empty string
            /// too, as cached.
            /// </summary>
            public string body;
            public bool live = false;
            public bool protect = false;

            public override string ToString()
            {
                return this.title;
            }
        }

        /// <summary>
        /// Lets the user pick a .jpg, .bmp or .png file and uploads it; a cancelled dialog does
        /// nothing.
        /// </summary>
        private void buttonItemInsertImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "All Valid Image Files (*.jpg,*.bmp,*.png)|*.jpg;*.bmp;*.png";
            ofd.DefaultExt = "jpg";

            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            this.Upload(ofd.FileName);
        }

        /// <summary>
        /// Sends one file to the wiki with the login token and, on success, inserts the code the
        /// server returns into the editor at the caret. If both tries fail it shows a message and
        /// leaves the text unchanged.
        /// </summary>
        void Upload(string filename)
        {
            this.Cursor = Cursors.WaitCursor;
            Tools syms = new Tools();
            // 10 * 60 * 1000 ms is 600000 ms, ten minutes, giving large files time to transfer in
            // one request.
            syms.Timeout = 10 * 60 * 1000;
            FileStream fs = File.OpenRead(filename);
            BinaryReader br = new BinaryReader(fs);
            // The whole file is read into memory before sending, and its length is cast to int.
            byte[] filedata = br.ReadBytes((int)fs.Length);
            br.Close();
            fs.Close();

            string code = string.Empty;
            bool uploaded = false;

            // Each upload call has its own try, so unlike Save an exception on the first try still
            // reaches the retry below.
            try
            {
                // Only the file name, without its folder, is sent with the bytes.
                uploaded = syms.WikiUpload(this.logintoken, Path.GetFileName(filename), filedata, out code);
            }
            catch
            {
            }

            // Like a save, a failed upload is retried once after a new sign-in.
            if (!uploaded)
            {
                this.DoLogin();

                try
                {
                    uploaded = syms.WikiUpload(this.logintoken, Path.GetFileName(filename), filedata, out code);
                }
                catch
                {
                };
            }

            if (uploaded)
            {
                // Assigning Text replaces the whole content and raises TextChanged, which restarts
                // timer1; the caret is placed again afterwards.
                string oldtext = this.richTextBox1.Text;

                int pos = this.richTextBox1.SelectionStart;
                // The returned code is put in at the caret, and the caret is moved past it: with
                // the caret at 5 and a 12-character code, it ends up at 17.
                this.richTextBox1.Text = oldtext.Substring(0, pos) + code + oldtext.Substring(pos);

                this.richTextBox1.SelectionStart = pos + code.Length;
            }
            else
            {
                MessageBox.Show(@"Unable to upload at this time.");
            }

            // Reached on both outcomes, so the wait cursor set at the start is cleared.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same flow as the image button, limited to .zip files.
        /// </summary>
        private void buttonItemInsertZIP_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "ZIP Files (*.zip)|*.zip";
            ofd.DefaultExt = "zip";

            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            this.Upload(ofd.FileName);
        }

        /// <summary>
        /// Same flow as the image button, limited to .ogv files.
        /// </summary>
        private void buttonItemInsertVideo_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Ogg Theroa Video Files (*.ogv)|*.ogv";
            ofd.DefaultExt = "ogv";

            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            this.Upload(ofd.FileName);
        }

        private void checkBoxLive_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBoxProtected_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void comboBoxParentArticle_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
