using System;

namespace A
{
    /// <summary>
    /// Reads a calculation region from a picture file (TW's "load picture" button: the region's
    /// origin, which TW shifts by the project translation, becomes a line-calculation picture).
    /// </summary>
    public static class VB
    {
        /// <summary>The region a picture file holds; null when the file holds none (TW then tells the user).</summary>
        public static XGSLabData.db.CalcRegion O(string fileName, IApplication app, bool flag)
        {
            // The picture file's format and what the flag chooses are in no file.
            throw new NotSupportedException("VB.O: how a picture file holds a calculation region is in no file.");
        }
    }
}
