using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace DXStudio
{
	/// <summary>
	/// Shared body of the effect settings dialogs that have no page of their own: the effect's
	/// config is a &lt;settings&gt; element, and each of its attributes is a row of name and value.
	/// The rows named by the dialog are always offered. After OK, config holds the new XML;
	/// Cancel keeps the string passed in.
	/// </summary>
	public class EffectConfigSettingsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGridView gridSettings;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;

		protected WorldBase w;
		protected XmlNode confignode;
		public string config = string.Empty;

		protected EffectConfigSettingsForm(string title)
		{
			InitializeComponent();
			this.Text = title;
		}

		/// <summary>
		/// Malformed or empty config starts from an empty settings element, as the video
		/// dialog does.
		/// </summary>
		protected void LinkConfig(WorldBase thisw, string thisconfig, params string[] attnames)
		{
			w = thisw;
			config = thisconfig;
			XmlDocument tempd = new XmlDocument();
			try
			{
				tempd.LoadXml(thisconfig);
				confignode = tempd.DocumentElement;
			}
			catch
			{
			}
			if (confignode == null)
			{
				confignode = tempd.CreateElement("settings");
			}
			gridSettings.Rows.Clear();
			foreach (string att in attnames)
			{
				gridSettings.Rows.Add(att, XmlRW.GetAString(confignode, att));
			}
			foreach (XmlAttribute a in confignode.Attributes)
			{
				if (Array.IndexOf(attnames, a.Name) < 0)
				{
					gridSettings.Rows.Add(a.Name, a.Value);
				}
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			gridSettings.EndEdit();
			confignode.Attributes.RemoveAll();
			foreach (DataGridViewRow row in gridSettings.Rows)
			{
				if (row.IsNewRow)
					continue;
				string name = Convert.ToString(row.Cells[0].Value).Trim();
				string value = Convert.ToString(row.Cells[1].Value);
				if (name.Length == 0 || value.Length == 0)
					continue;
				try
				{
					XmlRW.SetAString(confignode, XmlConvert.VerifyName(name), value);
				}
				catch (XmlException)
				{
					Utils.ShowMessageBox("'" + name + "' cannot be a setting name.", "Bad Setting Name", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}
			config = confignode.OuterXml;
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.gridSettings = new System.Windows.Forms.DataGridView();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			this.gridSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.gridSettings.Columns.Add("name", "Setting");
			this.gridSettings.Columns.Add("value", "Value");
			this.gridSettings.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.gridSettings.RowHeadersVisible = false;
			this.gridSettings.Location = new Point(12, 12);
			this.gridSettings.Size = new Size(377, 150);
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.Location = new Point(233, 172);
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(314, 172);
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(401, 207);
			this.Controls.AddRange(new Control[] { this.gridSettings, this.buttonOK, this.buttonCancel });
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}

	/// <summary>
	/// Video texture: which scene texture is overwritten and by which Media Playlist channel.
	/// </summary>
	public class EffectConfigVideoTextureForm : EffectConfigSettingsForm
	{
		public EffectConfigVideoTextureForm(WorldBase w, string thisconfig)
			: base("Video Texture")
		{
			LinkConfig(w, thisconfig, "texture", "channel");
		}
	}

	/// <summary>
	/// Virtual layer: the 2D scene shown on the plane.
	/// </summary>
	public class EffectConfigVirtualLayerForm : EffectConfigSettingsForm
	{
		public EffectConfigVirtualLayerForm(WorldBase w, string thisconfig)
			: base("Virtual Layer")
		{
			LinkConfig(w, thisconfig, "scene");
		}
	}

	/// <summary>
	/// Lens flare settings.
	/// </summary>
	public class EffectConfigLensFlareForm : EffectConfigSettingsForm
	{
		public EffectConfigLensFlareForm(WorldBase w, string thisconfig)
			: base("Lens Flare")
		{
			LinkConfig(w, thisconfig);
		}
	}

	/// <summary>
	/// Billboard settings.
	/// </summary>
	public class EffectConfigBillboardForm : EffectConfigSettingsForm
	{
		public EffectConfigBillboardForm(WorldBase w, string thisconfig)
			: base("Billboard")
		{
			LinkConfig(w, thisconfig);
		}
	}

	/// <summary>
	/// Browser: the page shown on the plane.
	/// </summary>
	public class EffectConfigBrowserForm : EffectConfigSettingsForm
	{
		public EffectConfigBrowserForm()
			: base("Browser")
		{
		}

		public void Link(WorldBase w, string thisconfig)
		{
			LinkConfig(w, thisconfig, "url");
		}
	}
}
