using System;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Linq;
using System.Net.NetworkInformation;
using devDept.Geometry;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Translators;
using devDept.Serialization;

namespace A
{
	public static partial class Fragmentation
    {
		//-------------------------------------------------------------------------------------------------------
		// Минимальное и максимальное расстояние между концами двух векторов
		//-------------------------------------------------------------------------------------------------------
		public static Tuple<double, double, double, double, double, double> O(JLX first, JLX second)
        {
            // Returns (min, start-start, start-end, end-start, end-end, max); callers read the
            // items by position, so the tuple order must stay fixed.
            double V_S_S = 0, V_S_E = 0, V_E_S = 0, V_E_E = 0, V_Max = 0, V_Min = 0;

            // FieldGeometry.O is given both end points as six coordinates; each of the four end pairings is
            // measured once.
            V_S_S = FieldGeometry.O(first.Start.X, first.Start.Y, first.Start.Z, second.Start.X, second.Start.Y, second.Start.Z);
            V_S_E = FieldGeometry.O(first.Start.X, first.Start.Y, first.Start.Z, second.End.X, second.End.Y, second.End.Z);
            V_E_S = FieldGeometry.O(first.End.X, first.End.Y, first.End.Z, second.Start.X, second.Start.Y, second.Start.Z);
            V_E_E = FieldGeometry.O(first.End.X, first.End.Y, first.End.Z, second.End.X, second.End.Y, second.End.Z);

            // Max and min are taken over the same four distances, so min <= each pair <= max. For
            // ends 0, 3, 4 and 5 apart, the tuple is (0, 0, 3, 4, 5, 5).
            V_Max = Math.Max(V_S_S, Math.Max(V_E_E, Math.Max(V_E_S, V_S_E)));
            V_Min = Math.Min(V_S_S, Math.Min(V_E_E, Math.Min(V_E_S, V_S_E)));

            return Tuple.Create(V_Min, V_S_S, V_S_E, V_E_S, V_E_E, V_Max);
        }


        //-------------------------------------------------------------------------------------------------------
		// Присвоение координат начала или конца проводника
		//-------------------------------------------------------------------------------------------------------
		public static void AssignConductorCoords(dynamic cd, double x, double y, double z, bool bStart = false)
        {
            // The argument is dynamic, so anything that is not a conductor or a segment, including
            // null, is ignored without an error. (This schema holds the ends of both as ly_Xs..ly_Ze.)
            if (cd is XGSLabData.db.Conductors || cd is XGSLabData.db.Segments)
            {
                // Only one end is written per call. The return keeps a start write from also
                // overwriting the end.
                if (bStart)
                {
                    cd.ly_Xs = x;
                    cd.ly_Ys = y;
                    cd.ly_Zs = z;
                    return;
                }
                cd.ly_Xe = x;
                cd.ly_Ye = y;
                cd.ly_Ze = z;
            }
        }

        //-------------------------------------------------------------------------------------------------------
		// Присвоение координат начала или конца фона
		//-------------------------------------------------------------------------------------------------------
		public static void O(XGSLabData.db.Background background, double x, double y, double z, bool isStart)
        {
            // A null background throws here, since there is no type check as in the conductor
            // overload.
            if (isStart)
            {
                background.Xs = x;
                background.Ys = y;
                background.Zs = z;
                return;
            }
            background.Xe = x;
            background.Ye = y;
            background.Ze = z;
        }

    }
}
