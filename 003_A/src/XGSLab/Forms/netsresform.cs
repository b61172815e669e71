using A;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using XGSLab.Classes;

namespace XGSLab.Forms
{
    /// <summary>
    /// Form dedicado a la visualización, análisis y edición de resultados NETS-S08.
    /// Muestra las tensiones, intensidades, potencias y demás resultados NETS cargados en el proyecto.
    /// </summary>
    public partial class NetsResForm : BaseGridForm
    {
        // Indica si los cambios de la grilla están aplicados.
        private bool bApplied = true;

        // Lista para el combo de tipo de elemento
        private List<KeyValuePair<int, string>> mlInOut = new List<KeyValuePair<int, string>>();
        /// <summary>The form's own layout control, which NetsResForm.Designer does not hold (its layoutControl1 is the
        /// tool bar): nothing is laid out in it, and Load hides it.</summary>
        private readonly DevExpress.XtraLayout.LayoutControl netsResLayoutControl = new DevExpress.XtraLayout.LayoutControl();

        /// <summary>
        /// Constructor sin parámetros (obligatorio para DevExpress y diseñador VS).
        /// </summary>
        public NetsResForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor extendido con aplicación Globals.
        /// </summary>
        /// <param name="aoApp">Contexto Globals de la aplicación.</param>
        public NetsResForm(IApplication aoApp) : base(aoApp)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Inicializa el formulario con la lista de resultados NETS.
        /// </summary>
        /// <param name="lSource">Lista de <see cref="NETSResItem"/>.</param>
        public void Initialize(List<NETSResItem> lSource)
        {
            try
            {
                // Fuente de datos
                dataSource.DataSource = null;
                // Clearing the source first forces the grid to rebind even when the same list
                // instance is passed again.
                dataSource.DataSource = lSource;

                // Configuración inicial del navegador DevExpress
                dataNavigator.Enabled = true;
                // Append and Remove are hidden because result rows are produced by the simulation
                // rather than entered by hand.
                dataNavigator.Buttons.Append.Visible = false;
                dataNavigator.Buttons.Remove.Visible = false;
                dataNavigator.Buttons.Prev.Visible = false;
                dataNavigator.Buttons.CancelEdit.Visible = false;

                // Columns are refreshed before the numeric setup so that ConfigureNumericColumn
                // acts on the current column set.
                RefreshColumn();

                // Columnas numéricas
                ConfigureNumericColumn(nameof(NETSResItem.I_Re));
                ConfigureNumericColumn(nameof(NETSResItem.I_Im));
                ConfigureNumericColumn(nameof(NETSResItem.U_Re));
                ConfigureNumericColumn(nameof(NETSResItem.U_Im));
                ConfigureNumericColumn(nameof(NETSResItem.P));
                ConfigureNumericColumn(nameof(NETSResItem.Q));
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the form can stay open with a partly configured
                // grid.
                Utils.LogError($"Error inicializando el formulario NETSRes: {ex.Message}");
            }
        }

        /// <summary>
        /// Configura las opciones estándar de una grilla de la pestaña.
        /// </summary>
        private void SetViewOptions(GridView gv)
        {
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsBehavior.AutoPopulateColumns = false;
            gv.OptionsBehavior.Editable = true;
            gv.OptionsDetail.AllowExpandEmptyDetails = true;
        }

        /// <summary>
        /// Guarda y aplica los cambios realizados.
        /// </summary>
        /// <param name="e"></param>
        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            ApplyChanges();
            Messages.Show(MsgType.INFORMATION, MsgButtons.OK, App.Lang.Get("CHANGES_APPLIED"), true);
        }

        /// <summary>
        /// Evento Load del formulario: valores por defecto de los combos y títulos.
        /// </summary>
        private void NetsResForm_Load(object sender, EventArgs e)
        {

            netsResLayoutControl.Visible = false;
            Text = App.Lang.Get("NETS_RES");

            PopulateCombo();

            // Sin fila para nuevos elementos
            gvData.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
        }

        private void bsData_CurrentChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refresca la fuente de datos completa (por ejemplo tras recálculo).
        /// </summary>
        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            RefreshGridData();
        }

        /// <summary>
        /// Refresca la fuente de datos completa (por ejemplo tras recálculo).
        /// </summary>
        public void RefreshGridData()
        {
            dataSource.DataSource = null;
            dataSource.DataSource = App.Results.gei;


            gvData.RefreshData();


        }

        /// <summary>
        /// Evento local de edición de celdas para marcar que hay cambios pendientes.
        /// </summary>
        private void gvData_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Any cell edit marks the grid as having pending changes, which triggers the
            // apply-or-discard prompt when the form is left.
            bApplied = false; // modificado: desmarcamos aplicación
        }

        /// <summary>
        /// Evento Leave del formulario: aplica/descarta cambios y guarda si corresponde.
        /// </summary>
        private void NetsResForm_Leave(object sender, EventArgs e)
        {
            // Without an application context there are no language strings or results to reload,
            // so leaving does nothing.
            if (App == null) return;

            LeaveForm();

        }

        public void LeaveForm()
        {
            var lsMsg = App.Lang.Get("APPLY_CHANGES_OR_DISCARD");

            if (!bApplied)
            {
                // In silent mode nothing is asked or applied, and bApplied stays false, so pending
                // changes remain flagged.
                if (!App.IsSilent)
                {
                    Messages.Show(MsgType.QUESTION, MsgButtons.YesNo, lsMsg, false);
                    // A "No" answer discards the edits; any other answer applies them.
                    if (!Utils.Ask(lsMsg, ""))
                    {
                        // descarta
                        bApplied = true;
                        // Discarding reloads from App.Results.NetsResults, not from the list given
                        // to Initialize, so the grid then shows the project's stored results.
                        RefreshGridData();
                    }
                    else
                    {
                        // aplica
                        ApplyChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Inicializa el combo de tipo de elemento.
        /// </summary>
        private void PopulateCombo()
        {
            try
            {

                mlInOut.Clear();
                // These keys are the InOut values the R/I/O column resolves to text; any other
                // value has no entry in the list.
                mlInOut.Add(new KeyValuePair<int, string>(1, App.Lang.Get("BESS")));
                mlInOut.Add(new KeyValuePair<int, string>(-1, App.Lang.Get("OTHERDEVICE")));
                mlInOut.Add(new KeyValuePair<int, string>(-2, App.Lang.Get("OTHERDEVICE") + " IN"));
                mlInOut.Add(new KeyValuePair<int, string>(-3, App.Lang.Get("OTHERDEVICE") + " OUT"));
                // The lookup editor binds to bsInOut, so the list must be filled before the grid
                // draws the R/I/O column.
                bsInOut.DataSource = mlInOut;

            }
            catch (Exception ex)
            {
                Utils.LogError("Error cargando el combo: " + ex.Message);
            }

        }

        /// <summary>
        /// Aplica los cambios del grid a los elementos correspondientes del modelo.
        /// </summary>
        private void ApplyChanges()
        {

            if (App != null)
                if (App.Project != null)
                    if (App.Project.ctx != null)
                        SaveProjectChanges();

            // Changes count as applied even when there is no project or context to save into, so
            // the leave prompt will not appear again for these edits.
            bApplied = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

        }
        private void gvData_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var gridView = sender as GridView;
            // GetRow can return something other than a NETSResItem, for example for a handle with
            // no data row, so styling stops there.
            var itm = gridView.GetRow(e.RowHandle) as NETSResItem;
            var column = e.Column;
            if (itm == null)
            {
                return;
            }
            try
            {
                if (column.FieldName.Equals("Triggered"))
                {
                    // Rows with Vth of zero or less are greyed out whatever their Triggered value;
                    // only rows with a positive Vth show orange when triggered and transparent
                    // otherwise.
                    if (itm.Vth > 0)
                    {
                        if (!itm.Triggered)
                        {
                            e.Appearance.BackColor = Color.Transparent;
                            e.Appearance.BackColor2 = Color.Transparent;
                        }
                        else
                        {
                            e.Appearance.BackColor = Color.Orange;
                            e.Appearance.BackColor2 = Color.Orange;
                        }
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.LightGray;
                        e.Appearance.BackColor2 = Color.LightGray;
                    }
                }


            }
            catch (Exception)
            {
            }


        }

        /// <summary>
        /// Implementación de acciones embebidas (refrescar, aplicar, imprimir).
        /// </summary>
        public override void CustomAction(NavigatorButtonClickEventArgs e)
        {
            if (e.Button.Tag.ToString() == "Print")
            {
                // Without auto width, columns keep their own widths instead of being squeezed to
                // the page, which is why the wide A3 landscape page is used.
                gvData.OptionsPrint.AutoWidth = false;
                var r = new GridPrintReport();

                var witness = new WinControlContainer();
                witness.WinControl = this.gcData;
                // The live grid control is embedded in the report band, so the printout shows the
                // grid as it currently looks, including column order and row colours.
                r.Bands["DetailPrintBand"].Controls.Add(witness);

                ReportPrintTool wpt = new ReportPrintTool(r, false);
                var printing = wpt.PreviewRibbonForm.PrintControl.PrintingSystem;
                printing.PageSettingsChanged += PrintingSystem_PageSettingsChanged;
                // Paper kind and orientation are reapplied each time pages are built, so the
                // report stays A3 landscape even if page settings change in the preview.
                printing.BeforeBuildPages += PrintingSystem_BeforeBuildPages;
                var ps = printing.PageSettings;
                ps.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A3;
                ps.Landscape = true;
                wpt.ShowRibbonPreviewDialog();
            }


            if (e.Button.Tag.ToString() == "GoOn")
                RefreshData(e);
            if (e.Button.Tag.ToString() == "Save")
                SaveRecord(e);
        }

        private void PrintingSystem_BeforeBuildPages(object sender, EventArgs e)
        {
            var ps = ((DevExpress.XtraPrinting.PrintingSystemBase)sender).PageSettings;
            ps.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A3;
            ps.Landscape = true;
        }

        private void PrintingSystem_PageSettingsChanged(object sender, EventArgs e)
        {
        }

        /// <summary>Gives each column of the grid the text of its field as caption.</summary>
        private void RefreshColumn()
        {
            foreach (GridColumn column in gvData.Columns)
            {
                if (!string.IsNullOrEmpty(column.FieldName))
                    column.Caption = App.Lang.Get(column.FieldName);
            }
        }

        /// <summary>Shows the column of the field as a number.</summary>
        private void ConfigureNumericColumn(string fieldName)
        {
            GridColumn column = gvData.Columns.ColumnByFieldName(fieldName);
            if (column != null)
                column.DisplayFormat.FormatType = FormatType.Numeric;
        }

        /// <summary>Saves the project's pending changes (BaseGridForm.SaveChanges).</summary>
        private void SaveProjectChanges() => SaveChanges();

        /// <summary>The session log and questions of the form.</summary>
        private static class Utils
        {
            public static void LogError(string text) => XGSLab.Controls.XHelpers.XF.LogSW(text);

            public static bool Ask(string question, string caption) => VL.O(question, caption);
        }

        private enum MsgType
        {
            INFORMATION,
            QUESTION
        }

        private enum MsgButtons
        {
            OK,
            YesNo
        }

        /// <summary>Message boxes of the form (XHelpers.XMessage.Messages).</summary>
        private static class Messages
        {
            public static DialogResult Show(MsgType type, MsgButtons buttons, string text, bool option)
            {
                return XGSLab.Controls.XHelpers.XMessage.Messages(type == MsgType.QUESTION ? XGSLab.Controls.MessageTypeEnum.Question : XGSLab.Controls.MessageTypeEnum.Information,
                    buttons == MsgButtons.YesNo ? XGSLab.Controls.ButtonsTypeEnum.YesNo : XGSLab.Controls.ButtonsTypeEnum.Ok, text, option);
            }
        }
    }
}
