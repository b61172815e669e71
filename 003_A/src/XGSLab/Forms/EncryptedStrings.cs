using A;

namespace XGSLab.Forms
{
    /// <summary>The conductors summary's string table: the same numbered texts as GDN (its field names 4939, 14406, 14613 ... are GDN's).</summary>
    internal static class EncryptedStrings
    {
        public static string Get(int n) => GDN.O(n);
    }

    /// <summary>The external file form's string table: the same numbered texts as GDN (1054, 122034, 133295 are GDN's).</summary>
    internal static class StringTable
    {
        public static string Get(int n) => GDN.O(n);
    }
}
