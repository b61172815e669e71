/*
 * Reads a resource stream laid out as three skipped bytes, a flag byte and a body, and returns the
 * body's bytes after optional DES decryption and then optional deflate inflation. The flag byte is
 * bit-inverted before testing: bit 1 selects decryption with an 8-byte IV and an 8-byte key read
 * from the stream, and bit 3 selects inflation of whatever the previous stage produced. Both
 * stages write into static MemoryStreams that every call reuses, so Read takes a lock around
 * ReadCore.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Reflection;
using System.Globalization;


namespace A
{
    internal class ResourceDecoder
    {
        private static readonly object sync;
        private static readonly MemoryStream encStream;
        private static readonly MemoryStream decStream;
        static ResourceDecoder()
        {
            encStream = null;
            decStream = null;
            encStream = new MemoryStream(0);
            decStream = new MemoryStream(0);
            sync = new object();
        }
        public ResourceDecoder()
        {
        }

        /// <summary>
        /// Takes the public key token from the assembly's display name as 8 bytes. It returns null
        /// when the name has no token, when the token is null, or when any step throws. The 16 hex
        /// digits are parsed as one long and its bytes reversed, so on a little-endian machine the
        /// result keeps the order of the text: 0123456789abcdef gives 01 23 45 67 89 AB CD EF.
        /// </summary>
        static byte[] GetPublicKeyToken(Assembly asm)
        {
            try
            {

                String strFullName = asm.FullName;
                int initIndx = strFullName.IndexOf("PublicKeyToken=");
                if (initIndx < 0)
                    initIndx = strFullName.IndexOf("publickeytoken=");

                if (initIndx < 0)
                    return null;
                else
                    initIndx = initIndx + 15;

                if (strFullName[initIndx] == 'n' || strFullName[initIndx] == 'N')
                    return null;

                String strHexBytes = strFullName.Substring(initIndx, 16);

                long numHexBytes = long.Parse(strHexBytes, NumberStyles.HexNumber);
                byte[] publicKeyData = BitConverter.GetBytes(numHexBytes);
                Array.Reverse(publicKeyData);
                return publicKeyData;
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// The lock serialises use of the two static buffers that ReadCore overwrites.
        /// </summary>
        internal static byte[] Read(Stream source)
        {
            lock (sync)
            {
                return ReadCore(97, source);
            }
        }
        internal static byte[] TryRead(long key, Stream source)
        {

            try
            {
                return Read(source);
            }
            catch
            {
            }


            return ReadCore(97, source);
        }

        internal static byte[] ReadCore(long key, object source)
        {
            Stream enc = source as Stream;
            Stream inStream = enc;
            MemoryStream actualData = null;

            int i;
            for (i = 1; i < 4; i++)
                enc.ReadByte();

            // The fourth byte is inverted, and bits 1 and 3 of the inverted value switch on
            // decryption and inflation.
            ushort flags = (ushort)enc.ReadByte(); flags = (ushort)~flags;

            if ((flags & (1 << 1)) != 0)
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] key_iv = new byte[8];
                int rd;
                rd = enc.Read(key_iv, 0, 8);
                des.IV = key_iv;

                byte[] key_key = new byte[8];
                enc.Read(key_key, 0, 8);
                bool bBlank = true;
                foreach (byte vitem in key_key)
                    if (vitem != (byte)0)
                    {
                        bBlank = false;
                        break;
                    }

                // When the 8 key bytes from the stream are all zero, the executing assembly's
                // token becomes the DES key instead.
                if (bBlank)
                    key_key = GetPublicKeyToken(Assembly.GetExecutingAssembly());

                des.Key = key_key;

                encStream.Position = 0;
                encStream.SetLength(0);
                ICryptoTransform decryptor = des.CreateDecryptor();
                int encBlockSize = decryptor.InputBlockSize;
                int decBlockSize = decryptor.OutputBlockSize;
                byte[] btDec = new byte[decryptor.OutputBlockSize];
                byte[] btEnc = new byte[decryptor.InputBlockSize];


                int len = (int)enc.Position;
                int transLength;

                // Full 8-byte blocks go through TransformBlock while more than one block remains,
                // so the last block, full or partial, always reaches TransformFinalBlock, which
                // strips the padding. With the body starting at position 20 and a length of 44,
                // the blocks at 20 and 28 stream through and the 8 bytes at 36 are finalised.
                while (len + encBlockSize < enc.Length)
                {
                    enc.Read(btEnc, 0, encBlockSize);
                    transLength = decryptor.TransformBlock(btEnc, 0, encBlockSize, btDec, 0);
                    encStream.Write(btDec, 0, transLength);
                    len += encBlockSize;
                }
                rd = enc.Read(btEnc, 0, (int)(enc.Length - len));
                byte[] tmpBlock = decryptor.TransformFinalBlock(btEnc, 0, (int)(enc.Length - len));
                encStream.Write(tmpBlock, 0, tmpBlock.Length);


                // When inflation is flagged, it reads the decrypted bytes rather than the raw
                // source.
                inStream = encStream;
                inStream.Position = 0;

                actualData = encStream;
            }

            if ((flags & (1 << 3)) != 0)
            {
                decStream.Position = 0;
                decStream.SetLength(0);
                System.IO.Compression.DeflateStream s = new System.IO.Compression.DeflateStream(inStream, System.IO.Compression.CompressionMode.Decompress);
                int bufferSize = 1000;
                byte[] data = new byte[bufferSize];
                int size;

                // Reads 1000 bytes at a time and stops after the first read that returns fewer
                // than 1000.
                do
                {
                    size = s.Read(data, 0, bufferSize);
                    if (size > 0)
                        decStream.Write(data, 0, size);
                }
                while (size >= bufferSize);

                actualData = decStream;
            }

            // ToArray copies the static buffer, so the returned bytes stay intact when the next
            // call reuses it. With neither flag set, everything after the four header bytes is
            // returned as read.
            if (actualData != null)
                return actualData.ToArray();
            else
            {
                byte[] ret = new byte[(enc.Length - enc.Position)];
                int rd;
                rd = enc.Read(ret, 0, ret.Length);
                return ret;
            }

        }
    }
}
