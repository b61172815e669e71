using DevExpress.XtraReports.UI;
using System;
using A;

namespace A
{
    partial class VO
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraReports.UI.XRLabel lbXbc;
        private XRLabel lbArquivo;
        private XRLabel lbNomeArquivoRotulo;
        private XRLabel lbNomeArquivo;
        private XRLabel lbDataHora;
        private XRLabel lbDataHoraRotulo;
        /// <summary>The hidden calibration-date band the designer sizes and adds (the designer's leftover "GroupHeader1" heading suggests a group header).</summary>
        private GroupHeaderBand scDataCalibracao = new GroupHeaderBand();

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lbXbc = new DevExpress.XtraReports.UI.XRLabel();
            lbNomeArquivo = new DevExpress.XtraReports.UI.XRLabel();
            lbNomeArquivoRotulo = new DevExpress.XtraReports.UI.XRLabel();
            lbArquivo = new DevExpress.XtraReports.UI.XRLabel();
            lbDataHora = new DevExpress.XtraReports.UI.XRLabel();
            lbDataHoraRotulo = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            lbDataHoraRotulo,
            lbDataHora,
            lbNomeArquivo,
            lbNomeArquivoRotulo,
            lbArquivo,
            lbXbc});
            this.Detail.HeightF = 127.1248F;
            this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;

            // 
            // PageFooter
            // 
            this.PageFooter.Visible = false;
            // 
            // scDataCalibracao
            // 
            this.scDataCalibracao.HeightF = 51.62501F;
            this.scDataCalibracao.Visible = false;
            // 
            // GroupHeader1
            // 
            this.zj.HeightF = 123F;
            this.zj.StylePriority.UseBackColor = false;
            this.zj.StylePriority.UseBorderColor = false;
            // 
            // lbXbc
            // 
            this.lbXbc.Bookmark = "diretorio";
            this.lbXbc.Dpi = 96F;
            this.lbXbc.Font = new DevExpress.Drawing.DXFont("Tahoma", 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.lbXbc.ForeColor = System.Drawing.Color.Maroon;
            this.lbXbc.LocationFloat = new DevExpress.Utils.PointFloat(12.84009F, 16.92994F);
            this.lbXbc.Name = "lbXbc";
            this.lbXbc.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.lbXbc.SizeF = new System.Drawing.SizeF(156.4202F, 23.08001F);
            this.lbXbc.StylePriority.UseFont = false;
            this.lbXbc.StylePriority.UseForeColor = false;
            this.lbXbc.Text = "diretorio";
            // 
            // lbNomeArquivo
            // 
            this.lbNomeArquivo.Dpi = 96F;
            this.lbNomeArquivo.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.lbNomeArquivo.LocationFloat = new DevExpress.Utils.PointFloat(121.2402F, 99.9599F);
            this.lbNomeArquivo.Name = "AN";
            this.lbNomeArquivo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.lbNomeArquivo.SizeF = new System.Drawing.SizeF(259.2197F, 22.07998F);
            this.lbNomeArquivo.StylePriority.UseFont = false;
            this.lbNomeArquivo.Text = "ienh04.xgl";
            // 
            // lbNomeArquivoRotulo
            // 
            this.lbNomeArquivoRotulo.Dpi = 96F;
            this.lbNomeArquivoRotulo.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.lbNomeArquivoRotulo.LocationFloat = new DevExpress.Utils.PointFloat(12.84009F, 99.9599F);
            this.lbNomeArquivoRotulo.Name = "sy";
            this.lbNomeArquivoRotulo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.lbNomeArquivoRotulo.SizeF = new System.Drawing.SizeF(108.4001F, 22.07998F);
            this.lbNomeArquivoRotulo.StylePriority.UseFont = false;
            this.lbNomeArquivoRotulo.Text = "Nome do arquivo:";
            // 
            // lbArquivo
            // 
            this.lbArquivo.Dpi = 96F;
            this.lbArquivo.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.lbArquivo.LocationFloat = new DevExpress.Utils.PointFloat(12.84009F, 77.87988F);
            this.lbArquivo.Name = "XN";
            this.lbArquivo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.lbArquivo.SizeF = new System.Drawing.SizeF(108.4001F, 22.08001F);
            this.lbArquivo.StylePriority.UseFont = false;
            this.lbArquivo.Text = "ARQUIVO:";
            // 
            // lbDataHora
            // 
            this.lbDataHora.Dpi = 96F;
            this.lbDataHora.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.lbDataHora.LocationFloat = new DevExpress.Utils.PointFloat(121.2402F, 48.29989F);
            this.lbDataHora.Name = "FN";
            this.lbDataHora.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.lbDataHora.SizeF = new System.Drawing.SizeF(133.02F, 22.08001F);
            this.lbDataHora.StylePriority.UseFont = false;
            this.lbDataHora.Text = "é17h56 de 21 de dez. de 21";
            // 
            // lbDataHoraRotulo
            // 
            this.lbDataHoraRotulo.Dpi = 96F;
            this.lbDataHoraRotulo.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.lbDataHoraRotulo.LocationFloat = new DevExpress.Utils.PointFloat(12.84009F, 48.2999F);
            this.lbDataHoraRotulo.Name = "JN";
            this.lbDataHoraRotulo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.lbDataHoraRotulo.SizeF = new System.Drawing.SizeF(108.4001F, 22.08001F);
            this.lbDataHoraRotulo.StylePriority.UseFont = false;
            this.lbDataHoraRotulo.Text = "Data / Hora :";

            // 
            // VO
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.zj,
            this.PageFooter,
            this.scDataCalibracao});
            this.Margins = new DevExpress.Drawing.DXMargins(35F, 22F, 123F, 15F);
            this.Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)this).EndInit();

        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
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
    }
}
