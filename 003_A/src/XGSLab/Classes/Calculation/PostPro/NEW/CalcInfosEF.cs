/*
 * Moves electric-field post-processing results between the live application state and a
 * serializable object of row-by-column lists (Val, ValX, ValY, ValZ for field values and X, Y, Z
 * for coordinates), plus region data and air-interface values. Set fills the lists from an
 * existing EFAreaCalcInfos, O captures them from xc.PostPro, and AN rebuilds xc.PostPro from the
 * lists. In area mode each row is one row of the result grid, with one column per point. In line
 * mode each row is one entry of LC_EF_FDtoTD, and only one coordinate row is kept. Set and O only
 * append, so they are meant for a fresh instance, and AN reverses O's scaling by xc.IN.
 */
using A;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using System.Xml.Serialization;
using PRIROBEXLibrary.Classes.Matrix;
using XGSLabData;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;
using CalcRegionLine = XGSLab.Classes.Calculation.ClsLineGeometry;

namespace XGSLab.Classes.Calculation.PostPro.NEW
{
    // Note: generato direttamente da un documento di schema XML.
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlInclude(typeof(ExportVector))]
    public class CalcInfosEF : ExportVector, MTN, IExport, CalcInfosBase
    {
        #region Properties
        /// <summary>
        /// Key used to find area results in xc.PostPro.ResMultiAcEF, both when capturing in O and
        /// when replacing in AN.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Chooses the path in O and AN: true reads and writes the ResMultiAcEF and FD_AC_EF grid,
        /// false the LC_EF_FDtoTD list; it defaults to true for a parameterless construction.
        /// </summary>
        public bool IsArea { get; set; } = true;
        public string Description { get; set; } = "";
        public DateTime CalculationTime { get; set; }
        public EnumPPRes CalcTyp { get; set; }
        public bool IsMetric { get; set; } = true;
        /// <summary>
        /// Stays -1 until Set or O fills it; AN passes it with CalculationTime to BVN.O.
        /// </summary>
        public int DbVersion { get; set; } = -1;
        public string ProjectName { get; set; }
        /// <summary>
        /// Translation recorded at capture time; AN compares it with the project's current
        /// translation through BVN.O to derive the offset subtracted from X and Y.
        /// </summary>
        public double TranslationX { get; set; }
        public double TranslationY { get; set; }

        /// <summary>
        /// Created up front so the constructor can assign its Name and Set, O and AN can use it
        /// directly.
        /// </summary>
        public CalcRegionEx CalcRegion { get; set; } = new CalcRegionEx();
        /// <summary>
        /// O stores these values divided by xc.IN and AN multiplies them back, while Set copies
        /// them unchanged.
        /// </summary>
        public List<MyComplex> ZInterfaceAirMod { get; set; } = new List<MyComplex>();
        public List<MyComplex> ZInterfaceAir { get; set; } = new List<MyComplex>();
        #endregion
        #region Constructors
        /// <summary>
        /// Parameterless constructor needed by XmlSerializer when reading the object back.
        /// </summary>
        public CalcInfosEF()
        {
        }

        public CalcInfosEF(string n, bool isA)
        {
            // A null name becomes empty, so Name and CalcRegion.Name are never null after this
            // constructor.
            Name = n ?? "";
            IsArea = isA;
            CalcRegion.Name = Name;
        }
        #endregion
        #region Set and Get Methods
        /// <summary>
        /// new Method of Set: new with CalcParameters
        /// </summary>
        public void Set(EFAreaCalcInfos cpAc)
        {
            // Copies stored values as they are, with no xc.IN scaling, and appends to the lists
            // without clearing them.
            CalculationTime = cpAc.CalculationTime;
            CalcTyp = cpAc.CalcTyp;
            ProjectName = cpAc.ProjectName;
            Description = cpAc.Description;
            TranslationX = cpAc.TranslationX;
            TranslationY = cpAc.TranslationY;
            IsMetric = cpAc.IsMetric;
            DbVersion = cpAc.DbVersion;
            CalcRegion.SetFrom(cpAc.StoredInfos);
            // X, Y, Z and Val for 3D graph
            for (var i = 0; i < cpAc.moE3D.Count; i++)
            {
                // A new row is added to Val and the other lists for every row of moE3D before the
                // loop appends to it.
                Val.Add(new List<MyComplex>());
                ValX.Add(new List<MyComplex>());
                ValY.Add(new List<MyComplex>());
                ValZ.Add(new List<MyComplex>());
                X.Add(new List<float>());
                Y.Add(new List<float>());
                Z.Add(new List<float>());
                // mofX, mofY and mofZ are indexed with the same i and j as moE3D, so each must
                // have at least the shape of moE3D; for example, 2 rows of 3 values give 2-by-3
                // lists everywhere.
                for (var j = 0; j < cpAc.moE3D[i].Count; j++)
                {
                    Val[i].Add(cpAc.moE3D[i][j]);
                    ValX[i].Add(cpAc.moE3D[i][j]);
                    ValY[i].Add(cpAc.moE3D[i][j]);
                    ValZ[i].Add(cpAc.moE3D[i][j]);
                    X[i].Add(cpAc.mofX[i][j]);
                    Y[i].Add(cpAc.mofY[i][j]);
                    Z[i].Add(cpAc.mofZ[i][j]);
                }
            }

            // Interface values are appended in source order after the grid.
            cpAc.moE3D_zInterfaceAirMod.ForEach(x => ZInterfaceAirMod.Add(x));
            cpAc.moE3D_zInterfaceAir.ForEach(x => ZInterfaceAir.Add(x));
        }
        /// <summary>
        /// new Method of SetData: 3D Calculation
        /// </summary>
        public void O(IApplication xc, EnumPPRes typ)
        {
            // Common data
            var TP = YB.kru(xc);
            // Common data comes first and is set for both paths, including when no result exists
            // under Name.
            TranslationX = TP.TranslationX;
            TranslationY = TP.TranslationY;
            DbVersion = TP.DbVersion;
            IsMetric = TP.IsMetric;
            var pDb = YB.GetProjectInfo(xc);
            // LastCalcSaved is read through .Value, so it must hold a value or this line throws.
            CalculationTime = pDb.LastCalcSaved.Value;
            ProjectName = xc.Project.ProjectName;
            CalcTyp = typ;
            if (IsArea)
            {
                // With no result under Name the lists stay empty; AN later returns early for such
                // an object.
                if (xc.PostPro.ResMultiAcEF.ContainsKey(Name))
                {
                    var freqAC = new List<CompactMatrix>();
                    var FVX_3D_AC = new List<CompactMatrix>();
                    var FVY_3D_AC = new List<CompactMatrix>();
                    var FVZ_3D_AC = new List<CompactMatrix>();
                    var Xcompact_tmp = new List<CompactMatrixD>();
                    var Ycompact_tmp = new List<CompactMatrixD>();
                    var Zcompact_tmp = new List<CompactMatrixD>();
                    var ResMultiAC = xc.PostPro.ResMultiAcEF[Name];
                    // Row count is the highest Row index plus one, so a missing row still gets
                    // empty lists; for example, rows 0 and 2 give maxRow 3 with row 1 empty. Max
                    // throws if Field is empty.
                    var maxRow = ResMultiAC.Field.Max(x => x.Row) + 1;
                    for (var row = 0; row < maxRow; row++)
                    {
                        Val.Add(new List<MyComplex>());
                        ValX.Add(new List<MyComplex>());
                        ValY.Add(new List<MyComplex>());
                        ValZ.Add(new List<MyComplex>());
                        X.Add(new List<float>());
                        Y.Add(new List<float>());
                        Z.Add(new List<float>());

                        // Sorting by Column makes a value's position in the row list equal to its
                        // column order.
                        freqAC = ResMultiAC.Field.Where(x => x.Row == row)
                            .OrderBy(x => x.Column).ToList();
                        FVX_3D_AC = ResMultiAC.FieldX.Where(x => x.Row == row)
                            .OrderBy(x => x.Column).ToList();
                        FVY_3D_AC = ResMultiAC.FieldY.Where(x => x.Row == row)
                            .OrderBy(x => x.Column).ToList();
                        FVZ_3D_AC = ResMultiAC.FieldZ.Where(x => x.Row == row)
                            .OrderBy(x => x.Column).ToList();
                        // Coordinates are not sorted because they are matched by Column in the
                        // loop below.
                        Xcompact_tmp = ResMultiAC.Xcompact.Where(x => x.Row == row).ToList();
                        Ycompact_tmp = ResMultiAC.Ycompact.Where(x => x.Row == row).ToList();
                        Zcompact_tmp = ResMultiAC.Zcompact.Where(x => x.Row == row).ToList();
                        // Field decides which columns exist; components and coordinates are looked
                        // up by the same Column, and SingleOrDefault throws if a row holds that
                        // Column twice.
                        foreach (var t in freqAC)
                        {
                            // Field values are divided by xc.IN here; AN multiplies by it again to
                            // restore them.
                            Val[row].Add(new MyComplex(t.Value / xc.IN));
                            ValX[row].Add(new MyComplex(FVX_3D_AC.SingleOrDefault(x => x.Column == t.Column).Value / xc.IN));
                            ValY[row].Add(new MyComplex(FVY_3D_AC.SingleOrDefault(x => x.Column == t.Column).Value / xc.IN));
                            ValZ[row].Add(new MyComplex(FVZ_3D_AC.SingleOrDefault(x => x.Column == t.Column).Value / xc.IN));
                            // Coordinates are narrowed to float for storage.
                            X[row].Add((float)Xcompact_tmp.SingleOrDefault(x => x.Column == t.Column).Value);
                            Y[row].Add((float)Ycompact_tmp.SingleOrDefault(x => x.Column == t.Column).Value);
                            Z[row].Add((float)Zcompact_tmp.SingleOrDefault(x => x.Column == t.Column).Value);
                        }
                    }

                    // Z Interface
                    ResMultiAC.lE3d_zInterfaceAirMod.ForEach(
                        x => ZInterfaceAirMod.Add(new MyComplex(x).Scale(1 / xc.IN)));
                    ResMultiAC.lE3d_zInterfaceAir.ForEach(
                        x => ZInterfaceAir.Add(new MyComplex(x).Scale(1 / xc.IN)));
                }
            }
            else
            {
                // Row length comes from the first element's FieldArray and row count from the
                // number of elements, so LC_EF_FDtoTD needs at least one element and every
                // FieldArray at least that length.
                var tempNumBpP = (xc.PostPro.LC_EF_FDtoTD[0].FieldArray).GetLength(0);
                var tempNumPts = xc.PostPro.LC_EF_FDtoTD.Count();
                // Only one coordinate row is created, filled below from element 0 and shared by
                // all rows on restore.
                X.Add(new List<float>());
                Y.Add(new List<float>());
                Z.Add(new List<float>());
                for (var p = 0; p < tempNumPts; p++)
                {
                    Val.Add(new List<MyComplex>());
                    ValX.Add(new List<MyComplex>());
                    ValY.Add(new List<MyComplex>());
                    ValZ.Add(new List<MyComplex>());
                    for (var b = 0; b < tempNumBpP; b++)
                    {
                        Val[p].Add
                            (new MyComplex(xc.PostPro.LC_EF_FDtoTD[p].FieldArray[b] / xc.IN));
                        ValX[p].Add
                            (new MyComplex(xc.PostPro.LC_EF_FDtoTD[p].FieldXArray[b] / xc.IN));
                        ValY[p].Add
                            (new MyComplex(xc.PostPro.LC_EF_FDtoTD[p].FieldYArray[b] / xc.IN));
                        ValZ[p].Add
                            (new MyComplex(xc.PostPro.LC_EF_FDtoTD[p].FieldZArray[b] / xc.IN));
                    }
                }

                for (var b = 0; b < tempNumBpP; b++)
                {
                    X[0].Add((float)xc.PostPro.LC_EF_FDtoTD[0].Xarray[b]);
                    Y[0].Add((float)xc.PostPro.LC_EF_FDtoTD[0].Yarray[b]);
                    Z[0].Add((float)xc.PostPro.LC_EF_FDtoTD[0].Zarray[b]);
                }
            }

            // The region is stored after the field data, from the project context and the chosen
            // area flag and type.
            CalcRegion.Set(xc.Project.ctx, IsArea, CalcTyp);
        }
        /// <summary>
        /// new Method of Get: new with CalcParameters
        /// </summary>
        public void AN(IApplication xc)
        {
            // Original Scale
            var pDb = YB.GetProjectInfo(xc);
            // AN works in reverse of O, using the project's current translation against the one
            // stored here.
            double cPTranslX = pDb.TranslationX;
            double cPTranslY = pDb.TranslationY;
            // The first two elements of the returned array are subtracted from X and Y below; Z is
            // never offset.
            var translOrigin = BVN.O(CalculationTime, DbVersion, cPTranslX, cPTranslY, TranslationX, TranslationY);
            var xNew = translOrigin[0];
            var yNew = translOrigin[1];
            // The region is restored before the empty check, so it is set even when no field rows
            // exist.
            CalcRegion.Get(xc.Project.ctx, IsArea, CalcTyp);
            if (IsArea)
            {
                int rows;
                int cols;
                if (ValX.Count == 0)
                    return;
                rows = Val.Count();
                // Column count comes from the first row; any shorter row would fail on indexing in
                // the loop below.
                cols = Val[0].Count();
                // An old result under Name is removed first, and AddResult registers the rebuilt
                // one at the end.
                if (xc.PostPro.ResMultiAcEF.ContainsKey(Name))
                    xc.PostPro.ResMultiAcEF.Remove(Name);

                // A fresh FD_AC_EF replaces the previous one; AN is called on it before its lists
                // are cleared and refilled.
                xc.PostPro.FD_AC_EF = new FD_AC_EF();
                xc.PostPro.FD_AC_EF.AN(rows, cols, 0, 0);
                xc.PostPro.FD_AC_EF.Field.Clear();
                xc.PostPro.FD_AC_EF.FieldX.Clear();
                xc.PostPro.FD_AC_EF.FieldY.Clear();
                xc.PostPro.FD_AC_EF.FieldZ.Clear();
                xc.PostPro.FD_AC_EF.FieldNormal.Clear();
                xc.PostPro.FD_AC_EF.lE3d_zInterfaceAirMod.Clear();
                xc.PostPro.FD_AC_EF.lE3d_zInterfaceAir.Clear();
                xc.PostPro.FD_AC_EF.Xcompact.Clear();
                xc.PostPro.FD_AC_EF.Ycompact.Clear();
                xc.PostPro.FD_AC_EF.Zcompact.Clear();

                // Multiplying by xc.IN undoes the division done in O.
                ZInterfaceAirMod.ForEach(x => xc.PostPro.FD_AC_EF.lE3d_zInterfaceAirMod.Add(x.ToComplex() * xc.IN));
                ZInterfaceAir.ForEach(x => xc.PostPro.FD_AC_EF.lE3d_zInterfaceAir.Add(x.ToComplex() * xc.IN));

                // NN runs after the interface lists are filled and before the cells; FN runs after
                // all cells, and this order is kept.
                xc.PostPro.FD_AC_EF.NN();
                for (var row = 0; row < rows; row++)
                {
                    for (var col = 0; col < cols; col++)
                    {
                        xc.PostPro.FD_AC_EF.Field.Add(new CompactMatrix(row, col,
                            new Complex(Val[row][col].Real, Val[row][col].Imaginary) * xc.IN));
                        xc.PostPro.FD_AC_EF.FieldX.Add(new CompactMatrix(row, col,
                            new Complex(ValX[row][col].Real, ValX[row][col].Imaginary) * xc.IN));
                        xc.PostPro.FD_AC_EF.FieldY.Add(new CompactMatrix(row, col,
                            new Complex(ValY[row][col].Real, ValY[row][col].Imaginary) * xc.IN));
                        xc.PostPro.FD_AC_EF.FieldZ.Add(new CompactMatrix(row, col,
                            new Complex(ValZ[row][col].Real, ValZ[row][col].Imaginary) * xc.IN));
                        // X and Y are shifted by the offset; for example, X 105 with xNew 100
                        // stores 5.
                        xc.PostPro.FD_AC_EF.Xcompact.Add(new CompactMatrixD(row, col, X[row][col] - xNew));
                        xc.PostPro.FD_AC_EF.Ycompact.Add(new CompactMatrixD(row, col, Y[row][col] - yNew));
                        xc.PostPro.FD_AC_EF.Zcompact.Add(new CompactMatrixD(row, col, Z[row][col]));
                    }
                }

                xc.PostPro.FD_AC_EF.FN();

                xc.PostPro.AddResult(CalcTyp, Name);
            }
            else
            {
                TDParameter PPI = null;
                int tnmsmpl = 0;
                double datastarttime = 0, datadeltatime;
                // Val[0] is read with no empty check here, so the line path needs at least one
                // captured row.
                int rows = Val.Count(), cols = Val[0].Count();
                xc.PostPro.LC_EF_FDtoTD = new List<FD_LC_EF>();
                var newFieldArray_f = new Complex[cols];
                var newFieldXArray_f = new Complex[cols];
                var newFieldYArray_f = new Complex[cols];
                var newFieldZArray_f = new Complex[cols];
                var newXarray_d = new double[cols];
                var newYarray_d = new double[cols];
                var newZarray_d = new double[cols];
                var CES = new List<TimeSample>();
                PPI = YB.krw(xc);
                CES = xc.Project.ctx.TimeSample.ToList();
                if (xc.Module == XGSLabModule.Filter_EF_3D)
                {
                    PostProHelper.GetTimeData(xc, CES, PPI, ref datastarttime, ref tnmsmpl);
                    datadeltatime = datastarttime / (tnmsmpl - 1);
                    xc.TimeAxis = new double[tnmsmpl];
                    for (int i = 0; i <= tnmsmpl - 1; i++)
                    {
                        xc.TimeAxis[i] = i * datadeltatime;
                    }
                }

                for (var row = 0; row < rows; row++)
                {
                    // New field arrays are made for each row because each FD_LC_EF holds a
                    // reference to the arrays assigned to it; reusing them would make rows share
                    // values.
                    newFieldArray_f = new Complex[cols];
                    newFieldXArray_f = new Complex[cols];
                    newFieldYArray_f = new Complex[cols];
                    newFieldZArray_f = new Complex[cols];
                    // Only row 0 fills the coordinate arrays from X[0], Y[0], Z[0]; later rows
                    // assign the same arrays, so every element shares one set of coordinates.
                    if (row == 0)
                    {
                        FD_LC_EF RIS_EF_FDtoTD = new FD_LC_EF();
                        // Each element is prepared with xc.VN, xc.ow and cols minus 2 before its
                        // arrays are assigned.
                        RIS_EF_FDtoTD.O(xc.VN, xc.ow, cols - 2);
                        for (int p = 0; p < cols; p++)
                        {
                            newFieldArray_f[p] = new Complex(Val[row][p].Real, Val[row][p].Imaginary) * xc.IN;
                            newFieldXArray_f[p] = new Complex(ValX[row][p].Real, ValX[row][p].Imaginary) * xc.IN;
                            newFieldYArray_f[p] = new Complex(ValY[row][p].Real, ValY[row][p].Imaginary) * xc.IN;
                            newFieldZArray_f[p] = new Complex(ValZ[row][p].Real, ValZ[row][p].Imaginary) * xc.IN;
                            newXarray_d[p] = X[0][p] - xNew;
                            newYarray_d[p] = Y[0][p] - yNew;
                            newZarray_d[p] = Z[0][p];
                        }

                        RIS_EF_FDtoTD.FieldArray = newFieldArray_f;
                        RIS_EF_FDtoTD.FieldXArray = newFieldXArray_f;
                        RIS_EF_FDtoTD.FieldYArray = newFieldYArray_f;
                        RIS_EF_FDtoTD.FieldZArray = newFieldZArray_f;
                        RIS_EF_FDtoTD.Xarray = newXarray_d;
                        RIS_EF_FDtoTD.Yarray = newYarray_d;
                        RIS_EF_FDtoTD.Zarray = newZarray_d;
                        // Distances are computed per element after its arrays are set, using the
                        // Electric_Field_3D result kind.
                        PpvLc ctTms = YB.kse(xc);
                        RIS_EF_FDtoTD.GetDistanceFromXYZ(ctTms, EnumCSVResults.Electric_Field_3D);
                        xc.PostPro.LC_EF_FDtoTD.Add(RIS_EF_FDtoTD);
                    }
                    else
                    {
                        // Same as row 0, except that the coordinate arrays filled on row 0 are
                        // reused unchanged.
                        FD_LC_EF RIS_EF_FDtoTD = new FD_LC_EF();
                        RIS_EF_FDtoTD.O(xc.VN, xc.ow, cols - 2);
                        for (int p = 0; p < cols; p++)
                        {
                            newFieldArray_f[p] =
                                new Complex(Val[row][p].Real, Val[row][p].Imaginary) * xc.IN;
                            newFieldXArray_f[p] =
                                new Complex(ValX[row][p].Real, ValX[row][p].Imaginary) * xc.IN;
                            newFieldYArray_f[p] =
                                new Complex(ValY[row][p].Real, ValY[row][p].Imaginary) * xc.IN;
                            newFieldZArray_f[p] =
                                new Complex(ValZ[row][p].Real, ValZ[row][p].Imaginary) * xc.IN;
                        }

                        RIS_EF_FDtoTD.FieldArray = newFieldArray_f;
                        RIS_EF_FDtoTD.FieldXArray = newFieldXArray_f;
                        RIS_EF_FDtoTD.FieldYArray = newFieldYArray_f;
                        RIS_EF_FDtoTD.FieldZArray = newFieldZArray_f;
                        RIS_EF_FDtoTD.Xarray = newXarray_d;
                        RIS_EF_FDtoTD.Yarray = newYarray_d;
                        RIS_EF_FDtoTD.Zarray = newZarray_d;
                        PpvLc ctTms = YB.kse(xc);
                        RIS_EF_FDtoTD.GetDistanceFromXYZ(ctTms, EnumCSVResults.Electric_Field_3D);
                        xc.PostPro.LC_EF_FDtoTD.Add(RIS_EF_FDtoTD);
                    }
                }

                // The first rebuilt element also becomes xc.PostPro.FD_LC_EF.
                xc.PostPro.FD_LC_EF = xc.PostPro.LC_EF_FDtoTD[0];

                // ResultMatrices is reset to an empty list before the Filter_EF_3D step below.
                xc.ResultMatrices = new List<double[,]>();
                // A line geometry is built from CalcRegion's position, Alfa, Lenght and StepL with
                // the other arguments fixed, and it is passed on only for Filter_EF_3D.
                var R_T = new CalcRegionLine(CalcRegion.X, CalcRegion.Y, CalcRegion.Z, CalcRegion.Alfa, 0, CalcRegion.Lenght,
                    CalcRegion.StepL, 1, "", new Complex(), false, false, false);
                if (xc.Module == XGSLabModule.Filter_EF_3D)
                    RISmanager.EA_OI_EF(xc, R_T);
            }
        }

        /// <summary>
        /// Empty body: calling it changes nothing.
        /// </summary>
        public void ApplyScaleAndGeoref()
        {
        }

        /// <summary>
        /// Empty body: the translation arguments are accepted but unused.
        /// </summary>
        public void RemoveScaleAndGeoref(double currProjTraslX = 0, double currProjTraslY = 0)
        {
        }
        #endregion

    }
}
