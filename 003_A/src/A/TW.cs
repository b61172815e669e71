/*
 * Two helpers for a project's analysis data. TW keeps a set of JLX line elements, paired by
 * position with per-unit-length force vectors and with the currents of an ElementEx list. From
 * these it derives a length-weighted mean direction, a mean force normal to the lines, a total
 * length and the magnitude of the mean complex current. DW is a form whose grid edits a project's
 * LcPics list in place: pictures are added from a file, rows are checked and committed on confirm,
 * and closing without confirming puts back the copies taken when the form opened.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PRIROBEXLibrary.Classes;
using XGSLab;
using devDept.Geometry;

namespace A
{
    /// <summary>
    /// Tratt Wires
    /// </summary>
    public class TW
    {
        #region Private Fields

        /// <summary>
        /// List of Line properties: first two are CiD elements here
        /// </summary>
        private readonly List<JLX> selectedForceLines = new List<JLX>();

        /// <summary>
        /// Id of the CiD
        /// </summary>
        private readonly int cid;

        /// <summary>
        /// Text description
        /// </summary>
        private readonly string tag;

        /// <summary>
        /// List of all Tratt elements
        /// </summary>
        private List<System.Numerics.Vector3> conductorForces3D = new List<System.Numerics.Vector3>();

        /// <summary>
        /// Total length of wire
        /// </summary>
        private float lengthTotal;

        /// <summary>
        /// Mean current on wire
        /// </summary>
        private double meanCondCurrent;

        /// <summary>
        /// Mean force vector of all wire
        /// </summary>
        private System.Numerics.Vector3 meanForce3D;

        /// <summary>
        /// Mean direction
        /// </summary>
        private System.Numerics.Vector3 meanDir3D;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public TW() { }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// List of IDE elements where CiD comz  from
        /// </summary>
        public List<JLX> SelectedForceLines => selectedForceLines;

        /// <summary>
        /// ITem value of cid
        /// </summary>
        public int CiD => cid;

        /// <summary>
        /// Text
        /// </summary>
        public string Tag => tag;

        /// <summary>
        /// Le totale del rettilineo
        /// </summary>
        public float LtotCiD { get => lengthTotal; private set => lengthTotal = value; }

        /// <summary>
        /// Mean conductor current
        /// </summary>
        public double MeanCondCurr { get => meanCondCurrent; private set => meanCondCurrent = value; }

        /// <summary>
        /// List of forces on single element (PER UNIT LENGTH)
        /// </summary>
        private List<System.Numerics.Vector3> ConductorForces3D { get => conductorForces3D; set => conductorForces3D = value; }

        /// <summary>
        /// Mean force applied over this wire (PER UNIT LENGTH)
        /// </summary>
        public System.Numerics.Vector3 MeanForce3D { get => meanForce3D; private set => meanForce3D = value; }

        /// <summary>
        /// Mean direction of this wire
        /// </summary>
        public System.Numerics.Vector3 MeanDir3D { get => meanDir3D; set => meanDir3D = value; }

        #endregion Public Properties

        #region Internal Methods

        /// <summary>
        /// Empties the line and force lists and zeroes the mean force and direction; LtotCiD and
        /// MeanCondCurr keep their last values until UpdateMeanForce runs again.
        /// </summary>
        internal void O() { SelectedForceLines.Clear(); ConductorForces3D.Clear(); MeanForce3D = System.Numerics.Vector3.Zero; MeanDir3D = System.Numerics.Vector3.Zero; }

        #endregion Internal Methods

        #region Private Methods

        /// <summary>
        /// Update the mean force on the lines
        /// </summary>
        private void UpdateMeanForce(List<ElementEx> elements = null)
        {
            //calcolo il mean versor, ma mean sulla direzione
            int index = 0;
            // Running sums for one pass over SelectedForceLines; index walks ConductorForces3D and
            // the ElementEx list in step with the lines.
            System.Numerics.Vector3 forceSum = System.Numerics.Vector3.Zero;
            System.Numerics.Complex currentSum = System.Numerics.Complex.Zero;
            MeanDir3D = System.Numerics.Vector3.Zero;
            float lengthSum = 0;
            foreach (JLX item in SelectedForceLines)
            {
                // X and Y are read through Point2D and Z through Point3D, giving the vector from
                // Start to End; a zero-length line normalizes to NaN components, which then spread
                // into every mean.
                System.Numerics.Vector3 direction = new System.Numerics.Vector3((float)(((Point2D)item.End).X - ((Point2D)item.Start).X), (float)(((Point2D)item.End).Y - ((Point2D)item.Start).Y), (float)(((Point3D)item.End).Z - ((Point3D)item.Start).Z));
                direction = System.Numerics.Vector3.Normalize(direction);

                // Each unit direction is weighted by item.O, the same value summed into LtotCiD,
                // so longer lines pull the mean direction harder.
                MeanDir3D += direction * (float)item.O;

                // Forces are matched to lines by position, so ConductorForces3D needs at least as
                // many entries as SelectedForceLines.
                System.Numerics.Vector3 force = ConductorForces3D[index];
                // The axial part is removed to keep only the component normal to the line, e.g.
                // direction (1,0,0) and force (3,4,0) give axial 3 and normal (0,4,0).
                float axial = System.Numerics.Vector3.Dot(direction, force);
                System.Numerics.Vector3 normal = force - direction * axial;
                forceSum += (float)item.O * normal;
                lengthSum += (float)item.O;
                // item.UN is used as a 1-based index into elements, so elements must be passed
                // whenever any line is selected, and UN must lie between 1 and elements.Count.
                currentSum += new System.Numerics.Complex(elements[item.UN - 1].el_I_Re, elements[item.UN - 1].el_I_Im);
                index++;
            }
            // Currents are averaged as complex numbers before the magnitude is taken, so phases
            // can cancel, e.g. 3+0i and 0+4i average to 1.5+2i, magnitude 2.5, not 3.5.
            MeanCondCurr = (currentSum / (System.Numerics.Complex)index).Magnitude;
            LtotCiD = lengthSum;
            // Dividing by the positive total length does not change the direction that Normalize
            // returns; e.g. lengths 2 and 1 along X and Y give (2,1,0)/3, normalized to about
            // (0.894,0.447,0).
            MeanDir3D = MeanDir3D / LtotCiD;
            MeanDir3D = System.Numerics.Vector3.Normalize(MeanDir3D);
            // Length-weighted mean of the normal forces per unit length, so the result is still
            // per unit length.
            MeanForce3D = forceSum / LtotCiD;
        }

        #endregion Private Methods
    }

    /// <summary>
    /// Classe di form per la lista dei LcPic
    /// </summary>
    public class DW : CD
    {
        #region Private Fields

        /// <summary>
        /// Progetto
        /// </summary>
        private readonly XGSLab.Classes.Support.ProjectsItem projectItem;

        /// <summary>
        /// Lista masco variabili vista
        /// </summary>
        private List<XGSLab.Classes.LcPicVariable> lcPics;

        /// <summary>
        /// Lista mask variabili aggiornamenti
        /// </summary>
        private List<XGSLab.Classes.LcPicVariable> originalLcPics;

        /// <summary>
        /// Chiusura forzata
        /// </summary>
        private bool forcedClose = false;

        /// <summary>
        /// Listacomponenti
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Griglia
        /// </summary>
        private XGSLab.Controls.StandardGrid grid;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">m_DesktopForm parent</param>
        /// <param name="item">Item pic list</param>
        public DW(IApplication parent, XGSLab.Classes.Support.ProjectsItem item) : base(parent)
        {
            // The grid control is created here, so this must run before any use of grid below.
            InitializeComponent();
            projectItem = item;
            lcPics = item.LcPics;
            // lcPics is the same list object as item.LcPics, so grid edits, loaded pictures and
            // the revert on close all act on the project's own list.
            grid.bsData.DataSource = lcPics;
            grid.gvData.RefreshData();
            // Builds the columns and sets their order and look before the navigator is adjusted.
            RN(parent, grid);
            grid.navData.Buttons.EndEdit.Visible = false;
            // Baseline list taken through EntityHelper.Clone, used by HasChanges and to restore
            // lcPics when the form closes without confirmation.
            originalLcPics = lcPics.Select(EntityHelper.Clone).ToList();
            // Each time the grid's context menu opens, the entry named by GDN.O(163618) is taken
            // out of it.
            grid.gvData.GridControl.ContextMenuStrip.Opening += (sender, e) =>
            {
                var menu = (System.Windows.Forms.ContextMenuStrip)sender;
                foreach (System.Windows.Forms.ToolStripItem menuItem in menu.Items)
                {
                    if (menuItem.Name == GDN.O(163618))
                    {
                        // The loop stops right after removal because changing menu.Items while
                        // enumerating it would throw.
                        menu.Items.Remove(menuItem);
                        break;
                    }
                }
            };
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DW() { InitializeComponent(); }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Inizializza la griglia al caricamento
        /// </summary>
        private void DW_Load(object sender, EventArgs e)
        {
            // Rows are not added from the grid itself; new rows come from LoadPicture.
            grid.gvData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            grid.gvData.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;

            // Custom navigator buttons are dispatched to XN by their Tag.
            grid.navData.ButtonClick += NavData_ButtonClick;
            grid.VisibleChechedChange(false);
            // Buttons are added at load time; their Tag strings must match the ones XN compares
            // against.
            AddCustomButtons();
        }

        /// <summary>
        /// Inizializza la grigli per disegnatore
        /// </summary>
        public static void RN(IApplication parent, XGSLab.Controls.StandardGrid standardGrid)
        {
            // Every caption is looked up through the application's O.O with a GDN.O key, so the
            // header texts come from the application rather than being fixed here.
            string caption1 = ((MainApplication)parent).O.O(GDN.O(10118));
            string caption2 = ((MainApplication)parent).O.O(GDN.O(73372));
            string caption3 = ((MainApplication)parent).O.O(GDN.O(73449));
            string caption4 = ((MainApplication)parent).O.O(GDN.O(73526));
            string caption5 = ((MainApplication)parent).O.O(GDN.O(73603));
            string caption6 = ((MainApplication)parent).O.O(GDN.O(73626));
            String keyCaption = ((MainApplication)parent).O.O(GDN.O(8431));

            // Each caption is placed twice with GDN.O(9278) between, and one segment carries
            // bool.FalseString; the whole string is passed to Initialize as the column layout.
            string columnsDefinition = GDN.O(73649)
                + keyCaption + GDN.O(9278) + keyCaption + GDN.O(73668)
                + caption1 + GDN.O(9278) + caption1 + GDN.O(73697)
                + caption2 + GDN.O(9278) + caption2 + GDN.O(73720)
                + caption3 + GDN.O(9278) + caption3 + GDN.O(73743)
                + caption4 + GDN.O(9278) + caption4 + GDN.O(73766)
                + bool.FalseString + GDN.O(73879)
                + caption5 + GDN.O(9278) + caption5 + GDN.O(73902)
                + caption6 + GDN.O(9278) + caption6;

            standardGrid.Initialize(parent, columnsDefinition);
            // Runs after Initialize so the columns it looks up by field name exist; any column not
            // found is skipped.
            RN(parent, standardGrid.gvData);
            standardGrid.gvData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            standardGrid.gvData.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
        }

        /// <summary>
        /// Imposta ordine e aspetto delle colonne
        /// </summary>
        /// <param name="view"></param>
        public static void RN(IApplication parent, DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            // Three choices, with Int, Float and String types, offered as the editor of the first
            // column.
            List<XGSLab.Classes.CustomVariable> typeItems = new List<XGSLab.Classes.CustomVariable>();
            XGSLab.Classes.CustomVariable typeItem = new XGSLab.Classes.CustomVariable();
            typeItem = new XGSLab.Classes.CustomVariable(((MainApplication)parent).O.O(GDN.O(73929)), XGSLabGlobals.Enums.EnumACParamsType.Int);
            typeItems.Add(typeItem);
            typeItem = new XGSLab.Classes.CustomVariable(((MainApplication)parent).O.O(GDN.O(73952)), XGSLabGlobals.Enums.EnumACParamsType.Float);
            typeItems.Add(typeItem);
            typeItem = new XGSLab.Classes.CustomVariable(((MainApplication)parent).O.O(GDN.O(74013)), XGSLabGlobals.Enums.EnumACParamsType.String);
            typeItems.Add(typeItem);

            // Raised only for columns that are found, so visible positions stay contiguous, e.g.
            // if column2 is missing, column3 takes position 1.
            int visibleIndex = 0;

            DevExpress.XtraGrid.Columns.GridColumn column1 = view.Columns.ColumnByFieldName(GDN.O(74074));
            DevExpress.XtraGrid.Columns.GridColumn column2 = view.Columns.ColumnByFieldName(GDN.O(62685));
            DevExpress.XtraGrid.Columns.GridColumn column3 = view.Columns.ColumnByFieldName(GDN.O(74081));
            DevExpress.XtraGrid.Columns.GridColumn column4 = view.Columns.ColumnByFieldName(GDN.O(74086));

            DevExpress.XtraGrid.Columns.GridColumn column5 = view.Columns.ColumnByFieldName(GDN.O(74091));
            DevExpress.XtraGrid.Columns.GridColumn column6 = view.Columns.ColumnByFieldName(GDN.O(74096));
            DevExpress.XtraGrid.Columns.GridColumn column7 = view.Columns.ColumnByFieldName(GDN.O(74105));
            DevExpress.XtraGrid.Columns.GridColumn column8 = view.Columns.ColumnByFieldName(GDN.O(74114));
            DevExpress.XtraGrid.Columns.GridColumn column9 = view.Columns.ColumnByFieldName(GDN.O(74121));
            DevExpress.XtraGrid.Columns.GridColumn column10 = view.Columns.ColumnByFieldName(GDN.O(74130));

            if (column1 != null)
            {
                column1.VisibleIndex = visibleIndex;
                column1.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
                // Only the first column gets a custom editor, built by VR.O from typeItems.
                column1.ColumnEdit = VR.O(typeItems, GDN.O(74074), GDN.O(70863));
                visibleIndex++;
            }

            if (column2 != null)
            {
                column2.VisibleIndex = visibleIndex;
                column2.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
                visibleIndex++;
            }

            if (column3 != null)
            {
                column3.VisibleIndex = visibleIndex;
                column3.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
                visibleIndex++;
            }

            if (column4 != null)
            {
                column4.VisibleIndex = visibleIndex;
                column4.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
                visibleIndex++;
            }

            if (column5 != null)
            {
                column5.VisibleIndex = visibleIndex;
                column5.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
                visibleIndex++;
            }

            if (column6 != null)
            {
                column6.VisibleIndex = visibleIndex;
                column6.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
                visibleIndex++;
            }

            if (column7 != null)
            {
                column7.VisibleIndex = visibleIndex;
                column7.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
                visibleIndex++;
            }

            if (column8 != null)
            {
                column8.VisibleIndex = visibleIndex;
                column8.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
                visibleIndex++;
            }

            if (column9 != null)
            {
                column9.VisibleIndex = visibleIndex;
                column9.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
                visibleIndex++;
            }

            if (column10 != null)
            {
                column10.VisibleIndex = visibleIndex;
                column10.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
                visibleIndex++;
            }

            // Forces a repaint so the new order and colours show at once.
            view.Invalidate();
        }

        /// <summary>
        /// Selezione wp su grig
        /// </summary>
        private void NavData_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            // Only custom buttons are handled here; standard navigator buttons are left to the
            // grid.
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Custom)
                XN(e);
        }

        /// <summary>
        /// Selezione imbocco
        /// </summary>
        /// <param name="e"></param>
        public void XN(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            // A button without a Tag gives null, which matches neither branch, so nothing happens.
            string tag = e.Button.Tag?.ToString();
            //Carica lcpic
            if (tag == GDN.O(74145))
            {
                LoadPicture();
                return;
            }

            if (tag == GDN.O(74158))
            {
                Confirm();
                return;
            }
        }

        /// <summary>
        /// Carica il file
        /// </summary>
        private void LoadPicture()
        {
            var tempUpload = new System.Windows.Forms.OpenFileDialog
            {
                Filter = GDN.O(74167),
                FilterIndex = 1,
                RestoreDirectory = true
            };

            // The using block disposes the dialog on every return path below.
            using (var frmLoadPic = tempUpload)
            {
                if (frmLoadPic.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                // If the project's input file is missing, the chosen picture is ignored without a
                // message.
                if (!System.IO.File.Exists(projectItem.InPath))
                    return;

                string temp_path = RFX.O(projectItem.InPath);
                // For project files above 10,000,000 bytes, the UI thread sleeps 5 seconds between
                // WaitCursor.O and WaitCursor.AN before the picture is read.
                bool isLargeFile = new System.IO.FileInfo(projectItem.InPath).Length > 10000000;

                // The data context is opened on the path from RFX.O and disposed when the block
                // ends.
                using (XGSLabData.db.GsDataEntities sectionsContext = new XGSLabData.db.GsDataEntities(temp_path, false))
                {
                    if (isLargeFile)
                    {
                        WaitCursor.O();
                        System.Threading.Thread.Sleep(5000);
                        WaitCursor.AN();
                    }

                    // A null result from VB.O means the file could not be read as a picture; the
                    // user is told and no row is added.
                    XGSLabData.db.CalcRegion tempFill = VB.O(frmLoadPic.FileName, diy, false);
                    XGSLabData.db.ProjectInfo project_item = UFX.O(sectionsContext, "", 1);

                    if (tempFill != null)
                    {
                        XGSLab.Classes.LcPicVariable toAdd = BVN.O(tempFill);
                        // Only X and Y are shifted by the project translation, Zo is kept, e.g. Xo
                        // 10 with TranslationX 100 becomes 110.
                        toAdd.Xo = toAdd.Xo + project_item.TranslationX;
                        toAdd.Yo = toAdd.Yo + project_item.TranslationY;
                        lcPics.Add(toAdd);
                    }
                    else
                    {
                        VL.NN(((MainApplication)diy).O.O(GDN.O(74268)));
                    }
                    // Refreshes in both branches so the grid matches lcPics.
                    grid.gvData.RefreshData();
                }
            }
        }

        /// <summary>
        /// Acquisisce l'immbocco
        /// </summary>
        private void Confirm()
        {
            try
            {
                // A failed check leaves the form open; CheckRows has already shown its message.
                if (!CheckRows())
                {
                    return;
                }

                // Commits any cell still being edited into lcPics before closing.
                grid.bsData.EndEdit();
                // Set before Close so DW_FormClosing neither asks about unsaved changes nor
                // restores the baseline.
                forcedClose = true;
                Close();
            }
            catch (Exception ex)
            {
                // Any exception during confirm is shown with its message and the form stays open.
                VL.NN(((MainApplication)diy).O.O(GDN.O(74291)) + ex.Message);
            }
        }

        /// <summary>
        /// Controlla tutte le righe
        /// </summary>
        /// <returns></returns>
        private bool CheckRows()
        {
            // A row is valid only when its Name has at least one non-whitespace character.
            Func<XGSLab.Classes.LcPicVariable, bool> isValid = item => !string.IsNullOrWhiteSpace(item.Name);

            var rows = grid.bsData.List;
            // An empty list passes, so all pictures may be removed and confirmed.
            if (rows.Count == 0) return true;

            foreach (XGSLab.Classes.LcPicVariable item in rows)
            {
                if (!isValid(item))
                {
                    // Reports once and stops at the first invalid row.
                    VL.NN(((MainApplication)diy).O.O(GDN.O(74314)));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Aggiunge i pulsanti personalizzati al navigatore
        /// </summary>
        private void AddCustomButtons()
        {
            // The confirm button's Hint and Tag are the same GDN.O(74158) string that XN tests for
            // Confirm.
            DevExpress.XtraEditors.NavigatorCustomButton confirmButton = grid.navData.Buttons.CustomButtons.Add();
            confirmButton.ImageIndex = 11;
            confirmButton.Hint = GDN.O(74158);
            confirmButton.Tag = GDN.O(74158);

            // The load button's hint is looked up through the application, while its Tag
            // GDN.O(74145) routes to LoadPicture in XN.
            DevExpress.XtraEditors.NavigatorCustomButton loadButton = grid.navData.Buttons.CustomButtons.Add();
            loadButton.ImageIndex = 19;
            loadButton.Hint = ((MainApplication)diy).O.O(GDN.O(74337));
            loadButton.Tag = GDN.O(74145);
        }

        /// <summary>
        /// Controlla prima di uscire
        /// </summary>
        private void DW_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // A close that Confirm did not start asks first, but only if the rows differ from the
            // baseline.
            if (!forcedClose)
            {
                if (HasChanges())
                {
                    //verifica unsaved
                    if (DevExpress.XtraEditors.XtraMessageBox.Show(
                        this, ((MainApplication)diy).O.O(GDN.O(74360)),
                        ((MainApplication)diy).O.O(GDN.O(74383)),
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning)
                        == System.Windows.Forms.DialogResult.No)
                    {
                        // Answering No cancels the close and keeps the edits; Yes goes on and
                        // drops them.
                        e.Cancel = true;
                        return;
                    }
                }
            }

            if (!forcedClose)
            {
                // The list is refilled in place, not replaced, so item.LcPics and the grid binding
                // keep seeing the same object; this runs on every unconfirmed close, even with no
                // changes.
                lcPics.Clear();
                lcPics.AddRange(originalLcPics.Select(item => EntityHelper.Clone(item)));
            }

            // Refreshes so the grid shows the confirmed or restored rows.
            grid.gvData.RefreshData();
        }

        private bool HasChanges()
        {
            // A count mismatch is a change; with equal counts rows are compared by position, so
            // reordering also counts as a change.
            if (lcPics.Count != originalLcPics.Count) return true;
            return lcPics.Where((item, index) => !AreEqual(item, originalLcPics[index])).Any();
        }

        private bool AreEqual(XGSLab.Classes.LcPicVariable first, XGSLab.Classes.LcPicVariable second)
        {
            // Only these nine properties are compared; changes to any other property of a row are
            // not detected by HasChanges.
            if (first.Key == second.Key &&
                first.Name == second.Name &&
                first.Xo == second.Xo &&
                first.Yo == second.Yo &&
                first.Zo == second.Zo &&
                first.Alfa == second.Alfa &&
                first.Beta == second.Beta &&
                first.Len == second.Len &&
                first.Step == second.Step)
                return true;

            return false;
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) { if (disposing) { if (components != null) components.Dispose(); } base.Dispose(disposing); }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        ///  Required method for Designer support - do not modify    the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NK));
            this.grid = new XGSLab.Controls.StandardGrid();
            this.SuspendLayout();
            // 
            // grid
            // 
            resources.ApplyResources(this.grid, GDN.O(74406));
            this.grid.Name = GDN.O(74406);
            this.grid.ShowCancelEditButton = false;
            this.grid.ShowEditButtons = true;
            this.grid.ShowMoveButtons = false;
            this.grid.ShowOtherButtons = false;
            // 
            // DW
            // 
            resources.ApplyResources(this, GDN.O(60541));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject(GDN.O(74423))));
            this.MaximizeBox = false;
            this.Name = GDN.O(74488);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DW_FormClosing);
            this.Load += new System.EventHandler(this.DW_Load);
            this.ResumeLayout(false);
        }

        #endregion Private Methods
    }
}
