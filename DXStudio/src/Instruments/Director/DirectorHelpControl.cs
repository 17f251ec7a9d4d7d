/*
 * Builds a Tasks pane of link labels that forward to the Director form and the root form, plus a
 * list of recent documents. Task links are created once in the constructor but do nothing until
 * SetDirector supplies the form. UpdateTasksRecent rebuilds the recent links from the root form's
 * list each time it is called.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DXStudio.Instruments.Director
{
	/// <summary>
	/// The Director's Tasks pane: links to the common document jobs, and the recent documents.
	/// </summary>
	public class DirectorHelpControl : UserControl
	{
		/// <summary>
		/// Null until SetDirector is called; every task link checks it before running its action.
		/// </summary>
		private DirectorForm director;
		private FlowLayoutPanel panelTasks;
		private Label labelRecent;
		private FlowLayoutPanel panelRecent;

		public DirectorHelpControl()
		{
			InitializeComponent();
			// Each lambda resolves director or the root form only when clicked, so the links can
			// be built before SetDirector runs.
			AddTask("Add a scene...", delegate { director.DoWizardNewScene(); });
			AddTask("Edit the selected scene", delegate { director.EditSelectedScene(); });
			AddTask("Add a layer", delegate { director.directorLayers1.LayerAdd(); });
			AddTask("Document properties...", delegate { DXStudioRootForm.Instance.ShowProperties(PropertiesEditorCategory.Document); });
			AddTask("Edit the document script...", delegate { DXStudioRootForm.Instance.sourceedit.LinkDocumentScript(); });
			AddTask("Preview the document", delegate { DXStudioRootForm.Instance.DoPreview(false); });
		}

		public void SetDirector(DirectorForm thisdirector)
		{
			director = thisdirector;
		}

		private void AddTask(string text, EventHandler action)
		{
			LinkLabel link = new LinkLabel();
			link.AutoSize = true;
			link.Text = text;
			// Clicks made before SetDirector are dropped rather than run against a null director.
			link.LinkClicked += delegate
			{
				if (director != null)
					action(this, EventArgs.Empty);
			};
			panelTasks.Controls.Add(link);
		}

		/// <summary>
		/// Lists the root form's recent documents; clicking one opens it.
		/// </summary>
		public void UpdateTasksRecent()
		{
			panelRecent.Controls.Clear();
			DXStudioRootForm root = DXStudioRootForm.Instance;
			// Only the first nrecentfile entries of recentfile are read.
			for (int i = 0; i < root.nrecentfile; i++)
			{
				string filename = root.recentfile[i].filename;
				LinkLabel link = new LinkLabel();
				link.AutoSize = true;
				link.Text = Path.GetFileName(filename);
				// The label shows only the file name, while Tag keeps the full path that is
				// opened.
				link.Tag = filename;
				link.LinkClicked += delegate(object sender, LinkLabelLinkClickedEventArgs e)
				{
					// opened once this pane, which goes with the old document, is out of the call
					string file = (string)((Control)sender).Tag;
					DXStudioRootForm.Instance.BeginInvoke((MethodInvoker)delegate { DXStudioRootForm.Instance.OpenFile(file); });
				};
				panelRecent.Controls.Add(link);
			}
			// With no recent files the heading is hidden and the list panel stays empty.
			labelRecent.Visible = root.nrecentfile > 0;
		}

		/// <summary>
		/// Docking follows reverse add order: panelTasks docks at the top first, labelRecent goes
		/// under it, and panelRecent fills the rest.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelTasks = new FlowLayoutPanel();
			this.labelRecent = new Label();
			this.panelRecent = new FlowLayoutPanel();
			this.SuspendLayout();
			this.panelTasks.AutoSize = true;
			this.panelTasks.Dock = DockStyle.Top;
			this.panelTasks.FlowDirection = FlowDirection.TopDown;
			this.panelTasks.Padding = new Padding(4);
			this.panelTasks.Name = "panelTasks";
			this.labelRecent.AutoSize = true;
			this.labelRecent.Dock = DockStyle.Top;
			this.labelRecent.Font = new Font(this.Font, FontStyle.Bold);
			this.labelRecent.Padding = new Padding(4, 8, 4, 2);
			this.labelRecent.Name = "labelRecent";
			this.labelRecent.Text = "Recent documents";
			this.labelRecent.Visible = false;
			this.panelRecent.AutoScroll = true;
			this.panelRecent.Dock = DockStyle.Fill;
			this.panelRecent.FlowDirection = FlowDirection.TopDown;
			this.panelRecent.WrapContents = false;
			this.panelRecent.Padding = new Padding(4);
			this.panelRecent.Name = "panelRecent";
			this.Controls.Add(this.panelRecent);
			this.Controls.Add(this.labelRecent);
			this.Controls.Add(this.panelTasks);
			this.Name = "DirectorHelpControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
