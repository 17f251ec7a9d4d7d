/*
 * Holds a texture file name, empty by default; Dispose does nothing.
 */
namespace DXStudio
{
    public class TextureDef
    {
        public string filename = string.Empty;
        public TextureDef()
        {
            
        }

        public void Dispose()
        {
        }
    }
}
