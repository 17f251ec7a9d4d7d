/*
 * Plain public fields pairing a font name with its file, style flags and size.
 */
namespace DXStudio
{
    public class TrueTypeFontInfo
    {
        public string fontName;
        public string fileName;
        public bool bold;
        public bool italic;
        public long size;
    }
}
