/*
 * Plain data holders for scene drawing and data binding. DrawChainItem carries one object's
 * matrices, size, opacity, distance, selection and render flags. DrawChainComparer orders such
 * items, and ColumnMap pairs a scene column name with a data column name.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using DevComponents.AdvTree;

using DXStudio.Own3D;

namespace DXStudio
{
	public class DrawChainItem
	{
		public Matrix mworld;
		public Matrix mparent;
		public Vector3 size;
		public float opacity = 1f;
        public ObjectDef3D od = null;
		public string id;
		public string type;
        public bool sel = false;
        public Color col;
		public float dist = 0f;
		public XmlNode node = null;
		public XmlNode ninit = null;
		public bool anytransparency = false;
		public bool drawbackfaces = false;
        public bool lighting = true;
		public bool isingroup = false;
		
		public DrawChainItem()
		{
		}
	}

    public class DrawChainComparer : System.Collections.Generic.IComparer<DrawChainItem>
    {
        /// <summary>
        /// Opaque items come before transparent ones, and within each group the smaller dist comes
        /// first. For example, an opaque item at dist 9 precedes a transparent one at dist 1, and
        /// transparent items at dist 5 and 2 sort as 2 then 5. Equal flags and equal dist return 0.
        /// </summary>
        public int Compare(DrawChainItem o1, DrawChainItem o2)
        {
            int result = 0;
            if (o1.anytransparency == false && o2.anytransparency == true)
                result = -1;
            else if (o1.anytransparency == true && o2.anytransparency == false)
                result = 1;
            else
            {
                // Same transparency, order by distance
                if (o1.dist < o2.dist)
                    result = -1;
                else if (o1.dist > o2.dist)
                    result = 1;
            }

            return result;
        }
    }
	
	public class ColumnMap
	{
		public string scenecolumn;
		public string datacolumn;
		
		public ColumnMap()
		{
		}
	}
}
