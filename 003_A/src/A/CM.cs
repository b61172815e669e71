using System;

namespace A
{
    /// <summary>
    /// Formulário para exibição de imagens de Parâmetro dos Dados de Cálculo
    /// </summary>
    public class CM : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Tipo de Imagem
        /// </summary>
        private XGSLabGlobals.Enums.ImageType imageType = XGSLabGlobals.Enums.ImageType.Null;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public CM()
        {
            // imageType stays Null here, so Form_Load shows an empty picture.
            InitializeComponent();
        }

        /// <summary>
        /// Construtor padrão personalizado
        /// </summary>
        /// <param name="imgType">Tipo de Imagem</param>
        /// <param name="title">Título</param>
        public CM(XGSLabGlobals.Enums.ImageType imgType, string title)
        {
            this.InitializeComponent();
            // The caller's title replaces the designer default of "Legend".
            this.Text = title;
            // copia tipo de imagem
            this.imageType = imgType;
        }

        /// <summary>
        /// Evento de Double click em qualquer lugar do Form
        /// </summary>
        /// <param name="sender">Objeto que lançou o evento</param>
        /// <param name="e">Argumentos de entrada do evento</param>
        private void imageImage_DoubleClick(object sender, EventArgs e)
        {
            // Fecha o formulário
            base.Close();
        }

        /// <summary>
        /// Evento de carregamento do formulário
        /// </summary>
        /// <param name="sender">Objeto que lançou o evento</param>
        /// <param name="e">Argumentos de entrada do evento</param>
        private void Form_Load(object sender, EventArgs e)
        {
            // The image, and for some types the form's size or position, is chosen at load time.
            // Sizes set here replace the designer client size of 554 by 461. Positions set here
            // replace the centered start position, because Load runs before the form is first
            // shown.
            switch (this.imageType)
            {
                // Não definido
                case XGSLabGlobals.Enums.ImageType.Null:
                    {
                        // remove a imagem
                        this.imageImage.Image = null;
                        // Null and the default branch both clear the picture, so an unknown type
                        // opens an empty window rather than failing.
                        break;
                    }
                // Fonte de tensão de sequencia objetiva
                case XGSLabGlobals.Enums.ImageType.Source:
                    {
                        // carrega imagem qualquer
                        this.imageImage.Image = OZ.nets_diag_source;
                        break;
                    }                
                // Fonte de tensão de sequencia objetiva
                case XGSLabGlobals.Enums.ImageType.IdealVoltSrc:
                    {
                        // carrega imagem qualquer
                        this.imageImage.Image = OZ.nets_diag_ideal_voltage_source;
                        break;
                    }
                // Fonte de corrente de sequencia objetiva
                case XGSLabGlobals.Enums.ImageType.IdealCurrSrc:
                    {
                        // carrega imagem qualquer
                        this.imageImage.Image = OZ.nets_diag_ideal_current_source;
                        break;
                    }
                // Impedância shunt
                case XGSLabGlobals.Enums.ImageType.TransvImp:
                    {
                        // carrega imagem qualquer
                        this.imageImage.Image = OZ.nets_diag_transverce_impedance;
                        break;
                    }
                // Linha Aérea
                case XGSLabGlobals.Enums.ImageType.Line:
                    {
                        // carrega imagem qualquer
                        this.imageImage.Image = OZ.nets_diag_overhead_line;
                        break;
                    }
                // Cabo
                case XGSLabGlobals.Enums.ImageType.Cable:
                    {
                        // carrega imagem qualquer
                        this.imageImage.Image = OZ.nets_diag_cable;
                        break;
                    }
                // Transformador 2 enrolamentos
                case XGSLabGlobals.Enums.ImageType.Transformer:
                    {
                        // carrega imagem qualquer
                        this.imageImage.Image = OZ.nets_diag_transformer;
                        break;
                    }
                // Transformador 3 enrolamentos
                case XGSLabGlobals.Enums.ImageType.Transformer3W:
                    {
                        // carrega imagem qualquer
                        this.imageImage.Image = OZ.nets_diag_transformer3W;
                        break;
                    }
                // Impedâncias série
                case XGSLabGlobals.Enums.ImageType.LongImp:
                    {
                        // carrega imagem qualquer
                        this.imageImage.Image = OZ.nets_diag_longitudinal_impedance;
                        break;
                    }
                // Circuito Equivalente 
                case XGSLabGlobals.Enums.ImageType.Hybrid:
                    {
                        // carrega imagem qualquer
                        this.imageImage.Image = OZ.nets_diag_hybrid;
                        // The Hybrid diagram opens with its top-left corner at the mouse cursor,
                        // in screen coordinates, instead of centered on screen.
                        base.Left = System.Windows.Forms.Control.MousePosition.X;
                        base.Top = System.Windows.Forms.Control.MousePosition.Y;
                        break;
                    }
                // SRA Schlumberger
                case XGSLabGlobals.Enums.ImageType.Schlumbergers:
                    {
                        // carrega imagem qualquer
                        this.imageImage.Image = OZ.sra_schlumberger;
                        break;
                    }
                // Legenda da Flutuação Anual
                case XGSLabGlobals.Enums.ImageType.AnnualFluctLeg:
                    {
                        // carrega imagem qualquer
                        this.imageImage.Image = OZ.AnnualFluctLeg;
                        // Height and Width are outer form dimensions, including the tool-window
                        // frame. The picture uses Zoom mode, so the legend image scales to fit the
                        // smaller area.
                        base.Height = 178;
                        base.Width = 157;
                        break;
                    }
                // Legenda da Temperatura do Solo
                case XGSLabGlobals.Enums.ImageType.GrndTempLeg:
                    {
                        // carrega imagem qualquer
                        this.imageImage.Image = OZ.GrndTempLeg;
                        // The form is resized to the ground temperature legend, 158 wide by 113
                        // high.
                        base.Height = 113;
                        base.Width = 158;
                        break;
                    }
                // Legenda de Modelagem do Solo
                case XGSLabGlobals.Enums.ImageType.SoilModelLeg:
                    {
                        // carrega imagem qualquer
                        this.imageImage.Image = OZ.SoilModelLeg;
                        // The form is resized to the soil model legend, 168 wide by 113 high.
                        base.Height = 113;
                        base.Width = 168;
                        break;
                    }
                // Legenda de Espaçamento Lateral do Condutor
                case XGSLabGlobals.Enums.ImageType.ConductorCS:
                    {
                        // carrega imagem qualquer
                        this.imageImage.Image = OZ.ConductorCS;
                        // Cross-section legends open at the mouse cursor, next to where the user
                        // clicked.
                        base.Left = System.Windows.Forms.Control.MousePosition.X;
                        base.Top = System.Windows.Forms.Control.MousePosition.Y;
                        break;
                    }
                // Legenda de Espaçamento Lateral do Cabo
                case XGSLabGlobals.Enums.ImageType.CableCS:
                    {
                        // carrega imagem qualquer
                        this.imageImage.Image = OZ.CableCS;
                        // Opens at the mouse cursor, like the other cross-section legends.
                        base.Left = System.Windows.Forms.Control.MousePosition.X;
                        base.Top = System.Windows.Forms.Control.MousePosition.Y;
                        break;
                    }
                // Legenda de Espaçamento Lateral da LT
                case XGSLabGlobals.Enums.ImageType.LineCS:
                    {
                        // carrega imagem qualquer
                        this.imageImage.Image = OZ.LineCS;
                        // Opens at the mouse cursor, like the other cross-section legends.
                        base.Left = System.Windows.Forms.Control.MousePosition.X;
                        base.Top = System.Windows.Forms.Control.MousePosition.Y;
                        break;
                    }
                // Default
                default:
                    {
                        // remove a imagem
                        this.imageImage.Image = null;
                        break;
                    }
            }
            // Libera formulário para refazer o desenho
            this.imageImage.Refresh();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            // The base form is disposed after its components.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.imageImage = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.imageImage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // imageImage
            // 
            this.imageImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageImage.Location = new System.Drawing.Point(0, 0);
            this.imageImage.Name = "imageImage";
            this.imageImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.imageImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.imageImage.Size = new System.Drawing.Size(554, 461);
            this.imageImage.TabIndex = 0;
            this.imageImage.DoubleClick += new System.EventHandler(this.imageImage_DoubleClick);
            // 
            // frmBmpShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 461);
            this.Controls.Add(this.imageImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmBmpShow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Legend";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageImage.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The picture fills the whole form, and double-clicking it closes the window.
        /// </summary>
        private DevExpress.XtraEditors.PictureEdit imageImage;
    }
}
