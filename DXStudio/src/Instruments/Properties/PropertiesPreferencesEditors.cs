/*
 * Loads and saves the script editor font and the paths of external bitmap and sound editor
 * programs under the current user's registry hive. RefreshData reads two subkeys, keeps fallback
 * values for any key or value that is missing, and fills the controls between RefreshDataBegin and
 * RefreshDataEnd. Any edit to the font or either path calls Changed(true). CommitData writes the
 * values back only when ShouldCommit allows, creating the subkeys if needed, and then asks the
 * root form to save its registry state. The browse buttons fill the path boxes from a file dialog,
 * and links in the hint labels are passed to IE.Run.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using DevComponents.DotNetBar;

namespace DXStudio.Instruments.Properties
{
    public partial class PropertiesPreferencesEditors : DXStudio.Instruments.Properties.UserControlProperties
    {
        public PropertiesPreferencesEditors()
        {
            InitializeComponent();
        }

        public override void RefreshData()
        {
            RefreshDataBegin();

            // These are the fallbacks when the key or value is absent: Courier New at 10 points
            // and empty editor paths.
            string strFontCodePad = "Courier New";
            float fltFontSizeCodePad = 10;
            string editorBitmap = string.Empty;
            string editorSound = string.Empty;

            // OpenSubKey returns null when the key doesn't exist, hence the null checks; read
            // access is all that is needed here.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Zenrerix\DX Studio\Editor\Fonts\CodePad"))
            {
                if (key != null)
                {
                    if (key.GetValue("FontFamily") != null)
                        strFontCodePad = (string)key.GetValue("FontFamily");
                    // CommitData stores the size as text, so it is read back as a string and
                    // parsed, e.g. "12" gives 12.
                    if (key.GetValue("FontSize") != null)
                        fltFontSizeCodePad = XmlRW.ParseFloat((string)key.GetValue("FontSize"));
                }
            }
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Zenrerix\DX Studio\Editor"))
            {
                if (key != null)
                {
                    if (key.GetValue("BitmapEditor") != null)
                        editorBitmap = (string)key.GetValue("BitmapEditor");
                    if (key.GetValue("SoundEditor") != null)
                        editorSound = (string)key.GetValue("SoundEditor");
                }
            }

            // Setting these controls fires their change handlers, which call Changed(true); this
            // happens before RefreshDataEnd is reached.
            fontSelectionControlCodePad.SelectedFont = Utils.GetFontDefaultStyle(strFontCodePad, fltFontSizeCodePad);
            textBoxBitmapEditorEXE.Text = editorBitmap;
            textBoxSoundEditorEXE.Text = editorSound;



            RefreshDataEnd();
        }

        public override void CommitData()
        {
            if (!ShouldCommit())
                return;

            Font font = fontSelectionControlCodePad.SelectedFont;
            // Only the family name and the size are saved; bold, italic and other styles are not
            // written.
            string strFontCodePad = font.FontFamily.Name;
            float fltFontSizeCodePad = font.Size;

            // CreateSubKey opens the key for writing, creating it first if it does not exist.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Zenrerix\DX Studio\Editor\Fonts\CodePad"))
            {
                if (key != null)
                {
                    key.SetValue("FontFamily", strFontCodePad);
                    key.SetValue("FontSize", fltFontSizeCodePad.ToString());
                }
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Zenrerix\DX Studio\Editor"))
            {
                if (key != null)
                {
                    key.SetValue("BitmapEditor", textBoxBitmapEditorEXE.Text);
                    key.SetValue("SoundEditor", textBoxSoundEditorEXE.Text);
                }
            }

            // Runs only after both keys are written and closed by their using blocks.
            DXStudioRootForm.Instance.SaveRegistry();
        }

        private void fontSelectionControlCodePad_SelectedFontChanged(object sender, EventArgs e)
        {
            Changed(true);
        }

        private void buttonBitmapEditorBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = "exe";
            dlg.Filter = "Executable Files (*.exe)|*.exe||";
            dlg.AddExtension = true;
            dlg.Title = "Please select the EXE for your bitmap editor...";
            // Prefilling with the current path opens the dialog on the existing choice; if the
            // dialog is cancelled the text box is left as it was.
            dlg.FileName = textBoxBitmapEditorEXE.Text;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Assigning Text raises TextChanged, which marks the page as changed, so a browsed
                // path is committed like a typed one.
                textBoxBitmapEditorEXE.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// Same steps as the bitmap browse handler, but for the sound editor path.
        /// </summary>
        private void buttonSoundEditorBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = "exe";
            dlg.Filter = "Executable Files (*.exe)|*.exe||";
            dlg.AddExtension = true;
            dlg.Title = "Please select the EXE for your sound editor...";
            dlg.FileName = textBoxSoundEditorEXE.Text;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBoxSoundEditorEXE.Text = dlg.FileName;
            }
        }

        private void textBoxBitmapEditorEXE_TextChanged(object sender, EventArgs e)
        {
            Changed(true);
        }

        private void textBoxSoundEditorEXE_TextChanged(object sender, EventArgs e)
        {
            Changed(true);
        }

        private void labelX1_MarkupLinkClick(object sender, DevComponents.DotNetBar.MarkupLinkClickEventArgs e)
        {
            // A new IE instance is made for each click and is given the href taken from the
            // label's markup.
            IE ie = new IE();
            ie.Run(e.HRef);
        }

        private void labelX4_MarkupLinkClick(object sender, DevComponents.DotNetBar.MarkupLinkClickEventArgs e)
        {
            IE ie = new IE();
            ie.Run(e.HRef);
        }
    }
}
