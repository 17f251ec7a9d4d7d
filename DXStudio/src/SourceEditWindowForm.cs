/*
 * Hosts one editor window for a single source, keyed by fullsrc, which may be a script,
 * scene/document/mesh XML, an FX file or another pack file. Link ties the window to its owning
 * SourceEditForm and picks sourcetype, and Load then sets the font and records the first undo
 * state. RefreshText and Undo/Redo push text in through SetSource, which colourizes JavaScript as
 * RTF, while user typing is forwarded to sedit.ChangedSource. Commit writes the edited text back
 * to the XML node, pack header or memory-pack file that matches the kind of fullsrc, then clears
 * Changed. The systemchanging flag silences the text and selection handlers during programmatic
 * updates, and mousedown holds back refreshes until the mouse is released.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Text;
using Microsoft.Win32;
using DXStudio.Gadgets;

namespace DXStudio
{
	//================================================================================================
	public class SourceEditWindowForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the designer components; Dispose releases them.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Only JavaScript goes through Colourize as RTF in SetSource; every other kind is written
		/// as plain text. Link replaces this default through SetInitialSourceType.
		/// </summary>
		public SourceType sourcetype = SourceType.JavaScript;
		/// <summary>
		/// The owning editor. Link must set it before the form loads, because SetupFont, Colourize
		/// and most handlers dereference it without a null check.
		/// </summary>
		public SourceEditForm sedit = null;
		/// <summary>
		/// Identifies the edited source. The Script predicates classify it, the lookups in
		/// RefreshText and Commit use it, and SameAs compares it.
		/// </summary>
		public string fullsrc = string.Empty;

		public DXStudio.Gadgets.MyRichTextBox TextSource { get { return textSource; } }
		private bool changed = false;
		/// <summary>
		/// The setter acts only on a real transition. For example, a title of "Document Script"
		/// becomes "Document Script*" when set true and loses the star when set false. The owner's
		/// menus are refreshed on each transition.
		/// </summary>
		public bool Changed
		{
			get { return changed; }
			set
			{
				if (changed != value)
				{	
					changed = value;
					if (changed)
					{
						if (!this.Text.EndsWith("*"))
							this.Text = this.Text + "*";
					}
					else
					{
						if (this.Text.EndsWith("*"))
							this.Text = this.Text.Substring(0, this.Text.Length-1);
					}
					if (sedit != null) sedit.UpdateMenus();
				}
			}
		}

		//------------------------------------------------------------------------
		public DirectorForm director { get { return sedit.director; } }

		//------------------------------------------------------------------------
		public SourceEditWindowForm() :
			base()
		{
			InitializeComponent();
		}

		//------------------------------------------------------------------------
		public void SetInitialSourceType()
		{
			// The three XML kinds are shown uncoloured as XML, FX as plain text, and anything
			// unrecognised as JavaScript.
			if (Script.IsSceneXML(fullsrc) || Script.IsDocumentXML(fullsrc) || Script.IsMeshXML(fullsrc))
				sourcetype = SourceType.XML;
			else if (Script.IsFX(fullsrc))
				sourcetype = SourceType.Text;
			else
				sourcetype = SourceType.JavaScript;
		}

		//------------------------------------------------------------------------
		public void Link(SourceEditForm sedit, string fullsrc)
		{
			this.sedit = sedit;
			// Makes the window owned by the editor form as well as linked to it.
			this.Owner = sedit;

			this.fullsrc = fullsrc;
			SetInitialSourceType();
		}

		//------------------------------------------------------------------------
		private void SourceEditWindow_Load(object sender, System.EventArgs e)
		{
			SetupFont();
			ChangedDoc("Init"); // Needed to capture the initial state of the document.
			// ChangedDoc marks the document dirty through ChangedAll, so the flag is reset here
			// and a freshly opened source does not show a star.
			Changed = false;
			this.WindowState = FormWindowState.Maximized;
			this.textSource.AutoWordSelection = false;
		}

		//------------------------------------------------------------------------
		public void SetupFont()
		{
			// Per-user registry overrides for the editor font. A missing key or value leaves
			// sedit's current fontfamily and fontsize unchanged.
			using (RegistryKey fontkey = Registry.CurrentUser.OpenSubKey("Software\\Zenrerix\\DX Studio\\Editor\\Fonts\\CodePad"))
			{
				if (fontkey != null) 
				{
					if (fontkey.GetValue("FontFamily") != null)
						sedit.fontfamily = (string)fontkey.GetValue("FontFamily");

					if (fontkey.GetValue("FontSize") != null)
						sedit.fontsize = (int)XmlRW.ParseFloat((string)fontkey.GetValue("FontSize"));
				}
			}

			// Setting the font can raise TextChanged; the flag keeps that from being reported to
			// sedit as an edit.
			systemchanging = true;
			this.textSource.Font = Utils.GetFontDefaultStyle(sedit.fontfamily, sedit.fontsize);
			systemchanging = false;
		}

		//------------------------------------------------------------------------
		private void textSource_TextChanged(object sender, System.EventArgs e)
		{
			// Only user edits reach the owner; programmatic rewrites are filtered out by
			// systemchanging.
			if (!systemchanging)
				sedit.ChangedSource();
		}

		//------------------------------------------------------------------------
		public void ShowLineNumbers(bool state)
		{
			textSource.ShowLineNumbers = state;
		}

		//------------------------------------------------------------------------
		public void RefreshText()
		{
			// Script info is rebuilt before the lookup so the text reflects the current document.
			// If no entry matches fullsrc, the editor is emptied.
			DXStudioRootForm.Instance.BuildScriptInfo();
			DXStudioRootForm.ScriptInfo sinfo = DXStudioRootForm.Instance.FindScriptInfo(fullsrc);
			string s = string.Empty;
			if (sinfo != null) s = sinfo.script;
			SetSource(s);

			UpdateTitle();

			// The displayed text now matches the stored source, so the window is not dirty.
			Changed = false;
			sedit.UpdateMenus();
		}

		//------------------------------------------------------------------------
		public void UpdateTitle()
		{
			// Rebuilds the caption from fullsrc and drops any star. For example, an object script
			// for id "ball" reads "'ball' Object Script", and a sequence keyframe at time 1.5
			// reads "'ball', 'seq', at 1.5s". The float is formatted with the current culture.
			if (Script.IsObjectScript(fullsrc))
			{
				string objectId = Script.GetObjectId(fullsrc);
				this.Text = "'" + objectId + "' Object Script";
			}
			else if (Script.IsSeqKeyframeScript(fullsrc))
			{
				string objectId = Script.GetObjectId(fullsrc);
				string seqId = Script.GetSequenceId(fullsrc);
				float time = Script.GetTime(fullsrc);
				this.Text = "'" + objectId + "', '" + seqId + "', at " + time + "s";
			}
			else if (Script.IsAnimKeyframeScript(fullsrc))
			{
				string objectDefId = Script.GetObjectDefId(fullsrc);
				string animId = Script.GetAnimationId(fullsrc);
				float time = Script.GetTime(fullsrc);
				this.Text = "'" + objectDefId + "', '" + animId + "', at " + time + "s";
			}
			else if (Script.IsObjectDefScript(fullsrc))
			{
				string objectDefId = Script.GetObjectDefId(fullsrc);
				this.Text = "'" + objectDefId + "' Default Script";
			}
			else if (Script.IsDocumentScript(fullsrc))
				this.Text = "Document Script";
			else if (Script.IsSceneScript(fullsrc))
			{
				string scenesrc = Script.GetSceneSrc(fullsrc);
				this.Text = "'" + System.IO.Path.GetFileNameWithoutExtension(scenesrc) + "' Scene Script";
			}
			else if (Script.IsDocumentXML(fullsrc))
				this.Text = "Document XML";
			else if (Script.IsSceneXML(fullsrc))
			{
				string scenesrc = Script.GetSceneSrc(fullsrc);
				this.Text = "'" + System.IO.Path.GetFileNameWithoutExtension(scenesrc) + "' Scene XML";
			}
			else if (Script.IsMeshXML(fullsrc))
			{
				string objectdefId = Script.GetObjectDefId(fullsrc);
				this.Text = "'" + objectdefId + "' Mesh XML";
			}
			else if (Script.IsFX(fullsrc))
				this.Text = fullsrc;
			else this.Text = fullsrc;
		}

		//------------------------------------------------------------------------
		public void ChangedDoc(string action)
		{
			// When undo is on, the text and selection are snapshotted under the action name before
			// the document is marked dirty.
			if (DXStudioRootForm.Instance.undoenabled)
				UndoBuffer.AddState(action, new SourceState(textSource.Text, textSource.SelectionStart, textSource.SelectionLength), false);
			Changed = true;
			ChangedAll();
		}

		//------------------------------------------------------------------------
		public void Undo()
		{
			// SetSource puts back the current caret, and SetSel then replaces it with the
			// selection stored in the snapshot.
			SourceState state = (SourceState)UndoBuffer.Undo();
			SetSource(state.Text);
			SetSel(state.SelectionStart, state.SelectionLength);
			ChangedAll();
		}

		//------------------------------------------------------------------------
		public void Redo()
		{
			SourceState state = (SourceState)UndoBuffer.Redo();
			SetSource(state.Text);
			SetSel(state.SelectionStart, state.SelectionLength);
			ChangedAll();
		}

		//------------------------------------------------------------------------
		public void ChangedAll()
		{
			// UpdateMenus is called directly because the Changed setter refreshes menus only on a
			// transition, and the window may already be dirty.
			Changed = true;
			sedit.UpdateMenus();
		}

		//------------------------------------------------------------------------
		public void SetSel(int start, int length)
		{
			// Guarding the assignments keeps textSource_SelectionChanged from reacting to this
			// programmatic move.
			systemchanging = true;
			textSource.SelectionStart = start;
			textSource.SelectionLength = length;
			systemchanging = false;
			// A plain caret (no selection) triggers a refresh, but not while a mouse drag is still
			// in progress.
			if ((length == 0) && !mousedown)
				sedit.TriggerRefresh();
		}

		//------------------------------------------------------------------------
		// Save the cursor position, scroll the source editor up to ensure the new text is displayed, 
		// write the source text, update the RTF colouring, then restore the cursor position and scroll.
		public void SetSource(string s)
		{
			// The scroll position is captured before the content is replaced so that sp.Restore
			// can bring it back afterwards.
			ControlScrollPos sp = new ControlScrollPos(textSource);

			//updates the screen and ensures the formatting redraws.
			this.Update();

			// The old offsets are reapplied after the rewrite, so the caret keeps the same
			// character index even if the new text differs.
			int oldSelectionStart = textSource.SelectionStart;
			int oldSelectionLength = textSource.SelectionLength;

			// Suppresses TextChanged and SelectionChanged handling, so rewriting the text is not
			// reported as a user edit.
			systemchanging = true;

			// Colourize simply writes the source text, and if its Javascript applies any formatting.
			if (sourcetype == SourceType.JavaScript)
				textSource.Rtf = Colourize(s);
			else
				textSource.Text = s;

			// Restore the cursor.
			textSource.SelectionStart = oldSelectionStart;
			textSource.SelectionLength = oldSelectionLength;

			// Restore the scroll.
			sp.Restore();

			systemchanging = false;
		}

		//------------------------------------------------------------------------
		public bool SameAs(SourceEditWindowForm other)
		{
			// Two windows count as the same when they edit the same fullsrc.
			if (other.fullsrc == fullsrc) return true;
			return false;
		}

		//------------------------------------------------------------------------
		public void Commit()
		{
			// A window with no unsaved edits writes nothing.
			if (!changed)
				return;

			if (Script.IsObjectScript(fullsrc))
			{
				string objectId = Script.GetObjectId(fullsrc);
				// If the id, world or node cannot be found, nothing is written, but Changed is
				// still cleared at the end.
				if (objectId != null)
				{
					string s = textSource.Text;
					WorldBase world = Script.GetWorld(fullsrc);
					if (world != null)
					{
						XmlNode objectNode = world.FindObjectNode(objectId);
						if (objectNode != null)
						{
							XmlRW.SaveScript(objectNode, s);
							world.ChangedDoc("Edit Object Script");
						}
					}
				}
			}
			else if (Script.IsSeqKeyframeScript(fullsrc))
			{
				string objectId = Script.GetObjectId(fullsrc);
				if (objectId != null)
				{
					string s = textSource.Text;
					WorldBase world = Script.GetWorld(fullsrc);
					if (world != null)
					{
						XmlNode objectNode = world.FindObjectNode(objectId);
						if (objectNode != null)
						{
							// The sequence is located by an XPath built from its id. When it no
							// longer exists, an error box is shown instead of saving.
							XmlNode seqNode = objectNode.SelectSingleNode("child::sequence[attribute::id=\"" + Script.GetSequenceId(fullsrc) + "\"]");
							if (seqNode != null)
							{
								// The keyframe is matched on its time attribute as text. If there
								// is none, a new keyframe element is appended and the sequence's
								// children are re-sorted by time.
								XmlNode keyframeNode = seqNode.SelectSingleNode("child::keyframe[attribute::time=\"" + Script.GetTime(fullsrc) + "\"]");
								if (keyframeNode == null)
								{
									keyframeNode = seqNode.OwnerDocument.CreateElement("keyframe");
									XmlRW.SetAFloat(keyframeNode, "time", Script.GetTime(fullsrc));
									seqNode.AppendChild(keyframeNode);
									XmlRW.SortChildren(seqNode, "time");
								}
								XmlRW.SaveScript(keyframeNode, s);
								world.ChangedDoc("Edit Object Keyframe Script");
							}
							else
								Utils.ShowMessageBox("Sequence '" + Script.GetSequenceId(fullsrc) + "' no longer exists in '" +
								objectId + "'.", "Cannot Save Script", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
			else if (Script.IsObjectDefScript(fullsrc))
			{
				string objectDefId = Script.GetObjectDefId(fullsrc);
				if (objectDefId != null)
				{
					string s = textSource.Text;
					ObjectDefBase objectDef = null;
					WorldBase world = Script.GetWorld(fullsrc);
					if (world != null)
					{
						// Any world that is not World2D is cast to World3D.
						if(world is World2D)
						{
							objectDef = ((World2D)world).FindObjectDef(objectDefId);
						}
						else
						{
							objectDef = ((World3D)world).FindObjectDef(objectDefId);
						}
					}
					if (objectDef != null)
					{
						if(world is World2D)
						{
							// In 2D the script is stored on the objectdef element in the world
							// pack and the defs are rebuilt. In 3D it is set on the def, which is
							// then saved.
							System.Xml.XPath.XPathNavigator nav = world.pck.Root.CreateNavigator();
							System.Xml.XPath.XPathNodeIterator objIterator =
								nav.Select("child::objectdef[attribute::id=\"" + objectDef.Id + "\"]");
							if (objIterator.MoveNext()) 
							{
								XmlNode objectDefNode = ((System.Xml.IHasXmlNode)objIterator.Current).GetNode();
								XmlRW.SaveScript(objectDefNode, s);
							}
							world.BuildObjectDefs();
						}
						else
						{
							objectDef.DefaultScript = s;
							objectDef.Save();
						}

						// Clear the scripts of all instances of the object def so they use the default script.
						System.Xml.XPath.XPathNavigator nav2 = world.pck.Root.CreateNavigator();
						System.Xml.XPath.XPathNodeIterator objIterator2 =
							nav2.Select("child::object[attribute::type=\"" + objectDef.Id + "\"]");
						// Each object whose type matches the def gets its script emptied.
						while (objIterator2.MoveNext()) 
						{
							XmlNode objectNode = ((System.Xml.IHasXmlNode)objIterator2.Current).GetNode();
							XmlRW.SaveScript(objectNode, string.Empty);
						}
						world.ChangedDoc("Edit Default Script");
					}
				}
			}
			else if (Script.IsAnimKeyframeScript(fullsrc))
			{
				string objectDefId = Script.GetObjectDefId(fullsrc);
				if (objectDefId != null)
				{
					string s = textSource.Text;
					WorldBase world = Script.GetWorld(fullsrc);
					// Animation keyframe scripts are handled only for 3D worlds.
					if (world != null && world is World3D)
					{
						ObjectDef3D objectDef = null;
						objectDef = world.FindObjectDef(objectDefId) as ObjectDef3D;
						if (objectDef != null)
						{
							DXKeyframedAnimationSet set = objectDef.AnimController.GetXAnimationSetById(Script.GetAnimationId(fullsrc));
							if (set != null)
							{
								// The script key is set on the group animation with an empty name,
								// and that group is created on demand.
								XGroupAnimation ga = set.GetGroupAnimation("");
								if (ga == null)
									ga = set.CreateGroupAnimation("");
								if (ga != null)
									ga.SetScriptKey(Script.GetTime(fullsrc), s);
							}
							
							System.Xml.XPath.XPathNavigator nav = objectDef.DxPack.Root.CreateNavigator();
							XmlNode animNode =
								XmlRW.FastGetNode(objectDef.DxPack.Root, "child::animation[attribute::id=\"" +
								Script.GetAnimationId(fullsrc)+ "\"]");
							
							if(animNode != null)
							{
								// As with sequence keyframes, a missing keyframe element is
								// created and the animation's children are re-sorted by time
								// before the script is saved and the def written.
								XmlNode keyframeNode = animNode.SelectSingleNode("child::keyframe[attribute::time=\"" + Script.GetTime(fullsrc) + "\"]");
								if (keyframeNode == null)
								{
									keyframeNode = animNode.OwnerDocument.CreateElement("keyframe");
									XmlRW.SetAFloat(keyframeNode, "time", Script.GetTime(fullsrc));
									animNode.AppendChild(keyframeNode);
									XmlRW.SortChildren(animNode, "time");
								}
								XmlRW.SaveScript(keyframeNode, s);
								objectDef.Save();
								world.ChangedDoc("Edit Animation Keyframe Script");
							}
						}
					}
				}
			}
			else if (Script.IsDocumentScript(fullsrc))
			{
				// The document script lives on the director pack's root node.
				XmlRW.SaveScript(DXStudioRootForm.Instance.director.pck.Root, textSource.Text);
				director.ChangedDoc("Edit Script");
			}
			else if (Script.IsDocumentXML(fullsrc))
			{
				// Document XML edits replace the root pack's header text as a whole.
				DXStudioRootForm.Instance.rooteditorinfo.pck.Header = textSource.Text;
				DXStudioRootForm.Instance.rooteditorinfo.pck.ChangedDoc("Edit XML Source");
			}
			else if (Script.IsSceneXML(fullsrc))
			{
				WorldBase world = Script.GetWorld(fullsrc);
				if (world != null)
				{
					world.pck.Header = textSource.Text;
					// Scene XML replaces the world pack header and sets SendHeader alongside it.
					world.pck.SendHeader = true;
					world.ChangedDoc("Edit XML Source");
				}
			}
			else if (Script.IsMeshXML(fullsrc))
			{
				DXStudioRootForm.ScriptInfo sinfo = DXStudioRootForm.Instance.FindScriptInfo(fullsrc);
				if (sinfo != null)
				{
					// Mesh XML goes to the object def's pack header. Both the def and its world
					// are then marked changed.
					sinfo.od.DxPack.Header = textSource.Text;
					sinfo.od.Changed();
					sinfo.od.World.ChangedDoc("Edit XML Source");
				}
			}
			else if (Script.IsFX(fullsrc))
			{
				string s = textSource.Text;
				// The text is encoded by a StreamWriter into memory. Closing the writer flushes
				// it, and ToArray still returns the bytes afterwards.
				System.IO.MemoryStream ms = new System.IO.MemoryStream();
				System.IO.StreamWriter sw = new System.IO.StreamWriter(ms);
				sw.Write(s);
				sw.Close();

				MemoryPackEntry mpentry = DXStudioRootForm.Instance.FindMemoryPackEntry(fullsrc);
				if (mpentry != null)
				{
					mpentry.MemoryPack.UpdateFile(mpentry.Name, ms.ToArray());
					mpentry.MemoryPack.ChangedDoc("Edit FX File");
				}
			}
			else if (Script.IsSceneScript(fullsrc))
			{
				WorldBase world = Script.GetWorld(fullsrc);
				if (world != null)
				{
					XmlRW.SaveScript(world.pck.Root, textSource.Text);
					world.ChangedDoc("Edit Scene Script");
				}
			}
			else
			{
				// Any other source is treated as a memory-pack file and rewritten the same way as
				// FX.
				string s = textSource.Text;
				System.IO.MemoryStream ms = new System.IO.MemoryStream();
				System.IO.StreamWriter sw = new System.IO.StreamWriter(ms);
				sw.Write(s);
				sw.Close();

				MemoryPackEntry mpentry = DXStudioRootForm.Instance.FindMemoryPackEntry(fullsrc);
				if (mpentry != null)
				{
					mpentry.MemoryPack.UpdateFile(mpentry.Name, ms.ToArray());
					mpentry.MemoryPack.ChangedDoc("Edit File");
				}
			}
			Changed = false;
		}

		//------------------------------------------------------------------------
		public static string GetColRTF(Color c)
		{
			// Produces one RTF colour-table entry; for example, red (255,0,0) gives
			// "\red255\green0\blue0;".
			return "\\red" + c.R + "\\green" + c.G + "\\blue" + c.B + ";";
		}

		//------------------------------------------------------------------------
		private string Colourize(string s)
		{
			// The background colour is applied to the control because the RTF carries only text
			// colours.
			textSource.BackColor = DXStudioRootForm.Instance.sct.GetColour(SystemColourType.SourceEditorBackground);

			StringBuilder sb = new StringBuilder();
			// The RTF header uses the editor font as font 0, with tab stops of 360 twips.
			sb.Append("{\\rtf1\\ansi\\deff0\\deftab360{\\fonttbl{\\f0\\fnil\\fcharset0 ");
			sb.Append(sedit.fontfamily);
			sb.Append(";}}\r\n");
			// The table starts with an empty auto entry, so default, keyword, comment, error and
			// event colours take indices 1 to 5, and \cf1 selects the default colour.
			sb.Append("{\\colortbl ;");
			sb.Append(GetColRTF(DXStudioRootForm.Instance.sct.GetColour(SystemColourType.SourceEditorDefault)));
			sb.Append(GetColRTF(DXStudioRootForm.Instance.sct.GetColour(SystemColourType.SourceEditorKeyword)));
			sb.Append(GetColRTF(DXStudioRootForm.Instance.sct.GetColour(SystemColourType.SourceEditorComment)));
			sb.Append(GetColRTF(DXStudioRootForm.Instance.sct.GetColour(SystemColourType.SourceEditorError)));
			sb.Append(GetColRTF(DXStudioRootForm.Instance.sct.GetColour(SystemColourType.SourceEditorEvent)));
			sb.Append("}\r\n\\viewkind4\\uc1\\pard\\cf1\\lang1033\\f0\\fs");
			// RTF sizes are in half-points, so a fontsize of 10 emits \fs20.
			sb.Append((sedit.fontsize*2).ToString());
			sb.Append(" ");
			
			//<sb> : The rich text representation of the JavaScript formatted TextBox.
			//<s>: Result of the string formatting function.

			if (s.Length > 0)
			{
				// Format the string with syntax highlighting and special characters
				// appropriate for the RichTextBox controls.
				string tmpS;

				// The Script gets this form, the raw text and the object id parsed from fullsrc.
				Script script = new Script(this, s);
				script.objectid = Script.GetObjectId(fullsrc);

				// To speed things up slightly, we only do validation as appropriate.
				if (sedit.ValidationEnabled)
				{
					// Validation produces the formatted text in tmpS and fills scripterrors.
					script.Validate(out tmpS);

					// Add any validation errors to the 'Validation Errors' tool window.
					sedit.SetValidationErrors(script.scripterrors);
				}
				else
				{
					// Backslashes are doubled so string literals in JS do not break the formatting.
					script.script = script.script.Replace("\\", "\\\\");

					// Enable syntax highlighting as appropriate.
					if (sedit.SyntaxHighlighting)
						tmpS = script.JSSyntaxHighlightWithType(script.script);
					else
						tmpS = script.script;
				}

				s = tmpS;

				//This fixes the problem where JavaScript statements such as '{' prevented source from being displayed in the 
				//script editor.
				s = s.Replace("{", "\\{");
				s = s.Replace("}", "\\}");

				// We have to account for RichTextBox CR/LF characters.
				s = s.Replace("\r", "");
				s = s.Replace("\n", "\\par ");
				s = s.Replace("\t", "\\tab ");

				sb.Append(s);
			}
			//	Return the colour-formatted text.
			return sb.ToString();
		}

		//------------------------------------------------------------------------
		private void textSource_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Timers are stopped while the button is down, and mousedown holds back refreshes in
			// SetSel and SelectionChanged until MouseUp.
			sedit.StopUpdateTimer();
			sedit.StopValidateTimer();
			mousedown = true;
			// Under Mono a click gives the text no focus back once another window has had it.
			if (!textSource.Focused)
				textSource.Focus();
		}

		//------------------------------------------------------------------------
		private void textSource_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mousedown = false;
			sedit.TriggerRefresh();
		}

		//------------------------------------------------------------------------
		public void InsertText(string text, int trimoff)
		{
			// Replaces trimoff characters at sedit.insertpoint with text. For example, "abcdef"
			// with insertpoint 2, text "XY" and trimoff 1 gives "abXYdef" with the caret at 4. An
			// out-of-range Substring is caught, leaving the text unchanged while the caret still
			// moves.
			int insertpoint = sedit.insertpoint;
			string s = textSource.Text;
			try
			{
			s = s.Substring(0, insertpoint) + text + s.Substring(insertpoint + trimoff);
			}
			catch{}
			SetSource(s);
			SetSel(insertpoint + text.Length, 0);
		}

		//------------------------------------------------------------------------
		public string GetLocation()
		{
			return fullsrc;
		}

		//------------------------------------------------------------------------
		private void SourceEditWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Nothing is saved when the owner is itself closing or the text is unchanged.
			// Otherwise the code is validated and committed without a prompt, and the close is
			// never cancelled.
			if (sedit.parentclosing) return;
			if (!changed) return;
			this.Activate();
			sedit.ValidateCode();
			Commit();
		}

		//------------------------------------------------------------------------
		private void textSource_SelectionChanged(object sender, System.EventArgs e)
		{
			// Programmatic moves are ignored. Holding Shift means the selection is being extended,
			// so no refresh is triggered.
			if (systemchanging) return;
			if (sedit != null)
			{
				sedit.UpdateMenus();
				if (!mousedown && ((Control.ModifierKeys & Keys.Shift) != Keys.Shift))
					sedit.TriggerRefresh();
			}
		}
		
		//------------------------------------------------------------------------
		// This method returns the zero-index based character index of a specified line.
		public int GetCharIndexFromLine(int line) 
		{
			int safeline = Math.Min(Math.Max(0, textSource.Lines.Length-1), Math.Max(0, line-1));
			return textSource.GetFirstCharIndexFromLine(safeline);
		}
		//------------------------------------------------------------------------
		private void toolStripMenuItemUndo_Click(object sender, EventArgs e)
		{
			Undo();
		}

		//------------------------------------------------------------------------
		private void toolStripMenuItemRedo_Click(object sender, EventArgs e)
		{
			Redo();
		}

		//------------------------------------------------------------------------
		private void toolStripMenuItemCut_Click(object sender, EventArgs e)
		{
			sedit.Cut();
		}

		//------------------------------------------------------------------------
		private void toolStripMenuItemCopy_Click(object sender, EventArgs e)
		{
			sedit.Copy();
		}

		//------------------------------------------------------------------------
		private void toolStripMenuItemPaste_Click(object sender, EventArgs e)
		{
			sedit.Paste();
		}

		//------------------------------------------------------------------------
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			toolStripMenuItemUndo.Enabled = sedit.IsUndoEnabled;
			toolStripMenuItemRedo.Enabled = sedit.IsRedoEnabled;
			toolStripMenuItemCut.Enabled = sedit.IsMenuCutEnabled;
			toolStripMenuItemCopy.Enabled = sedit.IsMenuCopyEnabled;
			toolStripMenuItemPaste.Enabled = sedit.IsMenuPasteEnabled;
		}

		//------------------------------------------------------------------------
		private void textSource_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// A '}' is handled before the control inserts the character, so DecreaseIndent
			// rewrites the blank line and the brace then lands after the new tabs.
			if (e.KeyChar == '\r')
				// After the line break is in: Mono's text box puts it in after this event.
				BeginInvoke(new MethodInvoker(IncreaseIndent));
			else if (e.KeyChar == '}')
				DecreaseIndent();
		}

		//------------------------------------------------------------------------
		private void IncreaseIndent()
		{
			string source = textSource.Text;
			int position = textSource.SelectionStart;

			// The indent equals the net open braces before the caret. For "if(a){" followed by
			// Enter, one '{' and no '}' gives 1.
			int charsToIndent = CountCharacters(source, '{', 0, position) - CountCharacters(source, '}', 0, position);

			// Ignore existing indent.
			string currentLine = textSource.Lines.Length > 0 ? textSource.Lines[textSource.GetLineFromCharIndex(textSource.GetFirstCharIndexOfCurrentLine())] : string.Empty;
			// Leading tabs already on the current line are subtracted, so only the missing ones
			// are inserted.
			charsToIndent -= (currentLine.Length - currentLine.TrimStart('\t').Length);

			if (charsToIndent > 0)
			{
				source = source.Insert(position, new string('\t', Math.Max(0, charsToIndent)));

				SetSource(source);
				textSource.SelectionStart = position + charsToIndent;
			}
		}

		//------------------------------------------------------------------------
		private void DecreaseIndent()
		{
			int position = textSource.SelectionStart;
			if (textSource.SelectionLength == 0 && position > 0)
			{
				string source = textSource.Text;

				int line = textSource.GetLineFromCharIndex(position);

				// Only a blank or whitespace-only line is re-indented.
				if (textSource.Lines[line].Trim().Length == 0)
				{
					// Scans upward for a line whose first character is '{'. A brace preceded by
					// tabs does not match, and if no line matches nothing changes.
					for (; line >= 0; line--)
					{
						if (textSource.Lines[line].Length > 0 && textSource.Lines[line][0] == '{')
						{
							int pos = textSource.GetFirstCharIndexFromLine(line);
							// The depth from that line to the caret, minus one for the brace being
							// typed. For example, "{", "\tif(x){" and a blank line count 2 opens
							// and 0 closes, giving 1 tab.
							int charsToIndent = CountCharacters(source, '{', pos, position) - CountCharacters(source, '}', pos, position) - 1;

							// Ignore existing indent.
							int line1Pos = textSource.GetFirstCharIndexFromLine(textSource.GetLineFromCharIndex(position));
							string s1 = source.Substring(0,line1Pos);

							// Everything on the current line before the caret is replaced by the
							// computed tabs.
							source = s1 + new string('\t', Math.Max(0, charsToIndent)) + source.Substring(position);

							SetSource(source);
							textSource.SelectionStart = s1.Length + Math.Max(0, charsToIndent);

							return;
						}
					}
				}
			}
		}

		//------------------------------------------------------------------------
		private int CountCharacters(string s, char c, int start, int end)
		{
			int count = 0;
			// Counts occurrences within the half-open range from start to end, excluding end.
			for (int i=start; i<end; i++)
				if (s[i].Equals(c))
					++count;

			return count;
		}

		//------------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Lays out a single docked MyRichTextBox with the Undo/Redo/Cut/Copy/Paste context menu
		/// and wires every handler used above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SourceEditWindowForm));
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRedo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.textSource = new DXStudio.Gadgets.MyRichTextBox();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemUndo,
            this.toolStripMenuItemRedo,
            this.toolStripSeparator1,
            this.toolStripMenuItemCut,
            this.toolStripMenuItemCopy,
            this.toolStripMenuItemPaste});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.ShowImageMargin = false;
			this.contextMenuStrip1.Size = new System.Drawing.Size(88, 120);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// toolStripMenuItemUndo
			// 
			this.toolStripMenuItemUndo.Name = "toolStripMenuItemUndo";
			this.toolStripMenuItemUndo.Size = new System.Drawing.Size(87, 22);
			this.toolStripMenuItemUndo.Text = "&Undo";
			this.toolStripMenuItemUndo.Click += new System.EventHandler(this.toolStripMenuItemUndo_Click);
			// 
			// toolStripMenuItemRedo
			// 
			this.toolStripMenuItemRedo.Name = "toolStripMenuItemRedo";
			this.toolStripMenuItemRedo.Size = new System.Drawing.Size(87, 22);
			this.toolStripMenuItemRedo.Text = "&Redo";
			this.toolStripMenuItemRedo.Click += new System.EventHandler(this.toolStripMenuItemRedo_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(84, 6);
			// 
			// toolStripMenuItemCut
			// 
			this.toolStripMenuItemCut.Name = "toolStripMenuItemCut";
			this.toolStripMenuItemCut.Size = new System.Drawing.Size(87, 22);
			this.toolStripMenuItemCut.Text = "Cu&t";
			this.toolStripMenuItemCut.Click += new System.EventHandler(this.toolStripMenuItemCut_Click);
			// 
			// toolStripMenuItemCopy
			// 
			this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
			this.toolStripMenuItemCopy.Size = new System.Drawing.Size(87, 22);
			this.toolStripMenuItemCopy.Text = "&Copy";
			this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
			// 
			// toolStripMenuItemPaste
			// 
			this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
			this.toolStripMenuItemPaste.Size = new System.Drawing.Size(87, 22);
			this.toolStripMenuItemPaste.Text = "&Paste";
			this.toolStripMenuItemPaste.Click += new System.EventHandler(this.toolStripMenuItemPaste_Click);
			// 
			// textSource
			// 
			this.textSource.AcceptsTab = true;
			this.textSource.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textSource.ContextMenuStrip = this.contextMenuStrip1;
			this.textSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textSource.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textSource.HandlePaint = true;
			this.textSource.HideSelection = false;
			this.textSource.LineNumberBackColor = System.Drawing.Color.WhiteSmoke;
			this.textSource.LineNumberColor = System.Drawing.Color.LightSeaGreen;
			this.textSource.Location = new System.Drawing.Point(0, 0);
			this.textSource.Name = "textSource";
			this.textSource.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
			this.textSource.ShowLineNumbers = false;
			this.textSource.ShowSelectionMargin = true;
			this.textSource.Size = new System.Drawing.Size(473, 325);
			this.textSource.TabIndex = 0;
			this.textSource.Text = "";
			this.textSource.WordWrap = false;
			this.textSource.SelectionChanged += new System.EventHandler(this.textSource_SelectionChanged);
			this.textSource.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textSource_MouseUp);
			this.textSource.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textSource_KeyPress);
			this.textSource.TextChanged += new System.EventHandler(this.textSource_TextChanged);
			this.textSource.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textSource_MouseDown);
			// 
			// SourceEditWindowForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(473, 325);
			this.Controls.Add(this.textSource);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SourceEditWindowForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "SourceEditWindow";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SourceEditWindow_Closing);
			this.Load += new System.EventHandler(this.SourceEditWindow_Load);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Set while the code itself changes text, font or selection, so that the change handlers
		/// ignore the events.
		/// </summary>
		private bool systemchanging = false;
		/// <summary>
		/// True between MouseDown and MouseUp on the text box.
		/// </summary>
		private bool mousedown = false;
		private UndoBuffer _undobuffer = null;
		
		/// <summary>
		/// The undo buffer is created on first use, so each window keeps its own history.
		/// </summary>
		public UndoBuffer UndoBuffer
		{
			get
			{
				if (_undobuffer == null)
					_undobuffer = new UndoBuffer();
				return _undobuffer;
			}
		}
		private DXStudio.Gadgets.MyRichTextBox textSource;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCut;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPaste;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUndo;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRedo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	}
}
