/*
 * A 2D object definition whose size comes from a memory pack entry found by fullsrc through the
 * root form. Load stores the id and path and, when an entry exists, caches its CRC and size.
 */
namespace DXStudio {
	public sealed class ObjectDef2D : ObjectDefBase {
		private int width, height;
		public int Width {
			get {
				MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry( fullsrc );
				// The entry is looked up again on every read, and the cached width is used only
				// when none is found.
				if( mpe != null ) return (int) mpe.width;
				return width;
			}
		}
		public int Height {
			get {
				MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry( fullsrc );
				if( mpe != null ) return (int) mpe.height;
				return height;
			}
		}

		public string DefaultScript2D = string.Empty;


		public ObjectDef2D() {
			width = 0;
			height = 0;
		}

		public override bool Load(string id, string fullsrc) {
			Id = id;
			this.fullsrc = fullsrc;

			MemoryPackEntry mpe = DXStudioRootForm.Instance.FindMemoryPackEntry( fullsrc );
			if( mpe != null ) {
				CRC = mpe.CRC;
				width = (int) mpe.width;
				height = (int) mpe.height;
			}

			return true;
		}
		public string DragDropString {
			get { return "objectdef:" + Id; }
		}
		public override void Save() {
		}
		public override void Dispose() {
			width = 0;
			height = 0;
		}
	}
}
