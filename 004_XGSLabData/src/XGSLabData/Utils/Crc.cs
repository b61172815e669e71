using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace XGSLabData.Utils
{
    public static class Crc
    {
        /// <summary>
        /// 64-bit FNV-1a hash, as hex text, of the item's public scalar values in name order, leaving
        /// out its keys and the code itself: two items with the same data get the same code.
        /// </summary>
        public static string HashCode64(object item)
        {
            var values = item.GetType().GetProperties()
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && !p.Name.StartsWith("ID", StringComparison.OrdinalIgnoreCase) && p.Name != "CrcCode")
                .Where(p => p.PropertyType.IsPrimitive || p.PropertyType == typeof(string) || p.PropertyType == typeof(decimal) || Nullable.GetUnderlyingType(p.PropertyType) != null)
                .OrderBy(p => p.Name, StringComparer.Ordinal)
                .Select(p => p.Name + "=" + Convert.ToString(p.GetValue(item), CultureInfo.InvariantCulture));
            return HashCode64(Encoding.UTF8.GetBytes(string.Join(";", values)));
        }

        /// <summary>64-bit FNV-1a hash of the bytes, as 16 hex digits.</summary>
        public static string HashCode64(byte[] data)
        {
            ulong hash = 14695981039346656037UL;
            foreach (byte b in data)
            {
                hash ^= b;
                hash *= 1099511628211UL;
            }
            return hash.ToString("X16");
        }
    }
}
