using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using Xunit;
using static DXStudio.Tests.TestApp;

namespace DXStudio.Tests
{
	// The Tools menu's builds: the sidebar gadget (the editor's own zip), the web page, and the EXE that the
	// player program (its stand-in, beside the editor) is asked to make.
	public class BuildsTests : IDisposable
	{
		// The dialogs keep their last settings for the user; each test puts back what was there.
		readonly RegistryValues[] kept =
		{
			new RegistryValues(Registry.CurrentUser, EditorKey + "BuildVistaGadget"),
			new RegistryValues(Registry.CurrentUser, EditorKey + "BuildHTML"),
			new RegistryValues(Registry.CurrentUser, EditorKey + "BuildEXE")
		};

		public void Dispose()
		{
			foreach (RegistryValues values in kept)
				values.Dispose();
		}

		static DirectorForm NewDocument(string title)
		{
			DirectorForm director = TestApp.NewDocument();
			DXStudioRootForm.Instance.edition = Edition.Freeware;
			// as the document's Options page sets the title
			XmlRW.SetAString(XmlRW.FastGetNode(director.pck.Root, "child::display"), "title", title);
			director.ChangedDoc("Set Options Document Properties");
			return director;
		}

		static string TempFolder()
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(path);
			return path;
		}

		// Clicks a button of the dialog (shown as the director does, without waiting) and answers OK to every
		// message box; returns their captions.
		static List<string> Click(Form form, string button)
		{
			List<string> captions = new List<string>();
			AnswerDialogs(Find<Button>(form, button).PerformClick, DialogResult.OK, f => captions.Add(f.Text));
			return captions;
		}

		static XmlDocument ReadXml(Stream s)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(s);
			return doc;
		}

		// the title in the header of a document pack
		static string PackTitle(Stream pack)
		{
			MemoryStream ms = new MemoryStream();
			pack.CopyTo(ms);
			using (ZipFile zf = new ZipFile(ms))
			using (Stream s = zf.GetInputStream(zf.GetEntry("header.xml")))
				return ((XmlElement)ReadXml(s).SelectSingleNode("/dxstudio/display")).GetAttribute("title");
		}

		[Fact]
		public void ASidebarGadgetIsAZipOfTheManifestThePageAndTheDocument()
		{
			DirectorForm director = NewDocument("Desk Clock");
			string output = Path.Combine(TempFolder(), "clock.gadget");

			BuildVistaGadgetForm form = new BuildVistaGadgetForm(director);
			form.Show();
			Find<TextBox>(form, "uxOutputFileTextBox").Text = output;
			Find<TextBox>(form, "uxNameTextBox").Text = "Desk Clock";
			Find<RadioButton>(form, "uxEmbeddedDocRadioButton").Checked = true;
			Assert.Empty(Click(form, "uxBuildButton"));
			Assert.Equal(DialogResult.OK, form.DialogResult);
			form.Dispose();

			using (ZipFile zip = new ZipFile(output))
			{
				XmlDocument manifest = ReadXml(zip.GetInputStream(zip.GetEntry("gadget.xml")));
				Assert.Equal("Desk Clock", manifest.SelectSingleNode("/gadget/name").InnerText);
				string page = new StreamReader(zip.GetInputStream(zip.GetEntry("gadget.html"))).ReadToEnd();
				Assert.Contains("value=\"clock.gadget.dxstudio\"", page);
				Assert.Equal("Desk Clock", PackTitle(zip.GetInputStream(zip.GetEntry("clock.gadget.dxstudio"))));
				Assert.NotNull(zip.GetEntry("thumbnail.jpg"));
			}
			Directory.Delete(Path.GetDirectoryName(output), true);
		}

		[Fact]
		public void AGadgetThatCannotBeWrittenIsReportedAndNotClaimed()
		{
			DirectorForm director = NewDocument("Desk Clock");
			string output = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "clock.gadget");

			BuildVistaGadgetForm form = new BuildVistaGadgetForm(director);
			form.Show();
			Find<TextBox>(form, "uxOutputFileTextBox").Text = output;
			Assert.Equal(new string[] { "Build Sidebar Gadget Error" }, Click(form, "uxBuildButton"));
			Assert.NotEqual(DialogResult.OK, form.DialogResult);
			Assert.True(form.Visible);
			Assert.False(File.Exists(Path.Combine(DXStudioRootForm.Instance.cachepath, "clock.gadget.dxstudio")));
			form.Dispose();
		}

		[Fact]
		public void GadgetCustomIconsComeFromTheDocumentOnlyInTheProEdition()
		{
			DirectorForm director = NewDocument("Desk Clock");
			using (Bitmap bmp = new Bitmap(200, 100))
			using (MemoryStream ms = new MemoryStream())
			{
				bmp.Save(ms, ImageFormat.Png);
				director.pck.AddFile("clockface.png", ms.ToArray());
			}
			// stored settings ask for the icon, so the box comes checked whatever the edition
			XmlNode settings = director.pck.Root.OwnerDocument.CreateElement("buildvistagadget");
			director.pck.Root.AppendChild(settings);
			XmlRW.SetBooleanProperty(settings, "embeddeddocflag", true);
			XmlRW.SetBooleanProperty(settings, "customiconflag", true);
			XmlRW.SetStringProperty(settings, "customgadgeticon", "clockface.png");
			string folder = TempFolder();
			string output = Path.Combine(folder, "clock.gadget");
			XmlRW.SetStringProperty(settings, "file", output);

			BuildVistaGadgetForm form = new BuildVistaGadgetForm(director);
			form.Show();
			Assert.Empty(Click(form, "uxBuildButton"));
			using (ZipFile zip = new ZipFile(output))
			{
				Assert.Null(zip.GetEntry("clockface.png"));
				Assert.Equal("thumbnail.jpg", ((XmlElement)ReadXml(zip.GetInputStream(zip.GetEntry("gadget.xml"))).SelectSingleNode("/gadget/icons/icon")).GetAttribute("src"));
			}

			DXStudioRootForm.Instance.edition = Edition.Pro;
			try
			{
				Assert.Empty(Click(form, "uxBuildButton"));
			}
			finally
			{
				DXStudioRootForm.Instance.edition = Edition.Freeware;
			}
			form.Dispose();
			using (ZipFile zip = new ZipFile(output))
			{
				Assert.Equal("clockface.png", ((XmlElement)ReadXml(zip.GetInputStream(zip.GetEntry("gadget.xml"))).SelectSingleNode("/gadget/icons/icon")).GetAttribute("src"));
				using (Bitmap icon = new Bitmap(zip.GetInputStream(zip.GetEntry("clockface.png"))))
					Assert.Equal(new Size(96, 72), icon.Size);
			}
			Assert.False(File.Exists("clockface.png"));
			Assert.False(File.Exists(Path.Combine(DXStudioRootForm.Instance.cachepath, "clockface.png")));
			Directory.Delete(folder, true);
		}

		[Fact]
		public void BuildHTMLWritesAPageShowingTheDocumentCopyInThePlayerControl()
		{
			DirectorForm director = NewDocument("Castle Tour");
			string folder = TempFolder();
			string output = Path.Combine(folder, "tour.html");

			BuildHTMLForm form = new BuildHTMLForm(director);
			form.Show();
			Find<TextBox>(form, "textBoxOutputFile").Text = output;
			Assert.Equal(new string[] { "Build HTML Success" }, Click(form, "buttonOK"));

			string page = File.ReadAllText(output);
			Assert.Contains("classid=\"clsid:0AC2706C-8623-46F8-9EDD-8F71A897FDAE\"", page);
			Assert.Contains("<param name=\"src\" value=\"tour.dxstudio\" />", page);
			using (FileStream copy = File.OpenRead(Path.Combine(folder, "tour.dxstudio")))
				Assert.Equal("Castle Tour", PackTitle(copy));
			string stored = string.Empty;
			XmlRW.GetStringProperty(XmlRW.FastGetNode(director.pck.Root, "child::buildhtml"), "file", ref stored);
			Assert.Equal(output, stored);
			Directory.Delete(folder, true);
		}

		[Fact]
		public void BuildEXEReportsThatThePlayerMadeNoEXE()
		{
			DirectorForm director = NewDocument("Castle Tour");
			string folder = TempFolder();
			string output = Path.Combine(folder, "tour.exe");

			BuildEXEForm form = new BuildEXEForm(director);
			form.Show();
			Find<TextBox>(form, "textBoxOutputFile").Text = output;
			Assert.Equal(new string[] { "Build EXE Error" }, Click(form, "buttonOK"));
			Assert.False(File.Exists(output));
			Directory.Delete(folder, true);
		}

		// the icon picker's list, once opened, goes with the dialog instead of being left to Mono's finalizers at exit
		[Fact]
		public void BuildEXEsResourcePickerTakesItsOpenedListWithIt()
		{
			BuildEXEForm form = new BuildEXEForm(NewDocument("Castle Tour"));
			form.Show();
			DevComponents.DotNetBar.Controls.ComboTree combo = Find<DevComponents.DotNetBar.Controls.ComboTree>(Find<Control>(form, "resourcePickerControlIcon"), "comboResource");
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combo, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
			Assert.True(combo.AdvTree.Visible);
			form.Close();
			Assert.True(combo.AdvTree.IsDisposed);
		}
	}
}
