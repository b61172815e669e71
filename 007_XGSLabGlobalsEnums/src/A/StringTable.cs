/*
 * Decodes text from a byte table read once from an embedded resource. The static constructor fills
 * data, and Get reads a length prefix at a byte offset followed by that many bytes of UTF-16 text.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace A
{
    internal class StringTable
    {
        internal static readonly byte[] data;

        static StringTable()
        {
            if (data == null)
            {
                // The resource name is stored Base64-encoded and turned into text as UTF-8 before
                // the lookup.
                string str = "WEdTTGFiR2xvYmFscyQ=";
                byte[] numArray = Convert.FromBase64String(str);
                str = Encoding.UTF8.GetString(numArray, 0, numArray.Length);
                Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(str);
                data = NJX.O(97L, manifestResourceStream);
            }
        }

        /// <summary>
        /// Prefix width comes from the top bits: bit 7 clear gives a one-byte length of 0 to 127;
        /// bit 7 set with bit 6 clear gives two bytes, e.g. 0x81 0x02 gives 258; both bits set give
        /// a 30-bit length over four bytes. The length counts bytes, so 258 bytes are 129
        /// characters.
        /// </summary>
        internal static string Get(int offset)
        {
            int length = 0;

            if ((data[offset] & 128) == 0)
            {
                length = data[offset];
                offset++;
            }
            else if ((data[offset] & 64) == 0)
            {
                length = (data[offset] & -129) << 8;
                length |= data[offset + 1];
                offset += 2;
            }
            else
            {
                length = (data[offset] & -193) << 24;
                length |= data[offset + 1] << 16;
                length |= data[offset + 2] << 8;
                length |= data[offset + 3];
                offset += 4;
            }

            if (length < 1) return string.Empty;

            string str = Encoding.Unicode.GetString(data, offset, length);
            return string.Intern(str);
        }
    }
}
