/*
 * Holds the volume bounds, background flag and TSV line settings of a stored result so they can be
 * serialized and written back into the project. Load copies the volume values into the project
 * variable record and the line values into the record returned by YB.kse. It shifts X and Y
 * coordinates by the given deltas, copies Z and every non-coordinate value unchanged, and calls
 * YB.O(module) last, after every field has been written.
 */
using A;
using XGSLabData.db;

namespace XGSLab.Classes.Calculation
{
    [System.Serializable]
    public class LC_TSVStoredInfos
    {
        /// <summary>
        /// Volume X1
        /// </summary>
        [System.Xml.Serialization.XmlElement("ly_vv_xl")]
        public double ly_vv_x1;

        /// <summary>
        /// Volume X2
        /// </summary>
        [System.Xml.Serialization.XmlElement("ly_vv_xr")]
        public double ly_vv_x2;

        /// <summary>
        /// Volume Y1
        /// </summary>
        [System.Xml.Serialization.XmlElement("ly_vv_yl")]
        public double ly_vv_y1;

        /// <summary>
        /// Volume Y2
        /// </summary>
        [System.Xml.Serialization.XmlElement("ly_vv_yu")]
        public double ly_vv_y2;

        /// <summary>
        /// Volume Z1
        /// </summary>
        [System.Xml.Serialization.XmlElement("ly_vv_zd")]
        public double ly_vv_z1;

        /// <summary>
        /// Volume Z2
        /// </summary>
        [System.Xml.Serialization.XmlElement("ly_vv_zg")]
        public double ly_vv_z2;

        /// <summary>
        /// Background
        /// </summary>
        public bool ly_vv_BackGround;

        /// <summary>
        /// Line settings. Load shifts only the x and y entries by the deltas; z, angle, length,
        /// step and the two voltage limits are copied as stored.
        /// </summary>
        public double lc_p_x2d;
        public double lc_p_y2d;
        public double lc_p_z2d;
        public double lc_p_alfa;
        public double lc_p_len;
        public double lc_p_step;
        public double lc_p_Vmax;
        public double lc_p_Vmin;

        public LC_TSVStoredInfos()
        {
        }

        /// <summary>
        /// Load stored infos
        /// </summary>
        /// <param name="module"></param>
        /// <param name="deltaX"></param>
        /// <param name="deltaY"></param>
        public void Load(IApplication module, double deltaX = 0, double deltaY = 0)
        {
            // Volume
            ProjectVariable ppv = YB.GetProjectVariable(module);
            ppv.ly_vv_BackGround = ly_vv_BackGround;
            // The deltas are subtracted from X and Y only. For example, a stored ly_vv_x1 of 105.0
            // with deltaX 100.0 becomes 5.0, and with the default deltas of 0 every value passes
            // through unchanged.
            ppv.ly_vv_x1 = ly_vv_x1 - deltaX;
            ppv.ly_vv_x2 = ly_vv_x2 - deltaX;
            ppv.ly_vv_y1 = ly_vv_y1 - deltaY;
            ppv.ly_vv_y2 = ly_vv_y2 - deltaY;
            ppv.ly_vv_z1 = ly_vv_z1;
            ppv.ly_vv_z2 = ly_vv_z2;

            // Linea TSV
            var ppvli = YB.kse(module);
            ppvli.lc_p_x2d = lc_p_x2d - deltaX;
            ppvli.lc_p_y2d = lc_p_y2d - deltaY;
            ppvli.lc_p_z2d = lc_p_z2d;
            ppvli.lc_p_alfa = lc_p_alfa;
            ppvli.lc_p_len = lc_p_len;
            ppvli.lc_p_step = lc_p_step;
            ppvli.lc_p_Vmax = lc_p_Vmax;
            ppvli.lc_p_Vmin = lc_p_Vmin;

            // Update teh DB
            YB.O(module);
        }
    }
}
