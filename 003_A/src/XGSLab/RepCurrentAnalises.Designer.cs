namespace XGSLab
{
    partial class RepCurrentAnalises
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UI.XRLabel label1;
        private DevExpress.XtraReports.UI.XRLabel label2;
        private DevExpress.XtraReports.UI.XRTable lineTable;
        private DevExpress.XtraReports.UI.XRTableRow lineRow;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new DevExpress.XtraReports.UI.XRLabel();
            this.label2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lineTable = new DevExpress.XtraReports.UI.XRTable();
            this.lineRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            ((System.ComponentModel.ISupportInitialize)(this.lineTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // zbReportTitle
            // 
            this.zbReportTitle.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lineTable,
            this.label2,
            this.label1});
            this.zbReportTitle.HeightF = 134.3332F;
            this.zbReportTitle.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
            // 
            // zbPageHeader
            // 
            this.zbPageHeader.Visible = false;
            // 
            // zbPageFooter
            // 
            this.zbPageFooter.Visible = false;
            // 
            // zbReportDescription
            // 
            this.zbReportDescription.StylePriority.UseBackColor = false;
            this.zbReportDescription.StylePriority.UseBorderColor = false;
            // 
            // label1
            // 
            this.label1.Bookmark = "Tabela de medidas";
            this.label1.Font = new DevExpress.Drawing.DXFont("Arial", 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.LocationFloat = new DevExpress.Utils.PointFloat(9.999974F, 27.70834F);
            this.label1.Name = "label1";
            this.label1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label1.SizeF = new System.Drawing.SizeF(372.2918F, 24.04169F);
            this.label1.StylePriority.UseFont = false;
            this.label1.StylePriority.UseForeColor = false;
            this.label1.Text = "Tabela de medidas";
            // 
            // label2
            // 
            this.label2.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.label2.LocationFloat = new DevExpress.Utils.PointFloat(10.0001F, 66.66666F);
            this.label2.Name = "label2";
            this.label2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.label2.SizeF = new System.Drawing.SizeF(215.0001F, 23F);
            this.label2.StylePriority.UseFont = false;
            this.label2.Text = "Surface";
            // 
            // lineTable
            // 
            this.lineTable.LocationFloat = new DevExpress.Utils.PointFloat(10.0001F, 89.66662F);
            this.lineTable.Name = "lineTable";
            this.lineTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.lineRow});
            this.lineTable.SizeF = new System.Drawing.SizeF(300F, 25F);
            // 
            // lineRow
            // 
            this.lineRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell2,
            this.xrTableCell3});
            this.lineRow.Name = "lineRow";
            this.lineRow.Weight = 1D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Text = "xrTableCell1";
            this.xrTableCell1.Weight = 1D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Text = "xrTableCell2";
            this.xrTableCell2.Weight = 1D;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Text = "xrTableCell3";
            this.xrTableCell3.Weight = 1D;
            // 
            // RepCurrentAnalises
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.zbReportTitle,
            this.zbReportDescription,
            this.zbPageHeader,
            this.zbPageFooter});
            this.Version = "24.2";
            ((System.ComponentModel.ISupportInitialize)(this.lineTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
