/*
 * Records a mapping from a source group name to a destination group name, shown as "src -> dest".
 */
namespace DXStudio {
	public class GroupMap {
		

		public string sourcegroup;
		public string destgroup;
		

		public GroupMap(string src, string dest) {
			this.sourcegroup = src;
			this.destgroup = dest;
		}

		

		public override string ToString() {
			return this.sourcegroup + " -> " + this.destgroup;
		}
	}
}
