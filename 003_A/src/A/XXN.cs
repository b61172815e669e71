/*
 * Edits the project's LibTransformers3W table in a banded grid. RefreshBindings loads the table
 * into the context's local cache and binds it to the grid. Each row is checked by
 * ValidateTransformer when the grid validates it. CellValueChanged keeps Phases and ConnGroup
 * consistent and recomputes CrcCode for saved rows. PreviousSave is the shared unsaved-edits flag:
 * CellValueChanging clears it, and SaveAllChanges or a discard sets it again. When the window
 * loses focus, CheckPendingChanges either discards the edits by reloading every entity or saves
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using PRIROBEXLibrary.Classes;
using VeldaVik;
using System.Linq.Expressions;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Data.Entity.Core.Objects;

namespace A
{
    public partial class XXN: KNN
    {
        #region ..::: Constructores :::..

        /// <summary>
        /// Builds the controls only. No application is passed here, so the project and its context
        /// may be unset; RefreshBindings and the grid handlers return early in that case.
        /// </summary>
        public XXN()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the application and the U3WLib form type to the base form, which supplies the
        /// members aliased below.
        /// </summary>
        public XXN(IApplication iG): base(iG, LibFormsType.U3WLib)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The names this window's code and designer give to what the base grid form (DataEntryForm) and the
        /// dialog base (CD) hold; FXN, the two-winding twin of this window, uses the same controls
        /// in the same places under DataEntryForm's names (same navigator image indexes, same grid setup).
        /// </summary>
        private IApplication iG => diy;
        private BindingSource bsiGridControl => djd;
        private GridControl gcALlLine => dji;
        private GridView gridView => djj;
        private PanelControl pnTop => djk;
        private DevExpress.Utils.ImageCollection imageCollection1 => djn;
        /// <summary>
        /// The navigator that holds the custom buttons. AddCopyButton adds one, and CustomAction
        /// tells the buttons apart by their Tag text.
        /// </summary>
        private DataNavigator hidenNavigator => djp;
        private ToolStripMenuItem bbiDeleteDefault => djh;
        /// <summary>Set false by a cell edit, true once saved or reloaded (KNN's eoi, as in FXN).</summary>
        private bool PreviousSave { get => eoi; set => eoi = value; }

        /// <summary>The numbered text table under the name this window's code uses: part 003's GDN.</summary>
        private static class DH
        {
            /// <summary>
            /// The same call returns both the keys compared in code (field names, band names,
            /// button tags) and the resource keys passed to iG.CF.RE for localized text.
            /// </summary>
            public static string XN(int n) => GDN.O(n);
        }

        /// <summary>
        /// The grid helpers under the names this window's code uses; FXN makes the same calls to
        /// BVN/VR (connection-group list, column by field name, value check, row numbers).
        /// </summary>
        private static class UU3WLib
        {
            public static void LoadLookup(BindingSource source, int windings) => BVN.O(source, windings);
            public static GridColumn TDN(GridView view, string fieldName) => VR.O(view, fieldName);
            /// <summary>
            /// The validity flag is passed by ref, so one running result is threaded through every
            /// check in ValidateTransformer. Every call there uses Coms_NotEqual with 0 as both
            /// bounds.
            /// </summary>
            public static void XG(ref bool valid, IApplication app, GridView view, GridColumn column, double value, Comparisons comparison, double minValue, double maxValue, string text, params object[] prms)
                => BVN.O(ref valid, app, view, column, value, comparison, minValue, maxValue, text, prms);
            public static void Project_RowIndicator(object sender, RowIndicatorCustomDrawEventArgs e) => BVN.O(sender, e);
        }

        #endregion

        #region Eventos de la forma
        

        /// <summary>
        /// The order matters. The data is bound first, then the connection-group lookup is filled,
        /// then captions are set on the columns that now exist. Adding the copy button comes last.
        /// gridView is the base form's view; the grid's MainView is gvALlLine, so these view
        /// options do not touch gvALlLine.
        /// </summary>
        private void frmLibTransformers3W_Load(object sender, EventArgs e)
        {
            gridView.OptionsView.ShowGroupPanel = true;
            RefreshData(null);
            // bsiLibTransformers3W is the DataSource of repositoryConnectionGroup (ValueMember
            // ConnGroup, DisplayMember Description). The ConnGroup column therefore shows the item
            // description, and 3 is passed as the winding count.
            UU3WLib.LoadLookup(bsiLibTransformers3W, 3);
            v_Instructions();
            gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;

            // Localizes the base form's delete menu item and gives it an icon.
            this.bbiDeleteDefault.Text = iG.CF.RE(DH.XN(69087));
            this.bbiDeleteDefault.Image = (System.Drawing.Image)OZ.Clear_16x16;
            this.Text = iG.CF.RE(DH.XN(2928));
            AddCopyButton();
        }

        /// <summary>
        /// The navigator arguments are ignored; a refresh always rebinds the whole table.
        /// </summary>
        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            RefreshBindings();
        }

        /// <summary>
        /// Metodo para actualizar los binding o ligaduras del formulario
        /// </summary>
        public void RefreshBindings()
        {
            // Returns silently when there is no project or context. Load() pulls every row into
            // Local. Setting DataSource to null before assigning the new binding list makes the
            // BindingSource rebind rather than keep its old list. The list from ToBindingList
            // follows Local, so rows added to or removed from the DbSet appear in the grid. Any
            // exception is passed to the dialog base's RN handler.
            try
            {

                if (iG.Project == null)
                    return;

                if (iG.Project.ctx == null)
                    return;
                
                // Me permite traerme en local los datos de la tabla principal:
                iG.Project.ctx.LibTransformers3W.Load();
                UFX.UN(iG.Project.ctx, true);
                bsiGridControl.DataSource = null;
                bsiGridControl.DataSource = iG.Project.ctx.LibTransformers3W.Local.ToBindingList();

                gridView.RefreshData();
            }
            catch (Exception ex)
            {

                ((CD)this).RN(ex);
            }
        }

        /// <summary>
        /// ImageIndex 13 is the image the designer keys as "Grid" in imageCollection1. The Tag text
        /// is what CustomAction compares to recognise this button.
        /// </summary>
        private void AddCopyButton()
        {
            DevExpress.XtraEditors.NavigatorCustomButton nbCopyDefault = hidenNavigator.Buttons.CustomButtons.Add();
            nbCopyDefault.ImageIndex = 13;
            nbCopyDefault.Hint = iG.CF.RE(DH.XN(147769));
            nbCopyDefault.Tag = DH.XN(147792);

        }

        /// <summary>
        /// Metodo para gestionar el funcionamiento de los diferentes Botones de navegación
        /// </summary>
        /// <param name="e"></param>
        public override void CustomAction(NavigatorButtonClickEventArgs e)
        {
            // The base handler runs first; then the button is recognised by its Tag. For the copy
            // button, the current row is cloned and a localized suffix is appended to the clone's
            // Description, because ValidateTransformer rejects two rows with the same Description.
            // Adding the clone to the DbSet puts it in Local and thus in the bound list. MoveLast
            // then focuses it. Nothing happens when no row is current.
            base.CustomAction(e);
            if (e.Button.Tag.ToString() == DH.XN(147792))
            {
                if (bsiGridControl.Current != null)
                {
                    var currentObject = (LibTransformers3W)bsiGridControl.Current;
                    var newObject = EntityHelper.Clone(currentObject);
                    newObject.Description = newObject.Description + iG.CF.RE(DH.XN(115781));
                    LibTransformers3W id = iG.Project.ctx.LibTransformers3W.Add(newObject);
                    YB.O(iG, false);
                    bsiGridControl.MoveLast();
                }
            }
            else 
                if (e.Button.Tag.ToString() == DH.XN(218774))
			    {
                    // A second tagged button hands the work to YB with this form type and does not
                    // reload the grid.
                    YB.O(iG, LibFormsType.U3WLib);
                }
                else
                    if (e.Button.Tag.ToString() == DH.XN(218810))
                    {
                        // A third tagged button calls YB.AN and then reloads, so the grid shows
                        // whatever that call changed in the context.
                        bool res = YB.AN(iG, LibFormsType.U3WLib);
                        RefreshData(null);

                    }
        }

        /// <summary>
        /// Metodo para organizar los nombres de Bandas y Columnas personalizados a cada Idioma en los GridView
        /// </summary>
        private void v_Instructions()
        {
            // For gridBand
            gvALlLine.Bands.SingleOrDefault (gdr => gdr.Name == DH.XN(219225)).Caption = iG.CF.RE(DH.XN(80906));
            // Bands are found by Name. Each name must match exactly one band of gvALlLine; no
            // match or several matches makes the line throw. The designer names the bands
            // gridBand1 to gridBand3.
            gvALlLine.Bands.SingleOrDefault(gdr => gdr.Name == DH.XN(224064)).Caption = iG.CF.RE(DH.XN(220207));
            gvALlLine.Bands.SingleOrDefault(gdr => gdr.Name == DH.XN(220836)).Caption = iG.CF.RE(DH.XN(96829));

            // Band first
            gvALlLine.Columns.ColumnByFieldName(DH.XN(14406)).Caption = iG.CF.RE(DH.XN(13359)) + DH.XN(27005);
            // ColumnByFieldName searches by FieldName, not by the column's Name, and returns null
            // when no column is bound to that field.
            gvALlLine.Columns.ColumnByFieldName(DH.XN(175057)).Caption = iG.CF.RE(DH.XN(214644));
            gvALlLine.Columns.ColumnByFieldName(DH.XN(214667)).Caption = iG.CF.RE(DH.XN(214692));
            // Band second
            var tbx4 = gvALlLine.Columns.ColumnByFieldName(DH.XN(146283));
            // This column receives both a localized caption with a fixed suffix and a tooltip.
            tbx4.Caption = iG.CF.RE(DH.XN(223253)) + DH.XN(27005);
            tbx4.ToolTip = iG.CF.RE(DH.XN(223276));

            // Tooltips are built by joining localized pieces with fixed separator text. The same
            // tooltip goes on all three columns checked first in ValidateTransformer.
            gvALlLine.Columns.ColumnByFieldName(DH.XN(223299)).ToolTip = iG.CF.RE(DH.XN(223324)) + DH.XN(5807) + iG.CF.RE(DH.XN(223347));
            gvALlLine.Columns.ColumnByFieldName(DH.XN(223794)).ToolTip = iG.CF.RE(DH.XN(223324)) + DH.XN(5807) + iG.CF.RE(DH.XN(223347));
            gvALlLine.Columns.ColumnByFieldName(DH.XN(223823)).ToolTip = iG.CF.RE(DH.XN(223324)) + DH.XN(5807) + iG.CF.RE(DH.XN(223347));

            gvALlLine.Columns.ColumnByFieldName(DH.XN(223370)).ToolTip = iG.CF.RE(DH.XN(89107));

            // The tooltips from here down share pieces. The separator and the trailing suffix text
            // distinguish the in, out1 and out2 windings and their pairs.
            gvALlLine.Columns.ColumnByFieldName(DH.XN(223399)).ToolTip = iG.CF.RE(DH.XN(223406)) + DH.XN(5807) + iG.CF.RE(DH.XN(15663));
            gvALlLine.Columns.ColumnByFieldName(DH.XN(223429)).ToolTip = iG.CF.RE(DH.XN(223440)) + DH.XN(5807) + iG.CF.RE(DH.XN(15686)) + DH.XN(65248);
            gvALlLine.Columns.ColumnByFieldName(DH.XN(223463)).ToolTip = iG.CF.RE(DH.XN(223440)) + DH.XN(5807) + iG.CF.RE(DH.XN(15686)) + DH.XN(65253);
            gvALlLine.Columns.ColumnByFieldName(DH.XN(223474)).ToolTip = iG.CF.RE(DH.XN(223497)) + DH.XN(5807) + iG.CF.RE(DH.XN(15663)) + DH.XN(5810) + iG.CF.RE(DH.XN(15686)) + DH.XN(65248);
            gvALlLine.Columns.ColumnByFieldName(DH.XN(223520)).ToolTip = iG.CF.RE(DH.XN(223497)) + DH.XN(5807) + iG.CF.RE(DH.XN(15663)) + DH.XN(5810) + iG.CF.RE(DH.XN(15686)) + DH.XN(65253);
            gvALlLine.Columns.ColumnByFieldName(DH.XN(223543)).ToolTip = iG.CF.RE(DH.XN(223497)) + DH.XN(5807) + iG.CF.RE(DH.XN(15686)) + DH.XN(223570) + iG.CF.RE(DH.XN(15686)) + DH.XN(65253);
            gvALlLine.Columns.ColumnByFieldName(DH.XN(223577)).ToolTip = iG.CF.RE(DH.XN(223600)) + DH.XN(5807) + iG.CF.RE(DH.XN(15663)) + DH.XN(5810) + iG.CF.RE(DH.XN(15686)) + DH.XN(65248);
            gvALlLine.Columns.ColumnByFieldName(DH.XN(223623)).ToolTip = iG.CF.RE(DH.XN(223600)) + DH.XN(5807) + iG.CF.RE(DH.XN(15663)) + DH.XN(5810) + iG.CF.RE(DH.XN(15686)) + DH.XN(65253);
            gvALlLine.Columns.ColumnByFieldName(DH.XN(223646)).ToolTip = iG.CF.RE(DH.XN(223600)) + DH.XN(5807) + iG.CF.RE(DH.XN(15686)) + DH.XN(223570) + iG.CF.RE(DH.XN(15686)) + DH.XN(65253);

            gvALlLine.Columns.ColumnByFieldName(DH.XN(223673)).ToolTip = iG.CF.RE(DH.XN(223678));
            gvALlLine.Columns.ColumnByFieldName(DH.XN(223701)).ToolTip = iG.CF.RE(DH.XN(223706));

            // The connection-group column gets its caption and tooltip here rather than from the
            // designer caption.
            var tbx5 = gvALlLine.Columns.ColumnByFieldName(DH.XN(223729));
            tbx5.Caption = iG.CF.RE(DH.XN(223748));
            tbx5.ToolTip = iG.CF.RE(DH.XN(223771));

            //Band group
            gvALlLine.Columns.ColumnByFieldName(DH.XN(81452)).Caption = iG.CF.RE(DH.XN(215041));
            gvALlLine.Columns.ColumnByFieldName(DH.XN(81463)).Caption = iG.CF.RE(DH.XN(215064));


            // Repaints the base view after the captions on gvALlLine have changed.
            gridView.Invalidate();
        }

        /// <summary>
        /// Metodo para guardar la informacion
        /// </summary>
        /// <param name="e"></param>
        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            // Any row whose Description is null or whitespace stops the save with a message,
            // before CRC codes or status are touched.
            foreach (var a in iG.Project.ctx.LibTransformers3W.Local)
            {
                if (a.Description is null || a.Description.Trim() == "")
                {
                    VL.NN(iG.CF.RE(DH.XN(62640)));
                    return;
                }
            }

            foreach (LibTransformers3W a in iG.Project.ctx.LibTransformers3W.Local.ToList())
            {
                if (a.Description == "")
                    return;
            }
            //Calcula el código CRC de los registros que aún no lo tienen
            foreach (LibTransformers3W a in iG.Project.ctx.LibTransformers3W.Local.ToList())
            {
                // New rows (ID 0) skip the CRC update in CellValueChanged, so they get their
                // CrcCode here. Rows that already have one keep it.
                if (a.CrcCode == "" || a.CrcCode == null)
                    a.CrcCode = UFX.O(a);
            }

            // In Zenith status the save needs BVN.kwu to pass. In any other status the project is
            // marked Changed before the base save runs.
            if (iG.Status.Value == XGSLabStatusEnum.Zenith)
            {
                if (!BVN.kwu(iG))
                    return;
            }
            else
                iG.Status.Value = XGSLabStatusEnum.Changed;

            // The base save runs, an info message is posted, and the grid is rebound to the
            // reloaded Local set.
            base.SaveRecord(e);

            MainWindow.Messages.O(MessageKind.Info, HFX.CF, iG.CF.RE(DH.XN(71259)), true);

            RefreshData(null);
        }

        /// <summary>
        /// Routes the delete menu item to the same deletion as the navigator.
        /// </summary>
        private void DeleteRecords_Click(object sender, EventArgs e)
        {
            this.AN();
        }

        /// <summary>
        /// Metodo para eliminar registros en el GridView
        /// </summary>
        public override void AN()
        {
            // Works on gvALlLine's selection; the designer enables multi-select. It returns with
            // nothing changed when no row is selected or the confirmation returns false. JJ and LJ
            // on the main window bracket the rest of the work.
            GridView currentGridViewU3WData = gvALlLine;
            int[] selectedrows = currentGridViewU3WData.GetSelectedRows();
            if (selectedrows.Length == 0)
                return;

            if (!VL.O(iG.CF.RE(DH.XN(71236)), ""))
                return;

            ProjectInfo projectInfo = YB.GetProjectInfo(iG);
            iG.MainWindow.JJ();
            //Definimos explicitamente cada elemento de la lista para no tener problemas con los objetos que son cargados desde la transacción.
            var rowsToDelete = new List<LibTransformers3W>();
            foreach (int gridRow in selectedrows)
            {
                // All rows are read into a list before any removal. Removing from Local changes
                // the bound list, so grid row handles read during the removals could point at
                // other rows.
                var d = (LibTransformers3W)currentGridViewU3WData.GetRow(gridRow);
                rowsToDelete.Add(d);
            }

            // Deshabilita el DetectChanges
            iG.Project.ctx.Configuration.AutoDetectChangesEnabled = false;

            // With change detection off, each Remove from Local does not trigger a scan of all
            // tracked entities. In EF6, removing an entity from Local marks it Deleted in the
            // context. Detection is switched back on right after.
            foreach (var x in rowsToDelete)
            {
                // Marcar para eliminar
                var success = iG.Project.ctx.LibTransformers3W.Local.Remove(x);
            }
            // Habilita nuevamente el DetectChanges
            iG.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
            // CN() runs after the removals, as SaveAllChanges also calls it, and the view is then
            // refreshed from the shrunken list.
            CN();
            currentGridViewU3WData.RefreshData();
            iG.MainWindow.LJ();
        }

        /// <summary>
        /// Metodo para añadir un nuevo registro y empezar su edición
        /// </summary>
        /// <param name="e"></param>
        public override void FN(NavigatorButtonClickEventArgs e)
        {
            // The focused column is set before AddNewRow, so the editors opened next start on that
            // column. Setting e.Handled keeps the base navigator from doing its own add.
            var view = (GridView)gcALlLine.MainView;
            GridView gridViewFocused = view;
            gridViewFocused.FocusedColumn = UU3WLib.TDN(gridViewFocused, DH.XN(189079));
            view.AddNewRow();
            view.ShowEditForm();
            view.ShowEditor();
            e.Handled = true;
        }

        /// <summary>
        /// Metodo para validar la fila en caso de cambios
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvALlLine_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // A false result keeps the row invalid in the grid, with the column errors set by
            // ValidateTransformer.
            LibTransformers3W u3w = (LibTransformers3W)(sender as GridView).GetRow(e.RowHandle);
            e.Valid = ValidateTransformer(iG, sender, u3w);
        }

        /// <summary>
        /// Metodo que permite validar los campos de los Grid
        /// </summary>
        /// <param name="u3w"></param>
        /// <returns></returns>
        public bool ValidateTransformer(IApplication globals, object sender, LibTransformers3W u3w)
        {
            // Accepts the row when there is no project context. The context, the XG calls and the
            // duplicate list use iG; the messages use the globals argument.
            if (iG?.Project?.ctx == null)
                return true;
            // Snapshot used only for the duplicate-Description scan at the end.
            var ltransformers = iG.Project.ctx.LibTransformers3W.Local.ToList();
            GridView currentGridViewLTransformers3W = sender as GridView;
            string desc;
            bool isValid = true;
            if (u3w == null)
                return true;
            // Errors from an earlier pass are cleared first, so only this pass's failures stay
            // marked.
            currentGridViewLTransformers3W.ClearColumnErrors();
            // Grid columns
            GridColumn gridColumn_Description = UU3WLib.TDN(currentGridViewLTransformers3W, DH.XN(14406));
            GridColumn gridColumn_RatedPowerIn = UU3WLib.TDN(currentGridViewLTransformers3W, DH.XN(223299));
            GridColumn gridColumn_RatedPowerOut1 = UU3WLib.TDN(currentGridViewLTransformers3W, DH.XN(223794));
            GridColumn gridColumn_RatedPowerOut2 = UU3WLib.TDN(currentGridViewLTransformers3W, DH.XN(223823));
            GridColumn gridColumn_RatedFrequency = UU3WLib.TDN(currentGridViewLTransformers3W, DH.XN(223370));
            GridColumn gridColumn_Vin = UU3WLib.TDN(currentGridViewLTransformers3W, DH.XN(223399));
            GridColumn gridColumn_Vout1 = UU3WLib.TDN(currentGridViewLTransformers3W, DH.XN(223429));
            GridColumn gridColumn_vout2 = UU3WLib.TDN(currentGridViewLTransformers3W, DH.XN(223463));
            GridColumn gridColumn_Phases = UU3WLib.TDN(currentGridViewLTransformers3W, DH.XN(146283));
            GridColumn gridColumn_vsc_in_out1 = UU3WLib.TDN(currentGridViewLTransformers3W, DH.XN(223474));
            GridColumn gridColumn_vsc_in_out2 = UU3WLib.TDN(currentGridViewLTransformers3W, DH.XN(223520));
            GridColumn gridColumn_vsc_out1_out2 = UU3WLib.TDN(currentGridViewLTransformers3W, DH.XN(223543));
            GridColumn gridColumn_psc_in_out1 = UU3WLib.TDN(currentGridViewLTransformers3W, DH.XN(223577));
            GridColumn gridColumn_psc_in_out2 = UU3WLib.TDN(currentGridViewLTransformers3W, DH.XN(223623));
            GridColumn gridColumn_psc_out1_out2 = UU3WLib.TDN(currentGridViewLTransformers3W, DH.XN(223646));
            GridColumn gridColumn_i0 = UU3WLib.TDN(currentGridViewLTransformers3W, DH.XN(223673));
            GridColumn gridColumn_p0 = UU3WLib.TDN(currentGridViewLTransformers3W, DH.XN(223701));
            GridColumn gridColumn_connection_group = UU3WLib.TDN(currentGridViewLTransformers3W, DH.XN(223729));

            // Todos los campos son obligatorios
            UU3WLib.XG(ref isValid, iG, currentGridViewLTransformers3W, gridColumn_RatedPowerIn, u3w.RatedPowerIn, Comparisons.Coms_NotEqual, 0, 0, DH.XN(84616), new object[] { DH.XN(80804), DH.XN(223852) });
            UU3WLib.XG(ref isValid, iG, currentGridViewLTransformers3W, gridColumn_RatedPowerOut1, u3w.RatedPowerOut1, Comparisons.Coms_NotEqual, 0, 0, DH.XN(84616), new object[] { DH.XN(80804), DH.XN(223852) });
            UU3WLib.XG(ref isValid, iG, currentGridViewLTransformers3W, gridColumn_RatedPowerOut2, u3w.RatedPowerOut2, Comparisons.Coms_NotEqual, 0, 0, DH.XN(84616), new object[] { DH.XN(80804), DH.XN(223852) });
            UU3WLib.XG(ref isValid, iG, currentGridViewLTransformers3W, gridColumn_RatedFrequency, u3w.RatedFrequency, Comparisons.Coms_NotEqual, 0, 0, DH.XN(84616), new object[] { DH.XN(80804), DH.XN(223865) });
            UU3WLib.XG(ref isValid, iG, currentGridViewLTransformers3W, gridColumn_Vin, u3w.Vin, Comparisons.Coms_NotEqual, 0, 0, DH.XN(84616), new object[] { DH.XN(80804), DH.XN(223878) });
            UU3WLib.XG(ref isValid, iG, currentGridViewLTransformers3W, gridColumn_Vout1, u3w.Vout1, Comparisons.Coms_NotEqual, 0, 0, DH.XN(84616), new object[] { DH.XN(80804), DH.XN(223878) });
            UU3WLib.XG(ref isValid, iG, currentGridViewLTransformers3W, gridColumn_vout2, u3w.Vout2, Comparisons.Coms_NotEqual, 0, 0, DH.XN(84616), new object[] { DH.XN(80804), DH.XN(223878) });
            // error phases
            if (gridColumn_Phases != null)
            {
                // Only 1 or 3 is accepted. For example, Phases = 2 passes the parse test and gets
                // the second message.
                if (u3w.Phases.ToString() == "" || !float.TryParse(u3w.Phases.ToString(), out float a))
                {
                    currentGridViewLTransformers3W.SetColumnError(gridColumn_Phases, globals.CF.RE(DH.XN(106600)));
                    isValid = false;
                }
                else
                    if (u3w.Phases != 3 && u3w.Phases != 1)
                    {
                        currentGridViewLTransformers3W.SetColumnError(gridColumn_Phases, globals.CF.RE(DH.XN(223889)));
                        isValid = false;
                    }
            }
            // Todos los campos son obligatorios
            UU3WLib.XG(ref isValid, iG, currentGridViewLTransformers3W, gridColumn_vsc_in_out1, u3w.vsc_in_out1, Comparisons.Coms_NotEqual, 0, 0, DH.XN(84616), new object[] { DH.XN(80804), DH.XN(458) });
            UU3WLib.XG(ref isValid, iG, currentGridViewLTransformers3W, gridColumn_vsc_in_out2, u3w.vsc_in_out2, Comparisons.Coms_NotEqual, 0, 0, DH.XN(84616), new object[] { DH.XN(80804), DH.XN(458) });
            UU3WLib.XG(ref isValid, iG, currentGridViewLTransformers3W, gridColumn_vsc_out1_out2, u3w.vsc_out1_out2, Comparisons.Coms_NotEqual, 0, 0, DH.XN(84616), new object[] { DH.XN(80804), DH.XN(458) });
            UU3WLib.XG(ref isValid, iG, currentGridViewLTransformers3W, gridColumn_psc_in_out1, u3w.psc_in_out1, Comparisons.Coms_NotEqual, 0, 0, DH.XN(84616), new object[] { DH.XN(80804), DH.XN(458) });
            UU3WLib.XG(ref isValid, iG, currentGridViewLTransformers3W, gridColumn_psc_in_out2, u3w.psc_in_out2, Comparisons.Coms_NotEqual, 0, 0, DH.XN(84616), new object[] { DH.XN(80804), DH.XN(458) });
            UU3WLib.XG(ref isValid, iG, currentGridViewLTransformers3W, gridColumn_psc_out1_out2, u3w.psc_out1_out2, Comparisons.Coms_NotEqual, 0, 0, DH.XN(84616), new object[] { DH.XN(80804), DH.XN(458) });
            // error _psc
            if (isValid)
            {
                // The three ordering checks run only while isValid is still true, so at most one
                // of them is marked, and only after every earlier check passed. For example,
                // vsc_in_out1 = 4 and psc_in_out1 = 6 fails on the vsc column.
                if (u3w.vsc_in_out1 < u3w.psc_in_out1)
                {
                    currentGridViewLTransformers3W.SetColumnError(gridColumn_vsc_in_out1, globals.CF.RE(DH.XN(223912)));
                    isValid = false;
                }
            }
            if (isValid)
            {
                if (u3w.vsc_in_out2 < u3w.psc_in_out2)
                {
                    currentGridViewLTransformers3W.SetColumnError(gridColumn_vsc_in_out2, globals.CF.RE(DH.XN(223912)));
                    isValid = false;
                }
            }
            if (isValid)
            {
                if (u3w.vsc_out1_out2 < u3w.psc_out1_out2)
                {
                    currentGridViewLTransformers3W.SetColumnError(gridColumn_vsc_out1_out2, globals.CF.RE(DH.XN(223912)));
                    isValid = false;
                }
            }
            // Todos los campos son obligatorios
            UU3WLib.XG(ref isValid, iG, currentGridViewLTransformers3W, gridColumn_i0, u3w.i0, Comparisons.Coms_NotEqual, 0, 0, DH.XN(84616), new object[] { DH.XN(80804), DH.XN(458) });
            UU3WLib.XG(ref isValid, iG, currentGridViewLTransformers3W, gridColumn_p0, u3w.p0, Comparisons.Coms_NotEqual, 0, 0, DH.XN(84616), new object[] { DH.XN(80804), DH.XN(458) });
            // error i0
            if (isValid)
            {
                // i0 must be strictly greater than p0. For example, i0 = 0.5 and p0 = 0.5 fails.
                if (u3w.i0 <= u3w.p0)
                {
                    currentGridViewLTransformers3W.SetColumnError(gridColumn_i0, globals.CF.RE(DH.XN(223935)));
                    isValid = false;
                }
            }
            // connection_group
            if (gridColumn_connection_group != null)
            {
                // The connection-group checks are not gated on isValid. A later SetColumnError on
                // the same column replaces the earlier message.
                if (u3w.ConnGroup.ToString() == "" || !float.TryParse(u3w.ConnGroup.ToString(), out float a))
                {
                    currentGridViewLTransformers3W.SetColumnError(gridColumn_connection_group, globals.CF.RE(DH.XN(106600)));
                    isValid = false;
                }
                // Any negative ConnGroup is rejected. Otherwise a single-phase row must have 0 and
                // a three-phase row must have more than 0. For example, Phases = 3 with ConnGroup
                // = 0 gets the second phase message.
                if (u3w.ConnGroup < 0)
                {
                    currentGridViewLTransformers3W.SetColumnError(gridColumn_connection_group, globals.CF.RE(DH.XN(98721)));
                    isValid = false;
                }
                else
                {
                    if (u3w.Phases == 1)
                        if (u3w.ConnGroup > 0) 
                        {
                            currentGridViewLTransformers3W.SetColumnError(gridColumn_connection_group, globals.CF.RE(DH.XN(223958)));
                            isValid = false;
                        }
                    if (u3w.Phases == 3)
                        if (u3w.ConnGroup <= 0 ) 
                        {
                            currentGridViewLTransformers3W.SetColumnError(gridColumn_connection_group, globals.CF.RE(DH.XN(223981)));
                            isValid = false;
                        }
                }
            }
            // eror si descripcion es repetido
            foreach (var a in ltransformers)
            {
                // Every other entity is compared by reference, then by ordinal string equality.
                // "T1" and "t1" both pass, but two rows whose Description is null count as
                // duplicates.
                if (!ReferenceEquals(u3w, a))
                {
                    desc = a.Description;
                    if (u3w.Description == desc)
                    {
                        currentGridViewLTransformers3W.SetColumnError(gridColumn_Description, globals.CF.RE(DH.XN(80747)));
                        isValid = false;
                        break;
                    }
                }
            }
            // con campos son obligatorios
            if (u3w.Description == "" || u3w.Description == null)
            {
                // This message replaces a duplicate error on the same column, since both go to the
                // Description column.
                currentGridViewLTransformers3W.SetColumnError(gridColumn_Description, globals.CF.RE(DH.XN(106600)));
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Metodo para validar cada Celda cuando esta cambie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvALlLine_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Edits made while no context exists change nothing here.
            if (iG?.Project?.ctx == null)
                return;
            try
            {
                LibTransformers3W u3w = (LibTransformers3W)(sender as GridView).GetRow(e.RowHandle);
                // Changing Phases resets ConnGroup to the value ValidateTransformer accepts for
                // that phase count: 0 for single phase, 1 for three phase. Any other Phases value
                // leaves ConnGroup unchanged. The ports of the matching type-9 net cells are
                // cleared, as for a phase flip through ConnGroup below.
                if (e.Column.FieldName == DH.XN(146283))
                {
                    if (u3w.Phases == 1)
                        u3w.ConnGroup = 0;
                    if (u3w.Phases == 3)
                        u3w.ConnGroup = 1;
                    foreach (var x in iG.Project.ctx.NetsCell.Where(x => x.IDType == 9).ToList())
                    {
                        if (x.NetsTransformer3W.Any() && x.NetsTransformer3W.First().Code == u3w.Description)
                            x.NetsTransformer3W.First().NetsTransformerPorts3W.Clear();
                    }
                }

                // ConnGroup 0, -1, -2 and -3 map to one phase; any other value maps to three. For
                // example, ConnGroup 5 on a single-phase row sets Phases to 3. Ports are cleared
                // only when the phase count actually changes, and only on type-9 net cells whose
                // first 3W transformer's Code equals this row's Description.
                if (e.Column.FieldName == DH.XN(223729))
                {
                    var oldphase = u3w.Phases;
                    switch (u3w.ConnGroup)
                    {
                        case 0:
                        case -1:
                        case -2:
                        case -3:
                            u3w.Phases = 1;
                            break;
                        default:
                            u3w.Phases = 3;
                            break;
                    }
                    if (oldphase != u3w.Phases)
                    {
                        foreach (var x in iG.Project.ctx.NetsCell.Where(x => x.IDType == 9).ToList())
                        {
                            if (x.NetsTransformer3W.Any())
                            {
                                if (x.NetsTransformer3W.First().Code == u3w.Description)
                                {
                                    x.NetsTransformer3W.First().NetsTransformerPorts3W.Clear();

                                }

                            }
                        };
                    }
                }

                // Unsaved rows (ID 0) stop here. SaveRecord gives them a CrcCode if they lack one.
                // For saved rows, an edit to any electrical field or the connection group
                // recomputes CrcCode from the row.
                if (u3w.ID == 0)
                    return;
                // Aqui se actualizan los valores hash al editar un registro
                if (e.Column.FieldName == DH.XN(146283)
                || e.Column.FieldName == DH.XN(223299) || e.Column.FieldName == DH.XN(223794) || e.Column.FieldName == DH.XN(223823)
                || e.Column.FieldName == DH.XN(223370)
                || e.Column.FieldName == DH.XN(223399) || e.Column.FieldName == DH.XN(223429) || e.Column.FieldName == DH.XN(223463)
                || e.Column.FieldName == DH.XN(223474) || e.Column.FieldName == DH.XN(223520) || e.Column.FieldName == DH.XN(223543) || e.Column.FieldName == DH.XN(223577) || e.Column.FieldName == DH.XN(223623) || e.Column.FieldName == DH.XN(223646)
                || e.Column.FieldName == DH.XN(223673)
                || e.Column.FieldName == DH.XN(223701)
                || e.Column.FieldName == DH.XN(223729))
                    u3w.CrcCode = UFX.O(u3w);
            }
            catch (Exception ec)
            {
                // The error is shown and then rethrown, so the grid's own handling still sees it.
                VL.O(DH.XN(224004), ec, null);
                throw;
            }
        }
        #endregion

        #region Métodos de negocio
        /// <summary>
        /// Guardar los cambios y actualizar el almacenamiento
        /// </summary>
        private void SaveAllChanges()
        {

            // CN() runs only when a context exists, and it runs before the first confirmation, so
            // declining does not undo it. Declining also returns before EndEdit, which leaves
            // PreviousSave false.
            try
            {
                if (iG != null)
                {
                    if (iG.Project != null)
                    {
                        if (iG.Project.ctx != null)
                        { 
                            CN(); 
                        
                        }

                    }

                }
                if (!VL.O(iG.CF.RE(DH.XN(224041), 3), ""))
                    return;
                // When the storage check passes and the second prompt is confirmed, the project is
                // marked Changed and written through FN. Calculations are then flagged as not
                // saved, because the library data under them has changed.
                if (iG.Storage.XN())
                {
                    if (VL.O(iG.CF.RE(DH.XN(71190)) + DH.XN(5807) + iG.CF.RE(DH.XN(71213)), ""))
                    {
                        iG.Status.Value = XGSLabStatusEnum.Changed;
                        iG.Storage.FN(false, true);
                        MainWindow.Messages.O(MessageKind.Info, HFX.CF, iG.CF.RE(DH.XN(105280)), false);
                        iG.Calc.CalcSaved = false;
                    }
                }
                // Commits the binding source's pending edit and marks the window as saved.
                bsiGridControl.EndEdit();
                PreviousSave = true;
            }
            catch (Exception ec)
            {
                VL.NN(DH.XN(105303) + ec.Message);
                throw;
            }
        }

        /// <summary>
        /// Cuando se pierde foco y entra en otro objeto de cambia de foco es cuando 
        /// se actualiza los datos si es necesario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLibTransformers3W_Leave(object sender, EventArgs e)
        {
            // Without an application there is no context to check, so focus loss does nothing.
            if (iG == null)
                return;
            CheckPendingChanges();
        }

        public void CheckPendingChanges()
        {
            try
            {
                string message = iG.CF.RE(DH.XN(72760));
                // Nothing happens when no edit is pending or when iG.ZN is true. The question is
                // posted to the message panel and then asked through VL.O. A false answer discards
                // the edits; a true answer runs SaveAllChanges.
                if (!PreviousSave)
                {
                    if (iG.ZN)
                        return;
                    MainWindow.Messages.O(MessageKind.Question, HFX.TF, message, false);
                    if (!VL.O(message, ""))
                    {
                        // The flag is set before the reload, so this discard is not offered again
                        // while it runs.
                        PreviousSave = true;
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                        // The whole set is listed before each item is reloaded (UFX.O(context, entity)).
                        List<LibTransformers3W> selectedList = iG.Project.ctx.LibTransformers3W.ToList();
                        foreach (LibTransformers3W obj in selectedList)
                            UFX.O(iG.Project.ctx, obj);

                        // Rebinding after the reload makes the grid show the store's values in
                        // place of the discarded edits.
                        RefreshBindings();
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                    }
                    else
                        SaveAllChanges();
                }
            }
            catch (Exception ec)
            {
                VL.NN(DH.XN(105406) + ec.Message);
                throw;
            }
        }

        /// <summary>
        /// Runs as a cell's value is being edited, before CellValueChanged, so any edit marks the
        /// window as unsaved.
        /// </summary>
        private void gvALlLine_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (iG?.Project?.ctx == null)
                return;
            PreviousSave = false;
        }

        private void gvALlLine_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Row numbering in the indicator column is drawn by the shared helper.
            UU3WLib.Project_RowIndicator(sender, e);
        }
        #endregion
    }
}
