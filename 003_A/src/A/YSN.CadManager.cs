using System;
using XGSLabData.db;

namespace A
{
    // YSN members the design window calls with the application object (a file of their own,
    // since YSN.cs builds without IApplication); each throws NotSupportedException, saying which rule is missing.
    public static partial class YSN
    {
        /// <summary>Sets the draw box's grid after a grid size change (computed from the project when the snap is 0).</summary>
        public static void O(XglCadLibrary.Controls.XglDrawBox drawBox, IApplication app, bool fromProject)
        {
            // How the grid follows the project is in no file.
            throw new NotSupportedException("YSN.O(XglDrawBox, IApplication, bool): the grid's rule is in no file.");
        }

        /// <summary>Exports the drawing (the design window's export button).</summary>
        public static void O(IApplication app, TalsaFen.ModelGl.ModelDesign design, bool all)
        {
            // The drawing export's format and target are in no file.
            throw new NotSupportedException("YSN.O(IApplication, ModelDesign, bool): the drawing export is in no file.");
        }

        /// <summary>Whether a Lec symbol's edit may be applied to a conductor at the given end (the design window asks before RN).</summary>
        public static bool O(IApplication app, Conductors conductor, bool start)
        {
            // The check before a Lec edit is in no file.
            throw new NotSupportedException("YSN.O(IApplication, Conductors, bool): the Lec edit's check is in no file.");
        }
    }
}
