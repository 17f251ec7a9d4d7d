/*
 * Loads the scene's media playlist into a two-column list, lets the user add and remove rows, and
 * on OK rebuilds the playlist element from those rows. The scene XML is changed only in
 * buttonOK_Click, so Cancel leaves it untouched.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace DXStudio
{
	/// <summary>
	/// The scene's media playlist: which media (a file of the scene or an address) each video channel
	/// plays, in order. The video effects name a channel. Kept in the scene as
	/// &lt;mediaplaylist&gt;&lt;media channel="n" src="..."/&gt;...&lt;/mediaplaylist&gt;; OK writes it back.
	/// </summary>
	public class SceneMediaPlaylistForm : Form
	{
		private SceneEditBaseForm se;
		private ListView listViewMedia;
		private NumericUpDown numericChannel;
		private TextBox textBoxSrc;
		private Button buttonAdd;
		private Button buttonRemove;
		private Button buttonOK;
		private Button buttonCancel;

		public SceneMediaPlaylistForm(SceneEditBaseForm se)
		{
			this.se = se;
			InitializeComponent();
			// A scene without a mediaplaylist child opens with an empty list.
			XmlNode list = se.MemPack.Root.SelectSingleNode("child::mediaplaylist");
			if (list != null)
			{
				foreach (XmlNode media in list.SelectNodes("child::media"))
					AddRow(XmlRW.GetAInt(media, "channel"), XmlRW.GetAString(media, "src"));
			}
		}

		private void InitializeComponent()
		{
			this.listViewMedia = new ListView();
			this.numericChannel = new NumericUpDown();
			this.textBoxSrc = new TextBox();
			this.buttonAdd = new Button();
			this.buttonRemove = new Button();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.listViewMedia.Columns.Add("Channel", 60);
			this.listViewMedia.Columns.Add("Media", 300);
			this.listViewMedia.FullRowSelect = true;
			this.listViewMedia.HideSelection = false;
			this.listViewMedia.Location = new System.Drawing.Point(12, 12);
			this.listViewMedia.Size = new System.Drawing.Size(380, 180);
			this.listViewMedia.View = View.Details;
			this.numericChannel.Location = new System.Drawing.Point(12, 200);
			this.numericChannel.Size = new System.Drawing.Size(60, 20);
			this.textBoxSrc.Location = new System.Drawing.Point(80, 200);
			this.textBoxSrc.Size = new System.Drawing.Size(230, 20);
			this.buttonAdd.Location = new System.Drawing.Point(317, 198);
			this.buttonAdd.Size = new System.Drawing.Size(75, 23);
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
			this.buttonRemove.Location = new System.Drawing.Point(12, 232);
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(236, 232);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(317, 232);
			this.buttonCancel.Text = "Cancel";
			this.Controls.AddRange(new Control[] { this.listViewMedia, this.numericChannel, this.textBoxSrc, this.buttonAdd, this.buttonRemove, this.buttonOK, this.buttonCancel });
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(404, 267);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Media Playlist";
			this.ResumeLayout(false);
		}

		private void AddRow(int channel, string src)
		{
			// The channel is written in invariant culture so buttonOK_Click can parse it back with
			// the same culture.
			ListViewItem item = new ListViewItem(channel.ToString(CultureInfo.InvariantCulture));
			item.SubItems.Add(src);
			listViewMedia.Items.Add(item);
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			// An empty source adds no row.
			if (textBoxSrc.Text.Length == 0)
				return;
			AddRow((int)numericChannel.Value, textBoxSrc.Text);
			textBoxSrc.Text = string.Empty;
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in listViewMedia.SelectedItems)
				listViewMedia.Items.Remove(item);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			XmlNode root = se.MemPack.Root;
			XmlNode list = root.SelectSingleNode("child::mediaplaylist");
			// The old element is removed and a new one appended, so the rows replace the stored
			// playlist entirely, in list order.
			if (list != null)
				root.RemoveChild(list);
			list = root.AppendChild(root.OwnerDocument.CreateElement("mediaplaylist"));
			foreach (ListViewItem item in listViewMedia.Items)
			{
				XmlNode media = list.AppendChild(root.OwnerDocument.CreateElement("media"));
				XmlRW.SetAInt(media, "channel", int.Parse(item.Text, CultureInfo.InvariantCulture));
				XmlRW.SetAString(media, "src", item.SubItems[1].Text);
			}
			se.ChangedDoc("Edit Media Playlist");
		}
	}
}
