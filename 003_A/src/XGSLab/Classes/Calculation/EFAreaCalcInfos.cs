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
    /// Class for data of area postprocessing.
    /// </summary>
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class EFAreaCalcInfos : IExport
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
        /// E calculated.
        /// </summary>
        public List<List<MyComplex>> moE3D = new List<List<MyComplex>>();

        /// <summary>
        /// E calculated (x).
        /// </summary>
        public List<List<MyComplex>> moE3Dx = new List<List<MyComplex>>();

        /// <summary>
        /// E calculated (y).
        /// </summary>
        public List<List<MyComplex>> moE3Dy = new List<List<MyComplex>>();

        /// <summary>
        /// E calculated (z).
        /// </summary>
        public List<List<MyComplex>> moE3Dz = new List<List<MyComplex>>();

        /// <summary>
        /// E calculated (n).
        /// </summary>
        public List<List<MyComplex>> moE3Dn = new List<List<MyComplex>>();

        /// <summary>
        /// Particular field (3D).
        /// </summary>
        public List<MyComplex> moE3D_zInterfaceAirMod = new List<MyComplex>();

        /// <summary>
        /// Particular field (3D).
        /// </summary>
        public List<MyComplex> moE3D_zInterfaceAir = new List<MyComplex>();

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
        [XmlElement("moEFStoredInfo")]
        public EFStoredInfos StoredInfos = new EFStoredInfos();
        /// <summary>
        /// Project translation X stored with this result; passed to BVN.O together with the current
        /// project translation to derive the X offset applied on restore.
        /// </summary>
        public double TranslationX
        {
            set; get;
        }
        /// <summary>
        /// Project translation Y stored with this result; counterpart of TranslationX in the offset
        /// derivation.
        /// </summary>
        public double TranslationY
        {
            set; get;
        }

        /// <summary>
        /// Kept only so existing callers and serialization still compile; any call throws
        /// NotSupportedException. Use AN instead.
        /// </summary>
        [Obsolete("This method is deprecated and should not be used.")]
        public void RestoreArea(IApplication parent, XGSLabGlobals.Enums.EnumPPRes calcType) { throw new NotSupportedException(); }

        /// <summary>
        /// New version forcing a restore area scale for EF restored.
        /// Output dispCalcID.
        /// </summary>
        public string AN(IApplication Parent, string name = "")
        {

            // Forcing a restore area scale for EF restored.
            ProjectInfo ProjInfo = YB.krv(Parent);
            // Current project translation; compared with the stored one so restored positions land
            // in the current project's frame.
            double x0Curr = ProjInfo.TranslationX;
            double y0Curr = ProjInfo.TranslationY;

            // d[0] and d[1] are the X and Y offsets subtracted from every stored X/Y coordinate
            // and from the stored view and field centre positions. For example, an offset of 100
            // turns a stored x of 350 into 250.
            double[] d = BVN.O(this.CalculationTime, this.DbVersion, x0Curr, y0Curr, this.TranslationX, this.TranslationY);
            double trdX = d[0];
            double trdY = d[1];
            // Runs before the grid is rebuilt: it writes view and filter settings, adds a new
            // PpvAc entry and returns that entry's name, which keys the result below.
            string strCalcName = this.StoredInfos.RestoreToProject(Parent, trdX, trdY);
            int field1Rows = moE3D.Count();
            // Reads row 0 to get the column count, so an empty moE3D throws here. All value and
            // coordinate grids are indexed with these same sizes, so they must all be at least
            // field1Rows by field1Cols.
            int field1Cols = moE3D[0].Count();
            // Drops any earlier cached result under the same name so the restored data is not
            // shadowed by it.
            if (Parent.PostPro.ResMultiAcTSV.ContainsKey(strCalcName))
            {
                bool removed = Parent.PostPro.ResMultiAcTSV.Remove(strCalcName);
            }
            // A fresh instance replaces whatever field data was loaded before, so nothing from a
            // previous result is carried over.
            Parent.PostPro.FD_AC_EF = new ValvoZa.Classes.Support.FD_AC_EF();
            if (Parent.PostPro.FD_AC_EF.Field == null)
            {
                Parent.PostPro.FD_AC_EF.AN(field1Rows, field1Cols, 0d, 0d);
            }
            // Clears every list before filling, which also removes anything AN may have
            // pre-filled, so each list ends up holding exactly one entry per grid point.
            Parent.PostPro.FD_AC_EF.Field.Clear();
            Parent.PostPro.FD_AC_EF.FieldX.Clear();
            Parent.PostPro.FD_AC_EF.FieldY.Clear();
            Parent.PostPro.FD_AC_EF.FieldZ.Clear();
            Parent.PostPro.FD_AC_EF.FieldNormal.Clear();
            Parent.PostPro.FD_AC_EF.lE3d_zInterfaceAirMod.Clear();
            Parent.PostPro.FD_AC_EF.lE3d_zInterfaceAir.Clear();
            Parent.PostPro.FD_AC_EF.Xcompact.Clear();
            Parent.PostPro.FD_AC_EF.Ycompact.Clear();
            Parent.PostPro.FD_AC_EF.Zcompact.Clear();

            // Interface-air values are a flat list and are copied in their stored order, not per
            // grid cell.
            this.moE3D_zInterfaceAirMod.ForEach(delegate (MyComplex D1)
            {
                Parent.PostPro.FD_AC_EF.lE3d_zInterfaceAirMod.Add(D1.O());
            });
            this.moE3D_zInterfaceAir.ForEach(delegate (MyComplex D1)
            {
                Parent.PostPro.FD_AC_EF.lE3d_zInterfaceAir.Add(D1.O());
            });
            // Called after the interface lists are filled and before the grid loop; the order
            // matches the one used when the data is loaded.
            Parent.PostPro.FD_AC_EF.NN();

            for (int i = 0; i < field1Rows; i++)
            {
                for (int j = 0; j < field1Cols; j++)
                {
                    // Stored values are multiplied by Parent.IN. RestoreToProject, called above,
                    // has already replaced an IN of zero with 1, so values are never zeroed out
                    // here.
                    Parent.PostPro.FD_AC_EF.Field.Add(new CompactMatrix(i, j, new Complex(moE3D[i][j].Real, moE3D[i][j].Imaginary) * Parent.IN));
                    Parent.PostPro.FD_AC_EF.FieldX.Add(new CompactMatrix(i, j, new Complex(moE3Dx[i][j].Real, moE3Dx[i][j].Imaginary) * Parent.IN));
                    Parent.PostPro.FD_AC_EF.FieldY.Add(new CompactMatrix(i, j, new Complex(moE3Dy[i][j].Real, moE3Dy[i][j].Imaginary) * Parent.IN));
                    Parent.PostPro.FD_AC_EF.FieldZ.Add(new CompactMatrix(i, j, new Complex(moE3Dz[i][j].Real, moE3Dz[i][j].Imaginary) * Parent.IN));
                    Parent.PostPro.FD_AC_EF.FieldNormal.Add(new CompactMatrix(i, j, new Complex(moE3Dn[i][j].Real, moE3Dn[i][j].Imaginary) * Parent.IN));
                    // Only X and Y are shifted by the derived offset; Z is stored as is, matching
                    // the view volume handling in RestoreToProject.
                    Parent.PostPro.FD_AC_EF.Xcompact.Add(new CompactMatrixD(i, j, mofX[i][j] - trdX));
                    Parent.PostPro.FD_AC_EF.Ycompact.Add(new CompactMatrixD(i, j, mofY[i][j] - trdY));
                    Parent.PostPro.FD_AC_EF.Zcompact.Add(new CompactMatrixD(i, j, mofZ[i][j]));
                }

            }
            // Finishes the field data after all grid points are added; it must follow the loop.
            Parent.PostPro.FD_AC_EF.FN();
            // Registers the restored result in post-processing under the name of the new PpvAc
            // entry.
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
