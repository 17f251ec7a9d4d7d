/*
 * Holds an object's id, source, type and script strings, with its thumbnail, editor form, hidden
 * and frozen flags and a spare temp slot; ToString returns the id.
 */
using System.Drawing;

namespace DXStudio
{
    public class ObjectInfo
    {
        public string id = string.Empty;

        public string src = string.Empty;

        public string type = string.Empty;

        public string script = string.Empty;

        public Bitmap thumb;

        public SourceEditForm editdlg;

        public bool hidden;

        public bool frozen;

        public object temp;

        public override string ToString()
        {
            return id;
        }
    }
}
