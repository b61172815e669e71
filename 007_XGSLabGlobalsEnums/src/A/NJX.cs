/*
 * Turns a stream with a short header into plain bytes, where a flag byte in the header picks DES
 * decryption, Deflate decompression, both or neither. Decode(Stream) takes the lock and calls the
 * object overload. That overload skips three bytes and reads the flags. It decrypts into the
 * shared decoder stream, inflates from that stream (or from the input) into the shared inflator
 * stream, and returns a copy of the last buffer filled, or else the rest of the input. An all-zero
 * key in the header is replaced by the running assembly's public key token.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Policy;
using System.Reflection;
using System.IO.Compression;
using System.Security.Cryptography;
using System.IO;
using System.Security;
using System.Threading;

namespace A
{
    internal class NJX
    {
        /// <summary>
        /// Held around each Decode(Stream) call, because the decoder and inflator streams are
        /// static and every decode reuses them.
        /// </summary>
        private static readonly object sync = new object();
        private static readonly int decBufferSize = Int32.MaxValue;
        private static readonly int inflateBufferSize = Int32.MinValue;
        private static readonly MemoryStream decoder = null;
        private static readonly MemoryStream inflator = null;
        private static readonly byte magicByte;

        static NJX()
        {
            // Both buffers start empty; each decode empties them with SetLength(0) and Position =
            // 0 before writing, so no bytes carry over between calls.
            decoder = new MemoryStream(0);
            inflator = new MemoryStream(0);
        }

        private static string GetNameFromAssemblyName(Assembly ass)
        {
            var fullName = ass.FullName;
            var commaPos = fullName.IndexOf(',');
            if (commaPos >= 0)
                fullName = fullName.Substring(0, commaPos);
            return fullName;
        }
        /// <summary>
        /// Reads the 16 hex digits after "PublicKeyToken=" in the full name and returns them as 8
        /// bytes in text order. It returns null when the name has no token or the token is "null".
        /// </summary>
        private static byte[] GetPublicKeyTokenFromAssembly(Assembly ass)
        {
            try
            {
                var fullName = ass.FullName;
                var index = fullName.IndexOf("PublicKeyToken=");
                if (index < 0)
                {
                    index = fullName.IndexOf("publickeytoken=");
                }

                if (index < 0)
                    return null;
                // 15 is the length of "PublicKeyToken=", so index now points at the token's first
                // character, which is 'n' when the token is "null".
                index += 15;
                if (fullName[index] == 'n' || fullName[index] == 'N')
                    return null;
                var text = fullName.Substring(index, 16);
                var int64 = Int64.Parse(text, System.Globalization.NumberStyles.HexNumber);
                var bytes = BitConverter.GetBytes(int64);
                // On a little-endian machine, "0011223344556677" parses to 0x0011223344556677,
                // GetBytes yields 77 66 … 00, and the reverse restores 00 11 … 77.
                Array.Reverse(bytes);
                return bytes;
            }
            catch { }
            // Any failure inside the try, such as a name too short for 16 digits or digits that
            // are not hex, also ends here with null.
            return null;
        }

        internal static byte[] Decode(Stream stream)
        {
            System.Threading.Monitor.Enter(sync);

            byte[] result;
            try
            {
                result = Decode(97L, (object)stream);
            }
            finally
            {
                System.Threading.Monitor.Exit(sync);
            }
            return result;
        }

        /// <summary>
        /// genByte is not read; if the locked decode throws, the object overload runs once more on
        /// the same stream, from whatever position the failed attempt left.
        /// </summary>
        internal static byte[] Decode(long genByte, Stream encoded)
        {
            try { return Decode(encoded); }
            catch {
                return Decode(97L, (object)encoded);
            }
        }

        /// <summary>
        /// Expects 3 ignored bytes, then one flag byte, then an 8-byte IV and an 8-byte key when
        /// encrypted, then the payload up to the end of the stream; genByte is not read.
        /// </summary>
        internal static byte[] Decode(long genByte, object encrypted)
        {
            Stream encoded = encrypted as Stream;

            Stream data = encoded;
            int len, num; ;
            MemoryStream msDecoded = null;

            for (len = 1; len < 4; len++)
            {
                int b = encoded.ReadByte();
            }

            ushort crypted = (ushort)encoded.ReadByte();
            // The stored flags are inverted. Example: a stored 0xF5 gives 0xFF0A, which sets bit 2
            // (decrypt) and bit 8 (inflate). At end of stream, ReadByte's -1 becomes 0xFFFF and
            // then 0, so no flag is set.
            crypted = (ushort)~crypted;

            //Encrypted
            if ((crypted & 2) != 0)
            {
                DESCryptoServiceProvider mDES = new DESCryptoServiceProvider();

                byte[] Iv = new byte[8];
                int IvNr = encoded.Read(Iv, 0, 8);

                mDES.IV = Iv;

                byte[] key = new byte[8];
                int keyNr = encoded.Read(key, 0, 8);

                bool nullKey = true;
                foreach (byte b in key)
                {
                    if (b != 0)
                    {
                        nullKey = false;
                        break;
                    }
                }

                // If all eight header key bytes are zero, the key comes from the executing
                // assembly's public key token instead.
                if (nullKey)
                {
                    key = GetPublicKeyTokenFromAssembly(Assembly.GetExecutingAssembly());
                }

                mDES.Key = key;

                if (decoder == null)
                {
                    if (decBufferSize == Int32.MaxValue)
                    {
                        decoder.Capacity = (int)encoded.Length;
                    }
                    else
                    {
                        decoder.Capacity = decBufferSize;
                    }
                }
                decoder.SetLength(0);
                decoder.Position = 0;

                {
                    ICryptoTransform decryptor = mDES.CreateDecryptor();

                    int iBlockSize = decryptor.InputBlockSize;
                    int oBlockSize = decryptor.OutputBlockSize;
                    byte[] dataOut = new byte[decryptor.OutputBlockSize];
                    byte[] dataIn = new byte[decryptor.InputBlockSize];
                    int i = (int)encoded.Position;

                    // Only whole blocks that are not the last one pass through TransformBlock.
                    // Example: payload at positions 20 to 43 of a 44-byte stream gives two blocks
                    // here, at i = 20 and i = 28, and stops at i = 36.
                    while (i + iBlockSize < encoded.Length)
                    {
                        int result = encoded.Read(dataIn, 0, iBlockSize);
                        num = decryptor.TransformBlock(dataIn, 0, iBlockSize, dataOut, 0);
                        decoder.Write(dataOut, 0, num);

                        i += iBlockSize;
                    }

                    int n = encoded.Read(dataIn, 0, (int)encoded.Length - i);
                    // The last 1 to 8 bytes go through TransformFinalBlock, which also removes the
                    // padding.
                    byte[] output = decryptor.TransformFinalBlock(dataIn, 0, (int)encoded.Length - i);
                    decoder.Write(output, 0, output.Length);

                    // Rewound so that the Deflate step reads the decrypted bytes from their start.
                    decoder.Position = 0;
                    data = decoder;
                    msDecoded = decoder;
                }
            }

            {
                //Deflate

                if ((crypted & 8) != 0)
                {
                    if (inflator == null)
                    {
                        if (inflateBufferSize == Int32.MinValue)
                        {
                            inflator.Capacity = (int)data.Length * 2;
                        }
                        else
                        {
                            inflator.Capacity = inflateBufferSize;
                        }
                    }
                    inflator.SetLength(0);
                    inflator.Position = 0;

                    // Without encryption, data is still the input stream, already positioned just
                    // past the flag byte.
                    DeflateStream defStream = new DeflateStream(data, CompressionMode.Decompress);

                    int thisTime;
                    int totalTime = 1000;
                    byte[] inflated = new byte[totalTime];
                    // Reads in 1000-byte chunks and stops at the first read that returns fewer
                    // than 1000 bytes.
                    do
                    {
                        thisTime = defStream.Read(inflated, 0, totalTime);
                        if (thisTime > 0)
                        {
                            inflator.Write(inflated, 0, thisTime);
                        }
                    }
                    while (thisTime >= totalTime);

                    msDecoded = inflator;
                }

                //Get result
                if (msDecoded != null)
                {
                    // ToArray returns a new array, so the caller's result stays intact when the
                    // next decode reuses the shared buffer.
                    return msDecoded.ToArray();
                }

                //Copy
                {
                    // With neither flag set, the result is every byte after the flag byte, copied
                    // as it is.
                    byte[] result = new byte[encoded.Length - encoded.Position];

                    num = encoded.Read(result, 0, result.Length);
                    return result;
                }
            }

        }

    }

    public delegate void DFX<O>(object sender, MFX<O> e);
    public delegate void TFX<O>(object sender, List<O> list);
}
