namespace DXStudio
{
	using System;
	using System.IO;
	using System.Net;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using DXStudio.com.dxstudio.www.tools;
	using DXStudioPlayerDLLLib;

	/// <summary>
	/// The main window's online services: the services' addresses, sign-in, the update check, the
	/// help panel's browser and the player control's registration for Visual Studio.
	/// </summary>
	public partial class DXStudioRootForm
	{
		private const string UpdateUrl = "http://www.player-downloads.example/version.aspx";
		private const string DownloadUrl = "http://www.player-downloads.example/download.aspx";

		/// <summary>
		/// The address to use for an address of the online services. Each host is a setting: a
		/// value under the editor's Online\Servers key named after the host replaces the address's
		/// "http://host" part (e.g. reports.example = http://127.0.0.1:8765/reports.example).
		/// Without one the address is used as given.
		/// </summary>
		public static string ServiceAddress(string url)
		{
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || uri.IsFile)
				return url;
			string server = null;
			using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryEditor + @"Online\Servers"))
			{
				if (rk != null)
					server = rk.GetValue(uri.Host) as string;
			}
			if (server == null || server.Length == 0)
				return url;
			int start = url.IndexOf(uri.Host, StringComparison.OrdinalIgnoreCase) + uri.Host.Length;
			return server.TrimEnd('/') + url.Substring(start);
		}

		/// <summary>
		/// Signs in to the online services. Without prompt the stored sign-in is taken up again;
		/// with it the sign-in dialog asks, and the token the service gives is stored.
		/// </summary>
		public void StartLogin(bool prompt)
		{
			if (prompt)
			{
				LoginForm lf = new LoginForm();
				if (lf.ShowDialog(this) == DialogResult.OK)
				{
					try
					{
						Guid token = new Tools().Login(lf.email, lf.password);
						if (token == Guid.Empty)
						{
							Utils.ShowMessageBox("The sign-in was refused.", "Sign In", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						else
						{
							using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(RegistryEditor + "Online"))
								rk.SetValue("LoginToken", token.ToString());
						}
					}
					catch (Exception ex)
					{
						Utils.ShowMessageBox("Could not sign in: " + ex.Message, "Sign In", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}
			UpdateOnlineMenu();
		}

		/// <summary>
		/// Asks the update service for the newest version. A newer one is shown; a check the user
		/// asked for also shows that there is none, or why the check failed.
		/// </summary>
		public void CheckForUpdates(bool manual)
		{
			string latest;
			try
			{
				using (WebClient wc = new WebClient())
					latest = wc.DownloadString(ServiceAddress(UpdateUrl) + "?version=" + Uri.EscapeDataString(version)).Trim();
			}
			catch (Exception ex)
			{
				if (manual)
					Utils.ShowMessageBox("Could not check for updates: " + ex.Message, "Check for Updates", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			autocheckupdateslast = DateTime.Now;

			Version newest;
			bool newer = Version.TryParse(latest, out newest) && newest > new Version(version);
			if (newer || manual)
			{
				CheckForUpdatesForm cf = new CheckForUpdatesForm(version, newer ? latest : string.Empty, DownloadUrl);
				cf.ShowDialog(Visible ? this : null);
			}
		}

		/// <summary>
		/// Shows a page in the help panel's browser.
		/// </summary>
		private void ShowHelpPage(string url)
		{
			if (helpbrowser == null)
			{
				helpbrowser = new WebBrowser();
				helpbrowser.Dock = DockStyle.Fill;
				panelTutorial.Controls.Add(helpbrowser);
				helpbrowser.BringToFront();
			}
			panelTutorial.Visible = true;
			splitter1.Visible = true;
			helpbrowser.Navigate(ServiceAddress(url));
		}

		/// <summary>
		/// Registers the player's control (the player library of the interop types) with the
		/// system through its component registrar, so that Visual Studio lists it among the COM
		/// components for its toolbox.
		/// </summary>
		private void RegisterPlayerControl()
		{
			try
			{
				CompRegClass registrar = new CompRegClass();
				registrar.Attach(Path.Combine(playerpath, "DXStudioPlayerDLL.dll"));
				registrar.RegisterAll();
			}
			catch (Exception ex)
			{
				Utils.ShowMessageBox("The player control could not be registered for Visual Studio: " + ex.Message, "Visual Studio Toolbox", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			Utils.ShowMessageBox("The player control is registered.  In Visual Studio choose Tools > Choose Toolbox Items > COM Components and tick it.", "Visual Studio Toolbox", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
