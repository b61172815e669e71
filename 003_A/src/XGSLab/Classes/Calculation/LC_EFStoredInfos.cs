/*
 * Holds saved view extents and line-drawing settings for an electric-field line result and writes
 * them back into the project. Apply copies the extents into the ProjectVariable and the line
 * settings into the PpvLc from A.YB.kse. It subtracts the given translation from the X and Y
 * values only, then calls A.YB.O. EFLineCalcInfos.AN calls it before building its field entries.
 */
using System;
using System.Xml.Serialization;
using XGSLab.Classes.Support;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;

namespace XGSLab.Classes.Calculation
{
    [Serializable]
    public class LC_EFStoredInfos
    {
        /// <summary>
        /// The XML element names differ from the field names; for example ly_vv_x1 is read and
        /// written as ly_vv_xl. Stored files therefore follow the attribute text, not the field
        /// name.
        /// </summary>
        [XmlElement("ly_vv_xl")]
        public double ly_vv_x1;
        [XmlElement("ly_vv_xr")]
        public double ly_vv_x2;
        [XmlElement("ly_vv_yl")]
        public double ly_vv_y1;
        [XmlElement("ly_vv_yu")]
        public double ly_vv_y2;
        [XmlElement("ly_vv_zd")]
        public double ly_vv_z1;
        [XmlElement("ly_vv_zg")]
        public double ly_vv_z2;
		// BackGround dwg --> Abbiamo comunque le coordinate del disegno in ly_vv_x1, ecc
		public bool ly_vv_BackGround;
		// Parametri drawing
		public double lc_ef_x2d;
        public double lc_ef_y2d;
        public double lc_ef_z2d;
        public double lc_ef_alfa;
        public double lc_ef_beta;
        public double lc_ef_len;
        public double lc_ef_step;
        public double lc_ef_Emax;
        public double lc_ef_Emin;


        public LC_EFStoredInfos()
        {
        }

		/// <summary>
		/// Only x and y values are shifted: ly_vv_x1 120 with currProjTraslX 20 becomes 100. Z
		/// values, angles, length, step and limits are copied as they are.
		/// </summary>
		public void Apply(A.IApplication currProject, double currProjTraslX = 0, double currProjTraslY = 0)
		{
			// Applico traslazione e metri
			ProjectVariable ly = A.YB.GetProjectVariable(currProject);
			ly.ly_vv_BackGround = ly_vv_BackGround;
			ly.ly_vv_x1 = ly_vv_x1 - currProjTraslX;
			ly.ly_vv_x2 = ly_vv_x2 - currProjTraslX;
			ly.ly_vv_y1 = ly_vv_y1 - currProjTraslY;
			ly.ly_vv_y2 = ly_vv_y2 - currProjTraslY;
			ly.ly_vv_z1 = ly_vv_z1;
			ly.ly_vv_z2 = ly_vv_z2;
			// Parametri drawing

			PpvLc _05_EF_LC_AC_Mat = A.YB.kse(currProject);
			_05_EF_LC_AC_Mat.lc_ef_x2d = lc_ef_x2d - currProjTraslX;
			_05_EF_LC_AC_Mat.lc_ef_y2d = lc_ef_y2d - currProjTraslY;
			_05_EF_LC_AC_Mat.lc_ef_z2d = lc_ef_z2d;
			_05_EF_LC_AC_Mat.lc_ef_beta = lc_ef_beta;
			_05_EF_LC_AC_Mat.lc_ef_alfa = lc_ef_alfa;
			_05_EF_LC_AC_Mat.lc_ef_len = lc_ef_len;
			_05_EF_LC_AC_Mat.lc_ef_step = lc_ef_step;
			_05_EF_LC_AC_Mat.lc_ef_Emax = lc_ef_Emax;
			_05_EF_LC_AC_Mat.lc_ef_Emin = lc_ef_Emin;


			// Saved, as the twin stored infos (EFStoredInfos, LC_TSVStoredInfos) end.
			A.YB.O(currProject);
		}


    }
}
