using System;
using A;
using XGSLabGlobals.Enums;

namespace ValvoZa
{
    /// <summary>
    /// Library prints of the library windows' navigator (DNN's "Print" and "PrintAll" buttons): one
    /// library, or every library, printed as rich text.
    /// </summary>
    public static class LibUtils
    {
        /// <summary>Prints the library of the given kind as rich text.</summary>
        public static void PrintAsRichText(IApplication app, LibFormsType kind)
        {
            // The rich-text layout of a library print is in no file.
            throw new NotSupportedException("LibUtils.PrintAsRichText: the library print's layout is in no file.");
        }

        /// <summary>Prints every library (the window reloads its grid afterwards); true when printed.</summary>
        public static bool PrintAll(IApplication app, LibFormsType kind)
        {
            // The rich-text layout of the libraries' print is in no file.
            throw new NotSupportedException("LibUtils.PrintAll: the libraries' print layout is in no file.");
        }
    }
}
