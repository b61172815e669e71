using System.IO;
using Newtonsoft.Json;

namespace A
{
    /// <summary>
    /// File serializer of the exported lists (connections, soil zones, conductors, GSA import
    /// data) and of the post-process calculation files. The lists go to JSON: NYN keeps its
    /// list written with O in "GSAImportDataFiles.json", and the post-process export names its
    /// files ".json" in the new format (AN). Both pairs read and write the same JSON text;
    /// how the old format (".tsv", O) differed from the new one is in no file.
    /// </summary>
    public static class FV
    {
        /// <summary>Writes the value to the file as JSON, replacing it.</summary>
        public static void O<T>(string path, T value)
        {
            File.WriteAllText(path, JsonConvert.SerializeObject(value, Formatting.Indented));
        }

        /// <summary>Writes the value to the file in the new (".json") format.</summary>
        public static void AN<T>(string path, T value)
        {
            O(path, value);
        }

        /// <summary>Reads a value written with O. The flag's role is in no file (callers that
        /// write with O read back with either value), so it does not change the reading.</summary>
        public static T O<T>(string path, bool flag)
        {
            return O<T>(path);
        }

        /// <summary>Reads a value written in the new (".json") format.</summary>
        public static T O<T>(string path)
        {
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
        }
    }
}
