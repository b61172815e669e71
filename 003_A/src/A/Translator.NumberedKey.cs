using System.Globalization;

namespace A
{
    // Translator members only ConductorsLibraryForm calls.
    public partial class Translator
    {
        /// <summary>A numbered text with its values filled in (ConductorsLibraryForm's one-row-only message), as O(string, args).</summary>
        public string O(int key, params object[] args) => O(key.ToString(CultureInfo.InvariantCulture), args);
    }
}
