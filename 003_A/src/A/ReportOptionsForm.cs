using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Formulário para seleção de relatórios a serem exportados
    /// </summary>
    public class ReportOptionsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Módulo de aplicação que será utilizado como fonte dos relatórios
        /// </summary>
        private IApplication cadModule = null;
        /// <summary>
        /// Listagem de opções de exportação de relatórios
        /// </summary>
        public List<ReportModuleItem> cnj = new List<ReportModuleItem>();

        /// <summary>
        /// Holds designer-created components; Dispose releases them when the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public ReportOptionsForm()
        {
            // Leaves cadModule unset, so the report options built on load have no application
            // module to read from.
            InitializeComponent();
        }

        /// <summary>
        /// Construtor padrão personalizado
        /// </summary>
        /// <param name="eCadModule">Módulo de aplicação que será utilizado como fonte dos relatórios</param>
        public ReportOptionsForm(IApplication eCadModule)
        {
            InitializeComponent();
            // Must be set before the form loads: LoadReportOptions casts this module to MainApplication to
            // fetch captions, and its Module value decides whether the first option is listed.
            cadModule = eCadModule;
        }

        /// <summary>
        /// Carrega opções de exportação de relatórios com base no módulo de aplicação selecionado
        /// </summary>
       private void LoadReportOptions()
       {
           // Verifica se o módulo de aplicação atual não é Resultado
           if (cadModule.Module != XGSLabGlobals.Enums.XGSLabModule.Results)
           {
                // Adiciona a opção de exportação do rerlatório do Cadastro
                cnj.Add(new ReportModuleItem(((MainApplication)cadModule).O.O(GDN.O(8380)), XGSLabGlobals.Enums.GsaReportModules.PriroBexPipeline, true));
           }

            // Adiciona a opção de exportação do rerlatório de Correntes do Solo
            cnj.Add(new ReportModuleItem(((MainApplication)cadModule).O.O(GDN.O(8726)), XGSLabGlobals.Enums.GsaReportModules.GroundingCurrents, true));
            
            // Adiciona a opção de exportação do rerlatório do Eletrodo de Aterramento
            cnj.Add(new ReportModuleItem(((MainApplication)cadModule).O.O(GDN.O(138127)), XGSLabGlobals.Enums.GsaReportModules.XGroundingElectrode, true));

           // Adiciona a opção de exportação do rerlatório de Sobretensões
            cnj.Add(new ReportModuleItem(((MainApplication)cadModule).O.O(GDN.O(9992)), XGSLabGlobals.Enums.GsaReportModules.PowerFrequencyOverVoltagesCalc, true));

           // Adiciona a opção de exportação do rerlatório de Outputs
           cnj.Add(new ReportModuleItem(((MainApplication)cadModule).O.O(GDN.O(11057)), XGSLabGlobals.Enums.GsaReportModules.EarthPotentialRise, true));

           // Adiciona a opção de exportação do rerlatório de Sobretensões Transitórias
           cnj.Add(new ReportModuleItem(((MainApplication)cadModule).O.O(GDN.O(11647)), XGSLabGlobals.Enums.GsaReportModules.TransientResponseEMTP, true));

           // Adiciona a opção de exportação do rerlatório de Sobretensões Transitórias EMTP-ATPDRAW
           cnj.Add(new ReportModuleItem(((MainApplication)cadModule).O.O(GDN.O(12272)), XGSLabGlobals.Enums.GsaReportModules.OverVoltagesEMTPATPDRAW, true));

           // Adiciona a opção de exportação do rerlatório de Comunicação
           cnj.Add(new ReportModuleItem(((MainApplication)cadModule).O.O(GDN.O(138174)), XGSLabGlobals.Enums.GsaReportModules.CommunicationIndution, true));

           // Adiciona a opção de exportação do rerlatório dos Cálculos Auxiliares
           cnj.Add(new ReportModuleItem(((MainApplication)cadModule).O.O(GDN.O(13593)), XGSLabGlobals.Enums.GsaReportModules.AccessoryCalc, true));

           // Limpa a listagem de Relatórios exibida
           reportsChecklist.Items.Clear();

            // Percorre todas as opções de Relatórios selecionáveis para preencher a listagem com os elementos a serem selecionados
            foreach (ReportModuleItem option in cnj)
            {
                // Adiciona Item a listagem
                reportsChecklist.Items.Add(option.Description ?? GDN.O(138199), option.Selected);
            }
       }

       /// <summary>
       /// Evento momento antes do formulário ser carregado na tela
       /// </summary>
       /// <param name="sender">Objeto que lançou o evento</param>
       /// <param name="e">Argumentos de entrada do evento</param>
       private void Form_Load(object sender, EventArgs e)
       {
            // Rebuilds the checklist from cnj at load, replacing the placeholder items added by
            // the designer. Each checklist item at index i must match cnj[i], because
            // buttonOk_Click copies the check states back by position. In the Results module the
            // list has one fewer entry.
            if (cadModule != null)
                this.LoadReportOptions();
            else
                reportsChecklist.Items.Clear();
       }

        /// <summary>
        /// Evento de click no botão Select All
        /// </summary>
        /// <param name="sender">Objeto que lançou o evento</param>
        /// <param name="e">Argumentos de entrada do evento</param>
        private void buttonAll_Click(object sender, EventArgs e)
        {
            // Percorre todos os elementos selecionáveis
            for (int index = 0; index < reportsChecklist.Items.Count; index++)
            {
                // Marca todos os registros selecionáveis como selecionados
                reportsChecklist.SetItemChecked(index, true);
            }
        }

        /// <summary>
        /// Busca os relatórios que foram marcados como selecionados
        /// </summary>
        /// <param name="sender">Objeto que lançou o evento</param>
        /// <param name="e">Argumentos de entrada do evento</param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Percorre todos os elementos selecionáveis
            for (int index = 0; index < reportsChecklist.Items.Count; index++)
            {
                // Copia status de seleção originado do formulário
                cnj[index].Selected = reportsChecklist.GetItemChecked(index);
            }

            // Retorno do formulário
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base form is disposed last, after the components it owns.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonAll = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.panelList = new System.Windows.Forms.Panel();
            this.reportsChecklist = new System.Windows.Forms.CheckedListBox();
            this.panelBottom.SuspendLayout();
            this.panelList.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_bot_2
            // 
            this.panelBottom.Controls.Add(this.buttonAll);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 319);
            this.panelBottom.Name = "panel_bot_2";
            this.panelBottom.Size = new System.Drawing.Size(539, 70);
            this.panelBottom.TabIndex = 1;
            // 
            // buttonAll
            // 
            this.buttonAll.BackColor = System.Drawing.SystemColors.Control;
            this.buttonAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonAll.Location = new System.Drawing.Point(12, 18);
            this.buttonAll.Name = "buttonAll";
            this.buttonAll.Size = new System.Drawing.Size(107, 40);
            this.buttonAll.TabIndex = 1;
            this.buttonAll.Text = "Select All";
            this.buttonAll.UseVisualStyleBackColor = false;
            this.buttonAll.Click += new System.EventHandler(this.buttonAll_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOk.Location = new System.Drawing.Point(420, 18);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(107, 40);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "Exit";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // panel1
            // 
            this.panelList.Controls.Add(this.reportsChecklist);
            this.panelList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelList.Location = new System.Drawing.Point(0, 0);
            this.panelList.Name = "panel1";
            this.panelList.Padding = new System.Windows.Forms.Padding(2);
            this.panelList.Size = new System.Drawing.Size(539, 319);
            this.panelList.TabIndex = 2;
            // 
            // reports_checklist
            // 
            this.reportsChecklist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportsChecklist.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reportsChecklist.FormattingEnabled = true;
            this.reportsChecklist.Items.AddRange(new object[] {
            "Consolidated Database",
            "Soil Analysis",
            "Circuit Parameters",
            "Grounding Currents",
            "Reduction Factors",
            "EPR Profile",
            "EPR",
            "Earthing System",
            "Scenarios Parameters",
            "Calculation Analysis"});
            this.reportsChecklist.Location = new System.Drawing.Point(2, 2);
            this.reportsChecklist.Name = "reports_checklist";
            this.reportsChecklist.Size = new System.Drawing.Size(535, 315);
            this.reportsChecklist.TabIndex = 1;
            // 
            // frmChecklistExportRel
            // 
            this.ClientSize = new System.Drawing.Size(539, 389);
            this.Controls.Add(this.panelList);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(555, 428);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(549, 421);
            this.Name = "frmChecklistExportRel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Reports to Export";
            this.Load += new System.EventHandler(this.Form_Load);
            this.panelBottom.ResumeLayout(false);
            this.panelList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonAll;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Panel panelList;
        /// <summary>
        /// The ten designer items are placeholders only; LoadReportOptions clears them and refills
        /// the list from cnj.
        /// </summary>
        private System.Windows.Forms.CheckedListBox reportsChecklist;
    }
}
