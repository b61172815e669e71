/*
 * Shows one grid row per electrode and lets the user choose how each electrode is driven: by a
 * current phasor (ForcedValue 0), by a voltage phasor (1) or left floating (2). Load calls
 * RefreshData, which reruns the electrode analysis and binds its Electrodes list. Rows can be
 * edited only in the Cylindrical module. The grid events keep current and voltage from both being
 * set on one row by zeroing the unused pair, and they cancel editors on locked cells. Saving goes
 * through ApplyChanges, which writes each electrode's magnitude and angle into its conductors as
 * real and imaginary parts. The bApplied flag links the change events to LeaveForm, which asks on
 * exit whether unapplied edits should be kept.
 */
using A;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using XGSLab.Classes;
using XGSLabData.db;
using XGSLabGlobals;
using PRIROBEXLibrary;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Data.Entity;
using DevExpress.XtraEditors.DXErrorProvider;
using XGSLabGlobals.Enums;
using DevExpress.XtraEditors.Controls;
using System.Data.Entity.Core.Objects.DataClasses;

namespace XGSLab.Forms
{
    public partial class ElectrodesForm : BaseGridForm
    {
        /// <summary>
        /// Set to false by any cell edit made while a project context exists, and set back to true
        /// when ApplyChanges succeeds or when the user declines to save in LeaveForm. It starts as
        /// true, so leaving an untouched form asks nothing.
        /// </summary>
        private bool bApplied = true;

        public ElectrodesForm(IApplication aoApp) : base(aoApp)
        {
            InitializeComponent();

            // Rows mirror the analysed electrodes, so deleting them is not offered. Translation
            // runs after InitializeComponent because the controls must exist by then.
            this.nvToolBar.Buttons.Remove.Visible = false;
            NamespaceX.Language.TranslateForm(this);
            NamespaceX.Language.TranslateNavigator(nvToolBar, Const.ElectrodesFormKey);
        }

        #region EVENTOS iniciacion y destroy
        private void ElectrodesForm_Load(object sender, EventArgs e)
        {
            lblTitle.Visible = false;
            RefreshData(null);
            // Only the Cylindrical module allows editing. Every other module makes the grid
            // read-only, hides the name column and hides the EndEdit button.
            if (NamespaceX.Module == XGSLabModule.Cylindrical)
            {
                gvData.OptionsBehavior.ReadOnly = false;
            }
            else
            {
                gvData.OptionsBehavior.ReadOnly = true;
                gvData.Columns.ColumnByFieldName(PRIROBEXLibrary.Const.NAME_COLUMN).Visible = false; 
                this.nvToolBar.Buttons.EndEdit.Visible = false;
            }
            // Append is hidden in every module, since rows come from the analysis and not from
            // user input.
            this.nvToolBar.Buttons.Append.Visible = false;
            // Runs after the data is bound and replaces the designer's captions and tooltips with
            // translated texts.
            this.RefreshColumn();
        }

        /// <summary>
        /// The navigator arguments are ignored; any refresh click reloads everything.
        /// </summary>
        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            RefreshData();
        }

        public void RefreshData()
        {
            try
            {
                // The analysis object is created lazily and Analyze is run again on every refresh,
                // so the rows follow the current conductors.
                if (NamespaceX.ElectrodesEx == null)
                    NamespaceX.ElectrodesEx = new ElectrodesAnalysisClass(NamespaceX);
                NamespaceX.ElectrodesEx.Analyze();

                // Analyze has already run at this point; without a project context only the
                // binding is skipped, and the grid keeps its previous source.
                if (NamespaceX.Project == null || NamespaceX.Project.ctx == null) return;
                
                dsData.DataSource = NamespaceX.ElectrodesEx.Electrodes;
                // Only the map entries with values 0, 1 and 2 are offered. The lookup stores
                // MyEnum2Int in ForcedValue, so these are exactly the cases the style, edit and
                // validation handlers branch on.
                this.bsGSAForcedValue.DataSource = this.NamespaceX.Properties.Lang.GSAForcedElectMap.Where(i => i.MyEnum2Int == 0 || i.MyEnum2Int == 1 || i.MyEnum2Int == 2).ToList();

                gvData.RefreshData();
                // The new-item row is hidden on every refresh, which overrides the designer's
                // Bottom setting.
                this.gvData.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            }
            catch (Exception ex)
            {
                TraceError(ex);
            }
        }

        /// <summary>
        /// ApplyChanges catches its own exceptions, so the information message is shown after it
        /// returns whatever the outcome.
        /// </summary>
        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            this.ApplyChanges();
            NamespaceX.Messages.ShowInformation(NamespaceX.Language.GetEnglishItem(Const.GENERIC_GRID_APPLIED_CHANGES), true);
        }
        #endregion

        #region METODO Aplicar Cambios
        /// <summary>
        /// The order matters. Pending edits are saved first; non-Cylindrical modules then stop,
        /// since their grid is read-only. After the default-register and project checks, the
        /// binding edit is ended, the values are pushed into the conductors, and only then is the
        /// form marked as applied.
        /// </summary>
        private void ApplyChanges()
        {
            try
            {
                //En el editor de gsa se forza el cierre de los editores
                if (NamespaceX != null && NamespaceX.Project != null && NamespaceX.Project.ctx != null)
                {
                    SaveChanges();
                }
                //Nota: En el editor de RGT el formulario Electrises es solo consulta de datos entonces se omite
                //          modificaciones los cambios en esos valores, para no sobreescribir los datos.
                if (NamespaceX.Module != XGSLabModule.Cylindrical)
                    return;
                //Se comprueba si existe un registro Por defecto, esta comprobación se hace en todos los formularios
                //para ver si se puede guardar como proyecto.
                if (!Tools.IsEmpty(NamespaceX.Language.GetEnglishItem(Const.ANALYSES_GROUNDING_TABLE,
                    Const.DEFAULT_REGISTER_KEY), ""))
                    return;
                // The project save and warning run only when storage is a project and the language
                // check passes. CalcSaved is then cleared so earlier results are not treated as
                // current.
                if (NamespaceX.Storage.isProject())
                {
                    //Se pregunta en que lengua se guarda el registro Por defecto, solo se guarda en la lengua
                    //proyecto y en ingles.
                    if (Tools.IsEmpty(NamespaceX.Language.GetEnglishItem("LOCALIZE", "PROJECT") + ": " +
                                      NamespaceX.Language.GetEnglishItem("LOCALIZE", "ENGLISH_PROJECT"), ""))
                    {
                        NamespaceX.Status.SetChanged(XGSLabStatusEnum.DEFAULT);
                        // Saved as the main window saves (MainWindow.SaveAndRun): the pending rows, then the project file.
                        VQN.NN(NamespaceX); NamespaceX.Project.SaveProject(true);
                        NamespaceX.Messages.ShowWarning(NamespaceX.Language.GetEnglishItem("MANDATORY_ITEMS",
                            "PROJECT_SAVED_IN_ENGLISH"));

                        NamespaceX.Calc.CalcSaved = false;
                    }
                }
                // Ending the edit commits the value still in the active cell to its Electrodes
                // object before ApplyChangesElectrodesGSA reads it.
                this.dsData.EndEdit();
                gcData.Focus();

                ApplyChangesElectrodesGSA();
                // This is reached only when no exception was thrown above, so a failed apply
                // leaves bApplied false and LeaveForm will ask again.
                bApplied = true;
            }
            catch (Exception ex)
            {
                Tools.ShowErrorMessage(NamespaceX.Language.GetEnglishItem("GENERIC_STRINGS","PROBLEM_ACCEPTING_CHANGES") + ": " + ex.Message);
            }
        }
        /// <summary>
        /// Conductors are sorted by electrode number, and every one is cleared first. Current goes
        /// only to the first conductor of each electrode, while voltage goes to all of them. For
        /// example, conductors with E = 3, 3, 5 and electrode 3 at J = 10, PhiJ = 90 give the first
        /// E = 3 conductor Re = 10·cos(90°) ≈ 0 and Im = 10, the second keeps zero current, and the
        /// E = 5 conductor takes electrode 5's values.
        /// </summary>
        public void ApplyChangesElectrodesGSA()
        {
            try
            {
                Electrodes electrode = null;
                // Starting at 0 means a conductor whose E is 0 counts as already seen, so it
                // receives no current.
                int cond_prev = 0;

                foreach (var cond in NamespaceX.GetConductors().OrderBy(i => i.E).ToList())
                {
                    ZeroJe(cond);
                    ZeroU(cond);

                    // SingleOrDefault throws if two electrodes share a number. Either that or a
                    // missing electrode ends the loop in the catch, skipping SaveChanges and the
                    // status change while conductors handled so far stay modified in memory.
                    electrode = NamespaceX.ElectrodesEx.Electrodes.SingleOrDefault(i => i.NumElectrode == cond.E);
                    if (electrode == null) throw new Exception(NamespaceX.Language.GetEnglishItem("Electrodes form:ApplyChangesElectrodesGSA:No se encuentra el electrodo del conductor: "));
                    if (cond_prev != cond.E)
                    {
                        // The angles pass through DegreeToRadian before Cos and Sin, so PhiJ and
                        // PhiU are held in degrees on the electrode rows.
                        cond.el_Jes_Re = electrode.J * Math.Cos(xlab.AppNamespace.Geometry.Functions.DegreeToRadian(electrode.PhiJ));
                        cond.el_Jes_Im = electrode.J * Math.Sin(xlab.AppNamespace.Geometry.Functions.DegreeToRadian(electrode.PhiJ));
                    }
                    cond.el_V_Re_source = electrode.U * Math.Cos(xlab.AppNamespace.Geometry.Functions.DegreeToRadian(electrode.PhiU));
                    cond.el_V_Im_source = electrode.U * Math.Sin(xlab.AppNamespace.Geometry.Functions.DegreeToRadian(electrode.PhiU));

                    cond_prev = cond.E;
                }
                // Runs once after every conductor has been rewritten, and the configuration is
                // then flagged as changed.
                SaveChanges();

                NamespaceX.Status.SetChanged(XGSLabStatusEnum.CONFIGURATION_CHANGED);
            }
            catch (Exception ex)
            {
                Tools.ShowErrorMessage(NamespaceX.Language.GetEnglishItem("Electrodes form:ApplyChangesElectrodesGSA:Error applying chages: ") + ex.Message);
            }
        }
        /// <summary>
        /// Clears both the start and end current components and the two site strings, so a
        /// conductor that is not the first of its electrode keeps no earlier current.
        /// </summary>
        private void ZeroJe(Conductors conductor)
        {
            conductor.el_Jes_Re = 0;
            conductor.el_Jes_Im = 0;
            conductor.el_Jee_Re = 0;
            conductor.el_Jee_Im = 0;
            conductor.SiteS = "";
            conductor.SiteE = "";
        }
        private void ZeroU(Conductors conductor)
        {
            conductor.el_V_Re_source = 0;
            conductor.el_V_Im_source = 0;    
        }
        #endregion

        #region EVENTOS que implementan funcionalidad

        /***********************************************
        *      Formatea visualmente el Grid            *
        ***********************************************/
        private void gvData_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Besides colouring, this handler writes to the row: it zeroes the pair that does not
            // match ForcedValue whenever a cell is painted, not only when a value is edited. The
            // yellow cells are the editable ones and the white cells are locked. Outside the
            // Cylindrical module every cell is white.
            try
            {
                //Solo tine que estar editable cuando es formulario esta en modo edicion.
                if (NamespaceX.Module != XGSLabModule.Cylindrical)
                {
                    e.Appearance.BackColor = Color.White;
                    e.Appearance.BackColor2 = Color.White;
                    return;
                }

                e.Appearance.Options.UseForeColor = true;
                e.Appearance.ForeColor = Color.Black;

                Electrodes r = (Electrodes)((GridView)sender).GetRow(e.RowHandle);

                // ForcedValue values other than 0, 1 and 2 match no branch, so their values and
                // colours are left as they are.
                if (r.ForcedValue == 0)
                {
                    r.U = 0;
                    r.PhiU = 0;
                    if (e.Column.FieldName == PRIROBEXLibrary.Const.CURRENT_COLUMN) 
                        e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                    if (e.Column.FieldName == PRIROBEXLibrary.Const.PHI_J_COLUMN)
                        e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                    if (e.Column.FieldName == USER.Enums.XGSLabGridElectrodesColumns.VOLTAGE)
                        e.Appearance.BackColor = Color.White;
                    if (e.Column.FieldName == USER.Enums.XGSLabGridElectrodesColumns.PHI_VOLTAGE)
                        e.Appearance.BackColor = Color.White;
                }
                else if (r.ForcedValue == 1)
                {
                    r.J = 0;
                    r.PhiJ = 0;
                    if (e.Column.FieldName == PRIROBEXLibrary.Const.CURRENT_COLUMN)
                        e.Appearance.BackColor = System.Drawing.Color.White;
                    if (e.Column.FieldName == PRIROBEXLibrary.Const.PHI_J_COLUMN)
                        e.Appearance.BackColor = System.Drawing.Color.White;
                    if (e.Column.FieldName == USER.Enums.XGSLabGridElectrodesColumns.VOLTAGE)
                        e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                    if (e.Column.FieldName == USER.Enums.XGSLabGridElectrodesColumns.PHI_VOLTAGE)
                        e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                }
                else if (r.ForcedValue == 2)
                {
                    r.J = 0;
                    r.PhiJ = 0;
                    r.U = 0;
                    r.PhiU = 0;
                    if (e.Column.FieldName == PRIROBEXLibrary.Const.CURRENT_COLUMN)
                        e.Appearance.BackColor = System.Drawing.Color.White;
                    if (e.Column.FieldName == PRIROBEXLibrary.Const.PHI_J_COLUMN)
                        e.Appearance.BackColor = System.Drawing.Color.White;
                    if (e.Column.FieldName == USER.Enums.XGSLabGridElectrodesColumns.VOLTAGE)
                        e.Appearance.BackColor = System.Drawing.Color.White;
                    if (e.Column.FieldName == USER.Enums.XGSLabGridElectrodesColumns.PHI_VOLTAGE)
                        e.Appearance.BackColor = System.Drawing.Color.White;
                }
            }
            catch (Exception ex)
            {
                Tools.ShowErrorMessage("Electrodes form:gvData_RowCellStyle:Error when formatting a cell: " + ex.Message);
            }
        }

        /***********************************************
        *            Refresca las columnas             *
        ***********************************************/
        private void RefreshColumn()
        {
            // Columns are found by field name. A missing column makes ColumnByFieldName return
            // null, and the resulting exception is shown by the catch. The name column still
            // exists when it is hidden, so its lookup works in every module.
            try
            {
                //Nº ELECTRODO
                GridColumn colNUM_ELECTRODE = gvData.Columns.ColumnByFieldName(USER.Enums.XGSLabElectrodesColumns.NUM_ELECTRODE);
                colNUM_ELECTRODE.Caption = NamespaceX.Language.GetEnglishItem("BASIC", "ELECTRODE_Nº");
                colNUM_ELECTRODE.ToolTip = NamespaceX.Language.GetEnglishItem("HINTS", "ELECTRODE_MANENGEDIT");

                //NOMBRE
                gvData.Columns.ColumnByFieldName(PRIROBEXLibrary.Const.NAME_COLUMN).Caption = NamespaceX.Language.GetEnglishItem("BASIC", "NAME");

                //FORZADO CON
                GridColumn colFORCED_VALUE = gvData.Columns.ColumnByFieldName(USER.Enums.XGSLabElectrodesColumns.FORCED_VALUE);
                colFORCED_VALUE.Caption = NamespaceX.Language.GetEnglishItem("AUTO_ELECTRODES", "FORCE_ELECT_ACTION");
                colFORCED_VALUE.ToolTip = this.NamespaceX.Language.GetEnglishItem("HINTS", "ELECTRODE_FORCED_VALUE_HINT");

                //I
                gvData.Columns.ColumnByFieldName(PRIROBEXLibrary.Const.CURRENT_COLUMN).ToolTip = NamespaceX.Language.GetEnglishItem("HINTS", "ELECTRODE_AUTOEDIT");
                //φI
                gvData.Columns.ColumnByFieldName(PRIROBEXLibrary.Const.PHI_J_COLUMN).ToolTip = NamespaceX.Language.GetEnglishItem("HINTS", "ELECTRODE_AUTOEDIT");
                //V
                gvData.Columns.ColumnByFieldName(USER.Enums.XGSLabGridElectrodesColumns.VOLTAGE).ToolTip = NamespaceX.Language.GetEnglishItem("HINTS", "ELECTRODE_INPUTEDIT");
                //φV
                gvData.Columns.ColumnByFieldName(USER.Enums.XGSLabGridElectrodesColumns.PHI_VOLTAGE).ToolTip = NamespaceX.Language.GetEnglishItem("HINTS", "ELECTRODE_INPUTEDIT");
            }
            catch (Exception ex)
            {
                Tools.ShowErrorMessage("Electrodes form:RefresColumn:Error when refreshing a column: " + ex.Message);
            }
        }

        /***********************************************
        *      Activa la variable de mostrar mensaje     *
        ***********************************************/
        private void gvData_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // This fires while a value is being typed, before it is committed. Marking the
                // form here means that leaving in the middle of an edit still triggers the save
                // question.
                if (NamespaceX?.Project?.ctx == null) return;

                bApplied = false;
            }
            catch (Exception ex)
            {
                Tools.ShowErrorMessage("Electrodes form:gvData_CellValueChanging:" + ex.Message);
            }
        }


        /***********************************************
        *         Realiza las operaciones que           *
        *          dependen del contenido              *
        ***********************************************/
        private void gvData_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // A ForcedValue change clears the pair that no longer applies. When a current or
                // voltage field is edited while the other pair is non-zero, the pair just entered
                // is reset to zero and the existing pair is kept.
                Electrodes r = (Electrodes)((GridView)sender).GetRow(e.RowHandle);

                //Si no existe proyecto no continua con el código
                if (NamespaceX?.Project?.ctx == null) return;
                
                if (e.Column.FieldName == USER.Enums.XGSLabElectrodesColumns.FORCED_VALUE)
                {
                    //Activa la celdas de la fila seccionada del grid en función de le valor del campo ForcedValue
                     EnableJorVorFloating(sender, e);
                }
                else if (e.Column.FieldName == USER.Enums.XGSLabElectrodesColumns.PHI_J ||
                         e.Column.FieldName == PRIROBEXLibrary.Const.CURRENT_COLUMN)
                {
                    if (r.U != 0 || r.PhiU != 0)
                    {
                        Tools.ShowWarnMessage(NamespaceX.Language.GetEnglishItem("In the registry I cannot have entered the values J and V at the same time. J values take priority"));
                        r.J = 0;
                        r.PhiJ = 0;
                    }
                }
                else if (e.Column.FieldName == USER.Enums.XGSLabElectrodesColumns.PHI_V ||
                         e.Column.FieldName == USER.Enums.XGSLabElectrodesColumns.VOLTAGE)
                
                {
                    if (r.J != 0 || r.PhiJ != 0)
                    {
                        Tools.ShowWarnMessage(NamespaceX.Language.GetEnglishItem("In the registry I cannot have entered the values J and V at the same time. J values take priority"));
                        r.U = 0;
                        r.PhiU = 0;
                    }
                }
            }//try
            catch (Exception ex)
            {
                Tools.ShowErrorMessage("Electrodes form:gvData_RowCellStyle:" + ex.Message);
            }
        }

        //Activación de J o V en función de ForcedValue
        private void EnableJorVorFloating(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                Electrodes r = (Electrodes)((GridView)sender).GetRow(e.RowHandle);

                // Any value other than 0 or 1 is treated as floating here, so all four values are
                // cleared. This differs from gvData_RowCellStyle, which leaves unlisted values
                // untouched.
                if (r.ForcedValue == 0)
                {
                    r.U = 0;
                    r.PhiU = 0;
                }
                else if (r.ForcedValue == 1)
                {
                    r.J = 0;
                    r.PhiJ = 0;
                }
                else
                {
                    r.J = 0;
                    r.PhiJ = 0;
                    r.U = 0;
                    r.PhiU = 0;
                }
            }
            catch (Exception ex)
            {
                Tools.ShowErrorMessage("Electrodes form:EnableJorVorFloating" + ex.Message);
            }
        }
        #endregion

        #region EVENTOS de finalización
        private void ElectrodesForm_Leave(object sender, EventArgs e)
        {
            try
            {
                //Porque cuando Cierro el formulario al no estar el proyecto no me deja acceder a NamespaceX?.Project?.ctx
                if (NamespaceX == null) return;

                // LeaveForm is public, so other code can run the same save question outside the
                // Leave event.
                LeaveForm();
            }
            catch (Exception ex)
            {
                Tools.ShowErrorMessage("Electrodes form:EnableJorVorFloating" + ex.Message);
            }
        }

        /// <summary>
        /// Comprueba que no ha habido cambios y pregunta si se quiere guardar los cambios aplicados.
        /// </summary>
        public void LeaveForm()
        {
            try
            {
                // The question is asked only when edits are pending and the project is not
                // closing.
                string askSave = NamespaceX.Language.GetEnglishItem("MANDATORY_ITEMS", "SAVE_APPLIED_CHANGES");
                //ANULO declaro la variable de bApplied si esta a false, tiene que mostrar el
                //mensaje true siempre y cuando no este cerrandose el proyecto.
                if ((bApplied == false) && !NamespaceX.isClosing)
                {
                    //"AVISO"
                    bool answer = NamespaceX.Messages.ShowQuestion(askSave);

                    if (!answer)
                    {
                        // On "no", the flag is reset first so that the refresh below is not
                        // treated as a pending change. Each conductor is then passed to
                        // DbTools.UpdateWithChildren against the project context, and RefreshData
                        // reruns the analysis and rebinds the grid.
                        bApplied = true;
                        //Hacemos esto porque tienen que estar conectadas a la entidad, obligatoriamente.
                        Cursor.Current = Cursors.WaitCursor;
                        var Conductors = NamespaceX.GetConductors();
                        foreach (var conductor in Conductors)
                        {
                            DbTools.UpdateWithChildren(NamespaceX.Project.ctx, conductor);
                        }

                        RefreshData();
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        // On "yes", ApplyChanges decides the final state of bApplied. If it fails,
                        // the flag stays false.
                        ApplyChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                Tools.ShowErrorMessage("Electrodes form:LeaveForm:Error saving data" + ex.Message);
            }
        }
        #endregion

        #region VALIDACIONES
        /// <summary>
        /// Modifica el estado de las celdas en función de el tipo de electrodo ( forzado con J, V o flotante)
        /// </summary>
        ///
        private void gvData_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            try
            {
                Electrodes r = (Electrodes)((GridView)sender).GetRow(e.RowHandle);

                // When both current and voltage are non-zero at row validation, current wins and
                // the voltage pair is cleared.
                if (r.J != 0)
                {
                    if (r.U != 0)
                    {
                        r.U = 0;
                        r.PhiU = 0;
                    }
                }
                //Cuando el electrodo es flotante voltaje (V) no puede ser cero, me tiene que dejar valores tipo 0.0000001
                //Lo obligo a que ponga un valor mayor que 0
                if (r.ForcedValue == 1)
                {
                    // For example, a voltage-forced row left at U = 0 is stored as U = 1e-10; PhiU
                    // is not changed.
                    if (r.U == 0)
                    r.U = 1e-10;
                }
            }
            catch (Exception ex)
            {
                Tools.ShowErrorMessage( "Electrodes form:gvData_ValidateRow: " + ex.Message);
            }
        }

        private void gvData_ShowingEditor(object sender, CancelEventArgs e)
        {
            try
            {
                //cuando voy a editar el campo trato de ver que columna tengo seleccionada
                GridColumn col = gvData.FocusedColumn;
                // The row comes from FocusedRowHandle, not from the sender. ForcedValue 0 locks
                // both voltage fields, 1 locks both current fields and 2 locks all four. Any other
                // value locks nothing here; the number and name columns are locked separately by
                // AllowEdit in the designer.
                if (NamespaceX.ElectrodesEx.Electrodes.Count > 0)
                {
                    var c = (Electrodes)gvData.GetRow(gvData.FocusedRowHandle);
                    if (c != null)
                    {
                        //si el tipo de electrodo es J no quiero que toquen U ni φU
                        int forcedValue = c.ForcedValue;
                        if (forcedValue == 0)
                        {
                            if (col.FieldName == USER.Enums.XGSLabElectrodesColumns.VOLTAGE ||
                                col.FieldName == USER.Enums.XGSLabElectrodesColumns.PHI_VOLTAGE)
                            {
                                e.Cancel = true;
                            }
                        }

                        //si el tipo de electrodo es flotante, no puede tocar ninguna de las 4 columnas
                        if (forcedValue == 2)
                        {
                            if (col.FieldName == PRIROBEXLibrary.Const.CURRENT_COLUMN ||
                                col.FieldName == PRIROBEXLibrary.Const.PHI_J_COLUMN ||
                                col.FieldName == USER.Enums.XGSLabElectrodesColumns.VOLTAGE ||
                                col.FieldName == USER.Enums.XGSLabElectrodesColumns.PHI_VOLTAGE)
                            {
                                e.Cancel = true;
                            }
                        }

                        //si el tipo de electrodo es V no quiero que toquen J ni φJ
                        if (forcedValue == 1)
                        {
                            if (col.FieldName == PRIROBEXLibrary.Const.CURRENT_COLUMN ||
                                col.FieldName == PRIROBEXLibrary.Const.PHI_J_COLUMN)
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Tools.ShowErrorMessage("Electrodes form:gvData_ShowingEditor: " + ex.Message);
            }
        }

        /// <summary>
        /// Only the message text is replaced; ExceptionMode is not changed, so the grid's own
        /// handling of the rejected value continues. Value columns and angle columns get different
        /// label and unit arguments, and every other column keeps the default text.
        /// </summary>
        private void gvData_InvalidValueException(object sender, InvalidValueExceptionEventArgs e)
        {
            var view = sender as DevExpress.XtraGrid.Views.Base.ColumnView;
            if (view == null) return;

            GridColumn focusedColumn = view.FocusedColumn;
            if (focusedColumn == null) return;

            if (focusedColumn.FieldName == USER.Enums.XGSLabElectrodesColumns.VOLTAGE ||
                focusedColumn.FieldName == PRIROBEXLibrary.Const.CURRENT_COLUMN)
            {
                e.ErrorText = string.Format(NamespaceX.Language.GetEnglishItem("GENERIC_STRINGS", "INPUT_MUST_BE_DOUBLE"),
                    NamespaceX.Language.GetEnglishItem("CAMPS", "CURRENT"), "A");
            }

            if (focusedColumn.FieldName == USER.Enums.XGSLabElectrodesColumns.PHI_V ||
                focusedColumn.FieldName == USER.Enums.XGSLabElectrodesColumns.PHI_J)
            {
                e.ErrorText = string.Format(NamespaceX.Language.GetEnglishItem("GENERIC_STRINGS", "INPUT_MUST_BE_DOUBLE"),
                    NamespaceX.Language.GetEnglishItem("CAMPS", "ELECTRODE_POTENTIAL"), "V");
            }
        }

        #endregion
    }
}
