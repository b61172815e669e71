using System;
using System.Collections.Generic;

namespace A
{
    public partial class MainWindow
    {
        /// <summary>
        /// The touch and step factors of each soil zone (ZoneTouchStepFactors: Ft, Fs and their covered-surface variants),
        /// which the graph window's TSV line animation hands to MVN. How they are worked out from the
        /// project is in no file.
        /// </summary>
        public static List<ZoneTouchStepFactors> kug(IApplication app)
        {
            throw new NotSupportedException("MainWindow.kug: the zones' touch and step factor rule is in no file");
        }
    }
}
