/*
 * Property panels that show project data in a vertical grid and send edits back through the
 * application object. A shared base keeps the application and its project, and calls SaveChanges
 * whenever focus leaves the control. It also turns database exceptions into a logged desktop
 * warning. CellEditControl builds a fixed set of rows, with two check editors and a lookup over
 * NetsCellType. ProjectShieldSoilSurfaceControl loads the first ShieldSoilSurface or creates one,
 * then binds it to the grid. Each save first checks that the project and its ctx exist, then calls
 * A.YB.O with the application and false.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using System;
using System.Collections.Generic;
using System.Linq;
using XGSLabData;
using XGSLabData.db;
using XGSLabGlobals;
using ValvoZa;


namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx : DevExpress.XtraEditors.XtraUserControl
    {
    }

    /// <summary>
    /// Grid editor for a list of NetsCell items; the list is stored by Initialize, while
    /// RefreshGrid builds its rows from the NetsCellType set and fixed captions.
    /// </summary>
    public class CellEditControl : XGsLabPropertiesBaseControl
    {
        /// <summary>
        /// Set only by Initialize; RefreshGrid reads _app.Project, so Initialize must receive a
        /// non-null application before any refresh.
        /// </summary>
        A.IApplication _app = null;
        List<XGSLabData.db.NetsCell> _cells = null;

        public CellEditControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor stores app in fbe and app.Project in _project, which SaveChanges
        /// and ShowErrorDb read; the parameterless constructor leaves both null.
        /// </summary>
        public CellEditControl(A.IApplication app) : base(app)
        {
            InitializeComponent();
        }

        public void Initialize(A.IApplication aoApp, List<XGSLabData.db.NetsCell> cells)
        {
            try
            {
                _app = aoApp;
                _cells = cells;

                RefreshGrid();
            }
            catch (Exception ex)
            {
                ShowErrorDb(ex);
            }
        }

        protected override void RefreshGrid()
        {
            CategoryRow categoryRow = null;
            // Rows are cleared first so that calling RefreshGrid again rebuilds the grid instead
            // of appending a second copy of every row.
            vGridControl1.Rows.Clear();
            categoryRow = CreateCategoryRow("Barra");
            // The first argument is empty here, unlike the entity property names passed in
            // ProjectShieldSoilSurfaceControl, so the row's state comes from the check editor
            // attached below.
            EditorRow ch1 = AddEditorRow("", "Is Power source", categoryRow);
            ch1.Properties.RowEdit = NewCheck("ch_IsPowerSource", "Is Power Source", false);

            EditorRow ch2 = AddEditorRow("", "Is Spw", categoryRow);
            ch2.Properties.RowEdit = NewCheck("ch_IsSPW", "Is Spw", false);
            //sistema
            categoryRow = CreateCategoryRow("Sistema");
            var ig = AddEditorRow("Thermal Map", "Image", categoryRow);
            // ToList runs the query now, so the lookup holds a snapshot: NetsCellType rows added
            // later appear only after the next RefreshGrid. The editor shows Name and stores ID.
            RepositoryItemLookUpEdit ppppps = (NewLookup(_app.Project.ctx.NetsCellType.ToList(), "Name", "ID"));

            ig.Properties.RowEdit = ppppps;

            EditorRow eee = AddEditorRow("aa", "ss", categoryRow);
            EditorRow dddd = AddEditorRow("qq", "rr", categoryRow);

            EditorRow a1 = AddEditorRow("34", "34", categoryRow);
            EditorRow a2 = AddEditorRow("456", "456", categoryRow);

        }

        /// <summary>
        /// Adds a single visible column whose field name and caption are both the display member;
        /// the data source can be any list object.
        /// </summary>
        private RepositoryItemLookUpEdit NewLookup(object oDataSource, string sDisplayMember, string sValueMember)
        {
            RepositoryItemLookUpEdit lookUpEdit = new RepositoryItemLookUpEdit();
            lookUpEdit.DataSource = oDataSource;
            lookUpEdit.Columns.Add(new LookUpColumnInfo(sDisplayMember, sDisplayMember));
            lookUpEdit.DisplayMember = sDisplayMember;
            lookUpEdit.ValueMember = sValueMember;

            return lookUpEdit;
        }

        /// <summary>
        /// ValueChecked is the value the editor treats as ticked, so passing false makes an
        /// underlying false display as checked.
        /// </summary>
        private RepositoryItemCheckEdit NewCheck(string name, string caption, bool value)
        {
            var repositoryEditorCheck = new RepositoryItemCheckEdit();
            repositoryEditorCheck.Name = name;
            repositoryEditorCheck.Caption = caption;
            repositoryEditorCheck.ValueChecked = value;

            return repositoryEditorCheck;
        }

        /// <summary>
        /// Returns silently when there is no project or context; otherwise any exception from
        /// A.YB.O is shown through ShowErrorDb.
        /// </summary>
        protected override void SaveChanges()
        {
            if (_project == null)
                return;
            if (_project.ctx == null)
                return;
            try
            {
                A.YB.O(_app, false);
            }
            catch (Exception ex)
            {
                ShowErrorDb(ex);
            }
        }

        #region - dispose & init code -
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

        #region Código generado por el Diseñador de componentes

        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar 
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }


        #endregion

        #endregion

    }

    /// <summary>
    /// Common base for the XGSLab property panels: it holds the application and project and wires
    /// focus loss to SaveChanges.
    /// </summary>
    public class XGsLabPropertiesBaseControl : BaseOF.PropertiesControl
    {
        protected A.IApplication fbe;
        /// <summary>
        /// Taken once from fbe.Project in the constructor, so it keeps referring to that project
        /// even if the application's Project changes later.
        /// </summary>
        protected A.Project _project;
        #region - dispose & init code -
        #region - constructors - 
        public XGsLabPropertiesBaseControl()
        {
            InitializeComponent();
        }

        public XGsLabPropertiesBaseControl(A.IApplication app)
        {
            InitializeComponent();
            fbe = app;
            _project = fbe.Project;
        }
        #endregion
        /// <summary>
        /// Requires _project and its ctx to be non-null. The ctx turns the exception into a
        /// message, which is passed to A.VL.NN and then raised as a desktopAlertWarning.
        /// </summary>
        public void ShowErrorDb(Exception ex)
        {
            string msg = _project.ctx.ShowErrorDb(ex);
            A.VL.NN(msg);
            A.MainWindow.Messages.O(A.MessageKind.desktopAlertWarning, A.HFX.ZF, msg, false);
        }
        /// <summary>
        /// Edits are committed when focus leaves the whole control, not after each cell change.
        /// </summary>
        private void PropertiesControl_Leave(object sender, EventArgs e)
        {
            SaveChanges();
        }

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

        #region Código generado por el Diseñador de componentes

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// NoSort keeps the rows in the order in which RefreshGrid adds them, rather than sorting
        /// them alphabetically.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // vGridControl1
            // 
            this.vGridControl1.OptionsBehavior.PropertySort = PropertySort.NoSort;
            // 
            // base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "base";
            this.Leave += new System.EventHandler(this.PropertiesControl_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }


    #region - otros -

    #region ProjectShieldSoilSurfaceControl
    public class ProjectShieldSoilSurfaceControl : XGsLabPropertiesBaseControl
    {
        /// <summary>
        /// The entity bound to the grid; SaveChanges validates it, so Initialize must set it before
        /// the first save.
        /// </summary>
        ShieldSoilSurface moItem = null;

        #region - init & controls events -
        public ProjectShieldSoilSurfaceControl()
        {
            InitializeComponent();
        }

        public ProjectShieldSoilSurfaceControl(A.IApplication aoApp) : base(aoApp)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns early without a project or context. Otherwise it uses the first existing record,
        /// or adds a new one with the project's ID and saves it at once so later loads find it.
        /// </summary>
        public override void Initialize()
        {
            try
            {
                if (_project == null)
                    return;
                if (_project.ctx == null)
                    return;

                if (_project.ctx.ShieldSoilSurface.Any())
                {
                    moItem = _project.ctx.ShieldSoilSurface.FirstOrDefault();
                    // Any and FirstOrDefault are separate queries, so this check covers the case
                    // where the set becomes empty between them.
                    if (moItem == null)
                        return;
                }
                else
                {
                    moItem = new XGSLabData.db.ShieldSoilSurface();
                    moItem.IDProject = _project.IDProject; ;
                    _project.ctx.ShieldSoilSurface.Add(moItem);
                    SaveChanges();
                }
                RefreshGrid();
                // Binding comes after RefreshGrid so that the rows' field names, such as
                // ShieldWidth, resolve against moItem's properties.
                vGridControl1.SelectedObject = moItem;
            }
            catch (Exception ex)
            {
                ShowErrorDb(ex);
            }
        }
        #endregion
        #region métodos
        protected override void RefreshGrid()
        {
            CategoryRow categoryRow = null;
            vGridControl1.Rows.Clear();
            categoryRow = CreateCategoryRow(StringRes.coor_mon);
            EditorRow rw = AddEditorRow("PathShieldSoilSurface", StringRes.TxtControlP_Path, categoryRow);
            rw = AddEditorRow("SecctionShieldSoilSurface", StringRes.Section , categoryRow);
            rw = AddEditorRow("ShieldWidth", StringRes.WatchFailDos, categoryRow);
            rw = AddEditorRow("DistanceFromConductors", StringRes.lblZero, categoryRow);

            // The vertex coordinate rows, followed by the vertex count row.
            EditorRow xVertexes = AddEditorRow("X_Vertexes", StringRes._X, categoryRow);
            EditorRow yVertexes = AddEditorRow("Y_Vertexes", StringRes._Y, categoryRow);
            EditorRow zVertexes = AddEditorRow("Z_Vertexes", "Z", categoryRow);
            EditorRow vertexesCount = AddEditorRow("N_Vertexes", "N", categoryRow);
            EditorRow btnEvaluate = AddEditorRow("", StringRes.lblExecute, categoryRow);



        }
        #endregion
        #region - dispose & init code -
        protected override void SaveChanges()
        {
            if (_project == null)
                return;
            if (_project.ctx == null)
                return;
            try
            {
                // The validation outcome is only written to the console; A.YB.O runs whether or
                // not the entity is valid.
                if (!this._project.ctx.Entry(moItem).GetValidationResult().IsValid)
                {
                    Console.WriteLine($"some entity is not valid!!!");
                }else{ Console.WriteLine($"BBBentity is valid, Ok!!!"); }

                A.YB.O(fbe, false);
            }
            catch (Exception ex)
            {
                ShowErrorDb(ex);
            }                                                                       
        }

        #region - dispose & init code -
        /// <summary>
        /// Releases the designer container and then lets the base dispose the grid and its own
        /// components.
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

        #region Código generado por el Diseñador de componentes

        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar 
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
        #endregion
        #endregion
    }
    #endregion ProjectShieldSoilSurfaceControl
    #endregion

}
