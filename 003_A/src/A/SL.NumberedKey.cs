using System.Globalization;

namespace A
{
    // SL members only LXN calls.
    public partial class SL
    {
        /// <summary>A numbered text with its values filled in (LXN's one-row-only message), as O(string, args).</summary>
        public string O(int key, params object[] args) => O(key.ToString(CultureInfo.InvariantCulture), args);
    }
}
