using A;
using System;
using System.Xml.Serialization;
using XGSLabData.db;

namespace XGSLab.Classes.Calculation
{
    /// <summary>
    /// Class for variables of projects (area) at the calculation time.
    /// </summary>
    [Serializable()]
    public class EFStoredInfos
    {
        /// <summary>
        /// volume X1, volume of visualization (area).
        /// </summary>
        [XmlElement("ly_vv_xl")]
        public double ly_vv_x1; // X1 (3D)

        /// <summary>
        /// volume X2, volume of visualization (area).
        /// </summary>
        [XmlElement("ly_vv_xr")]
        public double ly_vv_x2; // X2 (3D)

        /// <summary>
        /// volume Y1, volume of visualization (area).
        /// </summary>
        [XmlElement("ly_vv_yl")]
        public double ly_vv_y1; // Y1 (3D)

        /// <summary>
        /// volume Y2, volume of visualization (area).
        /// </summary>
        [XmlElement("ly_vv_yu")]
        public double ly_vv_y2; // Y2 (3D)

        /// <summary>
        /// volume Z1, volume of visualization (area).
        /// </summary>
        [XmlElement("ly_vv_zd")]
        public double ly_vv_z1; // Z1 (3D)

        /// <summary>
        /// volume Z2, volume of visualization (area).
        /// </summary>
        [XmlElement("ly_vv_zg")]
        public double ly_vv_z2; // Z2 (3D)

        /// <summary>
        /// Back ground colour.
        /// </summary>
        public bool ly_vv_BackGround;

        /// <summary>
        /// Field centre X (3D).
        /// </summary>
        public double ac_ef_x3d;
        /// <summary>
        /// Field centre Y (3D).
        /// </summary>
        public double ac_ef_y3d;
        /// <summary>
        /// Field centre Z (3D).
        /// </summary>
        public double ac_ef_z3d;
        /// <summary>
        /// Field azimuth.
        /// </summary>
        public double ac_ef_alfa;
        /// <summary>
        /// Field altitude.
        /// </summary>
        public double ac_ef_beta;
        /// <summary>
        /// Field lenght (along az).
        /// </summary>
        public double ac_ef_len;
        /// <summary>
        /// Field width (along alt).
        /// </summary>
        public double ac_ef_width;
        /// <summary>
        /// Field step along lenght.
        /// </summary>
        public double ac_ef_stepL;
        /// <summary>
        /// Field step along width.
        /// </summary>
        public double ac_ef_stepW;
        /// <summary>
        /// Filter upper limit.
        /// </summary>
        public double ac_ef_Emaxr;
        /// <summary>
        /// Filter lower limit.
        /// </summary>
        public double ac_ef_Eminr;
        /// <summary>
        /// Field upper limit.
        /// </summary>
        public double ac_ef_Emax;
        /// <summary>
        /// Field lower limit.
        /// </summary>
        public double ac_ef_Emin;

        /// <summary>
        /// Updates current progject with input values. It also restores input df values
        /// </summary>
        public string RestoreToProject(IApplication parent, double offsetX = 0.0f, double offsetY = 0.0f)
        {
            // Update volume 
            ProjectVariable objPV = YB.krx(parent);
            // Only X and Y limits are shifted by the offset; Z limits and the background flag are
            // copied as stored.
            objPV.ly_vv_BackGround = this.ly_vv_BackGround;
            objPV.ly_vv_x1 = this.ly_vv_x1 - offsetX;
            objPV.ly_vv_x2 = this.ly_vv_x2 - offsetX;
            objPV.ly_vv_y1 = this.ly_vv_y1 - offsetY;
            objPV.ly_vv_y2 = this.ly_vv_y2 - offsetY;
            objPV.ly_vv_z1 = this.ly_vv_z1;
            objPV.ly_vv_z2 = this.ly_vv_z2;

            // Create a new PpvAc
            PpvAc ppvAc = UFX.O(parent.Project.ctx, objPV.IDProject, "", 2, false);

            // Field centre X/Y are shifted by the same offsets as the grid coordinates so the
            // plane and its points stay aligned; angles, sizes and steps do not depend on
            // position.
            ppvAc.ac_ef_x3d = ac_ef_x3d - offsetX;
            ppvAc.ac_ef_y3d = ac_ef_y3d - offsetY;
            ppvAc.ac_ef_z3d = ac_ef_z3d;
            ppvAc.ac_ef_beta = ac_ef_beta;
            ppvAc.ac_ef_alfa = ac_ef_alfa;
            ppvAc.ac_ef_len = ac_ef_len;
            ppvAc.ac_ef_width = ac_ef_width;
            ppvAc.ac_ef_stepL = ac_ef_stepL;
            ppvAc.ac_ef_stepW = ac_ef_stepW;

            // Restore Filters and limits
            if (parent.IN == 0.0f)
            {
                // Keeps the limits below, and the field values multiplied later by the caller,
                // from all collapsing to zero. This step changes parent.IN for the whole project.
                parent.IN = 1.0f;
            }

            // Limits are scaled by the same parent.IN factor as the restored field values, so
            // filters still match the data.
            parent.Properties.Gui.AcEF.FilterMax = ac_ef_Emaxr * parent.IN;
            parent.Properties.Gui.AcEF.FilterMin = ac_ef_Eminr * parent.IN;
            parent.Properties.Gui.AcEF.FieldMax = ac_ef_Emax * parent.IN;
            parent.Properties.Gui.AcEF.FieldMin = ac_ef_Emin * parent.IN;

            // Save the PpvAc into the DB
            parent.Project.ctx.PpvAc.Add(ppvAc);

            // Save the mofification of variables
            VQN.NN(parent);

            // The name of the new entry is the key the caller uses for the restored result.
            return ppvAc.Name;
        }
    }
}
