/*
 * A WinForms user control that lists the project's CAD layers in a DevExpress grid and lets the
 * user pick a fragmentation level for each layer, then writes the chosen levels back through the
 * project's data context. InitData must be called first. It stores the application, builds five
 * translated level entries and calls RefreshData. RefreshData binds the lookup editor and loads
 * layers not flagged background, special or hidden, joined with their options rows, into
 * LayersOptions. Changing a level in the grid marks that row with Apply. SaveData copies only the
 * applied levels into the tracked option entities, saves them and reloads the grid.
 */
using A;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using XGSLab.Forms;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using DXGrid = DevExpress.XtraGrid.Views.Grid.GridView;
using XGLLayers = XglCadLibrary.Classes.Layers;
using XGSLayers = XGSLabData.db.CadLayers;
using USB = XGSLab.Libraries.XglSmk.UtilitiesSmk;

namespace XGSLab.Controls
{
    public class LayersOptionsControl : XtraUserControl
    {
        /// <summary>
        /// Stays null until InitData runs, and RefreshData returns without binding anything while
        /// it is null.
        /// </summary>
        private IApplication _app;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gcLayersFragm;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLayersFragm;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colApply;
        private DevExpress.XtraGrid.Columns.GridColumn colFragmLevel;
        private RepositoryItemLookUpEdit cmbFragmLevel;

        /// <summary>
        ///				Control constructor
        /// </summary>
        public LayersOptionsControl()
            {
            InitializeComponent();
            }

        /// <summary>
        ///				Options list
        /// </summary>
        public List<XGLLayers.LayersOptions> LayersOptions { get; set; }

        /// <summary>
        ///				Fragment level list
        /// </summary>
        private List<KeyValuePair<int, string>> _fragmLevels = new List<KeyValuePair<int, string>>();

        /// <summary>
        ///				Initialize data
        /// </summary>
        public void InitData(IApplication app)
            {
            _app = app;
            // Clearing before adding means repeated InitData calls still leave exactly five
            // entries, with keys 1 to 5.
            _fragmLevels?.Clear();

            _fragmLevels.Add(new KeyValuePair<int, string>(1, _app?.Translator?.Get("FRAGM_LEVEL_1")));
            _fragmLevels.Add(new KeyValuePair<int, string>(2, _app?.Translator?.Get("FRAGM_LEVEL_2")));
            _fragmLevels.Add(new KeyValuePair<int, string>(3, _app?.Translator?.Get("FRAGM_LEVEL_3")));
            _fragmLevels.Add(new KeyValuePair<int, string>(4, _app?.Translator?.Get("FRAGM_LEVEL_4")));
            _fragmLevels.Add(new KeyValuePair<int, string>(5, _app?.Translator?.Get("FRAGM_LEVEL_5")));

            RefreshData();
            }

        /// <summary>
        ///				Refresh data
        /// </summary>
        private void RefreshData()
            {
            if (_app == null)
                return;

            // Fragment levels
            cmbFragmLevel.DataSource = null;
            cmbFragmLevel.DataSource = _fragmLevels;
            cmbFragmLevel.DisplayMember = "Value";
            cmbFragmLevel.ValueMember = "Key";
            cmbFragmLevel.ShowHeader = false;

            // The columns and the EditValueChanged handler are added only the first time, so later
            // refreshes after each save do not duplicate columns or subscribe the handler twice.
            if (cmbFragmLevel.Columns.Count == 0)
                {
                cmbFragmLevel.Columns.Add(new LookUpColumnInfo("Key", "Key", 0) { Visible = false });
                cmbFragmLevel.Columns.Add(new LookUpColumnInfo("Value", "Value", 0));
                cmbFragmLevel.EditValueChanged += LookUpEdit_EditValueChanged;
                }

            // Populate local context
            USB.GetLayers(_app.Project.ctx, true);

            // Evaluate model
            LayersOptions = (from l in _app.Project.ctx.CadLayers
                             join lt in _app.Project.ctx.CadLayersOptions
                             on l.ID equals lt.IDLayer
                             where l.Background == false && l.Special == false && l.Hidden == false
                             select new XGLLayers.LayersOptions()
                             {
                             ID = l.ID,
                             Name = l.Name,
                             FragmLevel = (Level)lt.FragmLev
                             }).ToList();
            // The grid is rebound to a freshly built list, so Apply flags on the previous list are
            // discarded.
            gcLayersFragm.DataSource = LayersOptions;
            }

        /// <summary>
        ///				Save data
        /// </summary>
        public void SaveData()
            {
            try
                {
                // Loading every options row into the context means the lookup on Local below can
                // find existing rows instead of querying per layer.
                _app.Project.ctx.CadLayersOptions.Load();

                foreach (var layer in LayersOptions)
                    {
                    CadLayersOptions ct = _app.Project.ctx.CadLayersOptions.Local.FirstOrDefault(x => x.IDLayer == layer.ID);

                    // A layer with no tracked options row gets a new one, added with the normal
                    // level as its default.
                    if (ct == null)
                        {
                        ct = new CadLayersOptions()
                            {
                            FragmLev = (int)Level.NiveauNormal
                            };
                        _app.Project.ctx.CadLayersOptions.Add(ct);
                        }

                    // Only rows the user edited overwrite the stored level, and the flag is
                    // cleared once copied.
                    if (layer.Apply)
                        {
                        ct.FragmLev = (int)layer.FragmLevel;
                        layer.Apply = false;
                        }
                    }

                int res = _app.Project.ctx.SaveChanges();

                // Reloading rebuilds the grid from the saved database state.
                RefreshData();
                }
            catch (Exception ex)
                {
                throw ex;
                }
            }

        /// <summary>
        /// Supplies the unbound FragmLevel column as an int, so the lookup can match it against its
        /// Key values; a level shows text only when its integer value is one of the keys 1 to 5.
        /// </summary>
        private void gvData_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
            {
            if (e.Column.FieldName == "FragmLevel")
                {
                var row = e.Row as XGLLayers.LayersOptions;

                if (row != null && e.IsGetData)
                    e.Value = (int)row.FragmLevel;
                }
            }

        /// <summary>
        ///				Fragment level editor
        /// </summary>
        private void LookUpEdit_EditValueChanged(object sender, EventArgs e)
            {
            // The sender is the in-place lookup editor, and its EditValue holds the selected Key.
            var lookUp = sender as LookUpEdit;

            // Set value to current record
            int rHandle = gvLayersFragm.FocusedRowHandle;
            var row = gvLayersFragm.GetRow(rHandle) as XGLLayers.LayersOptions;

            if (row != null)
                {
                // The Key is turned into text and parsed into Level; a numeric string such as "3"
                // parses to the Level whose value is 3.
                if (Enum.TryParse(lookUp.EditValue?.ToString(), out Level res))
                    {
                    row.FragmLevel = res;
                    // Marking the row makes SaveData persist this level.
                    row.Apply = true;

                    // Refresh all records
                    if (row.FragmLevel == Level.NoCalcolo)
                        gvLayersFragm.RefreshData();
                    }
                }

            // The focused row is redrawn even when parsing failed or no row was found.
            gvLayersFragm.RefreshRow(rHandle);
            }

        protected override void Dispose(bool disposing)
            {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
            }

        /// <summary>
        /// Builds the grid with a read-only name column, an unbound int level column edited through
        /// the lookup, and an apply column; adding and deleting rows is turned off.
        /// </summary>
        private void InitializeComponent()
            {
            gcLayersFragm = new DevExpress.XtraGrid.GridControl();
            gvLayersFragm = new DevExpress.XtraGrid.Views.Grid.GridView();
            colName = new DevExpress.XtraGrid.Columns.GridColumn();
            colFragmLevel = new DevExpress.XtraGrid.Columns.GridColumn();
            cmbFragmLevel = new RepositoryItemLookUpEdit();
            colApply = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)gcLayersFragm).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvLayersFragm).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbFragmLevel).BeginInit();
            SuspendLayout();
            //
            // gcLayersFragm
            //
            gcLayersFragm.Dock = DockStyle.Fill;
            gcLayersFragm.Location = new System.Drawing.Point(0, 0);
            gcLayersFragm.MainView = gvLayersFragm;
            gcLayersFragm.Name = "gcLayersFragm";
            gcLayersFragm.RepositoryItems.AddRange(new RepositoryItem[] { cmbFragmLevel });
            gcLayersFragm.Size = new System.Drawing.Size(288, 284);
            gcLayersFragm.TabIndex = 1;
            gcLayersFragm.ViewCollection.AddRange(new BaseView[] { gvLayersFragm });
            //
            // gvLayersFragm
            //
            gvLayersFragm.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            gvLayersFragm.Appearance.Row.Options.UseBackColor = true;
            gvLayersFragm.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colName, colFragmLevel, colApply });
            gvLayersFragm.GridControl = gcLayersFragm;
            gvLayersFragm.Name = "gvLayersFragm";
            gvLayersFragm.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gvLayersFragm.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            gvLayersFragm.OptionsBehavior.AutoPopulateColumns = false;
            gvLayersFragm.OptionsView.ShowGroupPanel = false;
            gvLayersFragm.CustomUnboundColumnData += new CustomColumnDataEventHandler(gvData_CustomUnboundColumnData);
            //
            // colName
            //
            colName.Caption = "Name";
            colName.FieldName = "Name";
            colName.Name = "colName";
            colName.OptionsColumn.ReadOnly = true;
            colName.Visible = true;
            colName.VisibleIndex = 0;
            colName.Width = 349;
            //
            // colFragmLevel
            //
            colFragmLevel.Caption = "Level";
            colFragmLevel.ColumnEdit = cmbFragmLevel;
            colFragmLevel.FieldName = "FragmLevel";
            colFragmLevel.Name = "FragmLevel";
            colFragmLevel.UnboundDataType = typeof(int);
            colFragmLevel.Visible = true;
            colFragmLevel.VisibleIndex = 1;
            colFragmLevel.Width = 223;
            //
            // cmbFragmLevel
            //
            cmbFragmLevel.AutoHeight = false;
            cmbFragmLevel.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cmbFragmLevel.Name = "cmbFragmLevel";
            cmbFragmLevel.NullText = "";
            //
            // colApply
            //
            colApply.Caption = "Apply";
            colApply.FieldName = "Apply";
            colApply.Name = "colApply";
            colApply.Visible = true;
            colApply.VisibleIndex = 2;
            colApply.Width = 120;
            //
            // LayersOptionsControl
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gcLayersFragm);
            Name = "LayersOptionsControl";
            Size = new System.Drawing.Size(288, 284);
            ((System.ComponentModel.ISupportInitialize)gcLayersFragm).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvLayersFragm).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbFragmLevel).EndInit();
            ResumeLayout(false);
            }
        }
}
