/*
 * Builds a soil-model report page on top of the QZ base: loading goes through O, which runs the
 * base load and then FillBRT. FillBRT sets header labels from MW.LDN texts and the project soil
 * parameters, then rebuilds two tables from the project context and places the soil-model graphs.
 * FillSoilMod writes one row per soil layer and FillSoilRes one row per soil resistivity item;
 * each first clears the designer's placeholder row. The columns depend on the module, on the
 * resistivity data, on zoning and on the project units, and both methods add cells through
 * AdiCelda.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DevExpress.XtraReports.UI;
using PRIROBEXLibrary;
using PRIROBEXLibrary.Enums;
using XGSLabGlobals.Enums;
// The report base under the name this page uses.
using ReportBase = A.QZ;

namespace A
{
    /// <summary>
    /// Report page whose MW, Project_Units, bands (ST, TH, GF, BF) and unit conversions come from
    /// the base class.
    /// </summary>
    public class IO : ReportBase
    {
        /// <summary>
        /// IO Class constructor without any argument
        /// </summary>
        public IO()
        {
            // Creates the designer controls; every fill method reads these fields, so they would
            // be null without this call.
            InitializeComponent();
        }

        /// <summary>
        /// IO Class constructor with main window reference argument
        /// </summary>
        /// <param name="MW"></param>
        public IO(IApplication MW)
            : base(MW)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fill the values when the BRT report is loaded
        /// </summary>
        /// <param name="sender"></param>
        public override void FillBRT(object sender)
        {
            // TH is hidden after the base fill runs, so this page overrides whatever visibility
            // the base sets.
            base.FillBRT(sender);
            TH.Visible = false;

            // This soil parameters row is read once; only its rhos and hs values are shown.
            XGSLabData.db.SoilParameter LSS = SoilHelper.GetProjectSoil(MW);

            XL_SoilModZone.Text = MW.LDN.Get(8703);
            XL_Model.Text = MW.LDN.Get(8726);
            XL_Model.Bookmark = MW.LDN.Get(8726);
            XL_Sheet.Text = MW.LDN.Get(8769);
            XL_Project.Text = LSS.rhos.ToString(XGSLab.DataBase.DigitFormatString);
            XL_GeoParam.Text = MW.LDN.Get(8836);
            // hs goes through ConvertHeightSI2Units before formatting, while rhos above is
            // formatted unconverted.
            XL_Rho_Eff.Text = ConvertHeightSI2Units(LSS.hs).ToString(XGSLab.DataBase.DigitFormatString);

            FillSoilMod();
            FillSoilRes();
            // The graph is anchored below XL_Rho_LF, not below the tables. With the designer
            // values, Y = 416.3199 + 22.08 + 20 = 458.3999, which is past the ST band height of
            // 448.3999.
            FillGraph(new PointF(GraphLocationX, XL_Rho_LF.LocationF.Y + XL_Rho_LF.SizeF.Height + 20f), new SizeF(GraphWidth, GraphHeight), 2);
            // Resetting the text on each fill keeps the Replace below working on the fixed text
            // rather than on a previous result. Replace changes nothing unless the text contains
            // the exact substring.
            XL_AN.Text = "Author:";
            if (Project_Units == ProjectUnits.ENGLISH)
            {
                XL_AN.Text = XL_AN.Text.Replace("Lineal (m)", "Linear (ft)");
            }
        }

        /// <summary>
        /// Rebuilds XT_Partition_VG as a header row plus one row per SoilLayerItems entry. In the
        /// lineaAC module a data row has 3 cells (idx, Rho_lf, h); otherwise it has 6.
        /// </summary>
        public void FillSoilMod()
        {
            bool isLineaAC = false;
            string final_string;

            Font fuente_t = new Font("Verdana", 10F, FontStyle.Bold);
            Font fuente_c = new Font("Verdana", 10F, FontStyle.Regular);

            float height = 25f;
            // Row height 25 gives a row width of 125.
            float widthC = 5f * height;

            XRTable table = XT_Partition_VG;

            table.BeginInit();
            // Clearing drops the designer's VG_TR1 placeholder and any rows from an earlier fill;
            // without it, repeated fills would append.
            table.Rows.Clear();
            table.Borders = DevExpress.XtraPrinting.BorderSide.All;

            if (MW.Module == XGSLabModule.lineaAC)
                isLineaAC = true;

            // The localized text is joined to fixed names and split on commas. A header with no
            // comma in that text has 3 or 6 cells, matching the data rows; each comma inside the
            // localized text adds one more header cell.
            if (isLineaAC)
                final_string = MW.LDN.Get(8908) + ",Rho_lf,h";
            else
                final_string = MW.LDN.Get(8908) + ",Rho_lf,Epsr_hf,Rho_eff,Epsr_eff,h";

            // Only header text containing "kg/m³" changes; the data values are not touched.
            if (Project_Units == ProjectUnits.ENGLISH)
            {
                final_string = final_string.Replace("kg/m³", "lb/ft³");
            }

            string[] ENCABEZADO_IG = final_string.Split(',');

            XRTableRow Titulos;
            XRTableCell celda;

            Titulos = new XRTableRow();
            Titulos.HeightF = height;
            Titulos.WidthF = widthC;

            for (int i = 0; i < ENCABEZADO_IG.Length; i++)
            {
                // No width is passed, so AdiCelda leaves cell widths to the row layout.
                celda = AdiCelda(Titulos, fuente_t, ENCABEZADO_IG[i]);
            }

            table.Rows.Add(Titulos);
            foreach (var item in MW.Project.ctx.SoilLayerItems)
            {
                XRTableRow fila = new XRTableRow();
                fila.HeightF = height;
                fila.WidthF = widthC;

                Titulos = fila;
                AdiCelda(Titulos, fuente_c, item.idx.ToString(XGSLab.DataBase.NumberFormatString));
                AdiCelda(Titulos, fuente_c, item.Rho_lf.ToString(XGSLab.DataBase.DigitFormatString));
                if (!isLineaAC)
                {
                    AdiCelda(Titulos, fuente_c, item.Epsr_hf.ToString(XGSLab.DataBase.DigitFormatString));
                    AdiCelda(Titulos, fuente_c, item.Rho_eff.ToString(XGSLab.DataBase.DigitFormatString));
                    AdiCelda(Titulos, fuente_c, item.Epsr_eff.ToString(XGSLab.DataBase.DigitFormatString));
                }

                // h is unit-converted and always shown with two decimals; idx uses the database
                // number format.
                AdiCelda(Titulos, fuente_c, ConvertValueSI2Units(item.h).ToString("0.00"));

                int index= table.Rows.Add(Titulos);
            }
            // Closes the BeginInit above, so the table lays out once after all rows are added.
            table.EndInit();
        }

        /// <summary>
        /// Rebuilds XT_Statistical with one row per SoilResistivity item. Columns: optional zone,
        /// a, optional bV and bA, c, R, Rho, percErr and the _Vn header over Enabled.
        /// </summary>
        public void FillSoilRes()
        {

            bool isLineaAC = false;
            bool isZonated = false;

            string final_string;
            string _Vn = MW.LDN.Get(9050);

            Font fuente_t = new Font("Verdana", 10F, FontStyle.Bold);
            Font fuente_c = new Font("Verdana", 10F, FontStyle.Regular);

            float height = 25f;
            float widthC = 5f * height;

            XRTable table = XT_Statistical;

            table.BeginInit();
            table.Rows.Clear();
            table.Borders = DevExpress.XtraPrinting.BorderSide.All;

            // The bV/bA columns are chosen from the data, not the module: one item with bA or bV
            // above 0 turns them on for every row. An empty collection leaves them off and
            // produces only the header.
            foreach (var item in MW.Project.ctx.SoilResistivity)
            {
                if (item.bA > 0 || item.bV > 0)
                    isLineaAC = true;
            }

            if (MW.SoilModelZone == EnumSoilZones.Zoned)
                isZonated = true;
            else
                isZonated = false;

            // Example: zoned and with bV/bA gives 9 header cells (zone text, a, bV, bA, c, R, Rho,
            // percErr, _Vn) and 9 data cells, provided the localized texts contain no commas.
            if (isLineaAC)
                final_string = "a,bV,bA,c,R,Rho,percErr," + _Vn;
            else
                final_string = "a,c,R,Rho,percErr," + _Vn;

            if (isZonated == true)
            {
                final_string = MW.LDN.Get(9255) + "," + final_string;
            }

            if (Project_Units == ProjectUnits.ENGLISH)
            {
                final_string = final_string.Replace("kg/m³", "lb/ft³");
            }

            string[] ENCABEZADO_R = final_string.Split(',');

            XRTableRow Titulos;
            Titulos = new XRTableRow();
            Titulos.HeightF = height;
            Titulos.WidthF = widthC;

            for (int i = 0; i < ENCABEZADO_R.Length; i++)
            {
                AdiCelda(Titulos, fuente_t, ENCABEZADO_R[i]);
            }

            table.Rows.Add(Titulos);

            foreach (var item in MW.Project.ctx.SoilResistivity)
            {
                XRTableRow fila = new XRTableRow();
                fila.HeightF = height;
                fila.WidthF = widthC;

                Titulos = fila;
                if (isZonated)
                    AdiCelda(Titulos, fuente_c, item.IDZone.ToString(XGSLab.DataBase.NumberFormatString));

                // a, bV, bA and c pass through ConvertValueSI2Units; R, Rho and percErr are
                // printed as stored, with two decimals.
                AdiCelda(Titulos, fuente_c, ConvertValueSI2Units(item.a).ToString("0.00"));
                if (isLineaAC)
                {
                    AdiCelda(Titulos, fuente_c, ConvertValueSI2Units(item.bV).ToString("0.00"));
                    AdiCelda(Titulos, fuente_c, ConvertValueSI2Units(item.bA).ToString("0.00"));
                }

                AdiCelda(Titulos, fuente_c, ConvertValueSI2Units(item.c).ToString("0.00"));
                AdiCelda(Titulos, fuente_c, item.R.ToString("0.00"));
                AdiCelda(Titulos, fuente_c, item.Rho.ToString("0.00"));
                AdiCelda(Titulos, fuente_c, item.percErr.ToString("0.00"));
                // The last column prints Enabled's own ToString text under the _Vn header.
                AdiCelda(Titulos, fuente_c, item.Enabled.ToString());
                int index = table.Rows.Add(Titulos);
            }

            table.EndInit();
        }

        /// <sumary>
        /// Add a cell to a row.
        /// </sumary>
        public DevExpress.XtraReports.UI.XRTableCell AdiCelda(DevExpress.XtraReports.UI.XRTableRow Fila, Font fuente_c, string texto, float TableWidth = 0)
        {
            // Every cell gets the given font and a padding of 2 on each side. WidthF is set only
            // when TableWidth is above 0; the default 0 leaves the width to the row.
            DevExpress.XtraReports.UI.XRTableCell celda = new DevExpress.XtraReports.UI.XRTableCell
            {
                Font = fuente_c,
                Text = texto,
                Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2)
            };

            if (TableWidth > 0)
            {
                celda.WidthF = TableWidth;
            }

            // The index Add returns is not used; callers get the cell itself.
            int w = Fila.Cells.Add(celda);

            return celda;
        }

        /// <summary>
        /// IZ loads every page through O: the base load (application object, units), then this
        /// page's fill.
        /// </summary>
        public override void O(object data)
        {
            // FillBRT reads MW and Project_Units, so it must run after base.O.
            base.O(data);
            FillBRT(data);
        }

        /// <summary>The project soil (the project's soil parameters row, IApplication.GetSoilParameter).</summary>
        private static class SoilHelper
        {
            /// <summary>
            /// Passes straight through to GetSoilParameter on the given application object.
            /// </summary>
            public static XGSLabData.db.SoilParameter GetProjectSoil(IApplication app) => app.GetSoilParameter();
        }

        #region DISEÑO

        /// <sumary>
        /// Places the soil graphs of the report at the given position and size.
        /// </sumary>
        private void FillGraph(System.Drawing.PointF P, System.Drawing.SizeF S, int plantas)
        {
            // Keeps only the graph entries marked for the SoilModel report, then hands them to the
            // list-taking FillGraph overload with the same position, size and count.
            var listG = MW.graph_structure_data.Where(item => item.report == EnumerationGraph.SoilModel).ToList();

            this.FillGraph(listG, P, S, plantas);


        }

        /// <summary>
        /// Managed parts are released only when disposing is true; base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Initialize the components
        /// </summary>
        private void InitializeComponent()
        {
            this.XL_Model = new DevExpress.XtraReports.UI.XRLabel();
            this.XL_Sheet = new DevExpress.XtraReports.UI.XRLabel();
            this.XL_Date = new DevExpress.XtraReports.UI.XRLabel();
            this.XL_Project = new DevExpress.XtraReports.UI.XRLabel();
            this.XL_AN = new DevExpress.XtraReports.UI.XRLabel();
            this.XL_Rho_Eff = new DevExpress.XtraReports.UI.XRLabel();
            this.XL_GeoParam = new DevExpress.XtraReports.UI.XRLabel();
            this.XT_Statistical = new DevExpress.XtraReports.UI.XRTable();
            this.XTR1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.XTC_1R1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.XTC_2R1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.XTC_3R1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.XT_Partition_VG = new DevExpress.XtraReports.UI.XRTable();
            this.VG_TR1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.VGC_TR1C1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.VGC_2R1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.VGC_TR1C3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.XL_SoilModZone = new DevExpress.XtraReports.UI.XRLabel();
            this.XL_Rho_LF = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.XT_Statistical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XT_Partition_VG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // ST
            // 
            this.ST.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.XL_Rho_LF,
            this.XL_SoilModZone,
            this.XT_Partition_VG,
            this.XT_Statistical,
            this.XL_GeoParam,
            this.XL_AN,
            this.XL_Rho_Eff,
            this.XL_Date,
            this.XL_Project,
            this.XL_Sheet,
            this.XL_Model});
            this.ST.HeightF = 448.3999F;
            // 
            // GF
            // 
            this.GF.Visible = false;
            // 
            // BF
            // 
            this.BF.HeightF = 53.16665F;
            this.BF.Visible = false;
            // 
            // TH
            // 
            this.TH.StylePriority.UseBackColor = false;
            this.TH.StylePriority.UseBorderColor = false;
            // 
            // XL_Model
            // 
            this.XL_Model.Bookmark = "Location";
            this.XL_Model.Dpi = 96F;
            this.XL_Model.Font = new DevExpress.Drawing.DXFont("Verdana", 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.XL_Model.ForeColor = System.Drawing.Color.Maroon;
            this.XL_Model.LocationFloat = new DevExpress.Utils.PointFloat(9.600096F, 9.600009F);
            this.XL_Model.Name = "XL_Model";
            this.XL_Model.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.XL_Model.SizeF = new System.Drawing.SizeF(207.4001F, 23.08002F);
            this.XL_Model.StylePriority.UseFont = false;
            this.XL_Model.StylePriority.UseForeColor = false;
            this.XL_Model.Text = "Location";
            // 
            // XL_Sheet
            // 
            this.XL_Sheet.Dpi = 96F;
            this.XL_Sheet.Font = new DevExpress.Drawing.DXFont("Verdana", 9.75F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.XL_Sheet.LocationFloat = new DevExpress.Utils.PointFloat(40.41992F, 363.16F);
            this.XL_Sheet.Name = "XL_Sheet";
            this.XL_Sheet.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.XL_Sheet.SizeF = new System.Drawing.SizeF(206.4001F, 22.08F);
            this.XL_Sheet.StylePriority.UseFont = false;
            this.XL_Sheet.Text = "Soil results";
            // 
            // XL_Date
            // 
            this.XL_Date.Dpi = 96F;
            this.XL_Date.Font = new DevExpress.Drawing.DXFont("Verdana", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.XL_Date.LocationFloat = new DevExpress.Utils.PointFloat(66.41992F, 385.2399F);
            this.XL_Date.Name = "XL_Date";
            this.XL_Date.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.XL_Date.SizeF = new System.Drawing.SizeF(95.99999F, 22.08F);
            this.XL_Date.StylePriority.UseFont = false;
            this.XL_Date.Text = "Project name:";
            // 
            // XL_Project
            // 
            this.XL_Project.Dpi = 96F;
            this.XL_Project.Font = new DevExpress.Drawing.DXFont("Verdana", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.XL_Project.LocationFloat = new DevExpress.Utils.PointFloat(174.82F, 385.2399F);
            this.XL_Project.Name = "XL_Project";
            this.XL_Project.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.XL_Project.SizeF = new System.Drawing.SizeF(313F, 22.08F);
            this.XL_Project.StylePriority.UseFont = false;
            this.XL_Project.Text = "Eyeshot";
            // 
            // XL_AN
            // 
            this.XL_AN.Dpi = 96F;
            this.XL_AN.Font = new DevExpress.Drawing.DXFont("Verdana", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.XL_AN.LocationFloat = new DevExpress.Utils.PointFloat(66.41992F, 407.3199F);
            this.XL_AN.Name = "XL_AN";
            this.XL_AN.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.XL_AN.SizeF = new System.Drawing.SizeF(95.99999F, 22.08F);
            this.XL_AN.StylePriority.UseFont = false;
            this.XL_AN.Text = "Author:";
            // 
            // XL_Rho_Eff
            // 
            this.XL_Rho_Eff.Dpi = 96F;
            this.XL_Rho_Eff.Font = new DevExpress.Drawing.DXFont("Verdana", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.XL_Rho_Eff.LocationFloat = new DevExpress.Utils.PointFloat(174.82F, 407.3199F);
            this.XL_Rho_Eff.Name = "XL_Rho_Eff";
            this.XL_Rho_Eff.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.XL_Rho_Eff.SizeF = new System.Drawing.SizeF(313F, 22.08F);
            this.XL_Rho_Eff.StylePriority.UseFont = false;
            this.XL_Rho_Eff.Text = "Eyeshot";
            // 
            // XL_GeoParam
            // 
            this.XL_GeoParam.Dpi = 96F;
            this.XL_GeoParam.Font = new DevExpress.Drawing.DXFont("Verdana", 9.75F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.XL_GeoParam.LocationFloat = new DevExpress.Utils.PointFloat(40.41992F, 50F);
            this.XL_GeoParam.Name = "XL_GeoParam";
            this.XL_GeoParam.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.XL_GeoParam.SizeF = new System.Drawing.SizeF(206.4001F, 22.08002F);
            this.XL_GeoParam.StylePriority.UseFont = false;
            this.XL_GeoParam.Text = "SOIL RECORDS";
            // 
            // XT_Statistical
            // 
            this.XT_Statistical.Dpi = 96F;
            this.XT_Statistical.LocationFloat = new DevExpress.Utils.PointFloat(40.41992F, 72.07996F);
            this.XT_Statistical.Name = "XT_Statistical";
            this.XT_Statistical.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.XTR1});
            this.XT_Statistical.SizeF = new System.Drawing.SizeF(672F, 24F);
            // 
            // XTR1
            // 
            this.XTR1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.XTC_1R1,
            this.XTC_2R1,
            this.XTC_3R1});
            this.XTR1.Dpi = 96F;
            this.XTR1.Name = "XTR1";
            this.XTR1.Weight = 1D;
            // 
            // XTC_1R1
            // 
            this.XTC_1R1.Dpi = 96F;
            this.XTC_1R1.Name = "XTC_1R1";
            this.XTC_1R1.Text = "XTC_1R1";
            this.XTC_1R1.Weight = 1D;
            // 
            // XTC_2R1
            // 
            this.XTC_2R1.Dpi = 96F;
            this.XTC_2R1.Name = "XTC_2R1";
            this.XTC_2R1.Text = "XTC_2R1";
            this.XTC_2R1.Weight = 1D;
            // 
            // XTC_3R1
            // 
            this.XTC_3R1.Dpi = 96F;
            this.XTC_3R1.Name = "XTC_3R1";
            this.XTC_3R1.Text = "XTC_3R1";
            this.XTC_3R1.Weight = 1D;
            // 
            // XT_Partition_VG
            // 
            this.XT_Partition_VG.Dpi = 96F;
            this.XT_Partition_VG.LocationFloat = new DevExpress.Utils.PointFloat(40.41992F, 294.16F);
            this.XT_Partition_VG.Name = "XT_Partition_VG";
            this.XT_Partition_VG.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.VG_TR1});
            this.XT_Partition_VG.SizeF = new System.Drawing.SizeF(672F, 24F);
            // 
            // VG_TR1
            // 
            this.VG_TR1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.VGC_TR1C1,
            this.VGC_2R1,
            this.VGC_TR1C3});
            this.VG_TR1.Dpi = 96F;
            this.VG_TR1.Name = "VG_TR1";
            this.VG_TR1.Weight = 1D;
            // 
            // VGC_TR1C1
            // 
            this.VGC_TR1C1.Dpi = 96F;
            this.VGC_TR1C1.Name = "VGC_TR1C1";
            this.VGC_TR1C1.Text = "XTC_1R1";
            this.VGC_TR1C1.Weight = 1D;
            // 
            // VGC_2R1
            // 
            this.VGC_2R1.Dpi = 96F;
            this.VGC_2R1.Name = "VGC_2R1";
            this.VGC_2R1.Text = "XTC_2R1";
            this.VGC_2R1.Weight = 1D;
            // 
            // VGC_TR1C3
            // 
            this.VGC_TR1C3.Dpi = 96F;
            this.VGC_TR1C3.Name = "VGC_TR1C3";
            this.VGC_TR1C3.Text = "XTC_3R1";
            this.VGC_TR1C3.Weight = 1D;
            // 
            // XL_SoilModZone
            // 
            this.XL_SoilModZone.Dpi = 96F;
            this.XL_SoilModZone.Font = new DevExpress.Drawing.DXFont("Verdana", 9.75F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.XL_SoilModZone.LocationFloat = new DevExpress.Utils.PointFloat(40.41992F, 272.08F);
            this.XL_SoilModZone.Name = "XL_SoilModZone";
            this.XL_SoilModZone.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.XL_SoilModZone.SizeF = new System.Drawing.SizeF(206.4001F, 22.08F);
            this.XL_SoilModZone.StylePriority.UseFont = false;
            this.XL_SoilModZone.Text = "SOIL MODEL";
            // 
            // XL_Rho_LF
            // 
            this.XL_Rho_LF.Dpi = 96F;
            this.XL_Rho_LF.Font = new DevExpress.Drawing.DXFont("Verdana", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.XL_Rho_LF.LocationFloat = new DevExpress.Utils.PointFloat(20.41992F, 416.3199F);
            this.XL_Rho_LF.Name = "XL_Rho_LF";
            this.XL_Rho_LF.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.XL_Rho_LF.SizeF = new System.Drawing.SizeF(95.99999F, 22.08F);
            this.XL_Rho_LF.StylePriority.UseFont = false;
            // 
            // IO
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.ST,
            this.TH,
            this.GF,
            this.BF});
            this.Version = "23.1";
            ((System.ComponentModel.ISupportInitialize)(this.XT_Statistical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XT_Partition_VG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.XRLabel XL_Model;
        private DevExpress.XtraReports.UI.XRLabel XL_AN;
        /// <summary>
        /// Its location and size set the vertical position of the graph in FillBRT.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel XL_Rho_LF;
        private DevExpress.XtraReports.UI.XRLabel XL_Date;
        private DevExpress.XtraReports.UI.XRLabel XL_Project;
        private DevExpress.XtraReports.UI.XRLabel XL_Rho_Eff;
        private DevExpress.XtraReports.UI.XRLabel XL_GeoParam;
        /// <summary>
        /// Holds a designer placeholder row of three cells; FillSoilRes clears it and builds the
        /// real rows.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable XT_Statistical;
        private DevExpress.XtraReports.UI.XRTableRow XTR1;
        private DevExpress.XtraReports.UI.XRTableCell XTC_1R1;
        private DevExpress.XtraReports.UI.XRTableCell XTC_2R1;
        private DevExpress.XtraReports.UI.XRTableCell XTC_3R1;
        private DevExpress.XtraReports.UI.XRLabel XL_SoilModZone;
        /// <summary>
        /// Holds a designer placeholder row of three cells; FillSoilMod clears it and builds the
        /// real rows.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable XT_Partition_VG;
        private DevExpress.XtraReports.UI.XRTableRow VG_TR1;
        private DevExpress.XtraReports.UI.XRTableCell VGC_TR1C1;
        private DevExpress.XtraReports.UI.XRTableCell VGC_2R1;
        private DevExpress.XtraReports.UI.XRTableCell VGC_TR1C3;
        private DevExpress.XtraReports.UI.XRLabel XL_Sheet;
        #endregion

        #endregion
    }
}
