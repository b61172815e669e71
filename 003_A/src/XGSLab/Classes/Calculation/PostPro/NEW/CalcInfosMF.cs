/*
 * Converts magnetic field results between the project's post-processing structures and a
 * serializable form that keeps, per row, lists of complex total and X, Y and Z component values
 * plus float coordinates. O captures the project's translation, database version, unit system,
 * calculation time and project name, then copies either the named area result (grouped by row,
 * ordered by column) or the line result list, dividing every value by prj.IN. AN reverses this,
 * multiplying by prj.IN again, shifting X and Y by the offsets from A.BVN.O and rebuilding the
 * project structures. CalcRegion is written with Set at the end of O and read back with Get in AN.
 * LoadFromOldObj fills the same lists from the older MFAreaCalcInfos format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using PRIROBEXLibrary.Classes.Matrix;
using XGSLab;
using XGSLab.Classes;
using XGSLab.Classes.Calculation.PostPro.NEW;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;
using PreProZoneWindow = XGSLab.Classes.Calculation.ClsLineGeometry;
using static System.Math;

namespace XGSLab.Classes.Calculation.PostPro.NEW
{
    /// <summary>
    /// The inherited Val, ValX, ValY, ValZ, X, Y and Z are used as lists of rows, each row holding
    /// one entry per point; all seven are indexed in step, so the same row and point positions must
    /// line up across them.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(ExportVector))]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.ComponentModel.DesignerCategory("code")]
    public class CalcInfosMF : ExportVector, IExport, CalcInfosBase
	{        
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to create the object before
		/// filling its properties; Name stays null on this path.
		/// </summary>
		public CalcInfosMF() { }
		/// <summary>
		/// A null name becomes an empty string. CalcRegion.Name is copied once here, so a later
		/// change to Name does not reach CalcRegion.
		/// </summary>
		public CalcInfosMF(string name, bool isAc)
		{
			this.Name = name ?? "";
            this.IsArea = isAc;

			this.CalcRegion.Name = Name;
		}
		        
        /// <summary>
        /// Chooses the area branch (multi-AC result keyed by Name) or the line branch (the
        /// LC_MF_FDtoTD list) in both O and AN.
        /// </summary>
        public bool IsArea { get; set; } = true;
        public string Name { get; set; }
		public DateTime CalculationTime { get; set; }
		public EnumPPRes CalcTyp { get; set; }
		public string ProjectName { get; set; }
        public string Description { get; set; } = "";
        /// <summary>
        /// The project translation at capture time; AN passes it, with the current project's stored
        /// translation, to A.BVN.O to get the X and Y shift.
        /// </summary>
        public double TranslationX { get; set; }
        public double TranslationY { get; set; }
        public bool IsMetric { get; set; } = true;
        /// <summary>
        /// Stays -1 until O or LoadFromOldObj sets it; AN passes it to A.BVN.O.
        /// </summary>
        public int DbVersion { get; set; } = -1;
        public CalcRegionEx CalcRegion { get; set; } = new CalcRegionEx();

        /// <summary>
        /// Rows are appended, not replaced, so calling this on an object that already holds data
        /// adds its points after the existing ones in each row. Name and IsArea are left as they
        /// are.
        /// </summary>
        public void LoadFromOldObj(MFAreaCalcInfos obj)
        {
            this.CalculationTime = obj.CalculationTime;
            this.CalcTyp = obj.CalcTyp;
            this.ProjectName = obj.ProjectName;
            this.Description = obj.Description;
            this.TranslationX = obj.TranslationX;
            this.TranslationY = obj.TranslationY;
            this.IsMetric = obj.IsMetric;
            this.DbVersion = obj.DbVersion;
            this.CalcRegion.SetFrom(obj.StoredInfos);

            // In the old format each point has a single complex value. It is copied into the total
            // and into all three component lists, so Val, ValX, ValY and ValZ hold the same
            // number. The m-th inner lists are created when missing, because Add is called on them
            // by index.
            for (int m = 0; m < obj.moM3D.Count; m++)
            {
                if (this.Val.Count <= m) this.Val.Add(new List<MyComplex>());
                if (this.ValX.Count <= m) this.ValX.Add(new List<MyComplex>());
                if (this.ValY.Count <= m) this.ValY.Add(new List<MyComplex>());
                if (this.ValZ.Count <= m) this.ValZ.Add(new List<MyComplex>());
                if (this.X.Count <= m) this.X.Add(new List<float>());
                if (this.Y.Count <= m) this.Y.Add(new List<float>());
                if (this.Z.Count <= m) this.Z.Add(new List<float>());
                // Point counts come from moM3D, so each of mofX, mofY and mofZ must have at least
                // as many rows and points; a shorter one throws ArgumentOutOfRangeException.
                for (int i = 0; i < obj.moM3D[m].Count; i++)
                {
                    this.Val[m].Add(obj.moM3D[m][i]);
                    this.ValX[m].Add(obj.moM3D[m][i]);
                    this.ValY[m].Add(obj.moM3D[m][i]);
                    this.ValZ[m].Add(obj.moM3D[m][i]);
                    this.X[m].Add(obj.mofX[m][i]);
                    this.Y[m].Add(obj.mofY[m][i]);
                    this.Z[m].Add(obj.mofZ[m][i]);
                }
            }
        }

        /// <summary>
        /// Values are appended to the lists without clearing them, so this expects a freshly built
        /// object. If IsArea is set and no result with this Name exists, the lists stay empty and
        /// AN later returns early.
        /// </summary>
        public void O(A.IApplication prj, EnumPPRes typ)
        {
            var prirobex = A.YB.kru(prj);
            this.TranslationX = prirobex.TranslationX;
            this.TranslationY = prirobex.TranslationY;
            this.DbVersion = prirobex.DbVersion;
            this.IsMetric = prirobex.IsMetric;

            ProjectInfo stored = A.YB.GetProjectInfo(prj);

            this.CalculationTime = stored.LastCalcSaved.Value;
            
            this.ProjectName = prj.Project.ProjectName;
            this.CalcTyp = typ;
                        
            if (IsArea)
            {
                if (prj.PostPro.ResMultiAcMF.ContainsKey(Name))
                {
                    List<CompactMatrix> areaF = new List<CompactMatrix>();
                    List<CompactMatrix> areaFX = new List<CompactMatrix>();
                    List<CompactMatrix> areaFY = new List<CompactMatrix>();
                    List<CompactMatrix> areaFZ = new List<CompactMatrix>();
                    List<CompactMatrix> areaN = new List<CompactMatrix>();
                    List<CompactMatrixD> areaX = new List<CompactMatrixD>();
                    List<CompactMatrixD> areaY = new List<CompactMatrixD>();
                    List<CompactMatrixD> areaZ = new List<CompactMatrixD>();

                    FD_AC_MF multiAc = prj.PostPro.ResMultiAcMF[Name];

                    // Row numbers are taken as 0-based, so rows 0, 1 and 2 give max_row 3; a row
                    // number with no entries still gets an empty inner list. Max throws
                    // InvalidOperationException if Field is empty.
                    int max_row = multiAc.Field.Max(x => x.Row) + 1;
                    int max_col = multiAc.Field.Max(x => x.Column);

                    for (int i = 0; i < max_row; i++)
                    {
                        this.Val.Add(new List<MyComplex>());
                        this.ValX.Add(new List<MyComplex>());
                        this.ValY.Add(new List<MyComplex>());
                        this.ValZ.Add(new List<MyComplex>());
                        this.X.Add(new List<float>());
                        this.Y.Add(new List<float>());
                        this.Z.Add(new List<float>());

                        // Only the total and component lists are ordered by column, which sets the
                        // order of points within a row; coordinates are matched by column number
                        // below, so their order does not matter.
                        areaF = multiAc.Field.Where(x => x.Row == i).OrderBy(x => x.Column).ToList();
                        areaFX = multiAc.FieldX.Where(x => x.Row == i).OrderBy(x => x.Column).ToList();
                        areaFY = multiAc.FieldY.Where(x => x.Row == i).OrderBy(x => x.Column).ToList();
                        areaFZ = multiAc.FieldZ.Where(x => x.Row == i).OrderBy(x => x.Column).ToList();
                        areaN = multiAc.FieldNormal.Where(x => x.Row == i).OrderBy(x => x.Column).ToList();
                        areaX = multiAc.Xcompact.Where(x => x.Row == i).ToList();
                        areaY = multiAc.Ycompact.Where(x => x.Row == i).ToList();
                        areaZ = multiAc.Zcompact.Where(x => x.Row == i).ToList();

                        foreach (var item in areaF)
                        {
                            // Values are stored divided by prj.IN and multiplied by it again in
                            // AN, so the stored field is per unit of that project quantity.
                            // For example, a field of 50 with IN = 1000 is stored as 0.05. Reading
                            // it back into a project where IN = 2000 gives 100.
                            this.Val[i].Add(new MyComplex(item.Value / (System.Numerics.Complex)prj.IN));
                            // Each component and coordinate is looked up by the total's column, so
                            // the seven lists stay paired point by point. Two entries with the
                            // same column in one row make SingleOrDefault throw
                            // InvalidOperationException.
                            this.ValX[i].Add(new MyComplex(areaFX.SingleOrDefault(x => x.Column == item.Column).Value / (System.Numerics.Complex)prj.IN));
                            this.ValY[i].Add(new MyComplex(areaFY.SingleOrDefault(x => x.Column == item.Column).Value / (System.Numerics.Complex)prj.IN));
                            this.ValZ[i].Add(new MyComplex(areaFZ.SingleOrDefault(x => x.Column == item.Column).Value / (System.Numerics.Complex)prj.IN));
                            // Coordinates are narrowed to float, which keeps about seven
                            // significant digits; for example 1234567.89 is stored as 1234567.875.
                            this.X[i].Add((float)areaX.SingleOrDefault(x => x.Column == item.Column).Value);
                            this.Y[i].Add((float)areaY.SingleOrDefault(x => x.Column == item.Column).Value);
                            this.Z[i].Add((float)areaZ.SingleOrDefault(x => x.Column == item.Column).Value);
                        }
                    }
                }
            }
            else
            {
                // Each entry of LC_MF_FDtoTD becomes one row and the point count comes from entry
                // 0. An empty list throws at index 0, and every entry must be at least as long as
                // entry 0.
                int cols_tot = prj.PostPro.LC_MF_FDtoTD[0].FieldArray.GetLength(0);
                int rows_tot = prj.PostPro.LC_MF_FDtoTD.Count();

                // A single coordinate row is kept because only entry 0's coordinates are read; AN
                // gives the same coordinates back to every rebuilt entry.
                this.X.Add(new List<float>());
                this.Y.Add(new List<float>());
                this.Z.Add(new List<float>());

                for (int i = 0; i < rows_tot; i++)
                {
                    this.Val.Add(new List<MyComplex>());
                    this.ValX.Add(new List<MyComplex>());
                    this.ValY.Add(new List<MyComplex>());
                    this.ValZ.Add(new List<MyComplex>());

                    for (int j = 0; j < cols_tot; j++)
                    {
                        // Same division by prj.IN as in the area branch, applied to every point of
                        // every entry.
                        this.Val[i].Add(new MyComplex(prj.PostPro.LC_MF_FDtoTD[i].FieldArray[j] / (System.Numerics.Complex)prj.IN));
                        this.ValX[i].Add(new MyComplex(prj.PostPro.LC_MF_FDtoTD[i].FieldXArray[j] / (System.Numerics.Complex)prj.IN));
                        this.ValY[i].Add(new MyComplex(prj.PostPro.LC_MF_FDtoTD[i].FieldYArray[j] / (System.Numerics.Complex)prj.IN));
                        this.ValZ[i].Add(new MyComplex(prj.PostPro.LC_MF_FDtoTD[i].FieldZArray[j] / (System.Numerics.Complex)prj.IN));
                    }
                }

                for (int j = 0; j < cols_tot; j++)
                {
                    this.X[0].Add((float)prj.PostPro.LC_MF_FDtoTD[0].Xarray[j]);
                    this.Y[0].Add((float)prj.PostPro.LC_MF_FDtoTD[0].Yarray[j]);
                    this.Z[0].Add((float)prj.PostPro.LC_MF_FDtoTD[0].Zarray[j]);
                }
            }
                        
            // Stores the calculation region last; AN reads it back with Get before rebuilding
            // anything.
            this.CalcRegion.Set(prj.Project.ctx, IsArea, CalcTyp);
        }

        /// <summary>
        /// Rebuilds project results from the stored lists and replaces prj.PostPro.FD_AC_MF, or
        /// prj.PostPro.LC_MF_FDtoTD in the line case. The stored lists themselves are not changed.
        /// </summary>
        public void AN(A.IApplication prj)
		{
            ProjectInfo stored = A.YB.GetProjectInfo(prj);
            double currProjTraslX = stored.TranslationX;
            double currProjTraslY = stored.TranslationY;
            // to_add[0] and to_add[1] are subtracted from every stored X and Y and Z is left
            // alone; for example a stored X of 100 with deltaX 20 is rebuilt at 80.
            double[] to_add = A.BVN.O(CalculationTime, this.DbVersion, currProjTraslX, currProjTraslY, this.TranslationX, this.TranslationY);
            double deltaX = to_add[0]; double deltaY = to_add[1];

            // The region is restored before the branch, so it is applied even when the area branch
            // returns early for lack of data.
            this.CalcRegion.Get(prj.Project.ctx, IsArea, CalcTyp);

            int rows_tot;
            int cols_tot;

            if (IsArea)
            {
                // With no data nothing is stored, and an existing result under the same Name is
                // left in place.
                if (this.ValX.Count == 0)
                {
                    return;
                }

                // The column count comes from row 0, so every row must be at least that long: with
                // rows of 5, 5 and 4 points the loop throws at row 2, point 4, and longer rows are
                // cut to 5.
                rows_tot = this.Val.Count();
                cols_tot = this.Val[0].Count();

                // Any stored result with this name is removed first. StoreAcResult is given the
                // name and works on the freshly built FD_AC_MF.
                if (prj.PostPro.ResMultiAcMF.ContainsKey(Name) == true)
                {
                    prj.PostPro.ResMultiAcMF.Remove(Name);
                }

                // AN is called with the row and column counts, then all eight lists are cleared so
                // that they hold only the entries added below.
                prj.PostPro.FD_AC_MF = new FD_AC_MF();
                prj.PostPro.FD_AC_MF.AN(rows_tot, cols_tot);

                prj.PostPro.FD_AC_MF.Field.Clear();
                prj.PostPro.FD_AC_MF.FieldX.Clear();
                prj.PostPro.FD_AC_MF.FieldY.Clear();
                prj.PostPro.FD_AC_MF.FieldZ.Clear();
                prj.PostPro.FD_AC_MF.FieldNormal.Clear();
                prj.PostPro.FD_AC_MF.Xcompact.Clear();
                prj.PostPro.FD_AC_MF.Ycompact.Clear();
                prj.PostPro.FD_AC_MF.Zcompact.Clear();

                for (int i = 0; i < rows_tot; i++)
                {
                    for (int j = 0; j < cols_tot; j++)
                    {
                        // Row and column are list positions, so the rebuilt entries are numbered
                        // from 0 in both directions whatever numbering the captured result had.
                        prj.PostPro.FD_AC_MF.Field.Add(new CompactMatrix(i, j, new Complex(Val[i][j].Real, Val[i][j].Imaginary) * (System.Numerics.Complex)prj.IN));
                        prj.PostPro.FD_AC_MF.FieldX.Add(new CompactMatrix(i, j, new Complex(ValX[i][j].Real, ValX[i][j].Imaginary) * (System.Numerics.Complex)prj.IN));
                        prj.PostPro.FD_AC_MF.FieldY.Add(new CompactMatrix(i, j, new Complex(ValY[i][j].Real, ValY[i][j].Imaginary) * (System.Numerics.Complex)prj.IN));
                        prj.PostPro.FD_AC_MF.FieldZ.Add(new CompactMatrix(i, j, new Complex(ValZ[i][j].Real, ValZ[i][j].Imaginary) * (System.Numerics.Complex)prj.IN));
                        // The float coordinates are widened back to double before the shift; the
                        // precision lost on capture is not recovered.
                        prj.PostPro.FD_AC_MF.Xcompact.Add(new CompactMatrixD(i, j, X[i][j] - deltaX));
                        prj.PostPro.FD_AC_MF.Ycompact.Add(new CompactMatrixD(i, j, Y[i][j] - deltaY));
                        prj.PostPro.FD_AC_MF.Zcompact.Add(new CompactMatrixD(i, j, Z[i][j]));
                    }
                }

                // XN runs only after all lists are filled, and StoreAcResult is called after it.
                prj.PostPro.FD_AC_MF.XN();
                prj.PostPro.StoreAcResult(CalcTyp, Name);
            }
            else
            {
                TDParameter tdPar = null;

                PpvLc rwBulkSample = null;

                int nNewSamples = 0;
                double maxTimeAnalysis = 0.0;

                ValvoZa.Classes.Support.FD_LC_MF fdField;
                // Unlike the area branch there is no empty check, so an empty Val throws at
                // Val[0]. The column count from row 0 again bounds every row.
                rows_tot = this.Val.Count();
                cols_tot = this.Val[0].Count();
                prj.PostPro.LC_MF_FDtoTD = new List<FD_LC_MF>();
                Complex[] tmp_Field = new Complex[cols_tot];
                Complex[] tmp_FieldX = new Complex[cols_tot];
                Complex[] tmp_FieldY = new Complex[cols_tot];
                Complex[] tmp_FieldZ = new Complex[cols_tot];
                double[] tmp_X = new double[cols_tot];
                double[] tmp_Y = new double[cols_tot];
                double[] tmp_Z = new double[cols_tot];

                List<TimeSample> timeSteps = new List<TimeSample>();
                // The project's time samples feed GetNumOfNewSamples, which sets maxTimeAnalysis
                // and nNewSamples through ref.
                timeSteps = prj.Project.ctx.TimeSample.ToList();

                tdPar = A.YB.krw(prj);
                if (prj.Module == XGSLabModule.Substation)
                {
                    Utils.GetNumOfNewSamples(prj, timeSteps, tdPar,
                                             ref maxTimeAnalysis, ref nNewSamples);
                    // The time axis holds nNewSamples evenly spaced points from 0 to
                    // maxTimeAnalysis; for example 0.1 with 11 samples gives a step of 0.01 and
                    // times 0, 0.01 and so on up to 0.1.
                    double delTime = maxTimeAnalysis / (nNewSamples - 1);
                    prj.Time = new double[nNewSamples];
                    for (int j = 0; j <= nNewSamples - 1; j++)
                    {
                        prj.Time[j] = j * delTime;
                    }
                }

                for (int f = 0; f < rows_tot; f++)
                {
                    // The field arrays are allocated again for each row so that every FD_LC_MF
                    // keeps its own values. The coordinate arrays are allocated once and shared,
                    // so all entries point to the same X, Y and Z arrays.
                    tmp_Field = new Complex[cols_tot];
                    tmp_FieldX = new Complex[cols_tot];
                    tmp_FieldY = new Complex[cols_tot];
                    tmp_FieldZ = new Complex[cols_tot];

                    // Only the first row fills the shared coordinate arrays, with the shift from
                    // A.BVN.O applied; the later rows reuse them as they are.
                    if (f == 0)
                    {
                        fdField = new FD_LC_MF();
                        // The frequency set-up is given two fewer than the number of stored points
                        // per row, with the frequency and the MF line time (as MFLineCalcInfos
                        // sets it up; its line parameters and distances likewise).
                        fdField.O(prj.VN, prj.ov, cols_tot - 2);

                        for (int c = 0; c < cols_tot; c++)
                        {
                            tmp_Field[c] = new Complex(Val[f][c].Real, Val[f][c].Imaginary) * (System.Numerics.Complex)prj.IN;
                            tmp_FieldX[c] = new Complex(ValX[f][c].Real, ValX[f][c].Imaginary) * (System.Numerics.Complex)prj.IN;
                            tmp_FieldY[c] = new Complex(ValY[f][c].Real, ValY[f][c].Imaginary) * (System.Numerics.Complex)prj.IN;
                            tmp_FieldZ[c] = new Complex(ValZ[f][c].Real, ValZ[f][c].Imaginary) * (System.Numerics.Complex)prj.IN;
                            tmp_X[c] = X[0][c] - deltaX;
                            tmp_Y[c] = Y[0][c] - deltaY;
                            tmp_Z[c] = Z[0][c];
                        }

                        fdField.FieldArray = tmp_Field;
                        fdField.FieldXArray = tmp_FieldX;
                        fdField.FieldYArray = tmp_FieldY;
                        fdField.FieldZArray = tmp_FieldZ;
                        fdField.Xarray = tmp_X;
                        fdField.Yarray = tmp_Y;
                        fdField.Zarray = tmp_Z;

                        // The sample from A.YB.kse is fetched again for each row and passed, with
                        // MAG_PHASE, to GetDistanceFromXYZ before the entry is added to the list.
                        rwBulkSample = A.YB.kse(prj);

                        fdField.GetDistanceFromXYZ(rwBulkSample, EnumCSVResults.MAG_PHASE);
                        prj.PostPro.LC_MF_FDtoTD.Add(fdField);
                    }
                    else
                    {
                        fdField = new FD_LC_MF();
                        fdField.O(prj.VN, prj.ov, cols_tot - 2);

                        for (int c = 0; c < cols_tot; c++)
                        {
                            tmp_Field[c] = new Complex(Val[f][c].Real, Val[f][c].Imaginary) * (System.Numerics.Complex)prj.IN;
                            tmp_FieldX[c] = new Complex(ValX[f][c].Real, ValX[f][c].Imaginary) * (System.Numerics.Complex)prj.IN;
                            tmp_FieldY[c] = new Complex(ValY[f][c].Real, ValY[f][c].Imaginary) * (System.Numerics.Complex)prj.IN;
                            tmp_FieldZ[c] = new Complex(ValZ[f][c].Real, ValZ[f][c].Imaginary) * (System.Numerics.Complex)prj.IN;
                        }

                        fdField.FieldArray = tmp_Field;
                        fdField.FieldXArray = tmp_FieldX;
                        fdField.FieldYArray = tmp_FieldY;
                        fdField.FieldZArray = tmp_FieldZ;
                        fdField.Xarray = tmp_X;
                        fdField.Yarray = tmp_Y;
                        fdField.Zarray = tmp_Z;

                        rwBulkSample = A.YB.kse(prj);

                        fdField.GetDistanceFromXYZ(rwBulkSample, EnumCSVResults.MAG_PHASE);
                        prj.PostPro.LC_MF_FDtoTD.Add(fdField);
                    }
                }

                // The first rebuilt entry also becomes the current FD_LC_MF.
                prj.PostPro.FD_LC_MF = prj.PostPro.LC_MF_FDtoTD[0];

                // The plot list is reset to empty, so nothing left from an earlier result remains
                // in it.
                prj.FdFieldToBePlotted = new List<double[,]>();

                // The zone is built from the region that Get restored above, with a start of 0.0
                // and the region's length and step. Only the Substation module passes it on, to
                // the time-domain conversion.
                PreProZoneWindow zone = new PreProZoneWindow(CalcRegion.X, CalcRegion.Y, CalcRegion.Z, CalcRegion.Alfa,
                                                             0.0, CalcRegion.Lenght, CalcRegion.StepL, 1, "", Complex.Zero, false, false, false);

                if (prj.Module == XGSLabModule.Substation)
                {
                    TimeStepsFromFreqDomain.FromFDtoTDVectorResults(prj, zone);
                }
            }
	    }

        public void ApplyScaleAndGeoref()
        {
        }

        public void RemoveScaleAndGeoref(double currProjTraslX = 0.0, double currProjTraslY = 0.0)
        {
        }
    }
}
