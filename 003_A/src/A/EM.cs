using System;
using System.Windows.Forms;
using ValvoZa.Classes.Support;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// Formulário para inclusão/edição de título do relatório e cabeçalhos/rodapés
    /// </summary>
    public class EM : CD
    {
        /// <summary>
        /// Evento que dispara ao clicar no botão Ok
        /// </summary>
        public event EventHandler RN;
        /// <summary>
        /// Evento que dispara ao clicar no botão Cancel
        /// </summary>
        public event EventHandler VN;
        /// <summary>
        /// Desenho associado
        /// </summary>
        public TextBoxDistrib cnq = null;

        /// <summary>
        /// Holds designer-created components; Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Construtor padrão personalizado
        /// </summary>
        /// <param name="eCadModule">Módulo de aplicação que será utilizado como fonte dos relatórios</param>
        /// <param name="txtBoxDistrib">Desenho associado</param>
        public EM(IApplication eCadModule, TextBoxDistrib txtBoxDistrib) : base(eCadModule)
        {
            try
            {
                // Controls must exist before the localized texts below are assigned to them.
                InitializeComponent();                
                // diy comes from the base class and is cast to MainApplication to resolve localized captions by
                // key. This overrides the designer's title.
                this.Text = ((MainApplication)diy).O.O(GDN.O(138675));
                // Idioma do label Title
                label_Title.Text = ((MainApplication)diy).O.O(GDN.O(138698));
                // Idioma do label Headers and Footers
                labelHeaderFooter.Text = ((MainApplication)diy).O.O(GDN.O(138721));               
                
                // Idiomaniza o Form
                ((MainApplication)diy).O.O((Form)this);
                // The text box is stored last, so it is never assigned if localization throws. The
                // Ok handler writes the title into it and passes it by ref to BVN, which may
                // replace the reference.
                cnq = txtBoxDistrib;                
                // Loads the box's title and its type flag (the orientation BVN sets from the four checks).
                textEdit_Title.Text = cnq.Title;
                checkEditHeader.Checked = cnq.Orientation == OrientationTxtBox.Vertical_Down;
                checkEditLogo.Checked = cnq.Orientation == OrientationTxtBox.Horizontal_Above;
                checkEditStat.Checked = cnq.Orientation == OrientationTxtBox.Horizontal_Below;
                checkEditPage.Checked = cnq.Orientation == OrientationTxtBox.Vertical_Up;
            }
            catch (Exception excp)
            {
                // Logs the failure with a localized prefix, then rethrows so the caller never
                // receives a partly initialized form.
                VL.NN(GDN.O(138744) + excp.Message);
                throw;
            }
        }

        /// <summary>
        /// Evento clique do botão Ok
        /// </summary>
        /// <param name="sender">Objeto que lançou o evento</param>
        /// <param name="e">Argumentos de entrada do evento</param>
        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            // Recarrega o título do texto atual
            cnq.Title = textEdit_Title.Text;

            //Ajusta flags de tipos de DadosCalculo.GenericoTextBox    
            BVN.O(ref this.cnq, checkEditHeader.Checked, checkEditLogo.Checked, checkEditStat.Checked, checkEditPage.Checked);

            // Verifica se há listener no evento FormButtonOk            
            if (RN != null)
            {
                // Fecha o formulário lançando o evento
                RN(this, EventArgs.Empty);                
            }
            // Fecha o formulário sem lançar o evento
            this.Close();
        }

        /// <summary>
        /// Evento clique do botão Cancel
        /// </summary>
        /// <param name="sender">Objeto que lançou o evento</param>
        /// <param name="e">Argumentos de entrada do evento</param>
        private void simpleButtonCan_Click(object sender, EventArgs e)
        {
            // Verifica se há listener no evento FormButtonCancel
            if (VN != null)
            {
                // Fecha o formulário lançando o evento
                VN(this, EventArgs.Empty);
            }
            // Fecha o formulário sem lançar o evento
            this.Close();
        }

        /// <summary>
        /// Evento de CheckChanged do checkEditLogo
        /// </summary>
        /// <param name="sender">Objeto que lançou o evento</param>
        /// <param name="e">Argumentos de entrada do evento</param>
        private void checkEditLogo_CheckedChanged(object sender, EventArgs e)
        {
            // The four type checks are mutually exclusive, and all four may be left unchecked.
            // Clearing the others raises their CheckedChanged handlers, but those only act when
            // their own box is checked, so there is no recursion.
            if (checkEditLogo.Checked)
            {
                checkEditHeader.Checked = false;
                checkEditStat.Checked = false;
                checkEditPage.Checked = false;
            }
        }

        /// <summary>
        /// Evento de CheckChanged do checkEditHeader
        /// </summary>
        /// <param name="sender">Objeto que lançou o evento</param>
        /// <param name="e">Argumentos de entrada do evento</param>
        private void checkEditHeader_CheckedChanged(object sender, EventArgs e)
        {
            // Header excludes Logo, Status and Page, following the same one-of-four rule as the
            // other handlers.
            if (checkEditHeader.Checked)
            {
                checkEditLogo.Checked = false;
                checkEditStat.Checked = false;
                checkEditPage.Checked = false;
            }
        }

        /// <summary>
        /// Evento de CheckChanged do checkEditStat
        /// </summary>
        /// <param name="sender">Objeto que lançou o evento</param>
        /// <param name="e">Argumentos de entrada do evento</param>
        private void checkEditStat_CheckedChanged(object sender, EventArgs e)
        {
            // Status excludes Header, Logo and Page, following the same one-of-four rule.
            if (checkEditStat.Checked)
            {
                checkEditHeader.Checked = false;
                checkEditLogo.Checked = false;
                checkEditPage.Checked = false;
            }
        }

        /// <summary>
        /// Evento de CheckChanged do checkEditPage
        /// </summary>
        /// <param name="sender">Objeto que lançou o evento</param>
        /// <param name="e">Argumentos de entrada do evento</param>
        private void checkEditPage_CheckedChanged(object sender, EventArgs e)
        {
            // Page excludes Header, Logo and Status, following the same one-of-four rule.
            if (checkEditPage.Checked)
            {
                checkEditHeader.Checked = false;
                checkEditLogo.Checked = false;
                checkEditStat.Checked = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is disposed after this form's own components.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EM));
            this.label_Title = new System.Windows.Forms.Label();
            this.textEdit_Title = new DevExpress.XtraEditors.TextEdit();
            this.separatorUP = new DevExpress.XtraEditors.SeparatorControl();
            this.separatorBack = new DevExpress.XtraEditors.SeparatorControl();
            this.labelHeaderFooter = new System.Windows.Forms.Label();
            this.checkEditHeader = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditLogo = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditStat = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditPage = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonCan = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Title.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorUP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLogo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.Location = new System.Drawing.Point(12, 9);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(27, 13);
            this.label_Title.TabIndex = 0;
            this.label_Title.Text = "Title";
            // 
            // textEdit_Title
            // 
            this.textEdit_Title.EditValue = "";
            this.textEdit_Title.Location = new System.Drawing.Point(100, 6);
            this.textEdit_Title.Name = "textEdit_Title";
            this.textEdit_Title.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.textEdit_Title.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit_Title.Size = new System.Drawing.Size(150, 20);
            this.textEdit_Title.TabIndex = 1;
            // 
            // separatorUP
            // 
            this.separatorUP.BackColor = System.Drawing.Color.Transparent;
            this.separatorUP.LineColor = System.Drawing.Color.Black;
            this.separatorUP.Location = new System.Drawing.Point(100, 59);
            this.separatorUP.Name = "separatorUP";
            this.separatorUP.Padding = new System.Windows.Forms.Padding(0);
            this.separatorUP.Size = new System.Drawing.Size(150, 3);
            this.separatorUP.TabIndex = 2;
            // 
            // separatorBack
            // 
            this.separatorBack.BackColor = System.Drawing.Color.Transparent;
            this.separatorBack.LineColor = System.Drawing.Color.Black;
            this.separatorBack.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorBack.Location = new System.Drawing.Point(174, 37);
            this.separatorBack.Margin = new System.Windows.Forms.Padding(0);
            this.separatorBack.Name = "separatorBack";
            this.separatorBack.Padding = new System.Windows.Forms.Padding(0);
            this.separatorBack.Size = new System.Drawing.Size(2, 46);
            this.separatorBack.TabIndex = 3;
            // 
            // labelHeaderFooter
            // 
            this.labelHeaderFooter.AutoSize = true;
            this.labelHeaderFooter.Location = new System.Drawing.Point(12, 54);
            this.labelHeaderFooter.Name = "labelHeaderFooter";
            this.labelHeaderFooter.Size = new System.Drawing.Size(61, 13);
            this.labelHeaderFooter.TabIndex = 4;
            this.labelHeaderFooter.Text = "Header/Footer";
            // 
            // checkEditHeader
            // 
            this.checkEditHeader.Location = new System.Drawing.Point(130, 34);
            this.checkEditHeader.Name = "checkEditHeader";
            this.checkEditHeader.Properties.Caption = "";
            this.checkEditHeader.Size = new System.Drawing.Size(19, 19);
            this.checkEditHeader.TabIndex = 5;
            this.checkEditHeader.CheckedChanged += new System.EventHandler(this.checkEditHeader_CheckedChanged);
            // 
            // checkEditLogo
            // 
            this.checkEditLogo.Location = new System.Drawing.Point(205, 34);
            this.checkEditLogo.Name = "checkEditLogo";
            this.checkEditLogo.Properties.Caption = "";
            this.checkEditLogo.Size = new System.Drawing.Size(19, 19);
            this.checkEditLogo.TabIndex = 6;
            this.checkEditLogo.CheckedChanged += new System.EventHandler(this.checkEditLogo_CheckedChanged);
            // 
            // checkEditStat
            // 
            this.checkEditStat.Location = new System.Drawing.Point(130, 68);
            this.checkEditStat.Name = "checkEditStat";
            this.checkEditStat.Properties.Caption = "";
            this.checkEditStat.Size = new System.Drawing.Size(19, 19);
            this.checkEditStat.TabIndex = 7;
            this.checkEditStat.CheckedChanged += new System.EventHandler(this.checkEditStat_CheckedChanged);
            // 
            // checkEditPage
            // 
            this.checkEditPage.Location = new System.Drawing.Point(205, 68);
            this.checkEditPage.Name = "checkEditPage";
            this.checkEditPage.Properties.Caption = "";
            this.checkEditPage.Size = new System.Drawing.Size(19, 19);
            this.checkEditPage.TabIndex = 8;
            this.checkEditPage.CheckedChanged += new System.EventHandler(this.checkEditPage_CheckedChanged);
            // 
            // buttonCancel
            // 
            this.simpleButtonCan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonCan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.simpleButtonCan.Location = new System.Drawing.Point(185, 109);
            this.simpleButtonCan.Name = "buttonCancel";
            this.simpleButtonCan.Size = new System.Drawing.Size(65, 23);
            this.simpleButtonCan.TabIndex = 131;
            this.simpleButtonCan.Text = "Cancel";
            this.simpleButtonCan.Click += new System.EventHandler(this.simpleButtonCan_Click);
            // 
            // buttonOk
            // 
            this.simpleButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.simpleButtonOk.Location = new System.Drawing.Point(100, 109);
            this.simpleButtonOk.Name = "buttonOk";
            this.simpleButtonOk.Size = new System.Drawing.Size(65, 23);
            this.simpleButtonOk.TabIndex = 132;
            this.simpleButtonOk.Text = "Ok";
            this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
            // 
            // PopUpTextBoxHeaderFooterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 144);
            this.Controls.Add(this.simpleButtonOk);
            this.Controls.Add(this.simpleButtonCan);
            this.Controls.Add(this.checkEditPage);
            this.Controls.Add(this.checkEditStat);
            this.Controls.Add(this.checkEditLogo);
            this.Controls.Add(this.checkEditHeader);
            this.Controls.Add(this.labelHeaderFooter);
            this.Controls.Add(this.separatorBack);
            this.Controls.Add(this.separatorUP);
            this.Controls.Add(this.textEdit_Title);
            this.Controls.Add(this.label_Title);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PopUpTextBoxHeaderFooterForm";
            this.Text = "Define Redaction";
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Title.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLogo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPage.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label_Title;
        private DevExpress.XtraEditors.TextEdit textEdit_Title;
        private DevExpress.XtraEditors.SeparatorControl separatorUP;
        private DevExpress.XtraEditors.SeparatorControl separatorBack;
        private System.Windows.Forms.Label labelHeaderFooter;
        private DevExpress.XtraEditors.CheckEdit checkEditHeader;
        private DevExpress.XtraEditors.CheckEdit checkEditLogo;
        private DevExpress.XtraEditors.CheckEdit checkEditStat;
        private DevExpress.XtraEditors.CheckEdit checkEditPage;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCan;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
    }
}
