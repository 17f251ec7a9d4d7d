/*
 * A tool window that shows and edits the position, rotation, scale and origin of the objects
 * selected in a linked 2D scene editor. Link must run before anything else, since RefreshData and
 * every Commit method dereference se. RefreshData reads each selected object's keyframe node from
 * the document XML into the entry controls and enables fields by object type. Each control's
 * changed event calls a Commit method that writes the control value back into the keyframe node of
 * every selected object. The shared systemchanging flag makes the Commit methods return at once
 * while RefreshData is filling the controls or another commit is writing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DXStudio.Gadgets;
using DXStudio.Own3D;
using System.Xml;
namespace DXStudio.Instruments {
/// <summary>
/// Transform position, rotation, scale, etc.
/// </summary>
public class PRS2DControl : System.Windows.Forms.Form {
	/// <summary>
	/// The linked scene editor. It is null until Link is called.
	/// </summary>
	public SceneEdit2DForm se;
	/// <summary>
	/// True while RefreshData or a Commit method runs. Any change event raised by programmatic
	/// control updates then reaches a Commit method that returns without writing to the document.
	/// </summary>
	private bool systemchanging;
	private System.ComponentModel.IContainer components;
	private DXStudio.Gadgets.Vector2EntryControl vector2EntryOrigin;
	private DXStudio.Gadgets.GroupPanel groupBoxRotation;
	private DXStudio.Gadgets.AngleEntryControl angleEntryRotation;
	private DXStudio.Gadgets.Vector2EntryControl vector2EntryPosition;
	private DXStudio.Gadgets.Vector2EntryControl vector2EntryScale;
	private DXStudio.Gadgets.XPPanel xpPanel1;
	/// <summary>
	/// Width and height of the object definition, used by SetOriginCentre. RefreshData resets it to
	/// (0,0) and only its default branch sets it from a definition.
	/// </summary>
	private Own3D.Vector2 sz = new Vector2(0, 0);

	public PRS2DControl()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Loads every selected object in turn into the same controls, so the last selected object that
	/// has a keyframe node decides what the panel shows and which fields are enabled. sz is reset
	/// here and is set again only by default-type objects, so SetOriginCentre sees the size of the
	/// last such object.
	/// </summary>
	public void RefreshData()
	{
		systemchanging = true;
		sz = new DXStudio.Own3D.Vector2(0, 0);
		bool anyMeshes = false;
		for (int i=0; i<se.Som.Selection.Count; i++) {
			ObjectInfo oi = se.SceneWorld.SelectionInfo (i);
			if (oi != null) {
				// Finds the object element, anywhere below the package root, whose id attribute
				// equals the selection entry's id.
				XmlNode sceneNode = DXStudio.XmlRW.FastGetNode(se.MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");
				// Unlike the Commit methods, this passes false. Objects for which it returns null
				// are skipped and do not count toward anyMeshes.
				XmlNode n = se.sceneworld.EditKeyframeNode (sceneNode, false);
				if (n != null) {
					// Starting values for the reads below: a scale of (1,1) and zero for
					// everything else.
					float px = 0;
					float py = 0;
					float sx = 1;
					float sy = 1;
					float ox = 0;
					float oy = 0;
					float rot = 0;

					DXStudio.XmlRW.GetVector2Property(n, "position", ref px, ref py);
					DXStudio.XmlRW.GetVector2Property(n, "scale", ref sx, ref sy);
					DXStudio.XmlRW.GetVector2Property(n, "origin", ref ox, ref oy);
					DXStudio.XmlRW.GetFloatProperty(n, "rotation", ref rot);

					vector2EntryPosition.Value = new Vector2(px, py);

					// The type is compared in lower case, so "Text" and "text" pick the same
					// branch. Only the default branch enables origin editing and records a
					// definition size. "groupfolder" disables every field and shows a scale of
					// (1,1).
					switch (oi.type.ToLower()) {
						case "effectplane":
							{
								vector2EntryPosition.Enabled = true;
								vector2EntryScale.Enabled = true;
								vector2EntryScale.Value = new Vector2(sx, sy);
								vector2EntryOrigin.Enabled = false;
								vector2EntryOrigin.Value = new Vector2(0, 0);
								angleEntryRotation.Enabled = false;
								angleEntryRotation.Angle = 0;
								break;
							}
						case "text":
						case "list":
						case "label":
							{
								vector2EntryPosition.Enabled = true;
								vector2EntryScale.Enabled = true;
								vector2EntryScale.Value = new Vector2(sx, sy);
								vector2EntryOrigin.Enabled = false;
								vector2EntryOrigin.Value = new Vector2(0, 0);
								angleEntryRotation.Enabled = true;
								angleEntryRotation.Angle = rot;
								break;
					}
						case "control":
							{
								vector2EntryPosition.Enabled = true;
								vector2EntryScale.Enabled = true;
								vector2EntryScale.Value = new Vector2(sx, sy);
								vector2EntryOrigin.Enabled = false;
								vector2EntryOrigin.Value = new Vector2(0, 0);
								angleEntryRotation.Enabled = false;
								angleEntryRotation.Angle = 0;
								break;
							}
						case "group":
							{
								vector2EntryPosition.Enabled = true;
								vector2EntryOrigin.Enabled = false;
								vector2EntryOrigin.Value = new Vector2(0, 0);
								angleEntryRotation.Enabled = true;
								angleEntryRotation.Angle = rot;
								vector2EntryScale.Enabled = true;
								vector2EntryScale.Value = new Vector2(sx, sy);
								break;
							}
					case "groupfolder":
							{
								vector2EntryPosition.Enabled = false;
								vector2EntryOrigin.Enabled = false;
								vector2EntryOrigin.Value = new Vector2(0, 0);
								angleEntryRotation.Enabled = false;
								angleEntryRotation.Angle = 0;
								vector2EntryScale.Enabled = false;
								vector2EntryScale.Value = new Vector2(1, 1);
								break;
							}
						default:
							{
								vector2EntryPosition.Enabled = true;
								// Looks up the definition for this type so its width and height
								// can feed SetOriginCentre. With no definition, sz stays (0,0).
								ObjectDef2D odef = se.sceneworld.FindObjectDef(oi.type.ToLower());
								if (odef != null) {
									sz = new DXStudio.Own3D.Vector2((float)odef.Width, (float)odef.Height);
								} else {
									sz = new DXStudio.Own3D.Vector2(0, 0);
								}
								vector2EntryScale.Enabled = true;
								vector2EntryScale.Value = new Vector2(sx, sy);
								vector2EntryOrigin.Enabled = true;
								vector2EntryOrigin.Value = new Vector2(ox, oy);
								angleEntryRotation.Enabled = true;
								angleEntryRotation.Angle = rot;
								break;
							}
					}
					// Set once at least one selected object had a keyframe node. With an empty
					// selection, all four groups below are hidden.
					anyMeshes = true;
				}
			}
		}
		// The visibility changes are wrapped in SuspendLayout and ResumeLayout so the top-docked
		// groups are laid out again only once.
		this.SuspendLayout ();
		vector2EntryPosition.Visible = anyMeshes;
		vector2EntryScale.Visible = anyMeshes;
		vector2EntryOrigin.Visible = anyMeshes;
		groupBoxRotation.Visible = anyMeshes;
		this.ResumeLayout ();
		systemchanging = false;
	}

	/// <summary>
	/// Writes the position entry into the position keyframe of every selected object. With final
	/// true, se.ChangedDoc is called with an edit name; otherwise only se.sceneworld.Changed is
	/// called. Every caller in this file passes true.
	/// </summary>
	public void CommitPosition(bool final)
	{
		if (systemchanging) return;
		systemchanging = true;
		for (int i=0; i<se.Som.Selection.Count; i++) {
			ObjectInfo oi = se.sceneworld.SelectionInfo (0);
			oi = se.SceneWorld.SelectionInfo (i);
			if (oi != null) {
				XmlNode sceneNode = DXStudio.XmlRW.FastGetNode (se.MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");
				XmlNode ckn = se.SceneWorld.EditKeyframeNode (sceneNode, true, "position");
				Vector2 oldPos = new Vector2 (0, 0);
				// The stored position is read so that a one-component edit keeps each object's
				// other component.
				DXStudio.XmlRW.GetVector2Property (ckn, "position", ref oldPos);
				Vector2 newPos;
				// If only X or only Y was edited, only that component is replaced. For example,
				// with objects at (10,20) and (30,40), typing X=5 gives (5,20) and (5,40). Any
				// other index copies both components from the control.
				if (vector2EntryPosition.LastChangeElementIndex == 0) {
					// just changed X
					newPos.X = vector2EntryPosition.Value.X;
					newPos.Y = oldPos.Y;
				} else if (vector2EntryPosition.LastChangeElementIndex == 1) {
					// just changed Y
					newPos.X = oldPos.X;
					newPos.Y = vector2EntryPosition.Value.Y;
				} else {
					// everything has changed
					newPos = vector2EntryPosition.Value;
				}
				DXStudio.XmlRW.SetVector2Property (ckn, "position", newPos);
			}
		}
		// The flag is cleared before the notification below, so whatever that notification
		// triggers runs with the flag clear.
		systemchanging = false;
		if (final) {
			se.ChangedDoc ("Edit Position");
		} else {
			se.sceneworld.Changed ();
		}
	}

	/// <summary>
	/// Same flow as CommitPosition. Rotation is a single float, so every selected object receives
	/// the same angle and nothing is merged per component.
	/// </summary>
	public void CommitRotation(bool final)
	{
		if (systemchanging) return;
		systemchanging = true;
		for (int i=0; i<se.Som.Selection.Count; i++) {
			ObjectInfo oi = se.sceneworld.SelectionInfo (0);
			oi = se.SceneWorld.SelectionInfo (i);
			if (oi != null) {
				XmlNode sceneNode = DXStudio.XmlRW.FastGetNode (se.MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");
				XmlNode ckn = se.SceneWorld.EditKeyframeNode (sceneNode, true, "rotation");
				DXStudio.XmlRW.SetFloatProperty (ckn, "rotation", angleEntryRotation.Angle);
			}
		}
		systemchanging = false;
		if (final) {
			se.ChangedDoc ("Edit Rotation");
		} else {
			se.sceneworld.Changed ();
		}
	}

	/// <summary>
	/// Same per-component merge as CommitPosition. The stored scale defaults to (1,1) when it is
	/// read.
	/// </summary>
	public void CommitScale (bool final)
	{
		if (systemchanging) return;
		systemchanging = true;
		for (int i=0; i<se.Som.Selection.Count; i++) {
			ObjectInfo oi = se.sceneworld.SelectionInfo (0);
			oi = se.SceneWorld.SelectionInfo (i);
			if (oi != null) {
				XmlNode sceneNode = DXStudio.XmlRW.FastGetNode (se.MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");
				XmlNode ckn = se.SceneWorld.EditKeyframeNode (sceneNode, true, "scale");
				Vector2 old = new Vector2 (1, 1);
				DXStudio.XmlRW.GetVector2Property (ckn, "scale", ref old);
				Vector2 news;
				if (vector2EntryScale.LastChangeElementIndex == 0) {
					// just changed X
					news.X = vector2EntryScale.Value.X;
					news.Y = old.Y;
				} else if (vector2EntryScale.LastChangeElementIndex == 1) {
					// just changed Y
					news.X = old.X;
					news.Y = vector2EntryScale.Value.Y;
				} else {
					// everything has changed
					news = vector2EntryScale.Value;
				}
				DXStudio.XmlRW.SetVector2Property (ckn, "scale", news);
			}
		}
		systemchanging = false;
		if (final) {
			se.ChangedDoc ("Edit Scale");
		} else {
			se.sceneworld.Changed ();
		}
	}

	/// <summary>
	/// Same per-component merge as CommitPosition, applied to the origin keyframe.
	/// </summary>
	public void CommitOrigin (bool final)
	{
		if (systemchanging) return;
		systemchanging = true;
		for (int i=0; i<se.Som.Selection.Count; i++) {
			ObjectInfo oi = se.sceneworld.SelectionInfo (0);
			oi = se.SceneWorld.SelectionInfo (i);
			if (oi != null) {
				XmlNode sceneNode = DXStudio.XmlRW.FastGetNode (se.MemPack.Root, "descendant::object[attribute::id=\"" + oi.id + "\"]");
				XmlNode ckn = se.SceneWorld.EditKeyframeNode (sceneNode, true, "origin");
				Vector2 old = new Vector2 (0, 0);
				DXStudio.XmlRW.GetVector2Property (ckn, "origin", ref old);
				Vector2 news;
				if (vector2EntryOrigin.LastChangeElementIndex == 0) {
					// just changed X
					news.X = vector2EntryOrigin.Value.X;
					news.Y = old.Y;
				} else if (vector2EntryOrigin.LastChangeElementIndex == 1) {
					// just changed Y
					news.X = old.X;
					news.Y = vector2EntryOrigin.Value.Y;
				} else {
					// everything has changed
					news = vector2EntryOrigin.Value;
				}
				DXStudio.XmlRW.SetVector2Property (ckn, "origin", news);
			}
		}
		systemchanging = false;
		if (final) {
			se.ChangedDoc ("Edit Origin");
		} else {
			se.sceneworld.Changed ();
		}
	}

	/// <summary>
	/// Set the origin to the mesh's aabb TOP-LEFT.
	/// </summary>
	public void SetOriginTopLeft ()
	{
		// RefreshData runs first, so the controls match the selection and the flag is clear again.
		// FireChangedEvent then reaches vector2EntryOrigin_ValueChanged, which calls
		// CommitOrigin(true) and writes the new origin.
		RefreshData();
		vector2EntryOrigin.Value = new Vector2 (0, 0);
		vector2EntryOrigin.FireChangedEvent ();
	}

	/// <summary>
	/// Set the origin to the mesh's aabb CENTRE.
	/// </summary>
	public void SetOriginCentre ()
	{
		RefreshData();
		// Uses the sz recorded by RefreshData. A 64×32 definition gives an origin of (32,16). If
		// no default-type object was selected, sz is (0,0) and the result matches
		// SetOriginTopLeft.
		vector2EntryOrigin.Value = new Vector2 (sz.X / 2, sz.Y / 2);
		vector2EntryOrigin.FireChangedEvent ();
	}

	/// <summary>
	/// All four changed handlers commit with final set to true. The changing handlers below are
	/// empty, so intermediate changes write nothing.
	/// </summary>
	private void vector2EntryPosition_ValueChanged(object sender, System.EventArgs e) {
		CommitPosition (true);
	}

	private void vector2EntryScale_ValueChanged(object sender, System.EventArgs e) {
		CommitScale (true);
	}

	private void angleEntryRotation_AngleChanged(object sender, System.EventArgs e) {
		CommitRotation (true);
	}

	private void vector2EntryOrigin_ValueChanged(object sender, System.EventArgs e) {
		CommitOrigin (true);
	}

	private void angleEntryRotation_AngleChanging(object sender, System.EventArgs e) {

	}

	private void vector2EntryScale_ValueChanging(object sender, System.EventArgs e) {

	}

	private void vector2EntryOrigin_ValueChanging(object sender, System.EventArgs e) {

	}

	private void vector2EntryPosition_ValueChanging(object sender, System.EventArgs e) {

	}

	/// <summary>
	/// Must be called before RefreshData or any commit, since those use se without a null check.
	/// </summary>
	public void Link (SceneEdit2DForm se)
	{
		this.se = se;
	}

	private void PRS2DControl_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
		// A close by the user only hides the window, so the same instance can be shown again.
		// Other close reasons proceed normally.
		if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing) {
			this.Hide ();
			e.Cancel = true;
		}
	}

	private void PRS2DControl_Load(object sender, System.EventArgs e) {

	}

	private void PRS2DControl_VisibleChanged(object sender, System.EventArgs e) {

	}

	private void vector2EntryPosition_Load(object sender, System.EventArgs e) {

	}

	private void vector2EntryOrigin_Load(object sender, System.EventArgs e) {

	}

	/// <summary>
	/// Clean up any resources being used.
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
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
        DXStudio.Own3D.Vector2 vector3 = new DXStudio.Own3D.Vector2();
        DXStudio.Own3D.Vector2 vector2 = new DXStudio.Own3D.Vector2();
        DXStudio.Own3D.Vector2 vector1 = new DXStudio.Own3D.Vector2();
        this.xpPanel1 = new DXStudio.Gadgets.XPPanel();
        this.vector2EntryOrigin = new DXStudio.Gadgets.Vector2EntryControl();
        this.vector2EntryScale = new DXStudio.Gadgets.Vector2EntryControl();
        this.groupBoxRotation = new DXStudio.Gadgets.GroupPanel();
        this.angleEntryRotation = new DXStudio.Gadgets.AngleEntryControl();
        this.vector2EntryPosition = new DXStudio.Gadgets.Vector2EntryControl();
        this.xpPanel1.SuspendLayout();
        this.groupBoxRotation.SuspendLayout();
        this.SuspendLayout();
        // 
        // xpPanel1
        // 
        this.xpPanel1.Controls.Add(this.vector2EntryOrigin);
        this.xpPanel1.Controls.Add(this.vector2EntryScale);
        this.xpPanel1.Controls.Add(this.groupBoxRotation);
        this.xpPanel1.Controls.Add(this.vector2EntryPosition);
        this.xpPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.xpPanel1.Location = new System.Drawing.Point(0, 0);
        this.xpPanel1.Name = "xpPanel1";
        this.xpPanel1.Size = new System.Drawing.Size(130, 290);
        this.xpPanel1.TabIndex = 82;
        // 
        // vector2EntryOrigin
        // 
        this.vector2EntryOrigin.BackColor = System.Drawing.Color.Transparent;
        this.vector2EntryOrigin.DecimalPlaces = 3;
        this.vector2EntryOrigin.DefaultValueX = 0F;
        this.vector2EntryOrigin.DefaultValueY = 0F;
        this.vector2EntryOrigin.Dock = System.Windows.Forms.DockStyle.Top;
        this.vector2EntryOrigin.IgnoreDecimalPlaces = 3;
        this.vector2EntryOrigin.Location = new System.Drawing.Point(0, 216);
        this.vector2EntryOrigin.Name = "vector2EntryOrigin";
        this.vector2EntryOrigin.Padding = new System.Windows.Forms.Padding(1);
        this.vector2EntryOrigin.Size = new System.Drawing.Size(130, 72);
        this.vector2EntryOrigin.TabIndex = 4;
        this.vector2EntryOrigin.Title = "Origin";
        this.vector2EntryOrigin.UseChanging = true;
        this.vector2EntryOrigin.Value = vector3;
        this.vector2EntryOrigin.Load += new System.EventHandler(this.vector2EntryOrigin_Load);
        this.vector2EntryOrigin.ValueChanging += new System.EventHandler(this.vector2EntryOrigin_ValueChanging);
        this.vector2EntryOrigin.ValueChanged += new System.EventHandler(this.vector2EntryOrigin_ValueChanged);
        // 
        // vector2EntryScale
        // 
        this.vector2EntryScale.BackColor = System.Drawing.Color.Transparent;
        this.vector2EntryScale.DecimalPlaces = 3;
        this.vector2EntryScale.DefaultValueX = 1F;
        this.vector2EntryScale.DefaultValueY = 1F;
        this.vector2EntryScale.Dock = System.Windows.Forms.DockStyle.Top;
        this.vector2EntryScale.IgnoreDecimalPlaces = 1;
        this.vector2EntryScale.Location = new System.Drawing.Point(0, 144);
        this.vector2EntryScale.Name = "vector2EntryScale";
        this.vector2EntryScale.Padding = new System.Windows.Forms.Padding(1);
        this.vector2EntryScale.Size = new System.Drawing.Size(130, 72);
        this.vector2EntryScale.TabIndex = 3;
        this.vector2EntryScale.Title = "Scale";
        this.vector2EntryScale.UseChanging = true;
        this.vector2EntryScale.Value = vector2;
        this.vector2EntryScale.ValueChanging += new System.EventHandler(this.vector2EntryScale_ValueChanging);
        this.vector2EntryScale.ValueChanged += new System.EventHandler(this.vector2EntryScale_ValueChanged);
        // 
        // groupBoxRotation
        // 
        this.groupBoxRotation.BackColor = System.Drawing.Color.Transparent;
        this.groupBoxRotation.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(157)), ((System.Byte)(185)));
        this.groupBoxRotation.BorderTextColor = System.Drawing.Color.FromArgb(((System.Byte)(44)), ((System.Byte)(55)), ((System.Byte)(92)));
        this.groupBoxRotation.Controls.Add(this.angleEntryRotation);
        this.groupBoxRotation.Dock = System.Windows.Forms.DockStyle.Top;
        this.groupBoxRotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.groupBoxRotation.Location = new System.Drawing.Point(0, 72);
        this.groupBoxRotation.Name = "groupBoxRotation";
        this.groupBoxRotation.Size = new System.Drawing.Size(130, 72);
        this.groupBoxRotation.TabIndex = 2;
        this.groupBoxRotation.TabStop = false;
        this.groupBoxRotation.Text = "Rotation";
        // 
        // angleEntryRotation
        // 
        this.angleEntryRotation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
        this.angleEntryRotation.Angle = 0F;
        this.angleEntryRotation.BackColor = System.Drawing.Color.Transparent;
        this.angleEntryRotation.Location = new System.Drawing.Point(8, 16);
        this.angleEntryRotation.Name = "angleEntryRotation";
        this.angleEntryRotation.Size = new System.Drawing.Size(114, 48);
        this.angleEntryRotation.TabIndex = 5;
        this.angleEntryRotation.UseChanging = true;
        this.angleEntryRotation.AngleChanged += new System.EventHandler(this.angleEntryRotation_AngleChanged);
        this.angleEntryRotation.AngleChanging += new System.EventHandler(this.angleEntryRotation_AngleChanging);
        // 
        // vector2EntryPosition
        // 
        this.vector2EntryPosition.BackColor = System.Drawing.Color.Transparent;
        this.vector2EntryPosition.DecimalPlaces = 3;
        this.vector2EntryPosition.DefaultValueX = 0F;
        this.vector2EntryPosition.DefaultValueY = 0F;
        this.vector2EntryPosition.Dock = System.Windows.Forms.DockStyle.Top;
        this.vector2EntryPosition.IgnoreDecimalPlaces = 3;
        this.vector2EntryPosition.Location = new System.Drawing.Point(0, 0);
        this.vector2EntryPosition.Name = "vector2EntryPosition";
        this.vector2EntryPosition.Padding = new System.Windows.Forms.Padding(1);
        this.vector2EntryPosition.Size = new System.Drawing.Size(130, 72);
        this.vector2EntryPosition.TabIndex = 1;
        this.vector2EntryPosition.Title = "Position";
        this.vector2EntryPosition.UseChanging = true;
        this.vector2EntryPosition.Value = vector1;
        this.vector2EntryPosition.Load += new System.EventHandler(this.vector2EntryPosition_Load);
        this.vector2EntryPosition.ValueChanging += new System.EventHandler(this.vector2EntryPosition_ValueChanging);
        this.vector2EntryPosition.ValueChanged += new System.EventHandler(this.vector2EntryPosition_ValueChanged);
        // 
        // PRS2DControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(130, 290);
        this.Controls.Add(this.xpPanel1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PRS2DControl";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.Text = "Edit PRS";
        this.Load += new System.EventHandler(this.PRS2DControl_Load);
        this.VisibleChanged += new System.EventHandler(this.PRS2DControl_VisibleChanged);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PRS2DControl_FormClosing);
        this.xpPanel1.ResumeLayout(false);
        this.groupBoxRotation.ResumeLayout(false);
        this.ResumeLayout(false);
}
	#endregion

}

}
