/*
 * Holds result containers for AC field and touch/step voltage post-processing on a rectangular
 * grid, plus a per-element container for magnetic and electric force data. The grid classes expect
 * a fixed call order: AN allocates, NN(settings) lays out grid coordinates as row-major compact
 * entries, NN() sizes the field lists to match the point count, and XN scatters every compact
 * entry into two-dimensional arrays addressed by row and column. XN reads Field[i].Value, so field
 * values must be set in those lists before it runs. FD_AC_TSV then turns the scattered arrays into
 * a touch or step voltage map and its extremes through XEX.O. Constructors and AN log any
 * exception through VL.O and rethrow it, so callers still see the failure.
 */
using A;
using PRIROBEXLibrary.Classes.Matrix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using GC = ValvoZa.Classes.Support.GridUtils;

namespace ValvoZa.Classes.Support
{
    /// <summary>
    /// Per-element container with element indexes and center, start and end coordinates, complex
    /// B3d and E3d values with x/y/z components, float magnetic and electric force values, and
    /// three ERX&lt;float&gt; tables.
    /// </summary>
    [Serializable]
    public class FD_MF_EF_Forces
    {
        public bool bNormalOnly = false;
        public UF ePlotSelection;
        /// <summary>
        /// Creates every list empty, so no member is null after construction.
        /// </summary>
        public FD_MF_EF_Forces()
        {
            try
            {
                ElemIdx = new List<int>();
                ElemXcoordCenter = new List<double>();
                ElemYcoordCenter = new List<double>();
                ElemZcoordCenter = new List<double>();
                ElemXcoordStart = new List<double>();
                ElemYcoordStart = new List<double>();
                ElemZcoordStart = new List<double>();
                ElemXcoordEnd = new List<double>();
                ElemYcoordEnd = new List<double>();
                ElemZcoordEnd = new List<double>();
                B3d = new List<Complex>();
                B3d_x = new List<Complex>();
                B3d_y = new List<Complex>();
                B3d_z = new List<Complex>();
                E3d = new List<Complex>();
                E3d_x = new List<Complex>();
                E3d_y = new List<Complex>();
                E3d_z = new List<Complex>();
                FmodMagn = new List<float>();
                FxMagn = new List<float>();
                FyMagn = new List<float>();
                FzMagn = new List<float>();
                FmodEle = new List<float>();
                FxEle = new List<float>();
                FyEle = new List<float>();
                FzEle = new List<float>();
                // Each ERX table is built from four labels taken from SIX.O. The sum table and the
                // MAX table share the same first label.
                EMagnForcesSum = new(new List<string>() { SIX.O(16581), SIX.O(16598), SIX.O(16611), SIX.O(16624) });
                EMagnForces4Arrows_MAX = new(new List<string>() { SIX.O(16581), SIX.O(16637), SIX.O(16652), SIX.O(16667) });
                EMagnForces4Arrows_MIN = new(new List<string>() { SIX.O(16682), SIX.O(16701), SIX.O(16716), SIX.O(16731) });
            }
            catch (Exception ex)
            {
                // Logs the failure and rethrows it with its original stack, so a half-built object
                // never reaches the caller.
                VL.O(SIX.O(16746), ex, null);
                throw;
            }
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but each list is pre-sized to the given
        /// capacity. A negative capacity makes the List constructor throw, and that exception is
        /// logged and rethrown.
        /// </summary>
        public FD_MF_EF_Forces(int capacity)
        {
            try
            {
                ElemIdx = new List<int>(capacity);
                ElemXcoordCenter = new List<double>(capacity);
                ElemYcoordCenter = new List<double>(capacity);
                ElemZcoordCenter = new List<double>(capacity);
                ElemXcoordStart = new List<double>(capacity);
                ElemYcoordStart = new List<double>(capacity);
                ElemZcoordStart = new List<double>(capacity);
                ElemXcoordEnd = new List<double>(capacity);
                ElemYcoordEnd = new List<double>(capacity);
                ElemZcoordEnd = new List<double>(capacity);
                B3d = new List<Complex>(capacity);
                B3d_x = new List<Complex>(capacity);
                B3d_y = new List<Complex>(capacity);
                B3d_z = new List<Complex>(capacity);
                E3d = new List<Complex>(capacity);
                E3d_x = new List<Complex>(capacity);
                E3d_y = new List<Complex>(capacity);
                E3d_z = new List<Complex>(capacity);
                FmodMagn = new List<float>(capacity);
                FxMagn = new List<float>(capacity);
                FyMagn = new List<float>(capacity);
                FzMagn = new List<float>(capacity);
                FmodEle = new List<float>(capacity);
                FxEle = new List<float>(capacity);
                FyEle = new List<float>(capacity);
                FzEle = new List<float>(capacity);
                EMagnForcesSum = new(new List<string>() { SIX.O(16581), SIX.O(16598), SIX.O(16611), SIX.O(16624) });
                EMagnForces4Arrows_MAX = new(new List<string>() { SIX.O(16581), SIX.O(16637), SIX.O(16652), SIX.O(16667) });
                EMagnForces4Arrows_MIN = new(new List<string>() { SIX.O(16682), SIX.O(16701), SIX.O(16716), SIX.O(16731) });
            }
            catch (Exception ex)
            {
                VL.O(SIX.O(16746), ex, null);
                throw;
            }
        }

        public int EMagnForcesTimeSamples { get; set; }

        /// <summary>
        /// The element, coordinate, field and force lists are separate lists, and nothing in this
        /// class keeps their lengths in step.
        /// </summary>
        public List<int> ElemIdx { get; set; }
        public List<double> ElemXcoordCenter { get; set; }
        public List<double> ElemYcoordCenter { get; set; }
        public List<double> ElemZcoordCenter { get; set; }

        public List<double> ElemXcoordStart { get; set; }
        public List<double> ElemYcoordStart { get; set; }
        public List<double> ElemZcoordStart { get; set; }

        public List<double> ElemXcoordEnd { get; set; }
        public List<double> ElemYcoordEnd { get; set; }
        public List<double> ElemZcoordEnd { get; set; }

        public List<Complex> B3d { get; set; }
        public List<Complex> B3d_x { get; set; }
        public List<Complex> B3d_y { get; set; }
        public List<Complex> B3d_z { get; set; }

        public List<Complex> E3d { get; set; }
        public List<Complex> E3d_x { get; set; }
        public List<Complex> E3d_y { get; set; }
        public List<Complex> E3d_z { get; set; }

        public List<float> FmodMagn { set; get; }
        public List<float> FxMagn { set; get; }
        public List<float> FyMagn { set; get; }
        public List<float> FzMagn { set; get; }

        public List<float> FmodEle { set; get; }
        public List<float> FxEle { set; get; }
        public List<float> FyEle { set; get; }
        public List<float> FzEle { set; get; }

        public ERX<float> EMagnForcesSum { set; get; }
        public ERX<float> EMagnForces4Arrows_MAX { set; get; }
        public ERX<float> EMagnForces4Arrows_MIN { set; get; }
    }


    /// <summary>
    /// AC field result on a grid. It keeps compact (row, column, value) lists for the total field,
    /// its x/y/z and normal components and the point coordinates, together with dense arrays filled
    /// from them.
    /// </summary>
    [Serializable]
    public class FD_AC_MF : PostProVectorAC
    {
        /// <summary>
        /// Both values are reset to zero by AN.
        /// </summary>
        public Complex cFlux = new Complex();
        public Complex cEMF = new Complex();
        public FD_AC_MF()
        {
        }

        /// <summary>
        /// Replaces every compact list with an empty one and every dense array with a zeroed
        /// rows×columns array. extra1 and extra2 are not used here.
        /// </summary>
        public override void AN(int rows, int columns, double extra1 = 0, double extra2 = 0)
        {
            try
            {
                Field = new List<CompactMatrix>();
                FieldX = new List<CompactMatrix>();
                FieldY = new List<CompactMatrix>();
                FieldZ = new List<CompactMatrix>();
                FieldNormal = new List<CompactMatrix>();
                Xcompact = new List<CompactMatrixD>();
                Ycompact = new List<CompactMatrixD>();
                Zcompact = new List<CompactMatrixD>();
                cFlux = new Complex();
                cEMF = new Complex();
                FieldArray = new Complex[rows, columns];
                FieldXArray = new Complex[rows, columns];
                FieldYArray = new Complex[rows, columns];
                FieldZArray = new Complex[rows, columns];
                FieldNormalArray = new Complex[rows, columns];
                Xarray = new Double[rows, columns];
                Yarray = new Double[rows, columns];
                Zarray = new Double[rows, columns];
            }
            catch (Exception ex)
            {
                VL.O(SIX.O(16805), ex, null);
                throw;
            }
        }

        /// <summary>
        /// Builds the coordinate lists from the settings grid. Row count is round(UN/VN)+1 and
        /// column count is round(RN/IN)+1. For example, UN=10 and VN=2.5 give 5 rows, and RN=6 and
        /// IN=2 give 4 columns, so 20 points are read.
        /// </summary>
        public void NN(TCX settings)
        {
            int rows = (int)Math.Round((settings.UN / (double)settings.VN), 0) + 1;
            int columns = (int)Math.Round((settings.RN / (double)settings.IN), 0) + 1;
            Xcompact?.Clear();
            Ycompact?.Clear();
            Zcompact?.Clear();
            // The points are read in order by a single running index. The frame must therefore
            // return at least rows×columns points, laid out row by row.
            List<devDept.Geometry.Point3D> gridPoints = new ResultAreaFrame(settings, true).GetGridPoints(false);
            int index = 0;
            double x;
            double y;
            double z;
            for (int i = 1; i <= rows; i++)
            {
                for (int j = 1; j <= columns; j++)
                {
                    x = gridPoints[index].X;
                    y = gridPoints[index].Y;
                    // The stored Z is the negated grid Z, so Zcompact holds the opposite sign of
                    // the frame's points.
                    z = -1.0 * gridPoints[index++].Z;
                    // Loop counters start at 1, so the stored row and column indices are
                    // zero-based.
                    Xcompact.Add(new(i - 1, j - 1, x));
                    Ycompact.Add(new(i - 1, j - 1, y));
                    Zcompact.Add(new(i - 1, j - 1, z));
                }
            }
        }

        /// <summary>
        /// Sizes the five field lists from the number of grid points. It needs NN(settings) to have
        /// run first.
        /// </summary>
        public void NN()
        {
            // Covers both a null and an empty Xcompact. In either case it logs and leaves the
            // field lists unchanged.
            if (!(Xcompact?.Any() ?? false))
            {
                VL.NN(SIX.O(16437));
                return;
            }

            Field = GC.O(Xcompact.Count);
            FieldX = GC.O(Xcompact.Count);
            FieldY = GC.O(Xcompact.Count);
            FieldZ = GC.O(Xcompact.Count);
            FieldNormal = GC.O(Xcompact.Count);
        }

        /// <summary>
        /// Rebuilds the dense arrays from the compact lists. The array size comes from the largest
        /// row and column found in Field.
        /// </summary>
        public void XN()
        {
            // Enumerable.Max throws on an empty sequence, so Field must hold at least one entry.
            // For example, a largest row of 4 gives 5 rows.
            int rows = Field.Max((CompactMatrix m) => m.Row) + 1;
            int columns = Field.Max((CompactMatrix m) => m.Column) + 1;
            Xarray = new Double[rows, columns];
            Yarray = new Double[rows, columns];
            Zarray = new Double[rows, columns];
            FieldArray = new Complex[rows, columns];
            FieldXArray = new Complex[rows, columns];
            FieldYArray = new Complex[rows, columns];
            FieldZArray = new Complex[rows, columns];
            FieldNormalArray = new Complex[rows, columns];
            // The row and column always come from Field[i], while the values come from the same
            // index i of every other list. Xcompact, Ycompact, Zcompact, FieldX, FieldY and FieldZ
            // must therefore be index-aligned with Field and at least as long.
            for (int i = 0; i < Field.Count; i++)
            {
                Xarray[Field[i].Row, Field[i].Column] = Xcompact[i].Value;
                Yarray[Field[i].Row, Field[i].Column] = Ycompact[i].Value;
                Zarray[Field[i].Row, Field[i].Column] = Zcompact[i].Value;
                FieldArray[Field[i].Row, Field[i].Column] = Field[i].Value;
                FieldXArray[Field[i].Row, Field[i].Column] = FieldX[i].Value;
                FieldYArray[Field[i].Row, Field[i].Column] = FieldY[i].Value;
                FieldZArray[Field[i].Row, Field[i].Column] = FieldZ[i].Value;
                // The normal component is optional. When its list is empty, FieldNormalArray stays
                // all zeros.
                if (FieldNormal.Count > 0)
                {
                    FieldNormalArray[Field[i].Row, Field[i].Column] = FieldNormal[i].Value;
                }
            }
        }
    }

    /// <summary>
    /// AC touch and step voltage result on a grid. It adds a zone id per point, safe-area and
    /// voltage maps, and the extreme values found for the voltages.
    /// </summary>
    [Serializable]
    public class FD_AC_TSV : YCX
    {
        public FD_AC_TSV()
        {
        }

        /// <summary>
        /// Defaults to 1.
        /// </summary>
        public int ExtraStepNum { get; set; } = 1;

        /// <summary>
        /// Compact zone id per grid point, stored as a double. XN converts it into IdZone.
        /// </summary>
        public List<PRIROBEXLibrary.Classes.Matrix.CompactMatrixD> lIdZone = new List<PRIROBEXLibrary.Classes.Matrix.CompactMatrixD>();

        public int[,] IdZone { get; set; }
        public int[,] SafeArea { get; set; }
        public devDept.Geometry.Point2D VtMaxPosition { get; set; } = devDept.Geometry.Point2D.Origin;

        public devDept.Geometry.Point2D VsMaxPosition { get; set; } = devDept.Geometry.Point2D.Origin;

        public double[,] TouchVoltages { get; set; }
        public double[,] StepVoltages { get; set; }

        /// <summary>
        /// The maxima start at double.MinValue and the minima at double.MaxValue, the opposite
        /// extremes, until NN(resultType, ...) sets them.
        /// </summary>
        public double VtMax { get; set; } = Double.MinValue;
        public double VtMin { get; set; } = Double.MaxValue;
        public double VsMax { get; set; } = Double.MinValue;
        public double VsMin { get; set; } = Double.MaxValue;

        public string touch { get; set; } = "";

        public string step { get; set; } = "";

        public ValvoZa.Classes.Graphic.PointRGB_Value GdiAsTiles { get; set; }

        /// <summary>
        /// Allocates empty compact lists, including the zone list, and zeroed rows×columns arrays
        /// for the field, zones, coordinates, safe area and both voltage maps.
        /// </summary>
        public override void AN(int rows, int columns, double extra1 = 0, double extra2 = 0)
        {
            try
            {
                Field = new List<CompactMatrix>();
                Xcompact = new List<CompactMatrixD>();
                Ycompact = new List<CompactMatrixD>();
                Zcompact = new List<CompactMatrixD>();
                lIdZone = new List<CompactMatrixD>();
                FieldArray = new Complex[rows, columns];
                IdZone = new int[rows, columns];
                Xarray = new double[rows, columns];
                Yarray = new double[rows, columns];
                Zarray = new double[rows, columns];
                SafeArea = new int[rows, columns];
                TouchVoltages = new double[rows, columns];
                StepVoltages = new double[rows, columns];
            }
            catch (Exception ex)
            {
                VL.O(SIX.O(16848), ex, null);
                throw;
            }
        }

        /// <summary>
        /// Same grid layout as FD_AC_MF.NN(settings): round(UN/VN)+1 rows by round(RN/IN)+1
        /// columns, read row by row with Z negated.
        /// </summary>
        public void NN(TCX settings)
        {
            int rows = (int)Math.Round((settings.UN / (double)settings.VN), 0) + 1;
            int columns = (int)Math.Round((settings.RN / (double)settings.IN), 0) + 1;
            Xcompact?.Clear();
            Ycompact?.Clear();
            Zcompact?.Clear();
            List<devDept.Geometry.Point3D> gridPoints = new ResultAreaFrame(settings, true).GetGridPoints(false);
            int index = 0;
            double x;
            double y;
            double z;
            for (int i = 1; i <= rows; i++)
            {
                for (int j = 1; j <= columns; j++)
                {
                    x = gridPoints[index].X;
                    y = gridPoints[index].Y;
                    z = -1.0 * gridPoints[index++].Z;
                    Xcompact.Add(new(i - 1, j - 1, x));
                    Ycompact.Add(new(i - 1, j - 1, y));
                    Zcompact.Add(new(i - 1, j - 1, z));
                }
            }
        }

        /// <summary>
        /// Sizes only Field from the point count. This class keeps no component lists.
        /// </summary>
        public void NN()
        {
            if (!(Xcompact?.Any() ?? false))
            {
                VL.NN(SIX.O(16437));
                return;
            }

            Field = GC.O(Xcompact.Count);
        }

        /// <summary>
        /// Pairs each grid position with its [x, y, z] coordinates. The result is in the same
        /// row-major order as the compact lists.
        /// </summary>
        public List<PRIROBEXLibrary.Classes.Matrix.CompactMatrixCoord> agq()
        {
            List<PRIROBEXLibrary.Classes.Matrix.CompactMatrixCoord> list = new();
            // The bounds come from the largest row and column in Xcompact. The loop then walks
            // rows×columns entries by index, so Xcompact, Ycompact and Zcompact must form a full
            // rectangle in row-major order, as NN(settings) builds them.
            int rows = Xcompact.Max((PRIROBEXLibrary.Classes.Matrix.CompactMatrixD m) => m.Row) + 1;
            int columns = Xcompact.Max((PRIROBEXLibrary.Classes.Matrix.CompactMatrixD m) => m.Column) + 1;
            int index = 0;
            for (int i = 1; i <= rows; i++)
            {
                for (int j = 1; j <= columns; j++)
                {
                    double[] coords =
                    [
                        Xcompact[index].Value,
                        Ycompact[index].Value,
                        Zcompact[index].Value
                    ];
                    // Row and column are copied from Xcompact, not from the loop counters.
                    list.Add(new(Xcompact[index].Row, Xcompact[index].Column, coords));
                    index++;
                }
            }

            return list;
        }

        /// <summary>
        /// Rebuilds the dense arrays from the compact lists using Field's row and column. SafeArea
        /// and both voltage maps are recreated as zeros, which discards any earlier touch or step
        /// results.
        /// </summary>
        public void XN()
        {
            int rows = Field.Max((CompactMatrix m) => m.Row) + 1;
            int columns = Field.Max((CompactMatrix m) => m.Column) + 1;
            Xarray = new double[rows, columns];
            Yarray = new double[rows, columns];
            Zarray = new double[rows, columns];
            FieldArray = new Complex[rows, columns];
            IdZone = new int[rows, columns];
            SafeArea = new int[rows, columns];
            TouchVoltages = new double[rows, columns];
            StepVoltages = new double[rows, columns];
            for (int i = 0; i < Field.Count; i++)
            {
                // lIdZone must be index-aligned with Field. Casting the double to int truncates
                // toward zero, so 2.9 becomes 2.
                IdZone[Field[i].Row, Field[i].Column] = (int)lIdZone[i].Value;
                Xarray[Field[i].Row, Field[i].Column] = Xcompact[i].Value;
                Yarray[Field[i].Row, Field[i].Column] = Ycompact[i].Value;
                Zarray[Field[i].Row, Field[i].Column] = Zcompact[i].Value;
                FieldArray[Field[i].Row, Field[i].Column] = Field[i].Value;
            }
        }

        /// <summary>
        /// Returns at once when Field is null. Otherwise FieldArray is rebuilt from Field through
        /// GC.O.
        /// </summary>
        public override void O(A.UF selection)
        {
            if (Field is null)
            {
                return;
            }

            FieldArray = GC.O(Field);
            // The selection is applied only when Field has entries and the rebuilt array is not
            // null.
            if (Field.Any())
            {
                Complex[,] field = FieldArray;
                if (field is null)
                {
                    return;
                }

                GC.O(field, selection);
            }
        }

        /// <summary>
        /// Computes either the touch map or the step map, depending on resultType. Any other result
        /// type leaves the object unchanged. It reads FieldArray, IdZone, Xarray and Yarray, so XN
        /// or O must have filled them first.
        /// </summary>
        public void NN(XGSLabGlobals.Enums.EnumACTSVRes resultType, SortedList<double, double> curve, TCX settings, Complex reference, XGSLabGlobals.Enums.Standard standard, List<XGSLabData.db.Limits> limits, List<URX> items)
        {
            if (resultType == XGSLabGlobals.Enums.EnumACTSVRes.touch)
            {
                // The output map has the same dimensions as FieldArray and starts at zero.
                double[,] touchVoltages = new double[FieldArray.GetLength(0), FieldArray.GetLength(1)];
                double[] range = new double[2] { 0.0, 0.0 };
                // The touch overload also receives the reference value, which the step call does
                // not pass.
                double[] outputArray = XEX.O(ref touchVoltages, ref range, IdZone, curve, FieldArray, Xarray, Yarray, settings, reference, standard, limits, items);

                this.TouchVoltages = touchVoltages;
                // The returned array gives the maximum at index 0 and the minimum at index 1.
                // VtMaxPosition is not updated here.
                this.VtMax = outputArray[0];
                this.VtMin = outputArray[1];
                return;
            }

            if (resultType == XGSLabGlobals.Enums.EnumACTSVRes.step)
            {
                double[,] stepVoltage = new double[FieldArray.GetLength(0), FieldArray.GetLength(1)];
                double[] stepRange = new double[2] { 0.0, 0.0 };
                // Same pattern as the touch branch, writing StepVoltages, VsMax and VsMin.
                double[] stepResult = XEX.O(ref stepVoltage, ref stepRange, IdZone, curve, FieldArray, Xarray, Yarray, settings, standard, limits, items);

                this.StepVoltages = stepVoltage;
                this.VsMax = stepResult[0];
                this.VsMin = stepResult[1];
            }
        }

    }


}
