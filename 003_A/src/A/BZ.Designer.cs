namespace A
{
    partial class BZ
    {
        
        private System.ComponentModel.IContainer components;

        
        private DevExpress.XtraReports.UI.XRLabel titleLabel;
        private DevExpress.XtraReports.UI.XRLabel modelLabel;
        private DevExpress.XtraReports.UI.XRLabel unitsLabel;
        private DevExpress.XtraReports.UI.XRLabel shieldLabel;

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

        #region Designer generated code

        private void InitializeComponent()
        {
            this.titleLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.modelLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.unitsLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.shieldLabel = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.shieldLabel,
            this.unitsLabel,
            this.modelLabel,
            this.titleLabel});
            this.Detail.HeightF = 162.6F;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Visible = false;
            // 
            // PageFooter
            // 
            this.PageFooter.HeightF = 54.8F;
            this.PageFooter.Visible = false;
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.HeightF = 118F;
            this.topMarginBand1.StylePriority.UseBackColor = false;
            this.topMarginBand1.StylePriority.UseBorderColor = false;
            // 
            // titleLabel
            // 
            this.titleLabel.Bookmark = "Title";
            this.titleLabel.BookmarkParent = this.modelLabel;
            this.titleLabel.Dpi = 96F;
            this.titleLabel.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.titleLabel.ForeColor = System.Drawing.Color.Maroon;
            this.titleLabel.LocationFloat = new DevExpress.Utils.PointFloat(10F, 129.52F);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.titleLabel.SizeF = new System.Drawing.SizeF(357.4001F, 23.08003F);
            this.titleLabel.StylePriority.UseFont = false;
            this.titleLabel.StylePriority.UseForeColor = false;
            this.titleLabel.Text = "titleLabel";
            // 
            // modelLabel
            // 
            this.modelLabel.Bookmark = "modelLabel";
            this.modelLabel.Dpi = 96F;
            this.modelLabel.Font = new DevExpress.Drawing.DXFont("Tahoma", 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.modelLabel.ForeColor = System.Drawing.Color.Maroon;
            this.modelLabel.LocationFloat = new DevExpress.Utils.PointFloat(10F, 94.83994F);
            this.modelLabel.Name = "modelLabel";
            this.modelLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.modelLabel.SizeF = new System.Drawing.SizeF(357.4001F, 23.08002F);
            this.modelLabel.StylePriority.UseFont = false;
            this.modelLabel.StylePriority.UseForeColor = false;
            this.modelLabel.Text = "modelLabel";
            // 
            // unitsLabel
            // 
            this.unitsLabel.Bookmark = "modelLabel";
            this.unitsLabel.Dpi = 96F;
            this.unitsLabel.Font = new DevExpress.Drawing.DXFont("Tahoma", 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.unitsLabel.ForeColor = System.Drawing.Color.Maroon;
            this.unitsLabel.LocationFloat = new DevExpress.Utils.PointFloat(10F, 10F);
            this.unitsLabel.Name = "unitsLabel";
            this.unitsLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.unitsLabel.SizeF = new System.Drawing.SizeF(357.4001F, 23.08002F);
            this.unitsLabel.StylePriority.UseFont = false;
            this.unitsLabel.StylePriority.UseForeColor = false;
            this.unitsLabel.Text = "unitsLabel";
            // 
            // shieldLabel
            // 
            this.shieldLabel.Dpi = 96F;
            this.shieldLabel.Font = new DevExpress.Drawing.DXFont("Tahoma", 12F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.shieldLabel.LocationFloat = new DevExpress.Utils.PointFloat(37.41992F, 39.3751F);
            this.shieldLabel.Name = "shieldLabel";
            this.shieldLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.shieldLabel.SizeF = new System.Drawing.SizeF(196.8F, 22.08001F);
            this.shieldLabel.StylePriority.UseFont = false;
            this.shieldLabel.Text = "shieldLabel";
            // 
            // BZ
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.topMarginBand1,
            this.ReportHeader,
            this.PageFooter});
            this.Margins = new DevExpress.Drawing.DXMargins(33F, 21F, 118F, 15F);
            this.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.Custom;
            this.RollPaper = true;
            this.SnapGridSize = 9.448819F;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
