/*
 * A named, serializable viewport layout holding splitter positions, an arrangement and
 * per-viewport camera settings. The default has four viewports with splitters at 0.5, three
 * orthographic views and a camera view last; ToString returns the name for display.
 */
namespace DXStudio {
	[System.Serializable()]
	public sealed class ViewportLayout {
		public string name;
		public float splitterh0, splitterh1;
		public float splitterv0, splitterv1;
		public ViewportArrangement arrangement;
		public ViewportCameraSettings[] settings;

		public ViewportLayout() {
			name = string.Empty;
			splitterh0 = splitterh1 = splitterv0 = splitterv1 = 0.5f;
			arrangement = ViewportArrangement.Four;
			settings = new ViewportCameraSettings[4];
			settings[0] = new ViewportCameraSettings(ViewportType.Ortho);
			settings[1] = new ViewportCameraSettings(ViewportType.Ortho);
			settings[2] = new ViewportCameraSettings(ViewportType.Ortho);
			settings[3] = new ViewportCameraSettings(ViewportType.Camera);
		}
		public override string ToString() {
			return name;
		}
	}
}
