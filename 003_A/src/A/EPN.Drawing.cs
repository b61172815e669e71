using System;

namespace A
{
    /// <summary>
    /// EPN's drawing steps that its loaders call after storing their data (lines, values,
    /// colours, legend labels). The drawing routines are in no file.
    /// </summary>
    public partial class EPN : KL
    {
        /// <summary>The multi-AC map drawing (ColCode/BarColors loader with the multi flag on); in no file.</summary>
        private void UN() => throw new NotSupportedException("EPN.UN: the multi-AC map drawing is in no file.");

        /// <summary>The plain map drawing (same loader, multi flag off); in no file.</summary>
        private void FN() => throw new NotSupportedException("EPN.FN: the map drawing is in no file.");

        /// <summary>The distribution lines drawing (with the vector field); in no file.</summary>
        private void IN() => throw new NotSupportedException("EPN.IN: the distribution drawing is in no file.");

        /// <summary>The layout legend drawing; in no file.</summary>
        private void RN() => throw new NotSupportedException("EPN.RN: the layout legend drawing is in no file.");

        /// <summary>The debug legend drawing; in no file.</summary>
        private void VN() => throw new NotSupportedException("EPN.VN: the debug legend drawing is in no file.");

        /// <summary>The step run before the map window is shown; in no file.</summary>
        private void JN() => throw new NotSupportedException("EPN.JN: the step before showing the map window is in no file.");
    }
}
