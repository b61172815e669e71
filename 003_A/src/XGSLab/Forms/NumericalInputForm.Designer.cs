using XGSLab.Forms;
namespace XGSLab.Forms
{
    partial class NumericalInputForm
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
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

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte do designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumericalInputForm));
            this.panTop = new System.Windows.Forms.Panel();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.pagConductors = new DevExpress.XtraTab.XtraTabPage();
            this.pagSegment = new DevExpress.XtraTab.XtraTabPage();
            this.pagConnections = new DevExpress.XtraTab.XtraTabPage();
            this.pagBackground = new DevExpress.XtraTab.XtraTabPage();
            this.pagCadEntities = new DevExpress.XtraTab.XtraTabPage();
            this.pagCondSymbols = new DevExpress.XtraTab.XtraTabPage();
            this.panTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.tabControl);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(970, 426);
            this.panTop.TabIndex = 1;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.pagConductors;
            this.tabControl.Size = new System.Drawing.Size(970, 426);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pagConductors,
            this.pagSegment,
            this.pagConnections,
            this.pagBackground,
            this.pagCadEntities,
            this.pagCondSymbols});
            this.tabControl.Click += new System.EventHandler(this.xtraTabControl1_Click);
            this.tabControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControl_MouseDown);
            // 
            // pagConductors
            // 
            this.pagConductors.Name = "pagConductors";
            this.pagConductors.Size = new System.Drawing.Size(964, 398);
            this.pagConductors.Text = "Conductors";
            // 
            // pagSegment
            // 
            this.pagSegment.Name = "pagSegment";
            this.pagSegment.PageVisible = false;
            this.pagSegment.Size = new System.Drawing.Size(964, 398);
            this.pagSegment.Text = "Segments";
            // 
            // pagConnections
            // 
            this.pagConnections.Name = "pagConnections";
            this.pagConnections.Size = new System.Drawing.Size(964, 398);
            this.pagConnections.Text = "Connections";
            // 
            // pagBackground
            // 
            this.pagBackground.Name = "pagBackground";
            this.pagBackground.Size = new System.Drawing.Size(964, 398);
            this.pagBackground.Text = "Background";
            // 
            // pagCadEntities
            // 
            this.pagCadEntities.Name = "pagCadEntities";
            this.pagCadEntities.Size = new System.Drawing.Size(964, 398);
            this.pagCadEntities.Text = "CAD Entities";
            // 
            // pagCondSymbols
            // 
            this.pagCondSymbols.Name = "pagCondSymbols";
            this.pagCondSymbols.PageVisible = false;
            this.pagCondSymbols.Size = new System.Drawing.Size(964, 398);
            this.pagCondSymbols.Text = "Cond Symbols";
            // 
            // NumericalInputForm
            // 
            this.ClientSize = new System.Drawing.Size(970, 426);
            this.Controls.Add(this.panTop);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("NumericalInputForm.IconOptions.Icon")));
            this.Name = "NumericalInputForm";
            this.Text = "XGS Lab - Import Data";
            this.Load += new System.EventHandler(this.NumericalInputForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.NumericalInputForm_Paint);
            this.panTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panTop;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage pagConductors;
        private DevExpress.XtraTab.XtraTabPage pagBackground;
        private DevExpress.XtraTab.XtraTabPage pagConnections;
        private DevExpress.XtraTab.XtraTabPage pagSegment;
        private DevExpress.XtraTab.XtraTabPage pagCadEntities;
        private DevExpress.XtraTab.XtraTabPage pagCondSymbols;
    }
}
