using System;
using System.Windows.Forms;

namespace DXStudio.Instruments
{
	/// <summary>
	/// The row of buttons above the list in the list panes built in code.
	/// </summary>
	internal static class ButtonRow
	{
		public static Button MakeButton(string text, EventHandler click)
		{
			Button b = new Button();
			b.Text = text;
			b.AutoSize = true;
			b.Click += click;
			return b;
		}

		/// <summary>
		/// Fills pane with the list under a row of the buttons.
		/// </summary>
		public static void Add(Control pane, Control list, params Button[] buttons)
		{
			FlowLayoutPanel panelButtons = new FlowLayoutPanel();
			panelButtons.Dock = DockStyle.Top;
			panelButtons.AutoSize = true;
			panelButtons.Controls.AddRange(buttons);
			list.Dock = DockStyle.Fill;
			pane.Controls.Add(list);
			pane.Controls.Add(panelButtons);
		}
	}
}
