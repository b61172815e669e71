using System;
using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// The drawing lines of the open project (IApplication.Lines): the lines of the "on" and "off" elements
    /// and of the conductors' screens, as the result windows (RPN, HG, MainWindow) draw them. A list is
    /// null until it is built; the editors call O() after a change so that the next drawing builds
    /// them again (HG builds a missing list before it filters it).
    /// </summary>
    public class PrjLines
    {
        /// <summary>The lines of the "on" elements.</summary>
        public List<JLX> On3D { get; set; }

        /// <summary>The lines of the "off" elements.</summary>
        public List<JLX> Off3D { get; set; }

        /// <summary>The screen lines of the "on" screened conductors.</summary>
        public List<JLX> OnCondScr3D { get; set; }

        /// <summary>The screen lines of the "off" screened conductors.</summary>
        public List<JLX> OffCondScr3D { get; set; }

        /// <summary>
        /// Deletes all lines ("delete all lines", JY): every list is dropped, to be built again on
        /// its next use.
        /// </summary>
        public void O()
        {
            On3D = null;
            Off3D = null;
            OnCondScr3D = null;
            OffCondScr3D = null;
        }

        /// <summary>
        /// Builds the lines from the legend categories O (BVN.kxb's conductor types, or the colour
        /// mode's categories) and the conductors given, and returns the lines drawn.
        /// </summary>
        public List<JLX> O(List<object> O, List<XGSLabData.db.Conductors> AN = null, List<JLX> NN = null, List<XGSLabData.db.Conductors> XN = null)
        {
            // The rule that gives each element's line its legend category and the screen lines is in no file.
            throw new NotSupportedException();
        }

        /// <summary>The node lines of the given lines (MainWindow.Graphs's nodesPowF).</summary>
        public List<JLX> NN(List<JLX> O)
        {
            // The rule that turns lines into their nodes is in no file.
            throw new NotSupportedException();
        }

        /// <summary>
        /// After the colour-by choice changed (the project panel's layout button): the lines are
        /// dropped, so the next drawing builds them again in the new colours (O()).
        /// </summary>
        public void RefreshColors() => O();

        /// <summary>Deletes all lines (O) under the name the CAD import window uses.</summary>
        public void EliminarTodosLines() => O();
    }
}
