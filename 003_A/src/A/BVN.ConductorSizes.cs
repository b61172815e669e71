using System;
using System.Collections.Generic;
using System.Linq;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    // BVN members only BW and FW call.
    public static partial class BVN
    {
        /// <summary>
        /// BW's round-mode area check (the area editor's Leave): the wall thickness follows from the
        /// diameter and the area, as BW's constructor derives it (wall = (d - sqrt(4(pi d^2/4 - s)/pi))/2),
        /// and is written to the wall editor. False (the dialog's error message) when a value is not a
        /// number, the diameter is not above 0, or the area is not above 0 or exceeds the full disc.
        /// </summary>
        public static bool O(UnitTextEdit diameter, UnitTextEdit area, UnitTextEdit wall)
        {
            if (!double.TryParse((diameter.Value ?? "").ToString(), out double d) ||
                !double.TryParse((area.Value ?? "").ToString(), out double s))
                return false;
            double disc = Math.PI * Math.Pow(d, 2) * 0.25;
            if (d <= 0 || s <= 0 || s > disc)
                return false;
            wall.Value = (d - Math.Sqrt(4 * ((disc - s) / Math.PI))) / 2;
            wall.Refresh();
            return true;
        }

        /// <summary>
        /// BW's round-mode wall check (the wall editor's Leave): the metal area of a hollow round
        /// conductor of diameter d and wall t, pi/4 (d^2 - (d - 2t)^2), is written to the area editor
        /// (a solid disc for a wall of 0 or half the diameter), as SetValue_Area does for a flat one.
        /// False (the dialog's error message) when a value is not a number, the diameter is not above
        /// 0, or the wall is below 0 or above half the diameter.
        /// </summary>
        public static bool AN(UnitTextEdit diameter, UnitTextEdit area, UnitTextEdit wall)
        {
            if (!double.TryParse((diameter.Value ?? "").ToString(), out double d) ||
                !double.TryParse((wall.Value ?? "").ToString(), out double t))
                return false;
            if (d <= 0 || t < 0 || t > d / 2)
                return false;
            double bore = t == 0 ? 0 : d - 2 * t;
            area.Value = Math.PI * 0.25 * (Math.Pow(d, 2) - Math.Pow(bore, 2));
            area.Refresh();
            return true;
        }

        /// <summary>
        /// FW's element count at a fragmentation level: each conductor gets at least one element,
        /// else its length over the level's horizontal element length (VRX), as the conductor
        /// builder sets dv_Nref from a level's Horiz_L.
        /// </summary>
        public static int O(List<Conductors> conductors, Level level)
        {
            double length = new VRX(level).Horiz_L;
            return conductors.Sum(conductor => Math.Max(1, (int)(conductor.ly_L / length)));
        }
    }
}
