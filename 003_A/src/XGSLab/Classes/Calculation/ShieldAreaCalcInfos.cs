using A;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace XGSLab.Classes.Calculation
{
    /// <summary>
    /// Shield area results in the old post-process file format (read when a file is not a
    /// CalcInfosShield): the magnetic field H0 over the shield region's grid and the project
    /// variables stored at calculation time, laid out as the other area results (MF/EF/TSV).
    /// </summary>
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class ShieldAreaCalcInfos
    {
        /// <summary>Instant of calculation.</summary>
        public DateTime CalculationTime;

        /// <summary>Calculation type.</summary>
        [XmlElement("calcTyp")]
        public XGSLabGlobals.Enums.EnumPPRes CalcTyp;

        /// <summary>H calculated.</summary>
        public List<List<float>> mofH0 = new List<List<float>>();

        /// <summary>x coord.</summary>
        public List<List<float>> mofX = new List<List<float>>();

        /// <summary>y coord.</summary>
        public List<List<float>> mofY = new List<List<float>>();

        /// <summary>Stored variables of the project's volume and shield region at the calculation time.</summary>
        public ShieldStoredInfos StoredInfos = new ShieldStoredInfos();

        /// <summary>
        /// Restores the stored region (shifted by the offsets) and the H0 grid with its
        /// coordinates into the project's shield results, as CalcInfosShield.AN does.
        /// </summary>
        public void AN(IApplication project, double deltaX = 0, double deltaY = 0)
        {
            StoredInfos.Load(project, deltaX, deltaY);
            int numRow = mofH0.Count;
            int numCol = numRow > 0 ? mofH0[0].Count : 0;
            project.PostPro.AC_Shield.O(numRow, numCol);
            for (int j = 0; j < numRow; j++)
            {
                for (int k = 0; k < numCol; k++)
                {
                    project.PostPro.AC_Shield.H0[j, k] = mofH0[j][k];
                    project.PostPro.AC_Shield.X[j, k] = mofX[j][k] - (float)deltaX;
                    project.PostPro.AC_Shield.Y[j, k] = mofY[j][k] - (float)deltaY;
                }
            }
        }
    }
}
