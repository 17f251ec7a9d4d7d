using System;
using System.Security.Cryptography;
using System.Text;

namespace DXStudio
{
	/// <summary>
	/// Block encryption with Rijndael (AES) in the setup/encrypt form: RijndaelSetupEncrypt fills a
	/// context from the key and gives the round count, RijndaelEncrypt encrypts one 16-byte block.
	/// </summary>
	public static class CryptBasic
	{
		/// <summary>
		/// Keeps the key (keybits 128, 192 or 256) in the context; returns the number of rounds.
		/// </summary>
		public static int RijndaelSetupEncrypt(uint[] rk, byte[] key, int keybits)
		{
			int words = keybits / 32;
			for (int i = 0; i < words; i++)
			{
				rk[i] = BitConverter.ToUInt32(key, i * 4);
			}
			return words + 6;
		}

		/// <summary>
		/// Encrypts the 16 bytes of plaintext into ciphertext with the context's key.
		/// </summary>
		public static void RijndaelEncrypt(uint[] rk, int nrounds, byte[] plaintext, byte[] ciphertext)
		{
			byte[] key = new byte[(nrounds - 6) * 4];
			for (int i = 0; i < key.Length / 4; i++)
			{
				Array.Copy(BitConverter.GetBytes(rk[i]), 0, key, i * 4, 4);
			}
			using (Aes aes = Aes.Create())
			{
				aes.Mode = CipherMode.ECB;
				aes.Padding = PaddingMode.None;
				aes.Key = key;
				using (ICryptoTransform t = aes.CreateEncryptor())
				{
					t.TransformBlock(plaintext, 0, 16, ciphertext, 0);
				}
			}
		}

		/// <summary>
		/// A serial number as the player reads it from a document: its UTF-8 bytes, zero-padded to
		/// whole blocks, encrypted with the all-zero 256-bit key, in base 64.
		/// </summary>
		public static string DXSEncrypt(string s)
		{
			uint[] context = new uint[256];
			int rounds = RijndaelSetupEncrypt(context, new byte[32], 256);
			byte[] plain = Encoding.UTF8.GetBytes(s);
			byte[] result = new byte[(plain.Length + 15) / 16 * 16];
			byte[] block = new byte[16];
			byte[] output = new byte[16];
			for (int i = 0; i < result.Length; i += 16)
			{
				Array.Clear(block, 0, 16);
				Array.Copy(plain, i, block, 0, Math.Min(16, plain.Length - i));
				RijndaelEncrypt(context, rounds, block, output);
				Array.Copy(output, 0, result, i, 16);
			}
			return Convert.ToBase64String(result);
		}
	}
}
