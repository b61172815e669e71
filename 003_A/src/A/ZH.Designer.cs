using System.ComponentModel;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Window per la gestione diretta delle informazioni relative alle celle di rete
    /// </summary>
    public class ZH : CD
    {
        #region VARIABILI PRIVATE PER LA GESTIONE DELLA DLOG
        /// <summary>Componenti dello stesso tipo o annidati in oggetti dello stesso tipo</summary>
        private IContainer components = null; 
        private XGSLab.Controls.CellEditControl cellEditControl;
        #endregion

        #region COSTRUTTORI DELLA CLASSE
        /// <summary>Inizializzo tutti i componenti</summary>
        public ZH()
        {
            InitializeComponent();
        }

        /// <summary>Permette l'inizializzazione del componente con i dati relativi alla rete passata</summary>
        /// <param name="network">Rappresenta la rete manipolata al momento</param>
        /// <param name="cells">Celle di rete da gestire</param>
        public ZH(IApplication network, System.Collections.Generic.List<XGSLabData.db.NetsCell> cells) : base(network)
        {
            InitializeComponent();
            cellEditControl.Initialize(network, cells);
        }
        #endregion

        #region METODI E PROPRIETA' NON PUBBLICI
        /// <summary>
        /// Utilizzare la distruzione di tutte le risorse.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. 
        /// Non modificare il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.cellEditControl = new XGSLab.Controls.CellEditControl();
            this.SuspendLayout();

            this.cellEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellEditControl.Location = new System.Drawing.Point(0, 0);
            this.cellEditControl.Name = GDN.O(120649);
            this.cellEditControl.Size = new System.Drawing.Size(249, 583);
            this.cellEditControl.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(249, 583);
            this.Controls.Add(this.cellEditControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = GDN.O(120682);
            this.Text = GDN.O(120682);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
