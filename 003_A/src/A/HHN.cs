using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using XGSLabData.db;

namespace A
{
    /// <summary>The reference of the touch and step calculation on the fly (the project panel's ComputeTSVOnTheFly).</summary>
    public static class HHN
    {
        /// <summary>
        /// The reference value z0 of the injection results for the touch and step bindings: the
        /// injection numbered as the bindings' reference (NumInjectionRef), then BVN.O(injection,
        /// bindings), as MainWindow.Graphs builds the reference of its touch and step points.
        /// </summary>
        public static Complex O(List<GPRItems> injections, ORX binds)
        {
            GPRItems reference = injections?.SingleOrDefault(g => g.Number == binds.NumInjectionRef);
            return BVN.O(reference, binds);
        }
    }
}
