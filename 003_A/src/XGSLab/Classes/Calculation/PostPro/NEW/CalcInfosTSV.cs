/*
 * Captures a TSV result from the application's post-processing state into plain serializable lists
 * and later rebuilds that state from them. O copies the saved translation, database version,
 * metric flag and calculation time, then fills the Val, X, Y, Z and IdZone grids. For an area it
 * reads the entry stored under Name in ResMultiAcTSV, one list per grid row. For a line it writes
 * one row per time sample, with coordinates stored once, and field values are divided by IN. AN
 * reverses this: it shifts coordinates by a computed offset, multiplies values back by IN and
 * rebuilds FD_AC_TSV or LC_TSV_FDtoTD. O must run on the same instance before AN, because AN
 * relies on Name, IsArea, CalculationTime, DbVersion and the saved translation.
 */
using A;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using XGSLabData.db;
using XGSLabGlobals;
using V = PRIROBEXLibrary.Classes.Matrix;
using X = ValvoZa.Classes.Support;
using PRIROBEXLibrary.Classes.Matrix;
using ValvoZa.Classes.Support;

namespace XGSLab.Classes.Calculation.PostPro.NEW
{
    /// <summary>
    /// Serializable, so the captured grids can be persisted; the default constructor leaves Name
    /// unset and IsArea true.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public class CalcInfosTSV : ExportScalar, A.MTN, XGSLabData.db.IExport, CalcInfosBase
    {
        /// <summary>
        /// Selects the branch taken in both O and AN: true reads and rebuilds an area grid, false a
        /// line with one row per time sample.
        /// </summary>
        public bool IsArea { get; set; } = true;

        public bool Exists { get; set; } = true;

        public string Description { get; set; } = "";

        public bool IsMetric { get; set; } = true;

        /// <summary>
        /// Stays -1 until O copies the database version; AN passes it, with CalculationTime, to
        /// BVN.O when computing the coordinate shift.
        /// </summary>
        public int DbVersion { get; set; } = -1;

        public CalcRegionEx CalcRegion { get; set; } = new CalcRegionEx();

        /// <summary>
        /// For an area, row i column j matches Val[i][j]; for a line only row 0 is filled, one
        /// entry per point.
        /// </summary>
        public List<List<int>> IdZone { get; set; } = new List<List<int>>();

        /// <summary>
        /// Filled only for line results, one row per time sample with one value per point; an area
        /// capture leaves it empty.
        /// </summary>
        public List<List<MyComplex>> Uss { get; set; } = new List<List<MyComplex>>();

        /// <summary>
        /// Default construct
        /// </summary>
        public CalcInfosTSV()
        {

        }

        /// <summary>
        /// Parametrizable constructor
        /// </summary>
        /// <param name="inputName"></param>
        /// <param name="inputIsArea"></param>
        public CalcInfosTSV(string inputName, bool inputIsArea)
        {
            // A null name is stored as an empty string; the name is also the key for the area
            // result lookup and is copied to CalcRegion.
            Name = inputName ?? "";
            IsArea = inputIsArea;
            CalcRegion.Name = Name;
        }

        /// <summary>
        /// Nome della calcolo
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Salvataggio del tempo di calcolo
        /// </summary>
        public DateTime CalculationTime { get; set; }

        /// <summary>
        /// Tipo di risultato (EnumPPRes)
        /// </summary>
        public XGSLabGlobals.Enums.EnumPPRes CalcTyp { get; set; }

        /// <summary>
        /// Nome del progetto
        /// </summary>
        public String ProjectName { get; set; }

        /// <summary>
        /// Traslazione X dell'area di progetto
        /// </summary>
        public double TranslationX { get; set; }

        /// <summary>
        /// Traslazione Y dell'area di progetto     
        /// </summary>
        public double TranslationY { get; set; }


        /// <summary>
        /// Riempie i campi di CalcInfosTSV a partire dei risultati salvati dopo un calcolo
        /// ed in funzione del tipo di regione (area o linea)
        /// </summary>
        /// <param name="igCtx"></param>
        /// <param name="resType"></param>
        public void O(IApplication igCtx, XGSLabGlobals.Enums.EnumPPRes resType)
        {
            //salvataggi di traslazione e versione database
            XmlExportParams vfxInfo = A.YB.kru(igCtx);
            TranslationX = vfxInfo.TranslationX;
            TranslationY = vfxInfo.TranslationY;
            DbVersion = vfxInfo.DbVersion;
            IsMetric = vfxInfo.IsMetric;

            ProjectInfo projInfo = A.YB.GetProjectInfo(igCtx);
            // The saved calculation time is later used by AN to work out how far stored
            // coordinates must be shifted.
            CalculationTime = projInfo.LastCalcSaved.Value;
            CalcTyp = resType;
            ProjectName = igCtx.Project.ProjectName;

            // salvataggio dei risultati in CalcInfosTSV        
            if (IsArea)
            {
                // If no area result is stored under Name the grids stay empty, CalcRegion is still
                // set below, and AN later returns early.
                if (igCtx.PostPro.ResMultiAcTSV.ContainsKey(Name))
                {
                    FD_AC_TSV f = igCtx.PostPro.ResMultiAcTSV[Name];
                    List<CompactMatrix> lval = new List<CompactMatrix>();
                    List<CompactMatrixD> lXcmp = new List<CompactMatrixD>();
                    List<CompactMatrixD> lYcmp = new List<CompactMatrixD>();
                    List<CompactMatrixD> lZcmp = new List<CompactMatrixD>();
                    List<CompactMatrixD> lIdzn = new List<CompactMatrixD>();

                    // The row count is the highest row index plus one, e.g. cells in rows 0 to 4
                    // give 5 rows; a row with no cells becomes an empty list.
                    int maxtmpi = f.Field.Max(x => x.Row) + 1; //valido per Pow_As_Tiles (multi__tmpi_) cioè f.Field.Rows = tmpi
                    int maxtmpj = f.Field.Max(x => x.Column);//f.Field.Columns che sarebbe >=0

                    for (int i = 0; i < maxtmpi; i++)
                    {
                        Val.Add(new List<MyComplex>()); //tmpi righe
                        X.Add(new List<float>()); //tmpi righe
                        Y.Add(new List<float>()); //tmpi righe 
                        Z.Add(new List<float>()); //tmpi righe 
                        IdZone.Add(new List<int>()); //tmpi righe
                        // Cells are sorted by column, so the position in each row list becomes the
                        // j index AN uses; a missing column shifts later entries left.
                        lval = f.Field.Where(x => x.Row == i).OrderBy(x => x.Column).ToList();
                        lXcmp = f.Xcompact.Where(x => x.Row == i).ToList();
                        lYcmp = f.Ycompact.Where(x => x.Row == i).ToList();
                        lZcmp = f.Zcompact.Where(x => x.Row == i).ToList();
                        lIdzn = f.lIdZone.Where(x => x.Row == i).ToList();

                        foreach (CompactMatrix cell in lval)
                        {
                            // Stored as field divided by IN and multiplied back in AN, e.g. a cell
                            // of 10+5i with IN 2 is kept as 5+2.5i.
                            Val[i].Add( new MyComplex(cell.Value / (Complex)igCtx.IN));
                            // The coordinate is matched by column within the row; SingleOrDefault
                            // throws if two entries in the row share that column.
                            X[i].Add((float)lXcmp.SingleOrDefault(x => x.Column == cell.Column).Value);
                            Y[i].Add((float)lYcmp.SingleOrDefault(x => x.Column == cell.Column).Value);
                            Z[i].Add((float)lZcmp.SingleOrDefault(x => x.Column == cell.Column).Value);
                            IdZone[i].Add((int)lIdzn.SingleOrDefault(x => x.Column == cell.Column).Value);
                        }
                    }
                }

            }
            else //LC
            {

                // The point count comes from the first sample, so an empty LC_TSV_FDtoTD list
                // makes this index throw ArgumentOutOfRangeException.
                int cntz = igCtx.PostPro.LC_TSV_FDtoTD[0].FieldArray.GetLength(0);
                int cntsmp = igCtx.PostPro.LC_TSV_FDtoTD.Count();

                X.Add(new List<float>());
                Y.Add(new List<float>());
                Z.Add(new List<float>());
                IdZone.Add(new List<int>());

                // Each time sample becomes one row of Val and Uss, e.g. 3 samples of 50 points
                // give two 3 by 50 grids.
                for (int k = 0; k < cntsmp; k++) //solo un punto X,Y,Z,idzone per tutti i tempi
                {
                    Val.Add(new List<MyComplex>());
                    Uss.Add(new List<MyComplex>());
                    for (int w = 0; w < cntz; w++)
                    {
                        Val[k].Add(new MyComplex(igCtx.PostPro.LC_TSV_FDtoTD[k].FieldArray[w] / (Complex)igCtx.IN));
                        Uss[k].Add( new MyComplex(igCtx.PostPro.LC_TSV_FDtoTD[k].Uss[w]));
                    }
                }

                // Coordinates and zones are taken from sample 0 only and kept in the single row 0.
                for (int h = 0; h < cntz; h++)
                {
                    X[0].Add((float)igCtx.PostPro.LC_TSV_FDtoTD[0].Xarray[h]);
                    Y[0].Add((float)igCtx.PostPro.LC_TSV_FDtoTD[0].Yarray[h]);
                    Z[0].Add((float)igCtx.PostPro.LC_TSV_FDtoTD[0].Zarray[h]);
                    IdZone[0].Add(igCtx.PostPro.LC_TSV_FDtoTD[0].IdZone[h]);
                }
            }

            // Records the region for this calculation; AN calls Get with the same IsArea and
            // CalcTyp to reload it.
            CalcRegion.Set(igCtx.Project.ctx, IsArea, CalcTyp);


        }//end O

        /// <summary>
        /// Apply calculation regions (Shifts X,Y values) of that calculation before to save data
        /// </summary>
        /// <param name="projCtx">Project context</param>
        public void AN(IApplication projCtx)
        {
            try
            {
                // Load tmp variables
                string localTmpState = "";


                // The current project translation and the one saved by O, together with
                // calculation time and database version, go to BVN.O; entries 0 and 1 of its
                // result are subtracted from every X and Y below.
                ProjectInfo projInfo = A.YB.GetProjectInfo(projCtx);
                double translX = projInfo.TranslationX;
                double translY = projInfo.TranslationY;
                double[] translResult = A.BVN.O(CalculationTime, DbVersion, translX,
                    translY, TranslationX, TranslationY);
                double translDx = translResult[0];
                double translDy = translResult[1];

                CalcRegion.Get(projCtx.Project.ctx, IsArea, CalcTyp);


                // Nothing was captured, so nothing is rebuilt; CalcRegion has already been
                // reloaded at this point.
                if (X.Count == 0)
                {
                    return;
                }

                int cropCount = 0; // equivalente al numero di righe della griglia di calcolo da omettere nelle estemità


                //// Ci sono problemi perchè a volte aggiunge un altra riga di griglia
                ////verifica se l'origine del calcolo è separata di 1.5 volte il passo diagonale    
                if (Math.Sqrt(Math.Pow(X[0][0] - CalcRegion.X, 2) + Math.Pow(Y[0][0] - CalcRegion.Y, 2))
                    > 1.5 * Math.Sqrt(Math.Pow(CalcRegion.StepW, 2) + Math.Pow(CalcRegion.StepL, 2)))
                {
                    if (CalcRegion.StepW >= 0.5 && CalcRegion.StepL >= 0.5)
                    {
                        cropCount = 1; // si omette una riga estrema
                    }
                }



                if (IsArea)
                {
                    int rowCount = Val.Count();
                    // The column count comes from the first row, so every row must hold at least
                    // that many entries.
                    int colCount = Val[0].Count();
                    if (projCtx.PostPro.ResMultiAcTSV.ContainsKey(Name))
                    {
                        // The old entry under Name is dropped before a fresh FD_AC_TSV is built
                        // from the stored grids.
                        var removed = projCtx.PostPro.ResMultiAcTSV.Remove(Name);
                    }

                    projCtx.PostPro.FD_AC_TSV = new FD_AC_TSV();
                    if (projCtx.PostPro.FD_AC_TSV.Field == null)
                    {
                        // AN only runs when the new object has no Field; all five collections are
                        // then cleared and refilled from the grids.
                        projCtx.PostPro.FD_AC_TSV.AN(rowCount, colCount, 0, 0); // non importa qual sono valori degli step
                    }
                    projCtx.PostPro.FD_AC_TSV.Field.Clear();
                    projCtx.PostPro.FD_AC_TSV.Xcompact.Clear();
                    projCtx.PostPro.FD_AC_TSV.Ycompact.Clear();
                    projCtx.PostPro.FD_AC_TSV.Zcompact.Clear();
                    projCtx.PostPro.FD_AC_TSV.lIdZone.Clear();
                    projCtx.PostPro.FD_AC_TSV.GdiAsTiles = new ValvoZa.Classes.Graphic.PointRGB_Value();

                    // Skips cropCount rows and columns at each edge and renumbers from zero, e.g.
                    // a 10 by 10 grid with crop 1 writes indices 1 to 8 as 0 to 7.
                    for (int i = cropCount; i < rowCount - cropCount; i++) //sono archi H
                    {
                        for (int j = cropCount; j < colCount - cropCount; j++) //sono archi V
                        {
                            localTmpState = $"TYP_{i}_{j}";
                            // Multiplying by IN undoes the division done in O.
                            projCtx.PostPro.FD_AC_TSV.Field.Add(new CompactMatrix(i - cropCount, j - cropCount, new Complex(Val[i][j].Real, Val[i][j].Imaginary) * (Complex)projCtx.IN));
                            projCtx.PostPro.FD_AC_TSV.Xcompact.Add(new CompactMatrixD(i - cropCount, j - cropCount, X[i][j] - translDx));
                            projCtx.PostPro.FD_AC_TSV.Ycompact.Add(new CompactMatrixD(i - cropCount, j - cropCount, Y[i][j] - translDy));
                            projCtx.PostPro.FD_AC_TSV.Zcompact.Add(new CompactMatrixD(i - cropCount, j - cropCount, Z[i][j]));
                            projCtx.PostPro.FD_AC_TSV.lIdZone.Add(new CompactMatrixD(i - cropCount, j - cropCount, IdZone[i][j]));

                        }
                    }

                    // XN runs on the filled FD_AC_TSV before PostPro.O is called with the result
                    // type and Name.
                    projCtx.PostPro.FD_AC_TSV.XN();
                    projCtx.PostPro.O(CalcTyp, Name);
                }
                else //LC
                {
                    // avvalora dati per istanza Pepv in UnitDbDCA x Pre e Post Processing
                    TDParameter tdPar = null;
                    PpvLc pp = null;
                    Complex[] tmpval = new Complex[0];
                    Complex[] tmuss = new Complex[0];

                    int rowCount = Val.Count();
                    int colCount = Val[0].Count();

                    // The list is replaced by a new one holding one FD_LC_TSV per row of Val, i.e.
                    // per time sample.
                    projCtx.PostPro.LC_TSV_FDtoTD = new List<X.FD_LC_TSV>();

                    tmpval = new Complex[colCount];
                    tmuss = new Complex[colCount];
                    X.FD_LC_TSV lc;
                    // These coordinate arrays are filled only while handling row 0 and the same
                    // array objects are then assigned to every later entry.
                    double[] vx = new double[colCount];
                    double[] vy = new double[colCount];
                    double[] vz = new double[colCount];
                    int[] vIdZone = new int[colCount];

                    var samples = new System.Collections.Generic.List<TimeSample>();
                    samples = projCtx.Project.ctx.TimeSample.ToList();
                    tdPar = A.YB.krw(projCtx);

                    int sampleCount = 0;
                    double maxTime = 0, timeStep;
                    // For ACDC the time axis is evenly spaced, e.g. maxTime 20 with 5 samples
                    // gives a step of 5 and times 0, 5, 10, 15, 20.
                    if (projCtx.Module == XGSLabGlobals.Enums.XGSLabModule.ACDC)
                    {
                        A.CalculationComputingUtils.GetTMaxSamples(projCtx, samples, tdPar, ref maxTime, ref sampleCount);
                        timeStep = maxTime / (sampleCount - 1);
                        projCtx.TimeStep_TD = new double[sampleCount];

                        for (int k = 0; k <= sampleCount - 1; k++)
                        {
                            projCtx.TimeStep_TD[k] = k * timeStep;     // [ms] esatto perchè ogni time sample ha deltaT uguale
                        }
                    }

                    for (int i = 0; i < rowCount; i++)
                    {
                        tmpval = new Complex[colCount];
                        // Fresh arrays for each row; only row 0 copies Uss, so later rows keep a
                        // zero-filled Uss array.
                        tmuss = new Complex[colCount];
                        if (i == 0)
                        {
                            lc = new X.FD_LC_TSV();
                            // This passes the point count minus 2 as a parameter. The meaning of
                            // the value belongs to FD_LC_TSV.O. Frequency and time 0.0, as MainWindow.ModelCheck and
                            // TSVLineCalcInfos set up the TSV line result.
                            lc.O(projCtx.VN, 0.0, colCount - 2);

                            for (int j = 0; j < colCount; j++)
                            {
                                tmpval[j] = new Complex(Val[i][j].Real, Val[i][j].Imaginary) * (Complex)projCtx.IN;
                                if (Uss != null)
                                {
                                    tmuss[j] = new Complex(Uss[i][j].Real, Uss[i][j].Imaginary);
                                }
                                vx[j] = X[0][j] - translDx;
                                vy[j] = Y[0][j] - translDy;
                                vz[j] = Z[0][j];
                                vIdZone[j] = IdZone[0][j];
                            }
                            lc.FieldArray = tmpval;
                            lc.Uss = tmuss;
                            lc.Xarray = vx;
                            lc.Yarray = vy;
                            lc.Zarray = vz;
                            lc.IdZone = vIdZone;
                            pp = A.YB.kse(projCtx);
                            // Each entry gets its distances computed from the object returned by
                            // kse before it is added to the list.
                            lc.GetDistanceFromXYZ(pp, XGSLabGlobals.Enums.EnumCSVResults.LC_TSV);
                            projCtx.PostPro.LC_TSV_FDtoTD.Add(lc);
                        }
                        else
                        {
                            lc = new X.FD_LC_TSV();
                            lc.O(projCtx.VN, 0.0, colCount - 2);

                            for (int j = 0; j < colCount; j++)
                            {
                                tmpval[j] = new Complex(Val[i][j].Real, Val[i][j].Imaginary) * (Complex)projCtx.IN;
                            }

                            lc.FieldArray = tmpval;
                            lc.Uss = tmuss; //nuovi
                            lc.Xarray = vx;
                            lc.Yarray = vy;
                            lc.Zarray = vz;
                            lc.IdZone = vIdZone;
                            pp = A.YB.kse(projCtx);
                            lc.GetDistanceFromXYZ(pp, XGSLabGlobals.Enums.EnumCSVResults.LC_TSV);
                            projCtx.PostPro.LC_TSV_FDtoTD.Add(lc);
                        }
                    }

                    // The first time sample is also exposed as the current FD_LC_TSV.
                    projCtx.PostPro.FD_LC_TSV = projCtx.PostPro.LC_TSV_FDtoTD[0];

                    // The exposure list is reset before the ACDC integral calculation below
                    // repopulates it.
                    projCtx.ExposureTD_list_perIntegralValue = new List<double[,]>();

                    // The exposure point uses the region's origin, angle, length and step; it is
                    // evaluated only for the ACDC module.
                    A.ExposurePointTD pt = new A.ExposurePointTD(CalcRegion.X, CalcRegion.Y, CalcRegion.Z, CalcRegion.Alfa, 0, CalcRegion.Lenght, CalcRegion.StepL, 1, "", 0.0, false, false, false);


                    if (projCtx.Module == XGSLabGlobals.Enums.XGSLabModule.ACDC)
                    {
                        A.CalculationSupport.ExecuteExposurePointTDCalcIntegralListAndSaveBand(projCtx, pt);
                    }
                }

            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
        }


        /// <summary>
        /// Returns without changing any field; coordinate shifting for this class happens in AN.
        /// </summary>
        public void ApplyScaleAndGeoref()
        {
        }

        /// <summary>
        /// Also returns without changing any field; both translation arguments are ignored.
        /// </summary>
        public void RemoveScaleAndGeoref(double currProjTraslX = 0, double currProjTraslY = 0)
        {
        }
    }
}
