/*
 * Edits a document's player options in a properties panel. The options are stored as attributes on
 * the package root's display and contextmenu children, and the screensaver flag is stored through
 * the root's install options. RefreshData copies the XML into the controls between
 * RefreshDataBegin and RefreshDataEnd. The editing handlers then mark the panel changed through
 * Changed(true) and call UpdateMenus, which only recomputes enabled states. CommitData writes
 * everything back once ShouldCommit allows it and then reports a single ChangedDoc to the
 * director. The customcontextmenuitems list is shared by refresh, the configure dialog and commit,
 * and it is the only state held outside the controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.Diagnostics;

namespace DXStudio.Instruments.Properties
{
	/// <summary>
	/// Summary description for PropertiesDocumentOptions.
	/// </summary>
	public class PropertiesDocumentOptions : UserControlProperties
	{
		/// <summary>
		/// Container released by Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox checkBoxContextMenu;
		private DXStudio.Gadgets.GroupPanel groupBox3;
		private System.Windows.Forms.TextBox textBoxAppTitle;
		private System.Windows.Forms.CheckBox checkBoxAppTitle;
		private System.Windows.Forms.CheckBox checkBoxScreensaver;
		private DXStudio.Gadgets.GroupPanel groupBox7;
		private System.Windows.Forms.CheckBox checkBoxHideConsole;
		private System.Windows.Forms.CheckBox checkBoxHideCursor;
		private DXStudio.Gadgets.GroupPanel groupBox5;
		/// <summary>
		/// Its items are the exact lowercase strings used in the priority attribute. RefreshData
		/// selects an item by that string, and CommitData writes SelectedItem.ToString() back
		/// unchanged.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxPriority;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The designer limits this spinner to whole values from 1 to 100. CommitData stores its
		/// float Value as text in maxfps, so 60 is written as "60".
		/// </summary>
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerMaxFPS;
		private System.Windows.Forms.CheckBox checkBoxSyncRefresh;
		private DevComponents.DotNetBar.ButtonX buttonMenuConfigure;
		private System.Windows.Forms.CheckBox checkBoxMenuCustom;
		private System.Windows.Forms.CheckBox checkBoxMenuDebug;
		private System.Windows.Forms.CheckBox checkBoxMenuExit;
		private System.Windows.Forms.CheckBox checkBoxMenuFullscreen;
		/// <summary>
		/// Stored negated as the unthrottled attribute. Its CheckedChanged event goes to the
		/// sync-refresh handler.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxMaxFPS;
		private System.Windows.Forms.CheckBox checkBoxMenuQuality;
		/// <summary>
		/// Three-state box. Checked and Unchecked map to an explicit multisampling attribute, and
		/// Indeterminate maps to its absence.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxMultisampling;
		private System.Windows.Forms.CheckBox checkBoxConsoleOnly;
		/// <summary>
		/// Holds the four built-in item boxes, Custom and Configure. UpdateMenus enables it from
		/// checkBoxContextMenu alone.
		/// </summary>
		private System.Windows.Forms.Panel panelContextMenu;
		private DXStudio.Gadgets.GroupPanel groupPanel1;
		private System.Windows.Forms.TextBox textBoxMinPlayerVersion;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox checkBoxAllowVideo;
		private System.Windows.Forms.TextBox textBoxMaxPlayerVersion;
		private System.Windows.Forms.Label label3;

		#region Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on explicit disposal. The finalizer path skips
			// them, but base.Dispose runs in both cases.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBoxContextMenu = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new DXStudio.Gadgets.GroupPanel();
			this.checkBoxConsoleOnly = new System.Windows.Forms.CheckBox();
			this.checkBoxScreensaver = new System.Windows.Forms.CheckBox();
			this.textBoxAppTitle = new System.Windows.Forms.TextBox();
			this.checkBoxAppTitle = new System.Windows.Forms.CheckBox();
			this.groupBox7 = new DXStudio.Gadgets.GroupPanel();
			this.panelContextMenu = new System.Windows.Forms.Panel();
			this.buttonMenuConfigure = new DevComponents.DotNetBar.ButtonX();
			this.checkBoxMenuCustom = new System.Windows.Forms.CheckBox();
			this.checkBoxMenuQuality = new System.Windows.Forms.CheckBox();
			this.checkBoxMenuExit = new System.Windows.Forms.CheckBox();
			this.checkBoxMenuDebug = new System.Windows.Forms.CheckBox();
			this.checkBoxMenuFullscreen = new System.Windows.Forms.CheckBox();
			this.checkBoxHideConsole = new System.Windows.Forms.CheckBox();
			this.checkBoxHideCursor = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new DXStudio.Gadgets.GroupPanel();
			this.checkBoxAllowVideo = new System.Windows.Forms.CheckBox();
			this.checkBoxMultisampling = new System.Windows.Forms.CheckBox();
			this.checkBoxSyncRefresh = new System.Windows.Forms.CheckBox();
			this.comboBoxPriority = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.valueSpinnerMaxFPS = new DXStudio.Gadgets.ValueSpinnerControl();
			this.checkBoxMaxFPS = new System.Windows.Forms.CheckBox();
			this.groupPanel1 = new DXStudio.Gadgets.GroupPanel();
			this.textBoxMaxPlayerVersion = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxMinPlayerVersion = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox3.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.panelContextMenu.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkBoxContextMenu
			// 
			this.checkBoxContextMenu.AutoSize = true;
			this.checkBoxContextMenu.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxContextMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxContextMenu.Location = new System.Drawing.Point(6, 53);
			this.checkBoxContextMenu.Name = "checkBoxContextMenu";
			this.checkBoxContextMenu.Size = new System.Drawing.Size(270, 17);
			this.checkBoxContextMenu.TabIndex = 3;
			this.checkBoxContextMenu.Text = "Show context menu";
			this.checkBoxContextMenu.UseVisualStyleBackColor = false;
			this.checkBoxContextMenu.CheckedChanged += new System.EventHandler(this.checkBoxContextMenu_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.AutoSize = true;
			this.groupBox3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this.groupBox3.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
			this.groupBox3.Controls.Add(this.checkBoxConsoleOnly);
			this.groupBox3.Controls.Add(this.checkBoxScreensaver);
			this.groupBox3.Controls.Add(this.textBoxAppTitle);
			this.groupBox3.Controls.Add(this.checkBoxAppTitle);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox3.Location = new System.Drawing.Point(0, 91);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(6);
			this.groupBox3.Size = new System.Drawing.Size(282, 96);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Launch Options (Standalone player only)";
			// 
			// checkBoxConsoleOnly
			// 
			this.checkBoxConsoleOnly.AutoSize = true;
			this.checkBoxConsoleOnly.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxConsoleOnly.Location = new System.Drawing.Point(6, 73);
			this.checkBoxConsoleOnly.Name = "checkBoxConsoleOnly";
			this.checkBoxConsoleOnly.Size = new System.Drawing.Size(270, 17);
			this.checkBoxConsoleOnly.TabIndex = 2;
			this.checkBoxConsoleOnly.Text = "Launch as console only (for network server documents)";
			this.checkBoxConsoleOnly.CheckedChanged += new System.EventHandler(this.checkBoxConsoleOnly_CheckedChanged);
			// 
			// checkBoxScreensaver
			// 
			this.checkBoxScreensaver.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxScreensaver.Location = new System.Drawing.Point(6, 56);
			this.checkBoxScreensaver.Name = "checkBoxScreensaver";
			this.checkBoxScreensaver.Size = new System.Drawing.Size(270, 17);
			this.checkBoxScreensaver.TabIndex = 2;
			this.checkBoxScreensaver.Text = "Install as a screensaver";
			this.checkBoxScreensaver.CheckedChanged += new System.EventHandler(this.checkBoxScreensaver_CheckedChanged);
			// 
			// textBoxAppTitle
			// 
			this.textBoxAppTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.textBoxAppTitle.Location = new System.Drawing.Point(6, 36);
			this.textBoxAppTitle.Name = "textBoxAppTitle";
			this.textBoxAppTitle.Size = new System.Drawing.Size(270, 20);
			this.textBoxAppTitle.TabIndex = 1;
			this.textBoxAppTitle.TextChanged += new System.EventHandler(this.textBoxAppTitle_TextChanged);
			// 
			// checkBoxAppTitle
			// 
			this.checkBoxAppTitle.AutoSize = true;
			this.checkBoxAppTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxAppTitle.Location = new System.Drawing.Point(6, 19);
			this.checkBoxAppTitle.Name = "checkBoxAppTitle";
			this.checkBoxAppTitle.Size = new System.Drawing.Size(270, 17);
			this.checkBoxAppTitle.TabIndex = 0;
			this.checkBoxAppTitle.Text = "Custom application title:";
			this.checkBoxAppTitle.CheckedChanged += new System.EventHandler(this.checkBoxAppTitle_CheckedChanged);
			// 
			// groupBox7
			// 
			this.groupBox7.AutoSize = true;
			this.groupBox7.BackColor = System.Drawing.Color.Transparent;
			this.groupBox7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this.groupBox7.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
			this.groupBox7.Controls.Add(this.panelContextMenu);
			this.groupBox7.Controls.Add(this.checkBoxContextMenu);
			this.groupBox7.Controls.Add(this.checkBoxHideConsole);
			this.groupBox7.Controls.Add(this.checkBoxHideCursor);
			this.groupBox7.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox7.Location = new System.Drawing.Point(0, 334);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Padding = new System.Windows.Forms.Padding(6);
			this.groupBox7.Size = new System.Drawing.Size(282, 184);
			this.groupBox7.TabIndex = 2;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Interface Options";
			// 
			// panelContextMenu
			// 
			this.panelContextMenu.AutoSize = true;
			this.panelContextMenu.Controls.Add(this.buttonMenuConfigure);
			this.panelContextMenu.Controls.Add(this.checkBoxMenuCustom);
			this.panelContextMenu.Controls.Add(this.checkBoxMenuQuality);
			this.panelContextMenu.Controls.Add(this.checkBoxMenuExit);
			this.panelContextMenu.Controls.Add(this.checkBoxMenuDebug);
			this.panelContextMenu.Controls.Add(this.checkBoxMenuFullscreen);
			this.panelContextMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelContextMenu.Location = new System.Drawing.Point(6, 70);
			this.panelContextMenu.Name = "panelContextMenu";
			this.panelContextMenu.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
			this.panelContextMenu.Size = new System.Drawing.Size(270, 108);
			this.panelContextMenu.TabIndex = 5;
			// 
			// buttonMenuConfigure
			// 
			this.buttonMenuConfigure.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonMenuConfigure.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonMenuConfigure.Dock = System.Windows.Forms.DockStyle.Top;
			this.buttonMenuConfigure.Location = new System.Drawing.Point(20, 85);
			this.buttonMenuConfigure.Name = "buttonMenuConfigure";
			this.buttonMenuConfigure.Size = new System.Drawing.Size(250, 23);
			this.buttonMenuConfigure.TabIndex = 4;
			this.buttonMenuConfigure.Text = "Configure...";
			this.buttonMenuConfigure.Click += new System.EventHandler(this.buttonMenuConfigure_Click);
			// 
			// checkBoxMenuCustom
			// 
			this.checkBoxMenuCustom.AutoSize = true;
			this.checkBoxMenuCustom.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxMenuCustom.Location = new System.Drawing.Point(20, 68);
			this.checkBoxMenuCustom.Name = "checkBoxMenuCustom";
			this.checkBoxMenuCustom.Size = new System.Drawing.Size(250, 17);
			this.checkBoxMenuCustom.TabIndex = 3;
			this.checkBoxMenuCustom.Text = "Custom";
			this.checkBoxMenuCustom.CheckedChanged += new System.EventHandler(this.checkBoxMenuCustom_CheckedChanged);
			// 
			// checkBoxMenuQuality
			// 
			this.checkBoxMenuQuality.AutoSize = true;
			this.checkBoxMenuQuality.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxMenuQuality.Location = new System.Drawing.Point(20, 51);
			this.checkBoxMenuQuality.Name = "checkBoxMenuQuality";
			this.checkBoxMenuQuality.Size = new System.Drawing.Size(250, 17);
			this.checkBoxMenuQuality.TabIndex = 2;
			this.checkBoxMenuQuality.Text = "Quality";
			this.checkBoxMenuQuality.CheckedChanged += new System.EventHandler(this.checkBoxMenuExit_CheckedChanged);
			// 
			// checkBoxMenuExit
			// 
			this.checkBoxMenuExit.AutoSize = true;
			this.checkBoxMenuExit.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxMenuExit.Location = new System.Drawing.Point(20, 34);
			this.checkBoxMenuExit.Name = "checkBoxMenuExit";
			this.checkBoxMenuExit.Size = new System.Drawing.Size(250, 17);
			this.checkBoxMenuExit.TabIndex = 2;
			this.checkBoxMenuExit.Text = "Exit";
			this.checkBoxMenuExit.CheckedChanged += new System.EventHandler(this.checkBoxMenuExit_CheckedChanged);
			// 
			// checkBoxMenuDebug
			// 
			this.checkBoxMenuDebug.AutoSize = true;
			this.checkBoxMenuDebug.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxMenuDebug.Location = new System.Drawing.Point(20, 17);
			this.checkBoxMenuDebug.Name = "checkBoxMenuDebug";
			this.checkBoxMenuDebug.Size = new System.Drawing.Size(250, 17);
			this.checkBoxMenuDebug.TabIndex = 1;
			this.checkBoxMenuDebug.Text = "Debug";
			this.checkBoxMenuDebug.CheckedChanged += new System.EventHandler(this.checkBoxMenuDebug_CheckedChanged);
			// 
			// checkBoxMenuFullscreen
			// 
			this.checkBoxMenuFullscreen.AutoSize = true;
			this.checkBoxMenuFullscreen.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxMenuFullscreen.Location = new System.Drawing.Point(20, 0);
			this.checkBoxMenuFullscreen.Name = "checkBoxMenuFullscreen";
			this.checkBoxMenuFullscreen.Size = new System.Drawing.Size(250, 17);
			this.checkBoxMenuFullscreen.TabIndex = 0;
			this.checkBoxMenuFullscreen.Text = "Fullscreen";
			this.checkBoxMenuFullscreen.CheckedChanged += new System.EventHandler(this.checkBoxMenuFullscreen_CheckedChanged);
			// 
			// checkBoxHideConsole
			// 
			this.checkBoxHideConsole.AutoSize = true;
			this.checkBoxHideConsole.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxHideConsole.Location = new System.Drawing.Point(6, 36);
			this.checkBoxHideConsole.Name = "checkBoxHideConsole";
			this.checkBoxHideConsole.Size = new System.Drawing.Size(270, 17);
			this.checkBoxHideConsole.TabIndex = 1;
			this.checkBoxHideConsole.Text = "Hide console";
			this.checkBoxHideConsole.CheckedChanged += new System.EventHandler(this.checkBoxHideConsole_CheckedChanged);
			// 
			// checkBoxHideCursor
			// 
			this.checkBoxHideCursor.AutoSize = true;
			this.checkBoxHideCursor.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxHideCursor.Location = new System.Drawing.Point(6, 19);
			this.checkBoxHideCursor.Name = "checkBoxHideCursor";
			this.checkBoxHideCursor.Size = new System.Drawing.Size(270, 17);
			this.checkBoxHideCursor.TabIndex = 0;
			this.checkBoxHideCursor.Text = "Hide mouse cursor";
			this.checkBoxHideCursor.CheckedChanged += new System.EventHandler(this.checkBoxHideCursor_CheckedChanged);
			// 
			// groupBox5
			// 
			this.groupBox5.AutoSize = true;
			this.groupBox5.BackColor = System.Drawing.Color.Transparent;
			this.groupBox5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this.groupBox5.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
			this.groupBox5.Controls.Add(this.checkBoxAllowVideo);
			this.groupBox5.Controls.Add(this.checkBoxMultisampling);
			this.groupBox5.Controls.Add(this.checkBoxSyncRefresh);
			this.groupBox5.Controls.Add(this.comboBoxPriority);
			this.groupBox5.Controls.Add(this.label1);
			this.groupBox5.Controls.Add(this.valueSpinnerMaxFPS);
			this.groupBox5.Controls.Add(this.checkBoxMaxFPS);
			this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox5.Location = new System.Drawing.Point(0, 187);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Padding = new System.Windows.Forms.Padding(6);
			this.groupBox5.Size = new System.Drawing.Size(282, 147);
			this.groupBox5.TabIndex = 1;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Performance Options";
			this.groupBox5.Enter += new System.EventHandler(this.groupBox5_Enter);
			// 
			// checkBoxAllowVideo
			// 
			this.checkBoxAllowVideo.AutoSize = true;
			this.checkBoxAllowVideo.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxAllowVideo.Location = new System.Drawing.Point(6, 124);
			this.checkBoxAllowVideo.Name = "checkBoxAllowVideo";
			this.checkBoxAllowVideo.Size = new System.Drawing.Size(270, 17);
			this.checkBoxAllowVideo.TabIndex = 5;
			this.checkBoxAllowVideo.Text = "Allow video recording (no multisampling, lockable back buffer)";
			this.checkBoxAllowVideo.ThreeState = true;
			this.checkBoxAllowVideo.CheckedChanged += new System.EventHandler(this.checkBoxAllowVideo_CheckedChanged);
			// 
			// checkBoxMultisampling
			// 
			this.checkBoxMultisampling.AutoSize = true;
			this.checkBoxMultisampling.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxMultisampling.Location = new System.Drawing.Point(6, 107);
			this.checkBoxMultisampling.Name = "checkBoxMultisampling";
			this.checkBoxMultisampling.Size = new System.Drawing.Size(270, 17);
			this.checkBoxMultisampling.TabIndex = 4;
			this.checkBoxMultisampling.Text = "Multisampling (partial means user decides)";
			this.checkBoxMultisampling.ThreeState = true;
			this.checkBoxMultisampling.CheckStateChanged += new System.EventHandler(this.checkBoxMultisampling_CheckStateChanged);
			this.checkBoxMultisampling.CheckedChanged += new System.EventHandler(this.checkBoxMultisampling_CheckedChanged);
			// 
			// checkBoxSyncRefresh
			// 
			this.checkBoxSyncRefresh.AutoSize = true;
			this.checkBoxSyncRefresh.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxSyncRefresh.Location = new System.Drawing.Point(6, 90);
			this.checkBoxSyncRefresh.Name = "checkBoxSyncRefresh";
			this.checkBoxSyncRefresh.Size = new System.Drawing.Size(270, 17);
			this.checkBoxSyncRefresh.TabIndex = 4;
			this.checkBoxSyncRefresh.Text = "Sync to monitor refresh";
			this.checkBoxSyncRefresh.CheckedChanged += new System.EventHandler(this.checkBoxSyncRefresh_CheckedChanged);
			// 
			// comboBoxPriority
			// 
			this.comboBoxPriority.Dock = System.Windows.Forms.DockStyle.Top;
			this.comboBoxPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPriority.Items.AddRange(new object[] {
            "lowest",
            "belownormal",
            "normal",
            "abovenormal",
            "highest"});
			this.comboBoxPriority.Location = new System.Drawing.Point(6, 69);
			this.comboBoxPriority.Name = "comboBoxPriority";
			this.comboBoxPriority.Size = new System.Drawing.Size(270, 21);
			this.comboBoxPriority.TabIndex = 3;
			this.comboBoxPriority.SelectedIndexChanged += new System.EventHandler(this.comboBoxPriority_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Location = new System.Drawing.Point(6, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(78, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Thread Priority:";
			// 
			// valueSpinnerMaxFPS
			// 
			this.valueSpinnerMaxFPS.AutoSize = true;
			this.valueSpinnerMaxFPS.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerMaxFPS.DecimalPlaces = 0;
			this.valueSpinnerMaxFPS.Dock = System.Windows.Forms.DockStyle.Top;
			this.valueSpinnerMaxFPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueSpinnerMaxFPS.IgnoreDecimalPlaces = 0;
			this.valueSpinnerMaxFPS.Location = new System.Drawing.Point(6, 36);
			this.valueSpinnerMaxFPS.Margin = new System.Windows.Forms.Padding(0);
			this.valueSpinnerMaxFPS.Max = 100F;
			this.valueSpinnerMaxFPS.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerMaxFPS.Min = 1F;
			this.valueSpinnerMaxFPS.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerMaxFPS.Name = "valueSpinnerMaxFPS";
			this.valueSpinnerMaxFPS.Size = new System.Drawing.Size(270, 20);
			this.valueSpinnerMaxFPS.TabIndex = 1;
			this.valueSpinnerMaxFPS.UseChanging = false;
			this.valueSpinnerMaxFPS.Value = 100F;
			this.valueSpinnerMaxFPS.ValueChanged += new System.EventHandler(this.valueSpinnerMaxFPS_ValueChanged);
			// 
			// checkBoxMaxFPS
			// 
			this.checkBoxMaxFPS.AutoSize = true;
			this.checkBoxMaxFPS.Checked = true;
			this.checkBoxMaxFPS.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxMaxFPS.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkBoxMaxFPS.Location = new System.Drawing.Point(6, 19);
			this.checkBoxMaxFPS.Name = "checkBoxMaxFPS";
			this.checkBoxMaxFPS.Size = new System.Drawing.Size(270, 17);
			this.checkBoxMaxFPS.TabIndex = 0;
			this.checkBoxMaxFPS.Text = "Max FPS:";
			this.checkBoxMaxFPS.CheckedChanged += new System.EventHandler(this.checkBoxSyncRefresh_CheckedChanged);
			// 
			// groupPanel1
			// 
			this.groupPanel1.AutoSize = true;
			this.groupPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this.groupPanel1.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
			this.groupPanel1.Controls.Add(this.textBoxMaxPlayerVersion);
			this.groupPanel1.Controls.Add(this.label3);
			this.groupPanel1.Controls.Add(this.textBoxMinPlayerVersion);
			this.groupPanel1.Controls.Add(this.label2);
			this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupPanel1.Location = new System.Drawing.Point(0, 0);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Padding = new System.Windows.Forms.Padding(6);
			this.groupPanel1.Size = new System.Drawing.Size(282, 91);
			this.groupPanel1.TabIndex = 6;
			this.groupPanel1.TabStop = false;
			this.groupPanel1.Text = "Player";
			// 
			// textBoxMaxPlayerVersion
			// 
			this.textBoxMaxPlayerVersion.Dock = System.Windows.Forms.DockStyle.Top;
			this.textBoxMaxPlayerVersion.Location = new System.Drawing.Point(6, 65);
			this.textBoxMaxPlayerVersion.Name = "textBoxMaxPlayerVersion";
			this.textBoxMaxPlayerVersion.Size = new System.Drawing.Size(270, 20);
			this.textBoxMaxPlayerVersion.TabIndex = 3;
			this.textBoxMaxPlayerVersion.TextChanged += new System.EventHandler(this.textBoxMaxPlayerVersion_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Dock = System.Windows.Forms.DockStyle.Top;
			this.label3.Location = new System.Drawing.Point(6, 52);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(300, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Maximum Player Version Allowed (leave empty for most recent)";
			// 
			// textBoxMinPlayerVersion
			// 
			this.textBoxMinPlayerVersion.Dock = System.Windows.Forms.DockStyle.Top;
			this.textBoxMinPlayerVersion.Location = new System.Drawing.Point(6, 32);
			this.textBoxMinPlayerVersion.Name = "textBoxMinPlayerVersion";
			this.textBoxMinPlayerVersion.Size = new System.Drawing.Size(270, 20);
			this.textBoxMinPlayerVersion.TabIndex = 1;
			this.textBoxMinPlayerVersion.TextChanged += new System.EventHandler(this.textBoxMinPlayerVersion_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Dock = System.Windows.Forms.DockStyle.Top;
			this.label2.Location = new System.Drawing.Point(6, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(218, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Minimum Player Version Required (e.g. 3.0.2)";
			// 
			// PropertiesDocumentOptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupPanel1);
			this.Name = "PropertiesDocumentOptions";
			this.Size = new System.Drawing.Size(282, 488);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.panelContextMenu.ResumeLayout(false);
			this.panelContextMenu.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupPanel1.ResumeLayout(false);
			this.groupPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        #endregion

        /// <summary>
        /// Working copy of the custom context-menu items. It is filled from the contextmenu element
        /// on refresh, replaced only when the configure dialog returns OK, and written back as item
        /// elements on commit.
        /// </summary>
        ArrayList customcontextmenuitems = new ArrayList();

        /// <summary>
        /// Creates the controls only. Document values are not loaded until RefreshData is called,
        /// and that needs director to be set.
        /// </summary>
        public PropertiesDocumentOptions()
        {

            // The designer assigns the Max FPS check and the spinner value of 100 before attaching
            // their handlers, so building the panel does not call Changed.
            InitializeComponent();

        }

        private void checkBoxAppTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            // Changed(true) runs first, and then UpdateMenus makes the title text box follow this
            // box.
            this.Changed(true);
            UpdateMenus();        
        }

        private void textBoxAppTitle_TextChanged(object sender, System.EventArgs e)
        {
            // Every keystroke marks the panel changed. The text is only written to title when the
            // checkbox is on.
            this.Changed(true);
            UpdateMenus();        
        }

        private void checkBoxScreensaver_CheckedChanged(object sender, EventArgs e)
        {
            // This flag goes to the install options on the root, not to the display element.
            this.Changed(true);
            UpdateMenus();        
        }

        private void checkBoxContextMenu_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking disables the context-menu panel through UpdateMenus. The item boxes keep
            // their values, and CommitData still writes their hide attributes.
            Changed(true);
            UpdateMenus();
        }

        private void checkBoxMenuFullscreen_CheckedChanged(object sender, EventArgs e)
        {
            // The Fullscreen box maps to hidefullscreen with inverted meaning.
            Changed(true);
            UpdateMenus();
        }

        private void checkBoxMenuDebug_CheckedChanged(object sender, EventArgs e)
        {
            // The Debug box maps to hidedebug with inverted meaning.
            Changed(true);
            UpdateMenus();
        }

        /// <summary>
        /// Also wired to the Quality checkbox.
        /// </summary>
        private void checkBoxMenuExit_CheckedChanged(object sender, EventArgs e)
        {
            // Exit and Quality write separate attributes (hideexit and hidequality), so sharing
            // this handler only shares the change marking and the enabled-state refresh.
            Changed(true);
            UpdateMenus();
        }

        /// <summary>
        /// Marks the panel changed and refreshes enabled states. Configure and commit act on the
        /// list and this box directly.
        /// </summary>
        private void checkBoxMenuCustom_CheckedChanged(object sender, EventArgs e)
        {
            Changed(true);
            UpdateMenus();
        }

        private void buttonMenuConfigure_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog on both the OK path and the early return.
            using (DirectorPropertiesCustomMenuForm form = new DirectorPropertiesCustomMenuForm(director))
            {
                // The dialog edits a clone, so Cancel leaves the working list exactly as it was.
                form.customcontextmenuitems = (ArrayList)Utils.Clone(customcontextmenuitems);
                DialogResult result = form.ShowDialog(this);
                // Any result other than OK, including closing the window, returns before Changed,
                // so the panel is not marked changed.
                if (result != DialogResult.OK)
                    return;
                // The result is cloned again so that later use of the dialog's list cannot alter the
                // panel's copy.
                customcontextmenuitems = (ArrayList)Utils.Clone(form.customcontextmenuitems);
            }
            // After OK the panel is marked changed even if the list came back identical. The items
            // reach the document only at commit, and only while Custom is checked.
            Changed(true);
            UpdateMenus();
        }

        private void valueSpinnerMaxFPS_ValueChanged(object sender, EventArgs e)
        {
            // The spinner's own range of 1 to 100 bounds what reaches maxfps.
            this.Changed(true);
            UpdateMenus();
        }

        private void comboBoxPriority_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection is written only if it is not null at commit.
            this.Changed(true);
            UpdateMenus();
        }

        /// <summary>
        /// Also wired to the Max FPS checkbox.
        /// </summary>
        private void checkBoxSyncRefresh_CheckedChanged(object sender, EventArgs e)
        {
            // Both boxes land in different attributes (syncrefresh and unthrottled), so the shared
            // handler only marks the change.
            this.Changed(true);
            UpdateMenus();
        }

        private void checkBoxHideCursor_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as hidecursor with the same sense as the box.
            this.Changed(true);
            UpdateMenus();
        }

        private void checkBoxHideConsole_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as hideconsole with the same sense as the box.
            this.Changed(true);
            UpdateMenus();
        }

        /// <summary>
        /// Loads the controls from the display and contextmenu children of the package root. Each
        /// missing attribute gets the default chosen below.
        /// </summary>
        public override void RefreshData()
        {
            // Every control assignment between this call and RefreshDataEnd raises that control's
            // change handler, so Changed and UpdateMenus also run during a load.
            RefreshDataBegin();

            // Reads director.pck.Root without the null checks that CommitData makes, so it expects
            // a loaded package.
            XPathNavigator nav = director.pck.Root.CreateNavigator();
            XPathNodeIterator iter = nav.Select("child::display");
            // With no display element, none of the display controls is reset, and they keep their
            // previous values. Only the screensaver box and the context-menu section are set
            // below.
            if (iter.MoveNext())
            {
                XmlNode node = ((IHasXmlNode)(iter.Current)).GetNode();
                if (XmlRW.AExists(node, "hidecursor"))
                    checkBoxHideCursor.Checked = XmlRW.GetABool(node, "hidecursor");
                else
                    checkBoxHideCursor.Checked = false;

                if (XmlRW.AExists(node, "hideconsole"))
                    checkBoxHideConsole.Checked = XmlRW.GetABool(node, "hideconsole");
                else
                    checkBoxHideConsole.Checked = false;

                // The document stores the negated flag. A hidecontext value of yes means the box
                // is unchecked, and a missing attribute means the context menu is shown.
                if (XmlRW.AExists(node, "hidecontext"))
                    checkBoxContextMenu.Checked = !XmlRW.GetABool(node, "hidecontext");
                else
                    checkBoxContextMenu.Checked = true;

                // unthrottled is also stored negated. The Max FPS box is checked when the
                // attribute is absent or false.
                if (XmlRW.AExists(node, "unthrottled"))
                    checkBoxMaxFPS.Checked = !XmlRW.GetABool(node, "unthrottled");
                else
                    checkBoxMaxFPS.Checked = true;

                if (XmlRW.AExists(node, "consoleonly"))
                    checkBoxConsoleOnly.Checked = XmlRW.GetABool(node, "consoleonly");
                else
                    checkBoxConsoleOnly.Checked = false;

                // A missing attribute maps to Indeterminate, which the label describes as "user
                // decides". CommitData removes the attribute for Indeterminate, so this state
                // survives a save and reload.
                if (XmlRW.AExists(node, "multisampling"))
                    checkBoxMultisampling.CheckState = ((XmlRW.GetABool(node, "multisampling") == true) ? CheckState.Checked : CheckState.Unchecked);
                else
                    checkBoxMultisampling.CheckState = CheckState.Indeterminate;

                if (XmlRW.AExists(node, "allowvideo"))
                    checkBoxAllowVideo.Checked = XmlRW.GetABool(node, "allowvideo");
                else
                    checkBoxAllowVideo.Checked = false;

                // A missing maxfps shows 60. The spinner itself accepts 1 to 100.
                if (XmlRW.AExists(node, "maxfps"))
                    valueSpinnerMaxFPS.Value = XmlRW.GetAFloat(node, "maxfps");
                else
                    valueSpinnerMaxFPS.Value = 60;

                // The stored string is matched against the fixed combo items, for example
                // "highest" selects the last entry.
                if (XmlRW.AExists(node, "priority"))
                    comboBoxPriority.SelectedItem = XmlRW.GetAString(node, "priority");
                else
                    comboBoxPriority.SelectedItem = "normal";

                // The two version strings are read without an existence check, so a missing
                // attribute yields whatever XmlRW.GetAString returns for it.
                textBoxMinPlayerVersion.Text = XmlRW.GetAString(node, "minplayerversion");

                textBoxMaxPlayerVersion.Text = XmlRW.GetAString(node, "maxplayerversion");

                // Unlike the flags above, syncrefresh has no explicit default here and relies on
                // XmlRW.GetABool for a missing attribute.
                checkBoxSyncRefresh.Checked = XmlRW.GetABool(node, "syncrefresh");

                // The presence of the title attribute drives the checkbox. CommitData removes the
                // attribute when the box is unchecked, so an empty but present title stays
                // distinct from no title.
                if (XmlRW.AExists(node, "title"))
                {
                    textBoxAppTitle.Text = XmlRW.GetAString(node, "title");
                    checkBoxAppTitle.Checked = true;
                }
                else
                {
                    textBoxAppTitle.Text = "";
                    checkBoxAppTitle.Checked = false;
                }
            }

            // The screensaver option lives in the install options on the package root, not on the
            // display element.
            bool screensaver_screenmode;
            // The out value sets the screensaver box whether or not a display element exists.
            XmlRW.GetInstallOptions(director.pck.Root, out screensaver_screenmode);
            checkBoxScreensaver.Checked = screensaver_screenmode;

            // Handled separately from display, so a document can have either element without the
            // other.
            iter = nav.Select("child::contextmenu");
            if (iter.MoveNext())
            {
                XmlNode node = ((IHasXmlNode)(iter.Current)).GetNode();

                XmlNode valueNode;
                // Only a case-insensitive "yes" hides the item. Any other value, or no attribute,
                // shows it. The three checks below follow the same rule.
                valueNode = node.Attributes.GetNamedItem("hidefullscreen", "");
                // Each else binds to the nearest if. Worked example: hidefullscreen="YES" lowers
                // to "yes" and unchecks the box, while "true" or "no" leaves it checked.
                if (valueNode != null)
                    if (valueNode.Value.ToLower() == "yes")
                        checkBoxMenuFullscreen.Checked = false;
                    else
                        checkBoxMenuFullscreen.Checked = true;
                else
                    checkBoxMenuFullscreen.Checked = true;

                valueNode = node.Attributes.GetNamedItem("hidedebug", "");
                if (valueNode != null)
                    if (valueNode.Value.ToLower() == "yes")
                        checkBoxMenuDebug.Checked = false;
                    else
                        checkBoxMenuDebug.Checked = true;
                else
                    checkBoxMenuDebug.Checked = true;

                valueNode = node.Attributes.GetNamedItem("hideexit", "");
                if (valueNode != null)
                    if (valueNode.Value.ToLower() == "yes")
                        checkBoxMenuExit.Checked = false;
                    else
                        checkBoxMenuExit.Checked = true;
                else
                    checkBoxMenuExit.Checked = true;

                valueNode = node.Attributes.GetNamedItem("hidequality", "");
                if (valueNode != null)
                    if (valueNode.Value.ToLower() == "yes")
                        checkBoxMenuQuality.Checked = false;
                    else
                        checkBoxMenuQuality.Checked = true;
                else
                    checkBoxMenuQuality.Checked = true;

                // The list is cleared and Custom is set from the items found here. Without a
                // contextmenu element, the list is cleared and Custom unchecked below.
                customcontextmenuitems.Clear();
                // Only direct item children are read, in document order, and that order is kept in
                // the list.
                XPathNavigator nav2 = node.CreateNavigator();
                XPathNodeIterator iter2 = nav2.Select("child::item");
                while (iter2.MoveNext())
                {
                    XmlNode itemnode = ((IHasXmlNode)(iter2.Current)).GetNode();
                    CustomContextMenuItem item = new CustomContextMenuItem();
                    // XPathNavigator.GetAttribute returns an empty string when text is absent, so
                    // an unnamed item loads with an empty name.
                    item.name = iter2.Current.GetAttribute("text", "");
                    string script = string.Empty;
                    // The item's own script is loaded from the item element itself, while the two
                    // condition scripts come from its named children.
                    XmlRW.LoadScript(itemnode, ref script);
                    item.script = script;
                    // The condition and icon-condition scripts each start from an empty string
                    // before loading, so one item's script cannot carry over into the next field.
                    XmlNode node2 = XmlRW.FastGetNode(itemnode, "child::itemcondition");
                    script = string.Empty;
                    XmlRW.LoadScript(node2, ref script);
                    item.itemconditionscript = script;
                    XmlNode node3 = XmlRW.FastGetNode(itemnode, "child::iconcondition");
                    script = string.Empty;
                    XmlRW.LoadScript(node3, ref script);
                    item.iconconditionscript = script;
                    // The icon path is read from the item's src attribute.
                    item.iconsrc = XmlRW.GetAString(itemnode, "src");
                    customcontextmenuitems.Add(item);
                }
                // Custom reflects whether at least one item was loaded. Zero items leaves it
                // unchecked.
                if (customcontextmenuitems.Count > 0)
                    checkBoxMenuCustom.Checked = true;
                else
                    checkBoxMenuCustom.Checked = false;
            }
            else
            {
                // With no contextmenu element, all four built-in items are shown, matching the
                // per-attribute defaults above.
                checkBoxMenuFullscreen.Checked = true;
                // These four defaults match what the per-attribute branches give when every hide
                // attribute is missing.
                checkBoxMenuDebug.Checked = true;
                checkBoxMenuExit.Checked = true;
                checkBoxMenuQuality.Checked = true;
                customcontextmenuitems.Clear();
                checkBoxMenuCustom.Checked = false;
            }

            // Enabled states are recomputed once after all values are set, so the final state does
            // not depend on the order in which the handlers above fired.
            UpdateMenus();

            RefreshDataEnd();
        }


        /// <summary>
        /// Writes every option explicitly as yes/no or a value. It creates the display and
        /// contextmenu elements as the last children of the root when they are missing.
        /// </summary>
        public override void CommitData()
        {

            // When ShouldCommit declines, nothing is written and ChangedDoc is not raised.
            if (ShouldCommit() == false) return;
        
            // Nothing is written without a package root.
            if (director == null || director.pck == null || director.pck.Root == null) return;

            XPathNavigator nav = director.pck.Root.CreateNavigator();
            XPathNodeIterator iter = nav.Select("child::display");
            XmlNode node;
            if (iter.MoveNext())
                node = ((IHasXmlNode)(iter.Current)).GetNode();
            else
            {
                // The display element is created on first commit when the document has none.
                node = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "display", "");
                // A new display element is appended after the root's existing children.
                director.pck.Root.AppendChild(node);
            }

            XmlNode newattr;
            // Creating an attribute and passing it to SetNamedItem replaces any existing attribute
            // of the same name, so repeated commits update values in place instead of duplicating
            // them.
            newattr = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "hidecursor", "");
            newattr.Value = (checkBoxHideCursor.Checked ? "yes" : "no");
            node.Attributes.SetNamedItem(newattr);

            newattr = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "hideconsole", "");
            newattr.Value = (checkBoxHideConsole.Checked ? "yes" : "no");
            node.Attributes.SetNamedItem(newattr);

            newattr = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "hidecontext", "");
            // Written negated to match the hidecontext reading in RefreshData.
            newattr.Value = (checkBoxContextMenu.Checked == false ? "yes" : "no");
            node.Attributes.SetNamedItem(newattr);

            newattr = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "maxfps", "");
            // The spinner's float is written with ToString, so a value of 75 is stored as "75".
            newattr.Value = (valueSpinnerMaxFPS.Value).ToString();
            node.Attributes.SetNamedItem(newattr);

            newattr = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "unthrottled", "");
            // Written negated. maxfps is still written when unchecked, so the spinner value is
            // kept while unthrottled.
            newattr.Value = (checkBoxMaxFPS.Checked ? "no" : "yes");
            node.Attributes.SetNamedItem(newattr);

            // With no selection, an existing priority attribute is left untouched instead of being
            // removed.
            if (comboBoxPriority.SelectedItem != null)
            {
                newattr = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "priority", "");
                newattr.Value = (comboBoxPriority.SelectedItem).ToString();
                node.Attributes.SetNamedItem(newattr);
            }

            // These four go through the XmlRW setters, so their text format is the one those
            // helpers use, which is the same one RefreshData reads back.
            XmlRW.SetABool(node, "allowvideo", checkBoxAllowVideo.Checked);

            XmlRW.SetABool(node, "consoleonly", checkBoxConsoleOnly.Checked);

            XmlRW.SetAString(node, "minplayerversion", textBoxMinPlayerVersion.Text);

            XmlRW.SetAString(node, "maxplayerversion", textBoxMaxPlayerVersion.Text);

            XmlRW.SetABool(node, "syncrefresh", checkBoxSyncRefresh.Checked);

            // Indeterminate is stored as the absence of the attribute, not as a third value.
            if (checkBoxMultisampling.CheckState == CheckState.Indeterminate)
            {
                XmlRW.ARemove(node, "multisampling");
            }
            else
            {
                XmlRW.SetABool(node, "multisampling", checkBoxMultisampling.CheckState == CheckState.Checked);
            }

            if (checkBoxAppTitle.Checked)
            {
                newattr = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "title", "");
                newattr.Value = textBoxAppTitle.Text;
                node.Attributes.SetNamedItem(newattr);
            }
            else
            {
                // XmlNamedNodeMap.RemoveNamedItem returns null when title is already absent, so
                // this needs no existence check.
                node.Attributes.RemoveNamedItem("title");
            }

            // Stored through the install options on the root, matching the read in RefreshData.
            XmlRW.SetInstallOptions(director.pck.Root, checkBoxScreensaver.Checked);

            // This is looked up again under the same root navigator after the display work, which
            // may have appended a display element but never a contextmenu one.
            iter = nav.Select("child::contextmenu");
            if (iter.MoveNext())
                node = ((IHasXmlNode)(iter.Current)).GetNode();
            else
            {
                // The contextmenu element is created on first commit when absent, so the hide
                // attributes below always have a target.
                node = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "contextmenu", "");
                director.pck.Root.AppendChild(node);
            }

            // Matching item nodes are collected first and removed afterwards. Removing them while
            // the XPath iterator is still walking the live DOM would disturb the iteration. Every
            // commit rebuilds the item list from scratch.
            XPathNavigator nav2 = node.CreateNavigator();
            XPathNodeIterator iter2 = nav2.Select("child::item");
            ArrayList removelist = new ArrayList();
            while (iter2.MoveNext())
            {
                XmlNode itemnode = ((IHasXmlNode)(iter2.Current)).GetNode();
                removelist.Add(itemnode);
            }
            foreach (XmlNode itemnode in removelist)
            {
                // Each node is removed from its own parent, which here is the contextmenu element.
                itemnode.ParentNode.RemoveChild(itemnode);
            }

            // The hide flags are written even while the context menu itself is hidden, so the
            // per-item choices survive toggling the main box.
            newattr = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "hidefullscreen", "");
            newattr.Value = (checkBoxMenuFullscreen.Checked == false ? "yes" : "no");
            node.Attributes.SetNamedItem(newattr);

            newattr = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "hidedebug", "");
            newattr.Value = (checkBoxMenuDebug.Checked == false ? "yes" : "no");
            node.Attributes.SetNamedItem(newattr);

            newattr = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "hideexit", "");
            newattr.Value = (checkBoxMenuExit.Checked == false ? "yes" : "no");
            node.Attributes.SetNamedItem(newattr);

            newattr = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "hidequality", "");
            newattr.Value = (checkBoxMenuQuality.Checked == false ? "yes" : "no");
            node.Attributes.SetNamedItem(newattr);

            // Unchecking Custom clears the working list itself, not only the output. The items are
            // gone from this panel after the commit.
            if (checkBoxMenuCustom.Checked == false)
                customcontextmenuitems.Clear();

            // Items are appended in list order, so the order from the configure dialog becomes the
            // document order that RefreshData reads back.
            foreach (CustomContextMenuItem cmitem in customcontextmenuitems)
            {
                // Each item carries its name as the text attribute, its script on the item itself,
                // condition scripts in itemcondition and iconcondition children, and its icon in
                // src. This is the same layout RefreshData reads.
                XmlNode newnode = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "item", "");
                // A null or empty name is written as the text attribute value unchanged.
                XmlNode newattr2 = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "text", "");
                newattr2.Value = cmitem.name; newnode.Attributes.SetNamedItem(newattr2);
                // The item is attached to contextmenu before its script is saved, and its
                // condition children are saved first and then attached.
                node.AppendChild(newnode);
                XmlRW.SaveScript(newnode, cmitem.script);

                XmlNode newnode2 = director.pck.Root.OwnerDocument.CreateElement("itemcondition");
                XmlRW.SaveScript(newnode2, cmitem.itemconditionscript);
                newnode.AppendChild(newnode2);

                newnode2 = director.pck.Root.OwnerDocument.CreateElement("iconcondition");
                XmlRW.SaveScript(newnode2, cmitem.iconconditionscript);
                newnode.AppendChild(newnode2);

                // The icon path goes to src through the same helper that RefreshData's GetAString
                // reads.
                XmlRW.SetAString(newnode, "src", cmitem.iconsrc);
            }


            // One ChangedDoc call covers every attribute and item written above. It runs only on
            // the path that passed ShouldCommit and the root checks.
            director.ChangedDoc("Set Options Document Properties");
        }

        /// <summary>
        /// Recomputes enabled states only and never touches the document. It is safe to call from
        /// every handler and after a refresh.
        /// </summary>
        private void UpdateMenus()
        {
            // The text stays intact while disabled. Only its commit depends on the checkbox.
            textBoxAppTitle.Enabled = checkBoxAppTitle.Checked;

			// Disabling the panel also disables the Configure button inside it, whatever its own
			// Enabled value is.
			if (checkBoxContextMenu.Checked)
            {
                // In the else branch, Configure keeps its last Enabled value. The disabled panel
                // is what blocks it until the context menu is checked again.
                panelContextMenu.Enabled = true;
                // Configure is usable only while both the context menu and Custom are checked.
                if (checkBoxMenuCustom.Checked)
                    buttonMenuConfigure.Enabled = true;
                else
                    buttonMenuConfigure.Enabled = false;
            }
            else
                panelContextMenu.Enabled = false;
        }

        private void checkBoxMultisampling_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxConsoleOnly_CheckedChanged(object sender, EventArgs e)
        {
			// Stored as consoleonly with the same sense as the box.
			this.Changed(true);
			UpdateMenus();
		}

        private void groupBox5_Enter(object sender, EventArgs e)
        {

        }

        private void textBoxMinPlayerVersion_TextChanged(object sender, EventArgs e)
        {
            // The text is written verbatim to minplayerversion on commit, and no version format is
            // checked here.
            this.Changed(true);
            UpdateMenus();
        }

        /// <summary>
        /// This listens to CheckStateChanged because Checked is true for both Checked and
        /// Indeterminate. A move between those two states would not raise CheckedChanged, so the
        /// tri-state change would go unmarked.
        /// </summary>
        private void checkBoxMultisampling_CheckStateChanged(object sender, EventArgs e)
        {
            this.Changed(true);
            UpdateMenus();        
        }

        private void checkBoxAllowVideo_CheckedChanged(object sender, EventArgs e)
        {
            // The designer makes this box three-state, but only its Checked value is read and
            // written, so Indeterminate is saved the same as Checked.
            this.Changed(true);
            UpdateMenus();
        }

        private void textBoxMaxPlayerVersion_TextChanged(object sender, EventArgs e)
        {
            // The text is written verbatim to maxplayerversion on commit.
            this.Changed(true);
            UpdateMenus();
        }
    }
}
