namespace DXStudio
{
	/// <summary>
	/// One pixel of a Targa image.
	/// </summary>
	public class ImgPixel
	{
		public byte Red;
		public byte Green;
		public byte Blue;
		public byte Alpha;
	}
}
