/*
 * Edits the keyframe sequences of the object whose id it holds, working on XML nodes of the scene
 * editor's document. It holds no nodes between calls: the object, the edited sequence and the key
 * at edittime are looked up again on each use. Commands that change the document then call
 * ChangedDoc, which reports the change to the scene editor and rebuilds every control through
 * RefreshProperties. The timeline draws the grid, the keys and the edit time in pixels from bx and
 * bwidth, and clicks turn pixels back into times with the same two values. systemchanging is
 * raised while controls are filled, so the handlers that write to the document ignore the events
 * that the filling raises.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DXStudio.Own3D;

namespace DXStudio
{
	/// <summary>
	/// Editor for the keyframe sequences of one scene object. A sequence is a child of the
	/// object, &lt;sequence id duration snap loop autoplay&gt;, holding &lt;keyframe time&gt; elements
	/// sorted by time; a keyframe holds props written like those of &lt;init&gt; (a prop may carry
	/// the tween that leads into it) and an optional script. While the editor is open, the
	/// scene's property panels read and write the keyframe at the edit time through
	/// GetKeyframeNode.
	/// </summary>
	public class EditSequencesForm : EditAnimSeqBaseForm
	{
		/// <summary>
		/// The scene editor whose MemPack holds the document. Every change is reported to it
		/// through ChangedDoc.
		/// </summary>
		public SceneEditBaseForm se;
		public string id;
		public bool is3d;
		/// <summary>
		/// Stays empty while the object has no sequence. RefreshProperties empties it when the
		/// named sequence is gone.
		/// </summary>
		public string editsequence = String.Empty;

		private float snap = 0.1f;
		private bool systemchanging;
		/// <summary>
		/// The property last picked in the list. It is kept across rebuilds so that it is selected
		/// again at any time where it is keyed.
		/// </summary>
		private string selprop = String.Empty;
		private TweenCaps caps;
		/// <summary>
		/// bx is the timeline's left margin in pixels. bwidth, the drawn width, is set by each
		/// paint and read back by the mouse handlers, so clicks map with the size last painted.
		/// </summary>
		private int bx = 8, bwidth = 1;

		private ComboBox comboBoxSequence;
		private Button buttonSequenceAdd;
		private Button buttonSequenceRename;
		private Button buttonSequenceRemove;
		private TextBox textBoxDuration;
		private Button buttonDurationSet;
		private TextBox textBoxSnap;
		private Button buttonSnapSet;
		private TextBox textBoxTime;
		private CheckBox checkBoxLoop;
		private CheckBox checkBoxAutoPlay;
		private DXStudio.Gadgets.DBPanel panelTimeline;
		private ListBox listBoxProperty;
		private ComboBox comboBoxTween;
		private Button buttonKeyframeAdd;
		private Button buttonKeyframeRemove;
		private Button buttonPropertyRemove;
		private Button buttonScript;
		private Button buttonInsertTime;
		private Button buttonRemoveTime;
		private Button buttonOrbit;
		private Button buttonSpin;

		public EditSequencesForm(SceneEditBaseForm thisse, string thisid)
		{
			InitializeComponent();
			se = thisse;
			id = thisid;
			is3d = se is SceneEdit3DForm;
			caps = new TweenCaps(this);
			// Owned by the main window, so it stays above it and closes with it.
			this.Owner = DXStudioRootForm.Instance;
			this.Text = "Edit Sequences - '" + id + "'";
			// The editor opens on the object's first sequence, if it has one, at edit time 0.
			XmlNode seq = XmlRW.FastGetNode(ObjectNode, "child::sequence");
			if (seq != null)
			{
				editsequence = XmlRW.GetAString(seq, "id");
			}
			RefreshProperties();
		}

		#region Document

		private XmlNode ObjectNode
		{
			// The object is searched for anywhere under the root on every call, so renames and
			// removals are seen. The result is null once the object is gone.
			get { return XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + id + "\"]"); }
		}

		private XmlNode SequenceNode
		{
			get
			{
				XmlNode obj = ObjectNode;
				if (obj == null || editsequence.Length == 0)
					return null;
				return XmlRW.FastGetNode(obj, "child::sequence[attribute::id=\"" + editsequence + "\"]");
			}
		}

		private static XmlNode FindKeyframe(XmlNode seq, float time)
		{
			if (seq == null)
				return null;
			foreach (XmlNode k in seq.SelectNodes("child::keyframe"))
			{
				if (XKeyframe.SameTime(XmlRW.GetAFloat(k, "time"), time))
					return k;
			}
			return null;
		}

		private XmlNode AddSequence(string seqid)
		{
			XmlNode obj = ObjectNode;
			XmlNode seq = obj.OwnerDocument.CreateElement("sequence");
			XmlRW.SetAString(seq, "id", seqid);
			// A new sequence is 2 s long with a snap of 0.1 and no loop or autoplay attribute, and
			// it becomes the edited sequence.
			XmlRW.SetAFloat(seq, "duration", 2f);
			XmlRW.SetAFloat(seq, "snap", 0.1f);
			obj.AppendChild(seq);
			editsequence = seqid;
			return seq;
		}

		private XmlNode AddKeyframe(XmlNode seq, float time)
		{
			// An existing key at that time is returned, so repeated calls at one time share one
			// node.
			XmlNode k = FindKeyframe(seq, time);
			if (k == null)
			{
				k = seq.OwnerDocument.CreateElement("keyframe");
				XmlRW.SetAFloat(k, "time", time);
				seq.AppendChild(k);
				// Keeping the keys sorted by time is what lets ValueSource stop at the first later
				// key.
				XmlRW.SortChildren(seq, "time");
			}
			return k;
		}

		/// <summary>
		/// The keyframe at the edit time of the sequence being edited. With create, a missing
		/// sequence ("sequence_1") or keyframe is made; without, null is returned for them.
		/// createproperty names the property the caller is about to write, which the list then
		/// selects.
		/// </summary>
		public XmlNode GetKeyframeNode(bool create, string createproperty)
		{
			if (ObjectNode == null)
				return null;
			XmlNode seq = SequenceNode;
			if (seq == null)
			{
				if (!create)
					return null;
				// The first write when there is no sequence creates one named sequence_1.
				seq = AddSequence("sequence_1");
			}
			XmlNode k = FindKeyframe(seq, edittime);
			if (k == null && create)
			{
				k = AddKeyframe(seq, edittime);
			}
			if (create && createproperty != null && createproperty.Length > 0)
			{
				// The name is kept in the form produced by Utils.MapPropertyToNew, which is the
				// form RefreshProperties looks for in the list.
				selprop = Utils.MapPropertyToNew(createproperty);
			}
			return k;
		}

		/// <summary>
		/// The value a property has at the start of the span: the last keyframe at or before time
		/// that sets it, else the object's init.
		/// </summary>
		private XmlNode ValueSource(XmlNode seq, string prop, float time)
		{
			XmlNode src = XmlRW.FastGetNode(ObjectNode, "child::init");
			foreach (XmlNode k in seq.SelectNodes("child::keyframe"))
			{
				// The keys are sorted, so the walk stops at the first key later than time (with
				// 0.001 tolerance), and the last earlier key that sets prop wins. For example,
				// with keys at 0, 1 and 2 and pos set at 0 and 2, time 1.5 gives the key at 0 and
				// time 2 gives the key at 2.
				if (XmlRW.GetAFloat(k, "time") > time + 0.001f)
					break;
				if (XmlRW.FastGetNode(k, "child::prop[attribute::id=\"" + prop + "\"]") != null)
					src = k;
			}
			return src;
		}

		private void ChangedDoc(string action)
		{
			// Every command that changes the document ends here, so the controls match the
			// document after each change.
			se.ChangedDoc(action);
			RefreshProperties();
		}

		#endregion

		#region View

		/// <summary>
		/// Fills the controls from the document: the sequences of the object, the edited one's
		/// settings and the properties of the keyframe at the edit time.
		/// </summary>
		public void RefreshProperties()
		{
			// Raised while the controls are filled, so the change handlers do not write back what
			// is being read.
			systemchanging = true;
			XmlNode obj = ObjectNode;
			comboBoxSequence.BeginUpdate();
			comboBoxSequence.Items.Clear();
			if (obj != null)
			{
				foreach (XmlNode s in obj.SelectNodes("child::sequence"))
				{
					comboBoxSequence.Items.Add(XmlRW.GetAString(s, "id"));
				}
			}
			comboBoxSequence.EndUpdate();
			XmlNode seq = SequenceNode;
			if (seq == null)
			{
				editsequence = String.Empty;
			}
			comboBoxSequence.SelectedItem = seq == null ? null : editsequence;

			listBoxProperty.Items.Clear();
			if (seq != null)
			{
				duration = XmlRW.GetAFloat(seq, "duration");
				// Duration is kept above 0 because the timeline divides by it.
				if (duration <= 0)
					duration = 1f;
				float s = XmlRW.GetAFloat(seq, "snap");
				snap = s > 0 ? s : 0.1f;
				checkBoxLoop.Checked = XmlRW.GetABool(seq, "loop");
				checkBoxAutoPlay.Checked = XmlRW.GetABool(seq, "autoplay");
				XmlNode k = FindKeyframe(seq, edittime);
				if (k != null)
				{
					foreach (XmlNode p in k.SelectNodes("child::prop"))
					{
						listBoxProperty.Items.Add(XmlRW.GetAString(p, "id"));
					}
					if (XmlRW.FastGetNode(k, "child::script") != null)
					{
						// The key's script appears as a pseudo entry named script, which Remove
						// Property handles separately.
						listBoxProperty.Items.Add("script");
					}
				}
			}
			// selprop is not cleared when it is not keyed here, so it is picked again on returning
			// to a time that keys it.
			if (selprop.Length > 0 && listBoxProperty.Items.Contains(selprop))
			{
				listBoxProperty.SelectedItem = selprop;
			}
			textBoxDuration.Text = duration.ToString();
			textBoxSnap.Text = snap.ToString();
			textBoxTime.Text = edittime.ToString();
			systemchanging = false;
			RefreshTween();
			UpdateButtons();
			panelTimeline.Invalidate();
		}

		private void RefreshTween()
		{
			systemchanging = true;
			comboBoxTween.Items.Clear();
			XmlNode p = SelectedPropNode;
			if (p != null)
			{
				string name = XmlRW.GetAString(p, "id");
				foreach (Tween t in Enum.GetValues(typeof(Tween)))
				{
					// Only the tweens that TweenCaps allows for this property are offered.
					if (caps.Allowed(name, t))
						comboBoxTween.Items.Add(t);
				}
				Tween cur = caps.GetDefaultTween(name);
				string stored = XmlRW.GetAString(p, "tween");
				// The stored tween, matched without regard to case, replaces the default only when
				// it is among the offered tweens.
				foreach (Tween t in comboBoxTween.Items)
				{
					if (string.Equals(t.ToString(), stored, StringComparison.InvariantCultureIgnoreCase))
						cur = t;
				}
				comboBoxTween.SelectedItem = cur;
			}
			comboBoxTween.Enabled = p != null;
			systemchanging = false;
		}

		private XmlNode SelectedPropNode
		{
			get
			{
				XmlNode k = FindKeyframe(SequenceNode, edittime);
				if (k == null || listBoxProperty.SelectedItem == null)
					return null;
				return XmlRW.FastGetNode(k, "child::prop[attribute::id=\"" + listBoxProperty.SelectedItem + "\"]");
			}
		}

		private void UpdateButtons()
		{
			bool hasseq = SequenceNode != null;
			bool haskey = FindKeyframe(SequenceNode, edittime) != null;
			foreach (Control c in new Control[] { buttonSequenceRename, buttonSequenceRemove, buttonDurationSet, buttonSnapSet, checkBoxLoop, checkBoxAutoPlay, panelTimeline, buttonKeyframeAdd, buttonInsertTime, buttonRemoveTime, buttonOrbit, buttonSpin })
			{
				// Sequence-wide commands need a sequence. Remove Keyframe needs a key at the edit
				// time, and Remove Property also needs a selected entry.
				c.Enabled = hasseq;
			}
			buttonKeyframeRemove.Enabled = haskey;
			buttonScript.Enabled = hasseq;
			buttonPropertyRemove.Enabled = haskey && listBoxProperty.SelectedItem != null;
		}

		/// <summary>
		/// Moves the edit time and shows the object as it is keyed there.
		/// </summary>
		private void SetEditTime(float t)
		{
			if (t < 0) t = 0;
			if (t > duration) t = duration;
			// The time is clamped to 0..duration. An unchanged time returns early, so dragging
			// within one snap step does not refresh the controls and the scene on each move.
			if (t == edittime)
				return;
			edittime = t;
			RefreshProperties();
			se.UpdateWorld(true);
		}

		private void panelTimeline_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(panelTimeline.Enabled ? Color.White : SystemColors.Control);
			// This is recomputed on each paint; with the 478 px panel, bwidth is 462.
			bwidth = Math.Max(1, panelTimeline.Width - 2 * bx);
			int h = panelTimeline.Height;
			XmlNode seq = SequenceNode;
			if (seq == null)
				return;
			// The grid is drawn only when there are fewer snap steps than pixels. For example, 2 s
			// at a snap of 0.1 gives 20 lines, while a snap of 0.001 would give 2000, so it is
			// skipped.
			if (snap > 0 && duration / snap < bwidth)
			{
				// The 0.0001 slack lets the line at the duration itself survive the float drift
				// from adding snap repeatedly.
				for (float n = 0f; n <= duration + 0.0001f; n += snap)
				{
					int x = bx + (int)(bwidth * n / duration);
					g.DrawLine(Pens.LightGray, x, 0, x, h);
				}
			}
			foreach (XmlNode k in seq.SelectNodes("child::keyframe"))
			{
				int x = bx + (int)(bwidth * XmlRW.GetAFloat(k, "time") / duration);
				g.FillRectangle(Brushes.SteelBlue, x - 3, h / 4, 7, h / 2);
			}
			int tx = bx + (int)(bwidth * edittime / duration);
			g.DrawLine(Pens.Red, tx, 0, tx, h);
		}

		/// <summary>
		/// A click picks the nearest snap step, or a key within 4 px of it.
		/// </summary>
		private void panelTimeline_MouseDown(object sender, MouseEventArgs e)
		{
			// Converts the pixel to a time, then rounds it to the nearest snap step. With bx 8,
			// bwidth 462, duration 2 and snap 0.1, x = 131 gives 0.532 s; (0.532 + 0.05) / 0.1 =
			// 5.82 truncates to 5, giving 0.5 s. A click left of the margin gives a negative time,
			// which SetEditTime clamps to 0.
			float t = ((e.X - bx) / (float)bwidth) * duration;
			t = (int)((t + snap / 2f) / snap) * snap;
			XmlNode seq = SequenceNode;
			if (seq != null)
			{
				// The nearest key closer than 5 px wins and its exact time is taken, so keys off
				// the snap grid can still be reached.
				float bestdist = 5;
				foreach (XmlNode k in seq.SelectNodes("child::keyframe"))
				{
					float kt = XmlRW.GetAFloat(k, "time");
					float dist = Math.Abs(e.X - (bx + bwidth * kt / duration));
					if (dist < bestdist)
					{
						bestdist = dist;
						t = kt;
					}
				}
			}
			SetEditTime(t);
		}

		private void panelTimeline_MouseMove(object sender, MouseEventArgs e)
		{
			// Dragging with the left button scrubs along the timeline by repeating the click
			// logic.
			if (e.Button == MouseButtons.Left)
				panelTimeline_MouseDown(sender, e);
		}

		#endregion

		#region Commands

		private void comboBoxSequence_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (systemchanging || comboBoxSequence.SelectedItem == null)
				return;
			editsequence = (string)comboBoxSequence.SelectedItem;
			// The time goes back to 0, because the old time may lie past the new sequence's
			// duration.
			edittime = 0;
			RefreshProperties();
			se.UpdateWorld(true);
		}

		private void buttonSequenceAdd_Click(object sender, EventArgs e)
		{
			if (ObjectNode == null)
				return;
			RenameForm rf = new RenameForm("Sequence", "sequence_1");
			if (rf.ShowDialog(this) != DialogResult.OK)
				return;
			string name = StringUtils.Legalize(rf.EntityName);
			// GetNextNumericalName is applied until no sequence of the object has the name.
			while (XmlRW.FastGetNode(ObjectNode, "child::sequence[attribute::id=\"" + name + "\"]") != null)
			{
				name = Utils.GetNextNumericalName(name);
			}
			AddSequence(name);
			edittime = 0;
			ChangedDoc("Add Sequence to '" + id + "'");
		}

		private void buttonSequenceRename_Click(object sender, EventArgs e)
		{
			XmlNode seq = SequenceNode;
			if (seq == null)
				return;
			RenameForm rf = new RenameForm("Sequence", editsequence);
			if (rf.ShowDialog(this) != DialogResult.OK)
				return;
			string name = StringUtils.Legalize(rf.EntityName);
			// An empty name is refused with the same message. Keeping the current name is allowed.
			if (name.Length == 0 || (name != editsequence && XmlRW.FastGetNode(ObjectNode, "child::sequence[attribute::id=\"" + name + "\"]") != null))
			{
				Utils.ShowMessageBox("A sequence called '" + name + "' already exists.", "Rename Sequence", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			XmlRW.SetAString(seq, "id", name);
			editsequence = name;
			ChangedDoc("Rename Sequence in '" + id + "'");
		}

		private void buttonSequenceRemove_Click(object sender, EventArgs e)
		{
			XmlNode seq = SequenceNode;
			if (seq == null)
				return;
			if (Utils.ShowMessageBox("Remove the sequence '" + editsequence + "'?", "Remove Sequence", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			seq.ParentNode.RemoveChild(seq);
			// The first remaining sequence becomes the edited one, or none if there is no sequence
			// left.
			XmlNode next = XmlRW.FastGetNode(ObjectNode, "child::sequence");
			editsequence = next == null ? String.Empty : XmlRW.GetAString(next, "id");
			edittime = 0;
			ChangedDoc("Remove Sequence from '" + id + "'");
		}

		private void buttonDurationSet_Click(object sender, EventArgs e)
		{
			XmlNode seq = SequenceNode;
			if (seq == null)
				return;
			EditSequencesDurationForm durform = new EditSequencesDurationForm();
			durform.duration = duration;
			if (durform.ShowDialog(this) != DialogResult.OK)
				return;
			if (!durform.keep)
			{
				// In scale mode, going from 2 s to 3 s gives a ratio of 1.5, which moves a key at
				// 1.0 to 1.5 and moves the edit time with it. In keep mode, keys past a shorter
				// duration stay where they are, and only the edit time is clamped.
				float dtr = durform.duration / duration;
				foreach (XmlNode k in seq.SelectNodes("child::keyframe"))
				{
					XmlRW.SetAFloat(k, "time", XmlRW.GetAFloat(k, "time") * dtr);
				}
				edittime *= dtr;
			}
			XmlRW.SetAFloat(seq, "duration", durform.duration);
			if (edittime > durform.duration)
				edittime = durform.duration;
			ChangedDoc("Set Sequence Duration in '" + id + "'");
		}

		private void buttonSnapSet_Click(object sender, EventArgs e)
		{
			XmlNode seq = SequenceNode;
			if (seq == null)
				return;
			EditSequencesSnapForm snapform = new EditSequencesSnapForm();
			snapform.snap = snap;
			if (snapform.ShowDialog(this) != DialogResult.OK)
				return;
			XmlRW.SetAFloat(seq, "snap", snapform.snap);
			if (!snapform.keep)
			{
				// Keys move to the nearest multiple of the new snap; a key landing on another's
				// time replaces it. The keys are walked from a copy of the list, as removing one
				// from the live list would end the walk early; a key already replaced is skipped.
				List<XmlNode> keys = new List<XmlNode>();
				foreach (XmlNode k in seq.SelectNodes("child::keyframe"))
					keys.Add(k);
				foreach (XmlNode k in keys)
				{
					if (k.ParentNode != seq)
						continue;
					// Each key is rounded to the nearest multiple of the snap. With a snap of
					// 0.25, keys at 0.4 and 0.6 both go to 0.5, and the key at 0.6, reached later,
					// removes the first one. Rounding never reverses the order of two keys, so the
					// sequence stays sorted.
					float t = (int)((XmlRW.GetAFloat(k, "time") + snapform.snap / 2f) / snapform.snap) * snapform.snap;
					XmlNode other = FindKeyframe(seq, t);
					if (other != null && other != k)
						seq.RemoveChild(other);
					XmlRW.SetAFloat(k, "time", t);
				}
			}
			ChangedDoc("Set Sequence Snap in '" + id + "'");
		}

		private void checkBoxLoop_CheckedChanged(object sender, EventArgs e)
		{
			// The systemchanging check keeps RefreshProperties from writing the loaded value back.
			if (systemchanging || SequenceNode == null)
				return;
			XmlRW.SetABool(SequenceNode, "loop", checkBoxLoop.Checked);
			ChangedDoc("Set Sequence Loop in '" + id + "'");
		}

		private void checkBoxAutoPlay_CheckedChanged(object sender, EventArgs e)
		{
			if (systemchanging || SequenceNode == null)
				return;
			XmlRW.SetABool(SequenceNode, "autoplay", checkBoxAutoPlay.Checked);
			ChangedDoc("Set Sequence Auto Play in '" + id + "'");
		}

		private void buttonKeyframeAdd_Click(object sender, EventArgs e)
		{
			XmlNode seq = SequenceNode;
			if (seq == null)
				return;
			// An existing key at the edit time is kept as it is; a new key starts empty.
			AddKeyframe(seq, edittime);
			ChangedDoc("Add Keyframe to '" + id + "'");
		}

		private void buttonKeyframeRemove_Click(object sender, EventArgs e)
		{
			XmlNode k = FindKeyframe(SequenceNode, edittime);
			if (k == null)
				return;
			k.ParentNode.RemoveChild(k);
			ChangedDoc("Remove Keyframe from '" + id + "'");
		}

		private void buttonPropertyRemove_Click(object sender, EventArgs e)
		{
			XmlNode k = FindKeyframe(SequenceNode, edittime);
			if (k == null || listBoxProperty.SelectedItem == null)
				return;
			string name = (string)listBoxProperty.SelectedItem;
			// The pseudo entry script removes the key's script element; any other entry removes
			// its prop.
			XmlNode p = name == "script" ? XmlRW.FastGetNode(k, "child::script") : SelectedPropNode;
			if (p != null)
				k.RemoveChild(p);
			ChangedDoc("Remove Keyframe Property in '" + id + "'");
		}

		private void listBoxProperty_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (systemchanging)
				return;
			selprop = listBoxProperty.SelectedItem == null ? String.Empty : (string)listBoxProperty.SelectedItem;
			RefreshTween();
			UpdateButtons();
		}

		private void comboBoxTween_SelectedIndexChanged(object sender, EventArgs e)
		{
			XmlNode p = SelectedPropNode;
			if (systemchanging || p == null || comboBoxTween.SelectedItem == null)
				return;
			// The tween is stored in lower case, and RefreshTween reads it back without regard to
			// case.
			XmlRW.SetAString(p, "tween", comboBoxTween.SelectedItem.ToString().ToLower());
			ChangedDoc("Set Keyframe Tween in '" + id + "'");
		}

		private void buttonScript_Click(object sender, EventArgs e)
		{
			if (SequenceNode == null)
				return;
			se.EditKeyframeScript(id, editsequence, edittime);
		}

		private void buttonInsertTime_Click(object sender, EventArgs e)
		{
			XmlNode seq = SequenceNode;
			if (seq == null)
				return;
			KeyframeInsertTimeForm keyform = new KeyframeInsertTimeForm(this);
			if (keyform.ShowDialog(this) != DialogResult.OK)
				return;
			foreach (XmlNode k in seq.SelectNodes("child::keyframe"))
			{
				float t = XmlRW.GetAFloat(k, "time");
				// Keys at or after the start (with 0.001 tolerance) move later, and the sequence
				// grows by the same amount. For example, inserting 0.5 s at 1 moves a key at 1 to
				// 1.5, keeps a key at 0.5, and takes a 2 s sequence to 2.5 s.
				if (t >= keyform.StartTime - 0.001f)
					XmlRW.SetAFloat(k, "time", t + keyform.Duration);
			}
			XmlRW.SetAFloat(seq, "duration", duration + keyform.Duration);
			ChangedDoc("Insert Time Into Sequence");
		}

		private void buttonRemoveTime_Click(object sender, EventArgs e)
		{
			XmlNode seq = SequenceNode;
			if (seq == null)
				return;
			KeyframeRemoveTimeForm keyform = new KeyframeRemoveTimeForm(this);
			if (keyform.ShowDialog(this) != DialogResult.OK)
				return;
			float end = keyform.StartTime + keyform.Duration;
			foreach (XmlNode k in seq.SelectNodes("child::keyframe"))
			{
				float t = XmlRW.GetAFloat(k, "time");
				// Keys inside [start, end) are removed and later keys move back. For example,
				// removing 0.5 s at 1 drops a key at 1.2, moves a key at 1.5 to 1.0, and takes a 2
				// s sequence to 1.5 s.
				if (t >= keyform.StartTime - 0.001f && t < end - 0.001f)
					seq.RemoveChild(k);
				else if (t >= end - 0.001f)
					XmlRW.SetAFloat(k, "time", t - keyform.Duration);
			}
			XmlRW.SetAFloat(seq, "duration", duration - keyform.Duration);
			// The edit time is pulled back inside the shortened sequence.
			if (edittime > duration - keyform.Duration)
				edittime = duration - keyform.Duration;
			ChangedDoc("Remove Time From Sequence");
		}

		private static Vector3 AxisVector(Axis a)
		{
			// Any axis other than X or Y gives the Z unit vector.
			if (a == Axis.X) return new Vector3(1, 0, 0);
			if (a == Axis.Y) return new Vector3(0, 1, 0);
			return new Vector3(0, 0, 1);
		}

		/// <summary>
		/// Key times of a turn: eight keys per whole rotation, evenly spread over the span,
		/// with the turn angle at each (negative when reversed).
		/// </summary>
		private static void TurnSteps(float start, float span, float rotations, bool reverse, List<float> times, List<float> angles)
		{
			// There are eight steps per turn, rounded up and at least one, with a key at both
			// ends. For example, 1.5 turns over 3 s give 12 steps and 13 keys, one every 0.25 s,
			// with angles from 0 to 3π; 0 turns give two keys at angle 0.
			int steps = Math.Max(1, (int)Math.Ceiling(Math.Abs(rotations) * 8));
			for (int i = 0; i <= steps; i++)
			{
				times.Add(start + span * i / steps);
				angles.Add((reverse ? -1f : 1f) * (float)(2 * Math.PI) * rotations * i / steps);
			}
		}

		/// <summary>
		/// Position keys that carry the object round a circle of the radius about its position at
		/// the start, in the plane square to the axis, raised by the offset along the axis (2D:
		/// in the scene's plane).
		/// </summary>
		private void buttonOrbit_Click(object sender, EventArgs e)
		{
			XmlNode seq = SequenceNode;
			if (seq == null)
				return;
			KeyframeOrbitForm form = new KeyframeOrbitForm(this);
			if (form.ShowDialog(this) != DialogResult.OK)
				return;
			Vector3 centre = new Vector3(0, 0, 0);
			XmlRW.GetVectorProperty(ValueSource(seq, "pos", form.StartTime), "pos", ref centre);
			// 2D scenes always orbit about Z, in the X-Y plane, with no offset.
			Axis axis = is3d ? form.Axis : Axis.Z;
			// u and v span the plane square to the axis: X gives Y and Z, Y gives X and Z, and Z
			// gives X and Y. Angle 0 lies along u, so the first key is a radius away from the
			// centre. For example, radius 2 about the origin on Z gives (2, 0, 0), then (0, 2, 0)
			// a quarter turn later.
			Vector3 u = axis == Axis.X ? new Vector3(0, 1, 0) : new Vector3(1, 0, 0);
			Vector3 v = axis == Axis.Z ? new Vector3(0, 1, 0) : new Vector3(0, 0, 1);
			Vector3 a = AxisVector(axis);
			float offset = is3d ? form.Offset : 0f;
			List<float> times = new List<float>();
			List<float> angles = new List<float>();
			TurnSteps(form.StartTime, form.Duration, form.AxisRotations, form.Reverse, times, angles);
			for (int i = 0; i < times.Count; i++)
			{
				float c = (float)Math.Cos(angles[i]) * form.Radius;
				float s = (float)Math.Sin(angles[i]) * form.Radius;
				Vector3 p = new Vector3(centre.X + u.X * c + v.X * s + a.X * offset, centre.Y + u.Y * c + v.Y * s + a.Y * offset, centre.Z + u.Z * c + v.Z * s + a.Z * offset);
				XmlNode k = AddKeyframe(seq, times[i]);
				if (is3d)
					XmlRW.SetVectorProperty(k, "pos", p);
				else
					XmlRW.SetVector2Property(k, "pos", p.X, p.Y);
				// Linear tweens between the closely spaced keys make the path a polygon of chords
				// that follows the circle.
				XmlRW.SetAString(XmlRW.FastGetNode(k, "child::prop[attribute::id=\"pos\"]"), "tween", "linear");
			}
			ChangedDoc("Add Orbit Keyframes to '" + id + "'");
		}

		/// <summary>
		/// Rotation keys that turn the object about the axis from its rotation at the start (2D:
		/// its angle, in radians).
		/// </summary>
		private void buttonSpin_Click(object sender, EventArgs e)
		{
			XmlNode seq = SequenceNode;
			if (seq == null)
				return;
			KeyframeSpinForm form = new KeyframeSpinForm(this);
			if (form.ShowDialog(this) != DialogResult.OK)
				return;
			XmlNode src = ValueSource(seq, "rot", form.StartTime);
			Quaternion baserot = Quaternion.Identity;
			float baseangle = 0f;
			if (is3d)
				XmlRW.GetQuaternionProperty(src, "rot", ref baserot);
			else
				XmlRW.GetFloatProperty(src, "rot", ref baseangle);
			List<float> times = new List<float>();
			List<float> angles = new List<float>();
			TurnSteps(form.StartTime, form.Duration, form.AxisRotations, form.Reverse, times, angles);
			for (int i = 0; i < times.Count; i++)
			{
				XmlNode k = AddKeyframe(seq, times[i]);
				// In 3D, the base rotation is composed with a turn about the axis. In 2D, the
				// angle is added; for example, a base of 0.5 and one turn give keys from 0.5 to
				// 0.5 + 2π radians.
				if (is3d)
					XmlRW.SetQuaternionProperty(k, "rot", Quaternion.Multiply(baserot, Quaternion.RotationAxis(AxisVector(form.Axis), angles[i])));
				else
					XmlRW.SetFloatProperty(k, "rot", baseangle + angles[i]);
				XmlRW.SetAString(XmlRW.FastGetNode(k, "child::prop[attribute::id=\"rot\"]"), "tween", "linear");
			}
			ChangedDoc("Add Spin Keyframes to '" + id + "'");
		}

		/// <summary>
		/// Leaving the list of open editors puts the panels back on the object's init.
		/// </summary>
		private void EditSequencesForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (se.SceneWorld.editkeyframes.Contains(this))
			{
				se.SceneWorld.editkeyframes.Remove(this);
				se.UpdateWorld(true);
			}
		}

		#endregion

		private Button NewButton(string text, int x, int y, int w, EventHandler click)
		{
			Button b = new Button();
			b.Text = text;
			b.Location = new Point(x, y);
			b.Size = new Size(w, 23);
			b.Click += click;
			Controls.Add(b);
			return b;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			Label label1 = new Label();
			label1.AutoSize = true;
			label1.Location = new Point(8, 12);
			label1.Text = "Sequence:";
			this.comboBoxSequence = new ComboBox();
			this.comboBoxSequence.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxSequence.Location = new Point(80, 8);
			this.comboBoxSequence.Size = new Size(180, 21);
			this.comboBoxSequence.SelectedIndexChanged += new EventHandler(this.comboBoxSequence_SelectedIndexChanged);
			this.Controls.Add(label1);
			this.Controls.Add(this.comboBoxSequence);
			this.buttonSequenceAdd = NewButton("Add...", 268, 7, 70, this.buttonSequenceAdd_Click);
			this.buttonSequenceRename = NewButton("Rename...", 342, 7, 70, this.buttonSequenceRename_Click);
			this.buttonSequenceRemove = NewButton("Remove", 416, 7, 70, this.buttonSequenceRemove_Click);

			Label label2 = new Label();
			label2.AutoSize = true;
			label2.Location = new Point(8, 44);
			label2.Text = "Duration (s):";
			this.textBoxDuration = new TextBox();
			this.textBoxDuration.ReadOnly = true;
			this.textBoxDuration.Location = new Point(80, 40);
			this.textBoxDuration.Size = new Size(60, 20);
			Label label3 = new Label();
			label3.AutoSize = true;
			label3.Location = new Point(200, 44);
			label3.Text = "Snap (s):";
			this.textBoxSnap = new TextBox();
			this.textBoxSnap.ReadOnly = true;
			this.textBoxSnap.Location = new Point(256, 40);
			this.textBoxSnap.Size = new Size(50, 20);
			Label label4 = new Label();
			label4.AutoSize = true;
			label4.Location = new Point(372, 44);
			label4.Text = "Time (s):";
			this.textBoxTime = new TextBox();
			this.textBoxTime.ReadOnly = true;
			this.textBoxTime.Location = new Point(428, 40);
			this.textBoxTime.Size = new Size(58, 20);
			this.Controls.AddRange(new Control[] { label2, this.textBoxDuration, label3, this.textBoxSnap, label4, this.textBoxTime });
			this.buttonDurationSet = NewButton("Set", 144, 39, 44, this.buttonDurationSet_Click);
			this.buttonSnapSet = NewButton("Set", 310, 39, 44, this.buttonSnapSet_Click);
			this.checkBoxLoop = new CheckBox();
			this.checkBoxLoop.AutoSize = true;
			this.checkBoxLoop.Location = new Point(80, 68);
			this.checkBoxLoop.Text = "Loop";
			this.checkBoxLoop.CheckedChanged += new EventHandler(this.checkBoxLoop_CheckedChanged);
			this.checkBoxAutoPlay = new CheckBox();
			this.checkBoxAutoPlay.AutoSize = true;
			this.checkBoxAutoPlay.Location = new Point(160, 68);
			this.checkBoxAutoPlay.Text = "Auto Play";
			this.checkBoxAutoPlay.CheckedChanged += new EventHandler(this.checkBoxAutoPlay_CheckedChanged);
			this.Controls.Add(this.checkBoxLoop);
			this.Controls.Add(this.checkBoxAutoPlay);

			this.panelTimeline = new DXStudio.Gadgets.DBPanel();
			this.panelTimeline.BorderStyle = BorderStyle.FixedSingle;
			this.panelTimeline.Location = new Point(8, 94);
			this.panelTimeline.Size = new Size(478, 40);
			this.panelTimeline.Paint += new PaintEventHandler(this.panelTimeline_Paint);
			this.panelTimeline.MouseDown += new MouseEventHandler(this.panelTimeline_MouseDown);
			this.panelTimeline.MouseMove += new MouseEventHandler(this.panelTimeline_MouseMove);
			this.Controls.Add(this.panelTimeline);

			this.buttonKeyframeAdd = NewButton("Add Keyframe", 8, 142, 100, this.buttonKeyframeAdd_Click);
			this.buttonKeyframeRemove = NewButton("Remove Keyframe", 112, 142, 110, this.buttonKeyframeRemove_Click);
			this.buttonInsertTime = NewButton("Insert Time...", 226, 142, 84, this.buttonInsertTime_Click);
			this.buttonRemoveTime = NewButton("Remove Time...", 314, 142, 90, this.buttonRemoveTime_Click);
			this.buttonOrbit = NewButton("Orbit...", 8, 170, 70, this.buttonOrbit_Click);
			this.buttonSpin = NewButton("Spin...", 82, 170, 70, this.buttonSpin_Click);
			this.buttonScript = NewButton("Keyframe Script...", 156, 170, 120, this.buttonScript_Click);

			Label label5 = new Label();
			label5.AutoSize = true;
			label5.Location = new Point(8, 204);
			label5.Text = "Properties keyed at this time:";
			this.listBoxProperty = new ListBox();
			this.listBoxProperty.IntegralHeight = false;
			this.listBoxProperty.Location = new Point(8, 222);
			this.listBoxProperty.Size = new Size(250, 110);
			this.listBoxProperty.SelectedIndexChanged += new EventHandler(this.listBoxProperty_SelectedIndexChanged);
			Label label6 = new Label();
			label6.AutoSize = true;
			label6.Location = new Point(268, 226);
			label6.Text = "Tween:";
			this.comboBoxTween = new ComboBox();
			this.comboBoxTween.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxTween.Location = new Point(316, 222);
			this.comboBoxTween.Size = new Size(110, 21);
			this.comboBoxTween.SelectedIndexChanged += new EventHandler(this.comboBoxTween_SelectedIndexChanged);
			this.Controls.AddRange(new Control[] { label5, this.listBoxProperty, label6, this.comboBoxTween });
			this.buttonPropertyRemove = NewButton("Remove Property", 268, 252, 120, this.buttonPropertyRemove_Click);

			this.ClientSize = new Size(494, 342);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.FormClosing += new FormClosingEventHandler(this.EditSequencesForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
