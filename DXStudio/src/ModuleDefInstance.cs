/*
 * Holds an id, a property string, a timestamp taken when the object is created, size and
 * thumbnail-size fields, and the linked module definition.
 */
using System;
using System.Drawing.Imaging;


namespace DXStudio
{
    public class ModuleDefInstance
    {
        public string id = "";
        public string props = "";
        public DateTime DateTime = DateTime.Now;

        public int width;
        public int height;
        public int thumbwidth;
        public int thumbheight;

        public ModuleDef moduledef;

        /// <summary>
        /// Only width and height are reset here; the thumbnail sizes and other fields keep their
        /// values.
        /// </summary>
        public void Dispose()
        {
            width = 0;
            height = 0;
        }

        public void Generate()
        {
            if (moduledef == null) return;
        }
    }
}
