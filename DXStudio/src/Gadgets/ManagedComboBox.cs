/*
 * Combo box where the user types a name and presses Enter to raise ItemAdd, or Delete to raise
 * ItemRemove after a confirmation. On those keys it never edits Items itself, so handlers must do
 * that and then call SetItems. SetItems rebuilds the list while a flag keeps SelectionChanged from
 * firing, and it restores the previous selection by matching item text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DXStudio.Gadgets
{
	/// <summary>
	/// Summary description for ManagedComboBox.
	/// </summary>
	public class ManagedComboBox : System.Windows.Forms.ComboBox
	{
		[Description("Fires when the selection changes."), 
		Category("Action")]
		public event EventHandler SelectionChanged;

		[Description("Fires when a new item is added."), 
		Category("Action")]
		public event ManagedComboBoxEventHandler ItemAdd;

		[Description("Fires when an item is removed."), 
		Category("Action")]
		public event ManagedComboBoxEventHandler ItemRemove;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;
		public string ItemDesc
		{
			get
			{
				return itemdesc;
			}
			set
			{
				itemdesc = value;
			}
		}
		private string itemdesc = "Item";
		/// <summary>
		/// True only while SetItems rebuilds the list, so the SelectedIndexChanged handler ignores
		/// the changes that rebuild causes.
		/// </summary>
		private bool systemchanging;

		public ManagedComboBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Keeps the selection by comparing ToString text. If "Box" was selected and the new list
		/// is "Ball","Box", index 1 is reselected. With duplicate texts the last match wins, and
		/// with no match the selection is cleared to -1.
		/// </summary>
		public void SetItems<T>(System.Collections.Generic.List<T> items)
		{
			systemchanging = true;
			string oldselection = string.Empty;
			if (SelectedIndex >= 0)
			{
				oldselection = SelectedItem.ToString();
			}
			Items.Clear();
			int i = 0;
			int newselectionindex = -1;
			foreach (T item in items)
			{
				Items.Add(item);
				if (item.ToString() == oldselection)
				{
					newselectionindex = i;
				}
				i++;
			}
			SelectedIndex = newselectionindex;
			systemchanging = false;
		}
		protected override bool  ProcessCmdKey(ref Message msg, Keys AKeyData)
		{
			// Case-insensitive comparison of the typed text with every item. If several items
			// match, the last one's index is kept.
			int foundindex = -1;
			for (int i = 0; i < Items.Count; i++)
			{
				if (Items[i].ToString().ToLower() == Text.ToLower())
				{
					foundindex = i;
				}
			}
			switch (AKeyData & Keys.KeyCode)
			{
				case Keys.Return: // Respond to the ENTER key
					if (foundindex >= 0)
					{
						// Yes raises ItemAdd with Update set and the existing item and index. No
						// only selects the existing item. Cancel or closing the box does nothing.
						DialogResult ifexist = Utils.ShowMessageBox(itemdesc + " '" + Items[foundindex] + "' already exists.  Do you want to update it to the " +
							"current settings?  Press YES to update or NO to go to the existing setting.", "Update Existing " + itemdesc + "?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question); 
						if (ifexist == DialogResult.Yes)
						{
							ManagedComboBoxEventArgs ev = new ManagedComboBoxEventArgs();
							ev.ItemName = Text;
							ev.Item = Items[foundindex];
							ev.Index = foundindex;
							ev.Update = true;
							OnItemAdd(ev);
						}
						else if (ifexist == DialogResult.No)
						{
							SelectedIndex = foundindex;
						}
					}
					else
					{
						// No match, so only the typed name is passed. Item and Index are not set
						// here, and creating the entry is up to the handler.
						ManagedComboBoxEventArgs ev = new ManagedComboBoxEventArgs();
						ev.ItemName = Text;
						ev.Update = false;
						OnItemAdd(ev);
					}
					return true;	// Indicate that the message was processed.
				// Delete is reported as processed even when no item matches, so this key is never
				// passed on to the base handling.
				case Keys.Delete: // Respond to the DELETE key
					if (foundindex >= 0)
					{
						DialogResult ifdelete = Utils.ShowMessageBox("Do you want to delete " + itemdesc.ToLower() + " '" + Items[foundindex].ToString() + "'.", "Delete " + itemdesc + "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question); 
						if (ifdelete == DialogResult.Yes)
						{
							ManagedComboBoxEventArgs ev = new ManagedComboBoxEventArgs();
							ev.ItemName = Text;
							ev.Item = Items[foundindex];
							ev.Index = foundindex;
							OnItemRemove(ev);	
							// Clears the typed name after the handler has run.
							Text = string.Empty;
						}
					}
					return true;			// Indicate that the message was processed.
				default:
					return base.ProcessCmdKey(ref msg, AKeyData);  
			}
		}

		/// <summary>
		/// Enter and Delete are treated as input keys so the control receives them itself.
		/// </summary>
		protected override bool IsInputKey(Keys AKeyData)
		{
			switch (AKeyData & Keys.KeyCode)
			{
				case Keys.Return: // Respond to the ENTER key
					return true;
				case Keys.Delete: // Respond to the DELETE key
					return true;
				default:
					return base.IsInputKey(AKeyData);
			}
		}

		protected virtual void OnSelectionChanged(EventArgs e)
		{
			if (SelectionChanged != null)
				SelectionChanged(this, e);
		}

		
		protected virtual void OnItemAdd(ManagedComboBoxEventArgs e)
		{
			if (ItemAdd != null)
				ItemAdd(e);
		}

		protected virtual void OnItemRemove(ManagedComboBoxEventArgs e)
		{
			if (ItemRemove != null)
				ItemRemove(e);
		}

		private void ManagedCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (systemchanging)
			{
				return;
			}
			OnSelectionChanged(new System.EventArgs()); 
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			//
			// toolTip1
			//
			this.toolTip1.SetToolTip(this, "Type a new identifer and press ENTER to store the current settings");
			this.SelectedIndexChanged += new System.EventHandler(this.ManagedCombo_SelectedIndexChanged);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
