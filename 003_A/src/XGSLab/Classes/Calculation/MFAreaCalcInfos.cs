using A;
using PRIROBEXLibrary.Classes.Matrix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Xml.Serialization;
using XGSLabData.db;
using ValvoZa.Classes.Graphic;

namespace XGSLab.Classes.Calculation
{
    /// <summary>
    /// Class for holding data of area postprocessing
    /// </summary>
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class MFAreaCalcInfos : IExport
    {
        /// <summary>
        /// Instant of calculation.
        /// </summary>
        public DateTime CalculationTime;

        /// <summary>
        /// Desctiption.
        /// </summary>
        public string Description { set; get; } = "";

        /// <summary>
        /// Calculation type.
        /// </summary>
        [XmlElement("calcTyp")]
        public XGSLabGlobals.Enums.EnumPPRes CalcTyp;

        /// <summary>
        /// Metric-Imperial.
        /// </summary>
        public bool IsMetric { set; get; } = true;

        /// <summary>
        /// Version/Creator project DB.
        /// </summary>
        public int DbVersion { set; get; } = -1;

        /// <summary>
        /// Name project.
        /// </summary>
        public string ProjectName;

        /// <summary>
        /// Class for volume visualization (output XDriver)
        /// </summary>
        [XmlElement("Volume")]
        public VolumeVisualization DEPRECATEVolume;

        /// <summary>
        /// HRand H total.
        /// </summary>
        public List<List<MyComplex>> moM3D = new List<List<MyComplex>>();

        /// <summary>
        /// HRand H total (x).
        /// </summary>
        public List<List<MyComplex>> moM3Dx = new List<List<MyComplex>>();

        /// <summary>
        /// HRand H total (y).
        /// </summary>
        public List<List<MyComplex>> moM3Dy = new List<List<MyComplex>>();

        /// <summary>
        /// HRand H total (z).
        /// </summary>
        public List<List<MyComplex>> moM3Dz = new List<List<MyComplex>>();

        /// <summary>
        /// HRand H total (n).
        /// </summary>
        public List<List<MyComplex>> moM3Dn = new List<List<MyComplex>>();

        /// <summary>
        /// x coord.
        /// </summary>
        public List<List<float>> mofX = new List<List<float>>();

        /// <summary>
        /// y coord.
        /// </summary>
        public List<List<float>> mofY = new List<List<float>>();

        /// <summary>
        /// z coord.
        /// </summary>
        public List<List<float>> mofZ = new List<List<float>>();

        /// <summary>
        /// U coord.
        /// </summary>
        public List<List<float>> mofU = new List<List<float>>();

        /// <summary>
        /// Stored variables of projects area at the calculation time.
        /// </summary>
        [XmlElement("moMFStoredInfo")]
        public MFStoredInfos StoredInfos = new MFStoredInfos();
        /// <summary>
        /// Project translation X stored with this result; passed to BVN.O together with the current
        /// project translation to derive the X offset applied on restore.
        /// </summary>
        public double TranslationX
        {
            set; get;
        }
        /// <summary>
        /// Project translation Y stored with this result; counterpart of TranslationX.
        /// </summary>
        public double TranslationY
        {
            set; get;
        }

        /// <summary>
        /// Kept only so existing callers and serialization still compile; any call throws
        /// NotSupportedException.
        /// </summary>
        [Obsolete("This method is deprecated and should not be used.")]
        public void RestoreArea(IApplication parent, XGSLabGlobals.Enums.EnumPPRes calcType) { throw new NotSupportedException(); }
        /// <summary>
        /// New version forcing a restore area scale for MF restored.
        /// </summary>
        public string AN(IApplication Parent)
        {
            // Forcing a restore area scale for MF restored.
            ProjectInfo ProjInfo = YB.krv(Parent);
            double x0Curr = ProjInfo.TranslationX;
            double y0Curr = ProjInfo.TranslationY;

            // d[0] and d[1] are the X/Y offsets subtracted from stored positions. For example, a
            // stored y of 40 with an offset of -10 becomes 50.
            double[] d = BVN.O(this.CalculationTime, this.DbVersion, x0Curr, y0Curr, this.TranslationX, this.TranslationY);
            double trdX = d[0];
            double trdY = d[1];

            // Writes the view settings and creates the new database entry first; the returned name
            // keys the rebuilt result.
            string strCalcName = this.StoredInfos.Apply(Parent, trdX, trdY);
            int field1Rows = moM3D.Count();
            // Reads row 0 for the column count, so an empty moM3D throws. Every value and
            // coordinate grid must cover field1Rows by field1Cols.
            int field1Cols = moM3D[0].Count();
            // Removes any cached result with the same name so the restored one takes its place.
            if (Parent.PostPro.ResMultiAcTSV.ContainsKey(strCalcName))
            {
                bool removed = Parent.PostPro.ResMultiAcTSV.Remove(strCalcName);
            }
            // A fresh instance, so no data from an earlier result is left over.
            Parent.PostPro.FD_AC_MF = new ValvoZa.Classes.Support.FD_AC_MF();
            if (Parent.PostPro.FD_AC_MF.Field == null)
            {
                Parent.PostPro.FD_AC_MF.AN(field1Rows, field1Cols, 0d, 0d);
            }
            // Clears every list so each one holds exactly one entry per grid point after the loop.
            Parent.PostPro.FD_AC_MF.Field.Clear();
            Parent.PostPro.FD_AC_MF.FieldX.Clear();
            Parent.PostPro.FD_AC_MF.FieldY.Clear();
            Parent.PostPro.FD_AC_MF.FieldZ.Clear();
            Parent.PostPro.FD_AC_MF.FieldNormal.Clear();

            Parent.PostPro.FD_AC_MF.Xcompact.Clear();
            Parent.PostPro.FD_AC_MF.Ycompact.Clear();
            Parent.PostPro.FD_AC_MF.Zcompact.Clear();
            //Called for all grid Points
            for (int i = 0; i < field1Rows; i++)
            {
                for (int j = 0; j < field1Cols; j++)
                {
                    // Values are scaled by Parent.IN as in the electric field restore. Unlike that
                    // path, nothing here replaces an IN of zero, so such a value is only avoided
                    // if StoredInfos.O does it.
                    Parent.PostPro.FD_AC_MF.Field.Add(new CompactMatrix(i, j, new Complex(moM3D[i][j].Real, moM3D[i][j].Imaginary) * Parent.IN));
                    Parent.PostPro.FD_AC_MF.FieldX.Add(new CompactMatrix(i, j, new Complex(moM3Dx[i][j].Real, moM3Dx[i][j].Imaginary) * Parent.IN));
                    Parent.PostPro.FD_AC_MF.FieldY.Add(new CompactMatrix(i, j, new Complex(moM3Dy[i][j].Real, moM3Dy[i][j].Imaginary) * Parent.IN));
                    Parent.PostPro.FD_AC_MF.FieldZ.Add(new CompactMatrix(i, j, new Complex(moM3Dz[i][j].Real, moM3Dz[i][j].Imaginary) * Parent.IN));
                    Parent.PostPro.FD_AC_MF.FieldNormal.Add(new CompactMatrix(i, j, new Complex(moM3Dn[i][j].Real, moM3Dn[i][j].Imaginary) * Parent.IN));
                    // Only X/Y are shifted; Z is stored as is.
                    Parent.PostPro.FD_AC_MF.Xcompact.Add(new CompactMatrixD(i, j, mofX[i][j] - trdX));
                    Parent.PostPro.FD_AC_MF.Ycompact.Add(new CompactMatrixD(i, j, mofY[i][j] - trdY));
                    Parent.PostPro.FD_AC_MF.Zcompact.Add(new CompactMatrixD(i, j, mofZ[i][j]));
                }
            }
            // Finishes the field data; it must run after all points are added.
            Parent.PostPro.FD_AC_MF.XN();
            // Registers the restored result under the new entry's name.
            Parent.PostPro.O(CalcTyp, strCalcName);

            return strCalcName;
        }

        /// <summary>
        /// Not supported; always throws.
        /// </summary>
        public void ApplyScaleAndGeoref()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported; always throws.
        /// </summary>
        public void RemoveScaleAndGeoref(double currProjTraslX = 0.0f, double currProjTraslY = 0.0f)
        {
            throw new NotSupportedException();
        }
    }
}
