/*
 * Edits a sprite stored in a MemoryPack: image elements under the pack's root name files stored in
 * the same pack, and animation elements hold frame elements that point at an image by its
 * position. RefreshData rebuilds the image list, animation combo box and frame list from the XML,
 * then restores the selections kept in selimage, editanim and editframe. Each handler that edits
 * an image, animation or frame changes the XML, calls CommitChanges("Change", false) and then
 * RefreshData. The systemchanging flag stops the change handlers it guards from firing while
 * RefreshData sets controls. Callers pass data in with SetData before the dialog loads and read it
 * back with GetData; the OK handler writes the common image size first.
 */
namespace DXStudio
{
    using System;
    using System.IO;
    using System.Xml;
    using Microsoft.Win32;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Xml.XPath;
    using System.Drawing.Imaging;
    using System.Web.Services;
    using System.Management;

	/// <summary>
	/// Dialog that edits a sprite held in a MemoryPack: image elements name files stored in the
	/// pack, and animation elements hold frame elements that point at an image by its position in
	/// the image list.
	/// </summary>
	public class SpriteEditorForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Every edit goes to this pack and the lists show the XML under its Root. SetData replaces
        /// the instance.
        /// </summary>
        private MemoryPack spritepack = new MemoryPack();
        /// <summary>
        /// Position of the selected frame in listBoxFrames, or -1 when none is selected.
        /// RefreshData reselects this position and lowers it when the list is shorter.
        /// </summary>
        private int editframe = 0;
        /// <summary>
        /// Id of the animation whose frames are listed. The autoplay and loop handlers look up the
        /// element by this id.
        /// </summary>
        private string editanim = string.Empty;
        /// <summary>
        /// src of the image to reselect after a rebuild. listBoxImages_SelectedIndexChanged keeps
        /// it in line with the list.
        /// </summary>
        private string selimage = string.Empty;
        /// <summary>
        /// Set while RefreshData repopulates the controls, so the selection-changed handler that
        /// checks it does not start a nested refresh.
        /// </summary>
        private bool systemchanging = false;
        /// <summary>
        /// Image index that the next Add Frame preselects. It starts at 0 and moves one past each
        /// image picked there.
        /// </summary>
        private int lastindex = 0;
        /// <summary>
        /// Frame duration in seconds that the next Add Frame preselects, carried over from the last
        /// frame added.
        /// </summary>
        private float lastduration = 0.1f;

		public SpriteEditorForm()
		{
			InitializeComponent();
            // Header for a pack created empty by this dialog.
            spritepack.Header = "<dxsprite version='2.2'/>";
		}

        /// <summary>
        /// Replaces the whole pack. The lists are filled from the Load event, so call this before
        /// showing the dialog.
        /// </summary>
        public void SetData(byte[] data)
        {
            // A fresh pack is created so nothing from the previous one is kept before the bytes
            // are loaded.
            spritepack = new MemoryPack();
            spritepack.LoadFromFile(data);
        }

		private void SpriteEditorForm_Load(object sender, System.EventArgs e)
		{
            // Fills every list once the form loads, using the pack given to SetData.
            RefreshData();
		}

        /// <summary>
        /// Serializes the pack as it stands. After OK, this includes the width and height
        /// attributes written by buttonOK_Click.
        /// </summary>
        public byte[] GetData()
        {
            byte[] data;
            // Returns null when the pack cannot be saved.
            if (spritepack.SaveToFile(out data) == false)
                return null;
            return data;
        }

        /// <summary>
        /// Rebuilds all three lists from the pack and restores the previous selections: the image
        /// named by selimage, the animation named by editanim, and frame editframe. If an image or
        /// animation is gone, the first entry is selected instead.
        /// </summary>
        private void RefreshData()
        {
            systemchanging = true;
            // The XPath queries below select direct children of the root only.
            XPathNavigator spritenav = spritepack.Root.CreateNavigator();
            XPathNodeIterator images = spritenav.Select("child::image");

            // BeginUpdate and EndUpdate stop the list from redrawing once per added item.
            listBoxImages.BeginUpdate();
            listBoxImages.Items.Clear();
            // selindex counts the entries added so far. selfoundindex stays -1 until an src equals
            // selimage; with duplicate names the last one wins, so for src values a, b, a and
            // selimage a it ends at 2.
            int selindex = 0;
            int selfoundindex = -1;
            while (images.MoveNext())
            {
                XmlNode image = ((IHasXmlNode)images.Current).GetNode();
                string src = XmlRW.GetAString(image, "src");
                if (src == selimage)
                    selfoundindex = selindex;
                listBoxImages.Items.Add(src);
                selindex++;
            }
            // Setting SelectedIndex raises listBoxImages_SelectedIndexChanged, which does not
            // check systemchanging, so the preview and selimage are updated during the rebuild.
            if (selfoundindex >= 0)
                listBoxImages.SelectedIndex = selfoundindex;
            else if (listBoxImages.Items.Count > 0)
                listBoxImages.SelectedIndex = 0;
            listBoxImages.EndUpdate();

            // Setting this SelectedIndex raises comboBoxAnimation_SelectedIndexChanged, which
            // returns at once while systemchanging is set, so it cannot start another refresh.
            comboBoxAnimation.Items.Clear();
            // The images iterator variable is reused here to walk the animation elements.
            images = spritenav.Select("child::animation");
            selindex = 0;
            selfoundindex = -1;
            while (images.MoveNext())
            {
                XmlNode anim = ((IHasXmlNode)images.Current).GetNode();
                string id = XmlRW.GetAString(anim, "id");
                comboBoxAnimation.Items.Add(id);  
                // As with images, when two animations share an id, the later one is the one
                // selected.
                if (id == editanim)
                    selfoundindex = selindex;
                selindex++;
            }
            if (selfoundindex >= 0)
                comboBoxAnimation.SelectedIndex = selfoundindex;
            else if (comboBoxAnimation.Items.Count > 0)
                comboBoxAnimation.SelectedIndex = 0;

            // editanim follows whatever is now selected and becomes empty when there are no
            // animations, so the frame lookup below finds nothing and the frame list stays empty.
            if (comboBoxAnimation.SelectedItem != null)
                editanim = (string)comboBoxAnimation.SelectedItem;
            else
                editanim = string.Empty;

            listBoxFrames.BeginUpdate();
            listBoxFrames.Items.Clear();
            // Looks up the animation element whose id attribute equals editanim, found by an XPath
            // predicate built from that string.
            XmlNode anim2 = XmlRW.FastGetNode(spritepack.Root, "child::animation[attribute::id=\"" + editanim+"\"]");
            if (anim2 != null)
            {
                spritenav = anim2.CreateNavigator();
                images = spritenav.Select("child::frame");
                // Frames are listed in document order, so list position n is frame element n+1;
                // GetEditFrameNode depends on this.
                while (images.MoveNext())
                {
                    XmlNode frame = ((IHasXmlNode)images.Current).GetNode();
                    int imageindex = XmlRW.GetAInt(frame, "imageindex");
                    float duration = XmlRW.GetAFloat(frame, "duration");
                    // Frames whose imageindex is outside the image list are listed by index.
                    if (imageindex >= 0 && imageindex < listBoxImages.Items.Count)
                        listBoxFrames.Items.Add("Show "+(string)listBoxImages.Items[imageindex]+" for "+duration+"s");
                    else
                        listBoxFrames.Items.Add("Show image "+imageindex+" for "+duration+"s");
                }
                // Setting SelectedIndex raises listBoxFrames_SelectedIndexChanged, which writes
                // the same value back to editframe. An editframe of -1 stays -1 and keeps the
                // selection cleared. For example, editframe 3 with two frames becomes 1, which
                // selects the last frame.
                if (editframe < listBoxFrames.Items.Count)
                    listBoxFrames.SelectedIndex = editframe;
                else
                {
                    // With no frames this becomes -1, which clears the selection.
                    editframe = listBoxFrames.Items.Count - 1;
                    listBoxFrames.SelectedIndex = editframe;
                }
                // The panel fields are only updated when the edited animation exists; otherwise
                // they keep their previous values.
                textBoxDuration.Text = XmlRW.GetAFloat(anim2, "duration").ToString();
                // These assignments raise CheckedChanged. Those handlers return while
                // systemchanging is set, so they do not commit the values being loaded or start
                // another refresh.
                checkBoxAutoPlay.Checked = XmlRW.GetABool(anim2, "autoplay");
                checkBoxLoop.Checked = XmlRW.GetABool(anim2, "loop");
            }
            listBoxFrames.EndUpdate();

            // Runs before the flag is cleared, after all selections are in place.
            UpdateMenus();
            // From here on, control changes made by the user reach the handlers again.
            systemchanging = false;
        }

        /// <summary>
        /// Removes the selected image's elements and its stored file, then commits and refreshes.
        /// </summary>
        private void buttonItemImageRemove_Click(object sender, System.EventArgs e)
        {
            if (listBoxImages.SelectedIndex < 0)
                return;
            string image = (string)listBoxImages.SelectedItem;
            XPathNavigator spritenav = spritepack.Root.CreateNavigator();
            // Adding an image with a name already in use appends another element with the same
            // src, so every match is removed before the file itself.
            while (true)
            {
                XmlNode images = XmlRW.FastGetNode(spritepack.Root, "child::image[attribute::src=\"" + image + "\"]");
                if (images == null)
                    break;
                spritepack.Root.RemoveChild(images);
            }
            // Deletes the stored file whose name matches the src that was removed.
            spritepack.Remove(image);
            spritepack.CommitChanges("Change", false); 
            // selimage may still hold the removed name, so the refresh falls back to the first
            // image.
            RefreshData();
        }

        /// <summary>
        /// Runs when the user picks another animation. editframe is left as it is, so the same
        /// frame position is selected in the new animation when it has that many frames.
        /// </summary>
        private void comboBoxAnimation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (systemchanging)
                return;
            editanim = (string)comboBoxAnimation.SelectedItem;
            RefreshData();
        }

        /// <summary>
        /// Checks that all stored images have one size, writes that size on the root, commits and
        /// closes with OK. For example, a 32x32 image followed by a 64x32 one shows the message and
        /// leaves the dialog open.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            XPathNavigator spritenav = spritepack.Root.CreateNavigator();
            XPathNodeIterator images = spritenav.Select("child::image");
            int width = 0;
            int height = 0;
            bool first = true;
            while (images.MoveNext())
            {
                XmlNode image = ((IHasXmlNode)images.Current).GetNode();
                string src = XmlRW.GetAString(image, "src");
                // Reads the bytes stored under the src name.
                byte[] imagedata = spritepack.ReadFile(src);
                if (imagedata != null)
                {
                    MemoryStream datastream = new MemoryStream(imagedata);
                    System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(datastream);
                    // Every decoded image is compared with the first one found. Entries with no
                    // stored data are skipped, and if none decode, a width and height of 0 are
                    // written.
                    if (first)
                    {
                        width = bitmap.Width;
                        height = bitmap.Height;
                        first = false;
                    }
                    else if (bitmap.Width != width || bitmap.Height != height)
                    {
                        Utils.ShowMessageBox("All images must have the same width and height to make a sprite.", "Images Not Same Size", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        bitmap.Dispose();
                        // Returning here leaves the dialog open and writes no size.
                        return;
                    }
                    bitmap.Dispose();
                }
            }
            // These root attributes are overwritten every time OK succeeds.
            XmlRW.SetAInt(spritepack.Root, "width", width);
            XmlRW.SetAInt(spritepack.Root, "height", height);
            spritepack.CommitChanges("Change", false);
            // Setting DialogResult to OK before closing tells the caller to fetch the result with
            // GetData.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Works in two passes, each committed: first it appends one image element per chosen file,
        /// then it stores each file's contents in the pack.
        /// </summary>
        private void buttonItemImageAdd_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = DXStudioRootForm.Instance.GetDirectory("image");
            dlg.Title = "Select image file(s) (all images must be the same size)...";
            dlg.Filter = "Supported Image Files (*.png,*.jpg,*.bmp)|*.png;*.jpg;*.jpeg;*.bmp";
            dlg.Multiselect = true;
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;

            // Remembers the chosen folder under the "image" key, for the next time the dialog
            // opens.
            DXStudioRootForm.Instance.SetDirectory("image", dlg.FileName);

            foreach (string file in dlg.FileNames)
            {
                // The element is created from the root's own document because XmlNode.AppendChild
                // only accepts nodes from the same document.
                XmlNode image = spritepack.Root.OwnerDocument.CreateElement("image");
                // src holds only the file name, which is also the key the file is stored under
                // below.
                XmlRW.SetAString(image, "src", Path.GetFileName(file));      
                spritepack.Root.AppendChild(image);
            }
            spritepack.CommitChanges("Change", false);

            // Any stored file with the same name is removed first so that AddFile replaces it.
            // Only the file name is kept, so files with the same name from different folders share
            // one entry.
            foreach (string file in dlg.FileNames)
            {
                spritepack.Remove(Path.GetFileName(file));
                spritepack.AddFile(Path.GetFileName(file), file);
                // The last added image ends up selected after the refresh.
                selimage = Path.GetFileName(file);
            }
            spritepack.CommitChanges("Change", false);

            RefreshData();
        }

        /// <summary>
        /// Appends a new animation with a unique id, commits it and selects it.
        /// </summary>
        private void buttonAnimationAdd_Click(object sender, System.EventArgs e)
        {
            XmlNode anim = spritepack.Root.OwnerDocument.CreateElement("animation");
            // Starting name, which MakeNameUnique changes when an animation with that id already
            // exists. A new animation lasts 1 second and has autoplay and loop switched on.
            string animationname = "anim_1";
            Utils.MakeNameUnique(spritepack, NameType.Animation, ref animationname);
            XmlRW.SetAString(anim, "id", animationname);
            XmlRW.SetAFloat(anim, "duration", 1);
            XmlRW.SetABool(anim, "autoplay", true);
            XmlRW.SetABool(anim, "loop", true);
            // The new animation starts with no frame elements, so its frame list is empty.
            spritepack.Root.AppendChild(anim);
            spritepack.CommitChanges("Change", false);
            // Selects the new animation on refresh.
            editanim = animationname;
            RefreshData();
        }

        /// <summary>
        /// Removes the selected animation's element, together with the frame elements inside it.
        /// </summary>
        private void buttonAnimationRemove_Click(object sender, System.EventArgs e)
        {
            if (comboBoxAnimation.SelectedIndex < 0)
                return;
            string image = (string)comboBoxAnimation.SelectedItem;
            XPathNavigator spritenav = spritepack.Root.CreateNavigator();
			XmlNode anim = XmlRW.FastGetNode(spritepack.Root, "child::animation[attribute::id=\"" + image + "\"]");
            if (anim != null)
                spritepack.Root.RemoveChild(anim);
            spritepack.CommitChanges("Change", false);
            // editanim still names the removed animation, so the refresh falls back to the first
            // remaining animation.
            RefreshData();
        }

        /// <summary>
        /// Shows the selected image in the preview and updates the buttons. With no selection the
        /// preview is cleared.
        /// </summary>
        private void listBoxImages_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (listBoxImages.SelectedIndex < 0)
            {
                pictureBox1.Image = null;
                UpdateMenus();
                return;
            }
            string image = (string)listBoxImages.SelectedItem;
            // Remembered so that RefreshData can select this image again.
            selimage = image;
            XPathNavigator spritenav = spritepack.Root.CreateNavigator();
            XmlNode images = XmlRW.FastGetNode(spritepack.Root, "child::image[attribute::src=\"" + image + "\"]");
            // When no data is stored under the name, the previous preview stays in place.
            byte[] imagedata = spritepack.ReadFile(image);
            if (imagedata != null)
            {
                MemoryStream datastream = new MemoryStream(imagedata);
                System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(datastream);
                // The old bitmap is disposed only after the new one is assigned, so the picture
                // box never holds a disposed image.
                System.Drawing.Image previous = pictureBox1.Image;
                pictureBox1.Image = bitmap;
                if (previous != null)
                    previous.Dispose();
            }
            UpdateMenus();
        }

        /// <summary>
        /// Writes the checkbox state to the animation named by editanim, commits it and refreshes.
        /// </summary>
        private void checkBoxAutoPlay_CheckedChanged(object sender, System.EventArgs e)
        {
            if (systemchanging)
                return;
            XmlNode anim = XmlRW.FastGetNode(spritepack.Root, "child::animation[attribute::id=\"" + editanim + "\"]");
            if (anim == null)
                return;
            XmlRW.SetABool(anim, "autoplay", checkBoxAutoPlay.Checked);
            spritepack.CommitChanges("Change", false);
            RefreshData();
        }

        /// <summary>
        /// Same steps as the autoplay handler, for the loop attribute.
        /// </summary>
        private void checkBoxLoop_CheckedChanged(object sender, System.EventArgs e)
        {
            if (systemchanging)
                return;
            XmlNode anim = XmlRW.FastGetNode(spritepack.Root, "child::animation[attribute::id=\"" + editanim + "\"]");
            if (anim == null)
                return;
            XmlRW.SetABool(anim, "loop", checkBoxLoop.Checked);
            spritepack.CommitChanges("Change", false);
            RefreshData();
        }

        /// <summary>
        /// Remembered so that RefreshData can select the same frame position again.
        /// </summary>
        private void listBoxFrames_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Also raised while RefreshData sets the selection, and there it stores the same value
            // again.
            editframe = listBoxFrames.SelectedIndex;
            UpdateMenus();
        }

        /// <summary>
        /// Enables controls from the current selections. It runs at the end of RefreshData and from
        /// the image and frame selection handlers.
        /// </summary>
        private void UpdateMenus()
        {
            buttonItemImageRemove.Enabled = (listBoxImages.SelectedIndex >= 0);
            buttonAnimationRemove.Enabled = (comboBoxAnimation.SelectedIndex >= 0);
            buttonAnimationRename.Enabled = buttonAnimationRemove.Enabled;
            // The duration, flag and frame controls only work on a selected animation, so the
            // whole panel follows the animation selection.
            panelAnimation.Enabled = buttonAnimationRemove.Enabled;
            buttonItemFrameRemove.Enabled = (listBoxFrames.SelectedIndex >= 0);
        }

        /// <summary>
        /// Asks for a new id through RenameForm and writes it to the selected animation's element.
        /// </summary>
        private void buttonAnimationRename_Click(object sender, System.EventArgs e)
        {
            if (comboBoxAnimation.SelectedIndex < 0)
                return;
            string currentname = (string)comboBoxAnimation.SelectedItem;
            RenameForm frm = new RenameForm("Animation", currentname);
            if (frm.ShowDialog(this) != DialogResult.OK)
                return;
            XPathNavigator spritenav = spritepack.Root.CreateNavigator();
            XmlNode anim = XmlRW.FastGetNode(spritepack.Root, "child::animation[attribute::id=\"" + currentname + "\"]");
            if (anim != null)
                XmlRW.SetAString(anim, "id", frm.EntityName);
            // Set to the new id so that the renamed animation stays selected after the refresh.
            editanim = frm.EntityName;
            spritepack.CommitChanges("Change", false);
            RefreshData();
        }

        /// <summary>
        /// Sets a new total duration for the selected animation and, unless keep is set, rescales
        /// every frame in proportion.
        /// </summary>
        private void buttonDurationSet_Click(object sender, System.EventArgs e)
        {
            EditSequencesDurationForm frm = new EditSequencesDurationForm();
            // The old total comes from the read-only text box that RefreshData fills from the
            // animation's duration attribute.
            frm.duration = float.Parse(textBoxDuration.Text);
            // init keeps the old total from before the dialog, which the rescale below divides by.
            float init = frm.duration;
            if (comboBoxAnimation.SelectedIndex < 0)
                return;

            string animname = (string)comboBoxAnimation.SelectedItem;
            XmlNode anim = XmlRW.FastGetNode(spritepack.Root, "child::animation[attribute::id=\"" + animname + "\"]");
            if (anim == null)
                return;

            if (frm.ShowDialog(this) != DialogResult.OK)
                return;

            // n is the new total entered in the dialog.
            float n = frm.duration;

            // When keep is set, only the animation total changes and the frame durations are left
            // as they are.
            if (frm.keep)
            {
                XmlRW.SetAFloat(anim, "duration", n);
            }
            else
            {
                XPathNavigator spritenav = anim.CreateNavigator();
                XPathNodeIterator frames = spritenav.Select("child::frame");
                while (frames.MoveNext())
                {
                    XmlNode frame = ((IHasXmlNode)frames.Current).GetNode();
                    float duration = XmlRW.GetAFloat(frame, "duration");
                    // Each frame keeps its share of the total; for example, with an old total of
                    // 2, a new total of 1 and a frame of 0.5, the frame becomes 0.25. With an old
                    // total of zero or less, the frame durations are written back unchanged.
                    if (init > 0)
                        duration = (duration / init) * n;
                    XmlRW.SetAFloat(frame, "duration", duration);
                }
                XmlRW.SetAFloat(anim, "duration", n);
            }
            spritepack.CommitChanges("Change", false);
            RefreshData();
        }

        /// <summary>
        /// Maps the frame list selection to its frame element inside the selected animation, or
        /// returns null.
        /// </summary>
        private XmlNode GetEditFrameNode()
        {
            if (comboBoxAnimation.SelectedIndex < 0)
                return null;
            string animname = (string)comboBoxAnimation.SelectedItem;
            XmlNode anim = XmlRW.FastGetNode(spritepack.Root, "child::animation[attribute::id=\"" + animname + "\"]");
            if (anim == null)
                return null;
            if (listBoxFrames.SelectedIndex < 0)
                return null;
            // XPath positions start at 1, so list index 0 maps to frame[1].
            XmlNode frame = XmlRW.FastGetNode(anim, "child::frame[" + (listBoxFrames.SelectedIndex + 1) +"]");
            return frame;
        }

        /// <summary>
        /// Edits the double-clicked frame's image index and duration in SpriteEditorFrameForm and
        /// writes both back to the same element.
        /// </summary>
        private void listBoxFrames_DoubleClick(object sender, System.EventArgs e)
        {
            // Returns null when no animation or frame is selected.
            XmlNode frame = GetEditFrameNode();
            if (frame == null)
                return;
            SpriteEditorFrameForm frm = new SpriteEditorFrameForm();
            // Gives the frame dialog the pack being edited.
            frm.Link(spritepack);
            frm.SelectedImageIndex = XmlRW.GetAInt(frame, "imageindex");
            frm.Duration = XmlRW.GetAFloat(frame, "duration");
            if (frm.ShowDialog(this) != DialogResult.OK)
                return;
            XmlRW.SetAInt(frame, "imageindex", frm.SelectedImageIndex);
            XmlRW.SetAFloat(frame, "duration", frm.Duration);
            spritepack.CommitChanges("Change", false);
            RefreshData();
        }

        /// <summary>
        /// Appends a new frame to the end of the selected animation. editframe is not changed, so
        /// the selection stays at its old position after the refresh.
        /// </summary>
        private void buttonItemFrameAdd_Click(object sender, System.EventArgs e)
        {
            // Frames are appended to the animation selected in the combo box.
            if (comboBoxAnimation.SelectedIndex < 0)
                return;
            string animname = (string)comboBoxAnimation.SelectedItem;
            XmlNode anim = XmlRW.FastGetNode(spritepack.Root, "child::animation[attribute::id=\"" + animname + "\"]");
            if (anim == null)
                return;

            SpriteEditorFrameForm frm = new SpriteEditorFrameForm();
            frm.Link(spritepack);
            frm.SelectedImageIndex = lastindex;
            frm.Duration = lastduration;
            if (frm.ShowDialog(this) != DialogResult.OK)
                return;
            // The next Add Frame preselects the image after the one just used, so frames can be
            // added through the images in order; for example, picking image 2 offers image 3 next
            // time. The duration is carried over unchanged.
            lastindex = frm.SelectedImageIndex+1;
            lastduration = frm.Duration;
            XmlNode frame = anim.OwnerDocument.CreateElement("frame");
            // The frame is appended after the existing ones, so it appears last in the frame list.
            anim.AppendChild(frame);
            XmlRW.SetAInt(frame, "imageindex", frm.SelectedImageIndex);
            XmlRW.SetAFloat(frame, "duration", frm.Duration);
            spritepack.CommitChanges("Change", false);
            RefreshData();
        }

        /// <summary>
        /// Removes the selected frame from its animation. For example, removing frame 2 of 3 leaves
        /// editframe at 2, and RefreshData lowers it to 1, the new last frame.
        /// </summary>
        private void buttonItemFrameRemove_Click(object sender, System.EventArgs e)
        {
            XmlNode editframenode = GetEditFrameNode();
            if (editframenode == null)
                return;
            editframenode.ParentNode.RemoveChild(editframenode);
            spritepack.CommitChanges("Change", false);
            RefreshData();
        }

		/// <summary>
		/// Disposes the components container when it exists, then lets the base class release the
		/// form.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls and wires their events. The list items added here are cleared by
        /// RefreshData on Load. Cancel closes through its DialogResult property, while OK has none
        /// and closes through buttonOK_Click once the size check passes.
        /// </summary>
        private void InitializeComponent() {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItemImageAdd = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemImageRemove = new DevComponents.DotNetBar.ButtonItem();
            this.listBoxImages = new System.Windows.Forms.ListBox();
            this.buttonAnimationRename = new DevComponents.DotNetBar.ButtonX();
            this.buttonAnimationRemove = new DevComponents.DotNetBar.ButtonX();
            this.buttonAnimationAdd = new DevComponents.DotNetBar.ButtonX();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxAnimation = new System.Windows.Forms.ComboBox();
            this.panelAnimation = new System.Windows.Forms.Panel();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.buttonItemFrameAdd = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemFrameRemove = new DevComponents.DotNetBar.ButtonItem();
            this.listBoxFrames = new System.Windows.Forms.ListBox();
            this.checkBoxAutoPlay = new System.Windows.Forms.CheckBox();
            this.textBoxDuration = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonDurationSet = new DevComponents.DotNetBar.ButtonX();
            this.checkBoxLoop = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.panelAnimation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.panelEx1.Controls.Add(this.pictureBox1);
            this.panelEx1.Controls.Add(this.bar1);
            this.panelEx1.Controls.Add(this.listBoxImages);
            this.panelEx1.Controls.Add(this.buttonAnimationRename);
            this.panelEx1.Controls.Add(this.buttonAnimationRemove);
            this.panelEx1.Controls.Add(this.buttonAnimationAdd);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.comboBoxAnimation);
            this.panelEx1.Controls.Add(this.panelAnimation);
            this.panelEx1.Controls.Add(this.buttonCancel);
            this.panelEx1.Controls.Add(this.buttonOK);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(378, 410);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(239, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(128, 128);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            // 
            // bar1
            // 
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemImageAdd,
            this.buttonItemImageRemove});
            this.bar1.Location = new System.Drawing.Point(12, 102);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(221, 33);
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar1.TabIndex = 17;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // buttonItemImageAdd
            // 
            this.buttonItemImageAdd.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemImageAdd.Image = global::DXStudio.Properties.Resources.add_24;
            this.buttonItemImageAdd.ImagePaddingHorizontal = 8;
            this.buttonItemImageAdd.Name = "buttonItemImageAdd";
            this.buttonItemImageAdd.Text = "Add Image...";
            this.buttonItemImageAdd.Click += new System.EventHandler(this.buttonItemImageAdd_Click);
            // 
            // buttonItemImageRemove
            // 
            this.buttonItemImageRemove.Image = global::DXStudio.Properties.Resources.close2_24;
            this.buttonItemImageRemove.ImagePaddingHorizontal = 8;
            this.buttonItemImageRemove.Name = "buttonItemImageRemove";
            this.buttonItemImageRemove.Text = "buttonItem3";
            this.buttonItemImageRemove.Click += new System.EventHandler(this.buttonItemImageRemove_Click);
            // 
            // listBoxImages
            // 
            this.listBoxImages.FormattingEnabled = true;
            this.listBoxImages.IntegralHeight = false;
            this.listBoxImages.Items.AddRange(new object[] {
            "standing.png"});
            this.listBoxImages.Location = new System.Drawing.Point(12, 30);
            this.listBoxImages.Name = "listBoxImages";
            this.listBoxImages.Size = new System.Drawing.Size(221, 71);
            this.listBoxImages.TabIndex = 1;
            this.listBoxImages.SelectedIndexChanged += new System.EventHandler(this.listBoxImages_SelectedIndexChanged);
            // 
            // buttonAnimationRename
            // 
            this.buttonAnimationRename.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonAnimationRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnimationRename.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonAnimationRename.Location = new System.Drawing.Point(236, 159);
            this.buttonAnimationRename.Name = "buttonAnimationRename";
            this.buttonAnimationRename.Size = new System.Drawing.Size(75, 23);
            this.buttonAnimationRename.TabIndex = 4;
            this.buttonAnimationRename.Text = "Rename";
            this.buttonAnimationRename.Click += new System.EventHandler(this.buttonAnimationRename_Click);
            // 
            // buttonAnimationRemove
            // 
            this.buttonAnimationRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonAnimationRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnimationRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonAnimationRemove.Image = global::DXStudio.Properties.Resources.close2_16;
            this.buttonAnimationRemove.Location = new System.Drawing.Point(210, 159);
            this.buttonAnimationRemove.Name = "buttonAnimationRemove";
            this.buttonAnimationRemove.Size = new System.Drawing.Size(23, 23);
            this.buttonAnimationRemove.TabIndex = 3;
            this.buttonAnimationRemove.Click += new System.EventHandler(this.buttonAnimationRemove_Click);
            // 
            // buttonAnimationAdd
            // 
            this.buttonAnimationAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonAnimationAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnimationAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonAnimationAdd.Location = new System.Drawing.Point(314, 159);
            this.buttonAnimationAdd.Name = "buttonAnimationAdd";
            this.buttonAnimationAdd.Size = new System.Drawing.Size(52, 23);
            this.buttonAnimationAdd.TabIndex = 5;
            this.buttonAnimationAdd.Text = "Add";
            this.buttonAnimationAdd.Click += new System.EventHandler(this.buttonAnimationAdd_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Images:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 143);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Animation:";
            // 
            // comboBoxAnimation
            // 
            this.comboBoxAnimation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxAnimation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAnimation.Location = new System.Drawing.Point(12, 159);
            this.comboBoxAnimation.Name = "comboBoxAnimation";
            this.comboBoxAnimation.Size = new System.Drawing.Size(192, 21);
            this.comboBoxAnimation.TabIndex = 2;
            this.comboBoxAnimation.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnimation_SelectedIndexChanged);
            // 
            // panelAnimation
            // 
            this.panelAnimation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAnimation.BackColor = System.Drawing.Color.Transparent;
            this.panelAnimation.Controls.Add(this.bar2);
            this.panelAnimation.Controls.Add(this.listBoxFrames);
            this.panelAnimation.Controls.Add(this.checkBoxAutoPlay);
            this.panelAnimation.Controls.Add(this.textBoxDuration);
            this.panelAnimation.Controls.Add(this.label2);
            this.panelAnimation.Controls.Add(this.buttonDurationSet);
            this.panelAnimation.Controls.Add(this.checkBoxLoop);
            this.panelAnimation.Location = new System.Drawing.Point(12, 188);
            this.panelAnimation.Name = "panelAnimation";
            this.panelAnimation.Size = new System.Drawing.Size(354, 181);
            this.panelAnimation.TabIndex = 16;
            // 
            // bar2
            // 
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemFrameAdd,
            this.buttonItemFrameRemove});
            this.bar2.Location = new System.Drawing.Point(0, 142);
            this.bar2.Name = "bar2";
            this.bar2.Size = new System.Drawing.Size(354, 33);
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar2.TabIndex = 18;
            this.bar2.TabStop = false;
            this.bar2.Text = "bar2";
            // 
            // buttonItemFrameAdd
            // 
            this.buttonItemFrameAdd.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemFrameAdd.Image = global::DXStudio.Properties.Resources.add_24;
            this.buttonItemFrameAdd.ImagePaddingHorizontal = 8;
            this.buttonItemFrameAdd.Name = "buttonItemFrameAdd";
            this.buttonItemFrameAdd.Text = "Add Frame...";
            this.buttonItemFrameAdd.Click += new System.EventHandler(this.buttonItemFrameAdd_Click);
            // 
            // buttonItemFrameRemove
            // 
            this.buttonItemFrameRemove.Image = global::DXStudio.Properties.Resources.close2_24;
            this.buttonItemFrameRemove.ImagePaddingHorizontal = 8;
            this.buttonItemFrameRemove.Name = "buttonItemFrameRemove";
            this.buttonItemFrameRemove.Click += new System.EventHandler(this.buttonItemFrameRemove_Click);
            // 
            // listBoxFrames
            // 
            this.listBoxFrames.FormattingEnabled = true;
            this.listBoxFrames.Items.AddRange(new object[] {
            "Show standing.png for 2.0s"});
            this.listBoxFrames.Location = new System.Drawing.Point(0, 46);
            this.listBoxFrames.Name = "listBoxFrames";
            this.listBoxFrames.Size = new System.Drawing.Size(354, 95);
            this.listBoxFrames.TabIndex = 10;
            this.listBoxFrames.DoubleClick += new System.EventHandler(this.listBoxFrames_DoubleClick);
            this.listBoxFrames.SelectedIndexChanged += new System.EventHandler(this.listBoxFrames_SelectedIndexChanged);
            // 
            // checkBoxAutoPlay
            // 
            this.checkBoxAutoPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxAutoPlay.AutoSize = true;
            this.checkBoxAutoPlay.Location = new System.Drawing.Point(209, 5);
            this.checkBoxAutoPlay.Name = "checkBoxAutoPlay";
            this.checkBoxAutoPlay.Size = new System.Drawing.Size(70, 17);
            this.checkBoxAutoPlay.TabIndex = 8;
            this.checkBoxAutoPlay.Text = "Auto play";
            this.checkBoxAutoPlay.CheckedChanged += new System.EventHandler(this.checkBoxAutoPlay_CheckedChanged);
            // 
            // textBoxDuration
            // 
            this.textBoxDuration.Location = new System.Drawing.Point(3, 16);
            this.textBoxDuration.Name = "textBoxDuration";
            this.textBoxDuration.ReadOnly = true;
            this.textBoxDuration.Size = new System.Drawing.Size(56, 20);
            this.textBoxDuration.TabIndex = 6;
            this.textBoxDuration.Text = "1.0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Duration (s):";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDurationSet
            // 
            this.buttonDurationSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonDurationSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonDurationSet.Location = new System.Drawing.Point(60, 16);
            this.buttonDurationSet.Name = "buttonDurationSet";
            this.buttonDurationSet.Size = new System.Drawing.Size(28, 20);
            this.buttonDurationSet.TabIndex = 7;
            this.buttonDurationSet.Text = "...";
            this.buttonDurationSet.Click += new System.EventHandler(this.buttonDurationSet_Click);
            // 
            // checkBoxLoop
            // 
            this.checkBoxLoop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLoop.AutoSize = true;
            this.checkBoxLoop.Location = new System.Drawing.Point(209, 23);
            this.checkBoxLoop.Name = "checkBoxLoop";
            this.checkBoxLoop.Size = new System.Drawing.Size(50, 17);
            this.checkBoxLoop.TabIndex = 9;
            this.checkBoxLoop.Text = "Loop";
            this.checkBoxLoop.CheckedChanged += new System.EventHandler(this.checkBoxLoop_CheckedChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(291, 375);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 20;
            this.buttonCancel.Text = "Cancel";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(210, 375);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 19;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // SpriteEditorForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(378, 410);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "SpriteEditorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sprite Editor";
            this.Load += new System.EventHandler(this.SpriteEditorForm_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.panelAnimation.ResumeLayout(false);
            this.panelAnimation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Checked by Dispose and disposed only when it has been assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.ButtonX buttonAnimationRename;
        private DevComponents.DotNetBar.ButtonX buttonAnimationRemove;
        private DevComponents.DotNetBar.ButtonX buttonAnimationAdd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxAnimation;
        /// <summary>
        /// UpdateMenus enables this panel only while an animation is selected.
        /// </summary>
        private System.Windows.Forms.Panel panelAnimation;
        private System.Windows.Forms.CheckBox checkBoxAutoPlay;
        /// <summary>
        /// Read-only, so it changes only through the duration dialog, and it is the source of the
        /// old total there.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxDuration;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.ButtonX buttonDurationSet;
        private System.Windows.Forms.CheckBox checkBoxLoop;
        /// <summary>
        /// Item order matches the order of the image elements, which is what a frame's imageindex
        /// counts.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxImages;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Item positions match the frame element positions that GetEditFrameNode turns into XPath
        /// indexes.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxFrames;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItemImageAdd;
        private DevComponents.DotNetBar.ButtonItem buttonItemImageRemove;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.ButtonItem buttonItemFrameAdd;
        private DevComponents.DotNetBar.ButtonItem buttonItemFrameRemove;
        /// <summary>
        /// Its bitmap is replaced, and the old one disposed, by listBoxImages_SelectedIndexChanged.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;

	}
}
