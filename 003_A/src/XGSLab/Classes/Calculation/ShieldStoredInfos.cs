/*
 * Holds the volume bounds, background flag and shield region settings of a stored result for
 * serialization, and writes them back into the project. Load sets the project variable volume,
 * shifting the X and Y bounds by the deltas. It then fills the region object returned by
 * YB.O(module, HFX.IL, 4) with position, angle, length, width and step, and finally calls
 * YB.O(module) after all fields are written.
 */
using A;
using XGSLabData.db;

namespace XGSLab.Classes.Calculation
{
    [System.Serializable]
    public class ShieldStoredInfos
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
        /// Shield region settings. On Load only the x and y position is shifted by the deltas.
        /// </summary>
        public double ac_sh_x3d;
        public double ac_sh_y3d;
        public double ac_sh_z3d;
        public double ac_sh_alfa;
        public double ac_sh_len;
        public double ac_sh_width;
        public double ac_sh_step;
        public double ac_sh_Hmax;
        public double ac_sh_Hmin;

        public ShieldStoredInfos()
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
            ppv.ly_vv_x1 = ly_vv_x1 - deltaX;
            ppv.ly_vv_x2 = ly_vv_x2 - deltaX;
            ppv.ly_vv_y1 = ly_vv_y1 - deltaY;
            ppv.ly_vv_y2 = ly_vv_y2 - deltaY;
            ppv.ly_vv_z1 = ly_vv_z1;
            ppv.ly_vv_z2 = ly_vv_z2;

            // Shield
            var calcRegion = YB.O(module, HFX.IL, 4);
            // Only X and Y take the deltas; Z, angle, length and width are copied as stored. For
            // example, with deltaX 50 a stored ac_sh_x3d of 60 gives X = 10.
            calcRegion.X = ac_sh_x3d - deltaX;
            calcRegion.Y = ac_sh_y3d - deltaY;
            calcRegion.Z = ac_sh_z3d;
            calcRegion.Alfa = ac_sh_alfa;
            calcRegion.Lenght = ac_sh_len;
            calcRegion.Width = ac_sh_width;
            // The single stored step feeds both the length step and the width step, so StepL and
            // StepW always end up equal after Load.
            calcRegion.StepL = ac_sh_step;
            calcRegion.StepW = ac_sh_step;

            // Update teh DB
            YB.O(module);
        }
    }
}
