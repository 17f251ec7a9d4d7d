/*
 * Pairs a selection-rectangle type with a Rectangle, both public mutable fields set by the
 * constructor.
 */
using System.Drawing;

namespace DXStudio {
	public sealed class SelRect {
		

		public  SelRectType type;
		public  Rectangle    rect;
		

		public SelRect(SelRectType thistype, Rectangle thisrect) {
			this.type = thistype;
			this.rect = thisrect;
			
		}




		
	}
}
