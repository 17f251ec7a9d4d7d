/*
 * The first button forwards a "DefaultLayout" menu command to the root form. The second walks each
 * subkey of one settings key under HKEY_CURRENT_USER, deletes the WindowLayout subtree of any
 * subkey that has one, and reports this in the status bar.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DXStudio.Instruments.Properties
{
	/// <summary>
	/// The editors' window layouts: the one in front can go back to its default arrangement, and
	/// the layouts the editors keep in the registry can be forgotten.
	/// </summary>
	public class PropertiesPreferencesLayout : UserControlProperties
	{
		/// <summary>
		/// Read under Registry.CurrentUser; it is opened writable, which the deletions need.
		/// </summary>
		private const string EditorKey = "Software\\Zenrerix\\DX Studio\\Editor";

		private Button buttonDefaultLayout;
		private Button buttonForgetLayouts;

		public PropertiesPreferencesLayout()
		{
			InitializeComponent();
		}

		private void buttonDefaultLayout_Click(object sender, EventArgs e)
		{
			DXStudioRootForm.Instance.MenuClick("DefaultLayout");
		}

		/// <summary>
		/// Deletes every WindowLayout key under the editor's settings.
		/// </summary>
		private void buttonForgetLayouts_Click(object sender, EventArgs e)
		{
			using (RegistryKey editor = Registry.CurrentUser.OpenSubKey(EditorKey, true))
			{
				// With no such key there is nothing to delete, and no status message is shown.
				if (editor == null)
					return;
				foreach (string name in editor.GetSubKeyNames())
				{
					using (RegistryKey sub = editor.OpenSubKey(name, true))
					{
						// The presence check comes first because DeleteSubKeyTree throws
						// ArgumentException for a missing subkey.
						if (sub != null && Array.IndexOf(sub.GetSubKeyNames(), "WindowLayout") >= 0)
							sub.DeleteSubKeyTree("WindowLayout");
					}
				}
			}
			DXStudioRootForm.Instance.SetStatusBarText("Saved window layouts removed; the editors start with their default layouts.");
		}

		private void InitializeComponent()
		{
			this.buttonDefaultLayout = new Button();
			this.buttonForgetLayouts = new Button();
			this.SuspendLayout();
			this.buttonDefaultLayout.Location = new System.Drawing.Point(8, 8);
			this.buttonDefaultLayout.Name = "buttonDefaultLayout";
			this.buttonDefaultLayout.Size = new System.Drawing.Size(300, 23);
			this.buttonDefaultLayout.Text = "Restore the default layout of the current editor";
			this.buttonDefaultLayout.Click += new EventHandler(this.buttonDefaultLayout_Click);
			this.buttonForgetLayouts.Location = new System.Drawing.Point(8, 40);
			this.buttonForgetLayouts.Name = "buttonForgetLayouts";
			this.buttonForgetLayouts.Size = new System.Drawing.Size(300, 23);
			this.buttonForgetLayouts.Text = "Forget the saved layouts of all editors";
			this.buttonForgetLayouts.Click += new EventHandler(this.buttonForgetLayouts_Click);
			this.Controls.Add(this.buttonDefaultLayout);
			this.Controls.Add(this.buttonForgetLayouts);
			this.Name = "PropertiesPreferencesLayout";
			this.Size = new System.Drawing.Size(384, 438);
			this.ResumeLayout(false);
		}
	}
}
