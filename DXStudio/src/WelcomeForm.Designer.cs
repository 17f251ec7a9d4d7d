namespace DXStudio
{
    partial class WelcomeForm
    {
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItemHelp;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItemCoding;
        private DevComponents.DotNetBar.ButtonItem buttonItemNewDocument;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItemRecent;
        private DevComponents.DotNetBar.ButtonItem buttonItemBrowse;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItemExamples;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItemForum;
        private DevComponents.DotNetBar.ButtonItem buttonItemHelpWiki;
        private DevComponents.DotNetBar.ButtonItem buttonPlay;
        private DevComponents.DotNetBar.ButtonItem buttonEdit;
        private DevComponents.DotNetBar.ButtonItem buttonItemTutorials;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItemBrowseDemos;
        private AxDXStudioPlayerDLLLib.AxDXStudioPlayer axDXStudioPlayer1;
        private System.Windows.Forms.Timer timer1;
        private DevComponents.DotNetBar.Bar barGroups;
        private DevComponents.DotNetBar.ButtonX buttonX1;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeForm));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.axDXStudioPlayer1 = new AxDXStudioPlayerDLLLib.AxDXStudioPlayer();
            this.explorerBarGroupItemHelp = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.buttonItemTutorials = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemForum = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemHelpWiki = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCoding = new DevComponents.DotNetBar.ButtonItem();
            this.explorerBarGroupItem1 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.buttonItemBrowseDemos = new DevComponents.DotNetBar.ButtonItem();
            this.explorerBarGroupItem4 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.buttonItemNewDocument = new DevComponents.DotNetBar.ButtonItem();
            this.explorerBarGroupItemRecent = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.buttonItemBrowse = new DevComponents.DotNetBar.ButtonItem();
            this.explorerBarGroupItemExamples = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonPlay = new DevComponents.DotNetBar.ButtonItem();
            this.buttonEdit = new DevComponents.DotNetBar.ButtonItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.barGroups = new DevComponents.DotNetBar.Bar();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axDXStudioPlayer1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.axDXStudioPlayer1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(694, 495);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // axDXStudioPlayer1
            // 
            this.axDXStudioPlayer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axDXStudioPlayer1.Enabled = true;
            this.axDXStudioPlayer1.Location = new System.Drawing.Point(0, 0);
            this.axDXStudioPlayer1.Name = "axDXStudioPlayer1";
            this.axDXStudioPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axDXStudioPlayer1.OcxState")));
            this.axDXStudioPlayer1.Size = new System.Drawing.Size(694, 495);
            this.axDXStudioPlayer1.TabIndex = 7;
            this.axDXStudioPlayer1.Load += new AxDXStudioPlayerDLLLib._IDXStudioPlayerEvents_LoadEventHandler(this.axDXStudioPlayer1_Load);
            this.axDXStudioPlayer1.Receive += new AxDXStudioPlayerDLLLib._IDXStudioPlayerEvents_ReceiveEventHandler(this.axDXStudioPlayer1_Receive);
            // 
            // explorerBarGroupItemHelp
            // 
            this.explorerBarGroupItemHelp.BackStyle.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.explorerBarGroupItemHelp.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItemHelp.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItemHelp.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItemHelp.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItemHelp.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItemHelp.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItemHelp.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItemHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBarGroupItemHelp.ExpandBackColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.explorerBarGroupItemHelp.ExpandBorderColor = System.Drawing.Color.FromArgb(196, 196, 196);
            this.explorerBarGroupItemHelp.Expanded = true;
            this.explorerBarGroupItemHelp.ExpandForeColor = System.Drawing.Color.White;
            this.explorerBarGroupItemHelp.ExpandHotBackColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.explorerBarGroupItemHelp.ExpandHotBorderColor = System.Drawing.Color.FromArgb(196, 196, 196);
            this.explorerBarGroupItemHelp.ExpandHotForeColor = System.Drawing.Color.White;
            this.explorerBarGroupItemHelp.Name = "explorerBarGroupItemHelp";
            this.explorerBarGroupItemHelp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemTutorials,
            this.buttonItemForum,
            this.buttonItemHelpWiki,
            this.buttonItemCoding});
            this.explorerBarGroupItemHelp.Text = "Learning DX Studio";
            this.explorerBarGroupItemHelp.TitleHotStyle.BackColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.explorerBarGroupItemHelp.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(180, 180, 180);
            this.explorerBarGroupItemHelp.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItemHelp.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItemHelp.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItemHelp.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.explorerBarGroupItemHelp.TitleStyle.BackColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.explorerBarGroupItemHelp.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(180, 180, 180);
            this.explorerBarGroupItemHelp.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItemHelp.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItemHelp.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItemHelp.TitleStyle.TextColor = System.Drawing.Color.White;
            this.explorerBarGroupItemHelp.XPSpecialGroup = true;
            // 
            // buttonItemTutorials
            // 
            this.buttonItemTutorials.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemTutorials.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItemTutorials.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.buttonItemTutorials.HotFontUnderline = true;
            this.buttonItemTutorials.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.buttonItemTutorials.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonItemTutorials.Image = global::DXStudio.Properties.Resources.graduation_24;
            this.buttonItemTutorials.ImagePaddingHorizontal = 8;
            this.buttonItemTutorials.Name = "buttonItemTutorials";
            this.buttonItemTutorials.Text = " Help Side Panel";
            this.buttonItemTutorials.Click += new System.EventHandler(this.buttonItemTutorials_Click);
            // 
            // buttonItemForum
            // 
            this.buttonItemForum.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemForum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItemForum.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.buttonItemForum.HotFontUnderline = true;
            this.buttonItemForum.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.buttonItemForum.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonItemForum.Image = global::DXStudio.Properties.Resources.foreign_language_24;
            this.buttonItemForum.ImagePaddingHorizontal = 8;
            this.buttonItemForum.Name = "buttonItemForum";
            this.buttonItemForum.Text = " Discussion Forums";
            this.buttonItemForum.Click += new System.EventHandler(this.buttonItemForum_Click);
            // 
            // buttonItemHelpWiki
            // 
            this.buttonItemHelpWiki.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemHelpWiki.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItemHelpWiki.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.buttonItemHelpWiki.HotFontUnderline = true;
            this.buttonItemHelpWiki.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.buttonItemHelpWiki.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonItemHelpWiki.Image = global::DXStudio.Properties.Resources.world_24;
            this.buttonItemHelpWiki.ImagePaddingHorizontal = 8;
            this.buttonItemHelpWiki.Name = "buttonItemHelpWiki";
            this.buttonItemHelpWiki.Text = " DX Studio Wiki (web version)";
            this.buttonItemHelpWiki.Click += new System.EventHandler(this.buttonItemHelpPDF_Click);
            // 
            // buttonItemCoding
            // 
            this.buttonItemCoding.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemCoding.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItemCoding.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.buttonItemCoding.HotFontUnderline = true;
            this.buttonItemCoding.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.buttonItemCoding.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonItemCoding.Image = global::DXStudio.Properties.Resources.lego_piece_24;
            this.buttonItemCoding.ImagePaddingHorizontal = 8;
            this.buttonItemCoding.Name = "buttonItemCoding";
            this.buttonItemCoding.Text = " Embedded Examples";
            this.buttonItemCoding.Click += new System.EventHandler(this.buttonItemCoding_Click);
            // 
            // explorerBarGroupItem1
            // 
            this.explorerBarGroupItem1.BackStyle.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.explorerBarGroupItem1.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem1.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem1.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem1.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem1.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem1.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem1.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem1.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBarGroupItem1.ExpandBackColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.explorerBarGroupItem1.ExpandBorderColor = System.Drawing.Color.FromArgb(196, 196, 196);
            this.explorerBarGroupItem1.Expanded = true;
            this.explorerBarGroupItem1.ExpandForeColor = System.Drawing.Color.White;
            this.explorerBarGroupItem1.ExpandHotBackColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.explorerBarGroupItem1.ExpandHotBorderColor = System.Drawing.Color.FromArgb(196, 196, 196);
            this.explorerBarGroupItem1.ExpandHotForeColor = System.Drawing.Color.White;
            this.explorerBarGroupItem1.Name = "explorerBarGroupItem1";
            this.explorerBarGroupItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemBrowseDemos});
            this.explorerBarGroupItem1.Text = "Demo Documents";
            this.explorerBarGroupItem1.TitleHotStyle.BackColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.explorerBarGroupItem1.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(180, 180, 180);
            this.explorerBarGroupItem1.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem1.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem1.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem1.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.explorerBarGroupItem1.TitleStyle.BackColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.explorerBarGroupItem1.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(180, 180, 180);
            this.explorerBarGroupItem1.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem1.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem1.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem1.TitleStyle.TextColor = System.Drawing.Color.White;
            this.explorerBarGroupItem1.XPSpecialGroup = true;
            // 
            // buttonItemBrowseDemos
            // 
            this.buttonItemBrowseDemos.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemBrowseDemos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItemBrowseDemos.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.buttonItemBrowseDemos.HotFontUnderline = true;
            this.buttonItemBrowseDemos.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.buttonItemBrowseDemos.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonItemBrowseDemos.Image = global::DXStudio.Properties.Resources.play_24;
            this.buttonItemBrowseDemos.ImagePaddingHorizontal = 8;
            this.buttonItemBrowseDemos.Name = "buttonItemBrowseDemos";
            this.buttonItemBrowseDemos.Text = " Click here to browse the demos that are currently available...";
            this.buttonItemBrowseDemos.Click += new System.EventHandler(this.buttonItemBrowseDemos_Click);
            // 
            // explorerBarGroupItem4
            // 
            this.explorerBarGroupItem4.BackStyle.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.explorerBarGroupItem4.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem4.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem4.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem4.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem4.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem4.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem4.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBarGroupItem4.ExpandBackColor = System.Drawing.Color.FromArgb(111, 117, 151);
            this.explorerBarGroupItem4.ExpandBorderColor = System.Drawing.Color.FromArgb(196, 203, 224);
            this.explorerBarGroupItem4.Expanded = true;
            this.explorerBarGroupItem4.ExpandForeColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.ExpandHotBackColor = System.Drawing.Color.FromArgb(111, 117, 151);
            this.explorerBarGroupItem4.ExpandHotBorderColor = System.Drawing.Color.FromArgb(196, 203, 224);
            this.explorerBarGroupItem4.ExpandHotForeColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.Name = "explorerBarGroupItem4";
            this.explorerBarGroupItem4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemNewDocument});
            this.explorerBarGroupItem4.Text = "New";
            this.explorerBarGroupItem4.TitleHotStyle.BackColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.explorerBarGroupItem4.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(180, 180, 180);
            this.explorerBarGroupItem4.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem4.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.explorerBarGroupItem4.TitleStyle.BackColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.explorerBarGroupItem4.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(180, 180, 180);
            this.explorerBarGroupItem4.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem4.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleStyle.TextColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.XPSpecialGroup = true;
            // 
            // buttonItemNewDocument
            // 
            this.buttonItemNewDocument.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemNewDocument.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItemNewDocument.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.buttonItemNewDocument.HotFontUnderline = true;
            this.buttonItemNewDocument.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.buttonItemNewDocument.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonItemNewDocument.Image = global::DXStudio.Properties.Resources.document_add_24;
            this.buttonItemNewDocument.ImagePaddingHorizontal = 8;
            this.buttonItemNewDocument.Name = "buttonItemNewDocument";
            this.buttonItemNewDocument.Text = " Create a new document...";
            this.buttonItemNewDocument.Click += new System.EventHandler(this.buttonItemNewDocument_Click);
            // 
            // explorerBarGroupItemRecent
            // 
            this.explorerBarGroupItemRecent.BackStyle.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.explorerBarGroupItemRecent.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItemRecent.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItemRecent.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItemRecent.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItemRecent.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItemRecent.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItemRecent.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItemRecent.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBarGroupItemRecent.ExpandBackColor = System.Drawing.Color.FromArgb(111, 117, 151);
            this.explorerBarGroupItemRecent.ExpandBorderColor = System.Drawing.Color.FromArgb(196, 203, 224);
            this.explorerBarGroupItemRecent.Expanded = true;
            this.explorerBarGroupItemRecent.ExpandForeColor = System.Drawing.Color.White;
            this.explorerBarGroupItemRecent.ExpandHotBackColor = System.Drawing.Color.FromArgb(111, 117, 151);
            this.explorerBarGroupItemRecent.ExpandHotBorderColor = System.Drawing.Color.FromArgb(196, 203, 224);
            this.explorerBarGroupItemRecent.ExpandHotForeColor = System.Drawing.Color.White;
            this.explorerBarGroupItemRecent.Name = "explorerBarGroupItemRecent";
            this.explorerBarGroupItemRecent.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemBrowse});
            this.explorerBarGroupItemRecent.Text = "Recent Documents";
            this.explorerBarGroupItemRecent.TitleHotStyle.BackColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.explorerBarGroupItemRecent.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(180, 180, 180);
            this.explorerBarGroupItemRecent.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItemRecent.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItemRecent.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItemRecent.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.explorerBarGroupItemRecent.TitleStyle.BackColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.explorerBarGroupItemRecent.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(180, 180, 180);
            this.explorerBarGroupItemRecent.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItemRecent.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItemRecent.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItemRecent.TitleStyle.TextColor = System.Drawing.Color.White;
            this.explorerBarGroupItemRecent.XPSpecialGroup = true;
            // 
            // buttonItemBrowse
            // 
            this.buttonItemBrowse.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItemBrowse.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.buttonItemBrowse.HotFontUnderline = true;
            this.buttonItemBrowse.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.buttonItemBrowse.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonItemBrowse.Image = global::DXStudio.Properties.Resources.folder_16;
            this.buttonItemBrowse.ImagePaddingHorizontal = 8;
            this.buttonItemBrowse.Name = "buttonItemBrowse";
            this.buttonItemBrowse.Text = " Browse...";
            this.buttonItemBrowse.Click += new System.EventHandler(this.buttonItemBrowse_Click);
            // 
            // explorerBarGroupItemExamples
            // 
            this.explorerBarGroupItemExamples.BackStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.explorerBarGroupItemExamples.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItemExamples.BackStyle.BorderBottomColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItemExamples.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItemExamples.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItemExamples.BackStyle.BorderLeftColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItemExamples.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItemExamples.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItemExamples.BackStyle.BorderRightColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItemExamples.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItemExamples.BackStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItemExamples.BackStyle.BorderTopColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItemExamples.BackStyle.BorderTopWidth = 1;
            this.explorerBarGroupItemExamples.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBarGroupItemExamples.ExpandBackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItemExamples.ExpandBorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.explorerBarGroupItemExamples.Expanded = true;
            this.explorerBarGroupItemExamples.ExpandForeColor = System.Drawing.SystemColors.Highlight;
            this.explorerBarGroupItemExamples.ExpandHotBackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItemExamples.ExpandHotBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.explorerBarGroupItemExamples.Name = "explorerBarGroupItemExamples";
            this.explorerBarGroupItemExamples.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem4});
            this.explorerBarGroupItemExamples.Text = "Example Files";
            this.explorerBarGroupItemExamples.TitleHotStyle.BackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItemExamples.TitleHotStyle.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.explorerBarGroupItemExamples.TitleHotStyle.TextColor = System.Drawing.SystemColors.ActiveCaption;
            this.explorerBarGroupItemExamples.TitleStyle.BackColor = System.Drawing.SystemColors.Window;
            this.explorerBarGroupItemExamples.TitleStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.explorerBarGroupItemExamples.TitleStyle.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // buttonItem4
            // 
            this.buttonItem4.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItem4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonItem4.HotFontUnderline = true;
            this.buttonItem4.HotForeColor = System.Drawing.SystemColors.ControlDark;
            this.buttonItem4.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonItem4.ImagePaddingHorizontal = 8;
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.PopupSide = DevComponents.DotNetBar.ePopupSide.Right;
            this.buttonItem4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonPlay,
            this.buttonEdit});
            this.buttonItem4.Text = "demo_physics";
            // 
            // buttonPlay
            // 
            this.buttonPlay.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonPlay.Image = global::DXStudio.Properties.Resources.play_24;
            this.buttonPlay.ImagePaddingHorizontal = 8;
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.PopupSide = DevComponents.DotNetBar.ePopupSide.Right;
            this.buttonPlay.Text = "Play";
            // 
            // buttonEdit
            // 
            this.buttonEdit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonEdit.Image = global::DXStudio.Properties.Resources.hand_24;
            this.buttonEdit.ImagePaddingHorizontal = 8;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.PopupSide = DevComponents.DotNetBar.ePopupSide.Right;
            this.buttonEdit.Text = "Edit";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // barGroups
            // 
            this.barGroups.Dock = System.Windows.Forms.DockStyle.Top;
            this.barGroups.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.explorerBarGroupItem4,
            this.explorerBarGroupItemRecent,
            this.explorerBarGroupItem1,
            this.explorerBarGroupItemHelp});
            this.barGroups.MenuBar = true;
            this.barGroups.Name = "barGroups";
            this.barGroups.Size = new System.Drawing.Size(694, 24);
            // 
            // buttonX1
            // 
            this.buttonX1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(694, 23);
            this.buttonX1.Text = "Close";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // WelcomeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 495);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.barGroups);
            this.Controls.Add(this.buttonX1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(694, 600);
            this.MinimumSize = new System.Drawing.Size(694, 392);
            this.Name = "WelcomeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Welcome";
            this.Load += new System.EventHandler(this.Welcome_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Welcome_Closing);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axDXStudioPlayer1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
