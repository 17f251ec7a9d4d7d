/*
 * A property page that loads a document's size and standalone-player display options from the
 * package's root XML into controls, and writes them back. RefreshData reads the root's size and
 * its optional display element, then UpdateMenus sets which checkboxes can be used. Each user edit
 * calls Changed(true) and UpdateMenus. CommitData, when ShouldCommit allows it, writes the size
 * and every display attribute back and reports the change to the director. Checking the
 * window-mask box asks for an image at once and stores a built mask file, windowmask.dat, in the
 * package.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DXStudio.Gadgets;

namespace DXStudio.Instruments.Properties
{
	public partial class PropertiesDocumentSize : UserControlProperties
	{
		public PropertiesDocumentSize()
		{
			InitializeComponent();
		}

		private void docSize1_Load(object sender, EventArgs e)
		{
		
		}

		/// <summary>
		/// Like the other change handlers here, this marks the page as changed and then recomputes
		/// which display options can be used.
		/// </summary>
		private void checkBoxDisplayFrame_CheckedChanged(object sender, EventArgs e)
		{
			Changed(true);
			UpdateMenus();
		}

		private void checkBoxWindowMask_CheckedChanged(object sender, EventArgs e)
		{
			// RefreshData showing the stored state neither asks for a mask nor removes one.
			if (systemchanging)
				return;
			// Unchecking drops the stored mask from the package straight away, not at commit.
			if (checkBoxWindowMask.Checked == false)
			{
				director.pck.Remove("windowmask.dat");
			}
			else
			{
                // open the image selection dialog box
                OpenFileDialog dialog = new OpenFileDialog();
                // The dialog opens in the last image directory used, and the directory of the
                // chosen file is saved back for next time.
                dialog.InitialDirectory = DXStudioRootForm.Instance.GetDirectory("image");
                //set the filter to images
                dialog.Filter = "Supported Image Files (*.png,*.jpg,*.bmp)|*.png;*.jpg;*.jpeg;*.bmp";
                dialog.Title = "Please select an image file to use as a mask.  (Black=transparent, White=solid)";

                // if the ok button is pressed
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    DXStudioRootForm.Instance.SetDirectory("image", dialog.FileName);
                    Cursor.Current = Cursors.WaitCursor;
                    Bitmap bitmap = ImageUtils.LoadBitmap(dialog.FileName);
                    // The mask is first built in the cache directory, then put into the package
                    // under the same name that CommitData writes into the src attribute.
                    string fileName = System.IO.Path.Combine(DXStudioRootForm.Instance.cachepath, "windowmask.dat");
                    // The using block disposes the loaded bitmap once the mask file has been
                    // written.
                    using (bitmap)
                    {
                        ImageUtils.BuildWindowMask(fileName, bitmap);
                    }
                    Cursor.Current = Cursors.Default;
                    director.pck.RemoveAdd(fileName);
                    // This runs after RemoveAdd, so the file still exists when it is passed in.
                    System.IO.File.Delete(fileName);
                }
                else
                {
                    // Cancelling the dialog unchecks the box. That raises CheckedChanged again at
                    // once, so the unchecked branch runs and removes any earlier windowmask.dat
                    // before this call returns.
                    checkBoxWindowMask.Checked = false;
                }
			}
			Changed(true);
			UpdateMenus();
		}

		private void checkBoxDisplayUserResize_CheckedChanged(object sender, EventArgs e)
		{
			Changed(true);
			UpdateMenus();
		}

		private void checkBoxDisplayWorkarea_CheckedChanged(object sender, EventArgs e)
		{
			Changed(true);
			UpdateMenus();
		}

		private void checkBoxDisplayChangeResolution_CheckedChanged(object sender, EventArgs e)
		{
			Changed(true);
			UpdateMenus();
		}

		/// <summary>
		/// Each attribute counts as checked only when it equals "yes", ignoring case, and any other
		/// value unchecks the box. A missing attribute, or a missing display element, leaves that
		/// checkbox as it already was.
		/// </summary>
		public override void RefreshData()
		{
			RefreshDataBegin();

			Size	documentSize;
			bool	allow_user_resize;
			string	maskfile;
			bool	fullscreen;
			XmlRW.GetDocumentSize(director.pck.Root,out documentSize,out allow_user_resize,out maskfile,out fullscreen);

			docSize1.DocumentWidth = documentSize.Width;
			docSize1.DocumentHeight = documentSize.Height;

			// look for a display element - if it's not there use safe defaults.
			System.Xml.XPath.XPathNavigator doc = director.pck.Root.CreateNavigator();
			System.Xml.XPath.XPathNodeIterator dispei = doc.Select("child::display");
			if (dispei.MoveNext())
			{
				System.Xml.XmlNode disp = ((System.Xml.IHasXmlNode)dispei.Current).GetNode();
				System.Xml.XmlNode node;

				// change resolution
				node = disp.Attributes.GetNamedItem("changeresolution", "");
				if (node != null)
				{
					if (node.Value.ToLower() == "yes")
					{
						checkBoxDisplayChangeResolution.Checked = true;
					}
					else
					{
						checkBoxDisplayChangeResolution.Checked = false;
					}
				}

				node = disp.Attributes.GetNamedItem("frame", "");
				if (node != null)
				{
					if (node.Value.ToLower() == "yes")
					{
						checkBoxDisplayFrame.Checked = true;
					}
					else
					{
						checkBoxDisplayFrame.Checked = false;
					}
				}

				node = disp.Attributes.GetNamedItem("userresize", "");
				if (node != null)
				{
					if (node.Value.ToLower() == "yes")
					{
						checkBoxDisplayUserResize.Checked = true;
					}
					else
					{
						checkBoxDisplayUserResize.Checked = false;
					}
				}

				node = disp.Attributes.GetNamedItem("workarea", "");
				if (node != null)
				{
					if (node.Value.ToLower() == "yes")
					{
						checkBoxDisplayWorkarea.Checked = true;
					}
					else
					{
						checkBoxDisplayWorkarea.Checked = false;
					}
				}

				node = disp.Attributes.GetNamedItem("windowmask", "");
				if (node != null)
				{
					if (node.Value.ToLower() == "yes")
					{
						checkBoxWindowMask.Checked = true;
					}
					else
					{
						checkBoxWindowMask.Checked = false;
					}
				}

                string desktopdock = XmlRW.GetAString(disp, "desktopdock");
                // An empty desktopdock value is shown as "none".
                if (desktopdock.Length ==0) {
                    desktopdock = "none";
                }
                comboBoxDesktopDock.SelectedItem = desktopdock;
			}
            else {
                // With no display element, the dock list falls back to its first item, "none".
                comboBoxDesktopDock.SelectedIndex = 0;
            }

			// This runs after every checkbox is set, so the enabled states match the values just
			// loaded.
			UpdateMenus();

			RefreshDataEnd();
		}

		public override void CommitData()
		{
			if (ShouldCommit() == false)
				return;

			// set the width and height of this document
			if (docSize1.DocumentWidth >= 1)
			{
				XmlRW.SetAString(director.pck.Root, "width", docSize1.DocumentWidth.ToString());
			}
			if (docSize1.DocumentHeight >= 1)
			{
				XmlRW.SetAString(director.pck.Root, "height", docSize1.DocumentHeight.ToString());
			}

			System.Xml.XPath.XPathNavigator doc = director.pck.Root.CreateNavigator();
			System.Xml.XPath.XPathNodeIterator dispei = doc.Select("child::display");

			System.Xml.XmlNode disp;

			if (dispei.MoveNext())
			{
				disp = ((System.Xml.IHasXmlNode)dispei.Current).GetNode();
			}
			else
			{
				// A missing display element is created and appended, so the attribute writes below
				// always have a target.
				disp = director.pck.Root.OwnerDocument.CreateNode(System.Xml.XmlNodeType.Element, "display", "");
				director.pck.Root.AppendChild(disp);
			}

			// set the values
			System.Xml.XmlNode attr;
			attr = director.pck.Root.OwnerDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "changeresolution", "");
			attr.Value = checkBoxDisplayChangeResolution.Checked ? "yes" : "no";
			// SetNamedItem replaces any attribute of the same name, so each commit overwrites the
			// old yes/no value.
			disp.Attributes.SetNamedItem(attr);

			attr = director.pck.Root.OwnerDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "frame", "");
			attr.Value = checkBoxDisplayFrame.Checked ? "yes" : "no";
			disp.Attributes.SetNamedItem(attr);

			attr = director.pck.Root.OwnerDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "userresize", "");
			attr.Value = checkBoxDisplayUserResize.Checked ? "yes" : "no";
			disp.Attributes.SetNamedItem(attr);

			attr = director.pck.Root.OwnerDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "workarea", "");
			attr.Value = checkBoxDisplayWorkarea.Checked ? "yes" : "no";
			disp.Attributes.SetNamedItem(attr);

			attr = director.pck.Root.OwnerDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "windowmask", "");
			attr.Value = checkBoxWindowMask.Checked ? "yes" : "no";
			disp.Attributes.SetNamedItem(attr);

			attr = director.pck.Root.OwnerDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "src", "");
			// src names the packed mask only while the mask box is checked, and is empty
			// otherwise.
			attr.Value = checkBoxWindowMask.Checked ? "windowmask.dat" : "";
			disp.Attributes.SetNamedItem(attr);

            XmlRW.SetAString(disp, "desktopdock", comboBoxDesktopDock.SelectedItem.ToString());

			// The label passed here describes the edit when the document is marked as changed.
			director.ChangedDoc("Set Size Document Properties");
		}

		/// <summary>
		/// This only enables or disables the boxes and never changes Checked. A disabled box can
		/// therefore still be committed as checked. For example, with the frame checked, user
		/// resize can be used and the window mask cannot. With the frame off and workarea checked,
		/// neither user resize nor the mask can be used.
		/// </summary>
		private void UpdateMenus()
		{
			// update the relationship between these checkboxes
			if (checkBoxDisplayChangeResolution.Checked)
			{
				// can't change resolution and also do any other display mode
				checkBoxDisplayFrame.Enabled = false;
				checkBoxDisplayUserResize.Enabled = false;
				checkBoxDisplayWorkarea.Enabled = false;
				checkBoxWindowMask.Enabled = false;
			}
			else
			{
				checkBoxDisplayFrame.Enabled = true;

				// if frame is checked, only can change resizable
				if (checkBoxDisplayFrame.Checked)
				{
					checkBoxDisplayUserResize.Enabled = true;
					checkBoxWindowMask.Enabled = false;
				}
				else
				{
					// frameless window can't be resized by the user
					checkBoxDisplayUserResize.Enabled = false;
					// if window is frameless then we are free to use any alignment
					if (checkBoxDisplayWorkarea.Checked)
					{
						// on the taskbar then everything else is fixed.
						checkBoxWindowMask.Enabled = false;
					}
					else
					{
						// u can use a windowmask if not on the taskbar.
						checkBoxWindowMask.Enabled = true;
					}
				}

				checkBoxDisplayWorkarea.Enabled = true;
			}
		}

		/// <summary>
		/// A new width or height from the size control marks the page as changed, like the checkbox
		/// handlers.
		/// </summary>
		private void docSize1_DocSizeChanged(object sender, EventArgs e)
		{
			Changed(true);
			UpdateMenus();
		}

		private void comboBoxDesktopDock_SelectedIndexChanged(object sender, EventArgs e)
		{
            Changed(true);
			UpdateMenus();
		}
	}
}
