/*
 * Edits one LibSC record in a dialog built from DevExpress editors and shows a scaled section
 * drawing of it: up to three circuits, each at a radius and an angle, plus conductor, insulation
 * and screen sizes and four material choices. The constructor builds the controls, registers the
 * editors that carry units, loads texts and material lists and parses the unit system; VK_Load
 * then fills the editors from the record and draws once. Leaving an input calls UpdateDrawing,
 * which may first re-derive linked values in UpdateRelatedValues, then paints layers in
 * DrawConductor, adds optional dimensions in DrawDimensions and passes the bitmap to RN for
 * display. OkButton_Click checks every value, writes the record in place, raises UpdateSCList and
 * closes with DialogResult.OK. The graphics field is replaced by each drawing step with a surface
 * on the bitmap that step uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using PRIROBEXLibrary.Enums;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using Layouts = DevExpress.XtraLayout.Utils;

namespace A {
    public partial class VK : CD {
        #region Variables
        /// <summary>
        /// Backing delegate for the UpdateSCList event; OkButton_Click invokes it only after every
        /// check has passed and the record has been written, just before the form closes.
        /// </summary>
        private EventHandler updateSCList;
        /// <summary>
        /// Shared drawing surface: DrawConductor, DrawDimensions and RN each overwrite it with
        /// Graphics.FromImage of the bitmap they work on, so its value reflects only the most
        /// recent step.
        /// </summary>
        private Graphics graphics;
        private Bitmap auxBitmap;
        /// <summary>
        /// Bitmap currently shown in drawingBox; RN sets it, and UpdateDrawing hands it to XEX.O
        /// right after.
        /// </summary>
        private Bitmap drawBitmap;
        /// <summary>
        /// UpdateDrawing creates each bitmap at drawingSize − 1 pixels square, so 1000 gives 999 ×
        /// 999, whose centre DrawConductor takes as 999 / 2 = 499 by integer division.
        /// </summary>
        private int drawingSize = 1000;

        // Variables locales
        private ProjectUnits unitSystem;
        /// <summary>
        /// The row edited in place: LoadRecord copies it into the editors, OkButton_Click writes
        /// straight back into it, and its IdCondType chooses the drawing style in DrawConductor and
        /// the branch in UpdateRelatedValues.
        /// </summary>
        private LibSC record;
        /// <summary>
        /// When true, LoadRecord preselects the first listed material and insulation instead of the
        /// row's IDs and mirrors them into the screen pickers, and OkButton_Click checks the
        /// description against existing rows.
        /// </summary>
        private bool isNew;

        /// <summary>
        /// RegisterUnitFields fills both lists, and SetUnits hands them with unitSystem to BVN.O;
        /// the constructor recreates them before RegisterUnitFields runs, so registration always
        /// starts from empty lists.
        /// </summary>
        private List<UnitControlEntry> unitFields = new List<UnitControlEntry>();
        private List<LayoutControlGroup> unitGroups = new List<LayoutControlGroup>();

        // Controles
        private IContainer components;
        /// <summary>
        /// _cndrD, _cndrS and _cndrI feed every size calculation; _cndrR1 to _cndrR3 with _cndrA1
        /// to _cndrA3 give a radius and an angle per circuit, and only the first cndrN pairs are
        /// shown by ShowCircuits and drawn.
        /// </summary>
        private UnitTextEdit _cndrD;
        private UnitTextEdit _cndrS;
        private UnitTextEdit _cndrI;
        private UnitTextEdit _cndrR1;
        private UnitTextEdit _cndrA1;
        private UnitTextEdit _cndrR2;
        public PictureBox drawingBox;
        private SimpleButton okButton;
        private PanelControl mainPanel;
        private UnitTextEdit _cndrR3;
        private UnitTextEdit _cndrA2;
        private SimpleButton copyButton;
        private Panel drawingPanel;
        private UnitTextEdit _cndrA3;
        private UnitTextEdit _scrnD;
        private UnitTextEdit _scrnS;
        private UnitTextEdit _scrnT;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutRoot;
        private LayoutControlItem cndrIItem;
        private LayoutControlItem cndrR1Item;
        private LayoutControlItem cndrA1Item;
        private LayoutControlItem cndrR2Item;
        private LayoutControlItem cndrA2Item;
        private LayoutControlItem cndrR3Item;
        private LayoutControlItem cndrA3Item;
        private LayoutControlItem scrnDItem;
        private LayoutControlItem scrnSItem;
        private LayoutControlItem scrnTItem;
        private LayoutControlGroup conductorGroup;
        private LayoutControlItem cndrSItem;
        private LayoutControlItem cndrDItem;
        private EmptySpaceItem cndrDLabel;
        private EmptySpaceItem cndrSLabel;
        private EmptySpaceItem cndrILabel;
        private EmptySpaceItem cndrR1Label;
        private EmptySpaceItem cndrA1Label;
        private EmptySpaceItem cndrR2Label;
        private EmptySpaceItem cndrA2Label;
        private EmptySpaceItem cndrR3Label;
        private EmptySpaceItem cndrA3Label;
        private LayoutControlGroup screenGroup;
        private EmptySpaceItem scrnDLabel;
        private EmptySpaceItem scrnSLabel;
        private EmptySpaceItem scrnTLabel;
        private EmptySpaceItem bottomSpace;
        private SimpleButton updateButton;
        /// <summary>
        /// Read-only result field: UpdateDrawing writes the derived value here after each parse,
        /// and OkButton_Click does not read it back into the record.
        /// </summary>
        private UnitTextEdit _cndrDInt;
        private LayoutControlItem cndrDIntItem;
        private EmptySpaceItem cndrDIntLabel;
        /// <summary>
        /// Read-only like _cndrDInt; UpdateDrawing fills it from the parsed scrnD and scrnS values.
        /// </summary>
        private UnitTextEdit _scrnDInt;
        private EmptySpaceItem scrnDIntLabel;
        private LayoutControlItem scrnDIntItem;
        private CheckEdit _showDimensions;
        private LayoutControlItem showDimensionsItem;
        private EmptySpaceItem showDimensionsLabel;
        private EmptySpaceItem descriptionLabel;
        private TextEdit _description;
        private LayoutControlItem descriptionItem;
        private LayoutControlGroup descriptionGroup;
        private LabelControl drawingLabel;
        /// <summary>
        /// materialsSource feeds _cndrMaterial and _scrnMaterial, and insulationsSource feeds the
        /// two insulation pickers; LoadMaterials replaces their design-time DataSource of
        /// typeof(LibMaterials) with filtered lists, and each picker's EditValue is its
        /// ValueMember, cast to int wherever a material ID is needed.
        /// </summary>
        private BindingSource materialsSource;
        private BindingSource insulationsSource;
        private LookUpEdit _cndrMaterial;
        private LayoutControlItem cndrMaterialItem;
        private EmptySpaceItem cndrMaterialLabel;
        private LookUpEdit _cndrInsulation;
        private LayoutControlItem cndrInsulationItem;
        private EmptySpaceItem cndrInsulationLabel;
        private LookUpEdit _scrnMaterial;
        private LayoutControlItem scrnMaterialItem;
        private LookUpEdit _scrnInsulation;
        private LayoutControlItem scrnInsulationItem;
        private EmptySpaceItem scrnMaterialLabel;
        private EmptySpaceItem scrnInsulationLabel;
        /// <summary>
        /// Holds the circuit count as text, and every reader calls int.Parse on it; TextChanged
        /// reruns ShowCircuits and Leave redraws, and its TextEditStyle hides the text box so only
        /// list items can be picked.
        /// </summary>
        private ComboBoxEdit _cndrN;
        private EmptySpaceItem cndrNLabel;
        private LayoutControlItem cndrNItem;
        #endregion Variables

        #region Constructor
        /// <summary>
        /// Builds the controls only; unlike the other constructor, it sets up no application,
        /// record, unit system or material lists.
        /// </summary>
        public VK() {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: InitializeComponent must create the controls before
        /// RegisterUnitFields, LoadStrings and LoadMaterials touch them, and unitSystem must be
        /// parsed before SetUnits reads it. Filling the editors is left to VK_Load, which reads
        /// record.
        /// </summary>
        public VK(IApplication main, LibSC row, bool isNew = false)
            : base(main) {
            // Inicializar variables
            drawingSize = 1000;
            unitFields = new List<UnitControlEntry>();
            unitGroups = new List<LayoutControlGroup>();
            this.isNew = isNew;

            InitializeComponent();
            RegisterUnitFields();
            LoadStrings();
            LoadMaterials();
            // Cargar y formatear los datos de la ventana
            unitSystem = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), diy.Settings.FN);
            ConfigureScreen();
            SetUnits();
            // Stored before the form is shown; VK_Load passes it to LoadRecord, and OkButton_Click
            // writes into the same object.
            record = row;
        }
        #endregion Constructor

        #region Eventos
        /// <summary>
        /// Subscribers are told after OkButton_Click has written a valid record; the sender is this
        /// form and the args are EventArgs.Empty.
        /// </summary>
        public event EventHandler UpdateSCList {
            add { updateSCList += value; }
            remove { updateSCList -= value; }
        }

        // Rellena los campos de la ventana con el registro seleccionado
        private void LoadRecord(LibSC row) {
            // A count of zero or less is written back into the row as 1 before anything else, so
            // the row changes even if OkButton_Click never runs; for example, cndr_n = 0 shows as
            // 1 and draws one circuit.
            row.cndr_n = (row.cndr_n > 0) ? row.cndr_n : 1;
            _cndrN.Text = row.cndr_n.ToString(HFX.JJ);
            _description.Text = row.Description;
            _cndrD.Value = row.cndr_d;
            _cndrS.Value = row.cndr_s;
            _cndrI.Value = row.cndr_ir;
            // Takes the first material's ID, or −1 when the list is empty or DataSource is not a
            // List<LibMaterials>. The second case happens when LoadMaterials returned early and
            // the design-time typeof(LibMaterials) remains.
            var id = (materialsSource.DataSource as List<LibMaterials>)?.FirstOrDefault()?.ID ?? -1;
            _cndrMaterial.EditValue = isNew ? id : row.cndr_material;
            // A negative ID is cleared to null, so the picker shows its empty NullText rather than
            // an ID that no row has.
            if (_cndrMaterial.EditValue is int cndrMaterial && cndrMaterial < 0) _cndrMaterial.EditValue = null;
            id = (insulationsSource.DataSource as List<LibMaterials>)?.FirstOrDefault()?.ID ?? -1;
            _cndrInsulation.EditValue = isNew ? id : row.cndr_insulation;
            // The insulation picker is cleared the same way when its list gave −1.
            if ((int)_cndrInsulation.EditValue < 0) _cndrInsulation.EditValue = null;

            // Shows the radius and angle editors for row.cndr_n circuits before their values are
            // set.
            ShowCircuits(row.cndr_n);
            _cndrR1.Value = row.cndr_r1;
            _cndrR2.Value = row.cndr_r2;
            _cndrR3.Value = row.cndr_r3;
            _cndrA1.Value = row.cndr_a1;
            _cndrA2.Value = row.cndr_a2;
            _cndrA3.Value = row.cndr_a3;

            _scrnD.Value = row.scrn_d;
            _scrnS.Value = row.scrn_s;
            // A new record starts with the screen pickers copying the conductor's material and
            // insulation; an existing record keeps its stored screen IDs.
            _scrnMaterial.EditValue = isNew ? _cndrMaterial.EditValue : row.scrn_material;
            _scrnT.Value = row.scrn_t;
            _scrnInsulation.EditValue = isNew ? _cndrInsulation.EditValue : row.scrn_insulation;

            // The screen group is collapsed on every load, whatever state it was in before.
            screenGroup.Expanded = false;
        }

        // Muestra u oculta los campos de cada circuito según el número de conductores
        private void ShowCircuits(int count) {
            // Each case passes an editor, its label and a visibility flag to BVN.O for all six
            // radius and angle editors. For example, count 2 gives true for R1, A1, R2 and A2, and
            // false for R3 and A3. Counts outside 1 to 3 match no case and leave the current
            // visibility as it is.
            switch (count) {
                case 3:
                    BVN.O(_cndrR1, cndrR1Label, true);
                    BVN.O(_cndrR2, cndrR2Label, true);
                    BVN.O(_cndrR3, cndrR3Label, true);
                    BVN.O(_cndrA1, cndrA1Label, true);
                    BVN.O(_cndrA2, cndrA2Label, true);
                    BVN.O(_cndrA3, cndrA3Label, true);
                    break;

                case 2:
                    BVN.O(_cndrR1, cndrR1Label, true);
                    BVN.O(_cndrR2, cndrR2Label, true);
                    BVN.O(_cndrR3, cndrR3Label, false);
                    BVN.O(_cndrA1, cndrA1Label, true);
                    BVN.O(_cndrA2, cndrA2Label, true);
                    BVN.O(_cndrA3, cndrA3Label, false);
                    break;

                case 1:
                    BVN.O(_cndrR1, cndrR1Label, true);
                    BVN.O(_cndrR2, cndrR2Label, false);
                    BVN.O(_cndrR3, cndrR3Label, false);
                    BVN.O(_cndrA1, cndrA1Label, true);
                    BVN.O(_cndrA2, cndrA2Label, false);
                    BVN.O(_cndrA3, cndrA3Label, false);
                    break;
            }
        }

        // Dibuja la sección del conductor en el bitmap
        private bool DrawConductor(double cndrD, double cndrS, int cndrMaterial, double cndrI, int cndrInsulation, double r1, double a1, double r2, double a2, double r3, double a3, double scrnD, int scrnMaterial, double scrnT, int scrnInsulation, CondType condType, int cndrN, Bitmap bmp) {
            // Paints back to front: white background, outer jacket, screen, insulation, then each
            // circuit conductor, each layer in the colour of its material row. result starts true
            // and changes only on the zero-diameter return, so a run whose exception the catch
            // hands to VL.O still returns true, and UpdateDrawing still displays what was painted.
            bool result = true;
            try {
                double scale = 0, radius = 0;
                int y, outer;
                int inner = 0;
                int hole;
                LibMaterials material;
                // Materials are copied once from the Local collection and looked up by ID for each
                // layer. An ID of 0, which UpdateDrawing sends for an empty picker, or any ID
                // without a row skips that layer, and SingleOrDefault throws if two rows share an
                // ID.
                List<LibMaterials> materials = diy.Project.ctx.LibMaterials.Local.ToList();
                graphics = Graphics.FromImage(bmp);
                SolidBrush brush = new SolidBrush(Color.Black);
                SolidBrush background = new SolidBrush(Color.White);
                // Pixels per unit, fitting the full outer diameter scrnD + 2·scrnT into 90% of the
                // width; for a bitmap 999 px wide with scrnD = 40 and scrnT = 5: 0.9 × 998 / 50 =
                // 17.964.
                scale = 0.9 * (bmp.Width - 1) / (scrnD + (2 * scrnT));
                graphics.FillRectangle(background, 0, 0, bmp.Width, bmp.Height);
                // The white fill has already happened, so a zero screen diameter returns false
                // with a blank bitmap, and UpdateDrawing then keeps the picture box's previous
                // image.
                if (scrnD == 0) {
                    return false;
                }

                // Cubierta exterior de la pantalla
                material = materials.SingleOrDefault(m => m.ID == scrnInsulation);
                if (material != null) {
                    brush.Color = ColorText.AN(material.Color);
                    // Jacket radii run from scrnD/2 out to scrnD/2 + scrnT; with scale 17.964,
                    // scrnD = 40 and scrnT = 5 they are round(449.1) = 449 and round(359.28) =
                    // 359.
                    outer = (int)Math.Round(scale * ((scrnD / 2) + scrnT));
                    inner = (int)Math.Round(scale * scrnD / 2);
                    XEX.AN(bmp.Width / 2, (double)(bmp.Height / 2), brush, graphics, (double)outer, (double)inner);
                }

                // Pantalla
                material = materials.SingleOrDefault(m => m.ID == scrnMaterial);
                if (material != null) {
                    brush.Color = ColorText.AN(material.Color);
                    outer = (int)Math.Round(scale * scrnD / 2);
                    // The screen's inner radius is the scaled cndrI, capped two pixels inside
                    // outer so that some ring remains; for example, cndrI = 15 gives min(269, 357)
                    // = 269.
                    inner = (int)Math.Min(Math.Round(scale * cndrI), (double)(outer - 2));
                    // Only CondType.Sinleconductor and CondType.Parallel draw the screen, through
                    // XEX.AN and XEX.O respectively; any other type paints nothing here, but inner
                    // has already been set above.
                    if (condType == CondType.Sinleconductor) {
                        XEX.AN((double)(bmp.Width / 2), (double)(bmp.Height / 2), brush, graphics, (double)outer, (double)inner);
                    } else if (condType == CondType.Parallel) {
                        XEX.O(bmp.Width / 2, (double)(bmp.Height / 2), brush, graphics, outer, inner);
                    }
                }

                // Aislamiento del conductor
                material = materials.SingleOrDefault(m => m.ID == cndrInsulation);
                if (material != null) {
                    brush.Color = ColorText.AN(material.Color);
                    // The insulation disc uses whatever inner value the earlier layers left: the
                    // screen's inner radius, the jacket's inner radius if no screen material
                    // matched, or 0 if neither matched.
                    XEX.AN(bmp.Width / 2, (double)(bmp.Height / 2), brush, graphics, (double)inner);
                    // radius is set only when an insulation material matches, so without one it
                    // stays 0 for every conductor below; cndrD = 10 at scale 17.964 gives
                    // round(89.82) = 90.
                    radius = Math.Round(scale * cndrD * 0.5);
                }

                // Conductores de cada circuito
                material = materials.SingleOrDefault(m => m.ID == cndrMaterial);
                if (material != null) {
                    brush.Color = ColorText.AN(material.Color);
                    if (condType == CondType.Sinleconductor) {
                        // The nested count tests draw circuit 1 for counts 1 to 3, circuit 2 for
                        // counts 2 and 3, and circuit 3 only for count 3; any other count draws no
                        // conductors.
                        if (cndrN == 1 || cndrN == 2 || cndrN == 3) {
                            // The circuit centre is the scaled r·cos and r·sin of the XL.AN
                            // result, with y subtracted because bitmap rows grow downward; r1 = 10
                            // at scale 17.964 puts it about 180 px from the centre pixel.
                            int x1 = bmp.Width / 2 + (int)Math.Round(scale * (r1 * Math.Cos(XL.AN(a1))), 0);
                            y = bmp.Height / 2 - (int)Math.Round(scale * (r1 * Math.Sin(XL.AN(a1))), 0);
                            // Each conductor takes two XEX.AN calls at one centre and radius: the
                            // white brush first, then the material brush together with the hole
                            // radius.
                            XEX.AN((double)x1, (double)y, background, graphics, radius);
                            // The hole is half of √(cndrD² − 4·cndrS/π), the inner diameter of a
                            // ring with outer diameter cndrD and area cndrS, scaled; cndrD = 10
                            // and cndrS = 50 give √36.34 = 6.03, × 17.964 / 2 = 54 px.
                            // UpdateDrawing keeps the root's argument non-negative before calling.
                            hole = (int)Math.Round(scale * Math.Sqrt(Math.Pow(cndrD, 2) - (4 * cndrS / Math.PI)) / 2);
                            XEX.AN((double)x1, (double)y, brush, graphics, radius, (double)hole);
                        }
                        if (cndrN == 2 || cndrN == 3) {
                            int x2 = bmp.Width / 2 + (int)Math.Round(scale * (r2 * Math.Cos(XL.AN(a2))), 0);
                            y = bmp.Height / 2 - (int)Math.Round(scale * (r2 * Math.Sin(XL.AN(a2))), 0);
                            XEX.AN((double)x2, (double)y, background, graphics, radius);
                            hole = (int)Math.Round(scale * Math.Sqrt(Math.Pow(cndrD, 2) - (4 * cndrS / Math.PI)) / 2);
                            XEX.AN((double)x2, (double)y, brush, graphics, radius, (double)hole);
                        }
                        if (cndrN == 3) {
                            int x3 = bmp.Width / 2 + (int)Math.Round(scale * (r3 * Math.Cos(XL.AN(a3))), 0);
                            y = bmp.Height / 2 - (int)Math.Round(scale * (r3 * Math.Sin(XL.AN(a3))), 0);
                            XEX.AN((double)x3, (double)y, background, graphics, radius);
                            hole = (int)Math.Round(scale * Math.Sqrt(Math.Pow(cndrD, 2) - (4 * cndrS / Math.PI)) / 2);
                            XEX.AN((double)x3, (double)y, brush, graphics, radius, (double)hole);
                        }
                    } else if (condType == CondType.Parallel) {
                        // The parallel style passes the material brush twice to XEX.O and passes
                        // no hole radius.
                        if (cndrN == 1 || cndrN == 2 || cndrN == 3) {
                            int x1 = bmp.Width / 2 + (int)Math.Round(scale * (r1 * Math.Cos(XL.AN(a1))), 0);
                            y = bmp.Height / 2 - (int)Math.Round(scale * (r1 * Math.Sin(XL.AN(a1))), 0);
                            XEX.AN((double)x1, (double)y, background, graphics, radius);
                            XEX.O((double)x1, (double)y, brush, brush, graphics, radius);
                        }
                        if (cndrN == 2 || cndrN == 3) {
                            int x2 = bmp.Width / 2 + (int)Math.Round(scale * (r2 * Math.Cos(XL.AN(a2))), 0);
                            y = bmp.Height / 2 - (int)Math.Round(scale * (r2 * Math.Sin(XL.AN(a2))), 0);
                            XEX.AN((double)x2, (double)y, background, graphics, radius);
                            XEX.O((double)x2, (double)y, brush, brush, graphics, radius);
                        }
                        if (cndrN == 3) {
                            int x3 = bmp.Width / 2 + (int)Math.Round(scale * (r3 * Math.Cos(XL.AN(a3))), 0);
                            y = bmp.Height / 2 - (int)Math.Round(scale * (r3 * Math.Sin(XL.AN(a3))), 0);
                            XEX.AN((double)x3, (double)y, background, graphics, radius);
                            XEX.O((double)x3, (double)y, brush, brush, graphics, radius);
                        }
                    }
                }
            } catch (Exception ex) { VL.O(ex); }
            return result;
        }

        public void RefreshData() {
        }

        public void ConfigureScreen() {
        }
        #endregion Eventos

        #region Botones
        // Cerrar la ventana
        private void CloseButton_Click(object sender, EventArgs e) { Close(); }
        // Restablece el tamaño de la ventana
        private void RestoreSizeButton_Click(object sender, EventArgs e) { Invoke(new MethodInvoker(RestoreSize)); }
        // Copia el dibujo del conductor al portapapeles
        private void CopyButton_Click(object sender, EventArgs e) {
            // Without a drawn image nothing is copied, and the clipboard is left as it was.
            if (drawingBox.Image == null) return;
            Clipboard.SetImage(drawingBox.Image);
        }
        #endregion Botones

        #region Validaciones
        // Carga los parámetros del diálogo
        private void VK_Load(object sender, EventArgs e) {
            ((MainApplication)diy).O.O(this);
            // LoadRecord needs the record set by the constructor. The first UpdateDrawing passes
            // null, so no related value is recalculated, and only the DInt fields and any cndrS
            // reset inside UpdateDrawing change what was loaded.
            LoadRecord(record);
            QR.O(mainPanel);
            UpdateDrawing(null);
        }

        private void VK_Enter(object sender, EventArgs e) {
        }

        // Valida el valor introducido en el campo '_cndrD'
        private void CndrD_Validating(object sender, CancelEventArgs e) {
            // Follows the same rule as IsNumeric below: an empty value counts as 0 and passes.
            // IsNonNegative has no such default, so empty _cndrI and radius editors fail while
            // empty angle and screen editors pass; a cancelled Validating keeps focus in the
            // editor.
            object value = _cndrD.Value;
            if (value == null) value = 0;
            e.Cancel = !double.TryParse(value.ToString(), out double number);
        }
        // Mensaje de error para valores no válidos
        private void Value_InvalidValue(object sender, InvalidValueExceptionEventArgs e) {
            // Every numeric editor wired to InvalidValue gets this same error text.
            e.ErrorText = ((MainApplication)diy).O.O(GDN.O(62640));
        }
        // Valida el valor introducido en el campo '_cndrS'
        private void CndrS_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsNumeric(_cndrS); }
        // Valida el valor introducido en el campo '_cndrI'
        private void CndrI_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsNumeric(_cndrI); if (!e.Cancel) e.Cancel = !IsNonNegative(_cndrI); }
        // Valida el valor introducido en el campo '_cndrR1'
        private void CndrR1_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsNumeric(_cndrR1); if (!e.Cancel) e.Cancel = !IsNonNegative(_cndrR1); }
        // Valida el valor introducido en el campo '_cndrA1'
        private void CndrA1_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsNumeric(_cndrA1); }
        // Valida el valor introducido en el campo '_cndrR2'
        private void CndrR2_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsNumeric(_cndrR2); if (!e.Cancel) e.Cancel = !IsNonNegative(_cndrR2); }
        // Valida el valor introducido en el campo '_cndrA2'
        private void CndrA2_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsNumeric(_cndrA2); }
        // Valida el valor introducido en el campo '_cndrR3'
        private void CndrR3_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsNumeric(_cndrR3); if (!e.Cancel) e.Cancel = !IsNonNegative(_cndrR3); }

        // Valida que el valor sea numérico (vacío cuenta como 0)
        private bool IsNumeric(UnitTextEdit obj) { object p = obj.Value; if (p == null) p = 0; return double.TryParse(p.ToString(), out double v); }
        // Valida que el valor sea mayor o igual a 0
        private bool IsNonNegative(UnitTextEdit obj) { return double.TryParse(obj.Value?.ToString(), out double p) && p >= 0; }

        // Valida el valor introducido en el campo '_scrnD'
        private void ScrnD_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsNumeric(_scrnD); }
        // Valida el valor introducido en el campo '_scrnS'
        private void ScrnS_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsNumeric(_scrnS); }
        // Valida el valor introducido en el campo '_scrnT'
        private void ScrnT_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsNumeric(_scrnT); }

        // Realiza el dibujo del conductor en la caja de imagen
        private void UpdateDrawing(object sender = null) {
            // Returns early on empty editors, then lets UpdateRelatedValues correct linked values
            // when a known editor was left. It then parses everything, refreshes the two DInt
            // fields, draws, adds dimensions if ticked, and displays the result through RN and
            // XEX.O. Any empty or unparsable value returns before display, so the old picture
            // stays.
            TextEdit tb = null;

            // Si el objeto enviado es un TextEdit hago el correspondiente cast
            if (sender != null) tb = sender as TextEdit;
            // Declaro e inicializo el objeto bitmap, donde se va a dibujar el conductor
            Bitmap bmp = new Bitmap(drawingSize - 1, drawingSize - 1);

            double inner, screenInner;
            // cndrN comes from int.Parse on the combo text before the null checks, and it decides
            // which radius and angle editors must be filled.
            int cndrN;
            // Cargo los parámetros que se usarán para dibujar el conductor en las variables locales
            cndrN = int.Parse(_cndrN.Text);
            // Any empty required editor ends the call with neither a related-value update nor a
            // redraw; R2 and A2 are tested when cndrN is 2, and R3 and A3 when it is 3.
            if (_cndrD.Value == null || _cndrS.Value == null || _cndrI.Value == null || _scrnD.Value == null || _scrnS.Value == null || _scrnT.Value == null) { return; }
            if (_cndrR1.Value == null || _cndrA1.Value == null) { return; }
            if (cndrN == 2) {
                if (_cndrR2.Value == null || _cndrA2.Value == null) { return; }
            }
            if (cndrN == 3) { if (_cndrR3.Value == null || _cndrA3.Value == null) { return; } }
            // Names are compared with the Name values that InitializeComponent gives _cndrD,
            // _cndrI, _scrnS and _scrnD, in that order, and each match sets one flag of
            // UpdateRelatedValues. This runs before the parsing below, so the parsed numbers
            // include any correction it writes.
            if (tb != null) {
                // Si se ha modificado el diámetro del conductor
                if (tb.Name == GDN.O(83797)) { UpdateRelatedValues(true, false, false, false); }
                // Si se ha modificado el espesor de aislamiento
                if (tb.Name == GDN.O(86738)) { UpdateRelatedValues(false, true, false, false); }
                // Si se ha modificado el área bajo pantalla
                if (tb.Name == GDN.O(85330)) { UpdateRelatedValues(false, false, true, false); }
                // Si se ha modificado el diámetro bajo pantalla
                if (tb.Name == GDN.O(85347)) { UpdateRelatedValues(false, false, false, true); }
            }
            // Si el parámetro 'Diámetro del conductor' no es un valor real, se sale, sin crear el dibujo
            if (!double.TryParse(_cndrD.Value?.ToString() ?? "0", out double cndrD)) { return; }
            // double.TryParse accepts the text NaN, so each parsed value that is NaN is replaced
            // by 0 before it reaches the drawing maths; every field below repeats this.
            if (double.IsNaN(cndrD)) cndrD = 0;
            // Si el parámetro 'Area del conductor' no es un valor real, se sale, sin crear el dibujo
            if (!double.TryParse(_cndrS.Value?.ToString() ?? "0", out double cndrS)) { return; }
            if (double.IsNaN(cndrS)) cndrS = 0;
            // Si el parámetro 'Espesor de aislamiento' no es un valor real, se sale, sin crear el dibujo
            if (!double.TryParse(_cndrI.Value?.ToString() ?? "0", out double cndrI)) { return; }
            if (double.IsNaN(cndrI)) cndrI = 0;
            // Si el parámetro 'Distancia al centro del conductor del circuito 1' no es un valor real, se sale, sin crear el dibujo
            if (!double.TryParse(_cndrR1.Value?.ToString() ?? "0", out double r1)) { return; }
            if (double.IsNaN(r1)) r1 = 0;
            // Si el parámetro 'Angulo del circuito 1' no es un valor real, se sale, sin crear el dibujo
            if (!double.TryParse(_cndrA1.Value?.ToString() ?? "0", out double a1)) { return; }
            if (double.IsNaN(a1)) a1 = 0;
            // Si el parámetro 'Distancia al centro del conductor del circuito 2' no es un valor real, se sale, sin crear el dibujo
            if (!double.TryParse(_cndrR2.Value?.ToString() ?? "0", out double r2)) { return; }
            if (double.IsNaN(r2)) r2 = 0;
            // Si el parámetro 'Angulo del circuito 2' no es un valor real, se sale, sin crear el dibujo
            if (!double.TryParse(_cndrA2.Value?.ToString() ?? "0", out double a2)) { return; }
            if (double.IsNaN(a2)) a2 = 0;
            // Si el parámetro 'Distancia al centro del conductor del circuito 3' no es un valor real, se sale, sin crear el dibujo
            if (!double.TryParse(_cndrR3.Value?.ToString() ?? "0", out double r3)) { return; }
            if (double.IsNaN(r3)) r3 = 0;
            // Si el parámetro 'Angulo del circuito 3' no es un valor real, se sale, sin crear el dibujo
            if (!double.TryParse(_cndrA3.Value?.ToString() ?? "0", out double a3)) { return; }
            if (double.IsNaN(a3)) a3 = 0;
            // Si el parámetro 'Diámetro bajo pantalla' no es un valor real, se sale, sin crear el dibujo
            if (!double.TryParse(_scrnD.Value?.ToString() ?? "0", out double scrnD)) { return; }
            if (double.IsNaN(scrnD)) scrnD = 0;
            // Si el parámetro 'Area bajo pantalla' no es un valor real, se sale, sin crear el dibujo
            if (!double.TryParse(_scrnS.Value?.ToString() ?? "0", out double scrnS)) { return; }
            if (double.IsNaN(scrnS)) scrnS = 0;
            // Si el parámetro 'Espesor de la pantalla' no es un valor real, se sale, sin crear el dibujo
            if (!double.TryParse(_scrnT.Value?.ToString() ?? "0", out double scrnT)) { return; }
            // The next statements derive the DInt fields. If cndrS exceeds the disc area of cndrD,
            // it is reset to π·cndrD²/4 and DInt becomes cndrD/2: cndrD = 10 and cndrS = 100 give
            // 78.54 and 5. Otherwise DInt is (cndrD − √(cndrD² − 4·cndrS/π))/2, so cndrS = 50
            // gives 1.99. The screen value is derived the same way without a reset: scrnD = 40 and
            // scrnS = 100 give 0.81.
            if (double.IsNaN(scrnT)) scrnT = 0;

            // Actualiza los valores de 'DInt' y 'Area' en función del diámetro y del área del conductor
            if ((Math.Pow(cndrD, 2) - 4 * cndrS / Math.PI) < 0) { cndrS = Math.Pow(cndrD, 2) * Math.PI * 0.25; _cndrS.Value = Math.Round(cndrS, 3); _cndrDInt.Value = Math.Round(cndrD / 2, 3); } else { inner = Math.Sqrt(Math.Pow(cndrD, 2) - 4 * cndrS / Math.PI); _cndrDInt.Value = Math.Round(((cndrD - inner) / 2), 2); }

            // Actualiza el valor del 'DInt' de la pantalla en función del diámetro y del área bajo pantalla
            screenInner = Math.Sqrt(Math.Pow(scrnD, 2) - 4 * scrnS / Math.PI); _scrnDInt.Value = Math.Round(((scrnD - screenInner) / 2), 2);
            // Llama al método para dibujar el conductor en base a los parámetros actuales
            if (DrawConductor(cndrD, cndrS, (_cndrMaterial.EditValue == null ? 0 : (int)_cndrMaterial.EditValue), cndrI, (_cndrInsulation.EditValue == null ? 0 : (int)_cndrInsulation.EditValue), r1, a1, r2, a2, r3, a3, scrnD, (_scrnMaterial.EditValue == null ? 0 : (int)_scrnMaterial.EditValue), scrnT, (_scrnInsulation.EditValue == null ? 0 : (int)_scrnInsulation.EditValue), (CondType)record.IdCondType, cndrN, bmp)) {
                // Si está marcada la casilla, dibuja las cotas del conductor
                if (_showDimensions.Checked) { DrawDimensions(cndrD, cndrS, cndrI, r1, a1, r2, a2, r3, a3, scrnD, scrnS, scrnT, cndrN, bmp); }
                // RN runs after DrawDimensions, so the dimensions are part of the bitmap it makes
                // current; bmp becomes drawBitmap and drawingBox's image.
                RN(ref bmp, 1d, this);
                // The newly set drawBitmap goes to XEX.O together with the picture box and its
                // panel.
                XEX.O(drawingBox, drawingPanel, drawBitmap);
            }
        }

        // Valida los parámetros de la ventana y los guarda en el registro
        private void OkButton_Click(object sender, EventArgs e) {
            // Checks run in order, and the first failure returns with nothing written to record:
            // parsing, description, conductor diameter and area, insulation, circuit spacing and
            // fit, then screen diameter and area. Only after all of them is record updated, the
            // event raised and the form closed.
            bool ok1 = true, ok2 = true, ok3 = true;
            double minArea = 0, minScreenArea = 0;
            // The unit texts used in messages follow unitSystem: the metric member picks one pair
            // of GDN.O texts, and any other value picks the other pair.
            string lengthUnit = unitSystem == ProjectUnits.Sistema_Métrico ? GDN.O(8890) : GDN.O(8899);
            string areaUnit = unitSystem == ProjectUnits.Sistema_Métrico ? GDN.O(13571) : GDN.O(13582);
            // A count or number that cannot be parsed returns silently with no message; an empty
            // numeric editor parses as 0.
            if (!int.TryParse(_cndrN.Text.ToString(), out int cndrN)) { return; }
            if (!double.TryParse(_cndrD.Value?.ToString() ?? "0", out double cndrD)) { return; }
            if (!double.TryParse(_cndrS.Value?.ToString() ?? "0", out double cndrS)) { return; }
            if (!double.TryParse(_cndrI.Value?.ToString() ?? "0", out double cndrI)) { return; }
            if (!double.TryParse(_cndrR1.Value?.ToString() ?? "0", out double r1)) { return; }
            if (!double.TryParse(_cndrA1.Value?.ToString() ?? "0", out double a1)) { return; }
            if (!double.TryParse(_cndrR2.Value?.ToString() ?? "0", out double r2)) { return; }
            if (!double.TryParse(_cndrA2.Value?.ToString() ?? "0", out double a2)) { return; }
            if (!double.TryParse(_cndrR3.Value?.ToString() ?? "0", out double r3)) { return; }
            if (!double.TryParse(_cndrA3.Value?.ToString() ?? "0", out double a3)) { return; }
            if (!double.TryParse(_scrnD.Value?.ToString() ?? "0", out double scrnD)) { return; }
            if (!double.TryParse(_scrnS.Value?.ToString() ?? "0", out double scrnS)) { return; }
            if (!double.TryParse(_scrnT.Value?.ToString() ?? "0", out double scrnT)) { return; }
            // Comprueba que la descripción no esté repetida
            if (isNew) {
                // For a new record, the description is refused when a row in the Local set already
                // has it, unless the row with the highest ID has that same description, in which
                // case it passes.
                if (diy.Project.ctx.LibSC.Local.Select(sc => sc.Description).ToList().Contains(_description.Text)) {
                    // Last() cannot meet an empty sequence here, because Contains has just matched
                    // a row.
                    if (diy.Project.ctx.LibSC.Local.OrderBy(sc => sc.ID).Last().Description != _description.Text) {
                        VL.NN(((MainApplication)diy).O.O(GDN.O(80747)));
                        return;
                    }
                }
            }
            // Each BVN.O check gets the value, a Comparisons member, two bounds and message parts;
            // a false result ends the method with the record untouched.
            if (!BVN.O(diy, cndrD, Comparisons.D, 0, 0, GDN.O(80770), GDN.O(84403), GDN.O(80804), GDN.O(80807) + lengthUnit)) { return; }
            // The area check's bound is the full disc area of cndrD scaled by 1 + HFX.NX; cndrD =
            // 10 gives 78.54 × (1 + HFX.NX).
            minArea = (Math.PI * Math.Pow(cndrD, 2) * 0.25 * (1 + HFX.NX));
            if (!BVN.O(diy, cndrS, Comparisons.GT, 0, minArea, GDN.O(80812), GDN.O(84416), GDN.O(80804), GDN.O(80807) + areaUnit, GDN.O(80846), minArea.ToString(GDN.O(9039)) + GDN.O(5807) + areaUnit)) { return; }
            // cndrI is checked against 0 and scrnD / 2. The next call passes cndrD, each radius,
            // each angle after XL.AN, and cndrN to BVN.O, and refuses with a message when it
            // returns false. That check comes before the fit check that fills ok1 to ok3.
            if (!BVN.O(diy, cndrI, Comparisons.GT, 0, scrnD / 2, GDN.O(80812), GDN.O(86749), GDN.O(80804), GDN.O(80807) + areaUnit, GDN.O(80846), (scrnD / 2).ToString(GDN.O(9039)) + GDN.O(5807) + lengthUnit)) { return; }
            // Calcula las distancias entre los centros de los conductores de cada circuito para no cruzarse entre ellos
            if (!BVN.O(cndrD, r1, XL.AN(a1), r2, XL.AN(a2), r3, XL.AN(a3), cndrN)) { VL.NN(((MainApplication)diy).O.O(GDN.O(84465))); return; }
            // Calcula si los conductores de cada circuito se salen de la pantalla
            if (!BVN.O(cndrD, cndrI, r1, r2, r3, (CondType)record.IdCondType, ref ok1, ref ok2, ref ok3)) {
                // Calcula si el conductor del circuito 1 se sale
                if (!ok1) {
                    // Each circuit whose flag came back false gets one more check of its radius
                    // plus half the conductor diameter against cndrI with Comparisons.LT, and the
                    // save stops if that check fails.
                    if (!BVN.O(diy, r1 + (cndrD / 2), Comparisons.LT, cndrI, 0, GDN.O(84488), GDN.O(84511), GDN.O(80846), GDN.O(86749))) { return; }
                }
                // Calcula si el conductor del circuito 2 se sale
                if (!ok2) {
                    if (!BVN.O(diy, r2 + (cndrD / 2), Comparisons.LT, cndrI, 0, GDN.O(84488), GDN.O(84535), GDN.O(80846), GDN.O(86749))) { return; }
                }
                // Calcula si el conductor del circuito 3 se sale
                if (!ok3) {
                    if (!BVN.O(diy, r3 + (cndrD / 2), Comparisons.LT, cndrI, 0, GDN.O(84488), GDN.O(84556), GDN.O(80846), GDN.O(86749))) { return; }
                }
            }
            // Comprueba que el diámetro bajo pantalla sea mayor que el minimo (min=2*espesorAislamento)
            if (!BVN.O(diy, scrnD, Comparisons.D, 2 * cndrI, 0, GDN.O(80770), GDN.O(84577), GDN.O(80804), (2 * cndrI).ToString(GDN.O(9039)) + GDN.O(5807) + lengthUnit)) { return; }
            // The screen area check's bound is the ring between scrnD and 2·cndrI, π/4·(scrnD² −
            // (2·cndrI)²), times 1 + HFX.NX; scrnD = 40 and cndrI = 15 give 549.78 × (1 + HFX.NX).
            minScreenArea = (Math.PI * (Math.Pow(scrnD, 2) - Math.Pow(2 * cndrI, 2)) * 0.25 * (1 + HFX.NX));
            // Comprueba que el area bajo pantalla sea mayor que el area minima
            if (!BVN.O(diy, scrnS, Comparisons.GT, 0, minScreenArea, GDN.O(80812), GDN.O(84590), GDN.O(80804), GDN.O(80807) + areaUnit, GDN.O(80846), minScreenArea.ToString(GDN.O(9039)) + GDN.O(5807) + areaUnit)) { return; }

            // Actualiza los parámetros del registro
            record.Description = _description.Text;
            // The count is parsed again from the combo text instead of reusing cndrN; both come
            // from the same text.
            record.cndr_n = int.Parse(_cndrN.Text);
            record.cndr_d = cndrD;
            record.cndr_s = cndrS;
            record.cndr_ir = cndrI;
            record.cndr_r1 = r1;
            record.cndr_a1 = a1;
            record.cndr_r2 = r2;
            record.cndr_a2 = a2;
            record.cndr_r3 = r3;
            record.cndr_a3 = a3;
            record.scrn_d = scrnD;
            record.scrn_s = scrnS;
            record.scrn_t = scrnT;
            // The numeric fields of record are already written when this check returns, so an
            // empty picker leaves the record with the new numbers but the old material IDs.
            if (_cndrMaterial.EditValue == null || _cndrInsulation.EditValue == null || _scrnMaterial.EditValue == null || _scrnInsulation.EditValue == null) {
                VL.NN(((MainApplication)diy).O.O(GDN.O(62640)));
                return;
            }
            record.cndr_material = (_cndrMaterial.EditValue == null ? 0 : (int)_cndrMaterial.EditValue);
            record.cndr_insulation = (_cndrInsulation.EditValue == null ? 0 : (int)_cndrInsulation.EditValue);
            record.scrn_material = (_scrnMaterial.EditValue == null ? 0 : (int)_scrnMaterial.EditValue);
            record.scrn_insulation = (_scrnInsulation.EditValue == null ? 0 : (int)_scrnInsulation.EditValue);
            // Actualiza el SCList, lanza el evento
            updateSCList?.Invoke(this, EventArgs.Empty);
            // DialogResult is set before Close, so a caller of ShowDialog sees OK.
            DialogResult = DialogResult.OK; Close();
        }

        // Actualiza el dibujo al salir de un campo
        private void Field_Leave(object sender, EventArgs e) { UpdateDrawing(sender); }

        // Actualiza los parámetros relacionados en función del campo modificado
        private void UpdateRelatedValues(bool cndrDChanged, bool cndrIChanged, bool scrnSChanged, bool scrnDChanged) {
            // Adjusts linked editors after one of four edits, each flag naming the edited field,
            // and returns on any unparsable value. New values are written back rounded to 3
            // decimals, except the area caps in the scrnS branch, which are rounded to whole
            // numbers. An empty or zero scrnD is first replaced by 2·cndrI.
            double cndrI, cndrD;
            // Si el diámetro del conductor no es un valor real, se sale
            if (!double.TryParse(_cndrD.Value?.ToString() ?? "0", out cndrD)) { return; }
            // Si el espesor de aislamiento no es un valor real, se sale
            if (!double.TryParse(_cndrI.Value?.ToString() ?? "0", out cndrI)) { return; }
            // Si el diámetro bajo pantalla no es un valor real, se sale
            if (!double.TryParse(_scrnD.Value?.ToString() ?? "0", out double scrnD)) { return; }
            // Si el área bajo pantalla no es un valor real, se sale
            if (!double.TryParse(_scrnS.Value?.ToString() ?? "0", out double scrnS)) { return; }
            // Si la distancia del circuito 1 no es un valor real, se sale
            if (!double.TryParse(_cndrR1.Value?.ToString() ?? "0", out double r1)) { return; }
            // Si la distancia del circuito 2 no es un valor real, se sale
            if (!double.TryParse(_cndrR2.Value?.ToString() ?? "0", out double r2)) { return; }
            // Si la distancia del circuito 3 no es un valor real, se sale
            if (!double.TryParse(_cndrR3.Value?.ToString() ?? "0", out double r3)) { return; }
            // Si el diámetro es cero, lo hace igual al doble del aislamiento
            if (scrnD == 0) { scrnD = 2 * cndrI; _scrnD.Value = Math.Round(scrnD, 3); }

            // Si se ha actualizado el diámetro bajo pantalla
            if (scrnDChanged) {
                // Si el diámetro bajo pantalla al cuadrado menos el área por 4 entre PI es positivo
                if (Math.Pow(scrnD, 2) - 4 * scrnS / Math.PI > 0) {
                    // Actualizo el valor del espesor de aislamiento
                    cndrI = Math.Sqrt(Math.Pow(scrnD, 2) - 4 * scrnS / Math.PI) / 2;
                    // cndrI becomes half of √(scrnD² − 4·scrnS/π): scrnD = 40 and scrnS = 549.78
                    // give √900 / 2 = 15. When the root's argument is not positive, cndrI is left
                    // as it was.
                    _cndrI.Value = Math.Round(cndrI, 3);
                }
            }
            // Si se ha actualizado el espesor de aislamiento, actualiza el área bajo pantalla
            if (cndrIChanged) {
                // Only IdCondType 5 and 6 recalculate the area; other types leave _scrnS as it is.
                switch (record.IdCondType) {
                    // Monobásico
                    case 5:
                        // La sección será 0, si el diámetro es menor o igual al doble del aislamiento
                        scrnS = Math.Max(Math.PI / 4 * (Math.Pow(scrnD, 2) - Math.Pow(2 * cndrI, 2)), 0);
                        // Si la sección es 0, el diámetro será el doble que el espesor del aislamiento
                        if (scrnS == 0) { scrnD = 2 * cndrI; }
                        // Case 5 takes the ring area π/4·(scrnD² − (2·cndrI)²), floored at 0: with
                        // scrnD = 40, cndrI = 15 gives 549.78, and cndrI = 20 gives 0.
                        _scrnS.Value = Math.Round(scrnS, 3);
                        break;
                    // Bipolar
                    case 6:
                        // Se toma el valor más pequeño entre el área actual y el área disponible, en caso de ser negativo lo deja en 0
                        scrnS = Math.Max(Math.Min(scrnS, Math.PI / 4 * (Math.Pow(scrnD, 2) - Math.Pow(2 * cndrI, 2))), 0);
                        // Case 6 only ever lowers the area: scrnS = 300 with cndrI = 18 and scrnD
                        // = 40 becomes min(300, π/4 × 304 = 238.76) = 238.76.
                        _scrnS.Value = Math.Round(scrnS, 3);
                        break;
                }
            }
            // Si se ha actualizado el área bajo pantalla
            if (scrnSChanged) {
                // This reads the current core count from the combo text.
                if (int.Parse(_cndrN.Text) == 1) {
                    // Si el diámetro bajo pantalla al cuadrado menos el área por 4 entre PI, es menor al diámetro del conductor al cuadrado
                    if (Math.Pow(scrnD, 2) - 4 * scrnS / Math.PI < Math.Pow(cndrD, 2)) {
                        // Actualiza el área bajo pantalla
                        scrnS = Math.Max((Math.Pow(scrnD, 2) - Math.Pow(cndrD, 2)) * Math.PI * 0.25, 0);
                        // With one circuit, the area is capped so that √(scrnD² − 4·scrnS/π) stays
                        // at least cndrD. For example, scrnD = 40, cndrD = 10 and scrnS = 1300
                        // give π/4 × 1500 = 1178.10, shown as 1178, and a message is passed to
                        // VL.AN.
                        _scrnS.Value = Math.Round(scrnS);
                        VL.AN(((MainApplication)diy).O.O(GDN.O(83500)));
                    }
                } else if ((Math.Pow(scrnD, 2) * Math.PI * 0.25 - scrnS) < Math.Pow((Math.Max(Math.Max(r1, r2), r3) * 2 + cndrD), 2) * Math.PI * 0.25) {
                    // Actualiza el área bajo pantalla
                    scrnS = Math.Max((Math.Pow(scrnD, 2) * Math.PI * 0.25) - Math.Pow((Math.Max(Math.Max(r1, r2), r3) * 2 + cndrD), 2) * Math.PI * 0.25, 0);
                    // With more circuits, the free area inside scrnD must be at least the disc of
                    // diameter 2·max(r) + cndrD. With r up to 10, cndrD = 8 and scrnD = 40, any
                    // scrnS above 640.88 becomes 640.88, shown as 641.
                    _scrnS.Value = Math.Round(scrnS);
                    VL.AN(((MainApplication)diy).O.O(GDN.O(83500)));
                }
                // Actualiza el espesor de aislamiento
                cndrI = Math.Sqrt(Math.Pow(scrnD, 2) - 4 * scrnS / Math.PI) / 2;
                // cndrI follows from the unrounded local scrnS, so a capped area lands exactly on
                // the limit: 1178.10 gives 5 (cndrD/2), and 640.88 gives 14 (max r + cndrD/2).
                _cndrI.Value = Math.Round(cndrI, 3);
            }
        }
        // Actualiza el conductor
        private void UpdateButton_Click(object sender, EventArgs e) { UpdateDrawing(null); }

        // Actualiza los campos visibles al cambiar el número de conductores
        private void CndrN_TextChanged(object sender, EventArgs e) { ShowCircuits(int.Parse(_cndrN.Text)); }
        #endregion Validaciones

        #region Metodos
        // Carga las listas de materiales
        private void LoadMaterials() {
            // Without a context, the design-time DataSource stays, and LoadRecord then falls back
            // to −1 and blank pickers.
            if (diy.Project.ctx == null) { return; }
            string materialType = GDN.O(80887);
            // The conductor list holds rows of one Type; the texts are read into locals first, so
            // each Where lambda compares against a plain string.
            materialsSource.DataSource = diy.Project.ctx.LibMaterials.Where(v => v.Type == materialType).ToList();
            string insulationType1 = GDN.O(83523);
            string insulationType2 = GDN.O(83542);
            // The insulation list takes rows of either of two Types and serves both insulation
            // pickers.
            insulationsSource.DataSource = diy.Project.ctx.LibMaterials.Where(v => v.Type == insulationType1 || v.Type == insulationType2).ToList();
        }

        // Carga los textos de la ventana
        private void LoadStrings() {
            // Every text comes through the MainApplication's O.O with a GDN.O argument and
            // replaces the design-time value: groups get Text, most empty-space labels get a
            // tooltip, and the material and insulation labels get Text.
            descriptionGroup.Text = ((MainApplication)diy).O.O(GDN.O(80906));
            descriptionLabel.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(13359));
            conductorGroup.Text = ((MainApplication)diy).O.O(GDN.O(84731));
            cndrNLabel.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(84685));
            cndrDLabel.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(80952));
            cndrDIntLabel.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(83654));
            cndrSLabel.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(13451));
            cndrMaterialLabel.Text = ((MainApplication)diy).O.O(GDN.O(83631));
            cndrInsulationLabel.Text = ((MainApplication)diy).O.O(GDN.O(84839));
            cndrILabel.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(86752));
            // The radius and angle tooltips share their middle parts; the first argument differs
            // between R and A labels, and the last differs between circuits.
            cndrR1Label.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(84708)) + GDN.O(5807) + ((MainApplication)diy).O.O(GDN.O(83608)) + GDN.O(65248);
            cndrA1Label.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(86775)) + GDN.O(5807) + ((MainApplication)diy).O.O(GDN.O(83608)) + GDN.O(65248);
            cndrR2Label.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(84708)) + GDN.O(5807) + ((MainApplication)diy).O.O(GDN.O(83608)) + GDN.O(65253);
            cndrA2Label.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(86775)) + GDN.O(5807) + ((MainApplication)diy).O.O(GDN.O(83608)) + GDN.O(65253);
            cndrR3Label.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(84708)) + GDN.O(5807) + ((MainApplication)diy).O.O(GDN.O(83608)) + GDN.O(65258);
            cndrA3Label.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(86775)) + GDN.O(5807) + ((MainApplication)diy).O.O(GDN.O(83608)) + GDN.O(65258);
            screenGroup.Text = ((MainApplication)diy).O.O(GDN.O(65202));
            scrnDLabel.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(80952));
            scrnDIntLabel.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(83654));
            scrnSLabel.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(13451));
            scrnMaterialLabel.Text = ((MainApplication)diy).O.O(GDN.O(83631));
            scrnTLabel.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(84816));
            scrnInsulationLabel.Text = ((MainApplication)diy).O.O(GDN.O(84839));
            showDimensionsLabel.Text = ((MainApplication)diy).O.O(GDN.O(81159));
        }

        // Dibuja las cotas del conductor sobre el dibujo
        private void DrawDimensions(double cndrD, double cndrS, double cndrI, double r1, double a1, double r2, double a2, double r3, double a3, double scrnD, double scrnS, double scrnT, int cndrN, Bitmap bmp) {
            // Overlays dimensions on the drawn bitmap using DrawConductor's scale: a dashed
            // reference axis and an arrow, arc and label for each circuit. It adds the conductor
            // diameter under the lowest conductor, an insulation arrow at a free angle, and the
            // screen diameter and thickness along a line below.
            int refX, refY, lineY, textX, textY;
            // Sentinel coordinates for circuits that are not drawn: y = −100000 never wins the
            // lowest-conductor choice below.
            int x1 = -100000;
            int y1 = -100000;
            int x2 = -100000;
            int y2 = -100000;
            int x3 = -100000;
            int y3 = -100000;
            double scale = 0;
            double arcRadius = 80;
            double angle = 0;
            double margin = 30;
            graphics = Graphics.FromImage(bmp);
            double offset;
            Font font = new Font(GDN.O(14329), 20f, FontStyle.Bold);
            SolidBrush brush = new SolidBrush(Color.Black);
            Pen arrowPen = new Pen(Color.Black);
            Rectangle rect;
            // One cap object serves both ends, so every line drawn with arrowPen has arrowheads at
            // its start and end.
            AdjustableArrowCap cap = new AdjustableArrowCap(3f, 5f);
            arrowPen.CustomEndCap = cap;
            arrowPen.CustomStartCap = cap;
            Pen linePen = new Pen(Color.Black);
            linePen.Width = 1f;

            // Busca un ángulo libre de circuitos para la cota del aislamiento
            if (cndrN == 3) {
                // angle steps through 0, 0, 1, 3, 6, 10 … because n is added on each pass, and it
                // stops at the first value more than margin away from every shown circuit angle.
                // For example, a1 = 0 gives 36, since 28 is within 30 and 36 is not. If no value
                // qualifies within 360 passes, angle keeps its last sum.
                for (int n = 0; n < 360; n++) {
                    if ((angle > a1 + margin || angle < a1 - margin) && (angle > a2 + margin || angle < a2 - margin) && (angle > a3 + margin || angle < a3 - margin)) break;
                    angle += n;
                }
            } else if (cndrN == 2) {
                for (int n = 0; n < 360; n++) {
                    if ((angle > a1 + margin || angle < a1 - margin) && (angle > a2 + margin || angle < a2 - margin)) break;
                    angle += n;
                }
            } else if (cndrN == 1) {
                for (int n = 0; n < 360; n++) {
                    if (angle > a1 + margin || angle < a1 - margin) break;
                    angle += n;
                }
            }
            // Uses the same scale as DrawConductor; offset is 5% of 998 = 49.9 px. center rounds
            // 999/2.0 = 499.5 to 500, since Math.Round rounds halves to even.
            scale = 0.9 * (bmp.Width - 1) / (scrnD + 2d * scrnT);
            offset = (bmp.Width - 1) * 0.05;
            int center = (int)Math.Round(bmp.Width / 2d);

            // Eje horizontal de referencia
            linePen.DashStyle = DashStyle.Dash;
            linePen.Color = Color.FromArgb(100, 100, 100);
            // A dashed grey axis runs from the centre to 95% of the width, level with the centre,
            // where each arc's sweep ends.
            graphics.DrawLine(linePen, new Point(center, center), new Point((int)Math.Round(bmp.Width * 0.95), center));
            linePen.DashStyle = DashStyle.Solid;
            linePen.Color = Color.Black;
            brush.Color = Color.FromArgb(80, 0, 0, 0);

            // Circuito 1
            if (cndrN == 1 || cndrN == 2 || cndrN == 3) {
                x1 = (int)Math.Round(bmp.Width / 2 + scale * (r1 * Math.Cos(XL.AN(a1))), 0);
                y1 = (int)Math.Round(bmp.Height / 2 - scale * (r1 * Math.Sin(XL.AN(a1))), 0);
                // A circuit's arrow, arc and label are drawn only when its radius exceeds 1% of
                // the outer diameter scrnD + 2·scrnT, for example 0.5 for 40 and 5; a conductor at
                // the centre gets none.
                if (r1 > 0.01 * (scrnD + 2d * scrnT)) {
                    arrowPen.Color = Color.Blue;
                    brush.Color = Color.Blue;
                    // Arcs use radius 80 for circuit 1, 100 for circuit 2 and 120 for circuit 3,
                    // so the three sweeps nest without overlapping.
                    rect = new Rectangle((int)Math.Round(bmp.Width / 2 - arcRadius), (int)Math.Round(bmp.Height / 2 - arcRadius), (int)Math.Round(2d * arcRadius), (int)Math.Round(2d * arcRadius));
                    if (a1 > 1d) {
                        // DrawArc measures degrees clockwise on screen, so a start of −a1 with a
                        // sweep of a1 runs from a1 above the axis back down to it. Circuit 1's arc
                        // is skipped when a1 is 1 or less.
                        graphics.DrawArc(arrowPen, rect, -(float)a1, (float)a1);
                    }
                    graphics.DrawLine(arrowPen, new Point(center, center), new Point(x1, y1));
                    textX = (int)Math.Round(bmp.Width / 2 + 0.5 * scale * (r1 * Math.Cos(XL.AN(a1))), 0);
                    textY = (int)Math.Round(bmp.Height / 2 - 0.5 * scale * (r1 * Math.Sin(XL.AN(a1))), 0);
                    // Labels in the lower-right or upper-left quarter, judged against bmp.Width/2
                    // on both axes, shift 30 px left; other labels start at the midpoint of the
                    // arrow.
                    if (textX > bmp.Width / 2 && textY > bmp.Width / 2 || textX < bmp.Width / 2 && textY < bmp.Width / 2) {
                        graphics.DrawString(GDN.O(86798), font, brush, new Point(textX - 30, textY));
                    } else {
                        graphics.DrawString(GDN.O(86798), font, brush, new Point(textX, textY));
                    }
                }
            }
            // Circuito 2
            if (cndrN == 2 || cndrN == 3) {
                x2 = (int)Math.Round(bmp.Width / 2 + scale * (r2 * Math.Cos(XL.AN(a2))), 0);
                y2 = (int)Math.Round(bmp.Height / 2 - scale * (r2 * Math.Sin(XL.AN(a2))), 0);
                if (r2 > 0.01 * (scrnD + 2d * scrnT)) {
                    arrowPen.Color = Color.Red;
                    brush.Color = Color.Red;
                    rect = new Rectangle((int)Math.Round(bmp.Width / 2 - (arcRadius + 20d)), (int)Math.Round(bmp.Height / 2 - (arcRadius + 20d)), (int)Math.Round(2d * (arcRadius + 20d)), (int)Math.Round(2d * (arcRadius + 20d)));
                    graphics.DrawArc(arrowPen, rect, -(float)a2, (float)a2);
                    graphics.DrawLine(arrowPen, new Point(center, center), new Point(x2, y2));
                    textX = (int)Math.Round(bmp.Width / 2 + 0.5 * scale * (r2 * Math.Cos(XL.AN(a2))), 0);
                    textY = (int)Math.Round(bmp.Height / 2 - 0.5 * scale * (r2 * Math.Sin(XL.AN(a2))), 0);
                    if (textX > bmp.Width / 2 && textY > bmp.Width / 2 || textX < bmp.Width / 2 && textY < bmp.Width / 2) {
                        graphics.DrawString(GDN.O(86803), font, brush, new Point(textX - 30, textY));
                    } else {
                        graphics.DrawString(GDN.O(86803), font, brush, new Point(textX, textY));
                    }
                }
            }
            // Circuito 3
            if (cndrN == 3) {
                x3 = (int)Math.Round(bmp.Width / 2 + scale * (r3 * Math.Cos(XL.AN(a3))), 0);
                y3 = (int)Math.Round(bmp.Height / 2 - scale * (r3 * Math.Sin(XL.AN(a3))), 0);
                if (r3 > 0.01 * (scrnD + 2d * scrnT)) {
                    arrowPen.Color = Color.Orange;
                    brush.Color = Color.Orange;
                    rect = new Rectangle((int)Math.Round(bmp.Width / 2 - (arcRadius + 40d)), (int)Math.Round(bmp.Height / 2 - (arcRadius + 40d)), (int)Math.Round(2d * (arcRadius + 40d)), (int)Math.Round(2d * (arcRadius + 40d)));
                    graphics.DrawArc(arrowPen, rect, -(float)a3, (float)a3);
                    graphics.DrawLine(arrowPen, new Point(center, center), new Point(x3, y3));
                    textX = (int)Math.Round(bmp.Width / 2 + 0.5 * scale * (r3 * Math.Cos(XL.AN(a3))), 0);
                    textY = (int)Math.Round(bmp.Height / 2 - 0.5 * scale * (r3 * Math.Sin(XL.AN(a3))), 0);
                    if (textX > bmp.Width / 2 && textY > bmp.Width / 2 || textX < bmp.Width / 2 && textY < bmp.Width / 2) {
                        graphics.DrawString(GDN.O(86808), font, brush, new Point(textX - 30, textY));
                    } else {
                        graphics.DrawString(GDN.O(86808), font, brush, new Point(textX, textY));
                    }
                }
            }

            // Cota del diámetro del conductor, bajo el conductor más bajo
            if (y1 > y2 && y1 > y3) {
                // The diameter dimension hangs under the conductor with the largest y, which is
                // lowest on screen; ties go to the later branch, so y1 = y2 > y3 picks circuit 2.
                refY = y1;
                refX = x1;
            } else if (y2 > y3) {
                refY = y2;
                refX = x2;
            } else {
                refY = y3;
                refX = x3;
            }
            // halfD is the scaled conductor radius, and dimY sits 1.1 times that radius below the
            // conductor's centre; cndrD = 10 at scale 17.964 gives 90 and refY + 99.
            int halfD = (int)Math.Round(scale * (cndrD / 2d));
            int dimY = refY + (int)Math.Round(scale * (1.1 * cndrD / 2d));
            arrowPen.Color = Color.Black;
            graphics.DrawLine(arrowPen, new Point(refX - halfD, dimY), new Point(refX + halfD, dimY));
            graphics.DrawLine(linePen, new Point(refX - halfD, dimY), new Point(refX - halfD, refY));
            graphics.DrawLine(linePen, new Point(refX + halfD, dimY), new Point(refX + halfD, refY));
            // A fresh black brush replaces the one whose colour the circuit labels changed.
            brush = new SolidBrush(Color.Black);
            graphics.DrawString(GDN.O(84885), font, brush, new Point(refX, dimY));

            // Cota del espesor de aislamiento
            arrowPen.Color = Color.Black;
            brush.Color = Color.Black;
            // The insulation arrow runs from the centre along the free angle for the scaled cndrI,
            // the same length DrawConductor used as the insulation's radius.
            textX = (int)Math.Round(bmp.Width / 2 + scale * (cndrI * Math.Cos(XL.AN(angle))), 0);
            textY = (int)Math.Round(bmp.Height / 2 - scale * (cndrI * Math.Sin(XL.AN(angle))), 0);
            graphics.DrawLine(arrowPen, new Point(center, center), new Point(textX, textY));
            textX = (int)Math.Round(bmp.Width / 2 + 0.5 * scale * (cndrI * Math.Cos(XL.AN(angle))), 0);
            textY = (int)Math.Round(bmp.Height / 2 - 0.5 * scale * (cndrI * Math.Sin(XL.AN(angle))), 0);
            // Its label shifts 30 px left for angles in (90, 180] and (270, 360].
            if (angle > 90d && angle <= 180d || angle > 270d && angle <= 360d) {
                graphics.DrawString(GDN.O(86749), font, brush, new Point(textX - 30, textY));
            } else {
                graphics.DrawString(GDN.O(86749), font, brush, new Point(textX, textY));
            }

            // Cota del diámetro bajo pantalla
            lineY = refY + (int)Math.Round(offset + scale * (1.6 * cndrD / 2d));
            // The screen dimension line sits offset plus 1.6 times the scaled conductor radius
            // below refY, and spans offset + scale·scrnT to offset + scale·(scrnT + scrnD). The
            // outer edge, offset + scale·(scrnD + 2·scrnT), is 49.9 + 0.9 × 998 = 948.1 for any
            // sizes.
            graphics.DrawLine(arrowPen, new Point((int)Math.Round(offset + scale * scrnT), lineY), new Point((int)Math.Round(offset + scale * (scrnT + scrnD)), lineY));
            graphics.DrawLine(linePen, new Point((int)Math.Round(offset + scale * (scrnD + scrnT)), center), new Point((int)Math.Round(offset + scale * (scrnD + scrnT)), lineY));
            graphics.DrawLine(linePen, new Point((int)Math.Round(offset + scale * scrnT), center), new Point((int)Math.Round(offset + scale * scrnT), lineY));
            graphics.DrawString(GDN.O(84907), font, brush, (int)Math.Round(offset + scale * (scrnT + 0.5 * scrnD)), lineY);
            // Cota del espesor de la pantalla
            if (scrnT > 0d) {
                // The thickness arrow runs from offset + scale·(scrnD + scrnT) to the outer edge
                // and is drawn only for a positive scrnT.
                graphics.DrawLine(arrowPen, new Point((int)Math.Round(offset + scale * (scrnD + scrnT)), lineY), new Point((int)Math.Round(offset + scale * (2d * scrnT + scrnD)), lineY));
                graphics.DrawLine(linePen, new Point((int)Math.Round(offset + scale * (scrnD + scrnT)), center), new Point((int)Math.Round(offset + scale * (scrnD + scrnT)), lineY));
                graphics.DrawLine(linePen, new Point((int)Math.Round(offset + scale * (2d * scrnT + scrnD)), center), new Point((int)Math.Round(offset + scale * (2d * scrnT + scrnD)), lineY));
                // The label's x is capped at bmp.Width − 40, which is 959 for a 999 px bitmap.
                graphics.DrawString(GDN.O(84918), font, brush, Math.Min(bmp.Width - 40, (int)Math.Round(offset + scale * scrnD)), lineY);
            }
        }

        // Registra los campos con unidades
        private void RegisterUnitFields() {
            // Seven conductorGroup editors and four screenGroup editors are registered, each with
            // EJ.Length or EJ.Area; the angle editors and pickers are not, so they are absent from
            // the lists that SetUnits passes on.
            unitFields.Add(new UnitControlEntry(conductorGroup, _cndrD, EJ.Length));
            unitFields.Add(new UnitControlEntry(conductorGroup, _cndrS, EJ.Area));
            unitFields.Add(new UnitControlEntry(conductorGroup, _cndrDInt, EJ.Length));
            unitFields.Add(new UnitControlEntry(conductorGroup, _cndrI, EJ.Length));
            unitFields.Add(new UnitControlEntry(conductorGroup, _cndrR1, EJ.Length));
            unitFields.Add(new UnitControlEntry(conductorGroup, _cndrR2, EJ.Length));
            unitFields.Add(new UnitControlEntry(conductorGroup, _cndrR3, EJ.Length));
            // Each group is added to unitGroups after its own editors.
            unitGroups.Add(conductorGroup);
            unitFields.Add(new UnitControlEntry(screenGroup, _scrnD, EJ.Length));
            unitFields.Add(new UnitControlEntry(screenGroup, _scrnS, EJ.Area));
            unitFields.Add(new UnitControlEntry(screenGroup, _scrnDInt, EJ.Length));
            unitFields.Add(new UnitControlEntry(screenGroup, _scrnT, EJ.Length));
            unitGroups.Add(screenGroup);
        }

        // Aplica el sistema de unidades del proyecto a los campos
        public void SetUnits() {
            // Returns without applying units when diy, its Project or ctx is null.
            if (diy?.Project?.ctx == null) return;
            BVN.O(unitSystem, unitFields, unitGroups);
        }

        // Restablece el tamaño de la ventana
        private void RestoreSize() {
            // Sets a fixed size; RestoreSizeButton_Click reaches it through Invoke, which runs it
            // on the form's UI thread.
            Size = new Size(682, 356);
        }
        #endregion Metodos

        #region Designer
        /// <summary>
        /// Disposing components also disposes the two BindingSources, which were created with it as
        /// their container.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires every control inside BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout pairs, and the editors' Name values set here are what
        /// UpdateDrawing matches. Leave on the inputs calls Field_Leave, TextChanged on _cndrN
        /// calls CndrN_TextChanged, and the numeric editors share Value_InvalidValue.
        /// _showDimensions has no handler, so ticking it shows only on the next redraw from a Leave
        /// or updateButton.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VK));
            mainPanel = new PanelControl();
            drawingLabel = new LabelControl();
            updateButton = new SimpleButton();
            layoutControl = new LayoutControl();
            _cndrN = new ComboBoxEdit();
            _scrnInsulation = new LookUpEdit();
            insulationsSource = new BindingSource(components);
            _scrnMaterial = new LookUpEdit();
            materialsSource = new BindingSource(components);
            _cndrInsulation = new LookUpEdit();
            _cndrMaterial = new LookUpEdit();
            _description = new TextEdit();
            _scrnDInt = new UnitTextEdit();
            _cndrDInt = new UnitTextEdit();
            _scrnT = new UnitTextEdit();
            _scrnS = new UnitTextEdit();
            _scrnD = new UnitTextEdit();
            _cndrA3 = new UnitTextEdit();
            _cndrD = new UnitTextEdit();
            _cndrS = new UnitTextEdit();
            _cndrI = new UnitTextEdit();
            _cndrR3 = new UnitTextEdit();
            _cndrR1 = new UnitTextEdit();
            _cndrA2 = new UnitTextEdit();
            _cndrA1 = new UnitTextEdit();
            _cndrR2 = new UnitTextEdit();
            _showDimensions = new CheckEdit();
            layoutRoot = new LayoutControlGroup();
            conductorGroup = new LayoutControlGroup();
            cndrSItem = new LayoutControlItem();
            cndrDItem = new LayoutControlItem();
            cndrDLabel = new EmptySpaceItem();
            cndrSLabel = new EmptySpaceItem();
            cndrILabel = new EmptySpaceItem();
            cndrIItem = new LayoutControlItem();
            cndrR1Item = new LayoutControlItem();
            cndrR1Label = new EmptySpaceItem();
            cndrA1Label = new EmptySpaceItem();
            cndrA1Item = new LayoutControlItem();
            cndrR2Label = new EmptySpaceItem();
            cndrA2Label = new EmptySpaceItem();
            cndrR3Label = new EmptySpaceItem();
            cndrR2Item = new LayoutControlItem();
            cndrA2Item = new LayoutControlItem();
            cndrR3Item = new LayoutControlItem();
            cndrA3Item = new LayoutControlItem();
            cndrA3Label = new EmptySpaceItem();
            cndrDIntItem = new LayoutControlItem();
            cndrDIntLabel = new EmptySpaceItem();
            cndrMaterialItem = new LayoutControlItem();
            cndrMaterialLabel = new EmptySpaceItem();
            cndrInsulationItem = new LayoutControlItem();
            cndrInsulationLabel = new EmptySpaceItem();
            cndrNLabel = new EmptySpaceItem();
            cndrNItem = new LayoutControlItem();
            screenGroup = new LayoutControlGroup();
            scrnDItem = new LayoutControlItem();
            scrnSItem = new LayoutControlItem();
            scrnTItem = new LayoutControlItem();
            scrnDLabel = new EmptySpaceItem();
            scrnSLabel = new EmptySpaceItem();
            scrnTLabel = new EmptySpaceItem();
            scrnDIntLabel = new EmptySpaceItem();
            scrnDIntItem = new LayoutControlItem();
            scrnInsulationItem = new LayoutControlItem();
            scrnMaterialItem = new LayoutControlItem();
            scrnMaterialLabel = new EmptySpaceItem();
            scrnInsulationLabel = new EmptySpaceItem();
            bottomSpace = new EmptySpaceItem();
            showDimensionsItem = new LayoutControlItem();
            showDimensionsLabel = new EmptySpaceItem();
            descriptionGroup = new LayoutControlGroup();
            descriptionItem = new LayoutControlItem();
            descriptionLabel = new EmptySpaceItem();
            drawingPanel = new Panel();
            drawingBox = new PictureBox();
            copyButton = new SimpleButton();
            okButton = new SimpleButton();
            ((ISupportInitialize)mainPanel).BeginInit();
            mainPanel.SuspendLayout();
            ((ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((ISupportInitialize)_cndrN.Properties).BeginInit();
            ((ISupportInitialize)_scrnInsulation.Properties).BeginInit();
            ((ISupportInitialize)insulationsSource).BeginInit();
            ((ISupportInitialize)_scrnMaterial.Properties).BeginInit();
            ((ISupportInitialize)materialsSource).BeginInit();
            ((ISupportInitialize)_cndrInsulation.Properties).BeginInit();
            ((ISupportInitialize)_cndrMaterial.Properties).BeginInit();
            ((ISupportInitialize)_description.Properties).BeginInit();
            ((ISupportInitialize)_scrnDInt.Properties).BeginInit();
            ((ISupportInitialize)_cndrDInt.Properties).BeginInit();
            ((ISupportInitialize)_scrnT.Properties).BeginInit();
            ((ISupportInitialize)_scrnS.Properties).BeginInit();
            ((ISupportInitialize)_scrnD.Properties).BeginInit();
            ((ISupportInitialize)_cndrA3.Properties).BeginInit();
            ((ISupportInitialize)_cndrD.Properties).BeginInit();
            ((ISupportInitialize)_cndrS.Properties).BeginInit();
            ((ISupportInitialize)_cndrI.Properties).BeginInit();
            ((ISupportInitialize)_cndrR3.Properties).BeginInit();
            ((ISupportInitialize)_cndrR1.Properties).BeginInit();
            ((ISupportInitialize)_cndrA2.Properties).BeginInit();
            ((ISupportInitialize)_cndrA1.Properties).BeginInit();
            ((ISupportInitialize)_cndrR2.Properties).BeginInit();
            ((ISupportInitialize)_showDimensions.Properties).BeginInit();
            ((ISupportInitialize)layoutRoot).BeginInit();
            ((ISupportInitialize)conductorGroup).BeginInit();
            ((ISupportInitialize)cndrSItem).BeginInit();
            ((ISupportInitialize)cndrDItem).BeginInit();
            ((ISupportInitialize)cndrDLabel).BeginInit();
            ((ISupportInitialize)cndrSLabel).BeginInit();
            ((ISupportInitialize)cndrILabel).BeginInit();
            ((ISupportInitialize)cndrIItem).BeginInit();
            ((ISupportInitialize)cndrR1Item).BeginInit();
            ((ISupportInitialize)cndrR1Label).BeginInit();
            ((ISupportInitialize)cndrA1Label).BeginInit();
            ((ISupportInitialize)cndrA1Item).BeginInit();
            ((ISupportInitialize)cndrR2Label).BeginInit();
            ((ISupportInitialize)cndrA2Label).BeginInit();
            ((ISupportInitialize)cndrR3Label).BeginInit();
            ((ISupportInitialize)cndrR2Item).BeginInit();
            ((ISupportInitialize)cndrA2Item).BeginInit();
            ((ISupportInitialize)cndrR3Item).BeginInit();
            ((ISupportInitialize)cndrA3Item).BeginInit();
            ((ISupportInitialize)cndrA3Label).BeginInit();
            ((ISupportInitialize)cndrDIntItem).BeginInit();
            ((ISupportInitialize)cndrDIntLabel).BeginInit();
            ((ISupportInitialize)cndrMaterialItem).BeginInit();
            ((ISupportInitialize)cndrMaterialLabel).BeginInit();
            ((ISupportInitialize)cndrInsulationItem).BeginInit();
            ((ISupportInitialize)cndrInsulationLabel).BeginInit();
            ((ISupportInitialize)cndrNLabel).BeginInit();
            ((ISupportInitialize)cndrNItem).BeginInit();
            ((ISupportInitialize)screenGroup).BeginInit();
            ((ISupportInitialize)scrnDItem).BeginInit();
            ((ISupportInitialize)scrnSItem).BeginInit();
            ((ISupportInitialize)scrnTItem).BeginInit();
            ((ISupportInitialize)scrnDLabel).BeginInit();
            ((ISupportInitialize)scrnSLabel).BeginInit();
            ((ISupportInitialize)scrnTLabel).BeginInit();
            ((ISupportInitialize)scrnDIntLabel).BeginInit();
            ((ISupportInitialize)scrnDIntItem).BeginInit();
            ((ISupportInitialize)scrnInsulationItem).BeginInit();
            ((ISupportInitialize)scrnMaterialItem).BeginInit();
            ((ISupportInitialize)scrnMaterialLabel).BeginInit();
            ((ISupportInitialize)scrnInsulationLabel).BeginInit();
            ((ISupportInitialize)bottomSpace).BeginInit();
            ((ISupportInitialize)showDimensionsItem).BeginInit();
            ((ISupportInitialize)showDimensionsLabel).BeginInit();
            ((ISupportInitialize)descriptionGroup).BeginInit();
            ((ISupportInitialize)descriptionItem).BeginInit();
            ((ISupportInitialize)descriptionLabel).BeginInit();
            drawingPanel.SuspendLayout();
            ((ISupportInitialize)drawingBox).BeginInit();
            SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.AutoSize = true;
            mainPanel.BorderStyle = BorderStyles.NoBorder;
            mainPanel.Controls.Add(drawingLabel);
            mainPanel.Controls.Add(updateButton);
            mainPanel.Controls.Add(layoutControl);
            mainPanel.Controls.Add(drawingPanel);
            mainPanel.Controls.Add(copyButton);
            mainPanel.Controls.Add(okButton);
            mainPanel.Location = new Point(4, 2);
            mainPanel.MinimumSize = new Size(647, 295);
            mainPanel.Name = GDN.O(86813);
            mainPanel.Size = new Size(768, 530);
            mainPanel.TabIndex = 517;
            // 
            // drawingLabel
            // 
            drawingLabel.Location = new Point(318, 8);
            drawingLabel.Name = GDN.O(81229);
            drawingLabel.Size = new Size(164, 13);
            drawingLabel.TabIndex = 537;
            drawingLabel.Text = GDN.O(81266);
            // 
            // updateButton
            // 
            updateButton.Location = new Point(77, 504);
            updateButton.Name = GDN.O(83207);
            updateButton.Size = new Size(80, 23);
            updateButton.TabIndex = 536;
            updateButton.Text = GDN.O(83222);
            updateButton.Click += new EventHandler(UpdateButton_Click);
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(_cndrN);
            layoutControl.Controls.Add(_scrnInsulation);
            layoutControl.Controls.Add(_scrnMaterial);
            layoutControl.Controls.Add(_cndrInsulation);
            layoutControl.Controls.Add(_cndrMaterial);
            layoutControl.Controls.Add(_description);
            layoutControl.Controls.Add(_scrnDInt);
            layoutControl.Controls.Add(_cndrDInt);
            layoutControl.Controls.Add(_scrnT);
            layoutControl.Controls.Add(_scrnS);
            layoutControl.Controls.Add(_scrnD);
            layoutControl.Controls.Add(_cndrA3);
            layoutControl.Controls.Add(_cndrD);
            layoutControl.Controls.Add(_cndrS);
            layoutControl.Controls.Add(_cndrI);
            layoutControl.Controls.Add(_cndrR3);
            layoutControl.Controls.Add(_cndrR1);
            layoutControl.Controls.Add(_cndrA2);
            layoutControl.Controls.Add(_cndrA1);
            layoutControl.Controls.Add(_cndrR2);
            layoutControl.Controls.Add(_showDimensions);
            layoutControl.Location = new Point(3, 19);
            layoutControl.Name = GDN.O(81337);
            layoutControl.Root = layoutRoot;
            layoutControl.Size = new Size(261, 479);
            layoutControl.TabIndex = 535;
            layoutControl.Text = GDN.O(81337);
            // 
            // _cndrN
            // 
            _cndrN.Location = new Point(121, 99);
            _cndrN.Name = GDN.O(84968);
            _cndrN.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            _cndrN.Properties.Appearance.Options.UseBackColor = true;
            _cndrN.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            _cndrN.Properties.Items.AddRange(new object[] { GDN.O(5929), GDN.O(28907), GDN.O(5958) });
            _cndrN.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            _cndrN.Size = new Size(102, 20);
            _cndrN.StyleController = layoutControl;
            _cndrN.TabIndex = 546;
            _cndrN.TextChanged += new EventHandler(CndrN_TextChanged);
            _cndrN.Leave += new EventHandler(Field_Leave);
            // 
            // _scrnInsulation
            // 
            _scrnInsulation.Location = new Point(121, 575);
            _scrnInsulation.Name = GDN.O(85220);
            _scrnInsulation.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            _scrnInsulation.Properties.Appearance.Options.UseBackColor = true;
            _scrnInsulation.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            _scrnInsulation.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(GDN.O(10890), GDN.O(10890), 23, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(4939), GDN.O(4939), 39, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(14406), GDN.O(14406), 74, FormatType.None, "", true, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81452), GDN.O(81452), 43, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81463), GDN.O(81463), 69, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81482), GDN.O(81482), 39, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81493), GDN.O(81493), 52, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81508), GDN.O(81525), 69, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81544), GDN.O(81544), 33, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81551), GDN.O(81551), 36, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81560), GDN.O(81560), 33, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81567), GDN.O(81582), 63, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81599), GDN.O(81599), 41, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default)});
            _scrnInsulation.Properties.DataSource = insulationsSource;
            _scrnInsulation.Properties.DisplayMember = GDN.O(14406);
            _scrnInsulation.Properties.NullText = "";
            _scrnInsulation.Properties.ValueMember = GDN.O(10890);
            _scrnInsulation.Size = new Size(102, 20);
            _scrnInsulation.StyleController = layoutControl;
            _scrnInsulation.TabIndex = 545;
            _scrnInsulation.Leave += new EventHandler(Field_Leave);
            // 
            // insulationsSource
            // 
            insulationsSource.DataSource = typeof(LibMaterials);
            // 
            // _scrnMaterial
            // 
            _scrnMaterial.Location = new Point(121, 471);
            _scrnMaterial.Name = GDN.O(85241);
            _scrnMaterial.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            _scrnMaterial.Properties.Appearance.Options.UseBackColor = true;
            _scrnMaterial.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            _scrnMaterial.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(GDN.O(10890), GDN.O(10890), 23, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(4939), GDN.O(4939), 39, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(14406), GDN.O(14406), 74, FormatType.None, "", true, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81452), GDN.O(81452), 43, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81463), GDN.O(81463), 69, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81482), GDN.O(81482), 39, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81493), GDN.O(81493), 52, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81508), GDN.O(81525), 69, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81544), GDN.O(81544), 33, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81551), GDN.O(81551), 36, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81560), GDN.O(81560), 33, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81567), GDN.O(81582), 63, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81599), GDN.O(81599), 41, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default)});
            _scrnMaterial.Properties.DataSource = materialsSource;
            _scrnMaterial.Properties.DisplayMember = GDN.O(14406);
            _scrnMaterial.Properties.NullText = "";
            _scrnMaterial.Properties.ValueMember = GDN.O(10890);
            _scrnMaterial.Size = new Size(102, 20);
            _scrnMaterial.StyleController = layoutControl;
            _scrnMaterial.TabIndex = 544;
            _scrnMaterial.Leave += new EventHandler(Field_Leave);
            // 
            // materialsSource
            // 
            materialsSource.DataSource = typeof(LibMaterials);
            // 
            // _cndrInsulation
            // 
            _cndrInsulation.Location = new Point(121, 229);
            _cndrInsulation.Name = GDN.O(83729);
            _cndrInsulation.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            _cndrInsulation.Properties.Appearance.Options.UseBackColor = true;
            _cndrInsulation.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            _cndrInsulation.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(GDN.O(10890), GDN.O(10890), 23, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(4939), GDN.O(4939), 39, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(14406), GDN.O(14406), 74, FormatType.None, "", true, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81452), GDN.O(81452), 43, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81463), GDN.O(81463), 69, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81482), GDN.O(81482), 39, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81493), GDN.O(81493), 52, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81508), GDN.O(81525), 69, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81544), GDN.O(81544), 33, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81551), GDN.O(81551), 36, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81560), GDN.O(81560), 33, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81567), GDN.O(81582), 63, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81599), GDN.O(81599), 41, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default)});
            _cndrInsulation.Properties.DataSource = insulationsSource;
            _cndrInsulation.Properties.DisplayMember = GDN.O(14406);
            _cndrInsulation.Properties.NullText = "";
            _cndrInsulation.Properties.ValueMember = GDN.O(10890);
            _cndrInsulation.Size = new Size(102, 20);
            _cndrInsulation.StyleController = layoutControl;
            _cndrInsulation.TabIndex = 543;
            _cndrInsulation.Leave += new EventHandler(Field_Leave);
            // 
            // _cndrMaterial
            // 
            _cndrMaterial.Location = new Point(121, 125);
            _cndrMaterial.Name = GDN.O(83750);
            _cndrMaterial.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            _cndrMaterial.Properties.Appearance.Options.UseBackColor = true;
            _cndrMaterial.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            _cndrMaterial.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(GDN.O(10890), GDN.O(10890), 23, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(4939), GDN.O(4939), 39, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(14406), GDN.O(14406), 74, FormatType.None, "", true, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81452), GDN.O(81452), 43, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81463), GDN.O(81463), 69, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81482), GDN.O(81482), 39, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81493), GDN.O(81493), 52, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81508), GDN.O(81525), 69, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81544), GDN.O(81544), 33, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81551), GDN.O(81551), 36, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81560), GDN.O(81560), 33, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81567), GDN.O(81582), 63, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81599), GDN.O(81599), 41, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default)});
            _cndrMaterial.Properties.DataSource = materialsSource;
            _cndrMaterial.Properties.DisplayMember = GDN.O(14406);
            _cndrMaterial.Properties.NullText = "";
            _cndrMaterial.Properties.ValueMember = GDN.O(10890);
            _cndrMaterial.Size = new Size(102, 20);
            _cndrMaterial.StyleController = layoutControl;
            _cndrMaterial.TabIndex = 542;
            _cndrMaterial.Leave += new EventHandler(Field_Leave);
            // 
            // _description
            // 
            _description.Location = new Point(121, 39);
            _description.Name = GDN.O(81738);
            _description.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            _description.Properties.Appearance.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            _description.Properties.Appearance.Options.UseBackColor = true;
            _description.Properties.Appearance.Options.UseFont = true;
            _description.Properties.Appearance.Options.UseTextOptions = true;
            _description.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            _description.Size = new Size(102, 20);
            _description.StyleController = layoutControl;
            _description.TabIndex = 537;
            // 
            // _scrnDInt
            // 
            _scrnDInt.O = EJ.None;
            _scrnDInt.Location = new Point(121, 523);
            _scrnDInt.AN = 1d;
            _scrnDInt.Name = GDN.O(86828);
            _scrnDInt.O = false;
            _scrnDInt.Properties.Appearance.BackColor = Color.White;
            _scrnDInt.Properties.Appearance.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _scrnDInt.Properties.Appearance.Options.UseBackColor = true;
            _scrnDInt.Properties.Appearance.Options.UseFont = true;
            _scrnDInt.Properties.Appearance.Options.UseTextOptions = true;
            _scrnDInt.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            _scrnDInt.Properties.ReadOnly = true;
            _scrnDInt.Size = new Size(102, 20);
            _scrnDInt.StyleController = layoutControl;
            _scrnDInt.TabIndex = 535;
            _scrnDInt.O = 0d;
            _scrnDInt.Value = null;
            _scrnDInt.Visible = false;
            // 
            // _cndrDInt
            // 
            _cndrDInt.O = EJ.None;
            _cndrDInt.Location = new Point(121, 177);
            _cndrDInt.AN = 1d;
            _cndrDInt.Name = GDN.O(83786);
            _cndrDInt.O = false;
            _cndrDInt.Properties.Appearance.BackColor = Color.White;
            _cndrDInt.Properties.Appearance.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _cndrDInt.Properties.Appearance.Options.UseBackColor = true;
            _cndrDInt.Properties.Appearance.Options.UseFont = true;
            _cndrDInt.Properties.Appearance.Options.UseTextOptions = true;
            _cndrDInt.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            _cndrDInt.Properties.ReadOnly = true;
            _cndrDInt.Size = new Size(102, 20);
            _cndrDInt.StyleController = layoutControl;
            _cndrDInt.TabIndex = 534;
            _cndrDInt.O = 0d;
            _cndrDInt.Value = null;
            // 
            // _scrnT
            // 
            _scrnT.O = EJ.None;
            _scrnT.Location = new Point(121, 601);
            _scrnT.AN = 1d;
            _scrnT.Name = GDN.O(85313);
            _scrnT.O = false;
            _scrnT.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            _scrnT.Properties.Appearance.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _scrnT.Properties.Appearance.Options.UseBackColor = true;
            _scrnT.Properties.Appearance.Options.UseFont = true;
            _scrnT.Properties.Appearance.Options.UseTextOptions = true;
            _scrnT.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            _scrnT.Size = new Size(102, 20);
            _scrnT.StyleController = layoutControl;
            _scrnT.TabIndex = 527;
            _scrnT.O = 0d;
            _scrnT.Value = null;
            _scrnT.Visible = false;
            _scrnT.InvalidValue += new InvalidValueExceptionEventHandler(Value_InvalidValue);
            _scrnT.Leave += new EventHandler(Field_Leave);
            _scrnT.Validating += new CancelEventHandler(ScrnT_Validating);
            // 
            // _scrnS
            // 
            _scrnS.O = EJ.None;
            _scrnS.Location = new Point(121, 549);
            _scrnS.AN = 1d;
            _scrnS.Name = GDN.O(85330);
            _scrnS.O = false;
            _scrnS.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            _scrnS.Properties.Appearance.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _scrnS.Properties.Appearance.Options.UseBackColor = true;
            _scrnS.Properties.Appearance.Options.UseFont = true;
            _scrnS.Properties.Appearance.Options.UseTextOptions = true;
            _scrnS.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            _scrnS.Size = new Size(102, 20);
            _scrnS.StyleController = layoutControl;
            _scrnS.TabIndex = 529;
            _scrnS.O = 0d;
            _scrnS.Value = null;
            _scrnS.Visible = false;
            _scrnS.InvalidValue += new InvalidValueExceptionEventHandler(Value_InvalidValue);
            _scrnS.Leave += new EventHandler(Field_Leave);
            _scrnS.Validating += new CancelEventHandler(ScrnS_Validating);
            // 
            // _scrnD
            // 
            _scrnD.O = EJ.None;
            _scrnD.Location = new Point(121, 497);
            _scrnD.AN = 1d;
            _scrnD.Name = GDN.O(85347);
            _scrnD.O = false;
            _scrnD.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            _scrnD.Properties.Appearance.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _scrnD.Properties.Appearance.Options.UseBackColor = true;
            _scrnD.Properties.Appearance.Options.UseFont = true;
            _scrnD.Properties.Appearance.Options.UseTextOptions = true;
            _scrnD.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            _scrnD.Size = new Size(102, 20);
            _scrnD.StyleController = layoutControl;
            _scrnD.TabIndex = 531;
            _scrnD.O = 0d;
            _scrnD.Value = null;
            _scrnD.Visible = false;
            _scrnD.InvalidValue += new InvalidValueExceptionEventHandler(Value_InvalidValue);
            _scrnD.Leave += new EventHandler(Field_Leave);
            _scrnD.Validating += new CancelEventHandler(ScrnD_Validating);
            // 
            // _cndrA3
            // 
            _cndrA3.O = EJ.None;
            _cndrA3.Location = new Point(121, 411);
            _cndrA3.AN = 1d;
            _cndrA3.Name = GDN.O(86847);
            _cndrA3.O = false;
            _cndrA3.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            _cndrA3.Properties.Appearance.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _cndrA3.Properties.Appearance.Options.UseBackColor = true;
            _cndrA3.Properties.Appearance.Options.UseFont = true;
            _cndrA3.Properties.Appearance.Options.UseTextOptions = true;
            _cndrA3.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            _cndrA3.Size = new Size(102, 20);
            _cndrA3.StyleController = layoutControl;
            _cndrA3.TabIndex = 533;
            _cndrA3.O = 0d;
            _cndrA3.Value = null;
            _cndrA3.Visible = false;
            _cndrA3.InvalidValue += new InvalidValueExceptionEventHandler(Value_InvalidValue);
            _cndrA3.Leave += new EventHandler(Field_Leave);
            // 
            // _cndrD
            // 
            _cndrD.O = EJ.None;
            _cndrD.Location = new Point(121, 151);
            _cndrD.AN = 1d;
            _cndrD.Name = GDN.O(83797);
            _cndrD.O = false;
            _cndrD.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            _cndrD.Properties.Appearance.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _cndrD.Properties.Appearance.Options.UseBackColor = true;
            _cndrD.Properties.Appearance.Options.UseFont = true;
            _cndrD.Properties.Appearance.Options.UseTextOptions = true;
            _cndrD.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            _cndrD.Size = new Size(102, 20);
            _cndrD.StyleController = layoutControl;
            _cndrD.TabIndex = 1;
            _cndrD.O = 0d;
            _cndrD.Value = null;
            _cndrD.InvalidValue += new InvalidValueExceptionEventHandler(Value_InvalidValue);
            _cndrD.Leave += new EventHandler(Field_Leave);
            _cndrD.Validating += new CancelEventHandler(CndrD_Validating);
            // 
            // _cndrS
            // 
            _cndrS.O = EJ.None;
            _cndrS.Location = new Point(121, 203);
            _cndrS.AN = 1d;
            _cndrS.Name = GDN.O(83806);
            _cndrS.O = false;
            _cndrS.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            _cndrS.Properties.Appearance.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _cndrS.Properties.Appearance.Options.UseBackColor = true;
            _cndrS.Properties.Appearance.Options.UseFont = true;
            _cndrS.Properties.Appearance.Options.UseTextOptions = true;
            _cndrS.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            _cndrS.Size = new Size(102, 20);
            _cndrS.StyleController = layoutControl;
            _cndrS.TabIndex = 2;
            _cndrS.O = 0d;
            _cndrS.Value = null;
            _cndrS.InvalidValue += new InvalidValueExceptionEventHandler(Value_InvalidValue);
            _cndrS.Leave += new EventHandler(Field_Leave);
            _cndrS.Validating += new CancelEventHandler(CndrS_Validating);
            // 
            // _cndrI
            // 
            _cndrI.O = EJ.None;
            _cndrI.Location = new Point(121, 255);
            _cndrI.AN = 1d;
            _cndrI.Name = GDN.O(86738);
            _cndrI.O = false;
            _cndrI.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            _cndrI.Properties.Appearance.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _cndrI.Properties.Appearance.Options.UseBackColor = true;
            _cndrI.Properties.Appearance.Options.UseFont = true;
            _cndrI.Properties.Appearance.Options.UseTextOptions = true;
            _cndrI.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            _cndrI.Size = new Size(102, 20);
            _cndrI.StyleController = layoutControl;
            _cndrI.TabIndex = 3;
            _cndrI.O = 0d;
            _cndrI.Value = null;
            _cndrI.InvalidValue += new InvalidValueExceptionEventHandler(Value_InvalidValue);
            _cndrI.Leave += new EventHandler(Field_Leave);
            _cndrI.Validating += new CancelEventHandler(CndrI_Validating);
            // 
            // _cndrR3
            // 
            _cndrR3.O = EJ.None;
            _cndrR3.Location = new Point(121, 385);
            _cndrR3.AN = 1d;
            _cndrR3.Name = GDN.O(86858);
            _cndrR3.O = false;
            _cndrR3.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            _cndrR3.Properties.Appearance.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _cndrR3.Properties.Appearance.Options.UseBackColor = true;
            _cndrR3.Properties.Appearance.Options.UseFont = true;
            _cndrR3.Properties.Appearance.Options.UseTextOptions = true;
            _cndrR3.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            _cndrR3.Size = new Size(102, 20);
            _cndrR3.StyleController = layoutControl;
            _cndrR3.TabIndex = 150;
            _cndrR3.O = 0d;
            _cndrR3.Value = null;
            _cndrR3.Visible = false;
            _cndrR3.InvalidValue += new InvalidValueExceptionEventHandler(Value_InvalidValue);
            _cndrR3.Leave += new EventHandler(Field_Leave);
            _cndrR3.Validating += new CancelEventHandler(CndrR3_Validating);
            // 
            // _cndrR1
            // 
            _cndrR1.O = EJ.None;
            _cndrR1.Location = new Point(121, 281);
            _cndrR1.AN = 1d;
            _cndrR1.Name = GDN.O(86869);
            _cndrR1.O = false;
            _cndrR1.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            _cndrR1.Properties.Appearance.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _cndrR1.Properties.Appearance.Options.UseBackColor = true;
            _cndrR1.Properties.Appearance.Options.UseFont = true;
            _cndrR1.Properties.Appearance.Options.UseTextOptions = true;
            _cndrR1.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            _cndrR1.Size = new Size(102, 20);
            _cndrR1.StyleController = layoutControl;
            _cndrR1.TabIndex = 4;
            _cndrR1.O = 0d;
            _cndrR1.Value = null;
            _cndrR1.InvalidValue += new InvalidValueExceptionEventHandler(Value_InvalidValue);
            _cndrR1.Leave += new EventHandler(Field_Leave);
            _cndrR1.Validating += new CancelEventHandler(CndrR1_Validating);
            // 
            // _cndrA2
            // 
            _cndrA2.O = EJ.None;
            _cndrA2.Location = new Point(121, 359);
            _cndrA2.AN = 1d;
            _cndrA2.Name = GDN.O(86880);
            _cndrA2.O = false;
            _cndrA2.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            _cndrA2.Properties.Appearance.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _cndrA2.Properties.Appearance.Options.UseBackColor = true;
            _cndrA2.Properties.Appearance.Options.UseFont = true;
            _cndrA2.Properties.Appearance.Options.UseTextOptions = true;
            _cndrA2.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            _cndrA2.Size = new Size(102, 20);
            _cndrA2.StyleController = layoutControl;
            _cndrA2.TabIndex = 100;
            _cndrA2.O = 0d;
            _cndrA2.Value = null;
            _cndrA2.Visible = false;
            _cndrA2.InvalidValue += new InvalidValueExceptionEventHandler(Value_InvalidValue);
            _cndrA2.Leave += new EventHandler(Field_Leave);
            _cndrA2.Validating += new CancelEventHandler(CndrA2_Validating);
            // 
            // _cndrA1
            // 
            _cndrA1.O = EJ.None;
            _cndrA1.Location = new Point(121, 307);
            _cndrA1.AN = 1d;
            _cndrA1.Name = GDN.O(86891);
            _cndrA1.O = false;
            _cndrA1.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            _cndrA1.Properties.Appearance.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _cndrA1.Properties.Appearance.Options.UseBackColor = true;
            _cndrA1.Properties.Appearance.Options.UseFont = true;
            _cndrA1.Properties.Appearance.Options.UseTextOptions = true;
            _cndrA1.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            _cndrA1.Size = new Size(102, 20);
            _cndrA1.StyleController = layoutControl;
            _cndrA1.TabIndex = 5;
            _cndrA1.O = 0d;
            _cndrA1.Value = null;
            _cndrA1.InvalidValue += new InvalidValueExceptionEventHandler(Value_InvalidValue);
            _cndrA1.Leave += new EventHandler(Field_Leave);
            _cndrA1.Validating += new CancelEventHandler(CndrA1_Validating);
            // 
            // _cndrR2
            // 
            _cndrR2.O = EJ.None;
            _cndrR2.Location = new Point(121, 333);
            _cndrR2.AN = 1d;
            _cndrR2.Name = GDN.O(86902);
            _cndrR2.O = false;
            _cndrR2.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            _cndrR2.Properties.Appearance.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _cndrR2.Properties.Appearance.Options.UseBackColor = true;
            _cndrR2.Properties.Appearance.Options.UseFont = true;
            _cndrR2.Properties.Appearance.Options.UseTextOptions = true;
            _cndrR2.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            _cndrR2.Size = new Size(102, 20);
            _cndrR2.StyleController = layoutControl;
            _cndrR2.TabIndex = 9;
            _cndrR2.O = 0d;
            _cndrR2.Value = null;
            _cndrR2.InvalidValue += new InvalidValueExceptionEventHandler(Value_InvalidValue);
            _cndrR2.Leave += new EventHandler(Field_Leave);
            _cndrR2.Validating += new CancelEventHandler(CndrR2_Validating);
            // 
            // _showDimensions
            // 
            _showDimensions.Location = new Point(121, 634);
            _showDimensions.Name = GDN.O(81844);
            _showDimensions.Properties.Caption = "";
            _showDimensions.Size = new Size(111, 19);
            _showDimensions.StyleController = layoutControl;
            _showDimensions.TabIndex = 536;
            // 
            // layoutRoot
            // 
            layoutRoot.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutRoot.GroupBordersVisible = false;
            layoutRoot.Items.AddRange(new BaseLayoutItem[] { conductorGroup, screenGroup, bottomSpace, showDimensionsItem, showDimensionsLabel, descriptionGroup });
            layoutRoot.Name = GDN.O(81869);
            layoutRoot.Size = new Size(244, 669);
            layoutRoot.TextVisible = false;
            // 
            // conductorGroup
            // 
            conductorGroup.ExpandButtonVisible = true;
            conductorGroup.Items.AddRange(new BaseLayoutItem[] { cndrSItem, cndrDItem, cndrDLabel, cndrSLabel, cndrILabel, cndrIItem, cndrR1Item, cndrR1Label, cndrA1Label, cndrA1Item, cndrR2Label, cndrA2Label, cndrR3Label, cndrR2Item, cndrA2Item, cndrR3Item, cndrA3Item, cndrA3Label, cndrDIntItem, cndrDIntLabel, cndrMaterialItem, cndrMaterialLabel, cndrInsulationItem, cndrInsulationLabel, cndrNLabel, cndrNItem });
            conductorGroup.Location = new Point(0, 60);
            conductorGroup.Name = GDN.O(86913);
            conductorGroup.Padding = new Layouts.Padding(5, 5, 5, 5);
            conductorGroup.Size = new Size(224, 372);
            conductorGroup.Text = GDN.O(86948);
            // 
            // cndrSItem
            // 
            cndrSItem.Control = _cndrS;
            cndrSItem.Location = new Point(100, 104);
            cndrSItem.Name = GDN.O(81946);
            cndrSItem.Padding = new Layouts.Padding(3, 3, 3, 3);
            cndrSItem.Size = new Size(108, 26);
            cndrSItem.TextVisible = false;
            // 
            // cndrDItem
            // 
            cndrDItem.Control = _cndrD;
            cndrDItem.Location = new Point(100, 52);
            cndrDItem.Name = GDN.O(81983);
            cndrDItem.Padding = new Layouts.Padding(3, 3, 3, 3);
            cndrDItem.Size = new Size(108, 26);
            cndrDItem.TextVisible = false;
            // 
            // cndrDLabel
            // 
            cndrDLabel.Location = new Point(0, 52);
            cndrDLabel.MaxSize = new Size(100, 26);
            cndrDLabel.MinSize = new Size(100, 26);
            cndrDLabel.Name = GDN.O(83851);
            cndrDLabel.OptionsToolTip.ToolTip = GDN.O(86979);
            cndrDLabel.Size = new Size(100, 26);
            cndrDLabel.SizeConstraintsType = SizeConstraintsType.Custom;
            cndrDLabel.Text = GDN.O(82106);
            cndrDLabel.TextVisible = true;
            // 
            // cndrSLabel
            // 
            cndrSLabel.Location = new Point(0, 104);
            cndrSLabel.MaxSize = new Size(100, 26);
            cndrSLabel.MinSize = new Size(100, 26);
            cndrSLabel.Name = GDN.O(83913);
            cndrSLabel.OptionsToolTip.ToolTip = GDN.O(87040);
            cndrSLabel.Size = new Size(100, 26);
            cndrSLabel.SizeConstraintsType = SizeConstraintsType.Custom;
            cndrSLabel.Text = GDN.O(82203);
            cndrSLabel.TextVisible = true;
            // 
            // cndrILabel
            // 
            cndrILabel.Location = new Point(0, 156);
            cndrILabel.MaxSize = new Size(100, 26);
            cndrILabel.MinSize = new Size(100, 26);
            cndrILabel.Name = GDN.O(87099);
            cndrILabel.OptionsToolTip.ToolTip = GDN.O(87112);
            cndrILabel.Size = new Size(100, 26);
            cndrILabel.SizeConstraintsType = SizeConstraintsType.Custom;
            cndrILabel.Text = GDN.O(87147);
            cndrILabel.TextVisible = true;
            // 
            // cndrIItem
            // 
            cndrIItem.Control = _cndrI;
            cndrIItem.Location = new Point(100, 156);
            cndrIItem.Name = GDN.O(82218);
            cndrIItem.Padding = new Layouts.Padding(3, 3, 3, 3);
            cndrIItem.Size = new Size(108, 26);
            cndrIItem.TextVisible = false;
            // 
            // cndrR1Item
            // 
            cndrR1Item.Control = _cndrR1;
            cndrR1Item.Location = new Point(100, 182);
            cndrR1Item.Name = GDN.O(82510);
            cndrR1Item.Padding = new Layouts.Padding(3, 3, 3, 3);
            cndrR1Item.Size = new Size(108, 26);
            cndrR1Item.TextVisible = false;
            // 
            // cndrR1Label
            // 
            cndrR1Label.Location = new Point(0, 182);
            cndrR1Label.MaxSize = new Size(100, 26);
            cndrR1Label.MinSize = new Size(100, 26);
            cndrR1Label.Name = GDN.O(87160);
            cndrR1Label.OptionsToolTip.ToolTip = GDN.O(87175);
            cndrR1Label.Size = new Size(100, 26);
            cndrR1Label.SizeConstraintsType = SizeConstraintsType.Custom;
            cndrR1Label.Text = GDN.O(87236);
            cndrR1Label.TextVisible = true;
            // 
            // cndrA1Label
            // 
            cndrA1Label.Location = new Point(0, 208);
            cndrA1Label.MaxSize = new Size(100, 26);
            cndrA1Label.MinSize = new Size(100, 26);
            cndrA1Label.Name = GDN.O(87251);
            cndrA1Label.OptionsToolTip.ToolTip = GDN.O(87266);
            cndrA1Label.Size = new Size(100, 26);
            cndrA1Label.SizeConstraintsType = SizeConstraintsType.Custom;
            cndrA1Label.Text = GDN.O(87301);
            cndrA1Label.TextVisible = true;
            // 
            // cndrA1Item
            // 
            cndrA1Item.Control = _cndrA1;
            cndrA1Item.Location = new Point(100, 208);
            cndrA1Item.Name = GDN.O(85619);
            cndrA1Item.Padding = new Layouts.Padding(3, 3, 3, 3);
            cndrA1Item.Size = new Size(108, 26);
            cndrA1Item.TextVisible = false;
            // 
            // cndrR2Label
            // 
            cndrR2Label.Location = new Point(0, 234);
            cndrR2Label.MaxSize = new Size(100, 26);
            cndrR2Label.MinSize = new Size(100, 26);
            cndrR2Label.Name = GDN.O(87318);
            cndrR2Label.OptionsToolTip.ToolTip = GDN.O(87333);
            cndrR2Label.Size = new Size(100, 26);
            cndrR2Label.SizeConstraintsType = SizeConstraintsType.Custom;
            cndrR2Label.Text = GDN.O(87394);
            cndrR2Label.TextVisible = true;
            // 
            // cndrA2Label
            // 
            cndrA2Label.Location = new Point(0, 260);
            cndrA2Label.MaxSize = new Size(100, 26);
            cndrA2Label.MinSize = new Size(100, 26);
            cndrA2Label.Name = GDN.O(87409);
            cndrA2Label.OptionsToolTip.ToolTip = GDN.O(87424);
            cndrA2Label.Size = new Size(100, 26);
            cndrA2Label.SizeConstraintsType = SizeConstraintsType.Custom;
            cndrA2Label.Text = GDN.O(87459);
            cndrA2Label.TextVisible = true;
            // 
            // cndrR3Label
            // 
            cndrR3Label.Location = new Point(0, 286);
            cndrR3Label.MaxSize = new Size(100, 26);
            cndrR3Label.MinSize = new Size(100, 26);
            cndrR3Label.Name = GDN.O(87476);
            cndrR3Label.OptionsToolTip.ToolTip = GDN.O(87491);
            cndrR3Label.Size = new Size(100, 26);
            cndrR3Label.SizeConstraintsType = SizeConstraintsType.Custom;
            cndrR3Label.Text = GDN.O(87552);
            cndrR3Label.TextVisible = true;
            // 
            // cndrR2Item
            // 
            cndrR2Item.Control = _cndrR2;
            cndrR2Item.Location = new Point(100, 234);
            cndrR2Item.Name = GDN.O(85954);
            cndrR2Item.Padding = new Layouts.Padding(3, 3, 3, 3);
            cndrR2Item.Size = new Size(108, 26);
            cndrR2Item.TextVisible = false;
            // 
            // cndrA2Item
            // 
            cndrA2Item.Control = _cndrA2;
            cndrA2Item.Location = new Point(100, 260);
            cndrA2Item.Name = GDN.O(86471);
            cndrA2Item.Padding = new Layouts.Padding(3, 3, 3, 3);
            cndrA2Item.Size = new Size(108, 26);
            cndrA2Item.TextVisible = false;
            // 
            // cndrR3Item
            // 
            cndrR3Item.Control = _cndrR3;
            cndrR3Item.Location = new Point(100, 286);
            cndrR3Item.Name = GDN.O(82930);
            cndrR3Item.Padding = new Layouts.Padding(3, 3, 3, 3);
            cndrR3Item.Size = new Size(108, 26);
            cndrR3Item.TextVisible = false;
            // 
            // cndrA3Item
            // 
            cndrA3Item.Control = _cndrA3;
            cndrA3Item.Location = new Point(100, 312);
            cndrA3Item.Name = GDN.O(82891);
            cndrA3Item.Padding = new Layouts.Padding(3, 3, 3, 3);
            cndrA3Item.Size = new Size(108, 26);
            cndrA3Item.TextVisible = false;
            // 
            // cndrA3Label
            // 
            cndrA3Label.Location = new Point(0, 312);
            cndrA3Label.MaxSize = new Size(100, 26);
            cndrA3Label.MinSize = new Size(100, 26);
            cndrA3Label.Name = GDN.O(87567);
            cndrA3Label.OptionsToolTip.ToolTip = GDN.O(87582);
            cndrA3Label.Size = new Size(100, 26);
            cndrA3Label.SizeConstraintsType = SizeConstraintsType.Custom;
            cndrA3Label.Text = GDN.O(87617);
            cndrA3Label.TextVisible = true;
            // 
            // cndrDIntItem
            // 
            cndrDIntItem.Control = _cndrDInt;
            cndrDIntItem.Location = new Point(100, 78);
            cndrDIntItem.Name = GDN.O(83137);
            cndrDIntItem.Padding = new Layouts.Padding(3, 3, 3, 3);
            cndrDIntItem.Size = new Size(108, 26);
            cndrDIntItem.TextVisible = false;
            // 
            // cndrDIntLabel
            // 
            cndrDIntLabel.Location = new Point(0, 78);
            cndrDIntLabel.MaxSize = new Size(104, 26);
            cndrDIntLabel.MinSize = new Size(100, 26);
            cndrDIntLabel.Name = GDN.O(84040);
            cndrDIntLabel.Size = new Size(100, 26);
            cndrDIntLabel.SizeConstraintsType = SizeConstraintsType.Custom;
            cndrDIntLabel.Text = GDN.O(84086);
            cndrDIntLabel.TextVisible = true;
            // 
            // cndrMaterialItem
            // 
            cndrMaterialItem.Control = _cndrMaterial;
            cndrMaterialItem.Location = new Point(100, 26);
            cndrMaterialItem.Name = GDN.O(84182);
            cndrMaterialItem.Padding = new Layouts.Padding(3, 3, 3, 3);
            cndrMaterialItem.Size = new Size(108, 26);
            cndrMaterialItem.TextVisible = false;
            // 
            // cndrMaterialLabel
            // 
            cndrMaterialLabel.Location = new Point(0, 26);
            cndrMaterialLabel.MaxSize = new Size(100, 26);
            cndrMaterialLabel.MinSize = new Size(100, 26);
            cndrMaterialLabel.Name = GDN.O(85548);
            cndrMaterialLabel.Size = new Size(100, 26);
            cndrMaterialLabel.SizeConstraintsType = SizeConstraintsType.Custom;
            cndrMaterialLabel.Text = GDN.O(12617);
            cndrMaterialLabel.TextVisible = true;
            // 
            // cndrInsulationItem
            // 
            cndrInsulationItem.Control = _cndrInsulation;
            cndrInsulationItem.Location = new Point(100, 130);
            cndrInsulationItem.Name = GDN.O(85915);
            cndrInsulationItem.Padding = new Layouts.Padding(3, 3, 3, 3);
            cndrInsulationItem.Size = new Size(108, 26);
            cndrInsulationItem.TextVisible = false;
            // 
            // cndrInsulationLabel
            // 
            cndrInsulationLabel.Location = new Point(0, 130);
            cndrInsulationLabel.MaxSize = new Size(100, 26);
            cndrInsulationLabel.MinSize = new Size(100, 26);
            cndrInsulationLabel.Name = GDN.O(85573);
            cndrInsulationLabel.Size = new Size(100, 26);
            cndrInsulationLabel.SizeConstraintsType = SizeConstraintsType.Custom;
            cndrInsulationLabel.Text = GDN.O(85598);
            cndrInsulationLabel.TextVisible = true;
            // 
            // cndrNLabel
            // 
            cndrNLabel.Location = new Point(0, 0);
            cndrNLabel.MaxSize = new Size(100, 26);
            cndrNLabel.MinSize = new Size(100, 26);
            cndrNLabel.Name = GDN.O(87634);
            cndrNLabel.Size = new Size(100, 26);
            cndrNLabel.SizeConstraintsType = SizeConstraintsType.Custom;
            cndrNLabel.Text = GDN.O(80871);
            cndrNLabel.TextVisible = true;
            // 
            // cndrNItem
            // 
            cndrNItem.Control = _cndrN;
            cndrNItem.Location = new Point(100, 0);
            cndrNItem.Name = GDN.O(86140);
            cndrNItem.Padding = new Layouts.Padding(3, 3, 3, 3);
            cndrNItem.Size = new Size(108, 26);
            cndrNItem.TextVisible = false;
            // 
            // screenGroup
            // 
            screenGroup.ExpandButtonVisible = true;
            screenGroup.Items.AddRange(new BaseLayoutItem[] { scrnDItem, scrnSItem, scrnTItem, scrnDLabel, scrnSLabel, scrnTLabel, scrnDIntLabel, scrnDIntItem, scrnInsulationItem, scrnMaterialItem, scrnMaterialLabel, scrnInsulationLabel });
            screenGroup.Location = new Point(0, 432);
            screenGroup.Name = GDN.O(85658);
            screenGroup.Padding = new Layouts.Padding(5, 5, 5, 5);
            screenGroup.Size = new Size(224, 190);
            screenGroup.Text = GDN.O(85677);
            // 
            // scrnDItem
            // 
            scrnDItem.Control = _scrnD;
            scrnDItem.Location = new Point(100, 26);
            scrnDItem.Name = GDN.O(82310);
            scrnDItem.Padding = new Layouts.Padding(3, 3, 3, 3);
            scrnDItem.Size = new Size(108, 26);
            scrnDItem.TextVisible = false;
            // 
            // scrnSItem
            // 
            scrnSItem.Control = _scrnS;
            scrnSItem.Location = new Point(100, 78);
            scrnSItem.Name = GDN.O(85690);
            scrnSItem.Padding = new Layouts.Padding(3, 3, 3, 3);
            scrnSItem.Size = new Size(108, 26);
            scrnSItem.TextVisible = false;
            // 
            // scrnTItem
            // 
            scrnTItem.Control = _scrnT;
            scrnTItem.Location = new Point(100, 130);
            scrnTItem.Name = GDN.O(85729);
            scrnTItem.Padding = new Layouts.Padding(3, 3, 3, 3);
            scrnTItem.Size = new Size(108, 26);
            scrnTItem.TextVisible = false;
            // 
            // scrnDLabel
            // 
            scrnDLabel.Location = new Point(0, 26);
            scrnDLabel.MaxSize = new Size(100, 26);
            scrnDLabel.MinSize = new Size(100, 26);
            scrnDLabel.Name = GDN.O(85768);
            scrnDLabel.OptionsToolTip.ToolTip = GDN.O(85789);
            scrnDLabel.Size = new Size(100, 26);
            scrnDLabel.SizeConstraintsType = SizeConstraintsType.Custom;
            scrnDLabel.Text = GDN.O(82106);
            scrnDLabel.TextVisible = true;
            // 
            // scrnSLabel
            // 
            scrnSLabel.Location = new Point(0, 78);
            scrnSLabel.MaxSize = new Size(100, 26);
            scrnSLabel.MinSize = new Size(100, 26);
            scrnSLabel.Name = GDN.O(85832);
            scrnSLabel.OptionsToolTip.ToolTip = GDN.O(85853);
            scrnSLabel.Size = new Size(100, 26);
            scrnSLabel.SizeConstraintsType = SizeConstraintsType.Custom;
            scrnSLabel.Text = GDN.O(82203);
            scrnSLabel.TextVisible = true;
            // 
            // scrnTLabel
            // 
            scrnTLabel.Location = new Point(0, 130);
            scrnTLabel.MaxSize = new Size(100, 26);
            scrnTLabel.MinSize = new Size(100, 26);
            scrnTLabel.Name = GDN.O(85894);
            scrnTLabel.OptionsToolTip.ToolTip = GDN.O(82455);
            scrnTLabel.Size = new Size(100, 26);
            scrnTLabel.SizeConstraintsType = SizeConstraintsType.Custom;
            scrnTLabel.Text = GDN.O(85535);
            scrnTLabel.TextVisible = true;
            // 
            // scrnDIntLabel
            // 
            scrnDIntLabel.Location = new Point(0, 52);
            scrnDIntLabel.MaxSize = new Size(100, 26);
            scrnDIntLabel.MinSize = new Size(100, 26);
            scrnDIntLabel.Name = GDN.O(87659);
            scrnDIntLabel.Size = new Size(100, 26);
            scrnDIntLabel.SizeConstraintsType = SizeConstraintsType.Custom;
            scrnDIntLabel.Text = GDN.O(84086);
            scrnDIntLabel.TextVisible = true;
            // 
            // scrnDIntItem
            // 
            scrnDIntItem.Control = _scrnDInt;
            scrnDIntItem.Location = new Point(100, 52);
            scrnDIntItem.Name = GDN.O(82969);
            scrnDIntItem.Padding = new Layouts.Padding(3, 3, 3, 3);
            scrnDIntItem.Size = new Size(108, 26);
            scrnDIntItem.TextVisible = false;
            // 
            // scrnInsulationItem
            // 
            scrnInsulationItem.Control = _scrnInsulation;
            scrnInsulationItem.Location = new Point(100, 104);
            scrnInsulationItem.Name = GDN.O(86101);
            scrnInsulationItem.Padding = new Layouts.Padding(3, 3, 3, 3);
            scrnInsulationItem.Size = new Size(108, 26);
            scrnInsulationItem.TextVisible = false;
            // 
            // scrnMaterialItem
            // 
            scrnMaterialItem.Control = _scrnMaterial;
            scrnMaterialItem.Location = new Point(100, 0);
            scrnMaterialItem.Name = GDN.O(86432);
            scrnMaterialItem.Padding = new Layouts.Padding(3, 3, 3, 3);
            scrnMaterialItem.Size = new Size(108, 26);
            scrnMaterialItem.TextVisible = false;
            // 
            // scrnMaterialLabel
            // 
            scrnMaterialLabel.Location = new Point(0, 0);
            scrnMaterialLabel.MaxSize = new Size(100, 26);
            scrnMaterialLabel.MinSize = new Size(100, 26);
            scrnMaterialLabel.Name = GDN.O(85993);
            scrnMaterialLabel.Size = new Size(100, 26);
            scrnMaterialLabel.SizeConstraintsType = SizeConstraintsType.Custom;
            scrnMaterialLabel.Text = GDN.O(12617);
            scrnMaterialLabel.TextVisible = true;
            // 
            // scrnInsulationLabel
            // 
            scrnInsulationLabel.Location = new Point(0, 104);
            scrnInsulationLabel.MaxSize = new Size(100, 26);
            scrnInsulationLabel.MinSize = new Size(100, 26);
            scrnInsulationLabel.Name = GDN.O(86018);
            scrnInsulationLabel.Size = new Size(100, 26);
            scrnInsulationLabel.SizeConstraintsType = SizeConstraintsType.Custom;
            scrnInsulationLabel.Text = GDN.O(85598);
            scrnInsulationLabel.TextVisible = true;
            // 
            // bottomSpace
            // 
            bottomSpace.Location = new Point(0, 648);
            bottomSpace.MinSize = new Size(10, 1);
            bottomSpace.Name = GDN.O(82547);
            bottomSpace.Size = new Size(224, 1);
            bottomSpace.SizeConstraintsType = SizeConstraintsType.Custom;
            // 
            // showDimensionsItem
            // 
            showDimensionsItem.Control = _showDimensions;
            showDimensionsItem.Location = new Point(109, 622);
            showDimensionsItem.Name = GDN.O(82578);
            showDimensionsItem.Size = new Size(115, 26);
            showDimensionsItem.TextVisible = false;
            // 
            // showDimensionsLabel
            // 
            showDimensionsLabel.Location = new Point(0, 622);
            showDimensionsLabel.MaxSize = new Size(109, 26);
            showDimensionsLabel.MinSize = new Size(109, 26);
            showDimensionsLabel.Name = GDN.O(82615);
            showDimensionsLabel.Padding = new Layouts.Padding(10, 2, 2, 2);
            showDimensionsLabel.Size = new Size(109, 26);
            showDimensionsLabel.SizeConstraintsType = SizeConstraintsType.Custom;
            showDimensionsLabel.Text = GDN.O(82632);
            showDimensionsLabel.TextVisible = true;
            // 
            // descriptionGroup
            // 
            descriptionGroup.Items.AddRange(new BaseLayoutItem[] { descriptionItem, descriptionLabel });
            descriptionGroup.Location = new Point(0, 0);
            descriptionGroup.Name = GDN.O(83116);
            descriptionGroup.Padding = new Layouts.Padding(5, 5, 5, 5);
            descriptionGroup.Size = new Size(224, 60);
            descriptionGroup.Text = GDN.O(8234);
            // 
            // descriptionItem
            // 
            descriptionItem.Control = _description;
            descriptionItem.Location = new Point(100, 0);
            descriptionItem.Name = GDN.O(83056);
            descriptionItem.Padding = new Layouts.Padding(3, 3, 3, 3);
            descriptionItem.Size = new Size(108, 26);
            descriptionItem.TextVisible = false;
            // 
            // descriptionLabel
            // 
            descriptionLabel.Location = new Point(0, 0);
            descriptionLabel.MaxSize = new Size(100, 26);
            descriptionLabel.MinSize = new Size(100, 26);
            descriptionLabel.Name = GDN.O(83174);
            descriptionLabel.Size = new Size(100, 26);
            descriptionLabel.SizeConstraintsType = SizeConstraintsType.Custom;
            descriptionLabel.Text = GDN.O(14406);
            descriptionLabel.TextVisible = true;
            // 
            // drawingPanel
            // 
            drawingPanel.BorderStyle = BorderStyle.Fixed3D;
            drawingPanel.Controls.Add(drawingBox);
            drawingPanel.Location = new Point(288, 29);
            drawingPanel.Name = GDN.O(62663);
            drawingPanel.Size = new Size(475, 475);
            drawingPanel.TabIndex = 526;
            // 
            // drawingBox
            // 
            drawingBox.BackColor = Color.White;
            drawingBox.Cursor = Cursors.Default;
            drawingBox.Location = new Point(0, 0);
            drawingBox.Margin = new System.Windows.Forms.Padding(0);
            drawingBox.Name = GDN.O(83231);
            drawingBox.Size = new Size(425, 425);
            drawingBox.TabIndex = 515;
            drawingBox.TabStop = false;
            // 
            // copyButton
            // 
            copyButton.ImageOptions.Image = (Image)resources.GetObject(GDN.O(83250));
            copyButton.Location = new Point(288, 4);
            copyButton.Name = GDN.O(83303);
            copyButton.Size = new Size(24, 24);
            copyButton.TabIndex = 521;
            copyButton.ToolTip = GDN.O(83318);
            copyButton.Click += new EventHandler(CopyButton_Click);
            // 
            // okButton
            // 
            okButton.Location = new Point(163, 504);
            okButton.Name = GDN.O(62422);
            okButton.Size = new Size(80, 23);
            okButton.TabIndex = 516;
            okButton.Text = GDN.O(4748);
            okButton.Click += new EventHandler(OkButton_Click);
            // 
            // VK
            // 
            ClientSize = new Size(784, 541);
            Controls.Add(mainPanel);
            IconOptions.Icon = (Icon)resources.GetObject(GDN.O(87682));
            MaximumSize = new Size(800, 581);
            MinimumSize = new Size(786, 573);
            Name = GDN.O(87755);
            StartPosition = FormStartPosition.CenterParent;
            Text = GDN.O(83459);
            Load += new EventHandler(VK_Load);
            Enter += new EventHandler(VK_Enter);
            ((ISupportInitialize)mainPanel).EndInit();
            mainPanel.ResumeLayout(false);
            mainPanel.PerformLayout();
            ((ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((ISupportInitialize)_cndrN.Properties).EndInit();
            ((ISupportInitialize)_scrnInsulation.Properties).EndInit();
            ((ISupportInitialize)insulationsSource).EndInit();
            ((ISupportInitialize)_scrnMaterial.Properties).EndInit();
            ((ISupportInitialize)materialsSource).EndInit();
            ((ISupportInitialize)_cndrInsulation.Properties).EndInit();
            ((ISupportInitialize)_cndrMaterial.Properties).EndInit();
            ((ISupportInitialize)_description.Properties).EndInit();
            ((ISupportInitialize)_scrnDInt.Properties).EndInit();
            ((ISupportInitialize)_cndrDInt.Properties).EndInit();
            ((ISupportInitialize)_scrnT.Properties).EndInit();
            ((ISupportInitialize)_scrnS.Properties).EndInit();
            ((ISupportInitialize)_scrnD.Properties).EndInit();
            ((ISupportInitialize)_cndrA3.Properties).EndInit();
            ((ISupportInitialize)_cndrD.Properties).EndInit();
            ((ISupportInitialize)_cndrS.Properties).EndInit();
            ((ISupportInitialize)_cndrI.Properties).EndInit();
            ((ISupportInitialize)_cndrR3.Properties).EndInit();
            ((ISupportInitialize)_cndrR1.Properties).EndInit();
            ((ISupportInitialize)_cndrA2.Properties).EndInit();
            ((ISupportInitialize)_cndrA1.Properties).EndInit();
            ((ISupportInitialize)_cndrR2.Properties).EndInit();
            ((ISupportInitialize)_showDimensions.Properties).EndInit();
            ((ISupportInitialize)layoutRoot).EndInit();
            ((ISupportInitialize)conductorGroup).EndInit();
            ((ISupportInitialize)cndrSItem).EndInit();
            ((ISupportInitialize)cndrDItem).EndInit();
            ((ISupportInitialize)cndrDLabel).EndInit();
            ((ISupportInitialize)cndrSLabel).EndInit();
            ((ISupportInitialize)cndrILabel).EndInit();
            ((ISupportInitialize)cndrIItem).EndInit();
            ((ISupportInitialize)cndrR1Item).EndInit();
            ((ISupportInitialize)cndrR1Label).EndInit();
            ((ISupportInitialize)cndrA1Label).EndInit();
            ((ISupportInitialize)cndrA1Item).EndInit();
            ((ISupportInitialize)cndrR2Label).EndInit();
            ((ISupportInitialize)cndrA2Label).EndInit();
            ((ISupportInitialize)cndrR3Label).EndInit();
            ((ISupportInitialize)cndrR2Item).EndInit();
            ((ISupportInitialize)cndrA2Item).EndInit();
            ((ISupportInitialize)cndrR3Item).EndInit();
            ((ISupportInitialize)cndrA3Item).EndInit();
            ((ISupportInitialize)cndrA3Label).EndInit();
            ((ISupportInitialize)cndrDIntItem).EndInit();
            ((ISupportInitialize)cndrDIntLabel).EndInit();
            ((ISupportInitialize)cndrMaterialItem).EndInit();
            ((ISupportInitialize)cndrMaterialLabel).EndInit();
            ((ISupportInitialize)cndrInsulationItem).EndInit();
            ((ISupportInitialize)cndrInsulationLabel).EndInit();
            ((ISupportInitialize)cndrNLabel).EndInit();
            ((ISupportInitialize)cndrNItem).EndInit();
            ((ISupportInitialize)screenGroup).EndInit();
            ((ISupportInitialize)scrnDItem).EndInit();
            ((ISupportInitialize)scrnSItem).EndInit();
            ((ISupportInitialize)scrnTItem).EndInit();
            ((ISupportInitialize)scrnDLabel).EndInit();
            ((ISupportInitialize)scrnSLabel).EndInit();
            ((ISupportInitialize)scrnTLabel).EndInit();
            ((ISupportInitialize)scrnDIntLabel).EndInit();
            ((ISupportInitialize)scrnDIntItem).EndInit();
            ((ISupportInitialize)scrnInsulationItem).EndInit();
            ((ISupportInitialize)scrnMaterialItem).EndInit();
            ((ISupportInitialize)scrnMaterialLabel).EndInit();
            ((ISupportInitialize)scrnInsulationLabel).EndInit();
            ((ISupportInitialize)bottomSpace).EndInit();
            ((ISupportInitialize)showDimensionsItem).EndInit();
            ((ISupportInitialize)showDimensionsLabel).EndInit();
            ((ISupportInitialize)descriptionGroup).EndInit();
            ((ISupportInitialize)descriptionItem).EndInit();
            ((ISupportInitialize)descriptionLabel).EndInit();
            drawingPanel.ResumeLayout(false);
            ((ISupportInitialize)drawingBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion Designer

        /// <summary>
        /// Hands the drawn bitmap to the picture box, as the preview forms' ObjPanel(ref Bitmap,
        /// double, Form) does (CableEditForm's copy): it becomes drawBitmap and the box's image, a blank
        /// bitmap of its size is kept in auxBitmap, and graphics draws on it.
        /// </summary>
        public void RN(ref Bitmap myBitmap, double scala, Form oFormOwner)
        {
            try
            {
                drawBitmap = myBitmap;
                drawingBox.Image = drawBitmap;
                auxBitmap = new Bitmap(drawBitmap.Width, drawBitmap.Height);
                // Later drawing through graphics goes straight into the bitmap the picture box
                // displays.
                graphics = Graphics.FromImage(drawBitmap);
            }
            catch (Exception ex)
            {
                // An exception is passed to VL.O, and the assignments made before the failure
                // remain in place.
                VL.O(ex);
            }
        }
    }
}
