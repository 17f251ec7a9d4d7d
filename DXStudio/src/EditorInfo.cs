/*
 * Holds an editor's control, a CRC value and a FullSrc path. The memory pack is looked up from
 * that path through the root form on every access, and the scene editor and parent pack are
 * derived from it. SceneEditor and ParentMemPack return null when any link in their chain is null.
 */
namespace DXStudio
{
    public class EditorInfo
    {
        public long pckcrc;
        public System.Windows.Forms.Control control;


        /// <summary>
        /// Nothing is cached here, so assigning FullSrc redirects this and every property built on
        /// it.
        /// </summary>
        public MemoryPack pck
        {
            get
            {
                return DXStudioRootForm.Instance.FindMemoryPack(this.FullSrc);
            }
        }

        public SceneEditBaseForm SceneEditor
        {
            get
            {
                if (pck != null && pck.World != null && pck.World.se != null)
                {
                    return pck.World.se;
                }
                return null;
            }
        }

        public MemoryPack MemPack
        {
            get
            {
                return pck;
            }
        }

        public MemoryPack ParentMemPack
        {
            get
            {
                if (pck != null && pck.parententry != null)
                {
                    return (pck.parententry.MemoryPack);
                }
                return null;
            }
        }

        public string FullSrc = string.Empty;
    }
}
