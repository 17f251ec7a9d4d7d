/*
 * Edits the keyframed animation sets of one scene object in a tool window. A combo picks the set,
 * a painted timeline picks the time, and a list shows which key types exist at that time for the
 * group animation of the frame selected in the Meshes window. The fields edittime, duration and
 * snap drive the timeline. The fields xac, xaset and xga cache the controller, the set and the
 * group animation, and GetNodes re-resolves them from the scene before edits and paints. Edits
 * change those model objects directly, then ChangedDoc reloads the controls through
 * RefreshProperties and flags the object and scene as changed. Playback runs on a timer that
 * advances edittime by measured application time, and the clipboard carries whole animations or
 * single keyframes as XML text.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

using System.IO;
using System.Xml;
using DXStudio;
using DXStudio.Own3D;
using System.Xml.XPath;

namespace DXStudio
{
	/// <summary>
	/// Editor for the keyframed animations of a 3D object.
	/// </summary>
	public class EditAnimationsForm : EditAnimSeqBaseForm
	{

        /// <summary>
        /// One named frame of the object's frame tree. ToString gives the name for list display.
        /// </summary>
        private class GroupInfo
        {
            /// <summary>
            /// Set by GetGroups to the frame the entry was built from.
            /// </summary>
            public FrameInfo frame;
            /// <summary>
            /// Stays empty when the frame has no name, so unnamed frames still appear in the group
            /// mapping lists, as an empty string.
            /// </summary>
            public string name = String.Empty;
            public override string ToString()
            {
                return name;
            }
        }

        /// <summary>
        /// What a drag on the timeline does: seek the time, move the keys, or copy them.
        /// </summary>
        private enum DragMode
        {
            /// <summary>
            /// Time is 0, the enum default, so the uninitialized dragmode field starts the form in
            /// seek mode.
            /// </summary>
            Time = 0,
            MoveKey,
            CopyKey
        }

        /// <summary>
        /// The scene editor that opened this window. Several handlers cast it to SceneEdit3DForm
        /// for the Meshes selection and for posing the object, so those calls need that runtime
        /// type.
        /// </summary>
        public SceneEditBaseForm se;
        /// <summary>
        /// Id of the edited object. GetNodes looks the object up by it each time, and it also
        /// appears in the window title and in every action label.
        /// </summary>
        public string id;
		/// <summary>
		/// bwidth and bheight start at 1 so that SetTime called before the first paint (from Load)
		/// divides by a non-zero width.
		/// </summary>
		private int bx, by, bwidth = 1, bheight = 1;
        /// <summary>
        /// Snap step in seconds. 0.1 is used until RefreshProperties loads the snap stored in the
        /// animation set.
        /// </summary>
        private float snap = 1f / 10f;
        /// <summary>
        /// Set while code fills or syncs controls, so that their change handlers ignore changes the
        /// user did not make.
        /// </summary>
        private bool systemchanging;
        /// <summary>
        /// Name of the set being edited. The set is found by case-insensitive name, not by index,
        /// so the choice survives other sets being added or removed. It is empty when no set is
        /// chosen.
        /// </summary>
        public string editanimation = String.Empty;
        /// <summary>
        /// Position of the named set in the controller. Each GetNodes call recomputes it, and it is
        /// -1 when no set has the name. Many handlers return early on -1.
        /// </summary>
        public int editanimationindex = -1;
        /// <summary>
        /// Drop time shown as the ghost during a key move or copy drag, in seconds. PreviewCopyMove
        /// does not clamp it.
        /// </summary>
        private float ghosttime;
        /// <summary>
        /// True while the preview should keep running. The timer tick checks it after DoEvents
        /// before restarting the timer.
        /// </summary>
        private bool playing;
        /// <summary>
        /// Application time at the previous playback tick or at Play, so each tick adds only the
        /// time elapsed since then.
        /// </summary>
        private float lastchanged;

        /// <summary>
        /// Resolved by GetNodes from the scene by id. It is null once the object is gone, and
        /// RefreshProperties then closes the window.
        /// </summary>
        private ObjectDef3D od;
        
        /// <summary>
        /// Frame that was selected in the Meshes window at the last GetNodes call. Its name selects
        /// the group animation inside the set.
        /// </summary>
        FrameInfo editgroupframe;

        /// <summary>
        /// This instance is replaced, or set to null, by the first GetNodes call.
        /// </summary>
        DXAnimationController xac = new DXAnimationController();
        /// <summary>
        /// The set at editanimationindex, or null when there is none.
        /// </summary>
        DXKeyframedAnimationSet xaset;
        /// <summary>
        /// Group animation of the selected frame inside xaset. It is null when that group has no
        /// animation yet, and ForceGroupAnim creates it on write.
        /// </summary>
        XGroupAnimation xga;

        /// <summary>
        /// Property names the user last had selected in listBoxProperty. RefreshProperties
        /// reselects any of them that reappear after it rebuilds the list.
        /// </summary>
        ArrayList tryselprop = new ArrayList();

        /// <summary>
        /// Current drag action. Mouse down sets it, UpdateCopyMove can switch it between copy and
        /// move during the drag, and CommitCopyMove resets it to Time.
        /// </summary>
        DragMode dragmode;

		private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        /// <summary>
        /// Timeline strip drawn in panelTimeline_Paint. Its current size sets bx, by, bwidth and
        /// bheight at each paint.
        /// </summary>
        private DXStudio.Gadgets.DBPanel panelTimeline;
        private DXStudio.Gadgets.GroupPanel groupBoxKeyframe;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItemKeyframeClear;
        private System.Windows.Forms.MenuItem menuItemKeyframeClearAll;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxDuration;
        private DevComponents.DotNetBar.ButtonX buttonDurationSet;
        private DevComponents.DotNetBar.ButtonX buttonSnapSet;
        private System.Windows.Forms.TextBox textBoxSnap;
        private DevComponents.DotNetBar.ButtonX buttonPropertyRemove;
        private System.Windows.Forms.TextBox textBoxTime;
        /// <summary>
        /// Allows several rows to be selected, and buttonPropertyRemove removes every selected type
        /// at the current time.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxProperty;
        private System.Windows.Forms.ImageList imageList2;
        /// <summary>
        /// Items are the DXKeyframedAnimationSet objects themselves. Their ToString gives both the
        /// name shown and the name compared against editanimation.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxAnimation;
        private DevComponents.DotNetBar.ButtonX buttonAnimationRemove;
        private System.Windows.Forms.Panel panelSequence;
        private System.Windows.Forms.CheckBox checkBoxAutoPlay;
        private System.Windows.Forms.CheckBox checkBoxLoop;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.MenuItem menuItemCut;
        private System.Windows.Forms.MenuItem menuItemCopy;
        private System.Windows.Forms.MenuItem menuItemPaste;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItemKeyframeAdd;
        private System.Windows.Forms.MenuItem menuItem2;
        /// <summary>
        /// Preview timer with a 20 ms interval. Only Play starts or stops it, and the tick handler
        /// pauses it while a tick is being handled.
        /// </summary>
        private System.Windows.Forms.Timer timerUpdate;
        private System.Windows.Forms.CheckBox checkBoxPlay;
        private DevComponents.DotNetBar.ButtonX buttonAnimationCopy;
        private DevComponents.DotNetBar.ButtonX buttonAnimationPaste;
        private System.Windows.Forms.MenuItem menuItemInsertTime;
        private System.Windows.Forms.MenuItem menuItemRemoveTime;
        private System.Windows.Forms.MenuItem menuItem4;
        private DevComponents.DotNetBar.ButtonX buttonAnimationAdd;
        private DevComponents.DotNetBar.ButtonX buttonAnimationRename;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite dockSite7;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItemClose;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.ButtonItem buttonItem9;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItemCopyAnimRelative;
        private DevComponents.DotNetBar.DockSite dockSite8;
        private DevComponents.DotNetBar.ButtonItem buttonItemPasteAnimRelative;
        private DevComponents.DotNetBar.ButtonItem buttonItemRemoveEveryAll;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        private DevComponents.DotNetBar.ButtonItem buttonItemRemoveEveryPos;
        private DevComponents.DotNetBar.ButtonItem buttonItemRemoveEveryRot;
        private DevComponents.DotNetBar.ButtonItem buttonItemRemoveEveryScale;
        private DevComponents.DotNetBar.ButtonItem buttonItemRemoveThisAll;
        private DevComponents.DotNetBar.ButtonItem buttonItemRemoveThisPos;
        private DevComponents.DotNetBar.ButtonItem buttonItemRemoveThisRot;
        private DevComponents.DotNetBar.ButtonItem buttonItemRemoveThisScale;
        private DevComponents.DotNetBar.ButtonItem buttonItemRemoveGroupAll;
        private DevComponents.DotNetBar.ButtonItem buttonItemRemoveGroupPos;
        private DevComponents.DotNetBar.ButtonItem buttonItemRemoveGroupRot;
        private DevComponents.DotNetBar.ButtonItem buttonItemRemoveGroupScale;
        private DevComponents.DotNetBar.ButtonItem buttonItemDefaultPoseView;
        private DevComponents.DotNetBar.ButtonItem buttonItemDefaultPoseCapture;
        private System.Windows.Forms.TextBox textBoxSubgroup;
        private DevComponents.DotNetBar.ButtonItem buttonItemInvertRotations;
        private System.Windows.Forms.MenuItem menuItemEditScript;
        private System.Windows.Forms.MenuItem menuItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItemSplit;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public EditAnimationsForm(SceneEditBaseForm thisse, string thisid)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// No model data is read here. The object and its sets are first loaded in the Load
			// handler through RefreshProperties.
			se = thisse;
            id = thisid;
            // Owned by the main window, so it stays above it and closes with it.
            this.Owner = DXStudioRootForm.Instance;
            ((SceneEdit3DForm)se).SceneMeshes.SelFrameChanged += SceneMeshes_SelFrameChanged;

		}

        /// <summary>
        /// Picking another frame in the Meshes window switches which group animation is edited, so
        /// the property list and timeline are rebuilt for it.
        /// </summary>
        private void SceneMeshes_SelFrameChanged(object sender, EventArgs e)
        {
            RefreshProperties();
        }

        /// <summary>
        /// Refills the animation combo from the current od and selects the entry named
        /// editanimation. It falls back to the first entry when the name is missing, and leaves
        /// nothing selected when the object has no sets.
        /// </summary>
        public void GetMeshInfo()
        {
            // The combo is refilled with SelectedIndexChanged guarded, so rebuilding it does not
            // switch animations or reset the time.
            this.systemchanging = true;

            ArrayList thisgroups = new ArrayList();

            comboBoxAnimation.BeginUpdate();
            comboBoxAnimation.Items.Clear();
            // With no object or no root frame the combo stays empty, and editanimation keeps its
            // old value.
            if (od != null)
                if (od.RootFrame != null)
                {
                    // Without animation the combo stays empty, selanim stays -1, and no index is
                    // set below.
                    if (od.HasAnimation)
                        GetAnimationInfo(od.AnimController);

                    int selanim = -1;

                    // Names are compared case-insensitively. If several differ only by case, the
                    // last one matches.
                    for (int i = 0; i < (comboBoxAnimation.Items.Count); i++)
                        if (((DXKeyframedAnimationSet)comboBoxAnimation.Items[i]).ToString().ToLower() == editanimation.ToLower())
                            selanim = i;

                    if (selanim < comboBoxAnimation.Items.Count)
                        if (selanim == -1 && comboBoxAnimation.Items.Count > 0)
                        {
                            // Example: the edited set was just removed, so selanim is -1. The
                            // first remaining set is selected, and its name is written back to
                            // editanimation for the second GetNodes call in RefreshProperties to
                            // resolve.
                            comboBoxAnimation.SelectedIndex = 0;
                            editanimation = ((DXKeyframedAnimationSet)comboBoxAnimation.Items[0]).ToString();
                        }
                        else
                            comboBoxAnimation.SelectedIndex = selanim;

                }


            comboBoxAnimation.EndUpdate();



            // Cleared only after EndUpdate, so none of the SelectedIndex assignments above reached
            // comboBoxAnimation_SelectedIndexChanged.
            this.systemchanging = false;
        }

        /// <summary>
        /// Brings the whole window in line with the model. It rebuilds the combo, fills duration,
        /// snap, loop and autoplay from the set, lists the key types at edittime, and repaints the
        /// timeline. It runs after every edit through ChangedDoc, on every playback tick, and
        /// whenever SetTime moves the time.
        /// </summary>
        public void RefreshProperties()
        {
            // GetNodes runs before GetMeshInfo so that od is current. GetMeshInfo may then replace
            // editanimation with the first animation when the old name is gone. The second
            // GetNodes resolves xaset and xga for that possibly new name.
            GetNodes();

            this.GetMeshInfo();

            GetNodes();

            // dialog closed
            if (this.od == null)
            {
                this.Close();
                return;
            }

            // Stops the Loop and AutoPlay CheckedChanged handlers from writing the values loaded
            // below back as new edits.
            this.systemchanging = true;

            if (editgroupframe != null)
                textBoxSubgroup.Text = editgroupframe.Name;
            else
                textBoxSubgroup.Text = "[Subgroup not selected]";

            if (xaset != null)
            {


                // With no set, duration and snap keep their previous values, and those values
                // still fill the text boxes below.
                this.duration = (float)xaset.duration;
                this.snap = xaset.snap;
                this.checkBoxLoop.Checked = xaset.loop;
                if (checkBoxAutoPlay.Enabled)
                    this.checkBoxAutoPlay.Checked = xaset.autoplay;

                // A set exists, so the timeline and keyframe controls are usable again after an
                // earlier disable.
                panelSequence.Enabled = true;
                groupBoxKeyframe.Enabled = true;


                // The selected property names are kept across the list rebuild. They are replaced
                // only when something is selected, so a selection survives moving through times
                // that have no keys and back.
                if (listBoxProperty.SelectedItems.Count > 0)
                {
                    tryselprop.Clear();
                    foreach (string prop in listBoxProperty.SelectedItems)
                        tryselprop.Add(prop);
                }

                listBoxProperty.Items.Clear();

                // The type checks are independent bit tests, so a key that carries several flags
                // adds one row for each flag.
                if (xga != null)
                    foreach (XKeyframe k in xga.keyframes)
                        if (XKeyframe.SameTime(k.time, this.edittime))
                        {
                            if ((k.type & XKeyframeType.Position) != 0)
                            {
                                int p = listBoxProperty.Items.Add("position");
                                if (tryselprop.Contains("position")) listBoxProperty.SetSelected(p, true);

                            }
                            if ((k.type & XKeyframeType.Rotation) != 0)
                            {
                                int r = listBoxProperty.Items.Add("rotation");
                                if (tryselprop.Contains("rotation")) listBoxProperty.SetSelected(r, true);

                            }
                            if ((k.type & XKeyframeType.Scale) != 0)
                            {
                                int s = listBoxProperty.Items.Add("scale");
                                if (tryselprop.Contains("scale")) listBoxProperty.SetSelected(s, true);

                            }
                            if ((k.type & XKeyframeType.Script) != 0)
                            {
                                int sc = listBoxProperty.Items.Add("script");
                                if (tryselprop.Contains("script")) listBoxProperty.SetSelected(sc, true);
                            }
                        }
            }
            else
            {
                // Without a set the timeline and keyframe box are disabled, and the disabled
                // timeline then paints nothing.
                panelSequence.Enabled = false;
                groupBoxKeyframe.Enabled = false;
            }


            // ToString uses the current culture, so the decimal separator shown follows the system
            // settings.
            this.textBoxDuration.Text = this.duration.ToString ();
            this.textBoxSnap.Text = this.snap.ToString ();
            this.textBoxTime.Text = this.edittime.ToString ();

            // Remove, Rename and Copy act on the selected set and need one. Add and Paste are
            // enabled by other rules.
            if (comboBoxAnimation.SelectedIndex >= 0)
            {
                buttonAnimationRemove.Enabled = true;
                buttonAnimationRename.Enabled = true;
                buttonAnimationCopy.Enabled = true;
            }
            else
            {
                buttonAnimationRemove.Enabled = false;
                buttonAnimationRename.Enabled = false;
                buttonAnimationCopy.Enabled = false;
            }

            // Paste is enabled for any Unicode text. Whether it is really an animation is checked
            // only when pasting.
            // Mono answers null for an empty clipboard.
            IDataObject iData = Clipboard.GetDataObject();
            if (iData != null && iData.GetDataPresent(DataFormats.UnicodeText))
                buttonAnimationPaste.Enabled = true;
            else
                buttonAnimationPaste.Enabled = false;

            this.systemchanging = false;

            // RefreshFields runs after the guard is lifted, and the final Refresh repaints the
            // timeline with the new edittime and xga.
            RefreshFields();
            panelTimeline.Refresh();
        }

        /// <summary>
        /// Starts or stops the real-time preview and keeps checkBoxPlay in step. Starting always
        /// rewinds to time 0 and poses the object there before the timer runs.
        /// </summary>
        public void Play(bool start)
        {
            this.playing = start;

            if (start)
            {

                // Only one editor previews at a time. Starting here stops playback in every other
                // open editor for the scene.
                foreach (EditAnimationsForm child in this.se.SceneWorld.editanimations)
                    if(child != this)
                        child.Play(false);

                // Rewinds to the start. The pose below is passed as edittime / duration, a
                // fraction from 0 to 1. For example, 0.5 s into a 2 s animation passes 0.25.
                this.edittime = 0f;
                ((SceneEdit3DForm)se).SetObjectAnimation(id, editanimation, edittime / duration);

                // Sets the baseline for the first tick's elapsed time, measured from this start.
                float life = DXUtil.Timer(DirectXTimer.GetApplicationTime);
                this.lastchanged = life;

                // The first tick follows one 20 ms interval later. Each tick then measures elapsed
                // time from lastchanged.
                timerUpdate.Enabled = true;
                timerUpdate.Start();

                // The animation cannot be switched while it is previewing.
                comboBoxAnimation.Enabled = false;
            }
            else
            {
                timerUpdate.Enabled = false;
                timerUpdate.Stop();

                // Once stopped, the user may switch animations again. edittime stays where
                // playback left it.
                comboBoxAnimation.Enabled = true;
            }

            // systemchanging stops the CheckedChanged handler from calling Play again when the
            // code itself syncs the button.
            systemchanging = true;
                checkBoxPlay.Checked = this.playing;
            systemchanging = false;

        }

        /// <summary>
        /// Handles window-wide shortcuts before the focused control sees them. F12 and F5 call
        /// DoPreview with false and true, Ctrl+Z and Ctrl+Y call Undo and Redo on the scene editor,
        /// and F2 renames the current set.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys thiskey)
        {

            if (thiskey == (Keys.F12))
                DXStudioRootForm.Instance.DoPreview(false);

            if (thiskey == (Keys.F5))
                DXStudioRootForm.Instance.DoPreview(true);

            // Masking with KeyCode lets Ctrl+Z and Ctrl+Y act even with other modifiers held. The
            // base call still processes every key.
            if (  (thiskey & Keys.KeyCode) == (Keys.Z) &&  ((thiskey & Keys.Control) != 0 ))
                se.Undo();

            if ((thiskey & Keys.KeyCode) == (Keys.Y) && ((thiskey & Keys.Control) != 0))
                se.Redo();

            // Matches only plain F2, so F2 with a modifier does not rename.
            if (thiskey == (Keys.F2))
                DoRename();

            // The result comes from the base class, so keys acted on above are not reported as
            // handled here.
            return base.ProcessCmdKey(ref msg, thiskey);
        }

        protected override bool ProcessDialogKey(Keys AKeyData)
        {
            UpdateCopyMove();
            return base.ProcessDialogKey(AKeyData);
        }

		/// <summary>
		/// Turns a mouse position on the timeline into edittime. It snaps to the grid, clamps to
		/// the range 0 to duration, prefers a key within 4 px, then poses the object. Called with
		/// (0, 0), it also seeks to the start.
		/// </summary>
		private void SetTime(int x, int y)
		{
			// Kept so that the code below can tell whether the time really changed and a full
			// refresh is needed.
			float oldtime = edittime;

			// Maps the pixel to a time using the bar layout cached by the last paint. With a 625
			// px panel, bwidth is 609 and bx is 8. A click at x = 312 on a 2 s animation gives
			// (304 / 609) * 2, about 0.998 s, before snapping.
			edittime = ((x - bx) / (float)bwidth) * duration;
			// Rounds to the nearest multiple of snap by adding half a step and truncating. For
			// example, with snap 0.1 a raw 0.76 becomes (0.76 + 0.05) / 0.1 = 8.1, which truncates
			// to 8, giving 0.8. Truncation goes toward zero, so a negative raw time lands at or
			// below 0 and the clamp below fixes it.
			edittime = (int)((edittime + snap / 2f) / snap) * snap;
			if (edittime < 0) edittime = 0;
			// The clamp runs after snapping, because the nearest grid step can pass the end. With
			// duration 1.05 and snap 0.1, a click at the right edge gives (1.05 + 0.05) / 0.1 =
			// 11, which is 1.1, and this line pulls it back to 1.05.
			if (edittime > ((float)duration)) edittime = (float)duration;

            // Only a click in the middle half of the bar (the band where keyframe rectangles are
            // drawn) snaps to a keyframe. A key wins if it is within 4 px. When several qualify,
            // the closest wins, and its exact time replaces the grid-snapped time, so keys that
            // sit off the grid can still be selected.
            if (y >= by + bheight / 4 && y <= by + 3 * bheight / 4)
            {
                // Starts at 8 so that any key inside the ±4 px window beats it on the first hit.
                float bestdist = 8;

                // No group animation for the selected frame means there are no keys to snap to, so
                // the grid time stands.
                if (xga != null)
                {
                    foreach (XKeyframe k in xga.keyframes)
                    {
                        // Uses the same time-to-pixel formula as panelTimeline_Paint, so the hit
                        // test lines up with the drawn rectangles.
                        int kx = bx + (int)(bwidth * (float)k.time / (float)duration);

                        // try something a bit less rigid
                        if(x >= kx-4 && x <= kx+4)
                        {
                            float dist = Math.Abs(x - kx);
                            if (dist < bestdist)
                            {
                                bestdist = dist;
                                // The key's stored time is taken unchanged, so it is not rounded
                                // to the snap grid.
                                edittime = k.time;
                            }
                        }
                    }
                }
            }



			// Refreshes the model and scene only when the snapped time actually moves. Dragging
			// inside one snap cell then redraws nothing, but the object's pose below is still
			// updated on every call.
			if (edittime != oldtime)
			{
				// Rebuilds the property list for the new time and repaints the timeline before the
				// scene is updated.
				RefreshProperties();

                se.UpdateWorld(true);
                se.SceneWorld.Changed();
			}


            ((SceneEdit3DForm)se).SetObjectAnimation(id, editanimation, edittime / duration);
		}

        /// <summary>
        /// Moves the ghost marker to follow the mouse. Whether it draws as a copy or a move is read
        /// from dragmode during the paint.
        /// </summary>
        void PreviewCopyMove(int x, int y, bool copy)
        {
            // Uses the same snap rounding as SetTime, but without clamping or keyframe snapping,
            // so the ghost can sit outside 0 to duration.
            ghosttime = ((x - bx) / (float)bwidth) * duration;
            ghosttime = (int)((ghosttime + snap / 2f) / snap) * snap;

            // Invalidate only queues a repaint, and panelTimeline_Paint draws the ghost from
            // ghosttime.
            panelTimeline.Invalidate();
        }

        void UpdateCopyMove()
        {
            // Pressing or releasing Ctrl mid-drag switches between copy and move. This runs from
            // ProcessDialogKey, so key presses update the mode.
            if (dragmode == DragMode.CopyKey && (Control.ModifierKeys & Keys.Control) != Keys.Control)
            {
                dragmode = DragMode.MoveKey;
                panelTimeline.Invalidate();
            }
            else if (dragmode == DragMode.MoveKey && (Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                dragmode = DragMode.CopyKey;
                panelTimeline.Invalidate();
            }
        }

        /// <summary>
        /// Applies the drag. It copies or moves the keys at edittime to ghosttime, unless the drop
        /// is at the same time or lands within 0.001 s of any existing key. In those cases the drag
        /// ends with no change.
        /// </summary>
        void CommitCopyMove()
        {

            // Example: keys at 0.4 s dropped back at 0.4 s differ by under 0.001, so nothing is
            // written and only the drag mode resets.
            if (Math.Abs(edittime - ghosttime) >= 0.001f)
            {
                // check copies onto other keys
                bool allowed = true;

                // A key of any type at the drop time blocks the whole drop, so the dragged keys
                // are never merged into an occupied time.
                for (int i = 0; i < xga.keyframes.Count; i++)
                {
                    XKeyframe k = (XKeyframe)xga.keyframes[i];
                    if (Math.Abs(ghosttime - k.time) < 0.001f)
                        allowed = false;
                }

                if (allowed)
                {
                    // The keys at the current time are placed at the drop time; a move also takes
                    // them away from where they were.
                    foreach (XKeyframe k in xga.GetKeys(XKeyframeType.Position | XKeyframeType.Rotation | XKeyframeType.Scale | XKeyframeType.Script))
                    {
                        // Keys at other times are skipped. Each remaining key is written again at
                        // ghosttime with the value it held.
                        if (!XKeyframe.SameTime(k.time, edittime)) continue;
                        if (dragmode == DragMode.MoveKey) xga.RemoveKeyAtTime(k.time, k.type);
                        // Each Set call takes the stored position, rotation, scale or script from
                        // the old key, so the new key carries the same value.
                        if (k.type == XKeyframeType.Position) xga.SetPositionKey(ghosttime, k.pos);
                        if (k.type == XKeyframeType.Rotation) xga.SetRotationKey(ghosttime, k.rot);
                        if (k.type == XKeyframeType.Scale) xga.SetScaleKey(ghosttime, k.scale);
                        if (k.type == XKeyframeType.Script) xga.SetScriptKey(ghosttime, k.script);
                    }
                    string action = (dragmode == DragMode.MoveKey ? "Move" : "Copy") + " Keyframe in '" + id + "'";
                    // The time jumps to the drop point, so the moved or copied keys become the
                    // ones selected when ChangedDoc refreshes.
                    edittime = ghosttime;
                    dragmode = DragMode.Time;
                    this.ChangedDoc(action);
                }
            }

            // Dropping always ends the drag and returns to seek mode, and the next paint removes
            // the ghost.
            dragmode = DragMode.Time;
            panelTimeline.Invalidate();

        }

        /// <summary>
        /// Returns the group animation for the selected frame, creating it on first write. Returns
        /// false when there is no animation set or creation yields null. Write paths call this so
        /// they can key groups that have no animation yet.
        /// </summary>
        bool ForceGroupAnim()
        {
            if (xaset == null) return false;
            if (xga != null) return true;

            // The name used here matches the one GetNodes looks up, so later GetNodes calls find
            // this new group animation.
            if (editgroupframe == null)
                xga = xaset.CreateGroupAnimation(String.Empty);
            else
                xga = xaset.CreateGroupAnimation(editgroupframe.Name);

            if (xga != null) return true;

            return false;
        }

		/// <summary>
		/// Re-resolves the object, controller, set and group animation from the scene, the current
		/// editanimation and the Meshes selection. Handlers call it first so they act on the model
		/// as it is now, not on objects cached earlier.
		/// </summary>
		private void GetNodes()
		{
            // Every cached node is cleared first so a removed or renamed animation is never used
            // through a stale reference. editanimationindex stays -1 when nothing matches.
            xac = null;
            xaset = null;
            xga = null;
            editanimationindex = -1;

            // The as cast yields null when the found definition is not an ObjectDef3D, and callers
            // treat that like a missing object.
            od = se.SceneWorld.FindObjectDef(id, false) as ObjectDef3D;

            // Returning here leaves editgroupframe holding the frame from the previous call and
            // editanimationindex at -1.
            if (od == null || od.RootFrame == null || od.AnimController == null)
                return;

            xac = od.AnimController;

            // Uses the same case-insensitive comparison as GetMeshInfo, so the same set is picked
            // there and here.
            for (int i = 0; i < xac.xasets.Count; i++)
                if (xac.GetXAnimationSet(i).ToString().ToLower() == editanimation.ToLower())
                    editanimationindex = i;


            // The frame selected in the Meshes window picks the group animation to edit. With no
            // frame selected, the group animation is looked up under String.Empty.
            this.editgroupframe = ((SceneEdit3DForm)se).SceneMeshes.GetSelectedFrame();
            
            if(editanimationindex >= 0)
            {
                xaset = xac.GetXAnimationSet(editanimationindex);

                if (xaset != null)
                    if(this.editgroupframe != null)
                        xga = xaset.GetGroupAnimation(this.editgroupframe.Name);
                    else
                        xga = xaset.GetGroupAnimation(String.Empty);
            }
		}        
        
        
		/// <summary>
		/// Needs the xac set by a GetNodes call that succeeded, and an index inside xasets.
		/// </summary>
		private string GetAnimationName(int index)
		{
			return xac.GetXAnimationSet(index).ToString();
		}

        /// <summary>
        /// Adds the set objects themselves, so GetMeshInfo can cast the items back to
        /// DXKeyframedAnimationSet.
        /// </summary>
        private void GetAnimationInfo(DXAnimationController xac)
        {
            if (xac == null) return;

            for (int i = 0; i < xac.xasets.Count; i++)
            {
                DXKeyframedAnimationSet xasetz = xac.GetXAnimationSet(i);
                this.comboBoxAnimation.Items.Add(xasetz);
            }

        }

        /// <summary>
        /// Flattens the frame tree depth-first: each frame first, then its children, then its later
        /// siblings. Frames with a null or empty name get an empty name. The recursion goes one
        /// level deeper for every child step and every sibling step.
        /// </summary>
        List<GroupInfo> GetGroups(FrameInfo thisframe)
        {
            GroupInfo thisgroup = new GroupInfo();
            thisgroup.frame = thisframe;
            
            if (thisframe.Name != null)
                if (thisframe.Name.Length > 0)
                    thisgroup.name = thisframe.Name;

            List<GroupInfo> groups = new List<GroupInfo>();
            groups.Add(thisgroup);

            // Example: root R with children A and B, where A has child C, is listed as R, A, C, B.
            if(thisframe.MyFrameFirstChild != null)
                groups.AddRange(GetGroups(thisframe.MyFrameFirstChild));

            if(thisframe.MyFrameSibling != null)
                groups.AddRange(GetGroups(thisframe.MyFrameSibling));

            return groups;
        }



        /// <summary>
        /// Remove is enabled only while at least one property row is selected. The guard keeps this
        /// sync from reaching change handlers.
        /// </summary>
        private void RefreshFields()
        {

            this.systemchanging = true;
                buttonPropertyRemove.Enabled = (this.listBoxProperty.SelectedIndex >= 0);
            this.systemchanging = false;
        }

        /// <summary>
        /// Example with 5 entries: index 3 gives 2, and index 0 gives 4 with wrap or -1 without it.
        /// </summary>
        int GetPreviousIndex(int thisindex, ArrayList kfs, bool wrap)
        {
            // At index 0, this wraps to the last entry or returns -1.
            if (thisindex == 0)
                if (wrap)
                    return kfs.Count - 1;
                else
                    return -1;
            else
                return thisindex - 1;
        }

        /// <summary>
        /// Example with 5 entries: index 2 gives 3, and index 4 gives 0 with wrap or stays 4
        /// without it.
        /// </summary>
        int GetNextIndex(int thisindex, ArrayList kfs, bool wrap)
        {
            // At the last entry, this wraps to 0 or stays on the same index.
            if (thisindex < kfs.Count - 1)
                return thisindex + 1;
            else
                if (wrap)
                    return 0;
                else
                    return thisindex;
        }

        /// <summary>
        /// Steps backward one entry at a time through the untyped helper until it lands on a key
        /// whose type equals the requested type exactly.
        /// </summary>
        int GetPreviousIndex(int thisindex, ArrayList kfs, XKeyframeType type, bool wrap)
        {
            if (thisindex < 0) return -1;

            // lastindex records the first step. Coming back to it means a full lap found no key of
            // the type, so -1 is returned.
            int lastindex = -2;
            int beginindex = -1;
            do
            {
                thisindex = GetPreviousIndex(thisindex, kfs, wrap);

                if (lastindex == -2)
                    lastindex = thisindex;
                else if (thisindex == lastindex)
                    return -1;

                if (thisindex == beginindex)
                {
                    return thisindex;
                }
                beginindex = thisindex;

                // -1 comes from the untyped step at index 0 without wrap, and it is returned
                // before kfs is indexed.
                if (thisindex == -1) return -1;
            } while (((XKeyframe)kfs[thisindex]).type != type);

            return thisindex;
        }

        /// <summary>
        /// Forward counterpart of the typed backward search, built on the untyped GetNextIndex with
        /// the same lap and stall checks.
        /// </summary>
        int GetNextIndex(int thisindex, ArrayList kfs, XKeyframeType type, bool wrap)
        {
            int lastindex = -2;
            int beginindex = -1;
            do
            {
                thisindex = GetNextIndex(thisindex, kfs, wrap);

                if (lastindex == -2)
                    lastindex = thisindex;
                else if (thisindex == lastindex)
                    return -1;

                if (thisindex == beginindex)
                {
                    return thisindex;
                }
                beginindex = thisindex;

                if (thisindex == -1) return -1;
            } while (((XKeyframe)kfs[thisindex]).type != type);

            return thisindex;
        }

        /// <summary>
        /// Scores how alike two group names are. An exact match scores int.MaxValue, a
        /// case-insensitive match int.MaxValue - 1. Otherwise each lowercase character equal at the
        /// same position adds 10, and each character of s found anywhere in d adds 1. For example,
        /// "hand" against "band" scores 30 + 3 = 33. A score of 0 means no match.
        /// </summary>
        private int ScoreMatch(string s, string d)
        {
            if (s == d)
                return int.MaxValue;

            s = s.ToLower();
            d = d.ToLower();

            if (s == d)
                return int.MaxValue - 1;

            int score = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (i < d.Length)
                {
                    if (s[i] == d[i])
                        score += 10;
                }
            }
            // Every character of s counts, repeats included. For example, "aa" against "a" gets 10
            // from the first loop and 2 here, for 12.
            for (int i = 0; i < s.Length; i++)
            {
                if (d.IndexOf(s[i]) >= 0) score++;
            }
            return score;
        }

        /// <summary>
        /// Reloads the editor from the model, then marks the object changed, with a wait cursor
        /// around both.
        /// </summary>
        private void ChangedDoc(string action)
        {
            // Without an object nothing is refreshed or flagged.
            if (od == null) return;

            Cursor.Current = Cursors.WaitCursor;

            RefreshProperties();
            // The object is flagged after the refresh, so the controls already show the edit.
            od.Changed();            
            // The action text and the commitchanges flag are set on the scene world together, so
            // the change is recorded with a readable label.
            se.SceneWorld.commitaction = action;
            se.SceneWorld.commitchanges = true;

            Cursor.Current = Cursors.Default;
        }

        // common method for aiding mesh user matching
        private void SelectRelevantObjects()
        {
            // Clears the scene selection, then selects every object that GetObjectsUsingSrc
            // returns for this object's FullSrc.
            WorldBase pck = se.SceneWorld;

            se.Som.SelectionClear();
            string[] oids = pck.GetObjectsUsingSrc(od.FullSrc);
            foreach (string oid in oids)
                se.Som.SelectionAdd(oid);
        }

        #region Event handlers

        private void EditAnimations_Load(object sender, System.EventArgs e)
        {
            // The window title names the edited object, replacing the designer's placeholder
            // title.
            this.Text = "Edit Animations - '" + id + "'";
            // the saved animations and the selected one are shown from the start
            RefreshProperties();

            // x = 0 lies left of the bar, so the time clamps to 0. y = 0 lies outside the key
            // band, so no key snapping happens.
            SetTime(0, 0);
            ((SceneEdit3DForm)se).SetObjectAnimation(this.id, this.editanimation, this.edittime / this.duration);
        }
        
        #region animation

		/// <summary>
		/// Adds a new, empty set with a unique name and makes it the edited set.
		/// </summary>
		private void buttonAnimationAdd_Click(object sender, System.EventArgs e)
		{
            // GetNodes runs first, so the count check and xac reflect the object as it is now.
            this.GetNodes();

            // With an empty serial, an object may hold only one animation.
            if (DXStudioRootForm.Instance.serial.Length == 0)
                if (comboBoxAnimation.Items.Count >= 1)
                {
                    Utils.ShowMessageBox("You can only add one animation sequence to an object in the freeware version.  An upgrade option is available is the 'Help' menu.", "Not Available In Freeware", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

            if (this.od == null || xac == null)
                return;
			
			// "anim_1" is the base name, made unique among the object's animations.
			string entityname = "anim_1";
			od.MakeAnimNameUnique(ref entityname);

			// Only the name is given here. The refresh inside ChangedDoc then finds the new set by
			// editanimation and selects it.
			xac.CreateXAnimationSet(entityname);
            this.editanimation = entityname;

            this.ChangedDoc("Add Animation Into '" + id + "'");
		}

		private void buttonAnimationRename_Click(object sender, System.EventArgs e)
		{
            DoRename();
		}

        /// <summary>
        /// Shared by the Rename button and F2. It does nothing when there is no current set or when
        /// the dialog is cancelled.
        /// </summary>
        private void DoRename()
        {
            GetNodes();
            if (this.editanimationindex < 0) return;
          
            string oldname = this.editanimation;

            RenameForm renameform = new RenameForm("Animation", oldname);
            if (renameform.ShowDialog(this) != DialogResult.OK) return;

            string entityname = renameform.EntityName;
            // A clashing name is changed in place through ref, so the stored name can differ from
            // what was typed.
            od.MakeAnimNameUnique(ref entityname);
            // The set is renamed by its old name, which is still in editanimation at this point.
            this.xac.RenameXAnimationSet(this.editanimation, entityname);

            // Stored so that the refresh reselects the renamed set by its new name.
            this.editanimation = entityname;

            this.ChangedDoc("Rename Animation in '" + id + "'");
        }

		/// <summary>
		/// Removes the key types selected in the property list at the current time, leaving other
		/// types at that time in place.
		/// </summary>
		private void buttonPropertyRemove_Click(object sender, System.EventArgs e)
		{
            this.GetNodes();
            if (this.listBoxProperty.SelectedItems == null) return;
            if (xga == null) return;

            // Matching keys are collected first and removed afterwards, because the list cannot be
            // changed while foreach enumerates it.
            ArrayList removethese = new ArrayList();
            for (int i = 0; i < this.listBoxProperty.SelectedItems.Count; i++)
            {
                // Rows hold the lowercase names that RefreshProperties adds, so they compare
                // directly against the literals below.
                string pr = this.listBoxProperty.SelectedItems[i].ToString().ToLower();

                foreach (XKeyframe k in xga.keyframes)
                {
                    if (pr == "position")
                        if (XKeyframe.SameTime(edittime, k.time) && k.type == XKeyframeType.Position)
                            removethese.Add(k);

                    if (pr == "rotation")
                        if (XKeyframe.SameTime(edittime, k.time) && k.type == XKeyframeType.Rotation)
                            removethese.Add(k);

                    if (pr == "scale")
                        if (XKeyframe.SameTime(edittime, k.time) && k.type == XKeyframeType.Scale)
                            removethese.Add(k);

                    if (pr == "script")
                        if (XKeyframe.SameTime(edittime, k.time) && k.type == XKeyframeType.Script)
                            removethese.Add(k);
                }

            }

            // Removes each collected key from the keyframes list directly.
            foreach (XKeyframe k in removethese)
                xga.keyframes.Remove(k);

            this.ChangedDoc("Remove Keyframe Properties in '" + id + "'");
        }

        /// <summary>
        /// Ignored while GetMeshInfo rebuilds the list.
        /// </summary>
        private void comboBoxAnimation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.systemchanging) return;
            if (this.comboBoxAnimation.SelectedIndex < 0)
                this.editanimation = String.Empty;
            else
                this.editanimation = this.comboBoxAnimation.SelectedItem.ToString();

            // Loads the newly chosen set before the scene is updated and the time is reset.
            RefreshProperties();

            se.UpdateWorld(true);
            se.SceneWorld.Changed();

            // Switching animations always restarts at time 0.
            SetTime(0, 0);
        }
        #endregion animation
        #region keyframe

        private void listBoxProperty_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            RefreshFields();
        }

        private void EditAnimations_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void EditAnimations_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }


		private void panelTimeline_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Mouse movement only acts while a button is held.
			if(e.Button != 0)			
                if(dragmode == DragMode.Time)
                    SetTime(e.X, e.Y);
                else if(dragmode == DragMode.MoveKey)
                    PreviewCopyMove(e.X, e.Y, false);
                else if(dragmode == DragMode.CopyKey)
                    PreviewCopyMove(e.X, e.Y, true);
		}
        #endregion keyframe
        #endregion Event handlers
		#region timeupdate
        /// <summary>
        /// Advances the preview while playing. It measures real elapsed time, wraps or stops at the
        /// end, poses the object and refreshes the scene.
        /// </summary>
        private void timerUpdate_Tick(object sender, System.EventArgs e)
		{
            // Ticks arriving while the window is hidden or being disposed are ignored.
            if (this.Visible == false || this.Disposing) return;

            // force animation update with timer

            if (this.playing)
            {
                // The timer is stopped while a tick is handled because DoEvents below can pump
                // messages, including another tick, into this method. It restarts only if playback
                // is still on afterwards.
                timerUpdate.Stop();

                // Application time is read again on every tick. Only the difference from
                // lastchanged is used.
                float quicktime = DXUtil.Timer(DirectXTimer.GetApplicationTime);

                // Advances by the measured application time since the last tick, not by the 20 ms
                // interval, so playback speed holds even when ticks run late.
                this.edittime += (quicktime - lastchanged);
                lastchanged = quicktime;

                // Example without Loop: a 2 s animation that reaches 2.03 s stops at exactly 2 s.
                if (edittime > duration)
                {
                    // When looping, the overshoot wraps: a 2 s animation at 2.03 s continues at
                    // 0.03 s. Otherwise time stays at the end, and unchecking Play runs
                    // checkBoxPlay_CheckedChanged, which stops playback and so prevents the
                    // restart below.
                    if (checkBoxLoop.Checked == true)
                        edittime -= duration;
                    else
                    {
                        edittime = duration;
                        checkBoxPlay.Checked = false;
                    }
                }

                // A full refresh on every tick also re-resolves the nodes, so the timeline
                // playhead and property list follow the playback.
                RefreshProperties();
                ((SceneEdit3DForm)se).SetObjectAnimation(id, editanimation, edittime / duration);

                se.UpdateWorld(false);
                se.SceneWorld.Changed();

                System.Windows.Forms.Application.DoEvents();

                // If something run during DoEvents stopped playback, the timer stays stopped.
                if(playing)
                    timerUpdate.Start();
            }
		}
		#endregion timeupdate

        /// <summary>
        /// Puts the current set on the clipboard as XML text, wrapped so that the paste handler can
        /// recognize it.
        /// </summary>
        private void buttonAnimationCopy_Click(object sender, System.EventArgs e)
        {
            this.GetNodes();

            // Without a resolved set the clipboard is left as it is.
            if (editanimationindex < 0) return;

            // Taken by index from the controller that GetNodes just resolved.
            DXKeyframedAnimationSet xas = this.xac.GetXAnimationSet(editanimationindex);

            // The clipboard holds <root> tagged with content "animation" and the source scene id,
            // wrapping the saved set. Paste rejects anything whose content tag differs.
            XmlNode n = this.se.MemPack.Root.OwnerDocument.CreateElement("root");
            XmlRW.SetAString(n, "content", "animation");
            XmlRW.SetAString(n, "scene", se.id);

            XmlNode netani = this.se.MemPack.Root.OwnerDocument.CreateElement("animation");
            // The set writes its own content into the animation element, and paste hands that
            // element back to od.LoadAnimation.
            xas.SaveToNode(netani);
            n.AppendChild(netani);

            // Passing true keeps the text on the clipboard after this application exits.
            Clipboard.SetDataObject(n.OuterXml, true);
        }

        /// <summary>
        /// Pastes a clipboard animation into the current set. It matches the source group ids to
        /// this object's frame names, lets the user adjust that mapping, then loads the data
        /// through od.LoadAnimation.
        /// </summary>
        private void buttonAnimationPaste_Click(object sender, System.EventArgs e)
        {
            this.GetNodes();

            string cliptext = String.Empty;

            IDataObject iData = Clipboard.GetDataObject();
            if (iData.GetDataPresent(DataFormats.UnicodeText))
                cliptext = (String)iData.GetData(DataFormats.UnicodeText);
            else
                return;

			XmlDocument xml = new XmlDocument();
            // With no resolver, clipboard XML cannot make the parser load external DTDs or
            // entities.
            xml.XmlResolver = null;

			try
			{
				xml.LoadXml(cliptext);
			}
			catch (XmlException e1)
			{
                Utils.ShowMessageBox("Could not load clipboard XML - " + e1.Message, "Bad XML Format", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

            // The parsed element is imported into the scene package's document, so the nodes
            // passed on below belong to it rather than to the temporary parse document.
            XmlNode h = se.SceneWorld.pck.Root.OwnerDocument.ImportNode(xml.DocumentElement, true);

            // The content tag is compared without regard to case, and a keyframe copied to the
            // clipboard is rejected here.
            if (h == null || String.Compare(XmlRW.GetAString(h, "content"), "animation", StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                Utils.ShowMessageBox("It's not an animation on the clipboard!", "Paste Failed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
            }

            XPathNavigator fnav;

            fnav = h.CreateNavigator();
            // Only the first animation child is used.
            XPathNodeIterator it = fnav.Select("child::animation");

            if ( it.MoveNext() )
            {
                // IHasXmlNode gives back the XmlNode behind the navigator, so the element can be
                // passed on as a node.
                XmlNode current = ( ( IHasXmlNode ) it.Current ).GetNode ();

                ArrayList groupids = new ArrayList();

                XmlNode grn = current;
                fnav = grn.CreateNavigator ();
                // Each groupanim child adds its groupid, in document order, with duplicates kept.
                it = fnav.Select ("child::groupanim");

                while (it.MoveNext())
                {
                    XmlNode group = ( ( IHasXmlNode ) it.Current ).GetNode ();
                    string groupid = XmlRW.GetAString(group, "groupid");
                    groupids.Add(groupid);
                } // end of groups

                // Target names come from the whole frame tree, depth first, including empty names
                // for unnamed frames.
                List<GroupInfo> objgroups = GetGroups(od.RootFrame);

                ArrayList objgroupnames = new ArrayList();

                foreach(GroupInfo gi in objgroups)
                    objgroupnames.Add(gi.name);

                ArrayList groupmatches = new ArrayList();

                // ensure items in match
                if (groupids.Count > 0)
                    if (objgroupnames.Count > 0)
                    {
                        // track used for each item
                        bool[] used = new bool[objgroupnames.Count];
                        for (int i = 0; i < used.Length; i++)
                            used[i] = false;

                        // first foreach groupname, find the best match and assign it
                        foreach (string src in groupids)
                        {
                            int j = 0;
                            int matchindex = -1;
                            int matchbest = 0;

                            foreach (string dest in objgroupnames)
                            {
                                // Example: source "hand" against targets "band" (33) and "Hand"
                                // (int.MaxValue - 1) picks "Hand".
                                int thisscore = ScoreMatch(src, dest);
                                // A strictly higher score is needed, so ties keep the first
                                // target. A target scoring 0 is never chosen.
                                if (thisscore > matchbest)
                                {
                                    matchindex = j;
                                    matchbest = thisscore;
                                }
                                j++;
                            }

                            // If the best target was already taken by an earlier source group,
                            // this source is left unmapped rather than given its second-best
                            // target. The mapping dialog below lets the user complete it.
                            if (matchindex >= 0 && used[matchindex] == false)
                            {
                                groupmatches.Add(new GroupMap(src, objgroupnames[matchindex].ToString()));
                                used[matchindex] = true;
                            }
                        }
                    }

                // groupmatches is only the suggested start. The dialog returns the final groupmaps
                // and which of position, rotation and scale to include, and whether to merge.
                EditAnimGroupMappingForm aganimform = new EditAnimGroupMappingForm(groupids, objgroupnames, groupmatches);
                if (aganimform.ShowDialog(this) != DialogResult.OK)
                    return;

                // The target set is named by editanimation, so the clipboard data goes into the
                // set now selected in the combo.
                od.LoadAnimation(current, aganimform.groupmaps, aganimform.includepos, aganimform.includerot, aganimform.includescale, aganimform.merge, this.editanimation);                                
                // The object is flagged here and again inside ChangedDoc.
                od.Changed();

                ChangedDoc("Paste Animation in '" + id + "'");

            }
        }


		/// <summary>
		/// Draws the grid, the bar outline, the red playhead, one rectangle per key time and,
		/// during a key drag, the ghost. It also caches the bar layout that the mouse code uses.
		/// </summary>
		private void panelTimeline_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
            // Nodes are re-resolved on every paint so the timeline reflects the current model.
            this.GetNodes();

            Control panel = this.panelTimeline;

            // A disabled panel, including one inside a disabled panelSequence, draws nothing.
            if (panel.Enabled == false)            
                return;
			
			Graphics g = e.Graphics;
			
			int fw = panel.Width;
			int fh = panel.Height;
			// 8 px border on each side. With the designer size of 625 x 40, the bar is 609 x 24 at
			// (8, 8).
			int border = 8;
			
			// These layout values are stored on the form because SetTime and PreviewCopyMove
			// convert mouse positions with them. The mouse mapping always follows the most recent
			// paint.
			bx = border;
			by = border;
			bwidth = fw - border * 2;
			bheight = fh - border * 2;
			
			int ax = bx;
			int ay = by;
			int aw = bwidth;
			int ah = bheight;
			
			if (snap > 0)
			{
				// Draws a grey grid line at every snap step from 0 to duration, so there are about
				// duration / snap + 1 lines. For example, a 2 s animation with a 0.1 s snap gives
				// about 21 lines. Both snap and duration must be above zero for the pixel
				// positions to be finite.
				for (float n = 0f; n <= duration; n+= snap)
				{
					ax = bx + (int)((float)bwidth * n / (float)duration);
					g.DrawLine(Pens.Gray, ax, ay, ax, ay + ah);
				}
			}
			g.DrawRectangle(Pens.Black, bx, by, bwidth, bheight);
			
			// The red playhead reaches 4 px above and 4 px below the bar.
			ax = bx + (int)((float)bwidth * edittime / (float)duration);
			g.DrawLine(Pens.Red, ax, ay - 4, ax, ay + ah + 4);
			
            // -1 is below any valid key time, so the first key always draws.
            float lasttime = -1f;

            if (xga != null)
            {
                for (int i = 0; i < xga.keyframes.Count; i++)
                {
                    XKeyframe k = (XKeyframe)xga.keyframes[i];

                    // Time positions that share several keyframe entries draw one rectangle. This
                    // relies on the keyframe list being in ascending time order, since any entry
                    // not later than the one before it is skipped.
                    if (k.time > lasttime)
                    {
                        ax = bx + (int)((float)bwidth * k.time / (float)duration);
                        ay = by;
                        aw = 8;
                        ah = bheight;

                        // Keys fill the middle half of the bar height, the same band SetTime uses
                        // for key hits. With bheight 24, the rectangle is 12 px tall and starts at
                        // y = 14.
                        g.FillRectangle(Brushes.Black, ax - aw / 2, ay + ah / 4, aw, ah / 2);

                        // Uses the same 0.001 s tolerance as the drag code to outline the key at
                        // the current time.
                        if (Math.Abs(edittime - k.time) < 0.001f)
                            g.DrawRectangle(Pens.Red, ax - aw / 2, ay + ah / 4, aw - 1, ah / 2 - 1);
                    }
                    lasttime = k.time;
                }

                // draw ghost of copy
                if (dragmode == DragMode.MoveKey || dragmode == DragMode.CopyKey)
                {
                    // Uses the same time-to-pixel mapping as the keys, so the ghost sits where the
                    // drop would land.
                    ax = bx + (int)((float)bwidth * ghosttime / (float)duration);
                    ay = by;
                    aw = 8;
                    ah = bheight;

                    // No ghost is drawn where it would land within 0.001 s of an existing key,
                    // including the key being dragged.
                    bool allowed = true;

                    // check copies onto other keys
                    for (int i = 0; i < xga.keyframes.Count; i++)
                    {
                        XKeyframe k = (XKeyframe)xga.keyframes[i];
                        if (Math.Abs(ghosttime - k.time) < 0.001f)
                            allowed = false;
                    }
                    if (allowed == true)
                    {
                        g.DrawRectangle(Pens.Gray, ax - aw / 2, ay + ah / 4, aw - 1, ah / 2 - 1);

                        // The plus is two 5 px lines crossing at (ax + 6, by + 6), just right of
                        // the ghost's center.
                        if (dragmode == DragMode.CopyKey)
                        {
                            // A small plus beside the ghost marks a copy rather than a move.
                            g.DrawLine(Pens.Gray, ax + 4, ay + 6, ax + 8, by + 6);
                            g.DrawLine(Pens.Gray, ax + 6, ay + 4, ax + 6, by + 8);
                        }
                    }
                }
            }
			
		}

		/// <summary>
		/// Refreshes the whole form, not just the timeline.
		/// </summary>
		private void panelTimeline_Resize(object sender, System.EventArgs e)
		{
            // The bar layout is recomputed in the next paint.
            this.Refresh();
		}

        private void panelTimeline_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Counts keyframe entries at the current time. It is 0 when there is no set or group
        /// animation.
        /// </summary>
        public int KeysSel
        {
            get
            {
                int c = 0;

                if (xaset == null) return 0;
                if (xga == null) return 0;
                    // Counts entries, not distinct types, so a time that holds a position entry
                    // and a rotation entry gives 2.
                    foreach (XKeyframe k in xga.keyframes)
                        if(XKeyframe.SameTime (k.time,edittime))
                            c++;

                return c;
            }
        }

        /// <summary>
        /// Chooses the drag mode for the press and acts on it at once, so a single click without
        /// dragging already seeks or shows a ghost.
        /// </summary>
        private void panelTimeline_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Ctrl is tested first, so Ctrl+Shift copies. Copy and move start only when keys exist
            // at the current time; any other press seeks.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control && this.KeysSel > 0)
            {
                dragmode = DragMode.CopyKey;
                PreviewCopyMove(e.X, e.Y, true);
            }
            else if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift && this.KeysSel > 0)
            {
                dragmode = DragMode.MoveKey;
                PreviewCopyMove(e.X, e.Y, false);
            }
            else
            {
                dragmode = DragMode.Time;
                SetTime(e.X, e.Y);
            }


        }




        /// <summary>
        /// Clearing playing keeps a pending tick from restarting the timer. Leaving the list of
        /// open editors keeps Play from reaching a closed form.
        /// </summary>
        private void EditAnimations_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Clearing playing here also stops the tick handler from restarting the timer after
            // its DoEvents call.
            playing = false;
            ((SceneEdit3DForm)se).SceneMeshes.SelFrameChanged -= SceneMeshes_SelFrameChanged;

            if (se.SceneWorld.editanimations.Contains(this))
                se.SceneWorld.editanimations.Remove(this);

            // Updates the scene once more as the window closes.
            se.UpdateWorld(true);
            se.SceneWorld.Changed();
        }

        /// <summary>
        /// Opens the snap dialog with the current value. The change applies only to the current
        /// set, and only after OK.
        /// </summary>
        private void buttonSnapSet_Click(object sender, System.EventArgs e)
        {
            EditSequencesSnapForm snapform = new EditSequencesSnapForm();
            snapform.snap = this.snap;
            if (snapform.ShowDialog(this) != DialogResult.OK) return;

            // GetNodes runs after the dialog, so the set is resolved as it is when OK is pressed.
            this.GetNodes();
            if (this.editanimationindex < 0) return;

            snap = snapform.snap;
            this.xaset.snap = snapform.snap;
            this.textBoxSnap.Text = this.snap.ToString();

            // Unless keep is set, existing keys are moved onto the new snap grid.
            if (snapform.keep == false)
                this.xaset.PerformSnap(this.snap);

            this.ChangedDoc("Set Animation Snap in '" + id + "'");
        }

        /// <summary>
        /// The span from the dialog is inserted into every group animation of the current set, not
        /// only the selected frame's group.
        /// </summary>
        private void menuItemInsertTime_Click(object sender, EventArgs e)
        {
            KeyframeInsertTimeForm keyform = new KeyframeInsertTimeForm(this);
            if (keyform.ShowDialog(this) != DialogResult.OK) return;

            this.GetNodes();
            if (this.editanimationindex < 0) return;

            if (xaset != null)
            {
                foreach (XGroupAnimation xgrp in xaset.groupanimations)
                    xgrp.InsertTime(keyform.StartTime, keyform.Duration);

                // The duration grows by the inserted span so existing keys pushed later stay
                // inside the animation.
                xaset.duration += keyform.Duration;
            }

            this.ChangedDoc("Insert Time Into Animation");
        }

        /// <summary>
        /// Removes the span from every group animation of the current set, like Insert Time but in
        /// reverse.
        /// </summary>
        private void menuItemRemoveTime_Click(object sender, EventArgs e)
        {
            KeyframeRemoveTimeForm keyform = new KeyframeRemoveTimeForm(this);
            if (keyform.ShowDialog(this) != DialogResult.OK) return;

            this.GetNodes();
            if (this.editanimationindex < 0) return;

            if (xaset != null)
            {
                foreach(XGroupAnimation xgrp in xaset.groupanimations)
                    xgrp.RemoveTime(keyform.StartTime, keyform.Duration);

                // The duration shrinks by the removed span.
                xaset.duration -= keyform.Duration;
            }

            this.ChangedDoc("Remove Time From Animation");
        }

        private void EditAnimations_Closed(object sender, System.EventArgs e)
        {
            // Focus returns to the main window.
            DXStudioRootForm.Instance.Activate();
        }

        /// <summary>
        /// Copies the keys at the current time to the clipboard, then removes all of them.
        /// </summary>
        private void menuItemCut_Click(object sender, EventArgs e)
        {
            // CopyKeyframe calls GetNodes, which refreshes the xga used below. The copy happens
            // even when there is nothing to remove.
            this.CopyKeyframe();
            if (this.KeysSel == 0) return;
            if (xga == null) return;

            // All four types at edittime are removed, the same set of types that CopyKeyframe
            // wrote to the clipboard.
            xga.RemoveKeyAtTime(edittime, XKeyframeType.Position);
            xga.RemoveKeyAtTime(edittime, XKeyframeType.Rotation);
            xga.RemoveKeyAtTime(edittime, XKeyframeType.Scale);
            xga.RemoveKeyAtTime(edittime, XKeyframeType.Script);

            this.ChangedDoc("Cut Keyframe in '" + id + "'");
        }

        /// <summary>
        /// ChangedDoc runs even though copying leaves the model unchanged, so the controls refresh
        /// and the object is still flagged.
        /// </summary>
        private void menuItemCopy_Click(object sender, EventArgs e)
        {
            this.CopyKeyframe();
            
            this.ChangedDoc("Copy Keyframe in '" + id + "'");
        }

        /// <summary>
        /// All keyframe entries at the current time are merged into one keyframe element. With no
        /// keys at that time an empty element is copied, and pasting it changes nothing.
        /// </summary>
        private void CopyKeyframe()
        {
            this.GetNodes();

            if (xga != null)
            {
                // Uses the same root envelope as the animation copy but is tagged "keyframe", so
                // each paste handler can reject the other's content.
                XmlNode node = se.MemPack.Root.OwnerDocument.CreateElement("root");
                XmlRW.SetAString(node, "content", "keyframe");
                XmlRW.SetAString(node, "scene", se.id);

                XmlNode net = se.MemPack.Root.OwnerDocument.CreateElement("keyframe");

                foreach (XKeyframe k in xga.keyframes)
                    if (XKeyframe.SameTime(k.time,edittime))
                    {
                        if ((k.type & XKeyframeType.Position) != 0)
                            XmlRW.SetVectorProperty(net, "position", k.pos);

                        if ((k.type & XKeyframeType.Rotation) != 0)
                            XmlRW.SetQuaternionProperty(net, "rotation", k.rot);

                        if ((k.type & XKeyframeType.Scale) != 0)
                            XmlRW.SetVectorProperty(net, "scale", k.scale);

                        if ((k.type & XKeyframeType.Script) != 0)
                            XmlRW.SaveScript(net, k.script);

                    }

                node.AppendChild(net);
                Clipboard.SetDataObject(node.OuterXml, true);
            }
        }

        /// <summary>
        /// Pastes a single clipboard keyframe at the current time into the selected frame's group
        /// animation.
        /// </summary>
        private void menuItemPaste_Click(object sender, EventArgs e)
        {
            this.GetNodes();
            if (editanimationindex < 0) return;

            string cliptext = String.Empty;

            IDataObject iData = Clipboard.GetDataObject();
            if (iData.GetDataPresent(DataFormats.UnicodeText))
                cliptext = (String)iData.GetData(DataFormats.UnicodeText);
            else
                return;

			XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;

			try
			{
				xml.LoadXml(cliptext);
			}
			catch (XmlException e1)
			{
                Utils.ShowMessageBox("Could not load clipboard XML - " + e1.Message, "Bad XML Format", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

            XmlNode h = se.SceneWorld.pck.Root.OwnerDocument.ImportNode(xml.DocumentElement, true);

            if (h == null || String.Compare(XmlRW.GetAString(h, "content"), "keyframe", StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                Utils.ShowMessageBox("It's not a keyframe on the clipboard!", "Paste Failed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Neutral defaults: zero position, identity rotation, unit scale. Each is used only
            // when the matching element is present.
            Vector3 point = new Vector3(0, 0, 0), scale = new Vector3(1f, 1f, 1f);
            Quaternion rot = Quaternion.Identity;

            bool haspos = false, hasrot = false, hasscale = false, hasscript = false;
            string script = String.Empty;


            // Without a keyframe child every has-flag stays false, and the paste below does
            // nothing.
            XmlNode net = XmlRW.FastGetNode(h, "child::keyframe");
            if (net != null)
            {
                if (XmlRW.FastGetNode(net, "child::position") != null)
                {
                    XmlRW.GetVectorProperty(net, "position", ref point);
                    haspos = true;
                }
                if (XmlRW.FastGetNode(net, "child::rotation") != null)
                {
                    XmlRW.GetQuaternionProperty(net, "rotation", ref rot);
                    hasrot = true;
                }
                if (XmlRW.FastGetNode(net, "child::scale") != null)
                {
                    XmlRW.GetVectorProperty(net, "scale", ref scale);
                    hasscale = true;
                }
                if (XmlRW.FastGetNode(net, "child::script") != null)
                {
                    XmlRW.LoadScript(net, ref script);
                    hasscript = true;
                }
            }

            // Only properties present on the clipboard are written at the current time. Other key
            // types at that time are left as they are. The group animation is created if needed.
            if (hasrot == true || haspos == true || hasscale == true || hasscript == true)
                if (ForceGroupAnim() == true)
                {
                    if (haspos == true) xga.SetPositionKey (edittime, point);
                    if (hasrot == true) xga.SetRotationKey (edittime, rot);
                    if (hasscale == true) xga.SetScaleKey (edittime, scale);
                    if (hasscript == true) xga.SetScriptKey (edittime, script);

                    this.ChangedDoc("Paste Keyframe in '" + id + "'");
                }

        }

        /// <summary>
        /// Lets the user pick which key types exist at the current time. Ticked types get fresh
        /// default keys, and unticked ones are removed.
        /// </summary>
        private void menuItemKeyframeAdd_Click(object sender, EventArgs e)
        {

            this.GetNodes();
            if (editanimationindex < 0) return;

            if (ForceGroupAnim() == false) return;


            // The dialog is given this form, and its four key flags are set from the keys found
            // below before it opens.
            KeyframeAddForm keyform = new KeyframeAddForm(this);
            
            // The dialog starts with a box ticked for each key type already present at this time.
            foreach (XKeyframe k in xga.keyframes)
                if (XKeyframe.SameTime(k.time, edittime))
                {
                    if ((k.type & XKeyframeType.Position) != 0) keyform.keypos = true;
                    if ((k.type & XKeyframeType.Rotation) != 0) keyform.keyrot = true;
                    if ((k.type & XKeyframeType.Scale) != 0) keyform.keyscale = true;
                    if ((k.type & XKeyframeType.Script) != 0) keyform.keyscript = true;
                }

            if (keyform.ShowDialog(this) != DialogResult.OK) return;

            // On OK, each ticked type gets a key with a default value (zero position, identity
            // rotation, unit scale, stub script). Each unticked type is removed at this time.
            if (keyform.keypos == true)
                xga.SetPositionKey(edittime, new Vector3(0f, 0f, 0f));
            else
                xga.RemoveKeyAtTime(edittime, XKeyframeType.Position);

            if (keyform.keyrot == true)
                xga.SetRotationKey (edittime, Quaternion.Identity);
            else
                xga.RemoveKeyAtTime(edittime, XKeyframeType.Rotation);

            if (keyform.keyscale == true)
                xga.SetScaleKey (edittime, new Vector3(1f, 1f, 1f));
            else
                xga.RemoveKeyAtTime(edittime, XKeyframeType.Scale);

            if (keyform.keyscript == true)
            {
                string script = "function onShow()\r\n{\r\n}\r\n";

                xga.SetScriptKey (edittime, script);
            }
            else
                xga.RemoveKeyAtTime(edittime, XKeyframeType.Script);

            this.ChangedDoc("Edit Keyframe in '" + id + "'");
        }

        /// <summary>
        /// The first menu entry reads Edit when keys already exist at the current time, because the
        /// same dialog then changes existing keys.
        /// </summary>
        private void contextMenu1_Popup(object sender, EventArgs e)
        {
            if (this.KeysSel == 0)
                menuItemKeyframeAdd.Text = "Add Keyframe...";
            else
                menuItemKeyframeAdd.Text = "Edit Keyframe...";
        }

        private void checkBoxPlay_CheckedChanged(object sender, EventArgs e)
        {
            if (systemchanging) return;

            // Only user clicks reach Play. Play's own sync of the button is guarded by
            // systemchanging.
            Play(checkBoxPlay.Checked);
        }

        /// <summary>
        /// A seek drag needs no commit, because the time was applied on each move.
        /// </summary>
        private void panelTimeline_MouseUp(object sender, MouseEventArgs e)
        {
            if (dragmode == DragMode.CopyKey || dragmode == DragMode.MoveKey)
                CommitCopyMove();
        }

        private void EditAnimations_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Writes the flag to the current set. The guard skips the sync that RefreshProperties
        /// does.
        /// </summary>
        private void checkBoxAutoPlay_CheckedChanged(object sender, EventArgs e)
        {
            if (this.systemchanging) return;

            this.GetNodes();

            if(this.editanimation.Length > 0)
            {
                this.xaset.autoplay = this.checkBoxAutoPlay.Checked;
                this.ChangedDoc("Set Animation Auto Play in '" + id + "'");
            }
        }

        private void checkBoxLoop_CheckedChanged(object sender, EventArgs e)
        {
            if (this.systemchanging) return;

            this.GetNodes();

            if (this.editanimation.Length > 0)
            {
                this.xaset.loop = this.checkBoxLoop.Checked;
                this.ChangedDoc("Set Animation Loop in '" + id + "'");
            }
        }

        /// <summary>
        /// Removes the current set from the controller by index.
        /// </summary>
        private void buttonAnimationRemove_Click(object sender, System.EventArgs e)
		{            
            this.GetNodes();
            if (this.editanimationindex < 0) return;
            
            // The refresh then cannot find the removed name and falls back to the first remaining
            // animation.
            xac.RemoveXAnimationSet(editanimationindex);
            this.ChangedDoc("Remove Animation from '" + id + "'");
		}

        #region Event handlers
        /// <summary>
        /// Removes every key type at the current time in the selected frame's group animation.
        /// </summary>
        private void menuItemKeyframeClear_Click(object sender, EventArgs e)
        {
            this.GetNodes();

            if (this.KeysSel == 0) return;
            if (xga == null) return;

            xga.RemoveKeyAtTime(edittime, XKeyframeType.Position);
            xga.RemoveKeyAtTime(edittime, XKeyframeType.Rotation);
            xga.RemoveKeyAtTime(edittime, XKeyframeType.Scale);
            xga.RemoveKeyAtTime(edittime, XKeyframeType.Script);

            this.ChangedDoc("Remove Keyframe in '" + id + "'");
        }

        /// <summary>
        /// Clears every key of the selected frame's group animation, at all times.
        /// </summary>
        private void menuItemKeyframeClearAll_Click(object sender, EventArgs e)
        {
            this.GetNodes();
            if (editanimationindex < 0) return;

            if (xga == null) return;

            xga.RemoveAllKeyframes();
            this.ChangedDoc("Remove All Keyframes in '" + id + "'");

        }
        private void EditAnimations_Activated(object sender, EventArgs e)
        {  
        }

        /// <summary>
        /// Opens the duration dialog with the current value. After OK, keys are scaled or kept, and
        /// the new duration is stored on the set.
        /// </summary>
        private void buttonDurationSet_Click(object sender, EventArgs e)
        {
            EditSequencesDurationForm durform = new EditSequencesDurationForm();
            durform.duration = this.duration;
            if (durform.ShowDialog(this) != DialogResult.OK) return;


            this.GetNodes();
            if (this.editanimationindex < 0) return;

            if (durform.keep == false)
            {
                // Key times are scaled by new / old before the new duration is stored. For
                // example, 2 s to 3 s scales every key by 1.5. With keep set, keys keep their
                // absolute times.
                float dtr = durform.duration / this.duration;
                this.xaset.PerformScale(dtr);
            }

            this.duration = durform.duration;
            // The new duration goes through SetDuration here, while Insert and Remove Time change
            // xaset.duration directly.
            this.xaset.SetDuration(this.duration);

            this.ChangedDoc("Set Animation Duration in '" + id + "'");


        }


        private void buttonItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// These loops overwrite the shared xaset field. The RefreshProperties inside ChangedDoc
        /// calls GetNodes, which sets it back to the edited set.
        /// </summary>
        private void buttonItemRemoveEveryAll_Click(object sender, EventArgs e)
        {
            this.GetNodes();


            // Walks every set of the controller, not just the edited one, and every group in each.
            for (int i = 0; i < xac.xasets.Count; i++)
            {
                xaset = xac.GetXAnimationSet(i);

                if (xaset != null)
                {
                    foreach (XGroupAnimation g in xaset.groupanimations)
                        g.RemoveAllKeyframes();
                }
            }

            this.ChangedDoc("Remove All Keyframes in '" + id + "'");            
        }
        private void buttonItemRemoveEveryPos_Click(object sender, EventArgs e)
        {
            this.GetNodes();

            for (int i = 0; i < xac.xasets.Count; i++)
            {
                xaset = xac.GetXAnimationSet(i);

                if (xaset != null)
                {
                    foreach (XGroupAnimation g in xaset.groupanimations)
                        g.RemoveKeysOfType(XKeyframeType.Position);
                }
            }

            this.ChangedDoc("Remove All Pos Keyframes in '" + id + "'");
        }
        private void buttonItemRemoveEveryRot_Click(object sender, EventArgs e)
        {
            this.GetNodes();

            for (int i = 0; i < xac.xasets.Count; i++)
            {
                xaset = xac.GetXAnimationSet(i);

                if (xaset != null)
                {
                    foreach (XGroupAnimation g in xaset.groupanimations)
                        g.RemoveKeysOfType(XKeyframeType.Rotation);

                }
            }

            this.ChangedDoc("Remove All Rot Keyframes in '" + id + "'");
        }
        private void buttonItemRemoveEveryScale_Click(object sender, EventArgs e)
        {
            this.GetNodes();

            for (int i = 0; i < xac.xasets.Count; i++)
            {
                xaset = xac.GetXAnimationSet(i);

                if (xaset != null)
                {
                    foreach (XGroupAnimation g in xaset.groupanimations)
                        g.RemoveKeysOfType(XKeyframeType.Scale);

                }
            }

            this.ChangedDoc("Remove All Scale Keyframes in '" + id + "'");
        }

        /// <summary>
        /// Acts on the edited set only, across all of its groups.
        /// </summary>
        private void buttonItemRemoveThisAll_Click(object sender, EventArgs e)
        {
            GetNodes();

            if (xaset != null)
            {
                foreach (XGroupAnimation g in xaset.groupanimations)
                    g.RemoveAllKeyframes();
            }

            this.ChangedDoc("Remove All Keyframes in '" + id + "'");
        }
        private void buttonItemRemoveThisPos_Click(object sender, EventArgs e)
        {
            GetNodes();

            if (xaset != null)
            {
                foreach (XGroupAnimation g in xaset.groupanimations)
                    g.RemoveKeysOfType(XKeyframeType.Position);
            }

            this.ChangedDoc("Remove All Pos Keyframes in '" + id + "'");
        }
        private void buttonItemRemoveThisRot_Click(object sender, EventArgs e)
        {
            GetNodes();

            if (xaset != null)
            {
                foreach (XGroupAnimation g in xaset.groupanimations)
                    g.RemoveKeysOfType(XKeyframeType.Rotation);

            }

            this.ChangedDoc("Remove All Rot Keyframes in '" + id + "'");
        }
        private void buttonItemRemoveThisScale_Click(object sender, EventArgs e)
        {
            GetNodes();

            if (xaset != null)
            {
                foreach (XGroupAnimation g in xaset.groupanimations)
                    g.RemoveKeysOfType(XKeyframeType.Scale);

            }

            this.ChangedDoc("Remove All Scale Keyframes in '" + id + "'");
        }

        /// <summary>
        /// Acts only on the selected frame's group animation in the edited set.
        /// </summary>
        private void buttonItemRemoveGroupAll_Click(object sender, EventArgs e)
        {
            GetNodes();

            if (xga != null)
                xga.RemoveAllKeyframes();

            this.ChangedDoc("Remove All Keyframes in '" + id + "'");
        }
        private void buttonItemRemoveGroupPos_Click(object sender, EventArgs e)
        {
            GetNodes();

            if (xga != null)
                xga.RemoveKeysOfType(XKeyframeType.Position);

            this.ChangedDoc("Remove All Pos Keyframes in '" + id + "'");
        }
        private void buttonItemRemoveGroupRot_Click(object sender, EventArgs e)
        {
            GetNodes();

            if (xga != null)
                xga.RemoveKeysOfType(XKeyframeType.Rotation);

            this.ChangedDoc("Remove All Rot Keyframes in '" + id + "'");
        }
        private void buttonItemRemoveGroupScale_Click(object sender, EventArgs e)
        {
            GetNodes();

            if (xga != null)
                xga.RemoveKeysOfType(XKeyframeType.Scale);

            this.ChangedDoc("Remove All Scale Keyframes in '" + id + "'");
        }

        private void buttonItemCopyAnimRelative_Click(object sender, EventArgs e)
        {
        }

        private void buttonItemPasteAnimRelative_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only redraws the pose. The document is not marked changed.
        /// </summary>
        private void buttonItemDefaultPoseView_Click(object sender, EventArgs e)
        {
            od.ShowDefaultPose();
            se.UpdateWorld(true);
            se.SceneWorld.Changed();
        }

        private void buttonItemDefaultPoseCapture_Click(object sender, EventArgs e)
        {
            // Capturing the default pose changes the document, so unlike viewing it goes through
            // ChangedDoc.
            od.SetDefaultPose();
            ChangedDoc("Set Default Pose");
        }

        private void buttonItemInvertRotations_Click(object sender, EventArgs e)
        {
            // Uses xac from the last GetNodes call. Each rotation key is replaced by its inverse
            // and written back, across every set and group.
            for (int i = 0; i < xac.xasets.Count; i++)
            {
                xaset = xac.GetXAnimationSet(i);

                if (xaset != null)
                {
                    foreach (XGroupAnimation g in xaset.groupanimations)
                    {
                        XKeyframe[] keys = g.GetKeys(XKeyframeType.Rotation);
                        for (int j = 0; j < keys.Length; j++)
                            keys[j].rot = Quaternion.Invert(keys[j].rot);
                        // SetKeys writes the inverted rotation keys back to the group for the
                        // rotation type.
                        g.SetKeys(XKeyframeType.Rotation, keys);
                    }
                }
            }

            ChangedDoc("Reverse All Rotations in '" + id + "'");
        }

        /// <summary>
        /// The scene editor opens the script editor for this object's id.
        /// </summary>
        private void menuItemEditScript_Click(object sender, EventArgs e)
        {
            se.EditScriptDef(this.id);
        }
        #endregion Event handlers
        private void buttonItemSplit_Click(object sender, EventArgs e)
        {
            AnimationSplitForm ansplit = new AnimationSplitForm();

            if (ansplit.ShowDialog() != DialogResult.OK)
                return;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditAnimationsForm));
            this.comboBoxAnimation = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonAnimationAdd = new DevComponents.DotNetBar.ButtonX();
            this.buttonAnimationRemove = new DevComponents.DotNetBar.ButtonX();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelSequence = new System.Windows.Forms.Panel();
            this.textBoxSubgroup = new System.Windows.Forms.TextBox();
            this.checkBoxAutoPlay = new System.Windows.Forms.CheckBox();
            this.buttonSnapSet = new DevComponents.DotNetBar.ButtonX();
            this.panelTimeline = new DXStudio.Gadgets.DBPanel();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItemKeyframeAdd = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItemEditScript = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItemInsertTime = new System.Windows.Forms.MenuItem();
            this.menuItemRemoveTime = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemCut = new System.Windows.Forms.MenuItem();
            this.menuItemCopy = new System.Windows.Forms.MenuItem();
            this.menuItemPaste = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItemKeyframeClear = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItemKeyframeClearAll = new System.Windows.Forms.MenuItem();
            this.textBoxDuration = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxSnap = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonDurationSet = new DevComponents.DotNetBar.ButtonX();
            this.checkBoxLoop = new System.Windows.Forms.CheckBox();
            this.checkBoxPlay = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxKeyframe = new DXStudio.Gadgets.GroupPanel();
            this.listBoxProperty = new System.Windows.Forms.ListBox();
            this.buttonPropertyRemove = new DevComponents.DotNetBar.ButtonX();
            this.textBoxTime = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.buttonAnimationRename = new DevComponents.DotNetBar.ButtonX();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonAnimationCopy = new DevComponents.DotNetBar.ButtonX();
            this.buttonAnimationPaste = new DevComponents.DotNetBar.ButtonX();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemClose = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem8 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRemoveEveryAll = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRemoveEveryPos = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRemoveEveryRot = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRemoveEveryScale = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem9 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRemoveThisAll = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRemoveThisPos = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRemoveThisRot = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRemoveThisScale = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRemoveGroupAll = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRemoveGroupPos = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRemoveGroupRot = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRemoveGroupScale = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCopyAnimRelative = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPasteAnimRelative = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDefaultPoseView = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDefaultPoseCapture = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemInvertRotations = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSplit = new DevComponents.DotNetBar.ButtonItem();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.panelSequence.SuspendLayout();
            this.groupBoxKeyframe.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.dockSite7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxAnimation
            // 
            this.comboBoxAnimation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxAnimation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAnimation.Location = new System.Drawing.Point(13, 25);
            this.comboBoxAnimation.Name = "comboBoxAnimation";
            this.comboBoxAnimation.Size = new System.Drawing.Size(415, 21);
            this.comboBoxAnimation.TabIndex = 1;
            this.comboBoxAnimation.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnimation_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Animation:";
            // 
            // buttonAnimationAdd
            // 
            this.buttonAnimationAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonAnimationAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnimationAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonAnimationAdd.Location = new System.Drawing.Point(582, 24);
            this.buttonAnimationAdd.Name = "buttonAnimationAdd";
            this.buttonAnimationAdd.Size = new System.Drawing.Size(52, 23);
            this.buttonAnimationAdd.TabIndex = 6;
            this.buttonAnimationAdd.Text = "Add";
            this.toolTip1.SetToolTip(this.buttonAnimationAdd, "Add a new animation");
            this.buttonAnimationAdd.Click += new System.EventHandler(this.buttonAnimationAdd_Click);
            // 
            // buttonAnimationRemove
            // 
            this.buttonAnimationRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonAnimationRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnimationRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonAnimationRemove.Enabled = false;
            this.buttonAnimationRemove.Image = global::DXStudio.Properties.Resources.close2_16;
            this.buttonAnimationRemove.Location = new System.Drawing.Point(434, 24);
            this.buttonAnimationRemove.Name = "buttonAnimationRemove";
            this.buttonAnimationRemove.Size = new System.Drawing.Size(23, 23);
            this.buttonAnimationRemove.TabIndex = 2;
            this.toolTip1.SetToolTip(this.buttonAnimationRemove, "Remove Animation");
            this.buttonAnimationRemove.Click += new System.EventHandler(this.buttonAnimationRemove_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            // 
            // panelSequence
            // 
            this.panelSequence.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSequence.Controls.Add(this.textBoxSubgroup);
            this.panelSequence.Controls.Add(this.checkBoxAutoPlay);
            this.panelSequence.Controls.Add(this.buttonSnapSet);
            this.panelSequence.Controls.Add(this.panelTimeline);
            this.panelSequence.Controls.Add(this.textBoxDuration);
            this.panelSequence.Controls.Add(this.label2);
            this.panelSequence.Controls.Add(this.textBoxSnap);
            this.panelSequence.Controls.Add(this.label7);
            this.panelSequence.Controls.Add(this.buttonDurationSet);
            this.panelSequence.Controls.Add(this.checkBoxLoop);
            this.panelSequence.Controls.Add(this.checkBoxPlay);
            this.panelSequence.Controls.Add(this.label3);
            this.panelSequence.Location = new System.Drawing.Point(10, 56);
            this.panelSequence.Name = "panelSequence";
            this.panelSequence.Size = new System.Drawing.Size(628, 141);
            this.panelSequence.TabIndex = 7;
            // 
            // textBoxSubgroup
            // 
            this.textBoxSubgroup.Location = new System.Drawing.Point(0, 69);
            this.textBoxSubgroup.Name = "textBoxSubgroup";
            this.textBoxSubgroup.ReadOnly = true;
            this.textBoxSubgroup.Size = new System.Drawing.Size(327, 20);
            this.textBoxSubgroup.TabIndex = 12;
            // 
            // checkBoxAutoPlay
            // 
            this.checkBoxAutoPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxAutoPlay.AutoSize = true;
            this.checkBoxAutoPlay.Location = new System.Drawing.Point(483, 5);
            this.checkBoxAutoPlay.Name = "checkBoxAutoPlay";
            this.checkBoxAutoPlay.Size = new System.Drawing.Size(70, 17);
            this.checkBoxAutoPlay.TabIndex = 6;
            this.checkBoxAutoPlay.Text = "Auto play";
            this.toolTip1.SetToolTip(this.checkBoxAutoPlay, "Play this animation automatically when the object is loaded");
            this.checkBoxAutoPlay.CheckedChanged += new System.EventHandler(this.checkBoxAutoPlay_CheckedChanged);
            // 
            // buttonSnapSet
            // 
            this.buttonSnapSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSnapSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonSnapSet.Location = new System.Drawing.Point(169, 16);
            this.buttonSnapSet.Name = "buttonSnapSet";
            this.buttonSnapSet.Size = new System.Drawing.Size(28, 20);
            this.buttonSnapSet.TabIndex = 5;
            this.buttonSnapSet.Text = "...";
            this.toolTip1.SetToolTip(this.buttonSnapSet, "Set the snap frequency of the animation in seconds");
            this.buttonSnapSet.Click += new System.EventHandler(this.buttonSnapSet_Click);
            // 
            // panelTimeline
            // 
            this.panelTimeline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTimeline.ContextMenu = this.contextMenu1;
            this.panelTimeline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelTimeline.Location = new System.Drawing.Point(0, 99);
            this.panelTimeline.Name = "panelTimeline";
            this.panelTimeline.Size = new System.Drawing.Size(625, 40);
            this.panelTimeline.TabIndex = 11;
            this.toolTip1.SetToolTip(this.panelTimeline, "Keyframes are shown as black rectangles.  Click to select, shift click to move or control click to copy.  Right click for menu.");
            this.panelTimeline.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTimeline_Paint);
            this.panelTimeline.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTimeline_MouseMove);
            this.panelTimeline.Click += new System.EventHandler(this.panelTimeline_Click);
            this.panelTimeline.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTimeline_MouseDown);
            this.panelTimeline.Resize += new System.EventHandler(this.panelTimeline_Resize);
            this.panelTimeline.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelTimeline_MouseUp);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemKeyframeAdd,
            this.menuItem6,
            this.menuItemEditScript,
            this.menuItem4,
            this.menuItemInsertTime,
            this.menuItemRemoveTime,
            this.menuItem2,
            this.menuItemCut,
            this.menuItemCopy,
            this.menuItemPaste,
            this.menuItem5,
            this.menuItemKeyframeClear,
            this.menuItem3,
            this.menuItemKeyframeClearAll});
            this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
            // 
            // menuItemKeyframeAdd
            // 
            this.menuItemKeyframeAdd.Index = 0;
            this.menuItemKeyframeAdd.Text = "Add Keyframe";
            this.menuItemKeyframeAdd.Click += new System.EventHandler(this.menuItemKeyframeAdd_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 1;
            this.menuItem6.Text = "-";
            // 
            // menuItemEditScript
            // 
            this.menuItemEditScript.Index = 2;
            this.menuItemEditScript.Text = "Edit Script At This Time...";
            this.menuItemEditScript.Click += new System.EventHandler(this.menuItemEditScript_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 3;
            this.menuItem4.Text = "-";
            // 
            // menuItemInsertTime
            // 
            this.menuItemInsertTime.Index = 4;
            this.menuItemInsertTime.Text = "Insert Time...";
            this.menuItemInsertTime.Click += new System.EventHandler(this.menuItemInsertTime_Click);
            // 
            // menuItemRemoveTime
            // 
            this.menuItemRemoveTime.Index = 5;
            this.menuItemRemoveTime.Text = "Remove Time...";
            this.menuItemRemoveTime.Click += new System.EventHandler(this.menuItemRemoveTime_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 6;
            this.menuItem2.Text = "-";
            // 
            // menuItemCut
            // 
            this.menuItemCut.Index = 7;
            this.menuItemCut.Text = "Cu&t Keyframe";
            this.menuItemCut.Click += new System.EventHandler(this.menuItemCut_Click);
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Index = 8;
            this.menuItemCopy.Text = "&Copy Keyframe";
            this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
            // 
            // menuItemPaste
            // 
            this.menuItemPaste.Index = 9;
            this.menuItemPaste.Text = "&Paste Keyframe";
            this.menuItemPaste.Click += new System.EventHandler(this.menuItemPaste_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 10;
            this.menuItem5.Text = "-";
            // 
            // menuItemKeyframeClear
            // 
            this.menuItemKeyframeClear.Index = 11;
            this.menuItemKeyframeClear.Text = "Remove Keyframe";
            this.menuItemKeyframeClear.Click += new System.EventHandler(this.menuItemKeyframeClear_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 12;
            this.menuItem3.Text = "-";
            // 
            // menuItemKeyframeClearAll
            // 
            this.menuItemKeyframeClearAll.Index = 13;
            this.menuItemKeyframeClearAll.Text = "Remove All Keyframes";
            this.menuItemKeyframeClearAll.Click += new System.EventHandler(this.menuItemKeyframeClearAll_Click);
            // 
            // textBoxDuration
            // 
            this.textBoxDuration.Location = new System.Drawing.Point(3, 16);
            this.textBoxDuration.Name = "textBoxDuration";
            this.textBoxDuration.ReadOnly = true;
            this.textBoxDuration.Size = new System.Drawing.Size(56, 20);
            this.textBoxDuration.TabIndex = 1;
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
            // textBoxSnap
            // 
            this.textBoxSnap.Location = new System.Drawing.Point(125, 16);
            this.textBoxSnap.Name = "textBoxSnap";
            this.textBoxSnap.ReadOnly = true;
            this.textBoxSnap.Size = new System.Drawing.Size(43, 20);
            this.textBoxSnap.TabIndex = 4;
            this.textBoxSnap.Text = "0.2";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(122, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Snap To (s):";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDurationSet
            // 
            this.buttonDurationSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonDurationSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonDurationSet.Location = new System.Drawing.Point(60, 16);
            this.buttonDurationSet.Name = "buttonDurationSet";
            this.buttonDurationSet.Size = new System.Drawing.Size(28, 20);
            this.buttonDurationSet.TabIndex = 2;
            this.buttonDurationSet.Text = "...";
            this.toolTip1.SetToolTip(this.buttonDurationSet, "Set the length of the animation in seconds");
            this.buttonDurationSet.Click += new System.EventHandler(this.buttonDurationSet_Click);
            // 
            // checkBoxLoop
            // 
            this.checkBoxLoop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLoop.AutoSize = true;
            this.checkBoxLoop.Location = new System.Drawing.Point(483, 23);
            this.checkBoxLoop.Name = "checkBoxLoop";
            this.checkBoxLoop.Size = new System.Drawing.Size(50, 17);
            this.checkBoxLoop.TabIndex = 7;
            this.checkBoxLoop.Text = "Loop";
            this.toolTip1.SetToolTip(this.checkBoxLoop, "Repeat animation indefinitely");
            this.checkBoxLoop.CheckedChanged += new System.EventHandler(this.checkBoxLoop_CheckedChanged);
            // 
            // checkBoxPlay
            // 
            this.checkBoxPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxPlay.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBoxPlay.Location = new System.Drawing.Point(572, 25);
            this.checkBoxPlay.Name = "checkBoxPlay";
            this.checkBoxPlay.Size = new System.Drawing.Size(52, 24);
            this.checkBoxPlay.TabIndex = 8;
            this.checkBoxPlay.Text = "Play";
            this.checkBoxPlay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.checkBoxPlay, "Preview the animation running in real time");
            this.checkBoxPlay.CheckedChanged += new System.EventHandler(this.checkBoxPlay_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(180, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Subgroup (select in Meshes window)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxKeyframe
            // 
            this.groupBoxKeyframe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxKeyframe.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxKeyframe.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBoxKeyframe.BorderTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(55)))), ((int)(((byte)(92)))));
            this.groupBoxKeyframe.Controls.Add(this.listBoxProperty);
            this.groupBoxKeyframe.Controls.Add(this.buttonPropertyRemove);
            this.groupBoxKeyframe.Controls.Add(this.textBoxTime);
            this.groupBoxKeyframe.Controls.Add(this.label4);
            this.groupBoxKeyframe.Controls.Add(this.label6);
            this.groupBoxKeyframe.Location = new System.Drawing.Point(13, 203);
            this.groupBoxKeyframe.Name = "groupBoxKeyframe";
            this.groupBoxKeyframe.Size = new System.Drawing.Size(621, 102);
            this.groupBoxKeyframe.TabIndex = 8;
            this.groupBoxKeyframe.TabStop = false;
            this.groupBoxKeyframe.Text = "Keyframe";
            // 
            // listBoxProperty
            // 
            this.listBoxProperty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxProperty.Location = new System.Drawing.Point(78, 40);
            this.listBoxProperty.Name = "listBoxProperty";
            this.listBoxProperty.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxProperty.Size = new System.Drawing.Size(508, 56);
            this.listBoxProperty.TabIndex = 3;
            this.toolTip1.SetToolTip(this.listBoxProperty, "Properties set by this keyframe");
            this.listBoxProperty.SelectedIndexChanged += new System.EventHandler(this.listBoxProperty_SelectedIndexChanged);
            // 
            // buttonPropertyRemove
            // 
            this.buttonPropertyRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonPropertyRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPropertyRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonPropertyRemove.Enabled = false;
            this.buttonPropertyRemove.Image = global::DXStudio.Properties.Resources.close2_16;
            this.buttonPropertyRemove.Location = new System.Drawing.Point(587, 40);
            this.buttonPropertyRemove.Name = "buttonPropertyRemove";
            this.buttonPropertyRemove.Size = new System.Drawing.Size(23, 23);
            this.buttonPropertyRemove.TabIndex = 4;
            this.buttonPropertyRemove.Click += new System.EventHandler(this.buttonPropertyRemove_Click);
            // 
            // textBoxTime
            // 
            this.textBoxTime.Location = new System.Drawing.Point(15, 40);
            this.textBoxTime.Name = "textBoxTime";
            this.textBoxTime.ReadOnly = true;
            this.textBoxTime.Size = new System.Drawing.Size(57, 20);
            this.textBoxTime.TabIndex = 1;
            this.toolTip1.SetToolTip(this.textBoxTime, "The selected time in the animation");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(75, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Property:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Time (s):";
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "");
            this.imageList2.Images.SetKeyName(2, "");
            this.imageList2.Images.SetKeyName(3, "");
            this.imageList2.Images.SetKeyName(4, "");
            this.imageList2.Images.SetKeyName(5, "");
            this.imageList2.Images.SetKeyName(6, "");
            this.imageList2.Images.SetKeyName(7, "");
            // 
            // buttonAnimationRename
            // 
            this.buttonAnimationRename.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonAnimationRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnimationRename.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonAnimationRename.Location = new System.Drawing.Point(506, 24);
            this.buttonAnimationRename.Name = "buttonAnimationRename";
            this.buttonAnimationRename.Size = new System.Drawing.Size(75, 23);
            this.buttonAnimationRename.TabIndex = 5;
            this.buttonAnimationRename.Text = "Rename";
            this.toolTip1.SetToolTip(this.buttonAnimationRename, "Rename Animation");
            this.buttonAnimationRename.Click += new System.EventHandler(this.buttonAnimationRename_Click);
            // 
            // buttonAnimationCopy
            // 
            this.buttonAnimationCopy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonAnimationCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnimationCopy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonAnimationCopy.Enabled = false;
            this.buttonAnimationCopy.Image = global::DXStudio.Properties.Resources.copy_16;
            this.buttonAnimationCopy.Location = new System.Drawing.Point(458, 24);
            this.buttonAnimationCopy.Name = "buttonAnimationCopy";
            this.buttonAnimationCopy.Size = new System.Drawing.Size(23, 23);
            this.buttonAnimationCopy.TabIndex = 3;
            this.toolTip1.SetToolTip(this.buttonAnimationCopy, "Copy Animation");
            this.buttonAnimationCopy.Click += new System.EventHandler(this.buttonAnimationCopy_Click);
            // 
            // buttonAnimationPaste
            // 
            this.buttonAnimationPaste.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonAnimationPaste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnimationPaste.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonAnimationPaste.Enabled = false;
            this.buttonAnimationPaste.Image = global::DXStudio.Properties.Resources.paste_16;
            this.buttonAnimationPaste.Location = new System.Drawing.Point(482, 24);
            this.buttonAnimationPaste.Name = "buttonAnimationPaste";
            this.buttonAnimationPaste.Size = new System.Drawing.Size(23, 23);
            this.buttonAnimationPaste.TabIndex = 4;
            this.toolTip1.SetToolTip(this.buttonAnimationPaste, "Paste Animation");
            this.buttonAnimationPaste.Click += new System.EventHandler(this.buttonAnimationPaste_Click);
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 20;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // panelEx1
            // 
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.buttonAnimationRename);
            this.panelEx1.Controls.Add(this.buttonAnimationCopy);
            this.panelEx1.Controls.Add(this.buttonAnimationPaste);
            this.panelEx1.Controls.Add(this.comboBoxAnimation);
            this.panelEx1.Controls.Add(this.groupBoxKeyframe);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.buttonAnimationAdd);
            this.panelEx1.Controls.Add(this.panelSequence);
            this.panelEx1.Controls.Add(this.buttonAnimationRemove);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 25);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(644, 311);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.dotNetBarManager1.BottomDockSite = this.dockSite4;
            this.dotNetBarManager1.EnableFullSizeDock = false;
            this.dotNetBarManager1.LeftDockSite = this.dockSite1;
            this.dotNetBarManager1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.dotNetBarManager1.ParentForm = this;
            this.dotNetBarManager1.RightDockSite = this.dockSite2;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite8;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite5;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite6;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSite7;
            this.dotNetBarManager1.TopDockSite = this.dockSite3;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite4.Location = new System.Drawing.Point(0, 336);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(644, 0);
            this.dockSite4.TabIndex = 4;
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite1.Location = new System.Drawing.Point(0, 25);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 311);
            this.dockSite1.TabIndex = 1;
            this.dockSite1.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite2.Location = new System.Drawing.Point(644, 25);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 311);
            this.dockSite2.TabIndex = 2;
            this.dockSite2.TabStop = false;
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite8.Location = new System.Drawing.Point(0, 336);
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.Size = new System.Drawing.Size(644, 0);
            this.dockSite8.TabIndex = 8;
            this.dockSite8.TabStop = false;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite5.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite5.Location = new System.Drawing.Point(0, 25);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new System.Drawing.Size(0, 311);
            this.dockSite5.TabIndex = 5;
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite6.Location = new System.Drawing.Point(644, 25);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new System.Drawing.Size(0, 311);
            this.dockSite6.TabIndex = 6;
            this.dockSite6.TabStop = false;
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite7.Controls.Add(this.bar1);
            this.dockSite7.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite7.Location = new System.Drawing.Point(0, 0);
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.Size = new System.Drawing.Size(644, 25);
            this.dockSite7.TabIndex = 7;
            this.dockSite7.TabStop = false;
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "DotNetBar Bar (bar1)";
            this.bar1.AccessibleName = "DotNetBar Bar";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1,
            this.buttonItem2,
            this.buttonItem3});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.MenuBar = true;
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(644, 24);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemClose});
            this.buttonItem1.Text = "&File";
            // 
            // buttonItemClose
            // 
            this.buttonItemClose.Image = global::DXStudio.Properties.Resources.close_24;
            this.buttonItemClose.Name = "buttonItemClose";
            this.buttonItemClose.Text = "&Close";
            this.buttonItemClose.Click += new System.EventHandler(this.buttonItemClose_Click);
            // 
            // buttonItem2
            // 
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem5});
            this.buttonItem2.Text = "&Edit";
            // 
            // buttonItem5
            // 
            this.buttonItem5.Image = global::DXStudio.Properties.Resources.close2_24;
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem8,
            this.buttonItem9,
            this.buttonItem7});
            this.buttonItem5.Text = "&Remove";
            // 
            // buttonItem8
            // 
            this.buttonItem8.Name = "buttonItem8";
            this.buttonItem8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemRemoveEveryAll,
            this.buttonItemRemoveEveryPos,
            this.buttonItemRemoveEveryRot,
            this.buttonItemRemoveEveryScale});
            this.buttonItem8.Text = "Every Animation";
            // 
            // buttonItemRemoveEveryAll
            // 
            this.buttonItemRemoveEveryAll.Name = "buttonItemRemoveEveryAll";
            this.buttonItemRemoveEveryAll.Text = "All Keys";
            this.buttonItemRemoveEveryAll.Click += new System.EventHandler(this.buttonItemRemoveEveryAll_Click);
            // 
            // buttonItemRemoveEveryPos
            // 
            this.buttonItemRemoveEveryPos.Name = "buttonItemRemoveEveryPos";
            this.buttonItemRemoveEveryPos.Text = "All Position Keys";
            this.buttonItemRemoveEveryPos.Click += new System.EventHandler(this.buttonItemRemoveEveryPos_Click);
            // 
            // buttonItemRemoveEveryRot
            // 
            this.buttonItemRemoveEveryRot.Name = "buttonItemRemoveEveryRot";
            this.buttonItemRemoveEveryRot.Text = "All Rotation Keys";
            this.buttonItemRemoveEveryRot.Click += new System.EventHandler(this.buttonItemRemoveEveryRot_Click);
            // 
            // buttonItemRemoveEveryScale
            // 
            this.buttonItemRemoveEveryScale.Name = "buttonItemRemoveEveryScale";
            this.buttonItemRemoveEveryScale.Text = "All Scale Keys";
            this.buttonItemRemoveEveryScale.Click += new System.EventHandler(this.buttonItemRemoveEveryScale_Click);
            // 
            // buttonItem9
            // 
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemRemoveThisAll,
            this.buttonItemRemoveThisPos,
            this.buttonItemRemoveThisRot,
            this.buttonItemRemoveThisScale});
            this.buttonItem9.Text = "This Animation";
            // 
            // buttonItemRemoveThisAll
            // 
            this.buttonItemRemoveThisAll.Name = "buttonItemRemoveThisAll";
            this.buttonItemRemoveThisAll.Text = "All Keys";
            this.buttonItemRemoveThisAll.Click += new System.EventHandler(this.buttonItemRemoveThisAll_Click);
            // 
            // buttonItemRemoveThisPos
            // 
            this.buttonItemRemoveThisPos.Name = "buttonItemRemoveThisPos";
            this.buttonItemRemoveThisPos.Text = "All Position Keys";
            this.buttonItemRemoveThisPos.Click += new System.EventHandler(this.buttonItemRemoveThisPos_Click);
            // 
            // buttonItemRemoveThisRot
            // 
            this.buttonItemRemoveThisRot.Name = "buttonItemRemoveThisRot";
            this.buttonItemRemoveThisRot.Text = "All Rotation Keys";
            this.buttonItemRemoveThisRot.Click += new System.EventHandler(this.buttonItemRemoveThisRot_Click);
            // 
            // buttonItemRemoveThisScale
            // 
            this.buttonItemRemoveThisScale.Name = "buttonItemRemoveThisScale";
            this.buttonItemRemoveThisScale.Text = "All Scale Keys";
            this.buttonItemRemoveThisScale.Click += new System.EventHandler(this.buttonItemRemoveThisScale_Click);
            // 
            // buttonItem7
            // 
            this.buttonItem7.Name = "buttonItem7";
            this.buttonItem7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemRemoveGroupAll,
            this.buttonItemRemoveGroupPos,
            this.buttonItemRemoveGroupRot,
            this.buttonItemRemoveGroupScale});
            this.buttonItem7.Text = "This Group Animation";
            // 
            // buttonItemRemoveGroupAll
            // 
            this.buttonItemRemoveGroupAll.Name = "buttonItemRemoveGroupAll";
            this.buttonItemRemoveGroupAll.Text = "All Keys";
            this.buttonItemRemoveGroupAll.Click += new System.EventHandler(this.buttonItemRemoveGroupAll_Click);
            // 
            // buttonItemRemoveGroupPos
            // 
            this.buttonItemRemoveGroupPos.Name = "buttonItemRemoveGroupPos";
            this.buttonItemRemoveGroupPos.Text = "All Position Keys";
            this.buttonItemRemoveGroupPos.Click += new System.EventHandler(this.buttonItemRemoveGroupPos_Click);
            // 
            // buttonItemRemoveGroupRot
            // 
            this.buttonItemRemoveGroupRot.Name = "buttonItemRemoveGroupRot";
            this.buttonItemRemoveGroupRot.Text = "All Rotation Keys";
            this.buttonItemRemoveGroupRot.Click += new System.EventHandler(this.buttonItemRemoveGroupRot_Click);
            // 
            // buttonItemRemoveGroupScale
            // 
            this.buttonItemRemoveGroupScale.Name = "buttonItemRemoveGroupScale";
            this.buttonItemRemoveGroupScale.Text = "All Scale Keys";
            this.buttonItemRemoveGroupScale.Click += new System.EventHandler(this.buttonItemRemoveGroupScale_Click);
            // 
            // buttonItem3
            // 
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemCopyAnimRelative,
            this.buttonItemPasteAnimRelative,
            this.buttonItemDefaultPoseView,
            this.buttonItemDefaultPoseCapture,
            this.buttonItemInvertRotations,
            this.buttonItemSplit});
            this.buttonItem3.Text = "&Tools";
            // 
            // buttonItemCopyAnimRelative
            // 
            this.buttonItemCopyAnimRelative.Image = global::DXStudio.Properties.Resources.copy_24;
            this.buttonItemCopyAnimRelative.Name = "buttonItemCopyAnimRelative";
            this.buttonItemCopyAnimRelative.Text = "&Copy Relative Animation";
            this.buttonItemCopyAnimRelative.Visible = false;
            this.buttonItemCopyAnimRelative.Click += new System.EventHandler(this.buttonItemCopyAnimRelative_Click);
            // 
            // buttonItemPasteAnimRelative
            // 
            this.buttonItemPasteAnimRelative.Image = global::DXStudio.Properties.Resources.paste_24;
            this.buttonItemPasteAnimRelative.Name = "buttonItemPasteAnimRelative";
            this.buttonItemPasteAnimRelative.Text = "&Paste Relative Animation";
            this.buttonItemPasteAnimRelative.Visible = false;
            this.buttonItemPasteAnimRelative.Click += new System.EventHandler(this.buttonItemPasteAnimRelative_Click);
            // 
            // buttonItemDefaultPoseView
            // 
            this.buttonItemDefaultPoseView.BeginGroup = true;
            this.buttonItemDefaultPoseView.Name = "buttonItemDefaultPoseView";
            this.buttonItemDefaultPoseView.Text = "&View Default Pose";
            this.buttonItemDefaultPoseView.Click += new System.EventHandler(this.buttonItemDefaultPoseView_Click);
            // 
            // buttonItemDefaultPoseCapture
            // 
            this.buttonItemDefaultPoseCapture.Name = "buttonItemDefaultPoseCapture";
            this.buttonItemDefaultPoseCapture.Text = "&Capture Default Pose";
            this.buttonItemDefaultPoseCapture.Click += new System.EventHandler(this.buttonItemDefaultPoseCapture_Click);
            // 
            // buttonItemInvertRotations
            // 
            this.buttonItemInvertRotations.BeginGroup = true;
            this.buttonItemInvertRotations.Name = "buttonItemInvertRotations";
            this.buttonItemInvertRotations.Text = "&Invert Rotations";
            this.buttonItemInvertRotations.Click += new System.EventHandler(this.buttonItemInvertRotations_Click);
            // 
            // buttonItemSplit
            // 
            this.buttonItemSplit.BeginGroup = true;
            this.buttonItemSplit.Name = "buttonItemSplit";
            this.buttonItemSplit.Text = "Split...";
            this.buttonItemSplit.Visible = false;
            this.buttonItemSplit.Click += new System.EventHandler(this.buttonItemSplit_Click);
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.Location = new System.Drawing.Point(0, 25);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(644, 0);
            this.dockSite3.TabIndex = 3;
            this.dockSite3.TabStop = false;
            // 
            // EditAnimationsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(644, 336);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximumSize = new System.Drawing.Size(1600, 370);
            this.MinimumSize = new System.Drawing.Size(366, 370);
            this.Name = "EditAnimationsForm";
            this.ShowInTaskbar = false;
            this.Text = "Edit Animations - 'skeleton'";
            this.Load += new System.EventHandler(this.EditAnimations_Load);
            this.Closed += new System.EventHandler(this.EditAnimations_Closed);
            this.Activated += new System.EventHandler(this.EditAnimations_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.EditAnimations_Closing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditAnimations_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.EditAnimations_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditAnimations_KeyDown);
            this.panelSequence.ResumeLayout(false);
            this.panelSequence.PerformLayout();
            this.groupBoxKeyframe.ResumeLayout(false);
            this.groupBoxKeyframe.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.dockSite7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

    }
}
