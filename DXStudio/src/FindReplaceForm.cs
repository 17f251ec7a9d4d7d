/*
 * A tool window that searches the active script window's text for the Find box's string, with
 * options for matching case, matching whole words and searching up. NextMatch does all the
 * scanning over plain text. FindNext and ReplaceAll fetch the active window from the
 * SourceEditForm on every call and pass the editor the positions to select or change. The Replace
 * button lets the editor change the current selection, then moves on with FindNext.
 */
using System;
using System.Windows.Forms;

namespace DXStudio
{
	public enum FindResult
	{
		Found,
		NotFound
	}

	/// <summary>
	/// Find and Replace for the script editor's active window. The matches are searched here; the
	/// editor selects them (ShowSelection) and changes the text (Replace, ReplaceText).
	/// </summary>
	public class FindReplaceForm : Form
	{
		private SourceEditForm sedit;
		private Label labelFind;
		private TextBox textBoxFind;
		private Label labelReplace;
		private TextBox textBoxReplace;
		private CheckBox checkBoxMatchCase;
		private CheckBox checkBoxMatchWord;
		private CheckBox checkBoxSearchUp;
		private Button buttonFindNext;
		private Button buttonReplace;
		private Button buttonReplaceAll;
		private Button buttonClose;

		/// <summary>
		/// The same form serves as both dialogs: with replace false, the replace box and its two
		/// buttons are hidden and the caption reads "Find".
		/// </summary>
		public FindReplaceForm(SourceEditForm sedit, bool replace)
		{
			this.sedit = sedit;
			InitializeComponent();
			labelReplace.Visible = replace;
			textBoxReplace.Visible = replace;
			buttonReplace.Visible = replace;
			buttonReplaceAll.Visible = replace;
			Text = replace ? "Replace" : "Find";
		}

		public string FindText
		{
			get { return textBoxFind.Text; }
			set { textBoxFind.Text = value; }
		}

		/// <summary>
		/// Index of the next match in text from start (searching up: the last one starting before
		/// start), or -1.
		/// </summary>
		private int NextMatch(string text, int start, bool searchup)
		{
			string find = textBoxFind.Text;
			StringComparison cmp = checkBoxMatchCase.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			// An empty search string never matches, so the callers' loops end at once.
			if (find.Length == 0)
				return -1;
			int index = start;
			while (true)
			{
				if (searchup)
					index = index <= 0 ? -1 : text.LastIndexOf(find, Math.Min(index - 1, text.Length - 1), cmp);
				else
					index = index > text.Length ? -1 : text.IndexOf(find, index, cmp);
				if (index < 0)
					return -1;
				// a whole word has no word character on either side
				if (!checkBoxMatchWord.Checked || ((index == 0 || !Script.IsString(text, index - 1))
					&& (index + find.Length >= text.Length || !Script.IsString(text, index + find.Length))))
					return index;
				// Searching down, a rejected match is skipped by one character, or IndexOf would
				// return it again. Searching up needs no step, because the next LastIndexOf starts
				// before the rejected match.
				if (!searchup)
					index++;
			}
		}

		public FindResult FindNext()
		{
			SourceEditWindowForm sew = sedit.ActiveSEW;
			if (sew == null)
				return FindResult.NotFound;
			bool searchup = checkBoxSearchUp.Checked;
			// Searching down starts at the end of the selection, so a match that is already
			// selected is passed over. For example, a selection at 10 of length 3 starts the
			// search at 13.
			int start = searchup ? sew.TextSource.SelectionStart : sew.TextSource.SelectionStart + sew.TextSource.SelectionLength;
			int index = NextMatch(sew.TextSource.Text, start, searchup);
			if (index < 0)
			{
				Utils.ShowMessageBox("Cannot find '" + textBoxFind.Text + "'.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return FindResult.NotFound;
			}
			sedit.ShowSelection(sew.fullsrc, index, textBoxFind.Text.Length);
			return FindResult.Found;
		}

		public int ReplaceAll()
		{
			SourceEditWindowForm sew = sedit.ActiveSEW;
			if (sew == null)
				return 0;
			int count = 0;
			int index = NextMatch(sew.TextSource.Text, 0, false);
			while (index >= 0)
			{
				// ReplaceText changes the window's text, so the text is read again for each
				// search.
				sedit.ReplaceText(sew.fullsrc, index, textBoxFind.Text.Length, textBoxReplace.Text);
				count++;
				// The search resumes past the inserted text, so replacing "a" with "aa" cannot
				// loop. For example, a match at 5 resumes at 7.
				index = NextMatch(sew.TextSource.Text, index + textBoxReplace.Text.Length, false);
			}
			return count;
		}

		private void buttonFindNext_Click(object sender, EventArgs e)
		{
			FindNext();
		}

		private void buttonReplace_Click(object sender, EventArgs e)
		{
			// the match left selected by Find Next is replaced, then the next one is found
			sedit.Replace(textBoxFind.Text, textBoxReplace.Text, checkBoxMatchCase.Checked, checkBoxMatchWord.Checked, checkBoxSearchUp.Checked);
			FindNext();
		}

		private void buttonReplaceAll_Click(object sender, EventArgs e)
		{
			int count = ReplaceAll();
			Utils.ShowMessageBox(count + " occurrence(s) replaced.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void textBoxFind_TextChanged(object sender, EventArgs e)
		{
			// The three buttons start disabled and stay disabled while the Find box is empty.
			buttonFindNext.Enabled = textBoxFind.Text.Length > 0;
			buttonReplace.Enabled = textBoxFind.Text.Length > 0;
			buttonReplaceAll.Enabled = textBoxFind.Text.Length > 0;
		}

		private void InitializeComponent()
		{
			this.labelFind = new Label();
			this.textBoxFind = new TextBox();
			this.labelReplace = new Label();
			this.textBoxReplace = new TextBox();
			this.checkBoxMatchCase = new CheckBox();
			this.checkBoxMatchWord = new CheckBox();
			this.checkBoxSearchUp = new CheckBox();
			this.buttonFindNext = new Button();
			this.buttonReplace = new Button();
			this.buttonReplaceAll = new Button();
			this.buttonClose = new Button();
			this.SuspendLayout();
			this.labelFind.AutoSize = true;
			this.labelFind.Location = new System.Drawing.Point(9, 12);
			this.labelFind.Text = "Find what:";
			this.textBoxFind.Name = "textBoxFind";
			this.textBoxFind.Location = new System.Drawing.Point(90, 9);
			this.textBoxFind.Size = new System.Drawing.Size(200, 20);
			this.textBoxFind.TabIndex = 0;
			this.textBoxFind.TextChanged += new EventHandler(this.textBoxFind_TextChanged);
			this.labelReplace.AutoSize = true;
			this.labelReplace.Location = new System.Drawing.Point(9, 40);
			this.labelReplace.Text = "Replace with:";
			this.textBoxReplace.Name = "textBoxReplace";
			this.textBoxReplace.Location = new System.Drawing.Point(90, 37);
			this.textBoxReplace.Size = new System.Drawing.Size(200, 20);
			this.textBoxReplace.TabIndex = 1;
			this.checkBoxMatchCase.AutoSize = true;
			this.checkBoxMatchCase.Name = "checkBoxMatchCase";
			this.checkBoxMatchCase.Location = new System.Drawing.Point(12, 68);
			this.checkBoxMatchCase.TabIndex = 2;
			this.checkBoxMatchCase.Text = "Match case";
			this.checkBoxMatchWord.AutoSize = true;
			this.checkBoxMatchWord.Name = "checkBoxMatchWord";
			this.checkBoxMatchWord.Location = new System.Drawing.Point(12, 90);
			this.checkBoxMatchWord.TabIndex = 3;
			this.checkBoxMatchWord.Text = "Match whole word";
			this.checkBoxSearchUp.AutoSize = true;
			this.checkBoxSearchUp.Name = "checkBoxSearchUp";
			this.checkBoxSearchUp.Location = new System.Drawing.Point(12, 112);
			this.checkBoxSearchUp.TabIndex = 4;
			this.checkBoxSearchUp.Text = "Search up";
			this.buttonFindNext.Enabled = false;
			this.buttonFindNext.Location = new System.Drawing.Point(300, 8);
			this.buttonFindNext.Size = new System.Drawing.Size(90, 23);
			this.buttonFindNext.TabIndex = 5;
			this.buttonFindNext.Text = "Find Next";
			this.buttonFindNext.Click += new EventHandler(this.buttonFindNext_Click);
			this.buttonReplace.Enabled = false;
			this.buttonReplace.Location = new System.Drawing.Point(300, 36);
			this.buttonReplace.Size = new System.Drawing.Size(90, 23);
			this.buttonReplace.TabIndex = 6;
			this.buttonReplace.Text = "Replace";
			this.buttonReplace.Click += new EventHandler(this.buttonReplace_Click);
			this.buttonReplaceAll.Enabled = false;
			this.buttonReplaceAll.Location = new System.Drawing.Point(300, 64);
			this.buttonReplaceAll.Size = new System.Drawing.Size(90, 23);
			this.buttonReplaceAll.TabIndex = 7;
			this.buttonReplaceAll.Text = "Replace All";
			this.buttonReplaceAll.Click += new EventHandler(this.buttonReplaceAll_Click);
			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(300, 108);
			this.buttonClose.Size = new System.Drawing.Size(90, 23);
			this.buttonClose.TabIndex = 8;
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
			this.AcceptButton = this.buttonFindNext;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(402, 142);
			this.Controls.Add(this.labelFind);
			this.Controls.Add(this.textBoxFind);
			this.Controls.Add(this.labelReplace);
			this.Controls.Add(this.textBoxReplace);
			this.Controls.Add(this.checkBoxMatchCase);
			this.Controls.Add(this.checkBoxMatchWord);
			this.Controls.Add(this.checkBoxSearchUp);
			this.Controls.Add(this.buttonFindNext);
			this.Controls.Add(this.buttonReplace);
			this.Controls.Add(this.buttonReplaceAll);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "FindReplaceForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
