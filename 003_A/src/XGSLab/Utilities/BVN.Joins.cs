using A;
using System.Collections.Generic;
using System.Linq;
using XGSLabData.db;

namespace XGSLab.Utilities
{
    public static partial class BVN
    {
        // This copy's calls joined to the members of this program that do the same.
        /// <summary>
        /// How many conductor lines a reference makes and the first one's number (ToConductors):
        /// A.BVN.O(ig, variables, out count, out newId, offset), the same job in this program.
        /// </summary>
        private static void GetConductorLinesCount(this IApplication ig, ProjectVariable variables, out int count, out int start, int offset) => A.BVN.O(ig, variables, out count, out start, offset);

        /// <summary>The tag of line index out of count (ToConductors): A.BVN.O(ig, count, index).</summary>
        private static string SelectConductorTag(this IApplication ig, int count, int index) => A.BVN.O(ig, count, index);

        /// <summary>A new conductor's values from the reference (ToConductors): A.BVN.O(ig, variables, ref conductor).</summary>
        private static void AssignConductorDefaultProperties(this IApplication ig, ProjectVariable variables, ref Conductors conductor) => A.BVN.O(ig, variables, ref conductor);

        /// <summary>
        /// The lowest fragmentation level of the levels (ToConductors' segment length with no
        /// conductors yet); with none, the global level's default (VRXExtensions.GetLevel).
        /// </summary>
        private static VRX SelectMinLevel(this Dictionary<int, VRX> levels) => levels.Values.OrderBy(l => l.FragLevel).FirstOrDefault() ?? levels.GetLevel();

        /// <summary>The touch/step controls follow AreTSVLimitsApplied (FixBodyBetaOptions): A.BVN.JN.</summary>
        private static void ApplyTouchAndStepLimitsControls(IApplication ig) => A.BVN.JN(ig);

        /// <summary>This copy's tolerance for a bus standing along y (ToNetsBus): the geometric tolerance HFX.NX.</summary>
        private static class ConstF
        {
            public const double ZNo = HFX.NX;
        }

        /// <summary>This copy's message line shown to the user (IsTSUSTUSSActive, RefReset): a warning box.</summary>
        private static class UL
        {
            public static void GuiL(string message) => A.VL.AN(message);
        }
    }
}
