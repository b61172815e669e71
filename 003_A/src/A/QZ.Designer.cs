namespace A
{
    partial class QZ
    {
       
        private System.ComponentModel.IContainer components;

        
        public DevExpress.XtraReports.UI.DetailBand Detail;
        public DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        public DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        public DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.XRLabel xrPaginaActual;
        private System.Windows.Forms.BindingSource objectDataSource;
        private System.Windows.Forms.BindingSource lbUserDataSet;
        private System.Windows.Forms.BindingSource lbUserBSDataSet;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelFecha;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;

        #region Component Designer generated code

        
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

        #endregion Component Designer generated code
    }
}
