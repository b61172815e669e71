using System;

namespace A
{
    public static partial class XEX
    {
        // Grid point (i, j) of an area grid in world x and y, for XEX.ZoneOutlines's cell readers, as the
        // readable WorkBench.GetX/GetY/GetXF/GetYF do it (WorkBench is left out: its FieldArea and
        // other types are in no file). i steps along the area length at the area heading, j along
        // the width at the heading + pi/2; the grid's length, width and heading are TCX's UN, RN and
        // EN, as XEX.O(TCX) lays the area rectangle out. Example: heading 0, length 10, 5 divisions,
        // i 2 gives origin + 4. A failure is logged and gives 0, as in the twins.

        /// <summary>Grid point (i, j) in world x (double grids).</summary>
        public static double O(int i, int j, double origin, double divisionsU, double divisionsV, TCX area)
        {
            try
            {
                return origin + j * (area.RN / divisionsV) * Math.Cos(area.EN + Math.PI / 2) + i * (area.UN / divisionsU) * Math.Cos(area.EN);
            }
            catch (Exception ex)
            {
                VL.O(ex);
                return 0d;
            }
        }

        /// <summary>Grid point (i, j) in world y (double grids).</summary>
        public static double NN(int i, int j, double origin, double divisionsU, double divisionsV, TCX area)
        {
            try
            {
                return origin + j * (area.RN / divisionsV) * Math.Sin(area.EN + Math.PI / 2) + i * (area.UN / divisionsU) * Math.Sin(area.EN);
            }
            catch (Exception ex)
            {
                VL.O(ex);
                return 0d;
            }
        }

        /// <summary>Grid point (i, j) in world x (float grids).</summary>
        public static float AN(int i, int j, float origin, float divisionsU, float divisionsV, TCX area)
        {
            try
            {
                return origin + (float)(j * (area.RN / divisionsV) * Math.Cos(area.EN + Math.PI / 2) + i * (area.UN / divisionsU) * Math.Cos(area.EN));
            }
            catch (Exception ex)
            {
                VL.O(ex);
                return 0f;
            }
        }

        /// <summary>Grid point (i, j) in world y (float grids).</summary>
        public static float XN(int i, int j, float origin, float divisionsU, float divisionsV, TCX area)
        {
            try
            {
                return origin + (float)(j * (area.RN / divisionsV) * Math.Sin(area.EN + Math.PI / 2) + i * (area.UN / divisionsU) * Math.Sin(area.EN));
            }
            catch (Exception ex)
            {
                VL.O(ex);
                return 0f;
            }
        }
    }
}
