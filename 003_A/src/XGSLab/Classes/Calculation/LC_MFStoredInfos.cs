/*
 * Holds saved view extents and line-drawing settings for a magnetic-field line result and writes
 * them back into the project. Apply copies the extents into the ProjectVariable and the lc_mf_
 * settings into the PpvLc from A.YB.kse, the same object that receives the electric-field line
 * settings. It subtracts the translation from X and Y only, then calls A.YB.O.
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
    public class LC_MFStoredInfos
    {
        /// <summary>
        /// Serialized under the element names given in the attributes, so stored files match those
        /// names rather than the field names.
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
		public double lc_mf_x2d;
        public double lc_mf_y2d;
        public double lc_mf_z2d;
        public double lc_mf_alfa;
        public double lc_mf_beta;
        public double lc_mf_len;
        public double lc_mf_step;
        public double lc_mf_Bmax;
        public double lc_mf_Bmin;
        public LC_MFStoredInfos()
        {

        }

		/// <summary>
		/// Same translation rule as the electric-field version: lc_mf_y2d 30 with currProjTraslY 10
		/// writes 20. The Bmax and Bmin range values go in unchanged.
		/// </summary>
		public void Apply(A.IApplication currProject,  double currProjTraslX = 0, double currProjTraslY = 0)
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

			PpvLc _05_EF_LC_AC_Mat = A.YB.kse(currProject);
			_05_EF_LC_AC_Mat.lc_mf_x2d = lc_mf_x2d - currProjTraslX;
			_05_EF_LC_AC_Mat.lc_mf_y2d = lc_mf_y2d - currProjTraslY;
			_05_EF_LC_AC_Mat.lc_mf_z2d = lc_mf_z2d;
			_05_EF_LC_AC_Mat.lc_mf_beta = lc_mf_beta;
			_05_EF_LC_AC_Mat.lc_mf_alfa = lc_mf_alfa;
			_05_EF_LC_AC_Mat.lc_mf_len = lc_mf_len;
			_05_EF_LC_AC_Mat.lc_mf_step = lc_mf_step;
			_05_EF_LC_AC_Mat.lc_mf_Bmax = lc_mf_Bmax;
			_05_EF_LC_AC_Mat.lc_mf_Bmin = lc_mf_Bmin;

			// Saved, as the twin stored infos (EFStoredInfos, LC_TSVStoredInfos) end.
			A.YB.O(currProject);
		}


    }

}
