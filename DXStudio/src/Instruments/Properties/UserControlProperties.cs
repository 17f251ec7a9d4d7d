/*
 * Base scrolling panel for property editors: edits mark it dirty unless a refresh is running, and
 * subclasses override RefreshData and CommitData.
 */
using System.Windows.Forms;

namespace DXStudio.Instruments.Properties
{
	public class UserControlProperties : UserControl
	{
		public string fullsrc;
		protected bool dirty;
		protected bool systemchanging;

		public WorldBase world
		{
			get
			{
				// Looks up the world by path on each access, so LinkWorld must run first.
				MemoryPack memoryPack = DXStudioRootForm.Instance.FindMemoryPack(this.fullsrc);
				return memoryPack.World;
			}
		}

		public DirectorForm director
		{
			get
			{
				return DXStudioRootForm.Instance.director;
			}
		}

		public UserControlProperties()
		{
			this.InitializeComponent();
		}

		public void LinkWorld(WorldBase world)
		{
			this.fullsrc = world.fullsrc;
		}

		public void Changed(bool commit)
		{
			// Changes raised between RefreshDataBegin and RefreshDataEnd are ignored, so a reload
			// does not mark the panel dirty.
			if (this.systemchanging)
			{
				return;
			}
			this.dirty = true;
			if (commit)
			{
				this.CommitData();
			}
		}

		protected void RefreshDataBegin()
		{
			this.systemchanging = true;
		}

		protected void RefreshDataEnd()
		{
			this.systemchanging = false;
		}

		protected bool ShouldCommit()
		{
			if (!this.dirty)
			{
				return false;
			}
			// Only the first call after an edit returns true.
			this.dirty = false;
			return true;
		}

		public virtual void RefreshData()
		{
		}

		public virtual void CommitData()
		{
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScroll = true;
			base.Name = "UserControlProperties";
			base.ResumeLayout(false);
		}
	}
}
