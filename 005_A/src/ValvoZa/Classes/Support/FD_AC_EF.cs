/*
 * Holds grid-based results for field and shield calculations. FD_AC_EF keeps complex field values
 * in two forms, compact (row, column, value) lists and 2D arrays: AN resets everything, NN(TCX)
 * fills the coordinate lists from grid points, XN sizes the field lists to match them, and FN
 * scatters the lists into arrays using Field's row and column. AC_SHIELD keeps float cell grids:
 * O(int, int) allocates them, SetGrid fills coordinates and starting heights from the limits
 * returned by DefLimitShieldProtected, and O(double, List<JLX>) classifies each cell into SafeMap
 * by its distance to structure segments.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Numerics;

using A;

using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Labels;
using devDept.Geometry;

using PRIROBEXLibrary.Classes.Matrix;

using XGSLabData.db;

using XGSLabGlobals.Enums;



namespace ValvoZa.Classes.Support
{
    [Serializable]
    public class FD_AC_EF : PostProVectorAC
    {
        /// <summary>
        /// Per-column complex values at the air interface; sized nCols by AN and resized to
        /// the list count by NN().
        /// </summary>
        public Complex[]? e3d_zInterfaceAir ;
        public Complex[]? e3d_zInterfaceAirMod ;

        /// <summary>
        /// Accumulation lists that NN() or SetPlaneStuff turn into the arrays above.
        /// </summary>
        public List<Complex> lE3d_zInterfaceAir = [];
        public List<Complex> lE3d_zInterfaceAirMod = [];


        public List<int>? iPointSequence = [];

        public FD_AC_EF() { }

        /// <summary>
        /// Drops everything collected earlier, including the interface lists and point sequence,
        /// and allocates fresh zero-filled arrays; an allocation failure such as a negative size is
        /// logged through VL.O and rethrown.
        /// </summary>
        public override void AN(int nRows, int nCols, double NormalAmplitude = 0, double NormalPhase = 0)
        {
            try
            {
                Field = [];
                FieldX = [];
                FieldY = [];
                FieldZ = [];
                FieldNormal = [];

                Xcompact = [];
                Ycompact = [];
                Zcompact = [];


                lE3d_zInterfaceAir = [];
                lE3d_zInterfaceAirMod = [];
                iPointSequence = [];

                FieldArray = new Complex[nRows, nCols];
                FieldXArray = new Complex[nRows, nCols];
                FieldYArray = new Complex[nRows, nCols];
                FieldZArray = new Complex[nRows, nCols];
                FieldNormalArray = new Complex[nRows, nCols];
                e3d_zInterfaceAir = new Complex[nCols];
                e3d_zInterfaceAirMod = new Complex[nCols];

                Xarray = new double[nRows, nCols];
                Yarray = new double[nRows, nCols];
                Zarray = new double[nRows, nCols];

            }
            catch (Exception ex) { VL.O(SK._06_errore_indefinito, ex, null); throw; }
        }

        public void NN()
        {
            // Both lists must hold the same number of items: the sizes come from the Mod list, so
            // a shorter lE3d_zInterfaceAir throws ArgumentOutOfRangeException and any extra
            // entries in it are ignored.
            e3d_zInterfaceAirMod = new Complex[ lE3d_zInterfaceAirMod.Count];
            e3d_zInterfaceAir = new Complex[ lE3d_zInterfaceAirMod.Count];
            for (int tt = 0; tt < lE3d_zInterfaceAirMod.Count; tt++)
            {
                e3d_zInterfaceAirMod[tt]= lE3d_zInterfaceAirMod[tt];
                e3d_zInterfaceAir[tt] =lE3d_zInterfaceAir[tt];
            }
        }

        public void NN(TCX calcRegion)
        {

            // Row count is the span divided by the step, rounded, plus one: UN 10 with VN 2.5
            // gives 4 + 1 = 5 rows; columns follow the same rule with RN and IN.
            int nRows = (int)Math.Round((calcRegion.UN / calcRegion.VN), 0) + 1;
            int nCols = (int)Math.Round((calcRegion.RN / calcRegion.IN), 0) + 1;
            Xcompact?.Clear();
            Ycompact?.Clear();
            Zcompact?.Clear();


            // Points are consumed in sequence, so point pp lands at row pp / nCols and column pp %
            // nCols; with nCols 3, pp 4 goes to row 1, column 1. The list must hold at least nRows
            // times nCols points.
            List<Point3D>? calc_pointsCartesian = new ResultAreaFrame(calcRegion, true).GetGridPoints(false);
            int pp = 0;

            for (int nn = 1; nn <= nRows; nn++)
                for (int mm = 1; mm <= nCols; mm++)
                {
                    var x = calc_pointsCartesian[pp].X;
                    var y = calc_pointsCartesian[pp].Y;
                    // Z is stored with its sign flipped, the same convention used for segment Z in
                    // O(double, List<JLX>).
                    var z = -1 * (calc_pointsCartesian[pp++].Z);


                    // Row and column are stored zero-based, and FN later uses them as array
                    // indices.
                    Xcompact.Add(new CompactMatrixD(nn - 1, mm - 1, x));
                    Ycompact.Add(new CompactMatrixD(nn - 1, mm - 1, y));
                    Zcompact.Add(new CompactMatrixD(nn - 1, mm - 1, z));


                }
        }

        /// <summary>
        /// Creates each field list with as many entries as Xcompact, so field entry pp lines up
        /// with coordinate entry pp; NN(TCX) must run first, otherwise unset values are reported
        /// through VL.NN and the lists are left as they were.
        /// </summary>
        public void XN()
        {
            if (Xcompact?.Any() != true) { VL.NN(SK._02_valori_non_settati); return; }

            Field = GridUtils.InitCompactMatrix(Xcompact.Count);
            FieldX = GridUtils.InitCompactMatrix(Xcompact.Count);
            FieldY = GridUtils.InitCompactMatrix(Xcompact.Count);
            FieldZ = GridUtils.InitCompactMatrix(Xcompact.Count);
            FieldNormal = GridUtils.InitCompactMatrix(Xcompact.Count);
        }

        /// <summary>
        /// Array size is the largest row and column in Field plus one (max Row 4 and max Column 2
        /// give 5 by 3); Field must not be empty, since Max throws on an empty sequence. Only
        /// Field[pp] decides the cell, so entry pp of every other list must describe that same
        /// cell.
        /// </summary>
        public void FN()
        {

            int nRows = Field.Max(x => x.Row) + 1;
            int nCols = Field.Max(x => x.Column) + 1;

            Xarray = new double[nRows, nCols];
            Yarray = new double[nRows, nCols];
            Zarray = new double[nRows, nCols];

            FieldArray = new Complex[nRows, nCols];
            FieldXArray = new Complex[nRows, nCols];
            FieldYArray = new Complex[nRows, nCols];
            FieldZArray = new Complex[nRows, nCols];
            FieldNormalArray = new Complex[nRows, nCols];


            for (int pp = 0; pp < Field.Count; pp++)
            {
                Xarray[Field[pp].Row, Field[pp].Column] = Xcompact[pp].Value;
                Yarray[Field[pp].Row, Field[pp].Column] = Ycompact[pp].Value;
                Zarray[Field[pp].Row, Field[pp].Column] = Zcompact[pp].Value;



                FieldArray[Field[pp].Row, Field[pp].Column] = Field[pp].Value;
                FieldXArray[Field[pp].Row, Field[pp].Column] = FieldX[pp].Value;
                FieldYArray[Field[pp].Row, Field[pp].Column] = FieldY[pp].Value;
                FieldZArray[Field[pp].Row, Field[pp].Column] = FieldZ[pp].Value;
                // FieldNormal may be empty; FieldNormalArray then stays all zero.
                if (FieldNormal.Count > 0)
                { FieldNormalArray[Field[pp].Row, Field[pp].Column] = FieldNormal[pp].Value; }


            }
        }


        /// <summary>
        /// The interface arrays are rebuilt only when values were collected; otherwise the arrays
        /// from AN are kept.
        /// </summary>
        public override void SetPlaneStuff(CalcPlane calcPlaneElevation)
        {
            base.SetPlaneStuff(calcPlaneElevation);

            if(lE3d_zInterfaceAirMod.Count() > 0 )
            {
                e3d_zInterfaceAirMod= GridUtils.InitComplexArray(lE3d_zInterfaceAirMod, calcPlaneElevation);
                e3d_zInterfaceAir = GridUtils.InitComplexArray(lE3d_zInterfaceAir, calcPlaneElevation);
            }

        }


    }

    [Serializable]
    public class AC_SHIELD
    {
        public float[,]? X { get; set; }
        public float[,]? Y { get; set; }
        public float[,]? H0 { get; set; }

        public float[,]? H1 { get; set; }
        public int[,]? SafeMap { get; set; }

        public float[,]? DiffH { get; set; }
        public int[,]? Rif0 { get; set; }


        public float[,]? PtShield { get; set; }
        public float[,]? PtStructure { get; set; }
        public float[,]? PtStructureTot { get; set; }
        public bool Protected { get; set; }
        public List<int[]> Idx_Rif { get; set; } = [];

        public List<float[]> NotProtectedPts = [];
        public float DiffMax = 0;

        public double ScalePointCloudView { get; set; } = 0;

        public AC_SHIELD()
        {
            ScalePointCloudView = 0;
        }

        /// <summary>
        /// Allocates the cell grids at once; with the parameterless constructor they stay null
        /// until O(int, int) is called, and SetGrid and the classifying O both need them.
        /// </summary>
        public AC_SHIELD(int nRows, int nCols)
        {
            O(nRows, nCols);
        }

        /// <summary>
        /// All seven grids share one shape and start zero-filled; failures are logged through VL.O
        /// and rethrown.
        /// </summary>
        public void O(int nRows, int nCols)
        {
            try
            {

                X = new float[nRows, nCols];
                Y = new float[nRows, nCols];
                H0 = new float[nRows, nCols];
                Rif0 = new int[nRows, nCols];
                H1 = new float[nRows, nCols];
                DiffH = new float[nRows, nCols];
                SafeMap = new int[nRows, nCols];

            }
            catch (Exception ex) { VL.O(SK._0E_errore_interno, ex, null); throw; }
        }

        /// <summary>
        /// DefLimitShieldProtected reads columns 0 to 2 and column 4 of each row, so Cols must be
        /// at least 5 for it.
        /// </summary>
        public void AN(int Rows, int Cols)
        {
            try
            {

                PtShield = new float[Rows, Cols];
            }
            catch (Exception ex) { VL.O(SK._0E_errore_interno, ex, null); throw; }
        }

        /// <summary>
        /// Same layout as PtShield: DefLimitShieldProtected reads columns 0 to 2 and 4, so Cols
        /// must be at least 5.
        /// </summary>
        public void NN(int Rows, int Cols)
        {
            try
            {

                PtStructure = new float[Rows, Cols];
            }
            catch (Exception ex) { VL.O(SK._0E_errore_interno, ex, null); throw; }
        }

        public void XN(int Rows, int Cols)
        {
            try
            {

                PtStructureTot = new float[Rows, Cols];
            }
            catch (Exception ex) { VL.O(SK._0E_errore_interno, ex, null); throw; }
        }

        /// <summary>
        /// Distinct compares int arrays by reference, so two arrays with equal contents are both
        /// kept; the result is ordered by the first element.
        /// </summary>
        public void SetIdx_Rif(List<int[]> idx_rif)
        { Idx_Rif = idx_rif.Distinct().OrderBy(x => x[0]).ToList(); }
        /// <summary>
        /// X grows with the row and Y with the column: X[RR, cc] = pointLimits[0] - pointLimits[6]
        /// + step * RR. With the array from DefLimitShieldProtected (index 0 xMin, 1 yMin, 6
        /// squardDiff), xMin 10, squardDiff 2 and step 0.5 give row 4 X = 10 - 2 + 2 = 10.
        /// pointLimits needs at least seven entries.
        /// </summary>
        public void SetGrid(float step, float[] pointLimits)
        {
            int nRows, nCols;
            // Row count comes from X and column count from Y; both are allocated with the same
            // shape in O(int, int).
            nRows = X.GetLength(0);
            nCols = Y.GetLength(1);



            for (int RR = 0; RR < nRows; RR++)
            {
                for (int cc = 0; cc < nCols; cc++)
                {
                    X[RR, cc] = pointLimits[0] - pointLimits[6] + (step * RR);
                }
            }

            for (int RR = 0; RR < nRows; RR++)
            {
                for (int cc = 0; cc < nCols; cc++)
                {
                    Y[RR, cc] = pointLimits[1] - pointLimits[6] + (step * cc);
                }
            }


            for (int RR = 0; RR < nRows; RR++)
            {
                for (int cc = 0; cc < nCols; cc++)
                {
                    // DiffH starts at -1000, which is not positive, so the classifying O marks a
                    // cell Not_saved only after DiffH is raised above zero; Rif0 -1 leaves the
                    // cell with no reference index.
                    H0[RR, cc] = 0;
                    H1[RR, cc] = 1000 * 1000;
                    DiffH[RR, cc] = -1000;
                    Rif0[RR, cc] = -1;
                }
            }
        }

        /// <summary>
        /// Bounding box over both point tables, widened by StepL on every side; the region origin
        /// also moves back by the largest column-4 value, and length and width grow by twice that.
        /// Example: x from 0 to 10, StepL 1, largest column-4 value 2 give xMin -1, xMax 11, X = -3
        /// and Lenght = 12 + 4 = 16. The passed CalcRegion is modified, because in does not stop
        /// property writes through a class reference. The returned seven values are what SetGrid
        /// takes as pointLimits.
        /// </summary>
        public float[] DefLimitShieldProtected(in CalcRegion dBbasicData)
        {
            var minArea = dBbasicData.StepL;

            float xMin = 1e9F, xMax = -1e9F;
            float yMin = 1e9F, yMax = -1e9F;
            float zMin = 1e9F, zMax = -1e9F;
            // Starts just below zero, so with no points it stays -1e-9, and if every column-4
            // value is negative the largest of them is kept.
            float squardDiff = -1e-9F;

            for (int ii = 0; ii < PtShield.GetLength(0); ii++)
            {
                xMin = Math.Min(PtShield[ii, 0], xMin);
                xMax = Math.Max(PtShield[ii, 0], xMax);
                yMin = Math.Min(PtShield[ii, 1], yMin);
                yMax = Math.Max(PtShield[ii, 1], yMax);
                zMin = Math.Min(PtShield[ii, 2], zMin);
                zMax = Math.Max(PtShield[ii, 2], zMax);
                squardDiff = Math.Max(PtShield[ii, 4], squardDiff);
            }
            for (int ii = 0; ii < PtStructure.GetLength(0); ii++)
            {
                xMin = Math.Min(PtStructure[ii, 0], xMin);
                xMax = Math.Max(PtStructure[ii, 0], xMax);
                yMin = Math.Min(PtStructure[ii, 1], yMin);
                yMax = Math.Max(PtStructure[ii, 1], yMax);
                zMin = Math.Min(PtStructure[ii, 2], zMin);
                zMax = Math.Max(PtStructure[ii, 2], zMax);
                squardDiff = Math.Max(PtStructure[ii, 4], squardDiff);
            }
            xMin -= (float)minArea;
            xMax += (float)minArea;
            yMin -= (float)minArea;
            yMax += (float)minArea;
            zMin -= (float)minArea;
            zMax += (float)minArea;

            dBbasicData.X = xMin - squardDiff;
            dBbasicData.Y = yMin - squardDiff;
            dBbasicData.Z = zMax;

            dBbasicData.Lenght = Math.Abs(xMax - xMin) + (2 * squardDiff);
            dBbasicData.Width = Math.Abs(yMax - yMin) + (2 * squardDiff);
            return [xMin, yMin, xMax, yMax, zMin, zMax, squardDiff];
        }

        /// <summary>
        /// Classifies each cell in order: DiffH above zero gives Not_saved; otherwise segments are
        /// kept whose start, centre or end lie within DistanceFromStructAZ of the cell in X, then
        /// in Y, then in height against H1 with segment Z negated. If the smallest 3D distance from
        /// the cell to those start-to-end segments is below the limit the cell is in_Wss,
        /// otherwise, and also when no segment is kept, in_Protected_slope_Zone. Example: limit 1,
        /// cell (0, 0, 5), segment (0, 0, -5) to (3, 0, -5) becomes height 5 after negation,
        /// distance 0, so in_Wss.
        /// </summary>
        public void O(double DistanceFromStructAZ, List<JLX> wssProCab_Structure)
        {
            int nRows, nCols;
            // Grid size is taken from H1; X, Y, DiffH and SafeMap must have the same shape, as
            // O(int, int) allocates them.
            nRows = H1.GetLength(0);
            nCols = H1.GetLength(1);
            double DiffMin = 1e+9;
            for (int RR = 0; RR < nRows; RR++)
                for (int cc = 0; cc < nCols; cc++)
                {
                    // Each axis test may pass on a different one of the three points, so this only
                    // narrows the candidates; the exact distance check below decides.
                    var qXOutPoints = wssProCab_Structure.ToList().Where(x => Math.Abs(x.Start.X - X[RR, cc]) < DistanceFromStructAZ || Math.Abs(x.Centre.X - X[RR, cc]) < DistanceFromStructAZ || Math.Abs(x.End.X - X[RR, cc]) < DistanceFromStructAZ).ToList();
                    var qYOutPoints = qXOutPoints.ToList().Where(x => Math.Abs(x.Start.Y - Y[RR, cc]) < DistanceFromStructAZ || Math.Abs(x.Centre.Y - Y[RR, cc]) < DistanceFromStructAZ || Math.Abs(x.End.Y - Y[RR, cc]) < DistanceFromStructAZ).ToList();
                    var qOutPoints = qYOutPoints.ToList().Where(x => Math.Abs(-x.Start.Z - H1[RR, cc]) < DistanceFromStructAZ || Math.Abs(-x.Centre.Z - H1[RR, cc]) < DistanceFromStructAZ || Math.Abs(-x.End.Z - H1[RR, cc]) < DistanceFromStructAZ).ToList();



                    if (DiffH[RR, cc] > 0)
                    {
                        SafeMap[RR, cc] = (int)ENM.Safe_Zone.Not_saved;
                    }
                    else if (qOutPoints.Count > 0)
                    {
                        // Reset for every cell so that the minimum from a previous cell does not
                        // carry over.
                        DiffMin = 1e+9;
                        foreach (var segment in qOutPoints)
                        {
                            // The Point2D cast keeps X and Y, and Z is negated to match the sign
                            // used for H1.
                            var aa = new devDept.Geometry.Point3D(((devDept.Geometry.Point2D)segment.Start).X, ((devDept.Geometry.Point2D)segment.Start).Y, -segment.Start.Z);
                            var bb = new Point3D(((devDept.Geometry.Point2D)segment.End).X, ((devDept.Geometry.Point2D)segment.End).Y, -segment.End.Z);
                            var point = new Point3D(X[RR, cc], Y[RR, cc], H1[RR, cc]);
                            var distanceFromSegment = point.DistanceTo(new Segment3D(aa, bb));
                            DiffMin = Math.Min(DiffMin, distanceFromSegment);
                        }
                        if (DiffMin < DistanceFromStructAZ)
                        {
                            SafeMap[RR, cc] = (int)ENM.Safe_Zone.in_Wss;
                        }
                        else
                        {
                            SafeMap[RR, cc] = (int)ENM.Safe_Zone.in_Protected_slope_Zone;
                        }
                    }
                    else
                    {
                        SafeMap[RR, cc] = (int)ENM.Safe_Zone.in_Protected_slope_Zone;
                    }

                }
        }
    }
}
