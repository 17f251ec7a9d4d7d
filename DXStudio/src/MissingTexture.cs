/*
 * Holds a filename string; the constructor sets nothing.
 */
namespace DXStudio {
	public class MissingTexture {
		public string filename;

		public MissingTexture() {
		}
	}
}
