/*
 * Restores a stored TSV line result into the running application and, for the safety module,
 * recomputes the line values. AN gets the X/Y offsets from BVN.O and has StoredInfos.Load write
 * the volume and line settings back. It then turns each row of moV2D and moV2Ds into an FD_LC_TSV
 * entry in module.PostPro.LC_TSV_FDtoTD, with coordinates and zone ids taken once, while handling
 * row 0. The first entry becomes module.PostPro.FD_LC_TSV, and a ClsLineGeometry built from the
 * stored line settings drives ClsLineCalcs.calcLineTouchSafetyVoltage. The old Load and both scale
 * methods throw NotSupportedException.
 */
using A;
using PRIROBEXLibrary.Classes.Matrix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Xml.Serialization;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;

namespace XGSLab.Classes.Calculation
{
    /// <summary>
    /// Serialized as XML. moV2D and moV2Ds are parallel grids of rows, and moIdZone holds one zone
    /// id per point of a row.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [System.ComponentModel.DesignerCategory("code")]
    public class TSVLineCalcInfos : IExport
    {
        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; set; } = "";

        /// <summary>
        /// Is metric
        /// </summary>
        public bool IsMetric { get; set; } = true;

        /// <summary>
        /// Db version
        /// </summary>
        public int DbVersion { get; set; } = -1;

        /// <summary>
        /// Calculation time
        /// </summary>
        public DateTime CalculationTime;

        /// <summary>
        /// Results type
        /// </summary>
        [XmlElement("calcTyp")]
        public EnumPPRes CalcTyp;

        /// <summary>
        /// Project name
        /// </summary>
        public string ProjectName;       

        /// <summary>
        /// Phase contribution
        /// </summary>
        public List<List<MyComplex>> moV2D = new List<List<MyComplex>>();

        /// <summary>
        /// Phase contribution
        /// </summary>
        public List<List<MyComplex>> moV2Ds = new List<List<MyComplex>>();

        /// <summary>
        /// X Points
        /// </summary>
        public List<float> mofX = new List<float>();

        /// <summary>
        /// Y Points
        /// </summary>
        public List<float> mofY = new List<float>();

        /// <summary>
        /// Z Points
        /// </summary>
        public List<float> mofZ = new List<float>();

        /// <summary>
        /// id zone
        /// </summary>
        public List<int> moIdZone = new List<int>();

        /// <summary>
        /// Project translation X
        /// </summary>
        public double TranslationX { get; set; } = 0;

        /// <summary>
        /// Project translation Y
        /// </summary>
        public double TranslationY { get; set; } = 0;


        /// <summary>
        /// Stored infos
        /// </summary>
        [XmlElement("moLc_Vol_Info")]
        public LC_TSVStoredInfos StoredInfos = new LC_TSVStoredInfos();

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="Module"></param>
        [Obsolete("This method is deprecated and should not be used.")]
        public void Load(IApplication Module, EnumPPRes calculationType)
        {
            // Always throws; AN is the method that restores the result.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="module"></param>
        /// <param name="translationX"></param>
        /// <param name="translationY"></param>
        public void AN(IApplication module, double translationX = 0, double translationY = 0)
        {
            // Only the first two entries of the BVN.O result are used, as the X and Y offsets
            // subtracted from the stored coordinates. BVN.O also receives CalculationTime,
            // DbVersion and the stored translation.
            var translations = BVN.O(CalculationTime, DbVersion, translationX, translationY, TranslationX, TranslationY);
            double dTX = translations[0];
            double dTY = translations[1];
            TDParameter inputTDParameter = null;
            ClsLineGeometry LineGeom = null;
            int CntSamples = 0;
            double TimeIni = 0;

            // 1) Get stored infos
            StoredInfos.Load(module, dTX, dTY);

            // 2) Transfer Values
            var xField = moV2D.Count;
            // The point count comes from the first row, so moV2D must have at least one row. The
            // moV2Ds rows, mofX, mofY, mofZ and moIdZone each need at least this many entries.
            var yField = moV2D[0].Count;
            // Replaced on each call, dropping the entries from any earlier restore.
            module.PostPro.LC_TSV_FDtoTD = new List<FD_LC_TSV>();
            var realFieldData = new System.Numerics.Complex[yField];
            var realFieldDataSS = new System.Numerics.Complex[yField];
            FD_LC_TSV FD;
            var xArray = new double[yField];
            var yArray = new double[yField];
            var zArray = new double[yField];
            // Holds the zone id of each point, copied from moIdZone; like the coordinate arrays,
            // this single instance is shared by every entry.
            var mofZZ = new int[yField];

            // Calculate Fs
            List<TimeSample> TSL = new List<TimeSample>();
            TSL = module.Project.ctx.TimeSample.ToList();
            inputTDParameter = YB.krw(module);

            // Only the safety module builds the time axis: CntSamples points spaced
            // TimeIni/(CntSamples-1) apart. For example, TimeIni 0.5 with 6 samples gives a 0.1
            // step from 0 to 0.5.
            if (module.Module == XGSLabModule.XGSLabSafety)
            {
                ClsCalcs.CalcCntSamples(module, TSL, inputTDParameter, ref TimeIni, ref CntSamples);

                // Calculate Fs With Samples
                var dfOutput = TimeIni / (CntSamples - 1);
                module.TimeArray = new double[CntSamples];
                for (int cnt = 0; cnt <= CntSamples - 1; cnt++)
                {
                    module.TimeArray[cnt] = cnt * dfOutput;
                }
            }


            for (int i = 0; i < xField; i++)
            {
                // New field arrays per row keep each FD_LC_TSV's values separate; the coordinate
                // and zone arrays are not reallocated.
                realFieldData = new System.Numerics.Complex[yField];
                realFieldDataSS = new System.Numerics.Complex[yField];

                if (i == 0)
                {
                    FD = new FD_LC_TSV();
                    // Time 0.0, as MainWindow.ModelCheck sets up the TSV line result (no TSV line time is kept).
                    FD.O(module.VN, 0.0, yField - 2);
                    for (int j = 0; j < yField; j++)
                    {
                        // Row 0 copies the stored values without the InitialCalculationValue
                        // factor, while the later rows below are multiplied by it.
                        realFieldData[j] = new Complex(moV2D[i][j].Real, moV2D[i][j].Imaginary);
                        realFieldDataSS[j] = new Complex(moV2Ds[i][j].Real, moV2Ds[i][j].Imaginary);
                        // Coordinates are widened from float and shifted. For example, mofY 820.0
                        // with dTY 800.0 gives 20.0; Z is kept as stored.
                        xArray[j] = mofX[j] - dTX;
                        yArray[j] = mofY[j] - dTY;
                        zArray[j] = mofZ[j];
                        mofZZ[j] = moIdZone[j];
                    }
                    FD.FieldArray = realFieldData;
                    FD.Uss = realFieldDataSS;
                    FD.Xarray = xArray;
                    FD.Yarray = yArray;
                    FD.Zarray = zArray;
                    FD.IdZone = mofZZ;
                    module.PostPro.LC_TSV_FDtoTD.Add(FD);
                }
                else
                {
                    FD = new FD_LC_TSV();
                    FD.O(module.VN, 0.0, yField - 2);
                    for (int j = 0; j < yField; j++)
                    {
                        // Scaled by module.InitialCalculationValue; for example, 4-2i with a value
                        // of 0.5 becomes 2-1i.
                        realFieldData[j] = new Complex(moV2D[i][j].Real, moV2D[i][j].Imaginary) * module.InitialCalculationValue;
                        realFieldDataSS[j] = new Complex(moV2Ds[i][j].Real, moV2Ds[i][j].Imaginary) * module.InitialCalculationValue;
                    }
                    FD.FieldArray = realFieldData;
                    FD.Uss = realFieldDataSS;
                    FD.Xarray = xArray;
                    FD.Yarray = yArray;
                    FD.Zarray = zArray;
                    FD.IdZone = mofZZ;
                    module.PostPro.LC_TSV_FDtoTD.Add(FD);
                }
            }
            // to be coherent DComplex 
            module.PostPro.FD_LC_TSV = module.PostPro.LC_TSV_FDtoTD[0];
            // foldXY is reset to an empty list before the line is recomputed.
            module.foldXY = new List<double[,]>(); // clean Crosses
            // Get the record
            LineGeom = new ClsLineGeometry(StoredInfos.lc_p_x2d, StoredInfos.lc_p_y2d, StoredInfos.lc_p_z2d,
                                            StoredInfos.lc_p_alfa, 0, StoredInfos.lc_p_len, StoredInfos.lc_p_step,
                                            1, "", 0, false, false, false);
            // Calculate the values
            if (module.Module == XGSLabModule.XGSLabSafety)
                ClsLineCalcs.calcLineTouchSafetyVoltage(module, LineGeom);
        }

        /// <summary>
        /// Apply scale
        /// </summary>
        public void ApplyScaleAndGeoref()
        {
            // Not supported for this result type; any call throws.
            throw new NotSupportedException();
        }

        /// <summary>
        ///  Remove scale
        /// </summary>
        /// <param name="currProjTraslX"></param>
        /// <param name="currProjTraslY"></param>
        public void RemoveScaleAndGeoref(double currProjTraslX = 0, double currProjTraslY = 0)
        {
            // Not supported for this result type; any call throws.
            throw new NotSupportedException();
        }
    }
}
