namespace DXStudio {
	using System;
	using System.IO;
	using System.Drawing;
	using System.Collections.Specialized;

	public partial class Targa {
		/// <summary>
		/// The header fields are listed in file order. Only uncompressed true-colour (type 2) at 24
		/// or 32 bits per pixel is handled.
		/// </summary>
		private byte imageTypeCode = 0x02;  // true-color (uncompressed) images
		private byte targaBpp = 32;        // Bits per pixel
		private uint targaImageSize;       // Number of pixels in the image
		private byte identificationFieldLength;		/* Offset 00 */
		private byte colorMapType;			/* Offset 01 */
		private ushort colorMapOrigin;		/* Offset 03 */
		private ushort colorMapLength;		/* Offset 05 */
		private byte colorMapEntrySize;		/* Offset 07 */
		private ushort imageXOrigin;			/* Offset 08 */
		private ushort imageYOrigin;			/* Offset 0A */
		private ushort targaWidth;			/* Offset 0C */
		private ushort targaHeight;			/* Offset 0E */
		private byte imageDescriptorByte;     /* Offset 11 */
		private uint imageAttributeBits;		/* Offset 11 bits (0-3) */
		private uint imageReservedBit;		/* Offset 11 bit 4  */
		private uint imageScreenOrigin;		/* Offset 11 bit 5  */
		private uint imageInterleaving;		/* Offset 11 bits (6-7) */
		private byte[] imageIdentificationField;
		private ImgPixel[] ImgPixels;

		/// <summary>
		/// Reads the specified stream and converts it to a bitmap.
		/// </summary>
		/// <param name="s">The stream to load the bitmap from.</param>
		/// <returns>A <code>System.Drawing.Bitmap</code> object</returns>
		public Bitmap Load(Stream s) {
			// Closing the BinaryReader also closes the stream s, so the caller cannot reuse it.
			BinaryReader b = new BinaryReader( s );
			ReadHeader( b );
			ReadData( b );
			b.Close();

			// Pixels are already in memory, so the conversion can run after the stream is closed.
			return ToBitmap();
		}

		/// <summary>
		/// Writes the bitmap to the specified stream in Targa format.
		/// </summary>
		/// <param name="b">The bitmap to save.</param>
		/// <param name="s">The stream to save the bitmap to.</param>
		public void Save( Bitmap b, System.IO.Stream s ) {
			BinaryWriter bw = new BinaryWriter( s );

			// The fields must be filled before WriteHeader, which writes width, height and bits
			// per pixel from them.
			FromBitmap( b );

			WriteHeader( bw );
			WriteData( bw );
			// Closing the writer also closes the stream s.
			bw.Close();
		}

		/// <summary>
		/// Converts the Targa data to a Bitmap object for .NET rendering.
		/// </summary>
		/// <returns>A <code>System.Drawing.Bitmap</code> object</returns>
		public Bitmap ToBitmap() {
            System.Drawing.Imaging.PixelFormat pf32 = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
            System.Drawing.Imaging.PixelFormat pf24 = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
            // Any bit depth other than 32 produces a 24-bit bitmap.
            Bitmap bitmap = new System.Drawing.Bitmap((int)targaWidth, (int)targaHeight, (targaBpp == 32) ? pf32 : pf24);

			// When no pixel data was read, a blank bitmap of the header size is returned.
			if( ImgPixels != null ) {
				int p = 0;
				for( int y=0; y<targaHeight; y++ ) {
					for( int x=0; x<targaWidth; x++ ) {
						// Arguments are evaluated left to right, so all four read the same p, and
						// p++ on the last one advances to the next pixel.
						bitmap.SetPixel( x, y, Color.FromArgb( ImgPixels[p].Alpha, ImgPixels[p].Red, ImgPixels[p].Green, ImgPixels[p++].Blue ) );
					}
				}
			}

			// Rotating 180 degrees and flipping X amounts to a vertical flip. With a bottom-left
			// origin (bit 5 clear) the first row read ends up at the bottom.
			if( imageScreenOrigin == 0 ) {
				bitmap.RotateFlip( RotateFlipType.Rotate180FlipX );
			}

			return bitmap;
		}

		/// <summary>
		/// Reads the decompressed Targa data from the reader.
		/// </summary>
		/// <param name="b">The binary reader representing the stream.</param>
		private void ReadData( BinaryReader b ) {
			// Other type codes read no pixel data.
			if( imageTypeCode == 0x02 ) {
				ReadType2Data( b );
			}
		}
		/// <summary>
		/// Reads the decompressed Targa data from the reader
		/// (BMP typecast 0x02).
		/// This format is a 32-bit/24-bit true-color format
		/// with <b>A-R-G-B-</b> byte order or <b>A-B-G-R-</b> byte order.
		/// </summary>
		/// <param name="b">The binary reader representing the stream.</param>
		private void ReadType2Data( BinaryReader b ) {
			// For example, 640 x 480 gives 307200 pixels. At 32 bits per pixel that means reading
			// 1228800 bytes.
			targaImageSize = (uint) (targaWidth * targaHeight);
			ImgPixels = new ImgPixel[targaImageSize];
			for( int i = 0; i < targaImageSize; i++) {
				ImgPixels[i] = new ImgPixel();
				// BGR Order
				ImgPixels[i].Blue = b.ReadByte();
				ImgPixels[i].Green = b.ReadByte();
				ImgPixels[i].Red = b.ReadByte();

				if(targaBpp == 32) {
					ImgPixels[i].Alpha = b.ReadByte();
				}
			}
		}

		/// <summary>
		/// Writes the compressed Targa data to the stream based on the Type Code.
		/// </summary>
		/// <param name="bw">The binary writer representing the stream.</param>
		private void WriteData( BinaryWriter bw ) {
			if( imageTypeCode == 0x02 ) {
				WriteType2Data( bw );
			}
			// For any other code the header has already been written before this throws.
			if( imageTypeCode != 0x02 ) {
				throw new NotImplementedException("Only type 2 TGA files are currently supported.");
			}
		}
		/// <summary>
		/// Writes the compressed Targa data to the stream in Type 2 format
		/// (BMP typecast 0x02).
		/// This format is a 32-bit/24-bit true-color format
		/// with <b>A-R-G-B-</b> byte order or <b>A-B-G-R-</b> byte order.
		/// </summary>
		/// <param name="bw">The binary writer representing the stream.</param>
		private void WriteType2Data( BinaryWriter bw ) {
			// This relies on targaImageSize set by WriteHeader, so WriteHeader must run first.
			for( int i = 0; i < targaImageSize; i++ ) {
				bw.Write( ImgPixels[i].Blue );
				bw.Write( ImgPixels[i].Green );
				bw.Write( ImgPixels[i].Red );
				if( targaBpp == 32 ) {
					bw.Write( ImgPixels[i].Alpha );
				}
			}
		}

		/// <summary>
		/// Reads the header data from the stream.
		/// </summary>
		/// <param name="b">The binary reader representing the stream.</param>
		private void ReadHeader( BinaryReader b ) {
			// Read in the header data from the file
			identificationFieldLength	= b.ReadByte();  
			colorMapType				= b.ReadByte();
			imageTypeCode				= b.ReadByte();
			// BinaryReader reads little-endian. Together these fields make an 18-byte header:
			// 1+1+1+2+2+1+2+2+2+2+1+1.
			colorMapOrigin				= b.ReadUInt16();
			colorMapLength				= b.ReadUInt16();
			colorMapEntrySize			= b.ReadByte();
			imageXOrigin				= b.ReadUInt16();
			imageYOrigin				= b.ReadUInt16();
			targaWidth					= b.ReadUInt16();
			targaHeight					= b.ReadUInt16();
			targaBpp					= b.ReadByte();
			imageDescriptorByte			= b.ReadByte();

			// Break down the Image Descriptor Byte
			BitVector32 bsource = new BitVector32( imageDescriptorByte );
			// A section with maximum value 8 needs 4 bits, which covers bits 0 to 3 (values 0 to
			// 15). Each later section sits directly above the one before it.
			BitVector32.Section  bits0to3  = BitVector32.CreateSection( 8 );
			BitVector32.Section  bit4      = BitVector32.CreateSection( 1,  bits0to3 ); 
			BitVector32.Section  bit5      = BitVector32.CreateSection( 1,  bit4 ); 
			BitVector32.Section  bits6and7 = BitVector32.CreateSection( 2,  bit5 ); 
			
			imageAttributeBits = (uint) bsource[bits0to3]; // bits 0 - 3
			imageReservedBit = (uint) bsource[bit4]; // bit 4
			imageScreenOrigin = (uint) bsource[bit5]; // bit 5
			imageInterleaving = (uint) bsource[bits6and7]; // bits 6 - 7
	
			// The identification field directly follows the header and comes before any colour map
			// or pixel data.
			if( identificationFieldLength > 0 ) {
				imageIdentificationField = b.ReadBytes( identificationFieldLength );
			}
			if( colorMapType != 0x00 ) {
				ReadColorMap( b );
			}
		}
		/// <summary>
		/// Writes the header data to the stream.
		/// </summary>
		/// <param name="bw">The binary writer representing the stream.</param>
		private void WriteHeader( BinaryWriter bw ) {
			targaImageSize = (uint) (targaWidth * targaHeight);

			// Write out the header data.
			bw.Write( identificationFieldLength ); 
			bw.Write( colorMapType );
			bw.Write( imageTypeCode );
			bw.Write( colorMapOrigin );
			bw.Write( colorMapLength );
			bw.Write( colorMapEntrySize );
			bw.Write( imageXOrigin );
			bw.Write( imageYOrigin );
			bw.Write( targaWidth );
			bw.Write( targaHeight );
			bw.Write( targaBpp );

			// Create the Image Descriptor Byte
			BitVector32 bsource = new BitVector32( imageDescriptorByte );
			BitVector32.Section  bits0to3  = BitVector32.CreateSection( 8 );
			BitVector32.Section  bit4      = BitVector32.CreateSection( 1,  bits0to3 ); 
			BitVector32.Section  bit5      = BitVector32.CreateSection( 1,  bit4 ); 
			BitVector32.Section  bits6and7 = BitVector32.CreateSection( 2,  bit5 ); 
			
			bsource[bits0to3] = (int) imageAttributeBits; // bits 0 - 3
			bsource[bit4] = (int) imageReservedBit; // bit 4
			bsource[bit5] = (int) imageScreenOrigin; // bit 5
			bsource[bits6and7] = (int) imageInterleaving; // bits 6 - 7

			bw.Write( imageDescriptorByte );

			// imageIdentificationField must hold exactly identificationFieldLength bytes, or the
			// pixel data will be misplaced.
			if( identificationFieldLength > 0 ) {
				bw.Write( imageIdentificationField );
			}
		}

		/// <summary>
		/// Loads the color map data from the stream into memory.
		/// </summary>
		/// <param name="b">The binary reader representing the stream.</param>
		private void ReadColorMap( BinaryReader b ) {
		}
	}
}
