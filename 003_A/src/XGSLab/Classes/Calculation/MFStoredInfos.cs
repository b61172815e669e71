/*
 * Holds saved view extents and area-grid settings for a magnetic-field area result and turns them
 * into a new PpvAc entry in the project. Apply updates the ProjectVariable extents and fills an
 * entry made by A.UFX.O with the ac_mf_ geometry, shifting X and Y by the translation. It sets the
 * AcMF plot's filter and field range scaled by currProject.IN, then adds the entry to the context.
 * Finally it saves through A.YB.O and returns the entry's name.
 */
using System;
using System.Xml.Serialization;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using XGSLab.Classes.Support;


namespace XGSLab.Classes.Calculation
{

    [Serializable]
    public class MFStoredInfos
    {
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
		public double ac_mf_x3d;
        public double ac_mf_y3d;
        public double ac_mf_z3d;
        public double ac_mf_alfa;
        public double ac_mf_beta;
        public double ac_mf_len;
        public double ac_mf_width;
        public double ac_mf_stepL;
        public double ac_mf_stepW;
        /// <summary>
        /// These four range values are not copied into the PpvAc; Apply sends them to the AcMF plot
        /// settings, multiplied by currProject.IN.
        /// </summary>
        public double ac_mf_Bmaxr;
        public double ac_mf_Bminr;
        public double ac_mf_Bmax;
        public double ac_mf_Bmin;
		

		public MFStoredInfos()
        {

        }

		public string Apply(A.IApplication currProject, double currProjTraslX = 0, double currProjTraslY = 0)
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


			// The fourth argument is 1 here and 0 in TSVStoredInfos.Apply; the other arguments of
			// the two calls are the same.
			PpvAc ppvAc = A.UFX.O(currProject.Project.ctx, ly.IDProject, "", 1, false);
			ppvAc.ac_mf_x3d = ac_mf_x3d - currProjTraslX;
			ppvAc.ac_mf_y3d = ac_mf_y3d - currProjTraslY;
			ppvAc.ac_mf_z3d = ac_mf_z3d;
			ppvAc.ac_mf_alfa = ac_mf_alfa;
			ppvAc.ac_mf_beta = ac_mf_beta;
			ppvAc.ac_mf_len = ac_mf_len;
			ppvAc.ac_mf_width = ac_mf_width;
			ppvAc.ac_mf_stepL = ac_mf_stepL;
			ppvAc.ac_mf_stepW = ac_mf_stepW;
			// A zero IN is set to 1 on the project itself, so the plot limits keep the stored
			// values instead of all becoming 0: ac_mf_Bmax 5 stays 5.
			if (currProject.IN == 0)
				currProject.IN = 1;




			((A.PlotBase)currProject.Properties.Gui.AcMF).FilterMax = ac_mf_Bmaxr * currProject.IN;
			((A.PlotBase)currProject.Properties.Gui.AcMF).FilterMin = ac_mf_Bminr * currProject.IN;
			((A.PlotBase)currProject.Properties.Gui.AcMF).FieldMax = ac_mf_Bmax * currProject.IN;
			((A.PlotBase)currProject.Properties.Gui.AcMF).FieldMin = ac_mf_Bmin * currProject.IN;

			// Added to the context and saved below; the created entry's name is what
			// callers use to find it again.
			PpvAc mfStored = currProject.Project.ctx.PpvAc.Add(ppvAc);

			// Saved, as the twin stored infos (EFStoredInfos, LC_TSVStoredInfos) end.
			A.YB.O(currProject);
			return mfStored.Name;

		}



    }

}
