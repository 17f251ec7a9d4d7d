//
// FXPropertiesForm
//
// This is shown after an *.fx/.cg shader is attached to an entity.
//
// It reads the *.fx file and displays properties that have parameter
// descriptors
//
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace DXStudio
{
	/// <summary>
	/// Dialog that lists the adjustable parameters of a linked effect and saves their values as an
	/// XML settings string. Link must be called before the form loads, because Load runs
	/// RefreshData, which reads ei and ec. Set Config first to fill the controls with saved values.
	/// RefreshData builds one panel per parameter, and CommitData reads the same panels back,
	/// matching values by parameter id.
	/// </summary>
	public class FXPropertiesForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// Effect being edited. Its package path is read on refresh, and its config receives the
		/// committed settings string.
		/// </summary>
		private EffectInstance ei;
		/// <summary>
		/// Effects control that saves after each commit; resource pickers are also handed to it.
		/// </summary>
		private DXStudio.Instruments.EffectsControl ec;
		
		private System.ComponentModel.IContainer components;
		private DXStudio.Gadgets.XPPanel xpPanel1;
		private System.Windows.Forms.Panel groupPanel1;
		private System.Windows.Forms.Panel panelShortcutsContainer;
		private System.Windows.Forms.Panel panelShortcuts;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private System.Windows.Forms.Panel panel1;
		private DXStudio.Gadgets.Vector3EntryControl vector3EntryControl1;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControl1;
		private DXStudio.Gadgets.Vector2EntryControl vector2EntryControl1;
		private DevComponents.DotNetBar.ButtonX buttonReset;
		private DevComponents.DotNetBar.ButtonX buttonApply;
		/// <summary>
		/// Saved settings as XML: a settings root holding one property per parameter id. An empty
		/// or unparsable string means the file defaults are used.
		/// </summary>
		private string config = "";

		/// <summary>
		/// EffectProperty entries parsed from the effect info on the last refresh, in the order
		/// they appear in the file.
		/// </summary>
		private ArrayList properties = new ArrayList();


		public FXPropertiesForm()
		{
			InitializeComponent();

		}
		
		/// <summary>
		/// Only stores the references; nothing is refreshed until the form loads.
		/// </summary>
		public void Link(EffectInstance ei, DXStudio.Instruments.EffectsControl ec)
		{
			this.ei = ei;
			this.ec = ec;
		}
		
		// Update form from EffectInstance
		public void RefreshData()
		{
			// Read the shader info
			// This requires decompressing the zip package into a cache and asking the player to extract
			// information from the fx file for us
			if (!ei.ep.pp.isfx)
			{
				// A package that is not an effect file has no parameters to show, so the panel is
				// emptied and the dialog closes at once.
				panelShortcuts.Controls.Clear();
				this.Close();
				return;
			}

			properties.Clear();
			// Get existing configuration settings
			XmlDocument configxml = new XmlDocument();
			XmlNode configroot = null;
			// A blank or malformed config throws inside this try. The exception is swallowed and
			// configroot stays null, so the controls keep their file defaults.
			try
			{
				configxml.LoadXml(config);
				configroot = configxml.DocumentElement;
			}
			catch {}

			// The package is unpacked into a fixed ~dxeffect folder under the cache path so the
			// player can read the effect source from disk.
			MemoryPack mp = new MemoryPack();
			mp.LoadFromFile(ei.ep.pp.filename);
			string path = Path.Combine(DXStudioRootForm.Instance.cachepath, "~dxeffect");
			mp.UnpackAll(path);

			Process loaderProcess = new Process();
			string loaderexename = Path.Combine(DXStudioRootForm.Instance.playerpath, "DXStudioPlayer.exe");
			string effectfilename = Path.Combine(path, ei.ep.pp.srcfx);
			 
			loaderProcess.StartInfo.FileName = loaderexename;
			// The effect path is quoted so that a path with spaces stays one argument. Afterwards
			// the code looks for the info file beside the effect, named with a .dxeffectinfo
			// suffix.
			loaderProcess.StartInfo.Arguments = "/EffectInfo:\"" + effectfilename + "\"";
			loaderProcess.StartInfo.UseShellExecute = false;
			try
			{
				loaderProcess.Start();
				// Waiting for the player to exit means the info file is read only after the player
				// has finished.
				loaderProcess.WaitForExit();
			}
			catch
			{
				// A failed start only shows a message. The method goes on and uses whatever info
				// file is present, so the list may end up empty.
				Utils.ShowMessageBox("Could not load '" + loaderexename + "'", "System File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			loaderProcess.Dispose();
			
			if (File.Exists(effectfilename + ".dxeffectinfo"))
			{
			    XmlDocument doc = new XmlDocument();
			    doc.Load(effectfilename + ".dxeffectinfo");
			    
				// get the pass properties
				XmlNode root = doc.FirstChild.NextSibling;
				
				// Root is the second top-level node, which skips a leading node such as an XML
				// declaration. Each param child under it becomes one candidate property.
				if (root != null)
				{    
					XPathNavigator navi = root.CreateNavigator();
					XPathNodeIterator ni = navi.Select("child::param");
					while (ni.MoveNext())
					{
				    	XmlNode node = ((IHasXmlNode)ni.Current).GetNode();
							
						string strId = XmlRW.GetAString(node, "id");
						string strType = XmlRW.GetAString(node, "type");
						string strFriendlyName = XmlRW.GetAString(node, "friendlyname");

						string strUIType = XmlRW.GetAString(node, "uiwidget");
						float flUIMin = XmlRW.GetAFloat(node, "uimin");
						float flUIMax = XmlRW.GetAFloat(node, "uimax");
						float flUIStep = XmlRW.GetAFloat(node, "uistep");

						// Parameters with no uiwidget, or with uiwidget set to none in any case,
						// are left out of the dialog.
						if (strUIType.Length > 0 && !String.Equals(strUIType, "none", StringComparison.InvariantCultureIgnoreCase))
						{
							EffectProperty ep = new EffectProperty();
							ep.id = strId;
							ep.type = strType;
							// The title falls back to the id; for example, id tint with no
							// friendlyname is shown as tint.
							ep.title = strFriendlyName.Length > 0 ? strFriendlyName : strId;
							ep.min = flUIMin;
							ep.max = flUIMax;
							ep.step = flUIStep;
							ep.uitype = strUIType;
							// Only the float and vector types read a default value from the node.
							if (strType == "float")
							{
								ep.fdefault = XmlRW.GetAFloat(node, "value");
							}
							else if (strType == "vector")
							{
								// Components are read in x, y, z, w order. The color editor later
								// treats them as red, green, blue and alpha.
								ep.vdefault = new Own3D.Vector4(
									XmlRW.GetAFloat(node, "x"),
									XmlRW.GetAFloat(node, "y"),
									XmlRW.GetAFloat(node, "z"),
									XmlRW.GetAFloat(node, "w"));
							}


							properties.Add(ep);

						}

					}
				}
			}
			this.panelShortcuts.SuspendLayout();
			// Old panels are disposed from the end backwards, since disposing a control removes it
			// from Controls and would shift the indices ahead of it. This also drops the
			// designer's placeholder vector and spinner controls.
			for (int i = this.panelShortcuts.Controls.Count - 1; i >= 0; i--)
				this.panelShortcuts.Controls[i].Dispose();
			this.panelShortcuts.Controls.Clear();
			foreach(EffectProperty ep in properties)
			{
				AddEffectPropertyPanel(ep);
			}
			if (configroot != null)
			{
				foreach(Control c in panelShortcuts.Controls)
				{
					foreach(Control c2 in c.Controls)
					{
						// Each panel holds a label plus one editor. The label's Tag is null, which
						// the cast accepts, and the exact-type checks below skip the label.
						EffectProperty ep = (EffectProperty)c2.Tag;
						if (c2.GetType() == typeof(DXStudio.Gadgets.ValueSliderControl))
						{
							DXStudio.Gadgets.ValueSliderControl slider = (DXStudio.Gadgets.ValueSliderControl)c2;
							float f = 0;
							// Saved values are looked up by parameter id, the same key CommitData
							// writes.
							XmlRW.GetFloatProperty(configroot, ep.id, ref f);
							slider.Value = f;
						}
						else if (c2.GetType() == typeof(DXStudio.Instruments.ResourcePickerControl))
						{
							DXStudio.Instruments.ResourcePickerControl resourcepicker = (DXStudio.Instruments.ResourcePickerControl)c2;
							string str = String.Empty;
							XmlRW.GetStringProperty(configroot, ep.id, ref str);
							resourcepicker.Resource = str;
						}
						else if (c2.GetType() == typeof(DXStudio.Gadgets.ColorSwatchControl))
						{
							DXStudio.Gadgets.ColorSwatchControl colourswatch = (DXStudio.Gadgets.ColorSwatchControl)c2;
							Color cl = Color.Black;
							XmlRW.GetColourProperty(configroot, ep.id, ref cl);
							colourswatch.Color = cl;
						}
					}
						
				}
			}
			panelShortcuts.Width = panelShortcutsContainer.Width - 18;
			this.panelShortcuts.ResumeLayout();
			if (panelShortcuts.Controls.Count > 0)
				panelShortcuts.Height = panelShortcuts.Controls[0].Location.Y + panelShortcuts.Controls[0].Size.Height;
			this.panelShortcuts.PerformLayout();
		}
		
		/// <summary>
		/// Builds a top-docked panel with a title label at y 0 and one editor chosen by uitype:
		/// slider, resource or color, in any case. Any other uitype gets only the label. Each
		/// editor's Tag holds its EffectProperty so that refresh and commit can find its id.
		/// </summary>
		public void AddEffectPropertyPanel(EffectProperty ep)
		{
			System.Windows.Forms.Panel p = new System.Windows.Forms.Panel();
			System.Windows.Forms.Label l = new System.Windows.Forms.Label();
			p.SuspendLayout();
			p.Location = new System.Drawing.Point(0, 0);
			p.Name = "panel1";
			p.Size = new System.Drawing.Size(200, 50);
			p.TabIndex = 2;			
			p.Dock = DockStyle.Top;
			p.Padding = new Padding(0,0,0,0);
			l.AutoSize = true;
			l.Location = new System.Drawing.Point(0, 0);
			l.Name = "label1";
			l.Size = new System.Drawing.Size(200, 13);
			l.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			l.TabIndex = 0;
			l.Text = ep.title;
			p.Controls.Add(l);
			if (String.Equals(ep.uitype, "slider", StringComparison.InvariantCultureIgnoreCase))
			{
				DXStudio.Gadgets.ValueSliderControl valueSliderControl = new DXStudio.Gadgets.ValueSliderControl();
				valueSliderControl.DecimalPlaces = 3;
				valueSliderControl.IgnoreDecimalPlaces = 0;
				valueSliderControl.Location = new System.Drawing.Point(0, 15);
				valueSliderControl.Name = "valueSliderControl1";
				valueSliderControl.Size = new System.Drawing.Size(200, 28);
				valueSliderControl.TabIndex = 2;
				valueSliderControl.TickFrequency = 10;
				valueSliderControl.UseChanging = false;
				// The slider starts at the parsed float default; RefreshData applies any saved
				// value afterwards.
				valueSliderControl.Value = ep.fdefault;
				valueSliderControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				valueSliderControl.Min = ep.min;
				valueSliderControl.Max = ep.max;
				valueSliderControl.Caption = ep.title;
				valueSliderControl.Tag = ep;
				p.Controls.Add(valueSliderControl);
			}
			else if (String.Equals(ep.uitype, "resource", StringComparison.InvariantCultureIgnoreCase))
			{

				DXStudio.Instruments.ResourcePickerControl resourcePickerControl = new DXStudio.Instruments.ResourcePickerControl();

				resourcePickerControl.AllowNone = false;
				resourcePickerControl.Filter = DXStudio.Instruments.ResourcePickerControl.ResourceFilter.All;
				resourcePickerControl.Location = new System.Drawing.Point(12, 15);
				resourcePickerControl.Name = "resourcePickerControl1";
				resourcePickerControl.Resource = "";
				resourcePickerControl.Size = new System.Drawing.Size(200, 90);
				resourcePickerControl.TabIndex = 3;
                resourcePickerControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                resourcePickerControl.Tag = ep;
                // The picker is passed to the effects control through LinkPicker before it is
                // added to the panel.
                ec.LinkPicker(resourcePickerControl);
                p.Controls.Add(resourcePickerControl);
			}
			else if (String.Equals(ep.uitype, "color", StringComparison.InvariantCultureIgnoreCase))
			{
                DXStudio.Gadgets.ColorSwatchControl colorSwatchControl = new DXStudio.Gadgets.ColorSwatchControl();
                colorSwatchControl.AllowTransparent = true;
                // Each component is clamped to 0..1, scaled by 255 and truncated, with W as alpha.
                // For example, (0.5, 1.2, -1, 1) gives alpha 255, red 127, green 255 and blue 0.
                colorSwatchControl.Color = Color.FromArgb((int)(Math.Max(Math.Min(ep.vdefault.W,1),0) * 255.0f), 
					(int)(Math.Max(Math.Min(ep.vdefault.X, 1), 0) * 255.0f),
					(int)(Math.Max(Math.Min(ep.vdefault.Y, 1), 0) * 255.0f),
					(int)(Math.Max(Math.Min(ep.vdefault.Z, 1), 0) * 255.0f)); 
                colorSwatchControl.Location = new System.Drawing.Point(0, 15);
                colorSwatchControl.Name = "colorSwatchControl1";
                colorSwatchControl.Size = new System.Drawing.Size(200, 40);
                colorSwatchControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                colorSwatchControl.TabIndex = 1;
                colorSwatchControl.Tag = ep;
                p.Controls.Add(colorSwatchControl);
            }
            // The panel's height wraps its last control plus 3 pixels; a slider at y 15 with
            // height 28 gives 46.
            p.Height = p.Controls[p.Controls.Count - 1].Location.Y + p.Controls[p.Controls.Count - 1].Height + 3;
			p.ResumeLayout();
			this.panelShortcuts.Controls.Add(p);
			// BringToFront puts the new panel first in the z-order. Top docking lays controls out
			// from back to front, so the panels stack top to bottom in the order they were added.
			p.BringToFront();
		}


		private void slider1_ValueChanged(object sender, EventArgs e)
		{

		}

		private void FXPropertiesForm_Load(object sender, EventArgs e)
		{
			// Each load runs the full refresh, including unpacking the package and running the
			// player.
			RefreshData();
		}
		
		/// <summary>
		/// Rebuilds config from scratch as a settings element with one property per editor, keyed
		/// by parameter id. Labels fall through the exact-type checks. RefreshData reads the same
		/// keys with the matching Get calls, so the string round-trips.
		/// </summary>
		private void CommitData()
		{			
			// Create Config
			config = "";
			XmlDocument configxml = new XmlDocument();
			XmlNode configroot = configxml.CreateElement("settings");
			configxml.AppendChild(configroot);
			foreach(Control c in panelShortcuts.Controls)
			{
				foreach(Control c2 in c.Controls)
				{
					EffectProperty ep = (EffectProperty)c2.Tag;
					if (c2.GetType() == typeof(DXStudio.Gadgets.ValueSliderControl))
					{
						DXStudio.Gadgets.ValueSliderControl slider = (DXStudio.Gadgets.ValueSliderControl)c2;
						// This is a fixed type float
						XmlRW.SetFloatProperty(configroot, ep.id, slider.Value);
					}
					else if (c2.GetType() == typeof(DXStudio.Instruments.ResourcePickerControl))
					{
						DXStudio.Instruments.ResourcePickerControl resourcepicker = (DXStudio.Instruments.ResourcePickerControl)c2;
						// This is a fixed type string
						XmlRW.SetStringProperty(configroot, ep.id, resourcepicker.Resource);
					}
					else if (c2.GetType() == typeof(DXStudio.Gadgets.ColorSwatchControl))
					{
						DXStudio.Gadgets.ColorSwatchControl colourswatch = (DXStudio.Gadgets.ColorSwatchControl)c2;
						// This is a fixed type colour
						XmlRW.SetColourProperty(configroot, ep.id, colourswatch.Color);
					}
				}
					
			}
			// Only the root element's XML is kept, with no declaration, and LoadXml in RefreshData
			// accepts that form.
			config = configroot.OuterXml;
		}
		
		// Accessors
		public string Config {
			get { return config; }
			set { config = value; }
		}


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


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.xpPanel1 = new DXStudio.Gadgets.XPPanel();
			this.groupPanel1 = new System.Windows.Forms.Panel();
			this.panelShortcutsContainer = new System.Windows.Forms.Panel();
			this.panelShortcuts = new System.Windows.Forms.Panel();
			this.vector2EntryControl1 = new DXStudio.Gadgets.Vector2EntryControl();
			this.vector3EntryControl1 = new DXStudio.Gadgets.Vector3EntryControl();
			this.valueSpinnerControl1 = new DXStudio.Gadgets.ValueSpinnerControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.buttonReset = new DevComponents.DotNetBar.ButtonX();
			this.buttonApply = new DevComponents.DotNetBar.ButtonX();
			this.xpPanel1.SuspendLayout();
			this.groupPanel1.SuspendLayout();
			this.panelShortcutsContainer.SuspendLayout();
			this.panelShortcuts.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
	
			// buttonOK
			// 
			this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(86, 9);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(248, 9);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";

			// 
			// xpPanel1
			// 
			this.xpPanel1.Controls.Add(this.groupPanel1);
			this.xpPanel1.Controls.Add(this.panel1);
			this.xpPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xpPanel1.Location = new System.Drawing.Point(0, 0);
			this.xpPanel1.Name = "xpPanel1";
			this.xpPanel1.Size = new System.Drawing.Size(333, 375);
			this.xpPanel1.TabIndex = 1;
			// 
			// groupPanel1
			// 
			this.groupPanel1.Controls.Add(this.panelShortcutsContainer);
			this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupPanel1.Location = new System.Drawing.Point(0, 0);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Size = new System.Drawing.Size(333, 331);
			this.groupPanel1.TabIndex = 4;
			// 
			// panelShortcutsContainer
			// 
			this.panelShortcutsContainer.AutoScroll = true;
			this.panelShortcutsContainer.Controls.Add(this.panelShortcuts);
			this.panelShortcutsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelShortcutsContainer.Location = new System.Drawing.Point(0, 0);
			this.panelShortcutsContainer.Name = "panelShortcutsContainer";
			this.panelShortcutsContainer.Padding = new System.Windows.Forms.Padding(12);
			this.panelShortcutsContainer.Size = new System.Drawing.Size(333, 331);
			this.panelShortcutsContainer.TabIndex = 4;
			// 
			// panelShortcuts
			// 
			this.panelShortcuts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.panelShortcuts.Controls.Add(this.vector2EntryControl1);
			this.panelShortcuts.Controls.Add(this.vector3EntryControl1);
			this.panelShortcuts.Controls.Add(this.valueSpinnerControl1);
			this.panelShortcuts.Location = new System.Drawing.Point(0, 0);
			this.panelShortcuts.Name = "panelShortcuts";
			this.panelShortcuts.Padding = new System.Windows.Forms.Padding(12);
			this.panelShortcuts.Size = new System.Drawing.Size(297, 400);
			this.panelShortcuts.TabIndex = 3;
			// 
			// vector2EntryControl1
			// 
			this.vector2EntryControl1.BackColor = System.Drawing.Color.Transparent;
			this.vector2EntryControl1.DecimalPlaces = 3;
			this.vector2EntryControl1.DefaultValueX = 0F;
			this.vector2EntryControl1.DefaultValueY = 0F;
			this.vector2EntryControl1.IgnoreDecimalPlaces = 3;
			this.vector2EntryControl1.Location = new System.Drawing.Point(25, 168);
			this.vector2EntryControl1.Name = "vector2EntryControl1";
			this.vector2EntryControl1.Padding = new System.Windows.Forms.Padding(1);
			this.vector2EntryControl1.Size = new System.Drawing.Size(144, 72);
			this.vector2EntryControl1.TabIndex = 4;
			this.vector2EntryControl1.Title = "";
			this.vector2EntryControl1.UseChanging = false;
			this.vector2EntryControl1.Value = new Own3D.Vector2();
			// 
			// vector3EntryControl1
			// 
			this.vector3EntryControl1.BackColor = System.Drawing.Color.Transparent;
			this.vector3EntryControl1.DecimalPlaces = 3;
			this.vector3EntryControl1.DefaultValueX = 0F;
			this.vector3EntryControl1.DefaultValueY = 0F;
			this.vector3EntryControl1.DefaultValueZ = 0F;
			this.vector3EntryControl1.IgnoreDecimalPlaces = 3;
			this.vector3EntryControl1.Location = new System.Drawing.Point(25, 62);
			this.vector3EntryControl1.Name = "vector3EntryControl1";
			this.vector3EntryControl1.Padding = new System.Windows.Forms.Padding(1);
			this.vector3EntryControl1.Size = new System.Drawing.Size(228, 100);
			this.vector3EntryControl1.TabIndex = 3;
			this.vector3EntryControl1.Title = "";
			this.vector3EntryControl1.UseChanging = false;
			this.vector3EntryControl1.UseZ = true;
			this.vector3EntryControl1.Value = new Own3D.Vector3();
			// 
			// valueSpinnerControl1
			// 
			this.valueSpinnerControl1.AutoSize = true;
			this.valueSpinnerControl1.DecimalPlaces = 0;
			this.valueSpinnerControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueSpinnerControl1.IgnoreDecimalPlaces = 0;
			this.valueSpinnerControl1.Location = new System.Drawing.Point(25, 262);
			this.valueSpinnerControl1.Margin = new System.Windows.Forms.Padding(0);
			this.valueSpinnerControl1.Max = 100F;
			this.valueSpinnerControl1.MaximumSize = new System.Drawing.Size(1280, 20);
			this.valueSpinnerControl1.Min = 0F;
			this.valueSpinnerControl1.MinimumSize = new System.Drawing.Size(32, 20);
			this.valueSpinnerControl1.Name = "valueSpinnerControl1";
			this.valueSpinnerControl1.Size = new System.Drawing.Size(228, 20);
			this.valueSpinnerControl1.TabIndex = 1;
			this.valueSpinnerControl1.UseChanging = false;
			this.valueSpinnerControl1.Value = 0F;

			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.buttonReset);
			this.panel1.Controls.Add(this.buttonApply);
			this.panel1.Controls.Add(this.buttonOK);
			this.panel1.Controls.Add(this.buttonCancel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 331);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(333, 44);
			this.panel1.TabIndex = 7;
			// 
			// buttonReset
			// 
			this.buttonReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonReset.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.buttonReset.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.buttonReset.Location = new System.Drawing.Point(12, 9);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(68, 23);
			this.buttonReset.TabIndex = 5;
			this.buttonReset.Text = "Defaults";
			this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
			// 
			// buttonApply
			// 
			this.buttonApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonApply.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.buttonApply.Location = new System.Drawing.Point(167, 9);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(75, 23);
			this.buttonApply.TabIndex = 5;
			this.buttonApply.Text = "Apply";
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// FXPropertiesForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(333, 375);
			this.ControlBox = false;
			this.Controls.Add(this.xpPanel1);
			this.MinimumSize = new System.Drawing.Size(290, 100);
			this.Name = "FXPropertiesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Effect Properties";
			this.Load += new System.EventHandler(this.FXPropertiesForm_Load);
			this.xpPanel1.ResumeLayout(false);
			this.groupPanel1.ResumeLayout(false);
			this.panelShortcutsContainer.ResumeLayout(false);
			this.panelShortcuts.ResumeLayout(false);
            this.panelShortcuts.PerformLayout();
            this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Stores the committed settings on the effect instance, then saves through the effects
		/// control with skiprefresh set true only for the duration of the SaveData call. Because
		/// the button's DialogResult is OK, a modal dialog closes after this handler runs.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			CommitData();
			ei.config = Config;
			ec.skiprefresh = true;
			ec.SaveData();
			ec.skiprefresh = false;
		}
		
		private void buttonReset_Click(object sender, EventArgs e)
		{
			// Clearing config makes RefreshData fall back to the file defaults, which reruns the
			// player. CommitData then saves those defaults as the new settings.
			config = "";
			RefreshData();
			CommitData();
			ei.config = Config;
			ec.skiprefresh = true;
			ec.SaveData();
			ec.skiprefresh = false;
		}

		private void buttonApply_Click(object sender, EventArgs e)
		{
			// Does the same as OK, but this button has no DialogResult, so the dialog stays open.
			CommitData();
			ei.config = Config;
			ec.skiprefresh = true;
			ec.SaveData();
			ec.skiprefresh = false;
		}
	}
	

	/// <summary>
	/// One displayable parameter parsed from the effect info. The id keys the saved settings,
	/// uitype picks the editor, min and max bound the slider, and fdefault or vdefault seed the
	/// float and color editors.
	/// </summary>
	public class EffectProperty
	{
		public string id;
		public string type;
		public string uitype;
		public string title;
		public string svalue;
		public float min;
		public float max;
		public float step;
		public float fdefault;
		public Own3D.Vector4 vdefault;

		
	}
}
