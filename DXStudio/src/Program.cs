using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml;
using System.Diagnostics;
using System.Management; // for WMI
using Microsoft.Win32;
using System.Security;
using System.Security.Principal;
using System.Security.Permissions;
using System.Resources;
using System.Media;
using System.Threading;
using System.ComponentModel;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace DXStudio
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		[SecurityPermissionAttribute(SecurityAction.Demand, ControlAppDomain = true)]
		static void Main(string[] args)
		{
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.UnhandledException += new UnhandledExceptionEventHandler(MyHandler);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

			string installpath = string.Empty;

            // if requested, throw away the saved window layouts so the editor starts with its defaults
            using (RegistryKey editorregkey = Registry.CurrentUser.OpenSubKey(@"Software\Zenrerix\DX Studio\Editor\", true))
            {
                if (editorregkey != null)
                {
                    object restore = editorregkey.GetValue("RestoreWindowDefaults");
                    if (restore != null && (int)restore == 1)
                    {
                        editorregkey.SetValue("RestoreWindowDefaults", 0);
                        try { editorregkey.DeleteSubKeyTree("3D"); } catch { }
                        try { editorregkey.DeleteSubKeyTree("2D"); } catch { }
                        try { editorregkey.DeleteSubKeyTree("BitmapEdit"); } catch { }
                        try { editorregkey.DeleteSubKeyTree("Director"); } catch { }
                        try { editorregkey.DeleteSubKeyTree("EditFind"); } catch { }
                        try { editorregkey.DeleteSubKeyTree("Root"); } catch { }
                        try { editorregkey.DeleteSubKeyTree("SourceEdit"); } catch { }
                    }
                }
            }

            // if there are arguments, and the first argument is a license or effect, then just view it and return
			if(args != null && args.Length > 0)
			{
				string ext = Path.GetExtension(args[0]);

				if(ext.ToLower() == ".dxlicense")
				{
					// read the serial and license bitmap from the file and take note
					// nothing to do with the player
					MemoryPack pack = new MemoryPack();
					try
					{
					    if(pack.LoadFromFile(args[0]))
					    {
						    MemoryPackEntry jpg = pack.Find("license.jpg");
						    if(jpg != null)
						    {
							    System.IO.MemoryStream ms = new MemoryStream(jpg.Data);
							    Bitmap bmp = (Bitmap)Image.FromStream(ms);
        					
							    Form frm = new Form();
							    frm.ShowInTaskbar = false;
							    frm.Width = bmp.Width;
							    frm.Height = bmp.Height;
							    frm.ControlBox = false;
							    frm.FormBorderStyle = FormBorderStyle.None;
							    frm.StartPosition = FormStartPosition.CenterScreen;
        						
							    PictureBox pb = new PictureBox();
							    pb.Image = bmp;
							    pb.Dock = DockStyle.Fill;
							    frm.Controls.Add(pb);
        						
							    frm.Show();
						    }

						    string serial = string.Empty;
						    string name = string.Empty;
						    string company = string.Empty;

						    XmlNode serialnode = XmlRW.FastGetNode(pack.Root, "descendant::serial");
						    XmlNode namenode = XmlRW.FastGetNode(pack.Root, "descendant::name");
						    XmlNode companynode = XmlRW.FastGetNode(pack.Root, "descendant::company");
        				
						    if(serialnode != null)
						    {
							    serial = serialnode.InnerText;
						    }
						    if(namenode != null)
						    {
							    name = namenode.InnerText;
						    }
						    if(companynode != null)
						    {
							    company = companynode.InnerText;
						    }

						    Utils.ShowMessageBox("This DX Studio license has been successfully installed on this machine.\nPlease don't forget you need a separate license for each DX Studio developer.  Thank you for purchasing DX Studio!", "License Installed : " + name + (company.Length > 0 ? ", " + company : ""), MessageBoxButtons.OK, MessageBoxIcon.Information);

						    // write the license to the machine and user for use when installing a product later
						    // write it to both places as we won't know if the install is running  admin or not
						    RegistryKey localregkey = Registry.LocalMachine.CreateSubKey(@"Software\Zenrerix\DX Studio\") ;
						    localregkey.SetValue("LicenseSerial", serial) ;
						    localregkey.SetValue("Name", name) ;
						    localregkey.SetValue("Company", company) ;
						    localregkey.Close() ;

						    RegistryKey userregkey = Registry.CurrentUser.CreateSubKey(@"Software\Zenrerix\DX Studio\");
						    userregkey.SetValue("LicenseSerial", serial) ;
						    userregkey.SetValue("Name", name) ;
						    userregkey.SetValue("Company", company) ;
						    userregkey.Close() ;
					    }

					}
					catch
					{
					}
					return ;
				}
				else if(ext.ToLower() == ".dxeffect")
				{
					// show the plugin information, nothing to do with the player
					MemoryPack pack = new MemoryPack();
					try
					{
					    if(pack.LoadFromFile(args[0]))
					    {
							PlayerPlugin pp = DXStudioRootForm.LoadPluginInfo(pack, args[0]);
							PlayerPluginInfoForm pppiform = new PlayerPluginInfoForm();
							pppiform.pp = pp;
							pppiform.ShowDialog(DXStudioRootForm.Instance);
						}
					}
					catch
					{
					}
					return ;
				}
                else if (ext.ToLower() == ".dxlibrary")
                {
                    DXStudioRootForm.InstallLibrary(args[0],true) ;
                    return;
                }
			}
			
			// we are launching the editor, so do that instead
			DXStudioRootForm.Instance.Configure(args);
			installpath = DXStudioRootForm.Instance.installpath ;

			if(DXStudioRootForm.Instance.FoundPath == false)
			{
				// tell them they need to use the setup file to install it
				Utils.ShowMessageBox("You must use the DX Studio setup file to install this software.", "DX Studio Not Correctly Installed", MessageBoxButtons.OK, MessageBoxIcon.Error);
				IE ie = new IE();
				ie.Run("http://www.player-downloads.example/download.aspx");
				return;
			}

			// check that the player is installed, if not, ask for it to install
			if(DXStudioRootForm.Instance.FoundPlayer == false || DXStudioRootForm.Instance.PlayerNeedsUpgrade)
			{
				// reset the registry status for the install
				{
					using(RegistryKey dxsregkey = Registry.LocalMachine.OpenSubKey(@"Software\Zenrerix\DX Studio\", true))
					{
						if(dxsregkey != null)
						{
							dxsregkey.SetValue("PlayerInstallStatus", 0);
						}
					}
				}

				// launch the player install, and do nothing else
				{
					Process compiler = new Process();
					compiler.StartInfo.FileName = Path.Combine(installpath, @"redist\DXStudioPlayerSetup.exe") ;
					compiler.StartInfo.Arguments = string.Empty;
					compiler.StartInfo.UseShellExecute = true;
					compiler.StartInfo.Verb = @"runas";

					// Start the process with the info we specified.
					try
					{
						compiler.Start();
					}
					catch
					{
						Utils.ShowMessageBox("Could not find the player setup program.  Please download the player from http://www.player-downloads.example/", "System File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					
					// re-run the configure to try and read the install from the registry
					// we put it inside a loop waiting for the player install to finish
					// the install needs to set the player install status to 1 when its done
					{
						int insstatus = 0;
						for(int i=0; insstatus == 0; i++)
						{
							using(RegistryKey dxsregkey = Registry.LocalMachine.OpenSubKey(@"Software\Zenrerix\DX Studio\", false))
							{
								if(dxsregkey != null)
								{
									if(dxsregkey.GetValue("PlayerInstallStatus") != null)
									{
										try
										{
											insstatus = (int)dxsregkey.GetValue("PlayerInstallStatus");
										}
										catch
										{
										}
									}
								}
							}
							System.Threading.Thread.Sleep(1000);
							if(i > 100) return ;	//abort if it goes over 100 seconds - shouldnt take that long
						}

						// if we didnt install then bail
						if(insstatus != 1)
						{
							Utils.ShowMessageBox("DX Studio requires that the DX Studio Player is installed.  Please install from www.player-downloads.example and run this program again.", "Player Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
							return;
						}

						DXStudioRootForm.Instance.Configure(args);
					}
				}
			}
			
			// final license check
			DXStudioRootForm.Instance.CheckSerial() ;

            DXStudioRootForm.Instance.StartLogin(false);

			if(DXStudioRootForm.Instance.autocheckupdates == true)
			{
				if(DateTime.Now-DXStudioRootForm.Instance.autocheckupdateslast >= new TimeSpan(1,0,0,0)) // daily
				{
					DXStudioRootForm.Instance.autocheckupdateslast = DateTime.Now;
					DXStudioRootForm.Instance.CheckForUpdates(false);
				}
			}

            DXStudioRootForm.Instance.Splash();

            Application.Run(DXStudioRootForm.Instance);
		}
				
		static public void MyHandler(object sender, UnhandledExceptionEventArgs args)
		{
            Exception e = (Exception)args.ExceptionObject;
            StringBuilder str = new StringBuilder();
        	
            str.Append("DX Studio Bug Report : Version ");
            str.Append(DXStudio.DXStudioRootForm.version);
            str.Append(Environment.NewLine );
            str.Append(Environment.NewLine);

            str.Append(e.Message.ToString());
            str.Append(e.StackTrace.ToString());

            DXStudio.TroubleshooterForm troubler = new DXStudio.TroubleshooterForm();
            troubler.Report = str.ToString();
            troubler.ShowDialog();
        }
			
		public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			if (DXStudioRootForm.Instance != null && DXStudioRootForm.Instance.Visible == true && DXStudioRootForm.Instance.Disposing == false)
		    {
				// compose a bug report
				StringBuilder str = new StringBuilder();
				str.Append("DX Studio Bug Report : Version ");
				str.Append(DXStudioRootForm.version);
				str.Append(Environment.NewLine );
				str.Append(Environment.NewLine);
				
				str.Append(e.Exception.ToString());
				
				TroubleshooterForm troubler = new TroubleshooterForm();
				troubler.Report = str.ToString();
				troubler.ShowDialog(DXStudioRootForm.Instance);
            }
            // else don't bother as we are about to shut down
		}
	}

    [Serializable]
    public class XPaletteEntry
    {
        public Color col = Color.Black;
        public string name = "";

        public XPaletteEntry(Color thiscol, string thisname)
        {
            this.col = thiscol;
            this.name = thisname;
        }

        public XPaletteEntry(Color thiscol)
        {
            this.col = thiscol;
            this.name = thiscol.Name;
            if (this.name.Length >= 8 && this.name.StartsWith("ff")) this.name = this.name.Substring(2);
        }
    }

}
