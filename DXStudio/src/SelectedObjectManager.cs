using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace DXStudio
{
    /// <summary>
    /// holds selected objects
    /// </summary>
    public sealed class SelectedObjectManager
    {
        /// <summary>
        /// While true, the selection-changing methods leave the selection untouched, and
        /// SelectionSet also flashes the lock on the scene. Hold clears this flag and Fetch
        /// restores it.
        /// </summary>
        public bool LockSelection;

        WorldBase world;
        public SceneEditBaseForm Scene
        {
            get
            {
                if (world != null)
                {
                    return world.se;
                }
                return null;
            }
        }

        List<SelectedObjectInfo> lastHold;
        bool holdLockSelection;
        /// <summary>
        /// Stays null until Selection is first read or set. CommitState uses this field directly,
        /// so it sees that null state.
        /// </summary>
        List<SelectedObjectInfo> selectedObjects;
        /// <summary>
        /// Selected objects
        /// </summary>
        public List<SelectedObjectInfo> Selection
        {
            get
            {
                if (selectedObjects == null)
                {
                    selectedObjects = new List<SelectedObjectInfo>();
                }
                return selectedObjects;
            }
            set
            {
                // Stores a clone, so later edits to the caller's list do not reach the selection.
                // The scene is then told the selection changed.
                selectedObjects = (List<SelectedObjectInfo>)Utils.Clone(value);
                SelChanged();
            }
        }

        UndoBuffer undoBuffer = new UndoBuffer();

        public SelectedObjectManager(WorldBase world)
        {
            this.world = world;
        }
        //== Hold/Fetch = temporary.
        public List<SelectedObjectInfo> Hold()
        {
            // The snapshot is a clone, so changes made between Hold and Fetch do not alter it. The
            // lock is remembered and released so those temporary changes are allowed.
            lastHold = (List<SelectedObjectInfo>)Utils.Clone(Selection);
            holdLockSelection = LockSelection;
            LockSelection = false;
            return lastHold;
        }

        public void Fetch(List<SelectedObjectInfo> sel)
        {
            // The lock state comes back even when sel is null. A null list leaves the current
            // selection as it is. No change notice is sent to the scene.
            LockSelection = holdLockSelection;
            if (sel != null)
            {
                selectedObjects = (List<SelectedObjectInfo>)Utils.Clone(sel);
            }
        }

        public void Fetch()
        {
            Fetch(lastHold);
        }

        //== Save/Load (in edit format).
        public byte[] Save()
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter =
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                formatter.Serialize(ms, Selection);
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                return ms.ToArray();
            }
        }

        public void Load(byte[] state)
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter =
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(state))
            {
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                // Replaces the selection without notifying the scene and without recording an undo
                // state.
                selectedObjects = (List<SelectedObjectInfo>)formatter.Deserialize(ms);
            }
        }
        public void CommitState()
        {
            if (selectedObjects != null)
            {
                // Nothing is recorded while the field is still null.
                undoBuffer.AddState("Selection", selectedObjects, true);
            }
        }

        //== undo/redo (does not affect Save/Load).
        public void Undo()
        {
            // Undo and Redo do nothing when no state is available, and neither sends a change
            // notice.
            if (undoBuffer.UndoAvailable)
            {
                selectedObjects = (List<SelectedObjectInfo>)undoBuffer.Undo();
            }
        }

        public void Redo()
        {
            if (undoBuffer.RedoAvailable)
            {
                selectedObjects = (List<SelectedObjectInfo>)undoBuffer.Redo();
            }
        }


        /// <summary>
        /// Set one specific object as the current selection.
        /// </summary>
        /// <param name="id">Object id to set.</param>
        public void SelectionSet(string id)
        {
            SelectionSet(id, false);
        }

        /// <summary>
        /// Set one specific object as the current selection.
        /// </summary>
        /// <param name="id">Object id to set.</param>
        /// <param name="onlyifparentopen">IF TRUE, replace combined object with parent ID - if parent not open.</param>
        public void SelectionSet(string id, bool onlyifparentopen)
        {
            if (LockSelection)
            {
                Scene.FlashLock();
                return;
            }
            // An empty id clears the selection instead of selecting nothing.
            if (id.Length == 0)
            {
                SelectionClear();
                return;
            }
            if (onlyifparentopen)
            {
                //== Try to get parent, in case we are combined and had an indirect selection.
                string pid = string.Empty;
                bool isopen = false;
                // Scene must be a SceneEdit3DForm or a SceneEdit2DForm here, because the casts
                // require it.
                if (Scene.GetType() == typeof(SceneEdit3DForm))
                {
                    ((SceneEdit3DForm)Scene).sceneObjects1.GetParentOpen(id, out pid, out isopen);
                }
                else
                {
                    ((SceneEdit2DForm)Scene).sceneObjects1.GetParentOpen(id, out pid, out isopen);
                }
                // When the parent is not open, the part of the combined object is replaced by its
                // parent id, so the whole combined object gets selected.
                if (!isopen)
                {
                    id = pid;
                }
            }
            if (Selection != null)
            {
                // The reset is skipped when the selection already holds only this id, so
                // reselecting the same object changes nothing.
                if (selectedObjects.Count != 1 ||
                    (selectedObjects[0] != null && selectedObjects[0].id != id))
                {
                    Selection.Clear();
                    CheckedSelectionAdd(new SelectedObjectInfo(id));
                }
            }
        }

        /// <summary>
        /// Toggle the current selection
        /// </summary>
        /// <param name="id"></param>
        public void SelectionToggle(string id)
        {
            SelectionToggle(id, false);
        }


        /// <summary>
        /// Toggle the current selection
        /// </summary>
        /// <param name="id">object id</param>
        /// <param name="onlyifparentopen">IF TRUE, replace combined object with parent ID - if parent not open.</param>
        public void SelectionToggle(string id, bool onlyifparentopen)
        {
            if (!LockSelection)
            {
                // Removes the object if it is already selected. Otherwise it is added through the
                // hidden and frozen check.
                if (IsSelectedAny(id) != null)
                {
                    SelectionRemove(id);
                }
                else
                {
                    CheckedSelectionAdd(new SelectedObjectInfo(id));
                }
            }
        }

        public SelectedObjectInfo FirstItem
        {
            get
            {
                if (Selection.Count <= 0)
                {
                    return null;
                }
                return Selection[0];
            }
        }

        /// <summary>
        /// call just to ensure that the UI is in sync.
        /// </summary>
        public void SelChanged()
        {
            SelChanged(true);
        }

        /// <summary>
        /// call just to ensure that the UI is in sync.
        /// </summary>
        public void SelChanged(bool sendchange)
        {
            if (Scene != null)
            {
                Scene.ChangedSel(sendchange);
            }
        }

        /// <summary>
        /// Select all objects.M
        /// </summary>
        /// <returns>Count objects selected.</returns>
        public int SelectAll()
        {
            int count = 0;
            // Does not check LockSelection and does not notify the scene; DoSelectAll does both.
            // Only direct object children of the root are visited. Objects rejected by the check
            // are not counted.
            Selection.Clear();
            XPathNavigator nav = world.pck.Root.CreateNavigator();
            XPathNodeIterator iter = nav.Select("child::object");
            while (iter.MoveNext())
            {
                XmlNode node = ((IHasXmlNode)iter.Current).GetNode();
                if (CheckedSelectionAdd(new SelectedObjectInfo(XmlRW.GetAString(node, "id"))))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Only select objects that would be seen in a player.
        /// </summary>
        /// <returns></returns>
        public int SelectRelevant()
        {
            int count = 0;
            Selection.Clear();
            XPathNavigator nav = world.pck.Root.CreateNavigator();
            XPathNodeIterator iter = nav.Select("child::object");
            while (iter.MoveNext())
            {
                XmlNode node = ((IHasXmlNode)iter.Current).GetNode();
                // The type is lowercased first, so "Camera" and "LIGHT" are skipped as well.
                string stype=XmlRW.GetAString(node, "type").ToLower();
                if (stype != "camera" && stype != "light")
                {
                    if (CheckedSelectionAdd(new SelectedObjectInfo(XmlRW.GetAString(node, "id"))))
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        public void DoSelectAll()
        {
            if (!LockSelection)
            {
                SelectAll();
                SelChanged();
            }
        }

        public void DoSelectNone()
        {
            if (!LockSelection)
            {
                Selection.Clear();
                SelChanged();
            }
        }

        public void SetSelectionList(List<SelectedObjectInfo> list)
        {
            // The setter clones again and notifies the scene.
            Selection = (List<SelectedObjectInfo>)Utils.Clone(list);
        }

        /// <summary>
        /// Adds a object to the current selection
        /// </summary>
        /// <param name="id">Object id</param>
        public void SelectionAdd(string id)
        {
            SelectionAdd(id, true);
        }
        /// <summary>
        /// Adds a object to the current selection
        /// </summary>
        /// <param name="id">Object id</param>
        /// <param name="doCheck">BOOL : false to bypass override check for X_HIDDEN. Should use this in most cases!</param>
        public void SelectionAdd(string id, bool doCheck)
        {
            // An id that is already selected is not added a second time.
            if (!LockSelection && IsSelectedAny(id) == null)
            {
                CheckedSelectionAdd(new SelectedObjectInfo(id),doCheck);
            }
        }

        /// <summary>
        /// Clears the selection
        /// </summary>
        public void SelectionClear()
        {
            // Does not notify the scene; the caller must call SelChanged when the UI has to
            // follow.
            if (!LockSelection)
            {
                Selection.Clear();
            }
        }

        /// <summary>
        /// gets whether the object is selected or not
        /// </summary>
        /// <param name="id">object it</param>
        /// <returns>Object : non NULL if selected.</returns>
        public SelectedObjectInfo IsSelectedAny(string id)
        {
            for (int i = 0; i < Selection.Count; i++)
            {
                SelectedObjectInfo soi = Selection[i];
                // Matches entries of any type. IsSelectedStandard matches only stdobj entries.
                if (soi.id == id)
                {
                    return soi;
                }
            }
            return null;
        }

        public SelectedObjectInfo IsSelectedStandard(string id)
        {
            for (int i = 0; i < Selection.Count; i++)
            {
                SelectedObjectInfo soi = Selection[i];
                if ((soi.type == SelectedObjectType.Standard) && (soi.id == id))
                {
                    return soi;
                }
            }
            return null;
        }

        /// <summary>
        /// Removes the selected object from the list
        /// </summary>
        /// <param name="id">object id</param>
        public bool SelectionRemove(string id)
        {
            for (int i = 0; i < Selection.Count; i++)
            {
                SelectedObjectInfo soi = Selection[i];
                if (soi.id == id)
                {
                    // Removes only the first entry with this id.
                    Selection.Remove(soi);
                    return true;
                }
            }
            return false;
        }

        public void ObjectRenamed(string oldid, string newid)
        {
            // The renamed object stays selected under its new id, even while the selection is
            // locked. It is appended at the end of the list and passes the hidden and frozen check
            // again.
            SelectedObjectInfo soi = IsSelectedAny(oldid);
            if (soi != null)
            {                
                SelectionRemove(soi.id);
                CheckedSelectionAdd(new SelectedObjectInfo(newid));
            }
        }

        /// <summary>
        /// Find which frame is cursearch for a combined object.
        /// </summary>
        /// <param name="id">object id.</param>
        /// <param name="frameid">Frame guid to search for.</param>
        /// <returns>FrameInfo (null for not found.</returns>
        public FrameInfo FindFrame(string id, Guid frameid)
        {
            // The exact type is compared, so a world of any other type, a subclass of World3D
            // included, gives null.
            if ((world != null) && (world.GetType() == typeof(World3D)))
            {
                ObjectDef3D od = world.FindObjectDefForObject(id) as ObjectDef3D;
                if (od != null)
                {
                    return od.FindFrameRecursive(od.RootFrame, frameid);
                }

            }
            return null;
        }

        //== Private methods.
        private bool CheckedSelectionAdd(SelectedObjectInfo soi)
        {
            return CheckedSelectionAdd(soi, true);
        }

        private bool CheckedSelectionAdd(SelectedObjectInfo soi, bool doCheck)
        {
            // The object node is searched for anywhere under the package root. A hidden or frozen
            // object is rejected unless its type is camera in any letter case. An id with no
            // matching node is added without a check.
            if (doCheck)
            {
                if (soi != null && world != null)
                {
                    string xpath = "descendant::object[attribute::id=\"" + soi.id + "\"]";
                    XmlNode node;
                    node = XmlRW.FastGetNode(world.pck.Root, xpath);
                    if (node != null)
                    {
                        string type = XmlRW.GetAString(node, "type");
                        if (!type.Equals("camera", StringComparison.CurrentCultureIgnoreCase))
                        {
                            if (XmlRW.GetABool(node, "hidden") || XmlRW.GetABool(node, "frozen"))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            // An empty id is not stored, yet the call still returns true.
            if (soi.id.Length > 0)
            {
                Selection.Add(soi);
            }
            return true;
        }



    }


    /// <summary>
    /// Carries a selection.
    /// </summary>
    public sealed class SelDesc
    {
        public bool selected;
        public SelBounds2D selbounds;
        public SelBounds3D selbounds3d;
        public SelPoints selpoints;
        public SelFaces selfaces;
        public SelBones selbones;
        public SelDesc()
        {; }
    }

    /// <summary>
    /// Carries an effect.
    /// </summary>
    [System.Serializable]
    public class EffectInstance : GeneralInfo
    {
        public EffectProfile ep;
        public string config = string.Empty;
        public Guid series = Guid.Empty;
        public string friendlyversion = string.Empty;

        public EffectInstance() : base()
        {
            ;
        }
    }
}
