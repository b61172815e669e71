using System;
using System.Collections.Generic;
using System.Numerics;
using XGSLabData.db;

namespace A
{
    /// <summary>The reference of the touch and step calculation on the fly (the project panel's ComputeTSVOnTheFly).</summary>
    public static class HHN
    {
        /// <summary>The reference value z0 of the injection results for the touch and step bindings.</summary>
        public static Complex O(List<GPRItems> injections, ORX binds)
        {
            // How z0 is taken from the injection results and the bindings' reference is in no file.
            throw new NotSupportedException("HHN.O: the reference of the touch and step calculation is in no file.");
        }
    }
}
