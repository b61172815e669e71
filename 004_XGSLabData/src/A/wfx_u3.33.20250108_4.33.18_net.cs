/*
 * Reads a stream that starts with a four-byte header and returns its payload as a byte array,
 * after optionally DES-decrypting it and then Deflate-decompressing it. O(Stream) takes oLock and
 * hands the stream to the (long, object) overload, which does all the work. That overload skips
 * three header bytes, inverts the fourth into a flag set, and chooses the stages from that set.
 * Decryption writes into msDecrypt, and decompression reads from that buffer (or from the raw
 * stream) into msInflat. Both buffers are static and reused on every call, which is why callers go
 * through the locked entry point.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;

namespace A {
    internal class WFX {
        /// <summary>
        /// Guards the shared msDecrypt and msInflat buffers. O(Stream) holds it for a whole decode
        /// so that two threads never write into the same buffer at once.
        /// </summary>
        static readonly object oLock = new object();
        const int BufCapacity = 0x7FFFFFFF;
        private const int InflateBufCapacity = int.MinValue;
        static MemoryStream msDecrypt                              = null;
        static MemoryStream msInflat                               = null;
        /// <summary>
        /// Creates both buffers once, at capacity zero. They grow as O writes into them and are
        /// rewound to position 0, not recreated, on later calls.
        /// </summary>
        static WFX()
        {
            WFX.msDecrypt                                          = new MemoryStream(0);
            WFX.msInflat                                           = new MemoryStream(0);
        }
        /// <summary>
        /// Finds "PublicKeyToken=" (or its lowercase form) in the assembly's full name and parses
        /// the 16 hex characters after it into 8 bytes. It returns null when the marker is absent,
        /// when the token starts with 'n' or 'N' (as in "null"), or when any step throws.
        /// </summary>
        static byte[] GetPublicKeyToken(Assembly assembly)
        {
            byte[]                                                  bPublicKeyToken = null;
            try {
                string                                              nameOfAssemblyFull = assembly.FullName;
                int                                                 startIndex = nameOfAssemblyFull.IndexOf("PublicKeyToken=");
                if (startIndex < 0) {
                    startIndex                                      = nameOfAssemblyFull.IndexOf("publickeytoken=");
                }
                if (startIndex >= 0) {
                    // 15 is the length of "PublicKeyToken=", so startIndex now points at the first
                    // token character.
                    startIndex                                      += 15;
                    if (nameOfAssemblyFull[startIndex] != 'n' && nameOfAssemblyFull[startIndex] != 'N') {
                        string                                      strPubToken = nameOfAssemblyFull.Substring(startIndex, 16);
                        long                                        ulPubToken = long.Parse(strPubToken, System.Globalization.NumberStyles.HexNumber);
                        byte[]                                      tokenBytes = BitConverter.GetBytes(ulPubToken);
                        // BitConverter gives little-endian bytes on common platforms, and
                        // reversing them puts the bytes in the order they appear in the text. For
                        // example, "0123456789abcdef" becomes 01 23 45 67 89 ab cd ef.
                        Array.Reverse(tokenBytes);
                        bPublicKeyToken = tokenBytes;
                    }
                }
            }
            catch {
                return null;
            }
            return bPublicKeyToken;
        }
        internal static byte[] O(Stream stream)
        {
            object lockObject = WFX.oLock;
            byte[] result;
            Monitor.Enter(lockObject);
            try
            {
                // The cast to object picks the (long, object) overload. Without it the call binds
                // to O(long, Stream), which calls back into O(Stream) and would recurse forever.
                result = WFX.O(97L, (object)stream);
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
            return result;
        }
        internal static byte[] O(long mode, Stream stream)
        {
            byte[] result;
            try
            {
                result = WFX.O(stream);
            }
            catch
            {
                // After any failure this falls back to the worker overload directly, without
                // taking oLock.
                result = WFX.O(97L, (object)stream);
            }
            return result;
        }
        internal static byte[] O(long mode, object source)
        {
            Stream stream = source as Stream;
            Stream currentStream = stream;
            MemoryStream resultStream = null;
            for (int i = 1; i < 4; i++)
            {
                stream.ReadByte();
            }
            // The fourth byte holds the stage flags. The three bytes before it are read only to
            // advance the stream.
            int flags = stream.ReadByte();
            // Inverting the byte means a stage runs when its bit is clear in the stored byte. For
            // example, a stored 0xF5 inverts to ...0A, so bits 2 and 8 are set and both stages
            // run. End of stream (-1) inverts to 0, so no stage runs.
            flags = ~flags;
            if ((2 & flags) != 0)
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] iv = new byte[8];
                stream.Read(iv, 0, 8);
                des.IV = iv;
                byte[] key = new byte[8];
                stream.Read(key, 0, 8);
                bool keyIsEmpty = true;
                foreach (byte b in key)
                {
                    if (b != 0)
                    {
                        keyIsEmpty = false;
                        break;
                    }
                }
                // An all-zero key read from the stream is replaced by the executing assembly's
                // public key token.
                if (keyIsEmpty)
                {
                    key = WFX.GetPublicKeyToken(Assembly.GetExecutingAssembly());
                }
                des.Key = key;
                if (WFX.msDecrypt == null)
                {
                    if (WFX.BufCapacity == 2147483647)
                    {
                        WFX.msDecrypt.Capacity = (int)stream.Length;
                    }
                    else
                    {
                        WFX.msDecrypt.Capacity = WFX.BufCapacity;
                    }
                }
                WFX.msDecrypt.Position = 0L;
                ICryptoTransform cryptoTransform = des.CreateDecryptor();
                int blockSize = cryptoTransform.InputBlockSize;
                byte[] outBlock = new byte[cryptoTransform.OutputBlockSize];
                byte[] inBlock = new byte[cryptoTransform.InputBlockSize];
                int offset = (int)stream.Position;
                // The loop stops one block short, so the last block, full or partial, always goes
                // to TransformFinalBlock. For example, with Length 44, the data starting at 20 and
                // 8-byte blocks, the loop handles 20..36 and the final call gets the 8 bytes from
                // 36.
                while (offset + blockSize < stream.Length)
                {
                    stream.Read(inBlock, 0, blockSize);
                    int written = cryptoTransform.TransformBlock(inBlock, 0, blockSize, outBlock, 0);
                    WFX.msDecrypt.Write(outBlock, 0, written);
                    offset += blockSize;
                }
                stream.Read(inBlock, 0, (int)(stream.Length - (long)offset));
                byte[] finalBlock = cryptoTransform.TransformFinalBlock(inBlock, 0, (int)(stream.Length - (long)offset));
                WFX.msDecrypt.Write(finalBlock, 0, finalBlock.Length);
                // The decrypted buffer is rewound and becomes the input of the decompression
                // stage, so decryption has to come before inflation.
                currentStream = WFX.msDecrypt;
                currentStream.Position = 0L;
                resultStream = WFX.msDecrypt;
            }
            if ((8 & flags) != 0)
            {
                if (WFX.msInflat == null)
                {
                    if (WFX.InflateBufCapacity == -2147483648)
                    {
                        WFX.msInflat.Capacity = (int)currentStream.Length * 2;
                    }
                    else
                    {
                        WFX.msInflat.Capacity = WFX.InflateBufCapacity;
                    }
                }
                WFX.msInflat.Position = 0L;
                DeflateStream deflateStream = new DeflateStream(currentStream, CompressionMode.Decompress);
                int chunkSize = 1000;
                byte[] chunk = new byte[chunkSize];
                for (;;)
                {
                    // Reads in 1000-byte chunks and stops after the first read that returns fewer
                    // than 1000 bytes.
                    int read = deflateStream.Read(chunk, 0, chunkSize);
                    if (read > 0)
                    {
                        WFX.msInflat.Write(chunk, 0, read);
                    }
                    if (read < chunkSize)
                    {
                        break;
                    }
                }
                resultStream = WFX.msInflat;
            }
            if (resultStream != null)
            {
                // ToArray copies the whole buffer, so the returned array does not share storage
                // with the static buffer.
                return resultStream.ToArray();
            }
            // With neither flag set, the bytes after the four-byte header are returned unchanged.
            byte[] remaining = new byte[stream.Length - stream.Position];
            stream.Read(remaining, 0, remaining.Length);
            return remaining;
        }
    }
}
