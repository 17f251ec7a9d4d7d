/*
 * Holds an id string, which ToString also returns for display.
 */
namespace DXStudio {
    public class DataItemInfo {
		public string id;
		public override string ToString() {
			return id;
		}
	}
}
