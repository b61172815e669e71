using System;

namespace A
{
    // BVN's members that the project panel calls and no file holds.
    public static partial class BVN
    {
        /// <summary>Loads the default values of the touch and step standard after the project panel stored a new one.</summary>
        public static void FN(IApplication app)
        {
            // Which values a standard loads by default is in no file.
            throw new NotSupportedException("BVN.FN(app): the default values of a standard are in no file.");
        }
    }
}
