/*
 * Wraps a player process whose input and output are redirected. Begin hooks its exit and
 * line-output events and starts reading asynchronously. Each command is one line written and
 * flushed to standard input, and is refused once the process is gone. Output and exit events
 * arrive off the form's thread, so BeginInvoke marshals them to it before the label or
 * DebugBreakpointHit is touched. The breakpoint list is reloaded from the director after Begin and
 * after each add or remove.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DXStudioPlayerDLLLib;

namespace DXStudio
{
	/// <summary>
	/// Keeps a debug run of the player program: hands it the breakpoints changed while it runs and
	/// lets it go on after a stop. The player takes the debug calls as lines on its standard input
	/// ("BreakpointAdd loc", "BreakpointRemove loc", "BreakpointTemp loc", "DebugContinue") and
	/// reports a stop as "DebugBreakpointHit loc" on its standard output.
	/// </summary>
	public class DebuggerForm : Form
	{
		private Process player;
		private Label labelStatus;
		private ListBox listBoxBreakpoints;
		private Button buttonContinue;
		private Button buttonWatches;

		/// <summary>
		/// Raised on the form's thread when the player stops at a breakpoint, with its location.
		/// </summary>
		public event _IDXStudioPlayerEvents_DebugBreakpointHitEventHandler DebugBreakpointHit;

		public DebuggerForm()
		{
			InitializeComponent();
			// BeginInvoke needs a window handle, and the player may write output before the form
			// is shown.
			CreateHandle();
		}

		public bool Running
		{
			get { return player != null && !player.HasExited; }
		}

		/// <summary>
		/// Takes over a player started for debugging, with its standard input and output redirected.
		/// </summary>
		public void Begin(Process p)
		{
			player = p;
			// Exited is raised only when EnableRaisingEvents is set.
			player.EnableRaisingEvents = true;
			player.Exited += new EventHandler(player_Exited);
			player.OutputDataReceived += new DataReceivedEventHandler(player_OutputDataReceived);
			player.BeginOutputReadLine();
			labelStatus.Text = "Running";
			RefreshBreakpoints();
		}

		public void BreakpointAddRuntime(string bp)
		{
			Send("BreakpointAdd " + bp);
			RefreshBreakpoints();
		}

		public void BreakpointRemoveRuntime(string bp)
		{
			Send("BreakpointRemove " + bp);
			RefreshBreakpoints();
		}

		public void BreakpointTemp(string bp)
		{
			Send("BreakpointTemp " + bp);
		}

		public bool DebugContinue()
		{
			if (Running)
				labelStatus.Text = "Running";
			// Returns false when no player is running, so the caller can tell the command went
			// nowhere.
			return Send("DebugContinue");
		}

		private bool Send(string line)
		{
			if (!Running)
				return false;
			player.StandardInput.WriteLine(line);
			player.StandardInput.Flush();
			return true;
		}

		private void RefreshBreakpoints()
		{
			listBoxBreakpoints.Items.Clear();
			if (DXStudioRootForm.Instance.director != null)
				foreach (string bp in DXStudioRootForm.Instance.director.breakpoints)
					listBoxBreakpoints.Items.Add(bp);
		}

		private void player_OutputDataReceived(object sender, DataReceivedEventArgs e)
		{
			if (e.Data == null || !e.Data.StartsWith("DebugBreakpointHit "))
				return;
			// Everything after the prefix, spaces included, becomes the location.
			string location = e.Data.Substring("DebugBreakpointHit ".Length);
			BeginInvoke((MethodInvoker)delegate
			{
				labelStatus.Text = "Stopped at " + location;
				if (DebugBreakpointHit != null)
					DebugBreakpointHit(location);
			});
		}

		private void player_Exited(object sender, EventArgs e)
		{
			// The process can exit after the form is closed and disposed, and BeginInvoke would
			// then throw.
			if (IsDisposed)
				return;
			BeginInvoke((MethodInvoker)delegate
			{
				labelStatus.Text = "Finished";
			});
		}

		private void buttonContinue_Click(object sender, EventArgs e)
		{
			// The root form performs the continue, here preceded by a temporary breakpoint call
			// with an empty location.
			DXStudioRootForm.Instance.BreakpointAddTemp(string.Empty);
			DXStudioRootForm.Instance.DebugContinue();
		}

		private void buttonWatches_Click(object sender, EventArgs e)
		{
			if (DXStudioRootForm.Instance.director == null)
				return;
			DebuggerWatchForm dwf = new DebuggerWatchForm();
			dwf.ShowDialog(this);
			dwf.Dispose();
		}

		private void DebuggerForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// closing the debugger ends the debug run
			if (Running)
				player.Kill();
			player = null;
		}

		private void InitializeComponent()
		{
			this.labelStatus = new Label();
			this.listBoxBreakpoints = new ListBox();
			this.buttonContinue = new Button();
			this.buttonWatches = new Button();
			this.SuspendLayout();
			this.labelStatus.Dock = DockStyle.Top;
			this.labelStatus.Height = 20;
			this.labelStatus.Text = "Not running";
			this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.listBoxBreakpoints.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listBoxBreakpoints.IntegralHeight = false;
			this.listBoxBreakpoints.Location = new System.Drawing.Point(0, 22);
			this.listBoxBreakpoints.Size = new System.Drawing.Size(300, 150);
			this.listBoxBreakpoints.TabIndex = 0;
			this.buttonContinue.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonContinue.Location = new System.Drawing.Point(4, 178);
			this.buttonContinue.Size = new System.Drawing.Size(90, 23);
			this.buttonContinue.TabIndex = 1;
			this.buttonContinue.Text = "Continue";
			this.buttonContinue.Click += new EventHandler(this.buttonContinue_Click);
			this.buttonWatches.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonWatches.Location = new System.Drawing.Point(100, 178);
			this.buttonWatches.Size = new System.Drawing.Size(90, 23);
			this.buttonWatches.TabIndex = 2;
			this.buttonWatches.Text = "Watches...";
			this.buttonWatches.Click += new EventHandler(this.buttonWatches_Click);
			this.ClientSize = new System.Drawing.Size(300, 206);
			this.Controls.Add(this.listBoxBreakpoints);
			this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.buttonContinue);
			this.Controls.Add(this.buttonWatches);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Name = "DebuggerForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Debugger";
			this.FormClosed += new FormClosedEventHandler(this.DebuggerForm_FormClosed);
			this.ResumeLayout(false);
		}
	}
}
