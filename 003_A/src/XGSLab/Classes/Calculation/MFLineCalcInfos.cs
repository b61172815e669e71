/*
 * Restores a stored magnetic field line result into the running application and, for the safety
 * module, recomputes the line values from it. AN works out the X/Y offsets with BVN.O and has
 * StoredInfos write the stored volume and line settings back into the project. It then turns each
 * row of the stored complex field grids into an FD_LC_MF entry in module.PostPro.LC_MF_FDtoTD,
 * scaled by module.InitialCalculationValue and with shifted coordinates. The first entry also
 * becomes module.PostPro.FD_LC_MF, and a ClsLineGeometry built from StoredInfos drives
 * ClsLineCalcs.calcLineMagnetic. The old Load and both scale methods throw NotSupportedException.
 */
using A;
using PRIROBEXLibrary.Classes.Matrix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Xml.Serialization;
using XGSLab.Classes.Calculation;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;

namespace XGSLab.Classes.Calculation
{
    /// <summary>
    /// Serialized as XML. Each field grid is a list of rows, one list of complex values per row,
    /// and every row is read using the length of the first row of moB2D.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [System.ComponentModel.DesignerCategory("code")]
    public class MFLineCalcInfos : IExport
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
        /// Magnetic field
        /// </summary>
        public List<List<MyComplex>> moB2D = new List<List<MyComplex>>();

        /// <summary>
        /// Magnetic field x componebt
        /// </summary>
        public List<List<MyComplex>> moB2D_x = new List<List<MyComplex>>();

        /// <summary>
        /// Magnetic field y componebt
        /// </summary>
        public List<List<MyComplex>> moB2D_y = new List<List<MyComplex>>();

        /// <summary>
        /// Magnetic field z componebt
        /// </summary>
        public List<List<MyComplex>> moB2D_z = new List<List<MyComplex>>();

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
        public LC_MFStoredInfos StoredInfos = new LC_MFStoredInfos();

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="Module"></param>
        [Obsolete("This method is deprecated and should not be used.")]
        public void Load(IApplication Module, EnumPPRes calculationType)
        {
            // Calling this overload always throws; AN is the method that restores the result.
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
            // BVN.O combines the call's translation with the stored TranslationX/TranslationY,
            // also taking CalculationTime and DbVersion. Only the first two entries of the
            // returned array are used, as the X and Y offsets subtracted from the stored
            // coordinates.
            var translations = BVN.O(CalculationTime, DbVersion, translationX, translationY, TranslationX, TranslationY);
            double dTX = translations[0];
            double dTY = translations[1];
            TDParameter inputTDParameter = null;
            ClsLineGeometry LineGeom = null;
            int CntSamples = 0;
            double TimeIni = 0;
            // 1) Get stored infos
            StoredInfos.Apply(module, dTX, dTY);
            // 2) Transfer Values
            var xField = moB2D.Count;
            // The row count comes from moB2D and the point count from its first row, so moB2D
            // needs at least one row or this indexing throws. Every row of the four grids, and
            // mofX, mofY and mofZ, must hold at least this many points.
            var yField = moB2D[0].Count;
            // Each call replaces the previous list, so entries from an earlier restore are
            // dropped.
            module.PostPro.LC_MF_FDtoTD = new List<FD_LC_MF>();
            var realFieldData = new System.Numerics.Complex[yField];
            var realFieldDataX = new System.Numerics.Complex[yField];
            var realFieldDataY = new System.Numerics.Complex[yField];
            var realFieldDataZ = new System.Numerics.Complex[yField];
            var xArray = new double[yField];
            var yArray = new double[yField];
            var zArray = new double[yField];

            // Calculate Fs
            List<TimeSample> TSL = new List<TimeSample>();
            TSL = module.Project.ctx.TimeSample.ToList();
            inputTDParameter = YB.krw(module);

            // Only the safety module builds the time axis here and recomputes the line values at
            // the end; other modules just receive the field entries.
            if (module.Module == XGSLabModule.XGSLabSafety)
            {
                ClsCalcs.CalcCntSamples(module, TSL, inputTDParameter, ref TimeIni, ref CntSamples);

                // Calculate Fs With Samples
                var dfOutput = TimeIni / (CntSamples - 1);
                // The time axis has CntSamples evenly spaced points from 0 to TimeIni. For
                // example, TimeIni 1.0 with CntSamples 5 gives a step of 0.25 and times 0, 0.25,
                // 0.5, 0.75, 1.0.
                module.TimeArray = new double[CntSamples];
                for (int cnt = 0; cnt <= CntSamples - 1; cnt++)
                {
                    module.TimeArray[cnt] = cnt * dfOutput;
                }
            }

            for (int i = 0; i < xField; i++)
            {
                // Fresh field arrays are allocated for each row so each FD_LC_MF keeps its own
                // values; reusing one array would leave every entry holding the last row's data.
                realFieldData = new System.Numerics.Complex[yField];
                realFieldDataX = new System.Numerics.Complex[yField];
                realFieldDataY = new System.Numerics.Complex[yField];
                realFieldDataZ = new System.Numerics.Complex[yField];

                // Only the first row fills the coordinate arrays. Later rows are given the same
                // xArray, yArray and zArray instances, so all entries share one set of point
                // coordinates.
                if (i == 0)
                {
                    var FD = new FD_LC_MF();
                    // The count passed is two less than the number of points in a row; the
                    // frequency and the MF line time (ov), as EFLineCalcInfos passes VN and ow.
                    FD.O(module.VN, module.ov, yField - 2);
                    for (int j = 0; j < yField; j++)
                    {
                        // Each stored value is rebuilt as a System.Numerics.Complex and scaled by
                        // module.InitialCalculationValue; for example, 2+1i with a value of 3
                        // becomes 6+3i. The X, Y and Z component grids are scaled the same way.
                        realFieldData[j] = new Complex(moB2D[i][j].Real, moB2D[i][j].Imaginary) * module.InitialCalculationValue;
                        realFieldDataX[j] = new Complex(moB2D_x[i][j].Real, moB2D_x[i][j].Imaginary) * module.InitialCalculationValue;
                        realFieldDataY[j] = new Complex(moB2D_y[i][j].Real, moB2D_y[i][j].Imaginary) * module.InitialCalculationValue;
                        realFieldDataZ[j] = new Complex(moB2D_z[i][j].Real, moB2D_z[i][j].Imaginary) * module.InitialCalculationValue;
                        // Coordinates are widened from float and shifted by the offsets. For
                        // example, mofX 1250.5 with dTX 1000 gives 250.5; Z is not shifted.
                        xArray[j] = mofX[j] - dTX;
                        yArray[j] = mofY[j] - dTY;
                        zArray[j] = mofZ[j];
                    }
                    FD.FieldArray = realFieldData;
                    FD.FieldXArray = realFieldDataX;
                    FD.FieldYArray = realFieldDataY;
                    FD.FieldZArray = realFieldDataZ;
                    FD.Xarray = xArray;
                    FD.Yarray = yArray;
                    FD.Zarray = zArray;

                    // Line parameters are read after StoredInfos.Apply has written the restored
                    // line settings.
                    var diN = YB.kse(module);
                    FD.GetDistanceFromXYZ(diN, EnumCSVResults.LCData);
                    module.PostPro.LC_MF_FDtoTD.Add(FD);
                }
                else
                {
                    // Built the same way as row 0 with the same FD.O arguments, but only the field
                    // arrays are filled; the coordinate arrays filled for row 0 are reused.
                    var FD = new FD_LC_MF();
                    FD.O(module.VN, module.ov, yField - 2);
                    for (int j = 0; j < yField; j++)
                    {
                        realFieldData[j] = new Complex(moB2D[i][j].Real, moB2D[i][j].Imaginary) * module.InitialCalculationValue;
                        realFieldDataX[j] = new Complex(moB2D_x[i][j].Real, moB2D_x[i][j].Imaginary) * module.InitialCalculationValue;
                        realFieldDataY[j] = new Complex(moB2D_y[i][j].Real, moB2D_y[i][j].Imaginary) * module.InitialCalculationValue;
                        realFieldDataZ[j] = new Complex(moB2D_z[i][j].Real, moB2D_z[i][j].Imaginary) * module.InitialCalculationValue;
                    }
                    FD.FieldArray = realFieldData;
                    FD.FieldXArray = realFieldDataX;
                    FD.FieldYArray = realFieldDataY;
                    FD.FieldZArray = realFieldDataZ;
                    FD.Xarray = xArray;
                    FD.Yarray = yArray;
                    FD.Zarray = zArray;
                    var diN = YB.kse(module);
                    FD.GetDistanceFromXYZ(diN, EnumCSVResults.LCData);
                    module.PostPro.LC_MF_FDtoTD.Add(FD);
                }
            }
            // to be coherent DComplex 
            module.PostPro.FD_LC_MF = module.PostPro.LC_MF_FDtoTD[0];
            // foldXY is replaced by an empty list before the line values are recomputed.
            module.foldXY = new List<double[,]>(); // clean Crosses
            // Get the record
            LineGeom = new ClsLineGeometry(StoredInfos.lc_mf_x2d, StoredInfos.lc_mf_y2d, StoredInfos.lc_mf_z2d, StoredInfos.lc_mf_alfa, 0, StoredInfos.lc_mf_len, StoredInfos.lc_mf_step, 1, "", 0, false, false, false);
            // Calculate the values
            if (module.Module == XGSLabModule.XGSLabSafety)
                ClsLineCalcs.calcLineMagnetic(module, LineGeom);
            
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
