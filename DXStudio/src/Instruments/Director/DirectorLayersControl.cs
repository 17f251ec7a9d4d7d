/*
 * Shows the director document's layer elements as a checkable, multi-select tree and edits those
 * elements in place: add, move, delete, rename and toggle hidden. SetDirector must be called
 * before use, and the public layer methods return early while the director is null. Every edit
 * changes XML under director.pck.Root and then calls director.ChangedDoc with an undo-style label.
 * RefreshLayers rebuilds the tree from the XML. The selected layer is shared with the director
 * through sellayerid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using System.Xml.XPath;

namespace DXStudio.Instruments.Director
{
	public partial class DirectorLayersControl : UserControl
	{
		public DirectorLayersControl()
		{
			InitializeComponent();
		}

		private DirectorForm director = null;
		/// <summary>
		/// True only while RefreshLayers rebuilds the tree, so that the check and select handlers
		/// ignore the events the rebuild raises.
		/// </summary>
		private bool systemchanging = false;
		public void SetDirector(DirectorForm thisdirector)
		{
			director = thisdirector;
		}

		/// <summary>
		/// Add a layer to the current document - use the same scene as the last layer
		/// </summary>
		public void LayerAdd()
		{
			if (director == null) return;

			// The new layer reuses the scene of the last scene element directly under the root.
			XmlNode node = XmlRW.FastGetNode(director.pck.Root, "child::scene[position()=last()]");

			string sceneid = XmlRW.GetAString(node, "id");

			LayerAdd(sceneid);
		}

		/// <summary>
		/// Add a layer to the current document
		/// </summary>
		public void LayerAdd(string sceneid)
		{
			if (director == null) return;

			XmlNode layernode = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Element, "layer", "");

			XmlNode newid = director.pck.Root.OwnerDocument.CreateNode(XmlNodeType.Attribute, "id", "");
			string name = String.Empty;
			// The name MakeNameUnique produces from an empty string becomes the new layer's id.
			Utils.MakeNameUnique(director.pck, NameType.Layer, ref name);
			newid.Value = name;

			layernode.Attributes.SetNamedItem(newid);

			// The new layer becomes the selection, so the next RefreshLayers selects its tree
			// node.
			director.sellayerid = name;

			// Stays empty unless the scene resolves to a loaded pack whose world has at least one
			// camera; then the first camera's id is used.
			string cameraid = String.Empty;

			SceneInfo sceneinfo = director.GetSceneInfoFull(sceneid);
			if (sceneinfo != null)
			{
				MemoryPack importantpack = DXStudioRootForm.Instance.FindMemoryPack("#" + sceneinfo.src);
				if (importantpack != null && importantpack.World != null)
				{
					if (importantpack.World.CameraInfo.Count > 0)
					{
						cameraid = importantpack.World.CameraInfo[0].id;
					}
				}
			}

			XmlRW.SetAString(layernode, "sceneid", sceneid);
			XmlRW.SetAString(layernode, "cameraid", cameraid);

			// Appended as the last child of the root, so it follows all existing layers.
			director.pck.Root.AppendChild(layernode);

			director.ChangedDoc("Add Layer");
		}

		/// <summary>
		/// Move the selected layer up or down in the layer list
		/// </summary>
		/// <param name="moveup"></param>
		public void LayerMove(bool moveup)
		{
			if (director == null) return;

			if (director.sellayerid == null) return;

			XmlNode layer = director.GetSelectedLayer();
			// The selected id may name a layer that was deleted or undone.
			if (layer == null) return;
			XmlNode parent = layer.ParentNode;
			// Swaps past siblings until a layer element has been passed, so non-layer siblings are
			// skipped. For children [layerA, scene, layerB], moving layerB up gives [layerA,
			// layerB, scene], then [layerB, layerA, scene]. At the first or last child it stops,
			// but ChangedDoc still runs.
			if (moveup)
			{
				XmlNode nextparent;
				do
				{
					nextparent = layer.PreviousSibling;
					if (nextparent == null)
					{
						break;
					}

					parent.RemoveChild(layer);
					parent.InsertBefore(layer, nextparent);
				} while (nextparent.Name.ToLower() != "layer");
			}
			else
			{
				XmlNode nextchild;

				do
				{
					nextchild = layer.NextSibling;
					if (nextchild == null)
					{
						break;
					}

					parent.RemoveChild(layer);
					parent.InsertAfter(layer, nextchild);
				} while (nextchild.Name.ToLower() != "layer");
			}

			director.ChangedDoc("Move Layer");
		}

		/// <summary>
		/// Delete the currently selected layer from the current document
		/// </summary>
		public void LayerDelete()
		{
			if (director == null) return;

			if (director.sellayerid == null) return;

			// Deletes every selected tree node, not only sellayerid, matching each node's text
			// against layer ids. Nodes are collected first and removed afterwards, and duplicates
			// are dropped so no element is removed twice.
			List<XmlNode> nodestoremove = new List<XmlNode>();

			foreach (Node node in treeViewLayers.SelectedNodes)
			{
				XmlNode xn = XmlRW.FastGetNode(director.pck.Root, "child::layer[attribute::id=\"" + node.Text + "\"]");
				if (xn != null)
				{
					if (!nodestoremove.Contains(xn))
					{
						nodestoremove.Add(xn);
					}
				}
			}

			foreach (XmlNode xn in nodestoremove)
			{
				xn.ParentNode.RemoveChild(xn);
			}

			director.ChangedDoc("Remove Layer(s)");
		}

		/// <summary>
		/// Updates the cosmetic affect of some buttons on the panel
		/// </summary>
		public void UpdateButtons()
		{
			if (director == null) return;

			XmlNode layer = director.GetSelectedLayer();

			if (layer != null)
			{
				buttonItemRemove.Enabled = true;
			}
			else
			{
				buttonItemRemove.Enabled = false;
			}
		}

		/// <summary>
		/// Update the tree view of the layers
		/// </summary>
		public void RefreshLayers()
		{
			if (director == null) return;

			Node selectnode = null;

			systemchanging = true;
			treeViewLayers.SuspendLayout();

			// Rebuild happens while systemchanging is true, so the clear and re-add don't write
			// back to the document or the selection.
			treeViewLayers.Nodes.Clear();

			XPathNavigator nav = director.pck.Root.OwnerDocument.CreateNavigator();
			// Searches the whole document for layers, while the other methods only look at direct
			// children of the root.
			XPathNodeIterator node = nav.Select("descendant::layer");
			while (node.MoveNext())
			{
				string id = node.Current.GetAttribute("id","");
				string thatvis = node.Current.GetAttribute("hidden","");

				Node temp = new Node();
				temp.Text = id;
				temp.ContextMenu = treeViewLayers.ContextMenu;
				temp.Image = global::DXStudio.Properties.Resources.layers_24;
				temp.CheckBoxVisible = true;
				// Only a hidden value of "yes", in any case, unchecks the node; a missing or other
				// value shows it as visible.
				if (thatvis.ToLower() == "yes")
				{
					temp.Checked = false;
				}
				else
				{
					temp.Checked = true;
				}

				// If nothing is selected yet, the first layer in document order is selected. If
				// sellayerid names no layer, no node is selected.
				if (director.sellayerid == id)
				{
					selectnode = temp;
				}
				else if (director.sellayerid == null)
				{
					// This is the first layer that's been added and we haven't selected
					// a layer yet, so set this as the selected layer.
					director.sellayerid = id;
					selectnode = temp;
				}

				treeViewLayers.Nodes.Add(temp);
			}

			if (selectnode != null)
			{
				try
				{
					// Any exception from setting the selection is swallowed.
					treeViewLayers.SelectedNode = selectnode;
				}
				catch { }
			}

			treeViewLayers.ResumeLayout();
			systemchanging = false;

			// Runs after the flag is cleared, so the Remove button reflects the final selection.
			UpdateButtons();
		}

		private void menuItemLayerRename_Click(object sender, EventArgs e)
		{
			DoRename();
		}

		private void DoRename()
		{
			XmlNode node = director.GetSelectedLayer();
			if (node == null)
			{
				return;
			}

			// The dialog starts with the current id; the rename itself goes through the id-based
			// overload.
			RenameForm rename = new RenameForm("Layer", node.Attributes.GetNamedItem("id").Value);
			if (rename.ShowDialog(this) == DialogResult.OK)
			{
				DoRename(node.Attributes.GetNamedItem("id").Value, rename.EntityName);
			}
		}

		private void DoRename(string oldname, string newname)
		{
			// If no layer has the old id, nothing is changed.
			XmlNode node = XmlRW.FastGetNode(director.pck.Root, "child::layer[attribute::id=\"" + oldname + "\"]");
			if (node == null)
			{
				// this may have been the node that was just renamed a moment ago
				// let's return without doing anything, since the text probably was updated
				return;
			}

			if (oldname == newname)
			{
				return;
			}

			string realnewname = newname;

			string convertednewname = realnewname;
			// MakeNameUnique may alter the requested name; if it does, the user must accept the
			// altered name or the rename is dropped.
			Utils.MakeNameUnique(director.pck, NameType.Layer, ref convertednewname);

			if (convertednewname != realnewname)
			{
				if (Utils.ShowMessageBox("The name '" + realnewname + "' is already in use or contains invalid characters.  Do you want to set it to '" + convertednewname + "' instead?", "Name Duplicate Found", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return;
				}
			}

			XmlRW.SetAString(node, "id", convertednewname);
			// the renamed layer stays the selected one
			if (director.sellayerid == oldname)
				director.sellayerid = convertednewname;

			director.ChangedDoc("Rename Layer");
		}

		private void DirectorLayers_Load(object sender, EventArgs e)
		{
		}

		private void barItemAdd_Click(object sender, EventArgs e)
		{
			LayerAdd();
		}

		private void barItemMoveDown_Click(object sender, EventArgs e)
		{
			LayerMove(false);
		}

		private void barItemMoveUp_Click(object sender, EventArgs e)
		{
			LayerMove(true);
		}

		private void barItemRemove_Click(object sender, EventArgs e)
		{
			LayerDelete();
		}

		private void treeViewLayers_AfterCellEdit(object sender, CellEditEventArgs e)
		{
			// Inline edits rename from the cell's current text to the edited text.
			DoRename(e.Cell.Text, e.NewText);
		}

		private void treeViewLayers_AfterCheck(object sender, AdvTreeCellEventArgs e)
		{
			if (systemchanging) return;
			// Check changes are also ignored while the root form is still initializing.
			if (DXStudioRootForm.Instance.initializing) return;

			XmlNode layer = XmlRW.FastGetNode(director.pck.Root, "child::layer[attribute::id=\"" + e.Cell.Parent.Text + "\"]");
			if (layer != null)
			{
				// A checked box means visible, so hidden is stored as the inverse.
				XmlRW.SetABool(layer, "hidden", !(e.Cell.Checked));
			}

			director.ChangedDoc("Set Layer Visibility");
		}

		private void treeViewLayers_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
		{
			if (systemchanging) return;

			if (e.Node != null)
			{
				// The node text is the layer id. The properties panel, buttons and main window are
				// refreshed from the new selection.
				director.sellayerid = e.Node.Text;
			}
			else
			{
				director.sellayerid = null;
			}
			director.directorLayerProperties1.UpdateLayerProperties();
			UpdateButtons();
			director.UpdateMainWindow();
		}

		private void treeViewLayers_NodeDragFeedback(object sender, TreeDragFeedbackEventArgs e)
		{
			// Refuses drops onto another node, keeping all layers at the tree's top level.
			if (e.ParentNode != null)
			{
				e.AllowDrop = false;
			}
		}

		private void treeViewLayers_AfterNodeDrop(object sender, TreeDragDropEventArgs e)
		{
			// After a drop, the top-level node order is read back and the layer elements are
			// reordered to match it.
			List<string> newids = new List<string>();

			foreach (Node node in treeViewLayers.Nodes)
			{
				newids.Add(node.Text);
			}

			Utils.SortItemsByIdList(director.pck.Root, "layer", newids);
			director.ChangedDoc("Organize Scenes");
		}
	}
}
