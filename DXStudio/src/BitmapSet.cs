/*
 * Holds three public Bitmap fields for main, alpha and selection images; marked serializable, with
 * no logic.
 */
using System;
using System.Xml.XPath;

using System.Drawing;

using DXStudio.Own3D;


namespace DXStudio
{
    [Serializable()]
    public class BitmapSet
    {
        public Bitmap main;
        public Bitmap alpha;

        public Bitmap selection;

        public BitmapSet()
        {

        }
    }
}
