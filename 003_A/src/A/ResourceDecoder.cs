/*
 * Decodes a stream into a byte array according to a flags byte read after a three-byte header: it
 * may DES-decrypt the rest, then inflate it; otherwise it returns the remaining bytes unchanged.
 * Decryption and inflation write into two static MemoryStreams that are cleared on each call.
 * Decode therefore runs DecodeCore under syncRoot. Reading starts at the stream's current position
 * and consumes the stream.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
namespace A
{
  class ResourceDecoder
  {
    static readonly object syncRoot;
    static readonly MemoryStream decryptBuffer = null;
    static readonly MemoryStream inflateBuffer = null;
    static ResourceDecoder()
    {
      decryptBuffer = new MemoryStream(0);
      inflateBuffer = new MemoryStream(0);
      syncRoot = new object();
    }
    /// <summary>
    /// Parses the 16 hex characters after "PublicKeyToken=" in the assembly's full name into 8
    /// bytes. It returns null if the token is absent, starts with 'n' or 'N', or if parsing throws.
    /// </summary>
    static Byte[] GetPublicKeyToken(Assembly assembly)
    {
      try
      {
        string fullName = assembly.FullName;
        int index = fullName.IndexOf("PublicKeyToken=");
        if (index < 0)
          index = fullName.IndexOf("publickeytoken=");
        if (index < 0)
          return null;
        // 15 is the length of "PublicKeyToken=", so the index moves to the first hex digit.
        index += 15;
        if ((fullName[index] == 'n') || (fullName[index] == 'N'))
          return null;
        string tokenText = fullName.Substring(index, 16);
        Int64 tokenValue = Int64.Parse(tokenText, System.Globalization.NumberStyles.HexNumber);
        Byte[] token = BitConverter.GetBytes(tokenValue);
        // On a little-endian machine, "0011223344556677" yields bytes 77..00 from BitConverter;
        // reversing restores 00..77, matching the text order.
        Array.Reverse(token); //correct endianness
        return token;
      }
      catch
      {
      }
      return null;
    }
    internal static Byte[] Decode(Stream stream)
    {
      Byte[] result;
      lock (syncRoot)
      {
        result = DecodeCore(97, stream);
      }
      return result;
    }

    internal static Byte[] DecodeWithRetry(long reserved, Stream stream)
    {
      try
      {
        return Decode(stream);
      }
      catch
      {
        // The fallback calls DecodeCore directly, outside the lock.
        return DecodeCore(97L, stream);
      }
    }
    internal static Byte[] DecodeCore(long reserved, System.Object data)
    {
      Stream input = data as Stream;
      Stream source = input;
      MemoryStream output = null;

      // Three header bytes are skipped; the fourth is the flags byte.
      for (int i = 1; i < 4; i++) input.ReadByte();

      UInt16 flags = (UInt16)input.ReadByte();

      // The flags are stored inverted. At end of stream ReadByte gives -1, cast to 0xFFFF, which
      // inverts to 0, so no flag is set and the raw path is taken.
      flags = (UInt16)~flags;

      if ((flags & (1 << 1)) != 0)
      {
        DESCryptoServiceProvider des = new DESCryptoServiceProvider();
        Byte[] iv = new Byte[8];

        // The stream supplies an 8-byte IV and then an 8-byte key.
        input.Read(iv, 0, 8);
        des.IV = iv;
        Byte[] key = new Byte[8];
        input.Read(key, 0, 8);
        bool keyIsEmpty = true;
        foreach (Byte b in key)
        {
          if (b != 0)
          {
            keyIsEmpty = false;
            break;
          }
        }
        // A key of all zero bytes is replaced with the assembly's public key token.
        if (keyIsEmpty == true)
          key = GetPublicKeyToken(Assembly.GetExecutingAssembly());
        des.Key = key;
        decryptBuffer.Position = 0L;
        decryptBuffer.SetLength(0L);
        ICryptoTransform transform = des.CreateDecryptor();
        int inputBlockSize = transform.InputBlockSize;
        byte[] outputBlock = new byte[transform.OutputBlockSize];
        byte[] inputBlock = new byte[transform.InputBlockSize];
        int position = (int)input.Position;
        // Full blocks are transformed only while more than one block remains; e.g. with 8-byte
        // blocks and 24 bytes left, two blocks go through this loop and the last 8 go to
        // TransformFinalBlock, which removes padding.
        while (position + inputBlockSize < input.Length)
        {
          input.Read(inputBlock, 0, inputBlockSize);
          int written = transform.TransformBlock(inputBlock, 0, inputBlockSize, outputBlock, 0);
          decryptBuffer.Write(outputBlock, 0, written);
          position = position + inputBlockSize;
        }
        input.Read(inputBlock, 0, (int)(input.Length - position));
        byte[] finalBlock = transform.TransformFinalBlock(inputBlock, 0, (int)(input.Length - position));
        decryptBuffer.Write(finalBlock, 0, finalBlock.Length);
        // The decrypted bytes become the inflater's input, and also the result if no inflation is
        // requested.
        source = decryptBuffer;
        source.Position = 0L;
        output = decryptBuffer;
      }
      if ((flags & (1 << 3)) != 0)
      {
        inflateBuffer.Position = 0L;
        inflateBuffer.SetLength(0L);
        DeflateStream inflater = new DeflateStream(source, CompressionMode.Decompress);
        int chunkSize = 1000;
        byte[] chunk = new byte[chunkSize];
        while (true)
        {
          // Chunks of 1000 bytes are read, and the loop stops at the first read that returns fewer
          // bytes.
          int read = inflater.Read(chunk, 0, chunkSize);
          if (read > 0)
          {
            inflateBuffer.Write(chunk, 0, read);
          }
          if (read < chunkSize)
          {
            output = inflateBuffer;
            break;
          }
        }
      }
      // ToArray copies the buffer, so the returned array is not changed when a later call reuses
      // the shared buffer.
      if (output != null)
        return output.ToArray();
      Byte[] plain = new Byte[input.Length - input.Position];
      input.Read(plain, 0, plain.Length);
      return plain;
    }
  }
}
