using System;

namespace A
{
    public static partial class XEX
    {
        /// <summary>
        /// Number of sub-steps along a cell side, for AreaSafetyDrawing's sub-point scans, as the readable
        /// WorkBench.GetStepCount does it (WorkBench is left out: its FieldArea and other types are
        /// in no file). A side under 10 steps at most 0.1 (0.3 on areas above 2500 square units), a
        /// side under 20 steps 0.2 (0.4 on such areas), a longer side gets 100 steps. The area is the
        /// grid's length times width, TCX's UN and RN (TCX's mx3d/my3d are origin copies, not sizes).
        /// Example: side 5 gives 50, or 17 on a large area.
        /// </summary>
        public static int O(double length, TCX area)
        {
            double step;
            bool largeArea = area.UN * area.RN > 2500d;
            if (length < 10d)
            {
                step = Math.Min(0.1, length / 2d);
                if (largeArea)
                {
                    step *= 3d;
                }
            }
            else if (length < 20d)
            {
                step = 0.2;
                if (largeArea)
                {
                    step *= 2d;
                }
            }
            else
            {
                step = length / 100d;
            }
            return (int)Math.Ceiling(length / step);
        }
    }
}
