/*
 * Loads a string table packed into an embedded resource and reads length-prefixed UTF-16 strings
 * from it by byte offset. The StringTable static constructor runs once, opens the resource whose
 * name is a Base64 literal and passes it to ResourceDecoder. Depending on a flag byte,
 * ResourceDecoder DES-decrypts and then inflates the data. Its two output buffers are static and
 * reused, so decoding normally holds a lock.
 */
using System;
using System.Reflection;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

using System.Globalization;

namespace TalsaFen.ModelGl
{
	internal class StringTable
	{
		internal static readonly byte[] Data;
		static StringTable(){
			if (StringTable.Data == null){
				string text = "QmFzZUNhZGxMaWJyYXJ5JA==";
				byte[] bytes = Convert.FromBase64String(text);
				text = System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
				Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(text);
				StringTable.Data = ResourceDecoder.Decode(97L, manifestResourceStream);
			}
		}

		/// <summary>
		/// Offsets are byte positions of a record, not string indices. Top bit clear gives a
		/// one-byte length of 0–127; top bits 10 give 14 bits over two bytes, so 0x81 0x04 is 260;
		/// top bits 11 give 30 bits over four bytes. The length counts bytes, so 10 means five
		/// UTF-16 characters.
		/// </summary>
		internal static string Get(int offset){
			int num = 0;
			if ((StringTable.Data[offset] & 128) == 0){
				num = (int)StringTable.Data[offset];
				offset++;
			}
			else if ((StringTable.Data[offset] & 64) == 0){
				num = ((int)(StringTable.Data[offset] & 127) << 8);
				num |= (int)StringTable.Data[offset + 1];
				offset += 2;
			}
			else{
				num = ((int)(StringTable.Data[offset] & 63) << 24);
				num |= (int)StringTable.Data[offset + 1] << 16;
				num |= (int)StringTable.Data[offset + 2] << 8;
				num |= (int)StringTable.Data[offset + 3];
				offset += 4;
			}
			// A zero length returns the empty string without reading any text.
			if (num < 1)
				return string.Empty;
			string text = Encoding.Unicode.GetString(StringTable.Data, offset, num);
			// Interning makes repeated lookups of the same text share one instance.
			return string.Intern(text);
		}
	}

	internal class ResourceDecoder
	{
		private static readonly object SyncRoot = new object();
		private static readonly int DecryptCapacity;
		private static readonly int InflateCapacity;
		private static readonly MemoryStream DecryptBuffer;
		private static readonly MemoryStream InflateBuffer;
		static ResourceDecoder(){
			ResourceDecoder.DecryptCapacity = int.MaxValue;
			ResourceDecoder.InflateCapacity = int.MinValue;
			ResourceDecoder.DecryptBuffer = new MemoryStream(0);
			ResourceDecoder.InflateBuffer = new MemoryStream(0);
		}

		/// <summary>
		/// Reads the 16 hex digits after PublicKeyToken= in the assembly's full name and returns
		/// them as 8 bytes in written order on a little-endian machine; 0123456789abcdef gives 01
		/// 23 45 67 89 AB CD EF. It returns null when no token is present, the token reads null, or
		/// parsing throws.
		/// </summary>
		private static byte[] GetPublicKeyToken(Assembly assembly){
			try{
				string text = assembly.FullName;
				int num = text.IndexOf("PublicKeyToken=");
				if (num < 0){
					num = text.IndexOf("publickeytoken=");
				}
				if (num < 0)
					return null;
				num += 15;
				if (text[num] == 'n' || text[num] == 'N')
					return null;
				string s = text.Substring(num, 16);
				long num2 = long.Parse(s, NumberStyles.HexNumber);
				byte[] array = BitConverter.GetBytes(num2);
				Array.Reverse(array);
				return array;
			}
			catch{
			}
			return null;
		}

		/// <summary>
		/// Holds SyncRoot for the whole decode because every call writes the same static buffers.
		/// </summary>
		internal static byte[] DecodeLocked(Stream stream){
			object obj;
			Monitor.Enter(obj = ResourceDecoder.SyncRoot);
			byte[] result;
			try{
				result = ResourceDecoder.DecodeCore(97L, (object)stream);
			}
			finally{
				Monitor.Exit(obj);
			}
			return result;
		}

		/// <summary>
		/// If the locked path throws, the decode is attempted again without the lock.
		/// </summary>
		internal static byte[] Decode(long seed, Stream stream){
			try{
				return ResourceDecoder.DecodeLocked(stream);
			}
			catch{
				return ResourceDecoder.DecodeCore(97L, (object)stream);
			}
		}

		/// <summary>
		/// Skips three header bytes and reads the fourth as inverted flags. A stored 0xF5 becomes
		/// 0xFF0A, where bit 2 selects DES decryption and bit 8 inflation, so both apply. With
		/// neither flag, the rest of the stream is returned as it is.
		/// </summary>
		internal static byte[] DecodeCore(long seed, object source){
			Stream stream = source as Stream;
			Stream result = stream;
			MemoryStream memoryStream = null;
			for (int i = 1; i < 4; i++){
				stream.ReadByte();
			}
			ushort num = (ushort)stream.ReadByte();
			num = (ushort)~num;
			// An 8-byte IV and an 8-byte key follow the flag byte; a key of all zero bytes is
			// replaced by the assembly's public key token.
			if ((num & 2) != 0){
				DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
				byte[] array = new byte[8];
				stream.Read(array, 0, 8);
				dESCryptoServiceProvider.IV = array;
				byte[] array2 = new byte[8];
				stream.Read(array2, 0, 8);
				bool flag = true;
				byte[] array3 = array2;
				for (int i = 0; i < array3.Length; i++){
					byte b = array3[i];
					if (b != 0){
						flag = false;
						break;
					}
				}
				if (flag)
					array2 = ResourceDecoder.GetPublicKeyToken(Assembly.GetExecutingAssembly());
				dESCryptoServiceProvider.Key = array2;
				if (ResourceDecoder.DecryptBuffer == null){
					if (ResourceDecoder.DecryptCapacity == int.MaxValue)
						ResourceDecoder.DecryptBuffer.Capacity = (int)stream.Length;
					else
						ResourceDecoder.DecryptBuffer.Capacity = ResourceDecoder.DecryptCapacity;
				}
				ResourceDecoder.DecryptBuffer.Position = 0L;
				ICryptoTransform decryptor = dESCryptoServiceProvider.CreateDecryptor();
				int inputBlockSize = decryptor.InputBlockSize;
				int outputBlockSize = decryptor.OutputBlockSize;
				byte[] array4 = new byte[decryptor.OutputBlockSize];
				byte[] array5 = new byte[decryptor.InputBlockSize];
				// Full blocks go through TransformBlock while more than one block remains, so the
				// last block, which holds the padding, reaches TransformFinalBlock.
				int num2 = (int)stream.Position;
				while ((long)(num2 + inputBlockSize) < stream.Length){
					stream.Read(array5, 0, inputBlockSize);
					int count = decryptor.TransformBlock(array5, 0, inputBlockSize, array4, 0);
					ResourceDecoder.DecryptBuffer.Write(array4, 0, count);
					num2 += inputBlockSize;
				}
				stream.Read(array5, 0, (int)(stream.Length - (long)num2));
				byte[] array6 = decryptor.TransformFinalBlock(array5, 0, (int)(stream.Length - (long)num2));
				ResourceDecoder.DecryptBuffer.Write(array6, 0, array6.Length);
				result = ResourceDecoder.DecryptBuffer;
				result.Position = 0L;
				memoryStream = ResourceDecoder.DecryptBuffer;
			}
			if ((num & 8) != 0){
				if (ResourceDecoder.InflateBuffer == null){
					if (ResourceDecoder.InflateCapacity == int.MinValue)
						ResourceDecoder.InflateBuffer.Capacity = (int)result.Length * 2;
					else
						ResourceDecoder.InflateBuffer.Capacity = ResourceDecoder.InflateCapacity;
				}
				ResourceDecoder.InflateBuffer.Position = 0L;
				// Inflates the decrypted buffer, or the original stream when no decryption ran, in
				// reads of 1000 bytes.
				DeflateStream deflateStream = new DeflateStream(result, CompressionMode.Decompress);
				int num3 = 1000;
				byte[] array7 = new byte[num3];
				int count2;
				do{
					count2 = deflateStream.Read(array7, 0, num3);
					if (count2 > 0)
						ResourceDecoder.InflateBuffer.Write(array7, 0, count2);
				}
				while (count2 >= num3);
				memoryStream = ResourceDecoder.InflateBuffer;
			}
			// Returns a copy of the buffer that was written last: the inflated data if inflation
			// ran, otherwise the decrypted data.
			if (memoryStream != null)
				return memoryStream.ToArray();
			byte[] array8 = new byte[stream.Length - stream.Position];
			stream.Read(array8, 0, array8.Length);
			return array8;
		}
	}
}
