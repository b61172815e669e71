/*
 * Hosts a DevExpress banded grid for viewing and batch-editing conductors. The rows are either a
 * list handed in by the caller or, when none is given, every conductor already loaded in the
 * project context. Form_Load opens the material and connection data, fills the grid and builds an
 * options menu. Its items select rows, toggle visibility, raise a highlight event, export, edit
 * the selected conductors in frmEditConductors and edit the connection between two conductors in
 * frmEditConnection. Those dialogs report back through events that call RefreshData. Most actions
 * end with RefreshDataSource so the grid matches the data, and handlers that change conductor
 * state first leave debugging mode or set the conductor-edit status.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using PRIROBEXLibrary.Classes;
using PRIROBEXLibrary.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XGS.Interface;
using XGSLab.Classes;
using XGSLab.Controls;
using XGSLab.Forms;
using XGSLab.Properties;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace XGSLab.CondForms
{
    public partial class frmPck_editConductors : GridForm
    {
        /// <summary>
        /// Column whose editor is being typed in; GetDoubleFromEditor returns 0 for every field
        /// while it is null and reads the live editor text when it matches the requested field.
        /// </summary>
        private GridColumn _selColumn;
        private XGSLabModule module;
        private ProjectUnits prjUnits;
        /// <summary>
        /// Conductors the grid shows: the caller's list, or a snapshot (ToList) of the context's
        /// locally loaded conductors taken at construction.
        /// </summary>
        private List<Conductors> lstCondGrid;
        /// <summary>
        /// Material id and name pairs, filled in Form_Load from
        /// ConnectionService.GetMaterialConductors.
        /// </summary>
        private List<KeyValuePair<int, string>> lstMaterialConductors;
        private List<LibConductors> lstLibConductors;
        private List<LibCables> lstLibCables;
        private List<LibLines> lstLibLines;
        private List<LibSC> lstLibSC;

        #region Controles
        private IContainer components;
        private BandedGridView GVwConductors;
        private BandedGridColumn bandedGridColumn1;
        private BandedGridColumn bandedGridColumn2;
        private BandedGridColumn bandedGridColumn3;
        private BandedGridColumn bandedGridColumn4;
        private BandedGridColumn bandedGridColumn5;
        private BandedGridColumn bandedGridColumn6;
        private BandedGridColumn bandedGridColumn7;
        private BandedGridColumn bandedGridColumn8;
        private BandedGridColumn bandedGridColumn9;
        private BandedGridColumn bandedGridColumn10;
        private BandedGridColumn bandedGridColumn11;
        private BandedGridColumn bandedGridColumn12;
        private BandedGridColumn bandedGridColumn13;
        private BandedGridColumn bandedGridColumn14;
        private BandedGridColumn bandedGridColumn15;
        private BandedGridColumn bandedGridColumn16;
        private BandedGridColumn bandedGridColumn17;
        private BandedGridColumn bandedGridColumn18;
        private BandedGridColumn bandedGridColumn19;
        private BandedGridColumn bandedGridColumn20;
        private BandedGridColumn bandedGridColumn21;
        private BandedGridColumn bandedGridColumn22;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private RepositoryItemTextEdit repositoryItemTextEdit4;
        private RepositoryItemTextEdit repositoryItemTextEdit5;
        private RepositoryItemTextEdit repositoryItemTextEdit6;
        private BandedGridColumn bandedGridColumn23;
        private BandedGridColumn bandedGridColumn24;
        private BandedGridColumn bandedGridColumn25;
        private BandedGridColumn bandedGridColumn26;
        private BandedGridColumn bandedGridColumn27;
        private BandedGridColumn bandedGridColumn28;
        private BandedGridColumn bandedGridColumn29;
        private BandedGridColumn bandedGridColumn30;
        private BandedGridColumn bandedGridColumn31;
        private BandedGridColumn bandedGridColumn32;
        private BandedGridColumn bandedGridColumn33;
        private BandedGridColumn bandedGridColumn34;
        private BindingSource bindingSource1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private BandedGridColumn bandedGridColumn35;
        private BandedGridColumn bandedGridColumn36;
        private BandedGridColumn bandedGridColumn37;
        private BandedGridColumn bandedGridColumn38;
        private BandedGridColumn bandedGridColumn39;
        private BandedGridColumn bandedGridColumn40;
        private BandedGridColumn bandedGridColumn41;
        private BandedGridColumn bandedGridColumn42;
        private BandedGridColumn bandedGridColumn43;
        private BandedGridColumn bandedGridColumn44;
        private BandedGridColumn bandedGridColumn45;
        private BandedGridColumn bandedGridColumn46;
        private BandedGridColumn bandedGridColumn47;
        private BandedGridColumn bandedGridColumn48;
        private BandedGridColumn bandedGridColumn49;
        private BandedGridColumn bandedGridColumn50;
        private BindingSource materialSC;
        private BindingSource materialLines;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private BandedGridColumn bandedGridColumn51;
        private GridBand gridBand1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private GridBand gridBand2;
        private GridBand gridBand3;
        private GridBand gridBand4;
        private GridBand gridBand5;
        private GridBand gridBand6;
        private GridBand gridBand7;
        private BindingSource bindingSource2;
        private BandedGridColumn bandedGridColumn52;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private BandedGridColumn bandedGridColumn53;
        private BandedGridColumn bandedGridColumn54;
        private BandedGridColumn bandedGridColumn55;
        private BandedGridColumn bandedGridColumn56;
        private BandedGridColumn bandedGridColumn57;
        private BandedGridColumn bandedGridColumn58;
        private BandedGridColumn bandedGridColumn59;
        private BandedGridColumn bandedGridColumn60;
        private BandedGridColumn bandedGridColumn61;
        private BandedGridColumn bandedGridColumn62;
        private BandedGridColumn bandedGridColumn63;
        private BandedGridColumn bandedGridColumn64;
        private BandedGridColumn bandedGridColumn65;
        private BandedGridColumn bandedGridColumn66;
        private BandedGridColumn bandedGridColumn67;
        private BandedGridColumn bandedGridColumn68;
        private BandedGridColumn bandedGridColumn69;
        private BandedGridColumn bandedGridColumn70;
        private BandedGridColumn bandedGridColumn71;
        private BandedGridColumn bandedGridColumn72;
        private BandedGridColumn bandedGridColumn73;
        private BandedGridColumn bandedGridColumn74;
        private BandedGridColumn bandedGridColumn75;
        private BandedGridColumn bandedGridColumn76;
        private BandedGridColumn bandedGridColumn77;
        private BandedGridColumn bandedGridColumn78;
        private BandedGridColumn bandedGridColumn79;
        private BandedGridColumn bandedGridColumn80;
        private BandedGridColumn bandedGridColumn81;
        private BandedGridColumn bandedGridColumn82;
        private BandedGridColumn bandedGridColumn83;
        private BandedGridColumn bandedGridColumn84;
        private BandedGridColumn bandedGridColumn85;
        private BandedGridColumn bandedGridColumn86;
        private BandedGridColumn bandedGridColumn87;
        private BandedGridColumn bandedGridColumn88;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private BandedGridColumn bandedGridColumn89;
        private RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private RepositoryItemButtonEdit repositoryItemButtonEdit3;
        private BindingSource materialCond;
        private RepositoryItemButtonEdit repositoryItemButtonEdit4;
        private RepositoryItemButtonEdit repositoryItemButtonEdit5;
        private RepositoryItemButtonEdit repositoryItemButtonEdit6;
        private RepositoryItemButtonEdit repositoryItemButtonEdit7;
        private RepositoryItemButtonEdit repositoryItemButtonEdit8;
        private RepositoryItemButtonEdit repositoryItemButtonEdit9;
        private RepositoryItemButtonEdit repositoryItemButtonEdit10;
        private RepositoryItemButtonEdit repositoryItemButtonEdit11;
        #endregion

        /// <summary>
        /// Passing no list puts the form in library mode and shows every locally loaded conductor;
        /// passing a list restricts the grid to those rows.
        /// </summary>
        public frmPck_editConductors(SDK_WorkSpace iInterface, List<Conductors> iConductors = null )
            : base(iInterface)
        {
            _ConductorsForAllDescriptions = new List<mllDescriptionCond>();
            lstCurrentLibConductors = new List<KeyValuePair<string, int>>();

            // True exactly when the caller supplied no list, which overwrites the field's default
            // of true.
            _bLibraryMode = iConductors == null;

            if (iConductors == null)
                lstCondGrid = diy.Project.ctx.Conductors.Local.ToList();
            else
                lstCondGrid = iConductors;

            // Controls must exist before the translation calls below walk them, so
            // InitializeComponent has to come first.
            InitializeComponent();

            diy.Language.Translate(this);
            diy.Language.Translate(CondNavigator, msnProjectInfo);

            var prjInfo = DBService.GetProjectInfo(diy);
            module = (XGSLabModule)prjInfo.Module;
            // Enum.Parse throws if the stored default-units text is not a ProjectUnits name, so
            // construction fails on an unrecognised setting.
            prjUnits = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), diy.Settings.m_DefaultUnits);
        }

        /// <summary>
        /// Initialised in the constructor before InitializeComponent, so neither list is ever null
        /// while the form is alive.
        /// </summary>
        private List<mllDescriptionCond> _ConductorsForAllDescriptions;
        private List<KeyValuePair<string, int>> lstCurrentLibConductors;
        private bool _bLibraryMode = true;


        #region Eventos
        /// <summary>
        /// Public notification events; only UpdateViewHighlighted is raised in the code here,
        /// carrying the IDs of the selected conductors.
        /// </summary>
        public event EventHandler EditCondContec;
        public event XGSLabModuleHandler<int> UpdateViewHighlighted;


        /// <summary>
        ///     Carga los datos y configura las opciones del formulario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Load(Object sender, EventArgs e)
        {
            // Order matters: the binding sources and material list are loaded before RefreshData
            // fills the grid, and the menu is built before the navigator buttons and view
            // configuration.
            try
            {
                //Acutalizamos y cargamos los datos.
                ConnectionService.acOpenConnectionDoc(diy, materialCond, materialLines, materialSC);
                // Cached once per load; later edits in the form do not refresh this list.
                lstMaterialConductors = ConnectionService.GetMaterialConductors(diy);
                RefreshData(null);

                #region Anadimos los botones de la barra de opciones
                //Configuración de los botones
                tsOpciones.Text = diy.Language.Translate("");
                tsOpciones.Image = Resources.Clear_16x16;

                // Each menu item is created with its click handler wired in, so adding it to
                // cmsOpciones is all that is needed to make it active.
                ToolStripItem separator;
                ToolStripMenuItem item;

                item = new ToolStripMenuItem(diy.Language.Translate(""), null, new EventHandler(On_SelectAll));
                item.Image = Resources.Select_all_16x16;
                var iToss = cmsOpciones.Items.Add(item);

                item = new ToolStripMenuItem(diy.Language.Translate(""), null, new EventHandler(On_ChangeVisibility));
                item.Image = Resources.Light_bulb_16x16;
                var iTo1 = cmsOpciones.Items.Add(item);

                item = new ToolStripMenuItem(diy.Language.Translate(""), null, new EventHandler(On_UpdateViewHighlighted));
                item.Image = Resources.btnLenteCurs;
                var iTo2 = cmsOpciones.Items.Add(item);

                item = new ToolStripMenuItem(diy.Language.Translate(""), null, new EventHandler(On_SaveDataToExcel));
                item.Image = Resources.table_export;
                var iTo3 = cmsOpciones.Items.Add(item);

                separator = cmsOpciones.Items.Add("-", null, null);
                item = new ToolStripMenuItem(diy.Language.Translate(""), null, new EventHandler(On_EditConductor));
                item.Image = Resources.Edit_16x16;
                var iTo4 = cmsOpciones.Items.Add(item);


                // The two-conductor connection editor is offered only outside the Cables,
                // Celosias, Perimetros and Apoyos modules.
                if ((diy.Module != XGSLabModule.Cables) && (diy.Module != XGSLabModule.Celosias) && (diy.Module != XGSLabModule.Perimetros) && (diy.Module != XGSLabModule.Apoyos))
                {
                    item = new ToolStripMenuItem(diy.Language.Translate(""), null, new EventHandler(On_ConnectionTwoElements));
                    item.Image = Resources.EditConn2;
                    var iTo5 = cmsOpciones.Items.Add(item);
                }

                #endregion

                // Cancel is disabled on the navigator, so edits in the grid cannot be rolled back
                // from there.
                CondNavigator.Buttons.CancelEdit.Enabled = false;
                AddButtonsOptions();
                On_EditConductor();
                On_ConnectionTwoElements();
                On_SaveDataToExcel();
                ConfigureView(GrdView);

            }
            catch (Exception)
            {
            }

        }

        #endregion

        #region Metodos

        /// <summary>
        /// Adds three custom navigator buttons for changing the state of selected conductors,
        /// showing all and hiding all, each identified by a distinct Tag string and an image index
        /// into the navigator's image list.
        /// </summary>
        private void AddButtonsOptions() 
        {
            try
            {
                NavigatorCustomButton buttonSelectedCond = CondNavigator.Buttons.CustomButtons.Add();
                buttonSelectedCond.ImageIndex = 13;
                buttonSelectedCond.Hint = diy.Language.Translate("Cambiar estado de los conductores seleccionados");
                buttonSelectedCond.Tag = "btnSetStatusConds";

                NavigatorCustomButton buttonAllVisible = CondNavigator.Buttons.CustomButtons.Add();
                buttonAllVisible.ImageIndex = 19;
                buttonAllVisible.Hint = diy.Language.Translate("Mostrar todos los conductores");
                buttonAllVisible.Tag = "btnSetAllCondVisible";

                NavigatorCustomButton buttonAllNoVisible = CondNavigator.Buttons.CustomButtons.Add();
                buttonAllNoVisible.ImageIndex = 18;
                buttonAllNoVisible.Hint = diy.Language.Translate("Ocultar todos los conductores");
                buttonAllNoVisible.Tag = "btnSetAllCondNoVisible";

            }
            catch (Exception exc)
            {
                // Failures are only logged to the console, so the form still opens without the
                // extra buttons.
                VLConsola.WriteLine("Error: AddButtonsOptions(): " + exc.Message);
            }
        }

        /// <summary>
        /// Return or Tab in a numeric column commits the cell first so CalculateFieldsTotal sees
        /// the new value in the row, then recomputes the derived total.
        /// </summary>
        private void GridView_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (NumericalFields.Contains(GVwConductors.FocusedColumn.Name))
                {
                    //Forzamos guardar la modificación del valor del campo de la grid
                    CondBinding.EndEdit();

                    //Actualizamos los campos calculados
                    CalculateFieldsTotal();
                }
            }
        }

        /// <summary>
        /// Returns the value of a grid field for the focused row as a double. For the column being
        /// edited it reads the active editor's text, which may not be posted to the row yet; for
        /// any other field it reads the stored cell value. Null cells become an empty string, and
        /// any unparseable text gives 0, so "12.5" yields 12.5 and "" yields 0.
        /// </summary>
        private double GetDoubleFromEditor(string iColName)
        {
            // No column under edit means no reliable source, so every field reads as 0.
            if (_selColumn == null) return 0;

            string sValueText = "";
            if (_selColumn.FieldName == iColName)
            {
                // The column matches but no editor is open, so there is no typed text to read.
                if (GrdView.ActiveEditor == null) return 0;
                sValueText = GrdView.ActiveEditor.Text;
            }
            else
            {
                sValueText = GVwConductors.GetFocusedRowCellValue(iColName)?.ToString() ?? "";
            }

            double dValue = 0.0;
            try
            {
                // Double.Parse uses the current culture, so the decimal separator must match the
                // user's locale or the value falls back to 0.
                dValue = Double.Parse(sValueText);
            }
            catch (Exception)
            {
                dValue = 0;
            }

            return dValue;
        }

        /// <summary>
        /// Gathers six inputs from the focused row, preferring the live editor text for the column
        /// being edited, and writes the result into the Dutotal column of that same row.
        /// </summary>
        private void CalculateFieldsTotal()
        {
            //Obtenemos los valores de los campos.
            double dValD1 = GetDoubleFromEditor(frmEditConductors.CampoD1);
            // Any of these fields that is empty or non-numeric contributes 0 to the calculation.
            double dValD2 = GetDoubleFromEditor(frmEditConductors.CampoD2);
            double dValD = GetDoubleFromEditor(frmEditConductors.CampoD);

            double dValNcond = GetDoubleFromEditor(frmEditConductors.CampoNCond);

            double dValDu = GetDoubleFromEditor(frmEditConductors.CampoDu);
            double dValDu1 = GetDoubleFromEditor(frmEditConductors.CampoDu1);

            //Calculamos
            double dCampoResult = Utils4eyeshot.GetDutotal(dValD1, dValD2, dValD, dValNcond, dValDu, dValDu1);

            //Cargamos los valores.
            GVwConductors.SetFocusedRowCellValue(frmEditConductors.CampoDutotal, dCampoResult);
        }

        #endregion

        #region Eventos de botones

        /// <summary>
        /// Selects every row in the view, so the actions that follow apply to all conductors shown.
        /// </summary>
        private void On_SelectAll(Object sender, EventArgs e)
        {
            //Trabajamos sobre los conductores seleccionados.
            GVwConductors.SelectAll();
        }

        /// <summary>
        /// Raises UpdateViewHighlighted with the IDs of the selected conductors, but only when at
        /// least one row is selected. The debug panel is refreshed afterwards in every case.
        /// </summary>
        private void On_UpdateViewHighlighted(Object sender, EventArgs e)
        {
            List<Conductors> lstMaterialSelected = new List<Conductors>();
            foreach (int iRowHandle in GVwConductors.GetSelectedRows())
            {
                var iRow = GVwConductors.GetRow(iRowHandle) as Conductors;
                lstMaterialSelected.Add(iRow);
            }
            if (lstMaterialSelected.Any())
            {
                UpdateViewHighlighted?.Invoke(this, lstMaterialSelected.Select(item => item.ID).ToList());
            }

            XGS.Interface.Component.DetailPanel.DebugPanel();
            XGS.Interface.Component.DetailPanel.EnableAndSetDebug(0, diy.DebugPrj.DebugData, true);
        }

        /// <summary>
        /// Editamos los conductores seleccionados.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void On_EditConductor(Object sender, System.EventArgs e)
        {
            // Pending grid edits are handled before the selection is read, so the editor dialog
            // works on current values.
            changesWhileEdit();
            try
            {
                var iSel = GVwConductors.GetSelectedRows();
                List<Conductors> lstMaterialSelected = new List<Conductors>(); ;

                // With nothing selected, a translated warning is written and the grid is
                // refreshed; the finally block still runs on this early return.
                if (iSel.Length == 0)
                {
                    VLConsola.AddWarning(diy.Language.Translate("No se puede editar. No se ha seleccionado ningún elemento."));
                    RefreshDataSource();
                    return;
                }

                // The focused row is remembered because the modal dialog can move focus, and it is
                // restored once the dialog closes.
                int focused = GVwConductors.FocusedRowHandle;

                #region Accedemos a los registro y los guardamos en la lista de edición.
                int[] selected = new int[0];
                selected = GVwConductors.GetSelectedRows();

                for (int i = 0; i < selected.Length; i++)
                {
                    var con = (GVwConductors.GetRow(selected[i])) as Conductors;
                    lstMaterialSelected.Add(con);
                }
                #endregion


                // On_Changed runs whenever the editor raises ConductorsEdited, so the grid can
                // reload while the dialog is still open.
                frmEditConductors editCond = new frmEditConductors(diy, lstMaterialSelected, false);
                editCond.ConductorsEdited += On_Changed;
                var result = editCond.ShowDialog();

                //Actualizamos las filas seleccionadas
                GVwConductors.FocusedRowHandle = focused;
                // Only the rows that were selected are redrawn; RefreshDataSource in the finally
                // block then resyncs the whole source.
                for (int i = 0; i < iSel.Length; i++)
                    GVwConductors.RefreshRow(iSel[i]);

                // The detail panel is refreshed only when the project holds at least one
                // conductor.
                if (diy.Project.ctx.Conductors.Local.Count() > 0)
                {
                    XGS.Interface.Component.DetailPanel.RefreshDataElements(); 
                }
            }
            catch (Exception )
            {
            }
            finally
            {
                // Runs on every exit path, including the early return and any caught exception.
                RefreshDataSource();
            }
        }

        /// <summary>
        /// Editamos la conexión entre dos conductores
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void On_ConnectionTwoElements(Object sender, System.EventArgs e)
        {
            // Works only with exactly two selected rows. Zero, one or three or more selections log
            // a message, refresh the grid and stop.
            var iSel = GVwConductors.GetSelectedRows();
            if (iSel.Length != 2)
            {
                VLConsola.WriteLine(diy.Language.Translate("Debe seleccionar solo un elemento para editar.", 2));
                RefreshDataSource();
                return;
            }

            bool bOK = false;
            // The first selected row is passed as the connection element and the second as the
            // conductor, so selection order decides their roles.
            var coneRow = (GVwConductors.GetRow(iSel[0])) as Conductors;
            var cond1Row = (GVwConductors.GetRow(iSel[1])) as Conductors;

            frmEditConnection iCondForm = new frmEditConnection(diy, null, coneRow, cond1Row, ref bOK, null);
            if (iCondForm != null)
            {
                // The dialog is shown only when the constructor leaves bOK false; CondEditedDone
                // then reloads the grid after each edit.
                if (!bOK)
                {
                    iCondForm.UCConnEdited += CondEditedDone;
                    iCondForm.ShowDialog();
                }
            }
        }

        /// <summary>
        ///     Cambiar la visibilidad de los conductores seleccionados
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void On_ChangeVisibility(Object sender, System.EventArgs e)
        {
            // Flips Enabled on every selected conductor and updates connections to match, then
            // saves and refreshes every view that shows them. For example, selecting conductor 4
            // (enabled) and 7 (disabled) disables 4 and enables 7. Connection 4–9 becomes
            // disabled, while connection 7–9 becomes enabled only if conductor 9 is enabled too.
            try
            {
                // Leaving debugging mode must succeed before anything changes; if the restore
                // fails, the handler returns with no edits made.
                if (diy.Status.Value == XGSLabStatusEnum.Debugging)
                {
                    if (!ConnectionService.RestoreFromDebugging(diy)) return;
                }
                else
                {
                    diy.Status.Value = XGSLabStatusEnum.ConductorEditState;
                }

                var prjVRow = DBService.GetProjectVariable(diy);
                // Line data is reset before visibility changes so it can be rebuilt from the new
                // conductor states.
                diy.Lines.Reset();

                var view = GVwConductors;
                var selRows = view.GetSelectedRows();

                //Obtener las conexiones
                List<Connections> SCRows = new List<Connections>();
                // The connections are fetched twice, once for the conductors being hidden and once
                // for those being shown. Each connection whose from_id or to_id matches a toggled
                // conductor has its Enabled flag set to the new state, so connections follow their
                // conductors; a connection touching a hidden conductor stays disabled.
                SCRows = DBService.GetConnections(diy);
                // Second fetch of the connections, scanned for conductors that are being switched
                // back on.
                List<Connections> SCRowsHide = new List<Connections>();
                SCRowsHide = DBService.GetConnections(diy);
                List<int> iListIdHide = new List<int>();
                List<int> iListIdVisible = new List<int>();

                // Despite the names, lstConductorVisible and iListIdVisible hold conductors that
                // were enabled before the toggle and are now being hidden, and the NoVisible/Hide
                // lists hold those being shown.
                List<Conductors> lstConductorVisible = new List<Conductors>();
                List<Conductors> lstConductorNoVisible = new List<Conductors>();
                changesWhileEdit();
                if (selRows.Length > 0)
                {
                    // Marks conductor data as changed for the debug project whenever at least one
                    // row is toggled.
                    diy.DebugPrj.ConductorsChanged = true;
                }
                for (int i = 0; i < selRows.Length; i++)
                {
                    var cond = view.GetRow(selRows[i]) as Conductors;
                    if (cond.Enabled)
                    {
                        lstConductorVisible.Add(cond);
                        iListIdVisible.Add(cond.ID);
                    }
                    else
                    {
                        lstConductorNoVisible.Add(cond);
                        iListIdHide.Add(cond.ID);
                    }
                    // The toggle must happen before the second connection loop, which reads the
                    // conductors' new Enabled values.
                    cond.Enabled = !cond.Enabled;
                }

                //Buscamos las conexiones de los elementos seleccionados para la visibilidad.
                foreach (var iRow in SCRows)
                {
                    // Any connection touching a conductor that has just been hidden is disabled,
                    // whatever the state of its other end.
                    if ((iListIdVisible.Contains(iRow.to_id)) || (iListIdVisible.Contains(iRow.from_id)))
                    {
                        iRow.Enabled = false;
                    }


                }

                foreach (var iRow in SCRowsHide)
                {
                    if ((iListIdHide.Contains(iRow.to_id)) || (iListIdHide.Contains(iRow.from_id)))
                    {
                        // A connection touching a newly shown conductor is enabled only if every
                        // conductor in the context matching its from_id or to_id is now enabled.
                        iRow.Enabled = diy.Project.ctx.Conductors.Local.Where(c => c.ID == iRow.to_id || c.ID == iRow.from_id).All(c => c.Enabled);
                    }


                }
                // Persists the toggled conductors and connections through the navigator's save
                // path.
                SaveRecord(new NavigatorButtonClickEventArgs(null));

                // An open connection form in NumericalInputForm is refreshed so it shows the
                // updated Enabled flags.
                NumericalInputForm numericalInputForm = FormsHelper.GetForm<NumericalInputForm>(diy.MainWindow) as NumericalInputForm;
                if (numericalInputForm != null && numericalInputForm.moConnectionForm != null)
                {
                    numericalInputForm.moConnectionForm.RefreshDataSource();
                    numericalInputForm.moConnectionForm.RefreshData(null);
                }

                //Actualizamos la vista.
                GrdCond.DataSource = null; //obeligamos que se refresque el origen de datos
                // Detaching and reattaching the binding makes the grid re-read the rows instead of
                // keeping cached values.
                GrdCond.DataSource = CondBinding;
                GrdView.RefreshData();

                // The conductor-edit status is set again after saving, so the application ends in
                // edit mode even if it started in debugging.
                diy.Status.Value = XGSLabStatusEnum.ConductorEditState;

                XGS.Interface.Component.DetailPanel.ActivateGroupBox(DataBoxes.Display, false, true);

                if (diy.Project.ctx.Conductors.Local.Count() > 0)
                {
                    XGS.Interface.Component.DetailPanel.RefreshDataElements();
                }

                RefreshDataSource();
            }
            catch (Exception exc)
            {
                VLConsola.WriteLine("Error: On_ChangeVisibility: " + exc.Message);
            }

        }

        /// <summary>
        /// Called by frmEditConnection after an edit, so the grid reloads the changed conductors.
        /// </summary>
        private void CondEditedDone(object o, EventArgs e)
        {
            RefreshData(null);
        }

        /// <summary>
        /// Desde el edito del dispositivo, actualizamos la grid
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void On_Changed(object o, EventArgs e)
        {
            // The sender is expected to be the frmEditConductors that raised ConductorsEdited; a
            // failed cast is caught and logged.
            try
            {
                var iForm = (frmEditConductors)o;

                // The edit options are updated only when the dialog reports changes, but the grid
                // reloads in every case.
                if (iForm.Changed)
                {
                    ConnectionService.EditOpt(diy, iForm.Changed);
                }

                RefreshData(null);
            }
            catch (Exception exc)
            {
                VLConsola.WriteException("Error: on_Changed: ", exc, null);
            }
        }

        /// <summary>
        /// Applies the same status gate as On_ChangeVisibility: it stops if the restore from
        /// debugging fails. It then rebuilds the grid, sets the conductor-edit status and refreshes
        /// the detail panel when any conductors are loaded.
        /// </summary>
        private void UpdateEditView()
        {
            try
            {
                if (diy.Status.Value == XGSLabStatusEnum.Debugging)
                {
                    if (!ConnectionService.RestoreFromDebugging(diy)) return;
                }
                else
                {
                    diy.Status.Value = XGSLabStatusEnum.ConductorEditState;
                }

                UpdateGrid();
                diy.Status.Value = XGSLabStatusEnum.ConductorEditState;
                XGS.Interface.Component.DetailPanel.ActivateGroupBox(DataBoxes.Display, false, true);

                if (diy.Project.ctx.Conductors.Local.Any())
                {
                    XGS.Interface.Component.DetailPanel.RefreshDataElements();
                }
            }
            catch (Exception exc)
            {
                VLConsola.WriteException("Error: UpdateView_Highlighted: ", exc, null);
            }
        }
        #endregion
    }
}
