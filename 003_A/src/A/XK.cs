/*
 * Lets the user edit a project's list of schedule parameters in a DevExpress grid. The grid is
 * bound directly to that list, so every edit lands in the project at once. The constructor clones
 * each entry into a snapshot. On closing, the live list is refilled from that snapshot unless the
 * cancel flag is set; the Exit navigator button sets it, so leaving that way keeps the edits. A
 * key choice passes through CellValueChanging, which rejects duplicate or conflicting types and
 * raises a flag, and then CellValueChanged, which drops the last entry when flagged. Value cells
 * of file, export, model and layer types open a picker dialog whose OK handler writes the result
 * into the focused row.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PRIROBEXLibrary.Classes;
using XGSLab.Classes;
using XGSLab.Classes.Support;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes;
using DevExpress.Data;

namespace A
{
    public class XK : CD
    {
        #region Variables

        /// <summary>
        /// Project whose InPath names the data file the value-cell button opens and checks for
        /// existence.
        /// </summary>
        ProjectsItem _mProject;
        /// <summary>
        /// The project's own Params list, not a copy: the grid binds to it, and add, remove and
        /// picker results change the project directly.
        /// </summary>
        List<SchedVariable> _mVars;
        /// <summary>
        /// Snapshot filled in the constructor; FormClosing copies clones of these entries back into
        /// _mVars to undo the session's edits.
        /// </summary>
        List<SchedVariable> _mInitVars;
        /// <summary>
        /// Set by CellValueChanging when a key choice is rejected; the next CellValueChanged
        /// consumes it by removing the last list entry and resetting it.
        /// </summary>
        bool _mAddRow = false;
        /// <summary>
        /// When true at closing, the restore from _mInitVars is skipped and the edits stay; the
        /// Exit button sets it, and so does ReloadParams on an empty list.
        /// </summary>
        bool _mCancel = false;
        /// <summary>
        /// These two field names are assigned in InitializeComponent to the key and value columns
        /// and compared with e.Column.FieldName in the handlers, so both sides must keep using the
        /// same fields.
        /// </summary>
        string _mParamsFieldName = "";
        string _mValuesFieldName = "";
        GQN _mGlobals;
        /// <summary>
        /// Fore color forced on all row states in Load and on value cells in RowCellStyle.
        /// </summary>
        Color _mMutedFontColor = Color.Black;


        /// <summary>
        /// The app object under the name this window's code uses: the one its constructor passes to
        /// the base (CD's diy); ApplyTheme takes it as an IApplication.
        /// </summary>
        private IApplication GlobalOptions => diy;

        #endregion

        #region Designer Variables

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit labItems;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        public DevExpress.XtraEditors.DataNavigator navigator;
        public System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnKey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnValue;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnComment;
        /// <summary>
        /// Editor of the value column: its button raises RepositoryItemButtonEditMain_Click, and
        /// ShowingEditor enables or disables it per row type.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;

        #endregion

        /// <summary>
        /// Binds the grid to the project's list itself and only then takes the snapshot. That
        /// snapshot must exist before any edit, since FormClosing restores from it.
        /// </summary>
        public XK(IApplication _Globals, ProjectsItem _Project, GQN _Global) : base(_Globals)
        {
            InitializeComponent();
            _mGlobals = _Global;
            _mProject = _Project;
            _mVars = _Project.Params;
            gridControl1.DataSource = _mVars;

            gridView1.RefreshData();

            ApplyLanguages(_Globals, gridView1);
            navigator.Enabled = true;
            navigator.Buttons.Append.Enabled = true;
            navigator.Buttons.Remove.Enabled = true;
            navigator.Buttons.EndEdit.Enabled = true;

            _mInitVars = new List<SchedVariable>();

            // Clone list
            foreach (var item in _mVars)
            {
                _mInitVars.Add(EntityHelper.Clone<SchedVariable>(item));
            }

            // ApplyTheme only calls ApplyLanguages, so captions, column order and the key editor
            // are set a second time here.
            ApplyTheme(GlobalOptions, gridView1);

            base.InitializeFormDesignEvents();
        }

        /// <summary>
        /// Builds only the controls; project, lists and globals stay null, so the handlers that
        /// read them need the other constructor.
        /// </summary>
        public XK() : base()
        {
            InitializeComponent();
        }

        #region Form

        /// <summary>
        /// Turns off the grid's own new-item row, so rows come only from the ADD button, and paints
        /// row text in _mMutedFontColor.
        /// </summary>
        private void FrmParams_Load(object sender, EventArgs e)
        {
            this.Text = GlobalOptions.General.GetLanguageString("LBLName");
            gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            gridView1.Appearance.Row.ForeColor = _mMutedFontColor;
            gridView1.Appearance.FocusedRow.ForeColor = _mMutedFontColor;
            gridView1.Appearance.SelectedRow.ForeColor = _mMutedFontColor;
            gridView1.Appearance.TopNewRow.ForeColor = _mMutedFontColor;
            RefreshItemsCount();
        }

        /// <summary>
        /// Rebinds the grid to the same list. When the list is empty it sets _mCancel, so closing
        /// keeps the empty list instead of restoring the snapshot.
        /// </summary>
        private void ReloadParams(object sender, EventArgs e)
        {
            gridControl1.DataSource = _mVars;
            RefreshItemsCount();

            if (_mVars.Count == 0)
            {
                _mCancel = true;
            }
        }

        /// <summary>
        /// Reverts the session unless _mCancel is set: the project's list is cleared and refilled
        /// with fresh clones of the snapshot. A list that grew from 2 to 3 entries while editing
        /// thus goes back to its 2 original entries.
        /// </summary>
        private void FrmParams_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_mCancel == false)
            {
                _mVars.Clear();

                foreach (var item in _mInitVars )
                {
                    _mVars.Add(EntityHelper.Clone<SchedVariable>(item));
                }
            }

            gridView1.RefreshData();
        }

        #endregion

        #region Grid

        public void ApplyTheme(IApplication _Globals, GridView view)
        {
            ApplyLanguages(_Globals, view);
        }

        /// <summary>
        /// Sets captions from language keys and orders the visible columns as key, value, comment.
        /// _miIndex advances only for columns that are found, so with the value column missing, the
        /// comment column takes index 1.
        /// </summary>
        public void ApplyLanguages(IApplication _Globals, GridView view)
        {
            int _miIndex = 0;

            // The eight parameter type names, passed to VR.O, whose result becomes the key
            // column's editor.
            string[] _mVariablesFlds = new string[]
                        {
                            SchedParamTyp.FileOpen.ToString(),
                            SchedParamTyp.FileSave.ToString(),
                            SchedParamTyp.Export.ToString(),
                            SchedParamTyp.Global.ToString(),
                            SchedParamTyp.MultiVarGlobal.ToString(),
                            SchedParamTyp.SaveAndLoadGlobals.ToString(),
                            SchedParamTyp.ModelFile.ToString(),
                            SchedParamTyp.MultilayerGlobals.ToString()
                        };

            GridColumn colParameters = view.Columns.ColumnByFieldName(_mParamsFieldName);
            if(colParameters != null)
            {
                colParameters.Caption = _Globals.General.GetLanguageString("LBLFldParameter");
                colParameters.VisibleIndex = _miIndex++;
                colParameters.ColumnEdit = (RepositoryItem)VR.O(_mVariablesFlds, true);
            }

            GridColumn colValues = view.Columns.ColumnByFieldName(_mValuesFieldName);
            if (colValues != null)
            {
                colValues.Caption = _Globals.General.GetLanguageString("LBLValue");
                colValues.VisibleIndex = _miIndex++;
            }

            GridColumn colComment = view.Columns.ColumnByFieldName("Comment");
            if (colComment != null)
            {
                colComment.Caption = _Globals.General.GetLanguageString("LBLComments");
                colComment.VisibleIndex = _miIndex++;
            }

            view.Invalidate();
        }

        /// <summary>
        /// Runs after a value is committed. If CellValueChanging flagged a rejection, the last list
        /// entry is dropped: with [FileOpen, new row] and FileSave picked in the new row, the
        /// conflict sets the flag and the new row is removed here.
        /// </summary>
        private void gdvParameters_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {

            if (_mAddRow)
            {
                if (_mVars.Count == 0) return;

                _mVars.Remove(_mVars.Last());

                gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;

                _mAddRow = false;
            }

            // When the key column changed, the focused row's Value is cleared, so a value picked
            // for one type does not stay under another.
            if (e.Column.FieldName.Equals(_mParamsFieldName))
            {
                SchedVariable _mCurrent = (SchedVariable)gridView1.GetRow(gridView1.FocusedRowHandle);
                if (_mCurrent != null) _mCurrent.Value = "";
            }

            gridView1.RefreshData();

            RefreshItemsCount();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks a key choice before it is committed. The chosen text maps to its enum value by
        /// name and stays 0 when no name matches. The result is compared with every key already in
        /// the list, including the edited row's current key, so picking a row's own type again
        /// counts as a duplicate.
        /// </summary>
        private void gdvParameters_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                List<SchedParamTyp> _mUsedParams = new List<SchedParamTyp>();
                SchedParamTyp _mNewParam = 0;

                if ((string)e.Value == SchedParamTyp.FileOpen.ToString()) _mNewParam = SchedParamTyp.FileOpen;
                if ((string)e.Value == SchedParamTyp.FileSave.ToString()) _mNewParam = SchedParamTyp.FileSave;
                if ((string)e.Value == SchedParamTyp.Export.ToString()) _mNewParam = SchedParamTyp.Export;
                if ((string)e.Value == SchedParamTyp.Global.ToString()) _mNewParam = SchedParamTyp.Global;
                if ((string)e.Value == SchedParamTyp.MultiVarGlobal.ToString()) _mNewParam = SchedParamTyp.MultiVarGlobal;
                if ((string)e.Value == SchedParamTyp.SaveAndLoadGlobals.ToString()) _mNewParam = SchedParamTyp.SaveAndLoadGlobals;
                if ((string)e.Value == SchedParamTyp.ModelFile.ToString()) _mNewParam = SchedParamTyp.ModelFile;
                if ((string)e.Value == SchedParamTyp.MultilayerGlobals.ToString()) _mNewParam = SchedParamTyp.MultilayerGlobals;

                _mUsedParams = _mVars.Select(x => x.Key).ToList();

                if (e.Column.FieldName.Equals(_mParamsFieldName))
                {
                    if (_mUsedParams.Contains(_mNewParam))
                    {
                        VL.NN(GlobalOptions.General.GetLanguageString("LBLParamExists"));
                        _mAddRow = true;
                        return;
                    }

                    // FileOpen and FileSave exclude each other, as do SaveAndLoadGlobals and
                    // MultilayerGlobals. A rejection shows a message and sets _mAddRow but does
                    // not cancel the change; CellValueChanged acts on the flag.
                    if ((_mNewParam == SchedParamTyp.FileOpen && _mUsedParams.Contains(SchedParamTyp.FileSave)) ||
                        (_mNewParam == SchedParamTyp.FileSave && _mUsedParams.Contains(SchedParamTyp.FileOpen)))
                    {
                        VL.NN(GlobalOptions.General.GetLanguageString("LBLParamConflict"));
                        _mAddRow = true;
                        return;
                    }

                    if ((_mNewParam == SchedParamTyp.SaveAndLoadGlobals && _mUsedParams.Contains(SchedParamTyp.MultilayerGlobals)) ||
                        (_mNewParam == SchedParamTyp.MultilayerGlobals && _mUsedParams.Contains(SchedParamTyp.SaveAndLoadGlobals)))
                    {
                        // This message passes both conflicting type names as arguments to the
                        // language string.
                        VL.NN(GlobalOptions.General.GetLanguageString("LBLParamConflict",
                            new object[] { SchedParamTyp.SaveAndLoadGlobals.ToString(), SchedParamTyp.MultilayerGlobals.ToString() }));
                        _mAddRow = true;
                        return;
                    }
                }

                RefreshItemsCount();
            }
            catch (Exception ex)
            {
                VL.O("Running Sched Variables Value Changing Event:", ex, null);
            }
        }

        /// <summary>
        /// Allows the value-cell editor for FileOpen, FileSave, Export and ModelFile rows. For any
        /// other key the editor is cancelled and the button edit disabled; other columns are left
        /// alone. Without a focused row the key stays 0 and goes through the same switch.
        /// </summary>
        private void gdvParameters_ShowingEditor(object sender, CancelEventArgs e)
        {

            try
            {
                GridColumn column = gridView1.FocusedColumn;

                SchedParamTyp _mParam = 0;
                SchedVariable _mVar = (SchedVariable)gridView1.GetRow(gridView1.FocusedRowHandle);
                if (_mVar != null) _mParam = _mVar.Key;

                switch (_mParam)
                {
                    case SchedParamTyp.FileOpen:
                    case SchedParamTyp.FileSave:
                    case SchedParamTyp.Export:
                    case SchedParamTyp.ModelFile:
                        {
                            if (column.FieldName == _mValuesFieldName)
                            {
                                e.Cancel = false;
                                repositoryItemButtonEdit1.Enabled = true;
                            }
                            break;
                        }
                    default:
                        {
                            if (column.FieldName == _mValuesFieldName)
                            {
                                e.Cancel = true;

                                repositoryItemButtonEdit1.Enabled = false;
                            }

                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                VL.O("Running Sched Variables Changing Event:", ex, null);
            }
        }

        /// <summary>
        /// Paints every cell light yellow. The value column then stays yellow for FileOpen,
        /// FileSave, Export, ModelFile and MultilayerGlobals and turns white for any other key,
        /// with text always in _mMutedFontColor.
        /// </summary>
        private void gdvParameters_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {

                if (e == null) return;

                SchedVariable _mVar = (SchedVariable)(sender as GridView).GetRow(e.RowHandle);
                // A handle with no row object triggers a data refresh and leaves the cell's
                // appearance untouched.
                if (_mVar == null)
                {
                    gridControl1.RefreshDataSource();
                    gridView1.RefreshData();

                    return;
                }

                SchedParamTyp _mParam = 0;
                _mParam = _mVar.Key;

                GridColumn _mCol = e.Column;

                e.Appearance.BackColor = Color.FromArgb(255, 255, 192);

                switch (_mParam)
                {
                    case SchedParamTyp.FileOpen:
                    case SchedParamTyp.FileSave:
                    case SchedParamTyp.Export:
                    case SchedParamTyp.ModelFile:
                    case SchedParamTyp.MultilayerGlobals:
                        {
                            if (_mCol.FieldName == _mValuesFieldName)
                            {
                                e.Appearance.BackColor = Color.FromArgb(255, 255, 192);
                                e.Appearance.ForeColor = _mMutedFontColor;
                            }


                            break;
                        }
                    default:
                        {
                            if (_mCol.FieldName == _mValuesFieldName)
                            {

                                e.Appearance.BackColor = Color.FromArgb(255, 255, 255);
                                e.Appearance.ForeColor = _mMutedFontColor;

                            }


                            break;
                        }
                }

            }
            catch (Exception excp)
            {
                VL.O(excp);
            }

        }

        /// <summary>
        /// Opens the picker dialog that matches the focused row's key. Nothing happens without a
        /// focused row or when the file at InPath does not exist. For a file over 10,000,000 bytes,
        /// the UI thread shows a wait cursor and sleeps 5 seconds after creating the data context
        /// and before any dialog opens.
        /// </summary>
        private void RepositoryItemButtonEditMain_Click(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                string _mConnStr = RFX.O( _mProject.InPath);

                SchedVariable _mVar = (SchedVariable)gridView1.GetRow(gridView1.FocusedRowHandle);
                if (_mVar == null) return;

                if (File.Exists(_mProject.InPath) == false) return;

                bool _mLongProcessing = new FileInfo(_mProject.InPath).Length > 10000000;

                GsDataEntities _myContext = new GsDataEntities(_mConnStr, false);

                if (_mLongProcessing)
                {
                    Cursor = Cursors.WaitCursor; System.Threading.Thread.Sleep(5000); Cursor = Cursors.Default;
                }

                // FileOpen and FileSave share one dialog. Each dialog gets the row's current Value
                // as text, and its OkEvent handler stores the result in the focused row.
                if(_mVar.Key == SchedParamTyp.FileOpen || _mVar.Key == SchedParamTyp.FileSave)
                {
                    FrmGetFeatureItems _mMulty;

                    _mMulty = new FrmGetFeatureItems(_myContext, GlobalOptions, _mVar.Value.ToString());

                    _mMulty.OkEvent += _mMulty_OkEvent; ;
                    DialogResult _mRes = _mMulty.ShowDialog();
                }

                if (_mVar.Key == SchedParamTyp.Export)
                {
                    FrmGetExportItems _mMultyE;
                    
                    _mMultyE = new FrmGetExportItems( _myContext, GlobalOptions, _mVar.Value.ToString());

                    _mMultyE.OkEvent += _msgetExportItems_OkEvent;
                    DialogResult _mRes = _mMultyE.ShowDialog();
                }

                if (_mVar.Key == SchedParamTyp.ModelFile )
                {
                    FrmGetModelsFile _mMultyE;

                    _mMultyE = new FrmGetModelsFile(_myContext, GlobalOptions, _mVar.Value.ToString());

                    _mMultyE.OkEvent += MMulti_OkEvent; ;
                    DialogResult _mRes = _mMultyE.ShowDialog();
                }

                // The layer picker is the one dialog built without the data context.
                if (_mVar.Key == SchedParamTyp.MultilayerGlobals)
                {
                    FrmSelLayers _mMultyE;

                    _mMultyE = new FrmSelLayers(GlobalOptions, _mVar.Value.ToString());

                    _mMultyE.OkEvent += MultyE_OkEvent;
                    DialogResult _mRes = _mMultyE.ShowDialog();
                }

                gridView1.RefreshData();
            }
            catch (Exception ex)
            {
                // An inner exception with exactly that message gets the LBLDataOpen notice. An
                // exception with no inner exception is logged through VL.O, and one with any other
                // inner exception shows nothing.
                if (ex.InnerException != null)
                {
                    if (ex.InnerException.Message == "Read data error!!!...")
                    {
                        VL.NN("LBLDataOpen");
                    }
                }
                else
                {
                    VL.O(ex);
                }
                
            }
        }

        /// <summary>
        /// Runs when the feature dialog reports OK. ShowDialog is modal, so the focused row is
        /// still the one whose button opened it, and its Value is replaced by msChainTagsParams.
        /// </summary>
        private void _mMulty_OkEvent(object sender, EventArgs e)
        {
            try
            {
                FrmGetFeatureItems _mMulti = sender as FrmGetFeatureItems;
                SchedVariable _mVar = (SchedVariable)gridView1.GetRow(gridView1.FocusedRowHandle);
                if (_mVar == null)
                {
                    gridControl1.RefreshDataSource();
                    gridView1.RefreshData();
                    return;
                }

                _mVar.Value = _mMulti.msChainTagsParams;
            }
            catch (Exception ex)
            {
                VL.O(ex);
            }
        }

        /// <summary>
        /// Same steps for the export dialog, storing msChainRefsParams, but without a try block.
        /// </summary>
        private void _msgetExportItems_OkEvent(object sender, EventArgs e)
        {
            FrmGetExportItems _mgetExportItems = sender as FrmGetExportItems;
            SchedVariable _mVar = (SchedVariable)gridView1.GetRow(gridView1.FocusedRowHandle);
            if (_mVar == null)
            {
                gridControl1.RefreshDataSource();
                gridView1.RefreshData();
                return;
            }
            _mVar.Value = _mgetExportItems.msChainRefsParams;
        }

        /// <summary>
        /// Same steps for the model file dialog, storing msChainRefsImpParams.
        /// </summary>
        private void MMulti_OkEvent(object sender, EventArgs e)
        {
            FrmGetModelsFile _mMulti = sender as FrmGetModelsFile;
            SchedVariable _mVar = (SchedVariable)gridView1.GetRow(gridView1.FocusedRowHandle);
            if (_mVar == null)
            {
                gridControl1.RefreshDataSource();
                gridView1.RefreshData();
                return;
            }

            _mVar.Value = _mMulti.msChainRefsImpParams;
        }

        /// <summary>
        /// Same steps for the layer dialog, storing msChainMultiLayerParams.
        /// </summary>
        private void MultyE_OkEvent(object sender, EventArgs e)
        {
            FrmSelLayers _mMulti = sender as FrmSelLayers;
            SchedVariable _mVar = (SchedVariable)gridView1.GetRow(gridView1.FocusedRowHandle);
            if (_mVar == null)
            {
                gridControl1.RefreshDataSource();
                gridView1.RefreshData();
                return;
            }

            _mVar.Value = _mMulti.msChainMultiLayerParams;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Switches the grid's built-in row adding off again as soon as a new row starts.
        /// </summary>
        private void gdvParameters_InitNewRow(object sender, EventArgs e)
        {
            gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
        }

        /// <summary>
        /// Built-in navigator buttons are ignored; only custom buttons are passed on, to be routed
        /// by their Tag text.
        /// </summary>
        private void navigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {

            if (e.Button.ButtonType == NavigatorButtonType.Custom)
            {
                Navigator_ButtonClick(e);
                return;
            }
        }

        /// <summary>
        /// Tags EXIT, ADD and REMOVE are matched; any other tag does nothing. The method is
        /// virtual, so a derived form can route the buttons differently.
        /// </summary>
        public virtual void Navigator_ButtonClick(NavigatorButtonClickEventArgs e)
        {
            if (e.Button.Tag.ToString() == "EXIT")
            {
                NavigatorButton_ExitClick(e);
            }

            if (e.Button.Tag.ToString() == "ADD")
            {
                NavigatorButton_AddClick(e);
            }

            if (e.Button.Tag.ToString() == "REMOVE")
            {
                NavigatorButton_RemoveClick(e);
            }
        }

        /// <summary>
        /// Appends a blank entry to the project's list; its key is picked later in the grid, where
        /// CellValueChanging checks it.
        /// </summary>
        public virtual void NavigatorButton_AddClick(NavigatorButtonClickEventArgs e)
        {
            _mVars.Add(new SchedVariable());
            gridView1.RefreshData();
        }

        /// <summary>
        /// The focused row handle serves directly as the list index, so it points at the right
        /// entry only while the view shows the list in its own order. A negative handle removes
        /// nothing.
        /// </summary>
        public virtual void NavigatorButton_RemoveClick(NavigatorButtonClickEventArgs e)
        {
            var index = gridView1.FocusedRowHandle;
            if (index >= 0)
            {
                var item = new SchedVariable();
                item = _mVars[index];
                if (item != null) _mVars.Remove(item);
                gridControl1.RefreshDataSource();

            }

            RefreshItemsCount();
        }

        public virtual void NavigatorButton_EditClick(NavigatorButtonClickEventArgs e)
        {
        }

        /// <summary>
        /// Setting _mCancel before Close makes FormClosing skip the restore, so this exit keeps the
        /// edits.
        /// </summary>
        public virtual void NavigatorButton_ExitClick(NavigatorButtonClickEventArgs e)
        {
            _mCancel = true;

            Close();

            return;
        }

        public virtual void NavigatorButton_SaveClick(NavigatorButtonClickEventArgs e)
        {
        }

        #endregion

        #region Methods Events

        /// <summary>
        /// Counts the entries through _mGlobals.GetSchedParamStats and shows the count, formatted
        /// by XL.O, in the read-only labItems box. It runs after load, on key release and after
        /// list changes.
        /// </summary>
        private void RefreshItemsCount()
        {
            var _mStats = _mGlobals.GetSchedParamStats(_mVars);
            int _miFilts = _mStats.Count;

            this.labItems.Text = XL.O<int>(_miFilts, HFX.JJ);
            labItems.Refresh();
        }

        private void gdvParameters_KeyUp(object sender, KeyEventArgs e)
        {
            RefreshItemsCount();
        }

        /// <summary>
        /// Ctrl+P writes the first selected row's Value plus a trailing $ into that row's Comment
        /// cell. The text is rebuilt from Value each time, so repeating the shortcut gives the same
        /// comment: Value abc yields abc$ every time.
        /// </summary>
        private void gdvParameters_KeyDown(object sender, KeyEventArgs e)
        {
            string _mPleaceholderKey = "$";
            string _mCellValue = gridView1.GetFocusedDisplayText();

            if (e.KeyCode == Keys.P)
            {
                if (e.Modifiers == Keys.Control)
                {
                    int[] _mGetSelectedRows = gridView1.GetSelectedRows(); 
                    if (_mGetSelectedRows.GetLength(0) > 0)
                    {
                        gridView1.SetRowCellValue(gridView1.GetRowHandle(_mGetSelectedRows[0]),
                            "Comment", _mVars[_mGetSelectedRows[0]].Value?.ToString() + _mPleaceholderKey);
                        e.Handled = true;

                        // If an editor is open, the caret moves to the end of its text.
                        if (gridView1.ActiveEditor is TextEdit edit)
                        {
                            edit.SelectionStart = edit.Text.Length;
                        }
                    }
                }
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container, which owns bindingSource1 and imageList1, and then the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid first binds to a BindingSource typed to SchedVariable, which
        /// the constructor replaces with the project list, and the columns take their field names
        /// from the fields above. All built-in navigator buttons are hidden in favour of seven
        /// custom ones loaded from resources. Key events are wired on both the grid and the form,
        /// which previews keys.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XK));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labItems = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnKey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumnComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.navigator = new DevExpress.XtraEditors.DataNavigator();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labItems.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labItems);
            this.panelControl1.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // labItems
            // 
            resources.ApplyResources(this.labItems, "labItems");
            this.labItems.Name = "labItems";
            this.labItems.Properties.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labItems.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labItems.Properties.Appearance.Options.UseBackColor = true;
            this.labItems.Properties.Appearance.Options.UseForeColor = true;
            this.labItems.Properties.ReadOnly = true;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bindingSource1;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.repositoryItemButtonEdit2});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(XGSLab.Classes.SchedVariable);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.Empty.BackColor = System.Drawing.SystemColors.Control;
            this.gridView1.Appearance.Row.BackColor = System.Drawing.SystemColors.Window;
            this.gridView1.Appearance.Row.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gridView1.Appearance.Row.Options.UseBackColor = true;
            this.gridView1.Appearance.Row.Options.UseForeColor = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnKey,
            this.gridColumnValue,
            this.gridColumnComment});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gdvParameters_RowCellStyle);
            this.gridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gdvParameters_ShowingEditor);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gdvParameters_CellValueChanged);
            this.gridView1.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gdvParameters_CellValueChanging);
            this.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gdvParameters_KeyDown);
            this.gridView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gdvParameters_KeyUp);
            // 
            // gridColumnKey
            // 
            this.gridColumnKey.FieldName = _mParamsFieldName;
            this.gridColumnKey.Name = "gridColumnKey";
            resources.ApplyResources(this.gridColumnKey, "gridColumnKey");
            // 
            // gridColumnValue
            // 
            this.gridColumnValue.ColumnEdit = this.repositoryItemButtonEdit1;
            this.gridColumnValue.FieldName = _mValuesFieldName;
            this.gridColumnValue.Name = "gridColumnValue";
            resources.ApplyResources(this.gridColumnValue, "gridColumnValue");
            // 
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject1.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))), resources.GetString("repositoryItemButtonEdit1.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("repositoryItemButtonEdit1.Buttons6"), resources.GetObject("repositoryItemButtonEdit1.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemButtonEdit1.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("repositoryItemButtonEdit1.Buttons9"))))});
            this.repositoryItemButtonEdit1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.RepositoryItemButtonEditMain_Click);
            // 
            // gridColumnComment
            // 
            this.gridColumnComment.FieldName = "Comment";
            this.gridColumnComment.Name = "gridColumnComment";
            resources.ApplyResources(this.gridColumnComment, "gridColumnComment");
            // 
            // repositoryItemButtonEdit2
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit2, "repositoryItemButtonEdit2");
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit2.Buttons"))), resources.GetString("repositoryItemButtonEdit2.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEdit2.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEdit2.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEdit2.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEdit2.Buttons5"))), editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("repositoryItemButtonEdit2.Buttons6"), resources.GetObject("repositoryItemButtonEdit2.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemButtonEdit2.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("repositoryItemButtonEdit2.Buttons9"))))});
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            // 
            // navigator
            // 
            this.navigator.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.navigator.Buttons.Append.ImageIndex = 4;
            this.navigator.Buttons.Append.Visible = false;
            this.navigator.Buttons.CancelEdit.ImageIndex = 8;
            this.navigator.Buttons.CancelEdit.Visible = false;
            this.navigator.Buttons.EndEdit.ImageIndex = 11;
            this.navigator.Buttons.EndEdit.Visible = false;
            this.navigator.Buttons.First.ImageIndex = 0;
            this.navigator.Buttons.First.Visible = false;
            this.navigator.Buttons.ImageList = this.imageList1;
            this.navigator.Buttons.Last.ImageIndex = 3;
            this.navigator.Buttons.Last.Visible = false;
            this.navigator.Buttons.Next.ImageIndex = 1;
            this.navigator.Buttons.Next.Visible = false;
            this.navigator.Buttons.NextPage.Visible = false;
            this.navigator.Buttons.Prev.ImageIndex = 2;
            this.navigator.Buttons.Prev.Visible = false;
            this.navigator.Buttons.PrevPage.Visible = false;
            this.navigator.Buttons.Remove.ImageIndex = 5;
            this.navigator.Buttons.Remove.Visible = false;
            this.navigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.navigator.CustomButtons.AddRange(new DevExpress.XtraEditors.NavigatorCustomButton[] {
            new DevExpress.XtraEditors.NavigatorCustomButton(((int)(resources.GetObject("navigator.Buttons.CustomButtons"))), ((int)(resources.GetObject("navigator.Buttons.CustomButtons1"))), ((bool)(resources.GetObject("navigator.Buttons.CustomButtons2"))), ((bool)(resources.GetObject("navigator.Buttons.CustomButtons3"))), resources.GetString("navigator.Buttons.CustomButtons4"), resources.GetString("navigator.Buttons.CustomButtons5")),
            new DevExpress.XtraEditors.NavigatorCustomButton(((int)(resources.GetObject("navigator.Buttons.CustomButtons6"))), ((int)(resources.GetObject("navigator.Buttons.CustomButtons7"))), ((bool)(resources.GetObject("navigator.Buttons.CustomButtons8"))), ((bool)(resources.GetObject("navigator.Buttons.CustomButtons9"))), resources.GetString("navigator.Buttons.CustomButtons10"), resources.GetString("navigator.Buttons.CustomButtons11")),
            new DevExpress.XtraEditors.NavigatorCustomButton(((int)(resources.GetObject("navigator.Buttons.CustomButtons12"))), ((int)(resources.GetObject("navigator.Buttons.CustomButtons13"))), ((bool)(resources.GetObject("navigator.Buttons.CustomButtons14"))), ((bool)(resources.GetObject("navigator.Buttons.CustomButtons15"))), resources.GetString("navigator.Buttons.CustomButtons16"), resources.GetString("navigator.Buttons.CustomButtons17")),
            new DevExpress.XtraEditors.NavigatorCustomButton(((int)(resources.GetObject("navigator.Buttons.CustomButtons18"))), ((int)(resources.GetObject("navigator.Buttons.CustomButtons19"))), ((bool)(resources.GetObject("navigator.Buttons.CustomButtons20"))), ((bool)(resources.GetObject("navigator.Buttons.CustomButtons21"))), resources.GetString("navigator.Buttons.CustomButtons22"), resources.GetString("navigator.Buttons.CustomButtons23")),
            new DevExpress.XtraEditors.NavigatorCustomButton(((int)(resources.GetObject("navigator.Buttons.CustomButtons24"))), ((int)(resources.GetObject("navigator.Buttons.CustomButtons25"))), ((bool)(resources.GetObject("navigator.Buttons.CustomButtons26"))), ((bool)(resources.GetObject("navigator.Buttons.CustomButtons27"))), resources.GetString("navigator.Buttons.CustomButtons28"), resources.GetString("navigator.Buttons.CustomButtons29")),
            new DevExpress.XtraEditors.NavigatorCustomButton(((int)(resources.GetObject("navigator.Buttons.CustomButtons30"))), ((int)(resources.GetObject("navigator.Buttons.CustomButtons31"))), ((bool)(resources.GetObject("navigator.Buttons.CustomButtons32"))), ((bool)(resources.GetObject("navigator.Buttons.CustomButtons33"))), resources.GetString("navigator.Buttons.CustomButtons34"), resources.GetString("navigator.Buttons.CustomButtons35")),
            new DevExpress.XtraEditors.NavigatorCustomButton(((int)(resources.GetObject("navigator.Buttons.CustomButtons36"))), ((int)(resources.GetObject("navigator.Buttons.CustomButtons37"))), ((bool)(resources.GetObject("navigator.Buttons.CustomButtons38"))), ((bool)(resources.GetObject("navigator.Buttons.CustomButtons39"))), resources.GetString("navigator.Buttons.CustomButtons40"), resources.GetString("navigator.Buttons.CustomButtons41"))});
            resources.ApplyResources(this.navigator, "navigator");
            this.navigator.Name = "navigator";
            this.navigator.ShowToolTips = true;
            this.navigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.navigator_ButtonClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Image00");
            this.imageList1.Images.SetKeyName(1, "Image01");
            this.imageList1.Images.SetKeyName(2, "Image02");
            this.imageList1.Images.SetKeyName(3, "Image03");
            this.imageList1.Images.SetKeyName(4, "Image04");
            this.imageList1.Images.SetKeyName(5, "Image05");
            this.imageList1.Images.SetKeyName(6, "Image06");
            this.imageList1.Images.SetKeyName(7, "Image07");
            this.imageList1.Images.SetKeyName(8, "Image08");
            this.imageList1.Images.SetKeyName(9, "Image09");
            this.imageList1.Images.SetKeyName(10, "Image10");
            this.imageList1.Images.SetKeyName(11, "Image11");
            this.imageList1.Images.SetKeyName(12, "Image12");
            this.imageList1.Images.SetKeyName(13, "Image13");
            this.imageList1.Images.SetKeyName(14, "Image14");
            this.imageList1.Images.SetKeyName(15, "Image15");
            this.imageList1.Images.SetKeyName(16, "Image16");
            // 
            // XK
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navigator);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.IconOptions.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "XK";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmParams_FormClosing);
            this.Load += new System.EventHandler(this.FrmParams_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gdvParameters_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gdvParameters_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labItems.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
