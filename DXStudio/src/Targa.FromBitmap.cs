namespace DXStudio {
	using System;
	using System.Drawing;

	public partial class Targa {
		/// <summary>
		/// Fills the header fields and pixels from a bitmap as an uncompressed 32-bit image. Rows
		/// are stored bottom first, the order ToBitmap reads back.
		/// </summary>
		private void FromBitmap( Bitmap b ) {
			imageTypeCode = 0x02;
			targaBpp = 32;
			identificationFieldLength = 0;
			colorMapType = 0;
			colorMapOrigin = 0;
			colorMapLength = 0;
			colorMapEntrySize = 0;
			imageXOrigin = 0;
			imageYOrigin = 0;
			imageDescriptorByte = 8;	// 8 alpha bits, bottom-left origin
			targaWidth = (ushort) b.Width;
			targaHeight = (ushort) b.Height;
			ImgPixels = new ImgPixel[b.Width * b.Height];
			int p = 0;
			for( int y = b.Height - 1; y >= 0; y-- ) {
				for( int x = 0; x < b.Width; x++ ) {
					Color c = b.GetPixel( x, y );
					ImgPixel px = new ImgPixel();
					px.Red = c.R;
					px.Green = c.G;
					px.Blue = c.B;
					px.Alpha = c.A;
					ImgPixels[p++] = px;
				}
			}
		}
	}
}
