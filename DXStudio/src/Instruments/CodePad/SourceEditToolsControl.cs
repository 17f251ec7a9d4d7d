/*
 * Backs a two-tab side panel for the source editor: one tab lists the script event handlers that
 * fit the script being edited, the other lists fixed script collections. SetSourceType rebuilds
 * the event list from the active window's full source. It uses Script helpers to classify the
 * script and to find its world. Double-clicking an entry, or choosing the context-menu item, sends
 * the selected text to the linked SourceEditForm, which inserts the code. Changing the selection
 * in either list rewrites the matching description box beneath it. Link must be called before
 * SetSourceType is given a JavaScript source type, because that path reads srcEd.ActiveSEW.
 */
using System;
using System.Windows.Forms;

namespace DXStudio.Instruments.CodePad
{
    public partial class SourceEditToolsControl : UserControl
    {
        /// <summary>
        /// Stays null until Link is called. AddEventSourceCode and AddCollectionSourceCode check it
        /// for null and do nothing while it is unset. SetSourceType reads it without a check.
        /// </summary>
        private SourceEditForm srcEd = null;      // reference to an associated source editor form

        /// <summary>
        /// InitializeComponent builds both tabs and wires the list and menu events to the handlers
        /// at the end of this class. It also fills the collections list with its fixed names, so
        /// that list needs no further code; only the event list is rebuilt at run time.
        /// </summary>
        public SourceEditToolsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the editor form that receives inserted code and supplies the active window's
        /// source. Calling it again replaces the previous link.
        /// </summary>
        public void Link(SourceEditForm se)
        {
            srcEd = se;
        }

        /// <summary>
        /// Rebuilds the event list for the given source type and shows or hides the whole tool
        /// panel. The event list depends on both the type and the content of the active window's
        /// full source, so it should be called again whenever the active window or its kind of
        /// script changes.
        /// </summary>
        public void SetSourceType(SourceType sourcetype)
        {
            // XML and NONE hide the panel and return at once. The old event items stay in the list
            // and reappear if a later call shows the panel again.
            if ((sourcetype == SourceType.XML) || (sourcetype == SourceType.NONE))
            {
                uxEditToolsPanel.Visible = false;
                return;
            }
            // Every other type shows the panel, even one that gets no event entries. A
            // non-JavaScript type ends with an empty event list but keeps the full collections
            // list.
            uxEditToolsPanel.Visible = true;

            // Clearing the selections first raises SelectedIndexChanged on any list that had a
            // selection. That resets both description boxes to their default titles before the
            // items are replaced, so no stale description remains.
            uxEventHandlersListBox.SelectedIndex = -1;
            uxCollectionsListBox.SelectedIndex = -1;

            // BeginUpdate stops the list redrawing for each of the up to 29 Add calls; EndUpdate
            // below must run to turn drawing back on.
            uxEventHandlersListBox.BeginUpdate();
            uxEventHandlersListBox.Items.Clear();

            // Only JavaScript gets entries. Each item's text, parameter list included (for example
            // "onMouseDown(e)"), is later passed unchanged to AddEventHandler and matched by
            // prefix in UpdateEventDescription.
            if (sourcetype == SourceType.JavaScript)
            {
                // Document and scene scripts share one list. Counting the entries: a document
                // script whose world is a World2D gets 21 items, while a scene script with no
                // world gets 18. The two network-data entries and the world-dependent notify entry
                // make the difference.
                if (Script.IsDocumentScript(srcEd.ActiveSEW.fullsrc) || Script.IsSceneScript(srcEd.ActiveSEW.fullsrc))
                {
                    uxEventHandlersListBox.Items.Add("onInit");
                    uxEventHandlersListBox.Items.Add("onMouseDown(e)");
                    uxEventHandlersListBox.Items.Add("onMouseMove(e)");
                    uxEventHandlersListBox.Items.Add("onMouseUp(e)");
                    uxEventHandlersListBox.Items.Add("onMouseWheel(e)");
                    uxEventHandlersListBox.Items.Add("onHoverBegin");
                    uxEventHandlersListBox.Items.Add("onHoverEnd");
                    uxEventHandlersListBox.Items.Add("onKeyChange(e)");
                    uxEventHandlersListBox.Items.Add("onNetworkChange");
                    // The second check narrows the shared branch to document scripts alone, so
                    // scene scripts never list onNetworkString or onNetworkData.
                    if (Script.IsDocumentScript(srcEd.ActiveSEW.fullsrc))
                    {
                        uxEventHandlersListBox.Items.Add("onNetworkString(str)");
                        uxEventHandlersListBox.Items.Add("onNetworkData(byteData)");
                    }
                    uxEventHandlersListBox.Items.Add("onUpdate");
                    uxEventHandlersListBox.Items.Add("onRender(layerId)");
                    uxEventHandlersListBox.Items.Add("onExitRequest");
                    uxEventHandlersListBox.Items.Add("onBackgroundLoadComplete(e)");
                    uxEventHandlersListBox.Items.Add("onCopyData");
                    uxEventHandlersListBox.Items.Add("onDrag(e)");
                    // The world decides which notify event is offered. A null world adds neither
                    // onControlNotify nor onModuleNotify.
                    WorldBase world = Script.GetWorld(srcEd.ActiveSEW.fullsrc);
                    if (world != null)
                    {
                        // This is an exact type test, not an "is" test. A world whose runtime type
                        // is exactly World2D gets onControlNotify; every other non-null world
                        // type, including any type derived from World2D, gets onModuleNotify.
                        if (world.GetType() == typeof (World2D))
                        {
                            uxEventHandlersListBox.Items.Add("onControlNotify(info)");
                        }
                        else
                        {
                            uxEventHandlersListBox.Items.Add("onModuleNotify(info)");
                        }
                    }
                    uxEventHandlersListBox.Items.Add("onVariableSet(variableId)");
                    uxEventHandlersListBox.Items.Add("onTimer(timerId)");
                    uxEventHandlersListBox.Items.Add("onFirstUpdate()");
                }
                else if (Script.IsObjectScript(srcEd.ActiveSEW.fullsrc) || Script.IsObjectDefScript(srcEd.ActiveSEW.fullsrc))
                {
                    // Object and object-definition scripts get 24 fixed entries, then zero or one
                    // notify entry, then 4 more. That gives 28 items with no world, or 29 with
                    // one.
                    uxEventHandlersListBox.Items.Add("onInit");
                    uxEventHandlersListBox.Items.Add("onClick");
                    uxEventHandlersListBox.Items.Add("onMouseDown(e)");
                    uxEventHandlersListBox.Items.Add("onMouseMove(e)");
                    uxEventHandlersListBox.Items.Add("onMouseUp(e)");
                    uxEventHandlersListBox.Items.Add("onMouseWheel(e)");
                    uxEventHandlersListBox.Items.Add("onHoverBegin");
                    uxEventHandlersListBox.Items.Add("onHoverEnd");
                    uxEventHandlersListBox.Items.Add("onKeyChange(e)");
                    uxEventHandlersListBox.Items.Add("onUpdate");
                    uxEventHandlersListBox.Items.Add("onRender(layerId)");
                    uxEventHandlersListBox.Items.Add("onPhysicsContact(objectId)");
                    uxEventHandlersListBox.Items.Add("onPhysicsSeparate(objectId)");
                    uxEventHandlersListBox.Items.Add("onCollision(objectid)");
                    uxEventHandlersListBox.Items.Add("onCollisionBegin(objectId)");
                    uxEventHandlersListBox.Items.Add("onCollisionEnd(objectId)");
                    uxEventHandlersListBox.Items.Add("onPathBlocked");
                    uxEventHandlersListBox.Items.Add("onPathComplete");
                    uxEventHandlersListBox.Items.Add("onInputBegin");
                    uxEventHandlersListBox.Items.Add("onInputEnd");
                    uxEventHandlersListBox.Items.Add("onEffectObjectEnter(effectObjectId)");
                    uxEventHandlersListBox.Items.Add("onEffectObjectLeave(effectObjectId)");
                    uxEventHandlersListBox.Items.Add("onExitRequest");
                    uxEventHandlersListBox.Items.Add("onVariableSet(variableId)");
                    // The same world rule as the document branch applies here, so the notify entry
                    // falls between onVariableSet and onTimer in this list.
                    WorldBase world = Script.GetWorld(srcEd.ActiveSEW.fullsrc);
                    if (world != null)
                    {
                        if (world.GetType() == typeof (World2D))
                        {
                            uxEventHandlersListBox.Items.Add("onControlNotify(info)");
                        }
                        else
                        {
                            uxEventHandlersListBox.Items.Add("onModuleNotify(info)");
                        }
                    }
                    uxEventHandlersListBox.Items.Add("onTimer(timerId)");
                    uxEventHandlersListBox.Items.Add("onBrowserLoad()");
                    uxEventHandlersListBox.Items.Add("onBrowserCallback()");
                    uxEventHandlersListBox.Items.Add("onFirstUpdate()");
                }
                else
                {
                    // JavaScript that is none of the recognised script kinds gets the single
                    // onShow entry.
                    uxEventHandlersListBox.Items.Add("onShow");
                }
            }

            // EndUpdate is needed so the list redraws once with its new contents.
            uxEventHandlersListBox.EndUpdate();
            // Items.Clear above already drops the selection. Setting -1 again makes sure the list
            // starts with nothing selected, so a stray double-click cannot insert a handler.
            uxEventHandlersListBox.SelectedIndex = -1;
        }

        /// <summary>
        /// Shared by the double-click and context-menu paths, so both insert the same code. It does
        /// nothing when no form is linked, when the form reports systemchanging, when there is no
        /// active window, or when nothing is selected.
        /// </summary>
        private void AddEventSourceCode()
        {
            if ((srcEd != null) && !srcEd.systemchanging)
            {
                if ((srcEd != null) && (srcEd.ActiveSEW != null))
                {
                    // SelectedIndex is -1 when nothing is selected, for example right after
                    // SetSourceType or when the context menu opens with no item picked.
                    if (uxEventHandlersListBox.SelectedIndex >= 0)
                    {
                        // The full display text, such as "onRender(layerId)", goes to the editor
                        // form; what is generated from it is decided there.
                        srcEd.AddEventHandler(uxEventHandlersListBox.SelectedItem.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors AddEventSourceCode for the collections list and applies the same guards in the
        /// same order.
        /// </summary>
        private void AddCollectionSourceCode()
        {
            if ((srcEd != null) && !srcEd.systemchanging)
            {
                if ((srcEd != null) && (srcEd.ActiveSEW != null))
                {
                    if (uxCollectionsListBox.SelectedIndex >= 0)
                    {
                        // Sends the collection name exactly as it appears in the designer-filled
                        // list, for example "VectorMath".
                        srcEd.AddCollection(uxCollectionsListBox.SelectedItem.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Resets the event description box to its default state first. With nothing selected it
        /// ends with the title "Events" and no description text.
        /// </summary>
        private void UpdateEventDescription()
        {
            uxEventDescriptionControl.Clear();
            uxEventDescriptionControl.Title = "Events";
            // When an item is selected, the title becomes the full item text. The description
            // comes from the first branch whose prefix matches, ignoring case. An item that
            // matches no branch keeps its title but has no description.
            if (uxEventHandlersListBox.SelectedIndex >= 0)
            {
                string eventname = uxEventHandlersListBox.SelectedItem.ToString();
                uxEventDescriptionControl.Title = eventname;
                // Prefixes are tested in order and the first match wins. "onCollision(" keeps its
                // parenthesis so that "onCollisionBegin(objectId)" does not fall into the plain
                // onCollision branch. Without it, that earlier branch would also take the Begin
                // and End entries. Likewise "onInit" does not match "onInputBegin", since the two
                // differ at the fourth character.
                if (eventname.StartsWith("onInit", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called once when the document is first initialized.";
                }
                else if (eventname.StartsWith("onShow", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Special event that is called whenever a keyframe is displayed.  [Applies to keyframe scripts only]";
                }
                else if (eventname.StartsWith("onClick", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called every time the object is clicked.  [Applies to object script only]";
                }
                else if (eventname.StartsWith("onMouseDown", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called when a mouse button is pressed.";
                }
                else if (eventname.StartsWith("onMouseMove", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called when the mouse is moved.";
                }
                else if (eventname.StartsWith("onMouseUp", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called when a mouse button is released.";
                }
                else if (eventname.StartsWith("onMouseWheel", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called when the mouse wheel is scrolled up or down.  The amount is stored as a floating point number in the event structure as 'mouseWheelDelta'.  +1.0 is a single notch up, and -1.0 is a notch down.";
                }
                else if (eventname.StartsWith("onHoverBegin", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called when the mouse moves from not over to being over an object.  [Applies to object script only]";
                }
                else if (eventname.StartsWith("onHoverEnd", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called when the mouse moves from being over an object to not being.  [Applies to object script only]";
                }
                else if (eventname.StartsWith("onKeyChange", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called when a keyboard key is pressed or released.";
                }
                else if (eventname.StartsWith("onUpdate", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called every time a frame is displayed.";
                }
                else if (eventname.StartsWith("onRender", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called every time a frame is rendered.  The scene might occur in several layers, so the layer id being drawn is also supplied as a string parameter.";
                }
                else if (eventname.StartsWith("onPhysicsContact", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called when an object set to be solid touches another solid object.  The function is only called once until the objects have separated.";
                }
                else if (eventname.StartsWith("onPhysicsSeparate", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called when an object set to be solid is no longer touching another solid object.  The function is only called once until the objects are in contact again.";
                }
                else if (eventname.StartsWith("onCollision(", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called when two objects that have the notifyCollision flag set on them collide.  As this applies to object script only, the parameter passed to the event is the id of the other object hit.";
                }
                else if (eventname.StartsWith("onCollisionBegin", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Same as the onCollision event, but only called once when the objects first collide.";
                }
                else if (eventname.StartsWith("onCollisionEnd", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Same as the onCollision event, but only called once when the objects finish colliding.";
                }
                else if (eventname.StartsWith("onPathBlocked", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "If an object is following a path but it is obstructed by an object en-route, this function will be called.";
                }
                else if (eventname.StartsWith("onPathComplete", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "If an object is following a path and makes it to it's final destination, this function will be called.";
                }
                else if (eventname.StartsWith("onNetworkChange", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "This function will be called every time there is a change to which documents are currently involved in a network. For example, if a new document joined the group, this function would be called.";
                }
                else if (eventname.StartsWith("onNetworkString", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "This function will be called every time a string arrives over the network.  If this function is unhandled, it defaults to calling eval(str) which will execute it in document level context.";
                }
                else if (eventname.StartsWith("onNetworkData", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "This function will be called every time a byte data block arrives over the network.  If this function is unhandled the data is ignored.";
                }
                else if (eventname.StartsWith("onInputBegin", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called when an object gains the input focus.  You can force this with object.ui.inputBegin();";
                }
                else if (eventname.StartsWith("onInputEnd", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called when an object loses the input focus.  You can force this with object.ui.inputEnd();";
                }
                else if (eventname.StartsWith("onEffectObjectEnter", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called when the object enters an effect object with volume (currently applies to an effectcube in the Objects window).  This will be called once when the origin of the current object enters the volume, and the Id of the effect object will be passed in.";
                }
                else if (eventname.StartsWith("onEffectObjectLeave", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called when the object leaves an effect object with volume (effectcube).  See onEffectObjectEnter for more information.";
                }
                else if (eventname.StartsWith("onExitRequest", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called when the user has tried to close the application (not in browser mode).  Set system.exitAbort to true to abort the exit and continue.";
                }
                else if (eventname.StartsWith("onControlNotify", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "This event will be called if the object is attached to a dxcontrol, and the control calls scene.controlNotify(info) to signal a change.  The info can be any string to provide optional additional information.";
                }
                else if (eventname.StartsWith("onModuleNotify", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "This event will be called if the object is attached to a dxmodule, and the control calls scene.moduleNotify(info) to signal a change.  The info can be any string to provide optional additional information.";
                }
                else if (eventname.StartsWith("onVariableSet", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "This event will be called whenever a variable is set using script.xxx access.  The variableId is the identifier of the variable passed as a string.";
                }
                else if (eventname.StartsWith("onBackgroundLoadComplete", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "This function will be called when a file that is being loaded in the background finishes loading.  Check e.loadStatus and e.loadFilename for details.";
                }
                else if (eventname.StartsWith("onCopyData", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "This function will be called when a WM_COPYDATA message arrives (Windows).  The data will be placed in system.copyData, and you can use system.sendCopyData to reply.";
                }
                else if (eventname.StartsWith("onDrag", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called when a drag/drop operation is active.  Passes e.dragType, e.dragData, e.clientX and e.clientY.";
                }
                else if (eventname.StartsWith("onFirstUpdate", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called after onInit is called but before the first onUpdate is called.";
                }
                else if (eventname.StartsWith("onBrowserLoad", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Called when the browser has finished loading the page.";
                }
                else if (eventname.StartsWith("onBrowserCallback", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "Triggered from the browser's own JavaScript.  In that script, call Client.onBrowserCallback() and it will call this function.  You can also pass parameters.";
                }
                else if (eventname.StartsWith("onTimer", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxEventDescriptionControl.Description = "This event will be called when a timer is triggered, and the id of the timer triggered is passed in.  You can set a timer on document, scene or object level script with the setTimer(id, delay) method.";
                }
            }
        }

        /// <summary>
        /// Works like UpdateEventDescription, but tests each name with whole-string,
        /// case-insensitive equality instead of a prefix. With equality, "objects" does not match
        /// the "object" branch. A StartsWith("object") test would give "objects" the wrong
        /// description.
        /// </summary>
        private void UpdateCollectionDescription()
        {
            // With nothing selected, the box ends with the title "Collections" and no description.
            uxCollectionsDescriptionControl.Clear();
            uxCollectionsDescriptionControl.Title = "Collections";
            if (uxCollectionsListBox.SelectedIndex >= 0)
            {
                // Both the title and the match use the item's text as added by the designer, so a
                // name added to the designer list with no branch here shows only its title.
                string collection = uxCollectionsListBox.SelectedItem.ToString();
                uxCollectionsDescriptionControl.Title = collection;
                if (collection.Equals("data", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxCollectionsDescriptionControl.Description = "Access data within the current scene.";
                }
                else if (collection.Equals("keys", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxCollectionsDescriptionControl.Description = "Collection of true/false values representing the state of each keyboard key.";
                }
                else if (collection.Equals("layer", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxCollectionsDescriptionControl.Description = "Allows the run-time manipulation of a layer in a DX Studio document.";
                }
                else if (collection.Equals("layers", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxCollectionsDescriptionControl.Description = "Access document level layers from anywhere.";
                }
                else if (collection.Equals("Math", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxCollectionsDescriptionControl.Description = "A collection of useful mathematical functions.";
                }
                else if (collection.Equals("network", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxCollectionsDescriptionControl.Description = "A collection of network control functions.  You must enable networking in the DX Studio document properties to use these functions.";
                }
                else if (collection.Equals("object", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxCollectionsDescriptionControl.Description = "Every object has properties for position, rotation, scale, etc.  You can access and modify these attributes in script.";
                }
                else if (collection.Equals("objects", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxCollectionsDescriptionControl.Description = "The objects collection contains all of the objects in the current scene.  'objects.<object name>.<...>' can access any object from the scene, or you can access the current object with just object.<...>'";
                }
                else if (collection.Equals("RotationMath", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxCollectionsDescriptionControl.Description = "A collection of useful mathematical functions for manipulation of rotations.";
                }
                else if (collection.Equals("UtilMath", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxCollectionsDescriptionControl.Description = "A collection of general purpose useful mathematical functions.";
                }
                else if (collection.Equals("scene", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxCollectionsDescriptionControl.Description = "A scene in script is directly related to a scene in a DX Studio document.";
                }
                else if (collection.Equals("scenes", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxCollectionsDescriptionControl.Description = "The scenes collection contains all of the scenes in the DX Studio document.  'scenes.<scene name>.<...>' can access any scene from the entire document, or you can access the current scene with just 'scene.<...>'";
                }
                else if (collection.Equals("shell", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxCollectionsDescriptionControl.Description = "Functions that talk to the application that hosts the player as an ActiveX control, or if running as an EXE this will send commands to the Windows shell.";
                }
                else if (collection.Equals("sounds", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxCollectionsDescriptionControl.Description = "Controls sounds within the current scene.";
                }
                else if (collection.Equals("system", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxCollectionsDescriptionControl.Description = "System level functions and variables.";
                }
                else if (collection.Equals("VectorMath", StringComparison.CurrentCultureIgnoreCase))
                {
                    uxCollectionsDescriptionControl.Description = "A collection of useful mathematical functions for manipulation of vectors.";
                }
            }
        }

        /// <summary>
        /// Double-clicking an event entry inserts it, the same as the "Add Selected Event" menu
        /// item. When nothing is selected, AddEventSourceCode ignores the double-click.
        /// </summary>
        private void lstEventHandlers_DoubleClick(object sender, EventArgs e)
        {
            AddEventSourceCode();
        }

        /// <summary>
        /// Double-clicking a collection entry inserts it, the same as the "Add Selected Collection"
        /// menu item.
        /// </summary>
        private void lstCollections_DoubleClick(object sender, EventArgs e)
        {
            AddCollectionSourceCode();
        }

        /// <summary>
        /// The menu opens on right-click over the event list. It acts on the current selection,
        /// which a right-click does not necessarily change.
        /// </summary>
        private void uxAddEventContextMenuItem_Click(object sender, EventArgs e)
        {
            AddEventSourceCode();
        }

        /// <summary>
        /// Inserts the selected collection through the same guarded path used by the double-click
        /// handler.
        /// </summary>
        private void uxAddCollectionContextMenuItem_Click(object sender, EventArgs e)
        {
            AddCollectionSourceCode();
        }

        /// <summary>
        /// Also fires when SetSourceType clears the selection, which is how the event description
        /// returns to its default.
        /// </summary>
        private void uxEventHandlerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateEventDescription();
        }

        /// <summary>
        /// Keeps the collection description in step with the selection, including the reset caused
        /// by SetSourceType.
        /// </summary>
        private void uxCollectionsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCollectionDescription();
        }
    }
}
