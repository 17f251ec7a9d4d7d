/*
 * Collects settings for rendering the director's document into numbered image files, then hands
 * them to the player through a config file. Load layers built-in defaults, per-user registry
 * values and a buildsequence element stored in the document, and it holds back the preview refresh
 * until all three are in place. Each control change then refreshes the sample file names, the
 * total frame count and the resize panel. Build saves the registry values, writes
 * preview.dxstudioconfig into the cache folder pointing at a prepared preview of the document,
 * launches the player and closes. A separate button stores the settings in the document instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.Drawing.Imaging;
using DXStudio.Gadgets;

namespace DXStudio
{
	/// <summary>
	/// This form configures and launches the rendering of a director as a sequence of image files.
	/// </summary>
	public class BuildImageSequenceForm : System.Windows.Forms.Form
	{
		// members
		private DirectorForm				director;
		/// <summary>
		/// True while the load handler fills controls, so the change handlers skip their refresh.
		/// </summary>
		private bool						systemchanging;

		#region Designer generate member variables

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxOutputFolder;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private DevComponents.DotNetBar.ButtonX buttonBrowse;
		private System.Windows.Forms.TextBox textBoxPrefix;
		private System.Windows.Forms.Label label2;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerStart;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerDuration;
		private System.Windows.Forms.Label label5;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerFPS;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerStartIndex;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerPlaces;
		private System.Windows.Forms.TextBox textBoxSampleFilenames;
		private System.Windows.Forms.Label label8;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox textBoxTotal;
		private System.Windows.Forms.CheckBox checkBoxResize;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerResizeWidth;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerResizeHeight;
		private System.Windows.Forms.Panel panelResize;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox comboBoxFormat;
		private System.Windows.Forms.TextBox textBoxDocSize;
		private System.Windows.Forms.Label label13;
		private DevComponents.DotNetBar.ButtonX buttonStoreDocument;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

		#endregion

		/// <summary>
		/// Creates a BuildImageSequenceForm to allow a director to be run, and output captured.
		/// </summary>
		/// <param name="thisdirector">the DirectorForm document to run</param>
		public BuildImageSequenceForm(DirectorForm thisdirector)
		{
			InitializeComponent();
			// The director must be set before Load runs, since Load reads its DocumentSize and its
			// document root.
			this.director = thisdirector;
		}

		private void LoadRegistry()
		{
			// CreateSubKey opens the key or creates it empty. On first use every value below is
			// null and the defaults stay.
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Zenrerix\DX Studio\Editor\BuildImageSequence");

			if (key.GetValue("Folder") != null)
			{
				this.textBoxOutputFolder.Text = key.GetValue("Folder").ToString();
			}

			if (key.GetValue("Prefix") != null)
			{
				this.textBoxPrefix.Text = key.GetValue("Prefix").ToString();
			}
			if (key.GetValue("Start") != null)
			{
				// Numbers come back from the registry as text and are parsed with
				// XmlRW.ParseFloat, because the spinners hold floats.
				this.valueSpinnerStart.Value = XmlRW.ParseFloat(key.GetValue("Start").ToString());
			}
			if (key.GetValue("Duration") != null)
			{
				this.valueSpinnerDuration.Value = XmlRW.ParseFloat(key.GetValue("Duration").ToString());
			}
			if (key.GetValue("FPS") != null)
			{
				this.valueSpinnerFPS.Value = XmlRW.ParseFloat(key.GetValue("FPS").ToString());
			}
			if (key.GetValue("StartIndex") != null)
			{
				this.valueSpinnerStartIndex.Value = XmlRW.ParseFloat(key.GetValue("StartIndex").ToString());
			}
			if (key.GetValue("Places") != null)
			{
				this.valueSpinnerPlaces.Value = XmlRW.ParseFloat(key.GetValue("Places").ToString());
			}
			if (key.GetValue("Format") != null)
			{
				this.comboBoxFormat.SelectedItem = key.GetValue("Format").ToString();
			}
			if (key.GetValue("Resize") != null)
			{
				// SaveRegistry stores the bool as its ToString text, which bool.Parse reads back.
				this.checkBoxResize.Checked = bool.Parse(key.GetValue("Resize").ToString());
			}
			if (key.GetValue("Width") != null)
			{
				this.valueSpinnerResizeWidth.Value = XmlRW.ParseFloat(key.GetValue("Width").ToString());
			}
			if (key.GetValue("Height") != null)
			{
				this.valueSpinnerResizeHeight.Value = XmlRW.ParseFloat(key.GetValue("Height").ToString());
			}
		}

		/// <summary>
		/// Called only from Build, so settings changed and then cancelled are not remembered for
		/// the next session.
		/// </summary>
		private void SaveRegistry()
		{
			// Same key path as LoadRegistry; both must change together.
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Zenrerix\DX Studio\Editor\BuildImageSequence");
			key.SetValue("Folder", this.textBoxOutputFolder.Text);
			key.SetValue("Prefix", this.textBoxPrefix.Text);
			// SetValue stores these float values as registry strings, which is why LoadRegistry
			// parses text back into numbers.
			key.SetValue("Start", this.valueSpinnerStart.Value);
			key.SetValue("Duration", this.valueSpinnerDuration.Value);
			key.SetValue("FPS", this.valueSpinnerFPS.Value);
			key.SetValue("StartIndex", this.valueSpinnerStartIndex.Value);
			key.SetValue("Places", this.valueSpinnerPlaces.Value);
			key.SetValue("Format", this.comboBoxFormat.SelectedItem.ToString());
			key.SetValue("Resize", this.checkBoxResize.Checked);
			key.SetValue("Width", this.valueSpinnerResizeWidth.Value);
			key.SetValue("Height", this.valueSpinnerResizeHeight.Value);
		}

		/// <summary>
		/// Only the first buildsequence element anywhere under the root is read. If there is none,
		/// the registry and default values are left as they are.
		/// </summary>
		private void LoadXmlSettings()
		{
			XmlNode root = director.pck.Root;

			XPathNavigator rootStudio = root.CreateNavigator();
			
			XmlNode options;
			XPathNodeIterator iterator = rootStudio.Select("descendant::buildsequence");
			// Unlike the registry, once the element exists every control below is assigned from
			// it, whether or not that property was stored.
			if (iterator.MoveNext())
			{
				options = ((IHasXmlNode)iterator.Current).GetNode();
				string strvalue = string.Empty;
				float fltvalue = 0f;
				bool blnvalue = false;

				// folder
				XmlRW.GetStringProperty(options, "folder", ref strvalue);
				this.textBoxOutputFolder.Text = strvalue;
				// start
				XmlRW.GetFloatProperty(options, "start", ref fltvalue);
				this.valueSpinnerStart.Value = fltvalue;
				// duration
				XmlRW.GetFloatProperty(options, "duration", ref fltvalue);
				this.valueSpinnerDuration.Value = fltvalue;
				// fps
				XmlRW.GetFloatProperty(options, "fps", ref fltvalue);
				this.valueSpinnerFPS.Value = fltvalue;
				// format
				XmlRW.GetStringProperty(options, "format", ref strvalue);
				this.comboBoxFormat.SelectedItem = strvalue;
				// resize
				XmlRW.GetBooleanProperty(options, "resize", ref blnvalue);
				this.checkBoxResize.Checked = blnvalue;
				// width
				XmlRW.GetFloatProperty(options, "width", ref fltvalue);
				this.valueSpinnerResizeWidth.Value = fltvalue;
				// height
				XmlRW.GetFloatProperty(options, "height", ref fltvalue);
				this.valueSpinnerResizeHeight.Value = fltvalue;
				// prefix
				XmlRW.GetStringProperty(options, "prefix", ref strvalue);
				this.textBoxPrefix.Text = strvalue;
				// startindex
				XmlRW.GetFloatProperty(options, "startindex", ref fltvalue);
				this.valueSpinnerStartIndex.Value = fltvalue;
				// places
				XmlRW.GetFloatProperty(options, "places", ref fltvalue);
				this.valueSpinnerPlaces.Value = fltvalue;
			}

		}

		/// <summary>
		/// Writes every setting, including width and height while resizing is off, whereas the
		/// config built by Build leaves those two out.
		/// </summary>
		private void SaveXmlSettings()
		{
			XmlNode root = director.pck.Root;
			XPathNavigator rootStudio = root.CreateNavigator();
			XmlNode options;

			// Reuses the first buildsequence element anywhere in the document, the same one
			// LoadXmlSettings reads.
			XPathNodeIterator iterator = rootStudio.Select("descendant::buildsequence");
			if (iterator.MoveNext())
			{
				options = ((IHasXmlNode)iterator.Current).GetNode();
			} 
			else 
			{
				// Created in the root's own document with no namespace, so a later LoadXmlSettings
				// finds it by name.
				XmlNode newnode = root.OwnerDocument.CreateNode(XmlNodeType.Element, "buildsequence", "");
				root.AppendChild(newnode);
				options = newnode;
			}
			// folder
			XmlRW.SetStringProperty(options, "folder",this.textBoxOutputFolder.Text);
			// start
			XmlRW.SetFloatProperty(options, "start", this.valueSpinnerStart.Value);
			// duration
			XmlRW.SetFloatProperty(options, "duration", this.valueSpinnerDuration.Value);
			// fps
			XmlRW.SetFloatProperty(options, "fps", this.valueSpinnerFPS.Value);
			// format
			XmlRW.SetStringProperty(options, "format", this.comboBoxFormat.SelectedItem.ToString());
			// resize
			XmlRW.SetBooleanProperty(options, "resize", this.checkBoxResize.Checked);
			// width
			XmlRW.SetFloatProperty(options, "width", this.valueSpinnerResizeWidth.Value);
			// height
			XmlRW.SetFloatProperty(options, "height", this.valueSpinnerResizeHeight.Value);
			// prefix
			XmlRW.SetStringProperty(options, "prefix", this.textBoxPrefix.Text);
			// startindex
			XmlRW.SetFloatProperty(options, "startindex", this.valueSpinnerStartIndex.Value);
			// places
			XmlRW.SetFloatProperty(options, "places", this.valueSpinnerPlaces.Value);

			// Marks the document as changed so the stored settings are kept when the document is
			// saved.
			director.ChangedDoc("Store Build Sequence Settings");
		}

		private void UpdateMenus()
		{
			// Called from every control's change handler; does nothing while the form is loading.
			if (systemchanging) 
				return;
			// With prefix img, Places 4, StartIndex 0 and the first format selected, this shows
			// img0000.BMP, img0001.BMP, img0002.BMP.
			this.textBoxSampleFilenames.Text = this.GenSample(0) +", " + this.GenSample(1) + ", " + this.GenSample(2);
			// The resize spinners can only be edited while Resize is checked, but their values are
			// kept either way.
			if (this.checkBoxResize.Checked)
			{
				this.panelResize.Enabled = true;
			} 
			else 
			{
				this.panelResize.Enabled = false;
			}
			// Duration times FPS is cut toward zero: 5 seconds at 10 fps gives 50, and 2.5 seconds
			// at 3 fps gives 7.5, shown as 7.
			this.textBoxTotal.Text = ((int)(this.valueSpinnerDuration.Value * this.valueSpinnerFPS.Value)).ToString();
		}

		private string GenSample(int index)
		{
			// Sample numbers start at StartIndex, so sample 0 is the first file written.
			index += (int)this.valueSpinnerStartIndex.Value;
			string output = string.Empty;
			// The spinner limits Places to 1 through 5, so the format gets one to five zeros.
			for (int i = 0; i < (int)this.valueSpinnerPlaces.Value; i++ )
				output = output + "0";
			// Places becomes a custom numeric format of that many zeros. With prefix "img", Places
			// 4, StartIndex 7 and index 1 the result is "{0:0000}" giving "img0008.PNG". Longer
			// numbers are never cut, so 12345 stays five digits. The extension is the format list
			// text as it stands.
			output = this.textBoxPrefix.Text + string.Format("{0:" + output + "}", index ) +"." + this.comboBoxFormat.SelectedItem.ToString();
			return output;
		}

		private void BuildImageSequence_Load(object sender, System.EventArgs e)
		{
			// Every control set below raises its changed event. This flag stops UpdateMenus from
			// running on half-loaded state until the single refresh at the end.
			this.systemchanging = true;
			// Selects the first format so SelectedItem is never null when GenSample, SaveRegistry
			// or the config builder call ToString on it.
			this.comboBoxFormat.SelectedIndex = 0;
			this.textBoxPrefix.Text = "img";
			this.valueSpinnerFPS.Value = 10;
			this.valueSpinnerDuration.Value = 5;
			this.valueSpinnerResizeWidth.Value = 200;
			this.valueSpinnerResizeHeight.Value = 150;
			// Shown for reference only. The document size is not written into the config.
			System.Drawing.Size docsize = this.director.DocumentSize;
			this.textBoxDocSize.Text = docsize.Width.ToString() + "x" + docsize.Height.ToString();
			// Order matters: built-in defaults first, then per-user registry values, then settings
			// stored in the document. Each later source overrides only the values it holds.
			LoadRegistry();
			LoadXmlSettings();
			// Cleared before the refresh, otherwise UpdateMenus would return at once.
			this.systemchanging = false;
			UpdateMenus();
		}

		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			// Cancelling the folder dialog keeps the folder already shown.
			if (this.folderBrowserDialog1.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			this.textBoxOutputFolder.Text = this.folderBrowserDialog1.SelectedPath;
		}

		/// <summary>
		/// This and the change handlers below only refresh the derived display. None of them stores
		/// settings anywhere.
		/// </summary>
		private void valueSpinnerStart_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		private void textBoxPrefix_TextChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		private void valueSpinnerPlaces_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		private void valueSpinnerStartIndex_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		private void comboBoxFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		private void valueSpinnerDuration_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		private void valueSpinnerFPS_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		private void checkBoxResize_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		private void valueSpinnerResizeWidth_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		private void valueSpinnerResizeHeight_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateMenus();
		}

		/// <summary>
		/// Only the folder needs checking here, since every numeric value is already bounded by its
		/// spinner's range.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The output folder box is read-only, so it is only filled by Browse or from stored
			// settings.
			if (this.textBoxOutputFolder.Text.Length == 0)
			{
				Utils.ShowMessageBox("You must specify an output folder.", "Output Folder Missing", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			// Saved before the config is written and the player is launched, so the per-user
			// settings persist even if those steps fail.
			SaveRegistry();

			// start building config
			string documentpath = DXStudioRootForm.Instance.PreparePreview();
			// Text values are escaped for XML attributes. The format needs no escaping because it
			// always comes from the fixed list.
			string config = 
				  "<dxstudioconfig version=\"1.0\">\r\n"
				+ "\t<document value=\"" + System.Security.SecurityElement.Escape(documentpath) +"\"/>\r\n"
				+ "\t<buildsequence>\r\n"
				+ "\t\t<folder value=\"" + System.Security.SecurityElement.Escape(this.textBoxOutputFolder.Text) + "\"/>\r\n"
				+ "\t\t<prefix value=\"" + System.Security.SecurityElement.Escape(this.textBoxPrefix.Text) + "\"/>\r\n" 
				+ "\t\t<places value=\"" + this.valueSpinnerPlaces.Value.ToString() + "\"/>\r\n" 
				+ "\t\t<startindex value=\"" + this.valueSpinnerStartIndex.Value.ToString() + "\"/>\r\n"
				+ "\t\t<start value=\"" + this.valueSpinnerStart.Value.ToString() + "\"/>\r\n" 
				+ "\t\t<duration value=\"" + this.valueSpinnerDuration.Value.ToString() + "\"/>\r\n" 
				+ "\t\t<fps value=\"" + this.valueSpinnerFPS.Value.ToString() + "\"/>\r\n" 
				+ "\t\t<format value=\"" + this.comboBoxFormat.SelectedItem.ToString() + "\"/>\r\n";
			// Width and height are written only when resizing is on. Otherwise neither element
			// appears in the config.
			if (this.checkBoxResize.Checked)
			{
				config = config + "\t\t<width value=\"" + this.valueSpinnerResizeWidth.Value.ToString() + "\"/>\r\n" 
								 + "\t\t<height value=\"" + this.valueSpinnerResizeHeight.Value.ToString() + "\"/>\r\n";
			}
			config = config + "\t</buildsequence>\r\n"
				+ "</dxstudioconfig>\r\n";

			// write out file to cache
			string configpath = System.IO.Path.Combine(DXStudioRootForm.Instance.cachepath, "preview.dxstudioconfig");
			// FileMode.Create overwrites the config from any earlier preview.
			System.IO.FileStream fs = System.IO.File.Open(configpath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
			System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
			sw.Write(config);
			// Closed before launch so the whole config is on disk when the player opens it.
			sw.Close();
			fs.Close();

			// launch the process
			DXStudioRootForm.Instance.DoLaunchPreview(configpath, false);

			// OK is only set after the player has been launched; Cancel closes through the
			// button's own DialogResult.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Stores the settings in the document without building. The dialog stays open and the
		/// registry is not updated.
		/// </summary>
		private void buttonStoreDocument_Click(object sender, System.EventArgs e)
		{
			SaveXmlSettings();
			Utils.ShowMessageBox("Settings have been saved in document.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		#region Designer generated code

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
		
		/// <summary>
		/// Designer layout. The spinner ranges bound every value: FPS 1 to 100, Places 1 to 5,
		/// start index 0 to 99999, resize width and height 1 to 4096, and start and duration 0 to
		/// 9999 with three decimals. The format list is fixed. Build has no DialogResult, so it
		/// closes only through its handler, while Cancel closes through its DialogResult.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxOutputFolder = new System.Windows.Forms.TextBox();
			this.textBoxPrefix = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonBrowse = new DevComponents.DotNetBar.ButtonX();
			this.label3 = new System.Windows.Forms.Label();
			this.valueSpinnerStart = new DXStudio.Gadgets.ValueSpinnerControl();
			this.label4 = new System.Windows.Forms.Label();
			this.valueSpinnerDuration = new DXStudio.Gadgets.ValueSpinnerControl();
			this.label5 = new System.Windows.Forms.Label();
			this.valueSpinnerFPS = new DXStudio.Gadgets.ValueSpinnerControl();
			this.valueSpinnerStartIndex = new DXStudio.Gadgets.ValueSpinnerControl();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.valueSpinnerPlaces = new DXStudio.Gadgets.ValueSpinnerControl();
			this.textBoxSampleFilenames = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.label9 = new System.Windows.Forms.Label();
			this.textBoxTotal = new System.Windows.Forms.TextBox();
			this.checkBoxResize = new System.Windows.Forms.CheckBox();
			this.valueSpinnerResizeWidth = new DXStudio.Gadgets.ValueSpinnerControl();
			this.valueSpinnerResizeHeight = new DXStudio.Gadgets.ValueSpinnerControl();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.panelResize = new System.Windows.Forms.Panel();
			this.label12 = new System.Windows.Forms.Label();
			this.comboBoxFormat = new System.Windows.Forms.ComboBox();
			this.textBoxDocSize = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.buttonStoreDocument = new DevComponents.DotNetBar.ButtonX();
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.panelResize.SuspendLayout();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(13, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(74, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Output Folder:";
			// 
			// textBoxOutputFolder
			// 
			this.textBoxOutputFolder.Location = new System.Drawing.Point(16, 32);
			this.textBoxOutputFolder.Name = "textBoxOutputFolder";
			this.textBoxOutputFolder.ReadOnly = true;
			this.textBoxOutputFolder.Size = new System.Drawing.Size(320, 20);
			this.textBoxOutputFolder.TabIndex = 1;
			this.textBoxOutputFolder.TabStop = false;
			// 
			// textBoxPrefix
			// 
			this.textBoxPrefix.Location = new System.Drawing.Point(16, 80);
			this.textBoxPrefix.Name = "textBoxPrefix";
			this.textBoxPrefix.Size = new System.Drawing.Size(192, 20);
			this.textBoxPrefix.TabIndex = 4;
			this.textBoxPrefix.TextChanged += new System.EventHandler(this.textBoxPrefix_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(13, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Filename prefix:";
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonBrowse.Location = new System.Drawing.Point(347, 31);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
			this.buttonBrowse.TabIndex = 2;
			this.buttonBrowse.Text = "Browse";
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(13, 152);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(58, 13);
			this.label3.TabIndex = 13;
			this.label3.Text = "Start Time:";
			// 
			// valueSpinnerStart
			// 
			this.valueSpinnerStart.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerStart.DecimalPlaces = 3;
			this.valueSpinnerStart.IgnoreDecimalPlaces = 3;
			this.valueSpinnerStart.Location = new System.Drawing.Point(16, 168);
			this.valueSpinnerStart.Max = 9999F;
			this.valueSpinnerStart.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerStart.Min = 0F;
			this.valueSpinnerStart.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerStart.Name = "valueSpinnerStart";
			this.valueSpinnerStart.Size = new System.Drawing.Size(72, 20);
			this.valueSpinnerStart.TabIndex = 14;
			this.valueSpinnerStart.UseChanging = false;
			this.valueSpinnerStart.Value = 0F;
			this.valueSpinnerStart.ValueChanged += new System.EventHandler(this.valueSpinnerStart_ValueChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(117, 152);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(50, 13);
			this.label4.TabIndex = 15;
			this.label4.Text = "Duration:";
			// 
			// valueSpinnerDuration
			// 
			this.valueSpinnerDuration.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerDuration.DecimalPlaces = 3;
			this.valueSpinnerDuration.IgnoreDecimalPlaces = 3;
			this.valueSpinnerDuration.Location = new System.Drawing.Point(120, 168);
			this.valueSpinnerDuration.Max = 9999F;
			this.valueSpinnerDuration.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerDuration.Min = 0F;
			this.valueSpinnerDuration.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerDuration.Name = "valueSpinnerDuration";
			this.valueSpinnerDuration.Size = new System.Drawing.Size(72, 20);
			this.valueSpinnerDuration.TabIndex = 16;
			this.valueSpinnerDuration.UseChanging = false;
			this.valueSpinnerDuration.Value = 0F;
			this.valueSpinnerDuration.ValueChanged += new System.EventHandler(this.valueSpinnerDuration_ValueChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(221, 152);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(103, 13);
			this.label5.TabIndex = 17;
			this.label5.Text = "Frames Per Second:";
			// 
			// valueSpinnerFPS
			// 
			this.valueSpinnerFPS.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerFPS.DecimalPlaces = 0;
			this.valueSpinnerFPS.IgnoreDecimalPlaces = 0;
			this.valueSpinnerFPS.Location = new System.Drawing.Point(224, 168);
			this.valueSpinnerFPS.Max = 100F;
			this.valueSpinnerFPS.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerFPS.Min = 1F;
			this.valueSpinnerFPS.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerFPS.Name = "valueSpinnerFPS";
			this.valueSpinnerFPS.Size = new System.Drawing.Size(72, 20);
			this.valueSpinnerFPS.TabIndex = 18;
			this.valueSpinnerFPS.UseChanging = false;
			this.valueSpinnerFPS.Value = 10F;
			this.valueSpinnerFPS.ValueChanged += new System.EventHandler(this.valueSpinnerFPS_ValueChanged);
			// 
			// valueSpinnerStartIndex
			// 
			this.valueSpinnerStartIndex.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerStartIndex.DecimalPlaces = 0;
			this.valueSpinnerStartIndex.IgnoreDecimalPlaces = 0;
			this.valueSpinnerStartIndex.Location = new System.Drawing.Point(344, 80);
			this.valueSpinnerStartIndex.Max = 99999F;
			this.valueSpinnerStartIndex.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerStartIndex.Min = 0F;
			this.valueSpinnerStartIndex.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerStartIndex.Name = "valueSpinnerStartIndex";
			this.valueSpinnerStartIndex.Size = new System.Drawing.Size(72, 20);
			this.valueSpinnerStartIndex.TabIndex = 8;
			this.valueSpinnerStartIndex.UseChanging = false;
			this.valueSpinnerStartIndex.Value = 0F;
			this.valueSpinnerStartIndex.ValueChanged += new System.EventHandler(this.valueSpinnerStartIndex_ValueChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(341, 64);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(61, 13);
			this.label6.TabIndex = 7;
			this.label6.Text = "Start Index:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(237, 64);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(92, 13);
			this.label7.TabIndex = 5;
			this.label7.Text = "Numerical Places:";
			// 
			// valueSpinnerPlaces
			// 
			this.valueSpinnerPlaces.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerPlaces.DecimalPlaces = 0;
			this.valueSpinnerPlaces.IgnoreDecimalPlaces = 0;
			this.valueSpinnerPlaces.Location = new System.Drawing.Point(240, 80);
			this.valueSpinnerPlaces.Max = 5F;
			this.valueSpinnerPlaces.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerPlaces.Min = 1F;
			this.valueSpinnerPlaces.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerPlaces.Name = "valueSpinnerPlaces";
			this.valueSpinnerPlaces.Size = new System.Drawing.Size(72, 20);
			this.valueSpinnerPlaces.TabIndex = 6;
			this.valueSpinnerPlaces.UseChanging = false;
			this.valueSpinnerPlaces.Value = 4F;
			this.valueSpinnerPlaces.ValueChanged += new System.EventHandler(this.valueSpinnerPlaces_ValueChanged);
			// 
			// textBoxSampleFilenames
			// 
			this.textBoxSampleFilenames.Location = new System.Drawing.Point(16, 120);
			this.textBoxSampleFilenames.Name = "textBoxSampleFilenames";
			this.textBoxSampleFilenames.ReadOnly = true;
			this.textBoxSampleFilenames.Size = new System.Drawing.Size(296, 20);
			this.textBoxSampleFilenames.TabIndex = 10;
			this.textBoxSampleFilenames.TabStop = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Location = new System.Drawing.Point(13, 104);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(95, 13);
			this.label8.TabIndex = 9;
			this.label8.Text = "Sample Filenames:";
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonOK.Location = new System.Drawing.Point(266, 269);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 30;
			this.buttonOK.Text = "Build";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(347, 269);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 31;
			this.buttonCancel.Text = "Cancel";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(341, 152);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(58, 13);
			this.label9.TabIndex = 19;
			this.label9.Text = "Total Files:";
			// 
			// textBoxTotal
			// 
			this.textBoxTotal.Location = new System.Drawing.Point(344, 168);
			this.textBoxTotal.Name = "textBoxTotal";
			this.textBoxTotal.ReadOnly = true;
			this.textBoxTotal.Size = new System.Drawing.Size(72, 20);
			this.textBoxTotal.TabIndex = 20;
			this.textBoxTotal.TabStop = false;
			// 
			// checkBoxResize
			// 
			this.checkBoxResize.AutoSize = true;
			this.checkBoxResize.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxResize.Location = new System.Drawing.Point(16, 208);
			this.checkBoxResize.Name = "checkBoxResize";
			this.checkBoxResize.Size = new System.Drawing.Size(95, 17);
			this.checkBoxResize.TabIndex = 21;
			this.checkBoxResize.Text = "Resize Images";
			this.checkBoxResize.UseVisualStyleBackColor = false;
			this.checkBoxResize.CheckedChanged += new System.EventHandler(this.checkBoxResize_CheckedChanged);
			// 
			// valueSpinnerResizeWidth
			// 
			this.valueSpinnerResizeWidth.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerResizeWidth.DecimalPlaces = 0;
			this.valueSpinnerResizeWidth.IgnoreDecimalPlaces = 0;
			this.valueSpinnerResizeWidth.Location = new System.Drawing.Point(0, 16);
			this.valueSpinnerResizeWidth.Max = 4096F;
			this.valueSpinnerResizeWidth.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerResizeWidth.Min = 1F;
			this.valueSpinnerResizeWidth.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerResizeWidth.Name = "valueSpinnerResizeWidth";
			this.valueSpinnerResizeWidth.Size = new System.Drawing.Size(72, 20);
			this.valueSpinnerResizeWidth.TabIndex = 24;
			this.valueSpinnerResizeWidth.UseChanging = false;
			this.valueSpinnerResizeWidth.Value = 1F;
			this.valueSpinnerResizeWidth.ValueChanged += new System.EventHandler(this.valueSpinnerResizeWidth_ValueChanged);
			// 
			// valueSpinnerResizeHeight
			// 
			this.valueSpinnerResizeHeight.BackColor = System.Drawing.Color.Transparent;
			this.valueSpinnerResizeHeight.DecimalPlaces = 0;
			this.valueSpinnerResizeHeight.IgnoreDecimalPlaces = 0;
			this.valueSpinnerResizeHeight.Location = new System.Drawing.Point(104, 16);
			this.valueSpinnerResizeHeight.Max = 4096F;
			this.valueSpinnerResizeHeight.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerResizeHeight.Min = 1F;
			this.valueSpinnerResizeHeight.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerResizeHeight.Name = "valueSpinnerResizeHeight";
			this.valueSpinnerResizeHeight.Size = new System.Drawing.Size(72, 20);
			this.valueSpinnerResizeHeight.TabIndex = 26;
			this.valueSpinnerResizeHeight.UseChanging = false;
			this.valueSpinnerResizeHeight.Value = 1F;
			this.valueSpinnerResizeHeight.ValueChanged += new System.EventHandler(this.valueSpinnerResizeHeight_ValueChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(-3, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(38, 13);
			this.label10.TabIndex = 23;
			this.label10.Text = "Width:";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(101, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(41, 13);
			this.label11.TabIndex = 25;
			this.label11.Text = "Height:";
			// 
			// panelResize
			// 
			this.panelResize.BackColor = System.Drawing.Color.Transparent;
			this.panelResize.Controls.Add(this.label10);
			this.panelResize.Controls.Add(this.valueSpinnerResizeWidth);
			this.panelResize.Controls.Add(this.label11);
			this.panelResize.Controls.Add(this.valueSpinnerResizeHeight);
			this.panelResize.Location = new System.Drawing.Point(120, 208);
			this.panelResize.Name = "panelResize";
			this.panelResize.Size = new System.Drawing.Size(176, 40);
			this.panelResize.TabIndex = 22;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Location = new System.Drawing.Point(341, 104);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(42, 13);
			this.label12.TabIndex = 11;
			this.label12.Text = "Format:";
			// 
			// comboBoxFormat
			// 
			this.comboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFormat.Items.AddRange(new object[] {
															"BMP",
															"DDS",
															"DIB",
															"HDR",
															"JPG",
															"PFM",
															"PNG",
															"PPM",
															"TGA"});
			this.comboBoxFormat.Location = new System.Drawing.Point(344, 120);
			this.comboBoxFormat.Name = "comboBoxFormat";
			this.comboBoxFormat.Size = new System.Drawing.Size(72, 21);
			this.comboBoxFormat.TabIndex = 12;
			this.comboBoxFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxFormat_SelectedIndexChanged);
			// 
			// textBoxDocSize
			// 
			this.textBoxDocSize.Location = new System.Drawing.Point(328, 224);
			this.textBoxDocSize.Name = "textBoxDocSize";
			this.textBoxDocSize.ReadOnly = true;
			this.textBoxDocSize.Size = new System.Drawing.Size(88, 20);
			this.textBoxDocSize.TabIndex = 28;
			this.textBoxDocSize.TabStop = false;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Location = new System.Drawing.Point(325, 208);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(82, 13);
			this.label13.TabIndex = 27;
			this.label13.Text = "Document Size:";
			// 
			// buttonStoreDocument
			// 
			this.buttonStoreDocument.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonStoreDocument.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonStoreDocument.Location = new System.Drawing.Point(12, 269);
			this.buttonStoreDocument.Name = "buttonStoreDocument";
			this.buttonStoreDocument.Size = new System.Drawing.Size(224, 23);
			this.buttonStoreDocument.TabIndex = 29;
			this.buttonStoreDocument.Text = "Store Current Settings In Document";
			this.buttonStoreDocument.Click += new System.EventHandler(this.buttonStoreDocument_Click);
			// 
			// panelEx1
			// 
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelEx1.Controls.Add(this.label1);
			this.panelEx1.Controls.Add(this.textBoxOutputFolder);
			this.panelEx1.Controls.Add(this.buttonBrowse);
			this.panelEx1.Controls.Add(this.label2);
			this.panelEx1.Controls.Add(this.textBoxPrefix);
			this.panelEx1.Controls.Add(this.label7);
			this.panelEx1.Controls.Add(this.valueSpinnerPlaces);
			this.panelEx1.Controls.Add(this.label6);
			this.panelEx1.Controls.Add(this.valueSpinnerStartIndex);
			this.panelEx1.Controls.Add(this.label8);
			this.panelEx1.Controls.Add(this.textBoxSampleFilenames);
			this.panelEx1.Controls.Add(this.label12);
			this.panelEx1.Controls.Add(this.comboBoxFormat);
			this.panelEx1.Controls.Add(this.label3);
			this.panelEx1.Controls.Add(this.valueSpinnerStart);
			this.panelEx1.Controls.Add(this.label4);
			this.panelEx1.Controls.Add(this.valueSpinnerDuration);
			this.panelEx1.Controls.Add(this.label5);
			this.panelEx1.Controls.Add(this.valueSpinnerFPS);
			this.panelEx1.Controls.Add(this.label9);
			this.panelEx1.Controls.Add(this.textBoxTotal);
			this.panelEx1.Controls.Add(this.checkBoxResize);
			this.panelEx1.Controls.Add(this.panelResize);
			this.panelEx1.Controls.Add(this.label13);
			this.panelEx1.Controls.Add(this.textBoxDocSize);
			this.panelEx1.Controls.Add(this.buttonStoreDocument);
			this.panelEx1.Controls.Add(this.buttonOK);
			this.panelEx1.Controls.Add(this.buttonCancel);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(434, 304);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 0;
			// 
			// folderBrowserDialog1
			// 
			this.folderBrowserDialog1.Description = "Please select folder for output files...";
			// 
			// BuildImageSequenceForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(434, 304);
			this.ControlBox = false;
			this.Controls.Add(this.panelEx1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BuildImageSequenceForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Build Image Sequence";
			this.Load += new System.EventHandler(this.BuildImageSequence_Load);
			this.panelResize.ResumeLayout(false);
			this.panelResize.PerformLayout();
			this.panelEx1.ResumeLayout(false);
			this.panelEx1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
