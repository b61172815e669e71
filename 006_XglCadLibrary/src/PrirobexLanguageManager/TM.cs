using System.Resources;

namespace PrirobexLanguageManager
{
    /// <summary>
    /// Texts of the language manager's resource tables, by table and key. No table ships with
    /// the files, so a lookup fails with MissingManifestResourceException.
    /// </summary>
    public static class TM
    {
        public static string GetString(string table, string key)
            => new ResourceManager(typeof(TM).Namespace + "." + table, typeof(TM).Assembly).GetString(key);
    }
}
