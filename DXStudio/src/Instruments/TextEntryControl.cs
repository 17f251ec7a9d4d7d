/*
 * A WinForms panel that edits the text, font, colours and "ui." text-box properties of the objects
 * selected in a scene, keeping them in the scene's XML. Link binds it to a scene editor form. It
 * loads values from the first selected object's keyframe node, lists the scene's fontdef ids and
 * builds the preview box. Most handlers either set a group flag and call the full SaveData, which
 * writes flagged groups to every selected object, or pass one property name for a targeted write.
 * Text edits wait on a 250 ms timer. The systemchanging field, shared by every handler, keeps
 * code-driven control changes from saving back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

using DXStudio;

namespace DXStudio.Instruments
{
	/// <summary>
	/// The Instrument for editing text
	/// </summary>
	public class TextEntryControl : UserControl
	{
		/// <summary>
		/// Id of the chosen fontdef. LoadData reads it from the "font" property and GetFields takes
		/// it from the combo. Link and GetFields compare it to fontdef ids without regard to case.
		/// </summary>
		public string fontid = string.Empty;
		/// <summary>
		/// Read from the font property by LoadData and passed back only when LoadData folds a font
		/// size into the scale. The full save writes 0 in its slot instead.
		/// </summary>
		public float wrapwidth;

		/// <summary>
		/// LoadData reads this from the font property, but GetFields then replaces it with the
		/// spinner value, which LoadData filled from "ui.textLineSpacing". The spinner value is the
		/// one a full save writes into the font property.
		/// </summary>
		public float linespacing = 1.0f;
		/// <summary>
		/// Scene form of the text. Line breaks are kept as "&lt;br&gt;" here and as "\n" in the
		/// box.
		/// </summary>
		string text = string.Empty;
		/// <summary>
		/// Face named in the preview's RTF font table when Actual Font is checked. GetFields copies
		/// it from the fontdef whose id matches fontid.
		/// </summary>
		string fontfamily = "Arial";
		/// <summary>
		/// Filled from the font property by LoadData and from the radio buttons by GetFields. A
		/// full save writes it into the font property.
		/// </summary>
		public TextAlignValue textalign;

		/// <summary>
		/// Scene editor set by Link. LoadData and SaveData return at once while it is null.
		/// </summary>
		SceneEditBaseForm se;

		/// <summary>
		/// Set while code fills controls, so their change handlers return early instead of writing
		/// back to the scene.
		/// </summary>
		bool systemchanging;

		/// <summary>
		/// Each flag marks one group that the next full SaveData writes to every selected object.
		/// SaveData clears all four, so a group is written only after its control changed.
		/// </summary>
		bool flagsetfont;
		bool flagsetcol;
		bool flagsetlight;
		bool flagsettext;

		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radioButtonAlignLeft;
		private System.Windows.Forms.RadioButton radioButtonAlignCentre;
		private System.Windows.Forms.RadioButton radioButtonAlignRight;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkBoxShowActualFont;
		private System.Windows.Forms.ComboBox comboBoxFont;
		private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlForegroundCol;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Interval is 250 ms. TriggerRefresh restarts it and each tick runs one full save.
		/// </summary>
		private System.Windows.Forms.Timer timerUpdate;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerSpacing;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox checkBoxSelfLit;
		private System.Windows.Forms.ImageList imageListAlign;
		private System.Windows.Forms.ToolTip toolTip1;
		private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlSelForegroundCol;
		private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlCursorCol;
		private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlBorderCol;
		private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlBackgroundCol;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private DXStudio.Gadgets.ColorSwatchControl colorSwatchControlSelBackgroundCol;
		private System.Windows.Forms.Label label13;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlBoundWidth;
		private System.Windows.Forms.Label label11;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlMinWidth;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerCharSpacing;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.CheckBox checkBoxEditable;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlBorderWidth;
		private System.Windows.Forms.Label label17;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlMaxChars;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.CheckBox checkBoxSingleLine;
		private DXStudio.Gadgets.ValueSpinnerControl valueSpinnerControlBoundHeight;
		private System.Windows.Forms.Label label4;
		private DXStudio.Gadgets.TextInputControl textInputFilter;
		private DXStudio.Gadgets.TextInputControl textInputPwdChar;
		/// <summary>
		/// Container for the timer, image list, tooltip and context menu, so Dispose frees them
		/// together.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Constructor
		/// </summary>
		public TextEntryControl()
		{
			// Transparent BackColor is only accepted once this style is set; with the order
			// reversed, the assignment below throws.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			InitializeComponent();
			BackColor = Color.Transparent;
		}

		/// <summary>
		/// Link this instrument to a given scene
		/// </summary>
		/// <param name="thisse"></param>
		public void Link(SceneEditBaseForm thisse)
		{
			// LoadData must run first so fontid holds the stored font before the combo entry is
			// chosen.
			se = thisse;
			// Reads the first selected object into the controls and fields, including fontid.
			LoadData();

			// Keeps the SelectedIndex change below from calling SaveData.
			systemchanging = true;

			// Every fontdef in the scene is listed by id in document order, so a combo index
			// equals the node's position in this walk.
			XPathNavigator nav = se.MemPack.Root.CreateNavigator();
			XPathNodeIterator fiterator = nav.Select("descendant::fontdef");

			// Stays 0 when no id matches, so the first font is chosen.
			int findex = 0;
			int fcount = 0;
			comboBoxFont.Items.Clear();

			// Ids are matched case-insensitively. With no match the first entry is selected; with
			// duplicate ids the last match wins.
			while (fiterator.MoveNext())
			{
				string thefontid = fiterator.Current.GetAttribute("id", "");
				string thefontfamily = fiterator.Current.GetAttribute("family", "");

				if (thefontid.ToLower() == fontid.ToLower())
				{
					findex = fcount;
				}

				comboBoxFont.Items.Add(thefontid);
				fcount++;
			}

			// Setting index 0 on an empty list would throw, so with no fontdef nodes nothing is
			// selected.
			if (comboBoxFont.Items.Count > 0)
			{
				// This raises SelectedIndexChanged, which returns early because systemchanging is
				// set, so no save runs during linking.
				comboBoxFont.SelectedIndex = findex;
			}

			// Still set while the fields are read back, so the spinners' read does not count
			// as an edit.
			ConvertTextToRTF();
			systemchanging = false;
		}

		/// <summary>
		/// Update fields from UI
		/// </summary>
		void GetFields()
		{
			// Copies the controls into the fields that the RTF preview and the full save use. It
			// is called first in ConvertTextToRTF and from buttonOK_Click.
			linespacing = valueSpinnerSpacing.Value;

			// If no alignment button is checked, Right is used.
			if (radioButtonAlignLeft.Checked)
				textalign = TextAlignValue.Left;
			else if (radioButtonAlignCentre.Checked)
				textalign = TextAlignValue.Centre;
			else
				textalign = TextAlignValue.Right;

			// SelectedIndex is -1 when the combo is empty, and fontid then keeps the value
			// LoadData read.
			if (comboBoxFont.SelectedIndex >= 0)
			{
				fontid = comboBoxFont.SelectedItem.ToString();
			}

			// fontfamily keeps its earlier value when no fontdef has the chosen id. With duplicate
			// ids the last one wins.
			if (se != null && se.MemPack != null && se.MemPack.Root != null) 
			{
				// The null checks let this run before Link has set se, and then the scene is not
				// touched.
				XPathNavigator nav = se.MemPack.Root.CreateNavigator();
				XPathNodeIterator fiterator = nav.Select("descendant::fontdef");

				while (fiterator.MoveNext())
				{
					string thefontid = fiterator.Current.GetAttribute("id", "");
					string thefontfamily = fiterator.Current.GetAttribute("family", "");

					// Guards the ToLower calls against a null id or fontid.
					if (object.ReferenceEquals(thefontid, null) == false &&
						object.ReferenceEquals(fontid, null) == false && 
						thefontid.ToLower() == fontid.ToLower())
					{
						fontfamily = thefontfamily;
					}
				}
			}
		}

		/// <summary>
		/// Builds an RTF document from text and puts it into richTextBox1, keeping the caret and
		/// selection where they were.
		/// </summary>
		void ConvertTextToRTF()
		{
			GetFields();

			// Rebuilding the box while the user types would reset its content under the caret, so
			// it waits until focus leaves. GetFields above still runs.
			if (richTextBox1.Focused)
				return;

			// Turns the stored "<br>" markers back into line breaks for display.
			string temptext = text.Replace("<br>", "\n");
            string tempfontfamily = fontfamily;

			if (!checkBoxShowActualFont.Checked)
				tempfontfamily = "Arial";

			// RTF \fs counts half-points, so 18 gives \fs36.
			float tempfontsize = 18.0f;

			string al = "l";

			if (radioButtonAlignCentre.Checked)
				al = "c";
			else if (radioButtonAlignRight.Checked)
				al = "r";

			// The font table holds one font, f0, named by tempfontfamily. The colour table's first
			// entry is empty, then black, blue, green and red, and \cf1 below picks black.
			string rtf = "{\\rtf1\\ansi\\deff0\\deftab360{\\fonttbl{\\f0\\fnil\\fcharset0 " + tempfontfamily + ";}}\r\n";
			rtf += "{\\colortbl ;\\red0\\green0\\blue0;\\red0\\green0\\blue255;\\red0\\green128\\blue0;\\red255\\green0\\blue0;}\r\n";
			// \q plus al gives \ql, \qc or \qr, so the paragraph alignment follows the radio
			// buttons. With the 18 point size this emits \fs36.
			rtf += "\\viewkind4\\uc1\\pard\\cf1\\lang1033\\f0\\fs" + (int)(tempfontsize * 2) + "\\q" + al + " ";
			string rest = "";

			// Every character is written as an RTF Unicode escape, so braces and backslashes in
			// the text cannot break the markup.
			for (int i = 0; i < temptext.Length; i++)
			{
				char temp = temptext[i];
				int tempvalue = temp;

				string tempchar = String.Format("\\u{0:d4}?", tempvalue);
				rest = rest + tempchar;
			}

			rtf += rest;

			// Holds off richTextBox1_TextChanged, so loading the Rtf does not mark the text as
			// edited.
			systemchanging = true;
			// Replacing Rtf resets the box's selection, so it is saved first and restored
			// afterwards.
			int oldselstart = richTextBox1.SelectionStart;
			int oldsellen = richTextBox1.SelectionLength;
            
			richTextBox1.Rtf = rtf;

			// A negative SelectionStart or SelectionLength throws, so both are floored at 0 before
			// being restored.
			if (oldselstart < 0)
				oldselstart = 0;

			if (oldsellen < 0)
				oldsellen = 0;

			richTextBox1.SelectionStart = oldselstart;
			richTextBox1.SelectionLength = oldsellen;

			systemchanging = false;
		}

		/// <summary>
		/// Reads the box's plain Text, so all formatting in it is dropped.
		/// </summary>
		void ConvertRTFToText()
		{
			string temp = richTextBox1.Text;
			// This is the inverse of the "<br>" replacement in ConvertTextToRTF, so line breaks
			// survive the round trip. For example "a\nb" is stored as "a<br>b".
			text = temp.Replace("\n", "<br>");
		}

		/// <summary>
		/// Load field data from scene into UI
		/// </summary>
		void LoadData()
		{
			// Nothing is loaded before Link has set se.
			if (se == null)
				return;

			// Only the first selected object is read, while SaveData writes to the whole
			// selection. Other objects show this one's values until they are edited.
			ObjectInfo ob = se.SceneWorld.SelectionInfo(0);
			// With no selected object the controls keep whatever they showed before.
			if (ob == null)
				return;

			systemchanging = true;

			// Reset before reading, so properties missing from the node keep these defaults.
			wrapwidth = 0.0f;
			fontid = string.Empty;
			text = string.Empty;
			textalign = TextAlignValue.Left;
			linespacing = 1.0f;

			// The object is found by an XPath built from ob.id, and n2 is the node
			// EditKeyframeNode returns for it. Most properties are read from n2.
			XmlNode n = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + ob.id + "\"]");
			XmlNode n2 = se.SceneWorld.EditKeyframeNode(n, false);

			// Receives the font property's size slot. The fold below only runs when this is above
			// 0.
			float fontres = 0.0f;

			XmlRW.GetFontProperty(n2, "font", ref fontid, ref textalign, ref fontres, ref wrapwidth, ref linespacing);

			// This lookup matches fontid exactly, unlike the case-insensitive compare in Link and
			// GetFields.
			XmlNode fnode = XmlRW.FastGetNode(se.MemPack.Root, "descendant::fontdef[attribute::id=\"" + fontid + "\"]");

			// With no fontdef the ratio below is 1, so scale and bounds stay the same and only the
			// font's size slot is cleared.
			float tresolution = fontres;

			if (fnode != null)
			{
				// The fontdef's resolution is the denominator of the fold ratio.
				tresolution = XmlRW.GetAFloat(fnode, "resolution");
			}

			// These are the stored bounds. When the fold runs they are replaced by the rescaled
			// values.
			float textboundwidth = XmlRW.GetPropFloat(n2, "ui.textBoundWidth", 0.0f);
			float textboundheight = XmlRW.GetPropFloat(n2, "ui.textBoundHeight", 0.0f);

			// A nonzero value in the font's size slot is folded into the object's scale and then
			// stored as 0. The bounds are scaled the other way, so the drawn size stays the same.
			// For example 24 against resolution 48 halves the scale and doubles both bounds. This
			// writes to the scene node during loading.
			if (fontres > 0)
			{
				Own3D.Vector2 scale = new Own3D.Vector2(1, 1);

				XmlRW.GetVector2Property(n2, "scale", ref scale);

				scale.X *= fontres / tresolution;
				scale.Y *= fontres / tresolution;

				XmlRW.SetVector2Property(n2, "scale", scale);
				XmlRW.SetFontProperty(n2, "font", fontid, textalign, 0, wrapwidth, linespacing);

				textboundwidth = XmlRW.GetPropFloat(n2, "ui.textBoundWidth", 0.0f) * tresolution / fontres;
				textboundheight = XmlRW.GetPropFloat(n2, "ui.textBoundHeight", 0.0f) * tresolution / fontres;

				XmlRW.SetPropFloat(n2, "ui.textBoundWidth", textboundwidth);
				XmlRW.SetPropFloat(n2, "ui.textBoundHeight", textboundheight);
			}

			// Stays white when the node has no "colour" property.
			Color mcol = Color.White;
			XmlRW.GetColourProperty(n2, "colour", ref mcol);

			colorSwatchControlForegroundCol.Color = mcol;

			// The object node gives the base text. A value on the keyframe node, read next,
			// replaces it.
			XmlRW.GetStringProperty(n, "text", ref text);

			XmlRW.GetStringProperty(n2, "text", ref text);

			// Setting controls here would normally raise their change handlers. systemchanging is
			// still true, so those handlers return without saving.
			valueSpinnerControlBoundWidth.Value = textboundwidth;
			valueSpinnerControlBoundHeight.Value = textboundheight;
			valueSpinnerControlMaxChars.Value = XmlRW.GetPropInt(n2, "ui.textMaxChars", 0);
			valueSpinnerControlBorderWidth.Value = XmlRW.GetPropFloat(n2, "ui.textBorderWidth", 0);
			valueSpinnerControlMinWidth.Value = XmlRW.GetPropFloat(n2, "ui.textMinimumWidth", 0);
			// The spinner comes from "ui.textLineSpacing", not from the font property read above.
			// Link's later GetFields copies this value into linespacing.
			valueSpinnerSpacing.Value = XmlRW.GetPropFloat(n2, "ui.textLineSpacing", 1);
			valueSpinnerCharSpacing.Value = XmlRW.GetPropFloat(n2, "ui.textCharSpacing", 1);

			textInputFilter.Value = XmlRW.GetPropString(n2, "ui.inputFilter", "");
			textInputPwdChar.Value = XmlRW.GetPropString(n2, "ui.passwordChar", "");

			// The background and border default to alpha 0, so they are invisible unless set.
			// Cursor and selection colours default to opaque.
			colorSwatchControlBackgroundCol.Color = XmlRW.GetPropColour(n2, "ui.textBackgroundCol", Color.FromArgb(0, 255, 255, 255));
			colorSwatchControlBorderCol.Color = XmlRW.GetPropColour(n2, "ui.textBorderCol", Color.FromArgb(0, 255, 255, 255));
			colorSwatchControlCursorCol.Color = XmlRW.GetPropColour(n2, "ui.textCursorCol", Color.FromArgb(255, 255, 255, 255));
			colorSwatchControlSelForegroundCol.Color = XmlRW.GetPropColour(n2, "ui.textSelectionForegroundCol", Color.FromArgb(255, 255, 255, 255));
			colorSwatchControlSelBackgroundCol.Color = XmlRW.GetPropColour(n2, "ui.textSelectionBackgroundCol", Color.FromArgb(255, 0, 0, 255));
			checkBoxEditable.Checked = XmlRW.GetPropBool(n2, "ui.editable", false);
            checkBoxSingleLine.Checked = XmlRW.GetPropBool(n2, "ui.textSingleLine", false);

			// For any other value no button changes, and the previously checked one stays checked.
			switch (textalign)
			{
				case TextAlignValue.Left:
					radioButtonAlignLeft.Checked = true;
					break;
				case TextAlignValue.Centre:
					radioButtonAlignCentre.Checked = true;
					break;
				case TextAlignValue.Right:
					radioButtonAlignRight.Checked = true;
					break;
			}

			// Starts true, so an object with no "lighting" property shows Self Lit unchecked.
			bool temp = true;
			XmlRW.GetBooleanProperty(n2, "lighting", ref temp);
			// The checkbox shows the reverse of the "lighting" property, and the default true
			// shows as unchecked.
			checkBoxSelfLit.Checked = !temp;

			systemchanging = false;
		}

		/// <summary>
		/// A full save that writes the groups whose flags are set.
		/// </summary>
		void SaveData()
		{
			SaveData(null);
		}

		/// <summary>
		/// Save field data from UI into scene
		/// </summary>
		/// <param name="props">specific props to set</param>
		void SaveData(List<string> props)
		{
			if (se == null)
				return;

			// The box is read into text before it is rebuilt. In the other order the rebuild would
			// overwrite the edit. The rebuild also shows any font or alignment change.
			ConvertRTFToText();
			// ConvertTextToRTF runs GetFields, so fontid, textalign and linespacing match the
			// controls before the writes below.
			ConvertTextToRTF();

			if (props == null)
			{
				// Every selected object is written, each looked up again by id in the scene XML.
				for (int i = 0; i < se.Som.Selection.Count; i++)
				{
					ObjectInfo ob = se.SceneWorld.SelectionInfo(i);

					// Selection entries without object info are skipped.
					if (ob == null)
						continue;

					XmlNode n = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + ob.id + "\"]");
					XmlNode n2 = se.SceneWorld.EditKeyframeNode(n, false);

					// Objects with no keyframe node are skipped.
					if (n2 == null)
						continue;

					// Both numeric slots before linespacing are written as 0.
					if (flagsetfont)
						XmlRW.SetFontProperty(n2, "font", fontid, textalign, 0, 0, linespacing);

					if (flagsetcol)
						XmlRW.SetColourProperty(n2, "colour", colorSwatchControlForegroundCol.Color);

					if (flagsetlight)
						XmlRW.SetBooleanProperty(n2, "lighting", !checkBoxSelfLit.Checked);

					// The text goes to the keyframe node, which LoadData reads after the object
					// node, so it takes priority the next time the object is loaded.
					if (flagsettext)
						XmlRW.SetStringProperty(n2, "text", text);
				}
			}
			else
			{
				// One property name per pass over the selection. A name that matches no branch
				// writes nothing.
				foreach(string thisprop in props)
				{
					// For each property name every selected object is looked up again, so n
					// objects and k names cost n times k lookups.
					for (int i = 0; i < se.Som.Selection.Count; i++)
					{
						ObjectInfo ob = se.SceneWorld.SelectionInfo(i);

						if (ob == null)
							continue;

						XmlNode n = XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + ob.id + "\"]");
						XmlNode n2 = se.SceneWorld.EditKeyframeNode(n, false);

						if (n2 == null)
							continue;

						// Each branch reads the current value of the matching control at save
						// time, not a value captured when the event fired.
						if (thisprop == "ui.textBoundWidth")
						{
							XmlRW.SetPropFloat(n2, thisprop, valueSpinnerControlBoundWidth.Value);
						}
						else if (thisprop == "ui.textMaxChars")
						{
							// The float spinner value is truncated toward zero when stored as an
							// int.
							XmlRW.SetPropInt(n2, thisprop, (int)valueSpinnerControlMaxChars.Value);
						}
						else if (thisprop == "ui.textBorderWidth")
						{
							XmlRW.SetPropFloat(n2, thisprop, valueSpinnerControlBorderWidth.Value);
						}
						else if (thisprop == "ui.textMinimumWidth")
						{
							XmlRW.SetPropFloat(n2, thisprop, valueSpinnerControlMinWidth.Value);
						}
						else if (thisprop == "ui.textLineSpacing")
						{
							XmlRW.SetPropFloat(n2, thisprop, valueSpinnerSpacing.Value);
						}
						else if (thisprop == "ui.textCharSpacing")
						{
							XmlRW.SetPropFloat(n2, thisprop, valueSpinnerCharSpacing.Value);
						}
						else if (thisprop == "ui.inputFilter")
						{
							XmlRW.SetPropString(n2, thisprop, textInputFilter.Value);
						}
						else if (thisprop == "ui.passwordChar")
						{
							XmlRW.SetPropString(n2, thisprop, textInputPwdChar.Value);
						}
						else if (thisprop == "ui.textBackgroundCol")
						{
							XmlRW.SetPropColour(n2, thisprop, colorSwatchControlBackgroundCol.Color);
						}
						else if (thisprop == "ui.textBorderCol")
						{
							XmlRW.SetPropColour(n2, thisprop, colorSwatchControlBorderCol.Color);
						}
						else if (thisprop == "ui.textCursorCol")
						{
							XmlRW.SetPropColour(n2, thisprop, colorSwatchControlCursorCol.Color);
						}
						else if (thisprop == "ui.textSelectionForegroundCol")
						{
							XmlRW.SetPropColour(n2, thisprop, colorSwatchControlSelForegroundCol.Color);
						}
						else if (thisprop == "ui.textSelectionBackgroundCol")
						{
							XmlRW.SetPropColour(n2, thisprop, colorSwatchControlSelBackgroundCol.Color);
						}
						else if (thisprop == "ui.editable")
						{
							XmlRW.SetPropBool(n2, thisprop, checkBoxEditable.Checked);
						}
						else if (thisprop == "ui.textBoundHeight")
						{
							XmlRW.SetPropFloat(n2, thisprop, valueSpinnerControlBoundHeight.Value);
						}
                        else if (thisprop == "ui.textSingleLine")
                        {
                            XmlRW.SetPropBool(n2, thisprop, checkBoxSingleLine.Checked);
                        }
					}
				}
			}

			// Flags are cleared only after a full save, so a per-property save leaves a pending
			// font, colour, lighting or text write for the next full save.
			if (props == null)
			{
				// From here on, a full save writes nothing until a handler sets a flag again.
				flagsetfont = false;
				flagsetcol = false;
				flagsetlight = false;
				flagsettext = false;
			}

			// Runs even when nothing was written, for example after the Actual Font toggle.
			se.ChangedDoc("Edit Text");
		}

		/// <summary>
		/// Starts or restarts the delay before the text is saved.
		/// </summary>
		void TriggerRefresh()
		{
			// Stop and Start restart the 250 ms interval, so a burst of typing produces a single
			// save 250 ms after the last change.
			timerUpdate.Enabled = true;

			timerUpdate.Stop();
			timerUpdate.Start();
		}

		private void TextEntry_Load(object sender, EventArgs e)
		{
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			ConvertRTFToText();
			GetFields();
		}

		private void richTextBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void richTextBox1_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void comboBoxFont_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;
			
			// Marks the font group, which is font id, alignment and line spacing, for the full
			// save below.
			flagsetfont = true;
			SaveData();
		}

		private void comboBoxSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;
			
			flagsetfont = true;
			SaveData();
		}

		private void radioButtonAlignLeft_CheckedChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			// Switching alignment raises CheckedChanged on both the old and the new button, so
			// each switch runs two full saves. Each save reads the buttons as they stand at that
			// moment.
			flagsetfont = true;
			SaveData();
		}

		private void radioButtonAlignCentre_CheckedChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			flagsetfont = true;
			SaveData();

		}

		private void radioButtonAlignRight_CheckedChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			flagsetfont = true;
			SaveData();

		}

		private void comboBoxSpacing_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			flagsetfont = true;
			SaveData();
		}

		private void checkBoxShowActualFont_CheckedChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			// No flag is set, so this only rebuilds the preview in the chosen face and marks the
			// document changed.
			SaveData();
		}

		private void checkBoxShowActualSize_CheckedChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			SaveData();
		}

		private void comboBoxSize_ValueMemberChanged(object sender, EventArgs e)
		{
		}

		private void comboBoxSize_TextChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;
			
			flagsetfont = true;
			SaveData();
		}

		private void valueSpinnerWrapWidth_ValueChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			flagsetfont = true;
			SaveData();
		}

		/// <summary>
		/// Runs the delayed full save once typing has paused.
		/// </summary>
		private void timerUpdate_Tick(object sender, EventArgs e)
		{
			// The timer is left running while hidden, so the pending save happens on the first
			// tick after the control is visible again.
			if (!Visible || Disposing)
				return;

			// Stopped before saving, so a burst of edits leads to a single save until
			// TriggerRefresh starts the timer again.
			timerUpdate.Stop();

			SaveData();
		}

		/// <summary>
		/// Raised by typing and pasting, and also by code unless systemchanging is set.
		/// </summary>
		private void richTextBox1_TextChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			// Text edits set the flag and use the timer instead of saving on every keystroke,
			// unlike the other controls.
			flagsettext = true;

			TriggerRefresh();
		}

		/// <summary>
		/// Only the foreground swatch uses this handler. The other swatches use per-property saves.
		/// </summary>
		private void colorSwatchCol_ColorChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			flagsetcol = true;
			SaveData();
		}

		/// <summary>
		/// Marks the lighting group, which SaveData writes as the inverse of the checkbox.
		/// </summary>
		private void checkBoxSelfLit_CheckedChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			flagsetlight = true;
			SaveData();
		}

		private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The pasted content raises TextChanged like typing. Only plain text reaches the
			// scene, because ConvertRTFToText reads Text.
			richTextBox1.Paste();
		}

		private void colorSwatchControlBackgroundCol_ColorChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			// Per-property saves write only the named "ui." property. The four flags are left
			// unset.
			List<string> l = new List<string>();
			l.Add("ui.textBackgroundCol");
			SaveData(l);
		}

		private void colorSwatchControlBorderCol_ColorChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			List<string> l = new List<string>();
			l.Add("ui.textBorderCol");
			SaveData(l);
		}

		private void colorSwatchControlCursorCol_ColorChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			List<string> l = new List<string>();
			l.Add("ui.textCursorCol");
			SaveData(l);
		}

		private void colorSwatchControlSelForegroundCol_ColorChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			List<string> l = new List<string>();
			l.Add("ui.textSelectionForegroundCol");
			SaveData(l);
		}

		private void colorSwatchControlSelBackgroundCol_ColorChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			List<string> l = new List<string>();
			l.Add("ui.textSelectionBackgroundCol");
			SaveData(l);
		}

		private void valueSpinnerControlBoundWidth_ValueChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			List<string> l = new List<string>();
			l.Add("ui.textBoundWidth");
			SaveData(l);
		}

		private void valueSpinnerControlMinWidth_ValueChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			List<string> l = new List<string>();
			l.Add("ui.textMinimumWidth");
			SaveData(l);
		}

		private void valueSpinnerSpacing_ValueChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			List<string> l = new List<string>();
			l.Add("ui.textLineSpacing");
			SaveData(l);
		}

		private void valueSpinnerCharSpacing_ValueChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			List<string> l = new List<string>();
			l.Add("ui.textCharSpacing");
			SaveData(l);
		}

		private void checkBoxBold_CheckedChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			List<string> l = new List<string>();
			l.Add("ui.textBold");
			SaveData(l);
		}

		private void checkBoxItalic_CheckedChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			List<string> l = new List<string>();
			l.Add("ui.textItalic");
			SaveData(l);
		}

		private void checkBoxUnderline_CheckedChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			List<string> l = new List<string>();
			l.Add("ui.textUnderline");
			SaveData(l);
		}

		private void checkBoxEditable_CheckedChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			List<string> l = new List<string>();
			l.Add("ui.editable");
			SaveData(l);
		}

		private void valueSpinnerControlBorderWidth_ValueChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			List<string> l = new List<string>();
			l.Add("ui.textBorderWidth");
			SaveData(l);
		}

		private void valueSpinnerControlMaxChars_ValueChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			List<string> l = new List<string>();
			l.Add("ui.textMaxChars");
			SaveData(l);
		}

		private void valueSpinnerSize_ValueChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			flagsetfont = true;
			SaveData();
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{

		}

		private void valueSpinnerControlBoundHeight_ValueChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			List<string> l = new List<string>();
			l.Add("ui.textBoundHeight");
			SaveData(l);
		}

		private void checkBoxSingleLine_CheckedChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			List<string> l = new List<string>();
			l.Add("ui.textSingleLine");
			SaveData(l);

		}

		private void textInputFilter_ValueChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			List<string> l = new List<string>();
			l.Add("ui.inputFilter");
			SaveData(l);
		}

		private void textInputPwdChar_ValueChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;

			List<string> l = new List<string>();
			l.Add("ui.passwordChar");
			SaveData(l);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing the components container frees the timer, so no tick can run SaveData
			// after disposal.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class then disposes the child controls such as the rich text box, spinners
			// and swatches.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextEntryControl));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBoxFont = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.imageListAlign = new System.Windows.Forms.ImageList(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxShowActualFont = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.radioButtonAlignCentre = new System.Windows.Forms.RadioButton();
            this.radioButtonAlignRight = new System.Windows.Forms.RadioButton();
            this.radioButtonAlignLeft = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBoxSingleLine = new System.Windows.Forms.CheckBox();
            this.checkBoxEditable = new System.Windows.Forms.CheckBox();
            this.checkBoxSelfLit = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.textInputFilter = new DXStudio.Gadgets.TextInputControl();
            this.colorSwatchControlSelBackgroundCol = new DXStudio.Gadgets.ColorSwatchControl();
            this.colorSwatchControlSelForegroundCol = new DXStudio.Gadgets.ColorSwatchControl();
            this.colorSwatchControlCursorCol = new DXStudio.Gadgets.ColorSwatchControl();
            this.colorSwatchControlBorderCol = new DXStudio.Gadgets.ColorSwatchControl();
            this.colorSwatchControlBackgroundCol = new DXStudio.Gadgets.ColorSwatchControl();
            this.colorSwatchControlForegroundCol = new DXStudio.Gadgets.ColorSwatchControl();
            this.valueSpinnerControlBorderWidth = new DXStudio.Gadgets.ValueSpinnerControl();
            this.valueSpinnerControlMaxChars = new DXStudio.Gadgets.ValueSpinnerControl();
            this.valueSpinnerControlBoundHeight = new DXStudio.Gadgets.ValueSpinnerControl();
            this.valueSpinnerControlBoundWidth = new DXStudio.Gadgets.ValueSpinnerControl();
            this.valueSpinnerCharSpacing = new DXStudio.Gadgets.ValueSpinnerControl();
            this.valueSpinnerSpacing = new DXStudio.Gadgets.ValueSpinnerControl();
            this.valueSpinnerControlMinWidth = new DXStudio.Gadgets.ValueSpinnerControl();
            this.textInputPwdChar = new DXStudio.Gadgets.TextInputControl();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.richTextBox1.DetectUrls = false;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(0, 1);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(191, 120);
            this.richTextBox1.TabIndex = 30;
            this.richTextBox1.Text = "";
            this.richTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox1_KeyDown);
            this.richTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextBox1_KeyPress);
            this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(152, 34);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Image = global::DXStudio.Properties.Resources.paste_24;
            this.pasteToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(151, 30);
            this.pasteToolStripMenuItem.Text = "&Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // comboBoxFont
            // 
            this.comboBoxFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFont.Location = new System.Drawing.Point(49, 3);
            this.comboBoxFont.MaxDropDownItems = 15;
            this.comboBoxFont.Name = "comboBoxFont";
            this.comboBoxFont.Size = new System.Drawing.Size(137, 21);
            this.comboBoxFont.TabIndex = 1;
            this.toolTip1.SetToolTip(this.comboBoxFont, "The font definition in the scene to use");
            this.comboBoxFont.SelectedIndexChanged += new System.EventHandler(this.comboBoxFont_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Font:";
            // 
            // imageListAlign
            // 
            this.imageListAlign.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAlign.ImageStream")));
            this.imageListAlign.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListAlign.Images.SetKeyName(0, "");
            this.imageListAlign.Images.SetKeyName(1, "");
            this.imageListAlign.Images.SetKeyName(2, "");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 198);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "H Space";
            // 
            // checkBoxShowActualFont
            // 
            this.checkBoxShowActualFont.AutoSize = true;
            this.checkBoxShowActualFont.Checked = true;
            this.checkBoxShowActualFont.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowActualFont.Location = new System.Drawing.Point(80, 299);
            this.checkBoxShowActualFont.Name = "checkBoxShowActualFont";
            this.checkBoxShowActualFont.Size = new System.Drawing.Size(80, 17);
            this.checkBoxShowActualFont.TabIndex = 23;
            this.checkBoxShowActualFont.Text = "Actual Font";
            this.toolTip1.SetToolTip(this.checkBoxShowActualFont, "Display the actual font in this editor");
            this.checkBoxShowActualFont.CheckedChanged += new System.EventHandler(this.checkBoxShowActualFont_CheckedChanged);
            // 
            // radioButtonAlignCentre
            // 
            this.radioButtonAlignCentre.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonAlignCentre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButtonAlignCentre.ImageIndex = 1;
            this.radioButtonAlignCentre.ImageList = this.imageListAlign;
            this.radioButtonAlignCentre.Location = new System.Drawing.Point(103, 256);
            this.radioButtonAlignCentre.Name = "radioButtonAlignCentre";
            this.radioButtonAlignCentre.Size = new System.Drawing.Size(24, 24);
            this.radioButtonAlignCentre.TabIndex = 20;
            this.toolTip1.SetToolTip(this.radioButtonAlignCentre, "Align Centre");
            this.radioButtonAlignCentre.CheckedChanged += new System.EventHandler(this.radioButtonAlignCentre_CheckedChanged);
            // 
            // radioButtonAlignRight
            // 
            this.radioButtonAlignRight.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonAlignRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButtonAlignRight.ImageIndex = 2;
            this.radioButtonAlignRight.ImageList = this.imageListAlign;
            this.radioButtonAlignRight.Location = new System.Drawing.Point(127, 256);
            this.radioButtonAlignRight.Name = "radioButtonAlignRight";
            this.radioButtonAlignRight.Size = new System.Drawing.Size(24, 24);
            this.radioButtonAlignRight.TabIndex = 21;
            this.toolTip1.SetToolTip(this.radioButtonAlignRight, "Align Right");
            this.radioButtonAlignRight.CheckedChanged += new System.EventHandler(this.radioButtonAlignRight_CheckedChanged);
            // 
            // radioButtonAlignLeft
            // 
            this.radioButtonAlignLeft.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonAlignLeft.Checked = true;
            this.radioButtonAlignLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButtonAlignLeft.ImageIndex = 0;
            this.radioButtonAlignLeft.ImageList = this.imageListAlign;
            this.radioButtonAlignLeft.Location = new System.Drawing.Point(79, 256);
            this.radioButtonAlignLeft.Name = "radioButtonAlignLeft";
            this.radioButtonAlignLeft.Size = new System.Drawing.Size(24, 24);
            this.radioButtonAlignLeft.TabIndex = 19;
            this.radioButtonAlignLeft.TabStop = true;
            this.toolTip1.SetToolTip(this.radioButtonAlignLeft, "Align Left");
            this.radioButtonAlignLeft.CheckedChanged += new System.EventHandler(this.radioButtonAlignLeft_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Fg Col:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.textInputPwdChar);
            this.panel1.Controls.Add(this.textInputFilter);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.checkBoxSingleLine);
            this.panel1.Controls.Add(this.checkBoxEditable);
            this.panel1.Controls.Add(this.checkBoxSelfLit);
            this.panel1.Controls.Add(this.colorSwatchControlSelBackgroundCol);
            this.panel1.Controls.Add(this.colorSwatchControlSelForegroundCol);
            this.panel1.Controls.Add(this.colorSwatchControlCursorCol);
            this.panel1.Controls.Add(this.colorSwatchControlBorderCol);
            this.panel1.Controls.Add(this.colorSwatchControlBackgroundCol);
            this.panel1.Controls.Add(this.colorSwatchControlForegroundCol);
            this.panel1.Controls.Add(this.checkBoxShowActualFont);
            this.panel1.Controls.Add(this.radioButtonAlignCentre);
            this.panel1.Controls.Add(this.radioButtonAlignRight);
            this.panel1.Controls.Add(this.radioButtonAlignLeft);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.comboBoxFont);
            this.panel1.Controls.Add(this.valueSpinnerControlBorderWidth);
            this.panel1.Controls.Add(this.valueSpinnerControlMaxChars);
            this.panel1.Controls.Add(this.valueSpinnerControlBoundHeight);
            this.panel1.Controls.Add(this.valueSpinnerControlBoundWidth);
            this.panel1.Controls.Add(this.valueSpinnerCharSpacing);
            this.panel1.Controls.Add(this.valueSpinnerSpacing);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.valueSpinnerControlMinWidth);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(191, 321);
            this.panel1.TabIndex = 16;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(4, 278);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 13);
            this.label15.TabIndex = 18;
            this.label15.Text = "Pwd Char:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(4, 240);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 13);
            this.label14.TabIndex = 18;
            this.label14.Text = "Input Filter:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(76, 240);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Text Alignment:";
            // 
            // checkBoxSingleLine
            // 
            this.checkBoxSingleLine.AutoSize = true;
            this.checkBoxSingleLine.Location = new System.Drawing.Point(103, 104);
            this.checkBoxSingleLine.Name = "checkBoxSingleLine";
            this.checkBoxSingleLine.Size = new System.Drawing.Size(78, 17);
            this.checkBoxSingleLine.TabIndex = 9;
            this.checkBoxSingleLine.Text = "Single Line";
            this.checkBoxSingleLine.CheckedChanged += new System.EventHandler(this.checkBoxSingleLine_CheckedChanged);
            // 
            // checkBoxEditable
            // 
            this.checkBoxEditable.AutoSize = true;
            this.checkBoxEditable.Location = new System.Drawing.Point(6, 104);
            this.checkBoxEditable.Name = "checkBoxEditable";
            this.checkBoxEditable.Size = new System.Drawing.Size(64, 17);
            this.checkBoxEditable.TabIndex = 8;
            this.checkBoxEditable.Text = "Editable";
            this.checkBoxEditable.CheckedChanged += new System.EventHandler(this.checkBoxEditable_CheckedChanged);
            // 
            // checkBoxSelfLit
            // 
            this.checkBoxSelfLit.AutoSize = true;
            this.checkBoxSelfLit.Location = new System.Drawing.Point(80, 283);
            this.checkBoxSelfLit.Name = "checkBoxSelfLit";
            this.checkBoxSelfLit.Size = new System.Drawing.Size(58, 17);
            this.checkBoxSelfLit.TabIndex = 22;
            this.checkBoxSelfLit.Text = "Self Lit";
            this.checkBoxSelfLit.Visible = false;
            this.checkBoxSelfLit.CheckedChanged += new System.EventHandler(this.checkBoxSelfLit_CheckedChanged);
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(4, 160);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 13);
            this.label13.TabIndex = 13;
            this.label13.Text = "Min Width:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(86, 84);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 13);
            this.label11.TabIndex = 15;
            this.label11.Text = "Sel Bg:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 84);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 13);
            this.label10.TabIndex = 15;
            this.label10.Text = "Sel Fg:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(101, 159);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 13);
            this.label17.TabIndex = 9;
            this.label17.Text = "Border:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(100, 198);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(60, 13);
            this.label18.TabIndex = 9;
            this.label18.Text = "Max Chars:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(100, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Bound Height:";
            this.label4.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 121);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 13);
            this.label12.TabIndex = 9;
            this.label12.Text = "Bound Width:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(51, 198);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 13);
            this.label16.TabIndex = 9;
            this.label16.Text = "V Space";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(86, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "Cursor:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 59);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Border:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(86, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Bg Col:";
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 250;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.panel2.Controls.Add(this.richTextBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 321);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panel2.Size = new System.Drawing.Size(191, 121);
            this.panel2.TabIndex = 17;
            // 
            // textInputFilter
            // 
            this.textInputFilter.AutoSize = true;
            this.textInputFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textInputFilter.Location = new System.Drawing.Point(7, 256);
            this.textInputFilter.Margin = new System.Windows.Forms.Padding(0);
            this.textInputFilter.MinimumSize = new System.Drawing.Size(20, 20);
            this.textInputFilter.Name = "textInputFilter";
            this.textInputFilter.Size = new System.Drawing.Size(68, 20);
            this.textInputFilter.TabIndex = 17;
            this.textInputFilter.UseChanging = true;
            this.textInputFilter.Value = "";
            this.textInputFilter.ValueChanged += new System.EventHandler(this.textInputFilter_ValueChanged);
            // 
            // colorSwatchControlSelBackgroundCol
            // 
            this.colorSwatchControlSelBackgroundCol.AllowTransparent = true;
            this.colorSwatchControlSelBackgroundCol.AutoSize = true;
            this.colorSwatchControlSelBackgroundCol.Color = System.Drawing.Color.Black;
            this.colorSwatchControlSelBackgroundCol.Location = new System.Drawing.Point(132, 80);
            this.colorSwatchControlSelBackgroundCol.Name = "colorSwatchControlSelBackgroundCol";
            this.colorSwatchControlSelBackgroundCol.Size = new System.Drawing.Size(31, 21);
            this.colorSwatchControlSelBackgroundCol.TabIndex = 7;
            this.colorSwatchControlSelBackgroundCol.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchControlSelBackgroundCol_ColorChanged);
            // 
            // colorSwatchControlSelForegroundCol
            // 
            this.colorSwatchControlSelForegroundCol.AllowTransparent = true;
            this.colorSwatchControlSelForegroundCol.AutoSize = true;
            this.colorSwatchControlSelForegroundCol.Color = System.Drawing.Color.Black;
            this.colorSwatchControlSelForegroundCol.Location = new System.Drawing.Point(49, 80);
            this.colorSwatchControlSelForegroundCol.Name = "colorSwatchControlSelForegroundCol";
            this.colorSwatchControlSelForegroundCol.Size = new System.Drawing.Size(31, 21);
            this.colorSwatchControlSelForegroundCol.TabIndex = 6;
            this.colorSwatchControlSelForegroundCol.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchControlSelForegroundCol_ColorChanged);
            // 
            // colorSwatchControlCursorCol
            // 
            this.colorSwatchControlCursorCol.AllowTransparent = true;
            this.colorSwatchControlCursorCol.AutoSize = true;
            this.colorSwatchControlCursorCol.Color = System.Drawing.Color.Black;
            this.colorSwatchControlCursorCol.Location = new System.Drawing.Point(132, 55);
            this.colorSwatchControlCursorCol.Name = "colorSwatchControlCursorCol";
            this.colorSwatchControlCursorCol.Size = new System.Drawing.Size(31, 21);
            this.colorSwatchControlCursorCol.TabIndex = 5;
            this.colorSwatchControlCursorCol.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchControlCursorCol_ColorChanged);
            // 
            // colorSwatchControlBorderCol
            // 
            this.colorSwatchControlBorderCol.AllowTransparent = true;
            this.colorSwatchControlBorderCol.AutoSize = true;
            this.colorSwatchControlBorderCol.Color = System.Drawing.Color.Black;
            this.colorSwatchControlBorderCol.Location = new System.Drawing.Point(49, 55);
            this.colorSwatchControlBorderCol.Name = "colorSwatchControlBorderCol";
            this.colorSwatchControlBorderCol.Size = new System.Drawing.Size(31, 21);
            this.colorSwatchControlBorderCol.TabIndex = 4;
            this.colorSwatchControlBorderCol.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchControlBorderCol_ColorChanged);
            // 
            // colorSwatchControlBackgroundCol
            // 
            this.colorSwatchControlBackgroundCol.AllowTransparent = true;
            this.colorSwatchControlBackgroundCol.AutoSize = true;
            this.colorSwatchControlBackgroundCol.Color = System.Drawing.Color.Black;
            this.colorSwatchControlBackgroundCol.Location = new System.Drawing.Point(132, 30);
            this.colorSwatchControlBackgroundCol.Name = "colorSwatchControlBackgroundCol";
            this.colorSwatchControlBackgroundCol.Size = new System.Drawing.Size(31, 21);
            this.colorSwatchControlBackgroundCol.TabIndex = 3;
            this.colorSwatchControlBackgroundCol.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchControlBackgroundCol_ColorChanged);
            // 
            // colorSwatchControlForegroundCol
            // 
            this.colorSwatchControlForegroundCol.AllowTransparent = true;
            this.colorSwatchControlForegroundCol.AutoSize = true;
            this.colorSwatchControlForegroundCol.Color = System.Drawing.Color.Black;
            this.colorSwatchControlForegroundCol.Location = new System.Drawing.Point(49, 30);
            this.colorSwatchControlForegroundCol.Name = "colorSwatchControlForegroundCol";
            this.colorSwatchControlForegroundCol.Size = new System.Drawing.Size(31, 21);
            this.colorSwatchControlForegroundCol.TabIndex = 2;
            this.colorSwatchControlForegroundCol.ColorChanged += new DXStudio.Gadgets.ColorSwatchControl.ColorChangedEventHandler(this.colorSwatchCol_ColorChanged);
            // 
            // valueSpinnerControlBorderWidth
            // 
            this.valueSpinnerControlBorderWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.valueSpinnerControlBorderWidth.AutoSize = true;
            this.valueSpinnerControlBorderWidth.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerControlBorderWidth.DecimalPlaces = 0;
            this.valueSpinnerControlBorderWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerControlBorderWidth.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlBorderWidth.Location = new System.Drawing.Point(104, 175);
            this.valueSpinnerControlBorderWidth.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlBorderWidth.Max = 999F;
            this.valueSpinnerControlBorderWidth.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlBorderWidth.Min = 1F;
            this.valueSpinnerControlBorderWidth.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlBorderWidth.Name = "valueSpinnerControlBorderWidth";
            this.valueSpinnerControlBorderWidth.Size = new System.Drawing.Size(82, 20);
            this.valueSpinnerControlBorderWidth.TabIndex = 13;
            this.valueSpinnerControlBorderWidth.UseChanging = true;
            this.valueSpinnerControlBorderWidth.Value = 1F;
            this.valueSpinnerControlBorderWidth.ValueChanged += new System.EventHandler(this.valueSpinnerControlBorderWidth_ValueChanged);
            // 
            // valueSpinnerControlMaxChars
            // 
            this.valueSpinnerControlMaxChars.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.valueSpinnerControlMaxChars.AutoSize = true;
            this.valueSpinnerControlMaxChars.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerControlMaxChars.DecimalPlaces = 0;
            this.valueSpinnerControlMaxChars.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerControlMaxChars.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlMaxChars.Location = new System.Drawing.Point(104, 214);
            this.valueSpinnerControlMaxChars.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlMaxChars.Max = 65536F;
            this.valueSpinnerControlMaxChars.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlMaxChars.Min = 0F;
            this.valueSpinnerControlMaxChars.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlMaxChars.Name = "valueSpinnerControlMaxChars";
            this.valueSpinnerControlMaxChars.Size = new System.Drawing.Size(82, 20);
            this.valueSpinnerControlMaxChars.TabIndex = 16;
            this.valueSpinnerControlMaxChars.UseChanging = true;
            this.valueSpinnerControlMaxChars.Value = 0F;
            this.valueSpinnerControlMaxChars.ValueChanged += new System.EventHandler(this.valueSpinnerControlMaxChars_ValueChanged);
            // 
            // valueSpinnerControlBoundHeight
            // 
            this.valueSpinnerControlBoundHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.valueSpinnerControlBoundHeight.AutoSize = true;
            this.valueSpinnerControlBoundHeight.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerControlBoundHeight.DecimalPlaces = 0;
            this.valueSpinnerControlBoundHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerControlBoundHeight.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlBoundHeight.Location = new System.Drawing.Point(103, 137);
            this.valueSpinnerControlBoundHeight.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlBoundHeight.Max = 65536F;
            this.valueSpinnerControlBoundHeight.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlBoundHeight.Min = 0F;
            this.valueSpinnerControlBoundHeight.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlBoundHeight.Name = "valueSpinnerControlBoundHeight";
            this.valueSpinnerControlBoundHeight.Size = new System.Drawing.Size(83, 20);
            this.valueSpinnerControlBoundHeight.TabIndex = 11;
            this.valueSpinnerControlBoundHeight.UseChanging = true;
            this.valueSpinnerControlBoundHeight.Value = 1F;
            this.valueSpinnerControlBoundHeight.Visible = false;
            this.valueSpinnerControlBoundHeight.ValueChanged += new System.EventHandler(this.valueSpinnerControlBoundHeight_ValueChanged);
            // 
            // valueSpinnerControlBoundWidth
            // 
            this.valueSpinnerControlBoundWidth.AutoSize = true;
            this.valueSpinnerControlBoundWidth.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerControlBoundWidth.DecimalPlaces = 0;
            this.valueSpinnerControlBoundWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerControlBoundWidth.IgnoreDecimalPlaces = 0;
            this.valueSpinnerControlBoundWidth.Location = new System.Drawing.Point(6, 137);
            this.valueSpinnerControlBoundWidth.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlBoundWidth.Max = 65536F;
            this.valueSpinnerControlBoundWidth.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlBoundWidth.Min = 0F;
            this.valueSpinnerControlBoundWidth.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlBoundWidth.Name = "valueSpinnerControlBoundWidth";
            this.valueSpinnerControlBoundWidth.Size = new System.Drawing.Size(92, 20);
            this.valueSpinnerControlBoundWidth.TabIndex = 10;
            this.valueSpinnerControlBoundWidth.UseChanging = true;
            this.valueSpinnerControlBoundWidth.Value = 1F;
            this.valueSpinnerControlBoundWidth.ValueChanged += new System.EventHandler(this.valueSpinnerControlBoundWidth_ValueChanged);
            // 
            // valueSpinnerCharSpacing
            // 
            this.valueSpinnerCharSpacing.AutoSize = true;
            this.valueSpinnerCharSpacing.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerCharSpacing.DecimalPlaces = 2;
            this.valueSpinnerCharSpacing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerCharSpacing.IgnoreDecimalPlaces = 1;
            this.valueSpinnerCharSpacing.Location = new System.Drawing.Point(6, 214);
            this.valueSpinnerCharSpacing.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerCharSpacing.Max = 10F;
            this.valueSpinnerCharSpacing.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerCharSpacing.Min = 0F;
            this.valueSpinnerCharSpacing.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerCharSpacing.Name = "valueSpinnerCharSpacing";
            this.valueSpinnerCharSpacing.Size = new System.Drawing.Size(44, 20);
            this.valueSpinnerCharSpacing.TabIndex = 14;
            this.valueSpinnerCharSpacing.UseChanging = true;
            this.valueSpinnerCharSpacing.Value = 1F;
            this.valueSpinnerCharSpacing.ValueChanged += new System.EventHandler(this.valueSpinnerCharSpacing_ValueChanged);
            // 
            // valueSpinnerSpacing
            // 
            this.valueSpinnerSpacing.AutoSize = true;
            this.valueSpinnerSpacing.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerSpacing.DecimalPlaces = 2;
            this.valueSpinnerSpacing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerSpacing.IgnoreDecimalPlaces = 1;
            this.valueSpinnerSpacing.Location = new System.Drawing.Point(54, 214);
            this.valueSpinnerSpacing.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerSpacing.Max = 10F;
            this.valueSpinnerSpacing.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerSpacing.Min = 0F;
            this.valueSpinnerSpacing.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerSpacing.Name = "valueSpinnerSpacing";
            this.valueSpinnerSpacing.Size = new System.Drawing.Size(44, 20);
            this.valueSpinnerSpacing.TabIndex = 15;
            this.valueSpinnerSpacing.UseChanging = true;
            this.valueSpinnerSpacing.Value = 1F;
            this.valueSpinnerSpacing.ValueChanged += new System.EventHandler(this.valueSpinnerSpacing_ValueChanged);
            // 
            // valueSpinnerControlMinWidth
            // 
            this.valueSpinnerControlMinWidth.AutoSize = true;
            this.valueSpinnerControlMinWidth.BackColor = System.Drawing.Color.Transparent;
            this.valueSpinnerControlMinWidth.DecimalPlaces = 2;
            this.valueSpinnerControlMinWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueSpinnerControlMinWidth.IgnoreDecimalPlaces = 2;
            this.valueSpinnerControlMinWidth.Location = new System.Drawing.Point(7, 176);
            this.valueSpinnerControlMinWidth.Margin = new System.Windows.Forms.Padding(0);
            this.valueSpinnerControlMinWidth.Max = 65536F;
            this.valueSpinnerControlMinWidth.MaximumSize = new System.Drawing.Size(1280, 20);
            this.valueSpinnerControlMinWidth.Min = 0F;
            this.valueSpinnerControlMinWidth.MinimumSize = new System.Drawing.Size(32, 20);
            this.valueSpinnerControlMinWidth.Name = "valueSpinnerControlMinWidth";
            this.valueSpinnerControlMinWidth.Size = new System.Drawing.Size(91, 20);
            this.valueSpinnerControlMinWidth.TabIndex = 12;
            this.valueSpinnerControlMinWidth.UseChanging = true;
            this.valueSpinnerControlMinWidth.Value = 0F;
            this.valueSpinnerControlMinWidth.ValueChanged += new System.EventHandler(this.valueSpinnerControlMinWidth_ValueChanged);
            // 
            // textInputPwdChar
            // 
            this.textInputPwdChar.AutoSize = true;
            this.textInputPwdChar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textInputPwdChar.Location = new System.Drawing.Point(7, 293);
            this.textInputPwdChar.Margin = new System.Windows.Forms.Padding(0);
            this.textInputPwdChar.MinimumSize = new System.Drawing.Size(20, 20);
            this.textInputPwdChar.Name = "textInputPwdChar";
            this.textInputPwdChar.Size = new System.Drawing.Size(36, 20);
            this.textInputPwdChar.TabIndex = 24;
            this.textInputPwdChar.UseChanging = true;
            this.textInputPwdChar.Value = "";
            this.textInputPwdChar.ValueChanged += new System.EventHandler(this.textInputPwdChar_ValueChanged);
            // 
            // TextEntryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(191, 200);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "TextEntryControl";
            this.Size = new System.Drawing.Size(187, 442);
            this.Load += new System.EventHandler(this.TextEntry_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
