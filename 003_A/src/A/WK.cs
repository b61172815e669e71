/*
 * Shows a small dialog where the user picks one row from a library table (conductors, cables,
 * lines or SC) and hands back that row's Id. The constructor fills the read-only box with a text
 * chosen per table and binds the lookup to either every row or only the favorite rows. Accept
 * copies the lookup's Id into IDItem, raises ItemSelected and closes the form. A caller therefore
 * subscribes to ItemSelected and reads IDItem from the sender inside its handler.
 */
using DevExpress.XtraEditors;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using XGSLabGlobals.Enums;

namespace A
{
    public class WK : CD
    {
        /// <summary>
        /// Backs IDItem and stays 0 until Accept succeeds with a chosen row.
        /// </summary>
        private int idItem;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblLlave;
        private DevExpress.XtraEditors.PanelControl pnlEntidad;
        private DevExpress.XtraEditors.SimpleButton btnConsultar;
        private DevExpress.XtraEditors.LabelControl lblAcero;
        private DevExpress.XtraEditors.TextEdit tAcero;
        private DevExpress.XtraEditors.LookUpEdit lPrincipal;


        #region Eventos del Formulario


        private void btnCerrar_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void WK_Load(object sender, System.EventArgs e)
        {
            ((MainApplication)diy).O.O(this);
        }


        #endregion


        #region Propiedades publicas del Formulario


        /// <summary>
        /// Raised only from Accept, after IDItem has been set and before the form closes.
        /// </summary>
        public event System.EventHandler ItemSelected;

        public int IDItem
        {
            get
            {
                return idItem;
            }
            set
            {
                idItem = value;
            }
        }
        #endregion

        /// <summary>
        /// Builds only the controls and gives the lookup no data source, so nothing can be picked
        /// and Accept returns early.
        /// </summary>
        public WK()
        {
            InitializeComponent();
        }

        public WK(IApplication parent, bool soloFavoritos, CondLib tipo) : base(parent)
        {
            InitializeComponent();

            // Each branch below calls ToList, so the lookup is bound to a fixed snapshot taken at
            // construction and does not follow later changes to the tables.
            diy.Project.ctx.LibConductors.Load();
            diy.Project.ctx.LibCables.Load();
            diy.Project.ctx.LibLines.Load();
            switch (tipo)
            {
                case CondLib.Conductors:
                    tAcero.Text = ((MainApplication)diy).O.O(GDN.O(95074));
                    if (soloFavoritos)
                    {
                        // Inside this branch soloFavoritos is true, so comparing Favorite to it
                        // keeps only the favorite rows; the same holds in the other three
                        // branches.
                        lPrincipal.Properties.DataSource = diy.Project.ctx.LibConductors.Where((XGSLabData.db.LibConductors x) => x.Favorite == soloFavoritos).ToList();
                    }
                    else
                    {
                        lPrincipal.Properties.DataSource = diy.Project.ctx.LibConductors.ToList();
                    }

                    break;

                case CondLib.Cables:
                    tAcero.Text = ((MainApplication)diy).O.O(GDN.O(95097));
                    if (soloFavoritos)
                    {
                        lPrincipal.Properties.DataSource = diy.Project.ctx.LibCables.Where((XGSLabData.db.LibCables x) => x.Favorite == soloFavoritos).ToList();
                    }
                    else
                    {
                        lPrincipal.Properties.DataSource = diy.Project.ctx.LibCables.ToList();
                    }

                    break;
                case CondLib.Lines:
                    tAcero.Text = ((MainApplication)diy).O.O(GDN.O(95120));
                    if (soloFavoritos)
                    {
                        lPrincipal.Properties.DataSource = diy.Project.ctx.LibLines.Where((XGSLabData.db.LibLines x) => x.Favorite == soloFavoritos).ToList();
                    }
                    else
                    {
                        lPrincipal.Properties.DataSource = diy.Project.ctx.LibLines.ToList();
                    }
                    break;
                case CondLib.SC:
                    tAcero.Text = ((MainApplication)diy).O.O(GDN.O(17442));
                    if (soloFavoritos)
                    {
                        lPrincipal.Properties.DataSource = diy.Project.ctx.LibSC.Where((XGSLabData.db.LibSC x) => x.Favorite == soloFavoritos).ToList();
                    }
                    else
                    {
                        lPrincipal.Properties.DataSource = diy.Project.ctx.LibSC.ToList();
                    }
                    break;
                // For None or any unlisted value no data source is set, so the lookup stays empty
                // and Accept does nothing.
                case CondLib.None:
                default:
                    break;
            }
            // Binding is by property name, so every library row type shown here must expose
            // properties named Id and Description.
            lPrincipal.Properties.ValueMember = "Id";
            lPrincipal.Properties.DisplayMember = "Description";
            // Clearing the columns first leaves exactly the two added below, so the dropdown lists
            // Description while the hidden Id column still supplies the value.
            lPrincipal.Properties.Columns.Clear();


            DevExpress.XtraEditors.Controls.LookUpColumnInfo Col1 = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Id");
            Col1.Visible = false;

            DevExpress.XtraEditors.Controls.LookUpColumnInfo Col2 = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description");
            Col2.Visible = true;

            lPrincipal.Properties.Columns.Add(Col1);
            lPrincipal.Properties.Columns.Add(Col2);
        }

        private void btnConsultar_Click(object sender, System.EventArgs e)
        {
            // EditValue is null while nothing is picked (NullText is empty), so Accept does
            // nothing until a selection is made.
            if (lPrincipal.EditValue == null)
            {
                return;
            }
            // The unboxing cast requires Id to be an int; a value of any other type throws
            // InvalidCastException.
            IDItem = (int)lPrincipal.EditValue;

            // The null-conditional call lets the dialog close normally even when nobody has
            // subscribed.
            ItemSelected?.Invoke(this, System.EventArgs.Empty);
            Close();
        }

        private void WK_Paint(object sender, PaintEventArgs e)
        {

        }


        /// <summary>
        /// Disposes the designer's component container before handing off to the base form.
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


        /// <summary>
        /// Besides setting layout, this wires the Accept click, Load and Paint handlers, so
        /// renaming those methods means updating these lines too.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WK));
            pnlEntidad = new DevExpress.XtraEditors.PanelControl();
            lPrincipal = new DevExpress.XtraEditors.LookUpEdit();
            tAcero = new DevExpress.XtraEditors.TextEdit();
            lblAcero = new DevExpress.XtraEditors.LabelControl();
            btnConsultar = new DevExpress.XtraEditors.SimpleButton();
            lblLlave = new DevExpress.XtraEditors.LabelControl();
            pnlEntidad.BeginInit();
            pnlEntidad.SuspendLayout();
            lPrincipal.Properties.BeginInit();
            tAcero.Properties.BeginInit();
            base.SuspendLayout();
            pnlEntidad.AllowTouchScroll = true;
            pnlEntidad.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlEntidad.Controls.Add(lPrincipal);
            pnlEntidad.Controls.Add(tAcero);
            pnlEntidad.Controls.Add(lblAcero);
            pnlEntidad.Controls.Add(btnConsultar);
            pnlEntidad.Controls.Add(lblLlave);
            pnlEntidad.Location = new System.Drawing.Point(2, 2);
            pnlEntidad.Name = "pnlEntidad";
            pnlEntidad.Size = new System.Drawing.Size(275, 132);
            pnlEntidad.TabIndex = 126;
            lPrincipal.Location = new System.Drawing.Point(161, 46);
            lPrincipal.Name = "lPrincipal";
            lPrincipal.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            lPrincipal.Properties.Appearance.Options.UseBackColor = true;
            lPrincipal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lPrincipal.Properties.NullText = "";
            lPrincipal.Size = new System.Drawing.Size(100, 20);
            lPrincipal.TabIndex = 528;
            tAcero.Location = new System.Drawing.Point(161, 20);
            tAcero.Name = "tAcero";
            tAcero.Properties.ReadOnly = true;
            tAcero.Size = new System.Drawing.Size(100, 20);
            tAcero.TabIndex = 527;
            lblAcero.AutoEllipsis = true;
            lblAcero.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblAcero.Location = new System.Drawing.Point(10, 19);
            lblAcero.Name = "lblAcero";
            lblAcero.Size = new System.Drawing.Size(145, 20);
            lblAcero.TabIndex = 525;
            lblAcero.Text = "Descripción";
            btnConsultar.Location = new System.Drawing.Point(161, 90);
            btnConsultar.Name = "btnConsultar";
            btnConsultar.Size = new System.Drawing.Size(100, 23);
            btnConsultar.TabIndex = 523;
            btnConsultar.Text = "Aceptar";
            btnConsultar.Click += btnConsultar_Click;
            lblLlave.AutoEllipsis = true;
            lblLlave.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblLlave.Location = new System.Drawing.Point(10, 45);
            lblLlave.Name = "lblLlave";
            lblLlave.Size = new System.Drawing.Size(145, 20);
            lblLlave.TabIndex = 516;
            lblLlave.Text = "Description";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(279, 136);
            base.Controls.Add(pnlEntidad);
            base.IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("$this.IconOptions.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "fmBuscar";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Seleccionar acero";
            Load += WK_Load;
            Paint += WK_Paint;
            pnlEntidad.EndInit();
            pnlEntidad.ResumeLayout(false);
            lPrincipal.Properties.EndInit();
            tAcero.Properties.EndInit();
            base.ResumeLayout(false);
        }

    }
}
