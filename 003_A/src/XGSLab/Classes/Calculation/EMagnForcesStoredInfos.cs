/*
 * Stores a copy of the project's ly_vv settings, one flag and six bounds, and writes them back. O
 * reads them from the ProjectVariable returned by YB.krx, adding offsetX to both x bounds and
 * offsetY to both y bounds. The z bounds and the flag are copied unchanged. AN subtracts the same
 * offsets, so equal offsets restore the values: x1 of 10 with offsetX 5 is stored as 15 and
 * written back as 10.
 */
using System;
using Newtonsoft.Json;
using A;
using DevExpress.XtraEditors;
using XGSLabData.db;


namespace XGSLab.Classes.Calculation
{
    [type: Serializable]
    public class EMagnForcesStoredInfos
    {
        public double ly_vv_xl;

        public double ly_vv_xr;

        public double ly_vv_yl;

        public double ly_vv_yu;

        public double ly_vv_zd;

        public double ly_vv_zg;

        public bool ly_vv_BackGround;



        public double EMForce_maxr;

        public double EMForce_minr;

        public double EMForce_max;

        public double EMForce_min;



        public EMagnForcesStoredInfos()
        {
        }



        /// <summary>
        /// Fields map xl and xr to x1 and x2, yl and yu to y1 and y2, and zd and zg to z1 and z2.
        /// </summary>
        public void O(IApplication project, double offsetX = 0, double offsetY = 0)
        {
            XGSLabData.db.ProjectVariable variables = YB.krx(project);
            this.ly_vv_BackGround = variables.ly_vv_BackGround;
            this.ly_vv_xl = variables.ly_vv_x1 + offsetX;
            this.ly_vv_xr = variables.ly_vv_x2 + offsetX;
            this.ly_vv_yl = variables.ly_vv_y1 + offsetY;
            this.ly_vv_yu = variables.ly_vv_y2 + offsetY;
            this.ly_vv_zd = variables.ly_vv_z1;
            this.ly_vv_zg = variables.ly_vv_z2;
        }
        public void AN(IApplication project, double offsetX = 0, double offsetY = 0)
        {
            XGSLabData.db.ProjectVariable variables = YB.krx(project);
            variables.ly_vv_BackGround = this.ly_vv_BackGround;
            variables.ly_vv_x1 = this.ly_vv_xl - offsetX;
            variables.ly_vv_x2 = this.ly_vv_xr - offsetX;
            variables.ly_vv_y1 = this.ly_vv_yl - offsetY;
            variables.ly_vv_y2 = this.ly_vv_yu - offsetY;
            variables.ly_vv_z1 = this.ly_vv_zd;
            variables.ly_vv_z2 = this.ly_vv_zg;
        }
    }
}
