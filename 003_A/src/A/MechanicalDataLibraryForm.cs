/*
 * Shows the project's mechanical conductor library in a banded grid that is bound directly to the
 * entity context's local LibMechanicalData collection. On load, OnLoadData fills the rows and
 * lookup tables, then captions and display formats are localized and the filtered lookup lists are
 * filled; the lookup step runs again on every Enter. CellValueChanging flags unsaved work.
 * CellValueChanged keeps the shape fields, area, bundle count and checksum in step, and
 * ValidateRow then checks ranges and name uniqueness. The navigator buttons clone a row or open
 * the BW calculator, delete removes rows from Local, and save fills in missing checksums before
 * the base save and a reload. When focus leaves the form with flagged edits, the user either saves
 * to the database or has every stored row reloaded, which discards the edits.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.Entity;
using XGSLabGlobals;
using ValvoZa.Classes;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using PRIROBEXLibrary.Enums;
using PRIROBEXLibrary.Classes;
#region ExternalFiles
using G = ValvoZa.EntityHelpers;
#endregion
// The main window and its message kinds under the other naming's names
using Shell = A.MainWindow;
using MessageType = A.MessageKind;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace A
{
    /// <summary>
    /// Library form for mechanical conductor data. Rows live in the project context's
    /// LibMechanicalData.Local and are edited in the banded gridView1, or created and changed
    /// through the BW section calculator dialog.
    /// </summary>
    public class MechanicalDataLibraryForm : KNN
    {
        #region Embedded Code
        #region Auto-Generated Code
        #region [Root] Auto-Generated Code

        // Constructor
        public MechanicalDataLibraryForm() : base()
        {
            // This path only builds the controls. AddButtonNavigator is not called here, because
            // it reads ctx.Lang and this constructor passes no application object to the base.
            this.InitializeComponent();
        }
        // Constructor
        public MechanicalDataLibraryForm(IApplication ctx) : base(ctx, LibFormsType.Mechanical)
        {
            // The base receives the application object and the Mechanical library kind before the
            // designer controls are created.
            this.InitializeComponent();
            // This must run after InitializeComponent, because it adds buttons to navigatorControl
            // and points them at images in imageList. CustomAction later tells the buttons apart
            // by their Tag strings.
            this.AddButtonNavigator();
        }
        // Handles the Load event of the Equipments control.
        private void YNN_Load(object sender, EventArgs e)
        {
            // These view options go to gridView, the base class's view (djj). They do not go to
            // the banded gridView1, which the designer makes the grid's MainView.
            this.gridView.OptionsView.ShowGroupPanel = true;
            // Rows and lookup tables are loaded before YNN_Localize runs, so captions and formats
            // are applied to a grid that already has its data source.
            this.RefreshData(null);
            // If a band named group0 to group3 is missing, the load stops here with an exception.
            this.YNN_Localize();
            // The new-item row is hidden, so new rows come only from the calculator or the clone
            // button.
            this.gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            // This fills the four lookup lists. YNN_Enter repeats it whenever the form gets focus.
            this.YNN_Load_Localize();

            // CustomStrip is the base's hidden extra menu item. Only its text and image are set
            // here.
            CustomStrip.Text = ctx.Lang.STR[Str.STR_GRID_CLEAR]; // Этой строкой показываем текст кнопки
            CustomStrip.Image = Resources.Clear_16x16;  // Этой строкой картинку указываем
            // The calculate entry goes into the iCaclulations menu. It uses the same handler and
            // the same single-selection rule as the grid action.
            var subitem = new ToolStripMenuItem(ctx.Lang.STR[Str.STR_CALCULATE], null, KN_ProjectCaliculationExecute);
            // The menu item is created with KN_ProjectCaliculationExecute as its click handler, so
            // it runs the same calculator path as the grid.
            subitem.Image = Resources.btnCALC16x16;
            // The item is appended to the end of the iCaclulations menu each time the form loads.
            int menuItemPosition = iCaclulations.Items.Add(subitem);

            // The localized mechanical-calculation title replaces the designer's window text.
            Text = ctx.Lang.STR[Str.STR_MECH_CALC];


        }

        #endregion
        // Fills the data solurce controls such as Look Up Edits and Grids with data from the Data base
        private void YNN_Load_Localize()
        {

            // Lookups are filled only while a project context exists. YNN_Enter calls this again
            // each time the form gets focus.
            if (ctx.Project == null || ctx.Project.ctx == null) return;

            // Each lookup editor lists only some values. Cross-section types are limited to enum
            // value 0, shapes and bundle arrangements to 0 and 1, and conductor types to Normal,
            // Grounding and Rebar.
            bindingSource1.DataSource = ctx.Properties.Lang.MechCTypeMap.Where(c => c.MyEnum2Int == 0).ToList(); //Cross-section Types
            // Each ToList makes a separate list from the filtered map. The lookup only reflects
            // later changes to the map when this method runs again.
            bindingSource2.DataSource = ctx.Properties.Lang.MechShapeMap.Where(c => c.MyEnum2Int == 0 || c.MyEnum2Int == 1).ToList();
            bindingSource3.DataSource = ctx.Properties.Lang.MechBundleArrangMap.Where(c => c.MyEnum2Int == 0 || c.MyEnum2Int == 1).ToList();
            // bindingSource4 feeds the IdCondType column's lookup editor. Its ValueMember "Value"
            // is what gets stored in the row.
            bindingSource4.DataSource = ctx.Properties.Lang.ConTypeMap.Where(c => c.CType == ConductorTypeEnum.Normal || c.CType == ConductorTypeEnum.Grounding || c.CType == ConductorTypeEnum.Rebar).ToList();
        }
        // Opens the Section Calculator form
        private void KN_ProjectCaliculationExecute(object sender, EventArgs e)
        {
            //Gets Selected rows
            int[] selectedRows = gridView1.GetSelectedRows();

            //Only opens when it has an empty selection or a single selection
            if (selectedRows.Length > 1) { return; }


            // Formulario de calculadora
            //Opens the Calc form. If selection is empty it add a new values
            BW Calculadora;
            // With no selection, the calculator opens with a null row and creates a new entry.
            if (selectedRows.Length == 0)
            {
                Calculadora = new BW(ctx, null);
            }
            else
            {
                // GetRow is cast with as, so a row that is not a LibMechanicalData becomes null
                // and the calculator treats it as a new entry.
                LibMechanicalData cur_row = gridView1.GetRow(selectedRows[0]) as LibMechanicalData;
                // The calculator gets the row object that the grid itself shows, not a copy made
                // here.
                Calculadora = new BW(ctx, cur_row);
            }

            // ShowDialog blocks until the calculator closes. The refresh below therefore runs only
            // after the user is done with it.
            System.Windows.Forms.DialogResult result = Calculadora.ShowDialog();
            // The grid is refreshed after the dialog closes, whatever the result, so values the
            // calculator wrote into the row are shown.
            gridView.RefreshData();
        }

        #endregion
        #endregion
        #region Public
        /// <summary>
        /// The navigator arguments are ignored, and every refresh does a full reload.
        /// </summary>
        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            // Every navigator refresh goes through OnLoadData, the same path that Load and the
            // discard branch of SaveMAllChanges use.
            this.OnLoadData();
        }
        /// <summary>
        /// Reloads library rows and lookup tables into the project context and rebinds the grid to
        /// the context's Local collection. Exceptions go to CD.CatchException instead of
        /// propagating.
        /// </summary>
        public void OnLoadData()
        {

            // The guard below returns before BeginUpdate, so a missing project never leaves the
            // grid in update mode.
            try
            {
                // Nothing loads while no project context is open. The grid keeps its previous
                // source.
                if (ctx.Project == null || ctx.Project.ctx == null) return;
                // BeginUpdate and EndUpdate at 135 wrap the reload so the grid repaints once, not
                // after each lookup load.
                gridControl1.BeginUpdate();
                //Loads the data
                ctx.Project.ctx.LibMechanicalData.Load();
                // The related lookup tables are loaded into the same project context right after
                // the library rows, each with the second argument set to true.
                G.LoadLookupFormTypeData(ctx.Project.ctx, true);
                G.LoadLookupConTypeData(ctx.Project.ctx, true);
                G.LoadLookupMechShapeData(ctx.Project.ctx, true);
                G.LoadLookupMechBundleArrangementData(ctx.Project.ctx, true);
                G.LoadLookupMechCTypeData(ctx.Project.ctx, true);
                G.LoadLookupUnitsData(ctx.Project.ctx, true);
                //Establece el DataSource al BindingSource
                bindingSource5.DataSource = null;
                // The grid binds straight to the context's Local collection through ToBindingList.
                // Adds and removes on Local, such as a clone or a delete, then show in the grid
                // with no extra copy.
                bindingSource5.DataSource = ctx.Project.ctx.LibMechanicalData.Local.ToBindingList();
                // Refrescamos aqui en vez de sobre el control BandedGrid1 para q la edicion de celdas q no se valida
                // al pulsar el botón Cancelar en el forms de Cálculo de Secciones pueda deshacerse
                this.gridView.RefreshData();

                // This ends the update started above and lets the grid repaint with the new
                // binding.
                gridControl1.EndUpdate();
            }
            catch (Exception e)
            {
                ((CD)this).CatchException(e);
            }
        }
        // Add the custom buttons to the corresponding navigator
        private void AddButtonNavigator()
        {
            // The clone button is added before the calculate button, so it sits first among the
            // custom buttons.
            NavigatorCustomButton btnClone = navigatorControl.Buttons.CustomButtons.Add();
            // Image indexes refer to imageList as set up in InitializeComponent. Index 13 is the
            // extension icon and index 20 is the zoom-in icon.
            btnClone.ImageIndex = 13;
            // The hint is localized through ctx.Lang, which is why this method needs the
            // application object from the second constructor.
            btnClone.Hint = ctx.Lang.STR[Str.STR_CLONE];
            // The string CLONE is compared literally in CustomAction.
            btnClone.Tag = "CLONE";

            // The ADD button's hint reads as calculate, and pressing it opens the calculator for a
            // new entry.
            NavigatorCustomButton btnAdd = navigatorControl.Buttons.CustomButtons.Add();
            btnAdd.Tag = "ADD";
            btnAdd.Hint = ctx.Lang.STR[Str.STR_CALCULATE];
            btnAdd.ImageIndex = 20;

        }
        // Custom actions of the Add buttons
        public override void CustomAction(NavigatorButtonClickEventArgs e)
        {
            // The base handles its shared actions first, and then this method checks the Tag for
            // this form's own buttons.
            base.CustomAction(e); //Llamada a la función base
            // ToString is called on the Tag directly, so every custom button that reaches this
            // point must carry a Tag.
            string keypressed = e.Button.Tag.ToString();
            // These tag strings must match the tags set in AddButtonNavigator.
            if (keypressed == "CLONE")
            {
                // With an empty list, Current is null and cloning does nothing.
                if (bindingSource5.Current != null)
                {
                    var editedObject = (LibMechanicalData)bindingSource5.Current;
                    // The clone comes from EntityHelper.Clone. The selected row itself is not
                    // changed.
                    var valueToChange = EntityHelper.Clone<LibMechanicalData>(editedObject);
                    // The clone gets the localized clone text appended to its name. This keeps it
                    // from failing the duplicate-name check against its source.
                    valueToChange.Description = valueToChange.Description + ctx.Lang.STR[Str.STR_CLONE];
                    // Adding to the DbSet also puts the entity into Local. The binding list that
                    // bindingSource5 uses is built on Local, so the clone appears in the grid
                    // without a reload.
                    ctx.Project.ctx.LibMechanicalData.Add(valueToChange);

                    // Cloning marks the project as modified, and MoveLast then focuses the new row
                    // at the end of the list.
                    ProjectHelper.SetProjectModified(ctx, false);

                    // The binding source moves to its last item, where the new entity was
                    // appended.
                    bindingSource5.MoveLast();
                }
            }
            else if (keypressed == "ADD")
            {

                // Formulario de calculadora
                BW Calculadora = new BW(ctx, null);
                // ADD always opens the calculator with a null row, whatever is selected in the
                // grid.
                System.Windows.Forms.DialogResult result = Calculadora.ShowDialog();


            }
        }
        // Localizes the band captions, column captions and column tooltips of the grid
        private void YNN_Localize()
        {
            // This local variable hides the form's gridView property. In this method it is the
            // banded gridView1, so captions and formats go to the main view.
            var gridView = gridView1 as GridView;

            // Band names must match the designer names group0 to group3. SingleOrDefault returns
            // null for a missing band, and the caption assignment would then throw.
            var group0 = (gridView as BandedGridView).Bands.SingleOrDefault((p) => p.Name == "group0");
            // Band captions are set one by one. Each SingleOrDefault would also throw if two bands
            // shared a name.
            group0.Caption = ctx.Lang.STR[Str.STR_COMM];

            var group1 = (gridView as BandedGridView).Bands.SingleOrDefault(p => p.Name == "group1");
            group1.Caption = ctx.Lang.STR[Str.STR_MD_GEN];

            var group2 = (gridView as BandedGridView).Bands.SingleOrDefault(p => p.Name == "group2");
            group2.Caption = ctx.Lang.STR[Str.STR_MD_CALC];

            var group3 = (gridView as BandedGridView).Bands.SingleOrDefault(p => p.Name == "group3");
            group3.Caption = ctx.Lang.STR[Str.STR_MD_OUT];

            //Shared Columns
            gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.IdCrosSectionType).Caption = ctx.Lang.STR[Str.STR_SECTYPE] + G.Cpf;
            // G.Cpf is appended only to the lookup columns and the name column.
            gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.IdCondType2).Caption = ctx.Lang.STR[Str.STR_SHAPE] + G.Cpf;
            gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.IdCondType).Caption = ctx.Lang.STR[Str.STR_CONDUCTOR_TYPE] + G.Cpf;
            // ColumnByFieldName matches FieldName, not the designer name. The ID field is shown in
            // the column named IdCrosSectionType, and CrcCode in the column named ID.
            gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.ID).Caption = ctx.Lang.STR[Str.STR_ID];
            gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.Description).Caption = ctx.Lang.STR[Str.STR_NAME] + G.Cpf;
            // The checksum caption goes on the CrcCode column, which CellValueChanged and
            // SaveRecord fill in.
            gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.CrcCode).Caption = ctx.Lang.STR[Str.STR_CHECKSUM];


            //Cross-Section Columns
            GridColumn mchn_d = gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.mchn_d);
            // Tooltips are set unconditionally. Only the display format depends on the unit
            // system.
            mchn_d.ToolTip = ctx.Lang.STR[Str.STR_MD_TUBE_ODIAM_TIP];
            // Metric projects use the Metric display format. Other projects use the unit-specific
            // Length, Area, Drag, Stress or LongLength formats.
            GridColumnHelper.SetDisplayFormat(mchn_d, eLengthUnits == ProjectUnits.Metric ? UnitFormat.Metric : UnitFormat.Length, 0, 1);

            // Width and height use the same Length format choice as the diameter.
            GridColumn mchn_b = gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.mchn_b);
            mchn_b.ToolTip = ctx.Lang.STR[Str.STR_MD_RECT_WIDTH_TIP];
            GridColumnHelper.SetDisplayFormat(mchn_b, eLengthUnits == ProjectUnits.Metric ? UnitFormat.Metric : UnitFormat.Length, 0, 1);

            GridColumn mchn_c = gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.mchn_c);
            mchn_c.ToolTip = ctx.Lang.STR[Str.STR_MD_RECT_HEIGHT_TIP];
            GridColumnHelper.SetDisplayFormat(mchn_c, eLengthUnits == ProjectUnits.Metric ? UnitFormat.Metric : UnitFormat.Length, 0, 1);

            GridColumn mchn_s = gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.mchn_s);
            mchn_s.ToolTip = ctx.Lang.STR[Str.STR_MD_CALC_AREA_TIP];
            // The area switches to the Area format in non-metric projects, not the Length format.
            GridColumnHelper.SetDisplayFormat(mchn_s, eLengthUnits == ProjectUnits.Metric ? UnitFormat.Metric : UnitFormat.Area, 0, 1);

            GridColumn mchn_w = gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.mchn_w);
            mchn_w.ToolTip = ctx.Lang.STR[Str.STR_MD_DRAG_TIP];
            // The drag column uses the Drag format in non-metric projects.
            GridColumnHelper.SetDisplayFormat(mchn_w, eLengthUnits == ProjectUnits.Metric ? UnitFormat.Metric : UnitFormat.Drag, 0, 1);

            GridColumn mchn_gamaf = gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.mchn_fy);
            mchn_gamaf.ToolTip = ctx.Lang.STR[Str.STR_MD_GAMA_FAC_TIP];
            // The mchn_fy column is located here under the variable name mchn_gamaf and uses the
            // Stress format.
            GridColumnHelper.SetDisplayFormat(mchn_gamaf, eLengthUnits == ProjectUnits.Metric ? UnitFormat.Metric : UnitFormat.Stress, 0, 1);

            GridColumn mchn_E = gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.mchn_E);
            mchn_E.ToolTip = ctx.Lang.STR[Str.STR_MD_GAMA_FAC_TIP];
            GridColumnHelper.SetDisplayFormat(mchn_E, eLengthUnits == ProjectUnits.Metric ? UnitFormat.Metric : UnitFormat.Stress, 0, 1);

            GridColumn bndl_n = gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.bndl_n);
            bndl_n.ToolTip = ctx.Lang.STR[Str.STR_MD_BUNNSUB_TIP];
            // The bundle count has no unit, so it always uses the Metric format.
            GridColumnHelper.SetDisplayFormat(bndl_n, UnitFormat.Metric, 0, 1);

            GridColumn bndl_cs = gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.bndl_cs);
            bndl_cs.ToolTip = ctx.Lang.STR[Str.STR_MD_BUNDLESPACE_TIP];
            GridColumnHelper.SetDisplayFormat(bndl_cs, eLengthUnits == ProjectUnits.Metric ? UnitFormat.Metric : UnitFormat.Length, 0, 1);

            // The bundle type, d1 and d2 columns get captions only: no tooltip and no display
            // format.
            gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.IdCondType3).Caption = ctx.Lang.STR[Str.STR_BUNDLETYPE];
            gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.mchn_d1).Caption = ctx.Lang.STR[Str.STR_MD_D1];
            gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.mchn_d2).Caption = ctx.Lang.STR[Str.STR_MD_D2];

            GridColumn mchn_d3 = gridView.Columns.ColumnByFieldName(MechanicalLibraryFields.mchn_d3);
            // The tooltip ends with the localized meters or feet label, chosen by the same unit
            // test that chooses the format.
            mchn_d3.ToolTip = ctx.Lang.STR[Str.STR_MD_D3_TIP] + (eLengthUnits == ProjectUnits.Metric ? ctx.Lang.STR[Str.STR_MTU_METERS] : ctx.Lang.STR[Str.STR_MTU_FEET]);
            GridColumnHelper.SetDisplayFormat(mchn_d3, eLengthUnits == ProjectUnits.Metric ? UnitFormat.Metric : UnitFormat.LongLength, 0, 1);

            // Invalidate repaints the form's gridView after the captions and formats change.
            this.gridView.Invalidate();

        }
        // Saves the data to the DB
        public override void SaveRecord(NavigatorButtonClickEventArgs
e)
        {

            //Set Unique Codes
            foreach (var model in ctx.Project.ctx.LibMechanicalData.Local.ToList())
            {
                // An empty or null CrcCode is computed for every local row before saving. New rows
                // skip this step in CellValueChanged because their ID is 0.
                if (model.CrcCode == null || model.CrcCode == "")
                    model.CrcCode = G.CalculateCrcCode2(model);
            }

            // In View status, saving goes ahead only if GridViewHelper.CanSaveChanges allows it.
            // In any other status, the status is set to Saved.
            if (ctx.Status.Status == XGSLabStatusEnum.View)
            {
                // The empty CrcCodes have already been filled in above, so they stay set even when
                // CanSaveChanges stops the save.
                if (!GridViewHelper.CanSaveChanges(ctx)) { return; }
            }
            else { ctx.Status.Status = XGSLabStatusEnum.Saved; }


            // The base class saves, then the grid is reloaded so it shows the persisted rows.
            base.SaveRecord(e);
            // The reload rebinds the grid to Local after the base save has finished.
            RefreshData(null);

            // The success message is shown after the reload, whether or not the base save changed
            // anything visible.
            Shell.Messages.ShowText(MessageType.Succes, MessageColors.Success, ctx.Lang.STR[Str.STR_MD_SAVESUCCES], true);
            // The detail panel's type and description combos are refreshed because the library
            // names may have changed.
            Shell.DetailPanel.UpdateComboTypeAndDescription();

        }
        /// <summary>
        /// Runs only from SaveMAllChanges after the user agrees to save. It asks a second question
        /// before the database is written.
        /// </summary>
        private void SaveMChanges()
        {
            try
            {
                // Comprobamos si existe el formulario Project Editor
                if (ctx != null)
                {
                    if (ctx.Project != null && ctx.Project.ctx != null)
                    {
                        // SetLibraryCursor (CN) runs before the save question, so it happens even
                        // if the user then declines.
                        SetLibraryCursor();


                        // Actualizamos el formulario Project Editor no se refrescan las etiquetas
                        if (FormsHelper.Exists<DH>(ctx.MainWindow))
                        {
                            // The Project Editor form (DH) updates its labels only when it is
                            // already open in the main window.
                            FormsHelper.GetForm<DH>(ctx.MainWindow).UpdateLabels();
                        }
                    }
                }

                // Preguntamos si es necesario Salvar los datos de la aplicación
                if (!MessageHelper.SQ(ctx.Lang.STR[Str.STR_YMD_SAVE], "")) { return; }

                // Salvamos los datos de la aplicación
                if (ctx.Storage.SaveDataBase())
                {
                    // Actualizamos los cambios en el formulario Project Editor
                    if (MessageHelper.SQ(ctx.Lang.STR[Str.STR_ACTUALIZAR_PROYECTO] + G.Cpf + ctx.Lang.STR[Str.STR_ACTUALIZAR_PROYECTO_text], ""))
                    {
                        // The project is marked as Saved before SaveProReload so the reload does
                        // not treat the library change as pending.
                        ctx.Status.Status = XGSLabStatusEnum.Saved;
                        // The project is saved and reloaded only after ctx.Storage.SaveDataBase
                        // succeeds and the user agrees to update the project.
                        ctx.Storage.SaveProReload(false, true);

                        Shell.Messages.ShowText(MessageType.Succes, MessageColors.Success, ctx.Lang.STR[Str.STR_CAL_SAVE_CAL], false);
                        // CalcSaved is cleared after the project reload.
                        ctx.Calc.CalcSaved = false;
                    }
                }

                // Completamos la actualización del DataSource
                bindingSource5.EndEdit();
                // EndEdit commits the current row, and the flag is cleared so leaving the form
                // does not prompt again.
                form_editpossible = true;
            }
            catch (Exception msg)
            {
                // The error text is shown and the exception is rethrown. SaveMAllChanges catches
                // it again, shows its own message and rethrows once more.
                MessageHelper.ShowMessage(ctx.Lang.STR[Str.STR_CAL_SAVE_ERROR] + msg.Message);
                throw;
            }
        }
        // Updates the localization changes that left un-saved
        private void MChanges(object sender, EventArgs e)
        {
            // The Leave handler can run without an application object, and in that case it does
            // nothing.
            if (ctx == null) { return; }
            // Any exception from the save path leaves this Leave handler after being shown twice.
            SaveMAllChanges();
        }

        // Save all the local unsaved changes
        public void SaveMAllChanges()
        {
            try
            {
                // The same localized text is used for the status-bar warning and for the yes/no
                // question.
                String str = ctx.Lang.STR[Str.STR_MD_UNSAVED_MECHTYPE];
                // The prompt appears only when an edit has happened since the last save or reload,
                // and only while ctx.SaveDataBaseStop is not set.
                if (!form_editpossible)
                {
                    if (!ctx.SaveDataBaseStop)
                    {
                        // Preguntamos si es necesario Salvar los datos de la aplicación
                        Shell.Messages.ShowText(MessageType.Warning, MessageColors.Warning, str, false);
                        // Declining the save reloads every LibMechanicalData entity from the
                        // database, which throws away the local edits. The flag is reset first, so
                        // leaving the form again does not ask a second time.
                        if (!MessageHelper.SQ(str, ""))
                        {
                            // The flag is set before the reload, so the question is not asked
                            // again during this discard.
                            form_editpossible = true;

                            // The wait cursor is restored only after the reload and rebind below
                            // have finished.
                            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                            // Enumerating the DbSet itself runs a database query, so only rows
                            // stored in the database are reloaded. Rows added since the last save
                            // are not in this list.
                            foreach (var e23 in ctx.Project.ctx.LibMechanicalData.ToList())
                            {
                                // Each stored entity is reloaded one at a time through
                                // G.ReloadEntity on the project context.
                                G.ReloadEntity(ctx.Project.ctx, e23);
                            }
                            // OnLoadData rebinds the grid to Local so that the reloaded values are
                            // shown.
                            OnLoadData();
                            System.Windows.Forms.Cursor.Current = Cursors.Default;

                        }
                        else
                        {
                            // Accepting the save hands off to SaveMChanges. Its exceptions are
                            // shown here and then rethrown.
                            SaveMChanges();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This message is shown in addition to any message from SaveMChanges, and then the
                // exception is rethrown.
                MessageHelper.ShowMessage("YNN Error occured while saving changes data. " + ex.Message);
                throw;
            }
        }
        // Deletes the selected rows from the grid and from the DB
        public override void AN()
        {
            // Deletion reads the selection from the banded main view, gridView1.
            var gridView = gridView1 as GridView;
            int[] _rowHandles = gridView.GetSelectedRows();
            // With nothing selected, the method returns before any question is asked.
            if (_rowHandles.Length == 0) { return; }

            // If the user declines, nothing is removed and no project change is started.
            if (!MessageHelper.SQ(ctx.Lang.STR[Str.STR_MD_DELDATAQ], "")) { return; }

            // The project step runs before processing begins and before any row is removed.
            ProjectHelper.BeginProjectChange(ctx);
            // BeginProcessingData is paired with EndProcessingData at the end of this method.
            ctx.MainWindow.BeginProcessingData();

            //Borramos la selección
            List<LibMechanicalData> dbrnew = new List<LibMechanicalData>();
            // The row objects are collected first, because removing entities from Local while
            // still reading row handles would shift those handles.
            foreach (var handle in _rowHandles)
            {
                // Each handle is turned into its entity while the view still shows every selected
                // row.
                LibMechanicalData rObjt = (LibMechanicalData)gridView.GetRow(handle);
                dbrnew.Add(rObjt);
            }
            //Fast-Mode delete
            ctx.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
            foreach (var rObjt in dbrnew)
            {
                // Removing an entity from Local is how it leaves the context. Remove returns false
                // for an object that is not in Local, and the loop simply moves on.
                bool wasRemoved = ctx.Project.ctx.LibMechanicalData.Local.Remove(rObjt);
            }
            // Automatic change detection is turned back on right after the removals, before any
            // other context work.
            ctx.Project.ctx.Configuration.AutoDetectChangesEnabled = true;


            // CN runs after the removals so it sees the reduced Local collection.
            SetLibraryCursor();

            // Actualizamos el formulario ProjectEditor.
            if (FormsHelper.Exists<DH>(ctx.MainWindow))
            {
                // Open Project Editor labels are refreshed because the library rows they refer to
                // may be gone.
                FormsHelper.GetForm<DH>(ctx.MainWindow).UpdateLabels();
            }

            // RefreshData lets the view drop the removed rows from its display.
            gridView.RefreshData();
            // This closes the processing state opened before the removals.
            ctx.MainWindow.EndProcessingData();
        }

        //Update in DB
        public override void UpdateToDB(NavigatorButtonClickEventArgs e)
        {

            // DetectChanges is called explicitly so that edits made while automatic detection was
            // off are picked up before the labels refresh.
            ctx.Project.ctx.ChangeTracker.DetectChanges();

            // SetLibraryCursor runs only after DetectChanges, so it works with up-to-date change
            // tracking.
            SetLibraryCursor();

            // Actualizamos el formulario ProjectEditor.
            if (FormsHelper.Exists<DH>(ctx.MainWindow))
            {
                // As in delete, the Project Editor labels update only if that form is open.
                FormsHelper.GetForm<DH>(ctx.MainWindow).UpdateLabels();
            }
        }

        #region Grid Events
        // Validates the information about the cross-section type inside the grid
        private void gridView1_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // The sender is the view that raised the event. The row is read from it by handle.
            var gridView = sender as GridView;
            var curRow = (LibMechanicalData)gridView.GetRow(e.RowHandle);
            // The result of the shared check decides whether the grid accepts the row.
            e.Valid = gridView1_ValidateRow_Local(ctx, sender, curRow);
        }
        // Loads the validation of all the Cross-Section types
        private bool gridView1_ValidateRow_Local(IApplication ctx, object sender, LibMechanicalData cur_row)
        {
            // With no open project context, every row is treated as valid so editing is not
            // blocked.
            if (this.ctx?.Project?.ctx == null) { return true; }


            // Errors are set on the view that raised the event.
            var views = sender as GridView;
            // Every IsNullable call receives valid by ref, so a single failing check keeps it
            // false to the end.
            bool valid = true;
            // These unit suffixes are appended to the validation messages: length, area and drag
            // per length, in metric or imperial form.
            string L = ProjectUnits.Metric == eLengthUnits ? ctx.Lang.STR[Str.STR_MTU_METERS] : ctx.Lang.STR[Str.STR_SECTIONLENGTH_INCHES];
            // Unit labels follow eLengthUnits. Metric uses meters, square meters and N/m, and
            // other systems use inches, square inches and lbf/ft.
            string La = ProjectUnits.Metric == eLengthUnits ? ctx.Lang.STR[Str.STR_MTU_METERS2] : ctx.Lang.STR[Str.STR_AREA_INCH];
            string Lf = ProjectUnits.Metric == eLengthUnits ? ctx.Lang.STR[Str.STR_MTU_NM] : ctx.Lang.STR[Str.STR_MTU_LBFT];
            //Value
            if (cur_row == null) { return true; }

            // Errors from the previous validation pass are removed first, so only current problems
            // are marked.
            views.ClearColumnErrors();

            GridColumn mchn_desc = GridColumnHelper.GetColumn(views, MechanicalLibraryFields.Description);
            GridColumn mchn_ShapSec = GridColumnHelper.GetColumn(views, MechanicalLibraryFields.mchn_d);
            GridColumn mchn_b = GridColumnHelper.GetColumn(views, MechanicalLibraryFields.mchn_b);
            GridColumn mchn_c = GridColumnHelper.GetColumn(views, MechanicalLibraryFields.mchn_c);
            // The variable names do not follow the fields. mchn_Hd is the mchn_s (area) column,
            // mchn_hd is the mchn_w column, and mchn_s below is the bndl_cs column.
            GridColumn mchn_Hd = GridColumnHelper.GetColumn(views, MechanicalLibraryFields.mchn_s);
            GridColumn mchn_hd = GridColumnHelper.GetColumn(views, MechanicalLibraryFields.mchn_w);
            GridColumn mchn_sig = GridColumnHelper.GetColumn(views, MechanicalLibraryFields.mchn_fy);
            GridColumn mchn_sigm = GridColumnHelper.GetColumn(views, MechanicalLibraryFields.mchn_E);
            GridColumn mchn_p = GridColumnHelper.GetColumn(views, MechanicalLibraryFields.bndl_n);
            GridColumn mchn_s = GridColumnHelper.GetColumn(views, MechanicalLibraryFields.bndl_cs);


            // 1 DIAMETRO RANGO (0.0H y MAYOR)
            GridViewHelper.IsNullable(ref valid, this.ctx, views, mchn_ShapSec, cur_row.mchn_d, Comparisons.LessThan, 0, 0.0, "V024", "M150", ", " + L);

            // The first pass rejects negative values for all three dimensions with M150, whatever
            // the shape. For example, a diameter of -0.1 fails here, while 0 passes this pass.
            GridViewHelper.IsNullable(ref valid, this.ctx, views, mchn_b, cur_row.mchn_b, Comparisons.LessThan, 0, 0.0, "V024", "M150", ", " + L);
            GridViewHelper.IsNullable(ref valid, this.ctx, views, mchn_c, cur_row.mchn_c, Comparisons.LessThan, 0, 0.0, "V024", "M150", ", " + L);

            // Next, zero is rejected only for the dimensions the chosen shape uses. That is the
            // diameter for TLD and both width and height for RCT.
            if (cur_row.IdCondType2 == (int)LibMz2_TypeEnum.TLD)
            {
                // For TLD, the LessThanOrEqual test also rejects 0 with M149. A round row with
                // mchn_d = 0 passes the first pass but fails here.
                GridViewHelper.IsNullable(ref valid, this.ctx, views, mchn_ShapSec, cur_row.mchn_d, Comparisons.LessThanOrEqual, 0, 0.0, "V024", "M149", ", " + L);
            }
            else if (cur_row.IdCondType2 == (int)LibMz2_TypeEnum.RCT)
            {
                // For RCT, both width and height must be above 0. With b = 0.5 and c = 0, only the
                // height column gets an error.
                GridViewHelper.IsNullable(ref valid, this.ctx, views, mchn_b, cur_row.mchn_b, Comparisons.LessThanOrEqual, 0, 0.0, "V024", "M149", ", " + L);
                // The height check runs even when the width check has already failed, so both
                // columns can be marked at the same time.
                GridViewHelper.IsNullable(ref valid, this.ctx, views, mchn_c, cur_row.mchn_c, Comparisons.LessThanOrEqual, 0, 0.0, "V024", "M149", ", " + L);

            }
            // Spacing between sub-conductors must be positive only when the bundle holds more than
            // one sub-conductor.
            if (cur_row.bndl_n > 1) GridViewHelper.IsNullable(ref valid, this.ctx, views, mchn_s, cur_row.bndl_cs, Comparisons.LessThanOrEqual, 0, 0.0, "V024", "M149", ", " + L);



            // 2 AREA
            GridViewHelper.IsNullable(ref valid, this.ctx, views, mchn_Hd, cur_row.mchn_s, Comparisons.LessThan, 0, 0.0, "V024", "M150", ", " + La);


            // 3 POR ARRASTRE ULTIMO RANGO
            GridViewHelper.IsNullable(ref valid, this.ctx, views, mchn_hd, cur_row.mchn_w, Comparisons.LessThanOrEqual, 0, 0.0, "V024", "M149", ", " + Lf);

            // 4 Factor Gamma PARA EL LÍMITE DE FLUENCIA, PARA EL MÓDULO DE YOUNG Y PARA EL ÁREA         
            GridViewHelper.IsNullable(ref valid, this.ctx, views, mchn_sig, cur_row.mchn_fy, Comparisons.LessThanOrEqual, 0, 0.0, "V024", "M149", ", ");
            // mchn_fy and mchn_E must both be above 0. These two checks add no unit suffix after
            // the comma.
            GridViewHelper.IsNullable(ref valid, this.ctx, views, mchn_sigm, cur_row.mchn_E, Comparisons.LessThanOrEqual, 0, 0.0, "V024", "M150", ", ");
            // A bundle needs at least one sub-conductor.
            GridViewHelper.IsNullable(ref valid, this.ctx, views, mchn_p, cur_row.bndl_n, Comparisons.LessThan, 1, 0.0, "V024", "M150", "D020");
            //Grid spacing (rest to 0)
            GridViewHelper.IsNullable(ref valid, this.ctx, views, mchn_s, cur_row.bndl_cs, Comparisons.LessThan, 0, 0.0, "V024", "M150", ", " + L);

            // 5 NOMBRE
            foreach (var model in this.ctx.Project.ctx.LibMechanicalData.Local.ToList())
            {
                // Names must be unique across all other rows, saved or not. The comparison is
                // exact and case-sensitive, and the first match ends the scan.
                if (!ReferenceEquals(cur_row, model))
                {
                    // == on strings compares ordinally. Two rows with null descriptions count as
                    // duplicates of each other here.
                    if (cur_row.Description == model.Description)
                    {
                        // The duplicate message is set on the name column, and the check below can
                        // set another message on that same column.
                        views.SetColumnError(mchn_desc, ctx.Lang.STR["MSG085"]);
                        valid = false;
                        // After the first duplicate, the remaining rows are not scanned.
                        break;
                    }
                }
            }

            // A missing or empty name is reported even when a duplicate was already found.
            if (cur_row.Description == "" || cur_row.Description == null)
            {
                // A null or empty name always fails, even when no other row exists.
                views.SetColumnError(mchn_desc, ctx.Lang.STR["MSG281"]);
                valid = false;
            }
            // The result is true only if no range, duplicate or empty-name check failed.
            return valid;
        }
        // Check if a Cross-Section Type has changed
        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Without a project context, edits are not adjusted and no checksum is computed.
            if (ctx?.Project?.ctx == null) { return; }

            try
            {

                // The sender is the view being edited. The row is the entity behind the edited
                // handle.
                var views = sender as GridView;
                var cur_row = (LibMechanicalData)views.GetRow(e.RowHandle);


                //Clearing cross-section values when necessary
                if (e.Column.FieldName == MechanicalLibraryFields.mchn_d)
                {
                    // Entering a diameter makes the row round, so the rectangle dimensions are
                    // zeroed. Otherwise the validation and area rules for both shapes would apply
                    // to the same row.
                    cur_row.IdCondType2 = (int)LibMz2_TypeEnum.TLD;
                    // The width and height are set straight on the entity, so the grid shows them
                    // after its next refresh of this row.
                    cur_row.mchn_b = 0;
                    cur_row.mchn_c = 0;

                    // The area is recalculated only for the Simple bundle arrangement. Other
                    // arrangements keep their stored mchn_s.
                    if (cur_row.IdCondType3 == (int)LibMz3_TypeEnum.Simple)
                    {
                        // The area is πd²/4. For example, d = 0.02 gives π × 0.0004 / 4 ≈
                        // 3.1416e-4.
                        var temp_propt8 = cur_row.mchn_d;
                        if (temp_propt8.ToString() != "" || float.TryParse(temp_propt8.ToString(), out _))
                            cur_row.mchn_s = ((Math.PI) * Math.Pow(cur_row.mchn_d, 2)) / 4;
                    }
                }
                else if (e.Column.FieldName == MechanicalLibraryFields.mchn_b || e.Column.FieldName == MechanicalLibraryFields.mchn_c)
                {
                    // Entering a width or height makes the row rectangular, so the diameter is
                    // zeroed.
                    cur_row.IdCondType2 = (int)LibMz2_TypeEnum.RCT;
                    // The diameter is zeroed before the area step below.
                    cur_row.mchn_d = 0;

                    // For a Simple bundle, the area is width times height. For example, b = 0.05
                    // and c = 0.01 give 0.0005.
                    if (cur_row.IdCondType3 == (int)LibMz3_TypeEnum.Simple)
                    {
                        var temp_propt8 = cur_row.mchn_d;
                        if (temp_propt8.ToString() != "" || float.TryParse(temp_propt8.ToString(), out _))
                            cur_row.mchn_s = (cur_row.mchn_b) * (cur_row.mchn_c);
                    }
                }

                else if (e.Column.FieldName == MechanicalLibraryFields.IdCondType2)
                {
                    // Choosing the shape in the lookup clears the other shape's dimensions but
                    // leaves the area unchanged.
                    if (cur_row.IdCondType2 == (int)LibMz2_TypeEnum.TLD)
                    {
                        cur_row.mchn_b = 0;
                        cur_row.mchn_c = 0;
                    }
                    else if (cur_row.IdCondType2 == (int)LibMz2_TypeEnum.RCT)
                    {
                        // Switching to RCT keeps the width and height and clears only the
                        // diameter.
                        cur_row.mchn_d = 0;
                    }
                }
                else if (e.Column.FieldName == MechanicalLibraryFields.IdCondType && cur_row.IdCondType3 == (int)LibMz3_TypeEnum.Grid)
                {
                    (sender as GridView).SetColumnError(mchn_btnSec, ctx.Lang.STR["M239"]);
                }

                // The shape-based clearing runs again after every cell edit, not only after a
                // shape change. A round row therefore always ends with width and height at 0, and
                // a rectangular row with diameter at 0.
                if (cur_row.IdCondType2 == (int)LibMz2_TypeEnum.TLD)
                {
                    // This repeats the clearing for edits to any other column. A stored value that
                    // contradicts the shape is therefore reset by the next edit.
                    cur_row.mchn_b = 0;
                    cur_row.mchn_c = 0;
                }
                else if (cur_row.IdCondType2 == (int)LibMz2_TypeEnum.RCT)
                {
                    cur_row.mchn_d = 0;
                }
                // A bundle count of 0 is forced to 1 after every edit. This keeps ValidateRow's
                // "bndl_n below 1" rule from failing on rows where the count was never entered.
                if (cur_row.bndl_n == 0) { cur_row.bndl_n = 1; }

                // Rows with ID 0 return here before the checksum step, so they get no CrcCode on
                // edit. SaveRecord fills in any empty CrcCode before saving.
                if (cur_row.ID == 0) { return; }

                /*Check Modify Change*/
                if (e.Column.FieldName == MechanicalLibraryFields.IdCrosSectionType
                    || e.Column.FieldName == MechanicalLibraryFields.IdCondType2
                    || e.Column.FieldName == MechanicalLibraryFields.IdCondType
                    || e.Column.FieldName == MechanicalLibraryFields.mchn_d
                    || e.Column.FieldName == MechanicalLibraryFields.mchn_b
                    || e.Column.FieldName == MechanicalLibraryFields.mchn_c
                    || e.Column.FieldName == MechanicalLibraryFields.mchn_s
                    || e.Column.FieldName == MechanicalLibraryFields.mchn_w
                    || e.Column.FieldName == MechanicalLibraryFields.mchn_fy
                    || e.Column.FieldName == MechanicalLibraryFields.mchn_E
                    || e.Column.FieldName == MechanicalLibraryFields.bndl_n
                    || e.Column.FieldName == MechanicalLibraryFields.bndl_cs
                    || e.Column.FieldName == MechanicalLibraryFields.IdCondType3
                    )
                    cur_row.CrcCode = G.CalculateCrcCode2(cur_row);

            }
            catch (Exception exc)
            {
                // The error is shown with the localized cell-validation text and rethrown out of
                // the event handler.
                MessageHelper.ShowError(ctx.Lang.STR[Str.STR_MTES_ERROR_CELL_VALID], exc, null);
                throw;
            }
        }
        private void YNN_Enter(object sender, EventArgs e)
        {
            // Each time the form gets focus, the lookup lists are rebuilt from the current
            // language maps.
            YNN_Load_Localize();
        }
        // Draws the row indicator of the grid
        private void gridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Row indicator drawing is left entirely to the shared GridViewHelper routine.
            GridViewHelper.UnBoundRowIndicatorDraw(sender, e);            
        }
        // Checks if a Cross-Section Value has been changed
        private void gridView1_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Edits are not flagged when no project is open, so leaving the form then asks
            // nothing.
            if (ctx?.Project?.ctx == null) { return; }
            // Any pending cell edit marks the form as holding unsaved changes. SaveMAllChanges
            // reads this flag when focus leaves the form.
            form_editpossible = false;


        }


        #endregion
        #endregion
        // What this window's code (another naming of the library windows) reads under its
        // own names, joined to what its bases hold: the application object (CD's diy) it reads as
        // ctx, DataEntryForm's grid, view, binding source, navigator and its panel, images, context menu and
        // the hidden extra menu item.
        private IApplication ctx => diy;
        private DevExpress.XtraGrid.GridControl gridControl1 => dji;
        private GridView gridView => djj;
        private System.Windows.Forms.BindingSource bindingSource5 => djd;
        private DataNavigator navigatorControl => djp;
        private PanelControl navigatorPanel => djk;
        private DevExpress.Utils.ImageCollection imageList => djn;
        private ContextMenuStrip iCaclulations => dje;
        private ToolStripMenuItem CustomStrip => djf;

        /// <summary>The project's unit system the window shows lengths in (KNN's eoh).</summary>
        private ProjectUnits eLengthUnits => eoh;

        /// <summary>Set once the user agreed to edit a library row the project uses (the window asks once per load).</summary>
        private bool form_editpossible;

        #region Original Generated Code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The rest is left to the base Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// Initializes all the components into the control such as the grids and the form
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItembtnCalc = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MechanicalDataLibraryForm));
            this.gridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.group0 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBandName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandKey = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.MechCTypeName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItembtnCType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.BandConType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItembtnShape = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.mchn_btnSec = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItembtnSection = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingSource4 = new System.Windows.Forms.BindingSource(this.components);
            this.gridBandDescription = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.IdCrosSectionType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.ID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.group1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.mchn_d = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.mchn_b = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.mchn_c = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.mchn_s = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.mchn_w = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.mchn_fy = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.mchn_E = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.group2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bndl_n = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bndl_cs = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.MechBundleArrangName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItembtnBundle = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.group3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.mchn_d1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.mchn_d2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.mchn_d3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.mchn_ba = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItembtnWidth = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItembtnHeigth = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItembtnDiameter = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItembtnGround = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItembtnSecLenght = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItembtnCalc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorPanel)).BeginInit();
            this.navigatorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItembtnCType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItembtnShape)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItembtnSection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItembtnBundle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItembtnWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItembtnHeigth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItembtnDiameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItembtnGround)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItembtnSecLenght)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource5
            // 
            this.bindingSource5.DataSource = typeof(XGSLabData.db.LibMechanicalData);
            // 
            // gridControl1
            // 
            // 
            // gridControl1.EmbeddedNavigator
            // 
            this.gridControl1.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gridLevelNode1.RelationName = "CrossSection";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.MainView = this.gridView1;
            repositoryItembtnCalc.AutoHeight = false;
            repositoryItembtnCalc.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            repositoryItembtnCalc.Name = "repositoryItembtnCalc";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItembtnCalc,
            this.repositoryItembtnGround,
            this.repositoryItembtnSecLenght,
            this.repositoryItembtnCType,
            this.repositoryItembtnShape,
            this.repositoryItembtnBundle,
            this.repositoryItembtnSection,
            this.repositoryItembtnWidth,
            this.repositoryItembtnHeigth,
            this.repositoryItembtnDiameter});
            this.gridControl1.Size = new System.Drawing.Size(1228, 484);
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView
            // 
            this.gridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.gridView.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridView.Appearance.Row.Options.UseForeColor = true;
            this.gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // navigatorPanel
            // 
            this.navigatorPanel.Size = new System.Drawing.Size(1228, 28);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.Images.SetKeyName(0, "baseline_arrow_circle_left_black_24dp.png");
            this.imageList.Images.SetKeyName(1, "baseline_arrow_circle_right_black_24dp.png");
            this.imageList.Images.SetKeyName(2, "baseline_arrow_circle_down_black_24dp.png");
            this.imageList.Images.SetKeyName(3, "baseline_arrow_circle_up_black_24dp.png");
            this.imageList.Images.SetKeyName(4, "baseline_add_circle_black_24dp.png");
            this.imageList.Images.SetKeyName(5, "baseline_remove_circle_black_24dp.png");
            this.imageList.Images.SetKeyName(6, "baseline_refresh_black_24dp.png");
            this.imageList.Images.SetKeyName(7, "baseline_search_black_24dp.png");
            this.imageList.Images.SetKeyName(8, "baseline_cancel_black_24dp.png");
            this.imageList.Images.SetKeyName(9, "baseline_add_circle_black_24dp-red.png");
            this.imageList.Images.SetKeyName(10, "baseline_delete_circle_black_24dp-red.png");
            this.imageList.Images.SetKeyName(11, "baseline_save_black_24dp-red.png");
            this.imageList.Images.SetKeyName(12, "baseline_clear_all_black_24dp.png");
            this.imageList.Images.SetKeyName(13, "baseline_extension_white_24dp.png");
            this.imageList.Images.SetKeyName(14, "baseline_brightness_1_black_18dp.png");
            this.imageList.Images.SetKeyName(15, "baseline_abc_black_24dp.png");
            this.imageList.Images.SetKeyName(16, "baseline_perm_data_setting_black_24dp.png");
            this.imageList.Images.SetKeyName(17, "baseline_unfold_more_black_24dp.png");
            this.imageList.Images.SetKeyName(18, "baseline_unfold_less_black_24dp.png");
            this.imageList.Images.SetKeyName(19, "baseline_clear_all_black_24dp.png");
            this.imageList.Images.SetKeyName(20, "baseline_zoom_in_black_24dp.png");
            this.imageList.Images.SetKeyName(21, "baseline_fiber_new_black_24dp.png");
            // 
            // navigatorControl
            // 
            this.navigatorControl.Buttons.Append.ImageIndex = 4;
            this.navigatorControl.Buttons.CancelEdit.ImageIndex = 8;
            this.navigatorControl.Buttons.CancelEdit.Visible = false;
            this.navigatorControl.Buttons.EndEdit.ImageIndex = 11;
            this.navigatorControl.Buttons.First.ImageIndex = 0;
            this.navigatorControl.Buttons.ImageList = this.imageList;
            this.navigatorControl.Buttons.Last.ImageIndex = 3;
            this.navigatorControl.Buttons.Next.ImageIndex = 1;
            this.navigatorControl.Buttons.NextPage.Visible = false;
            this.navigatorControl.Buttons.Prev.ImageIndex = 2;
            this.navigatorControl.Buttons.PrevPage.Visible = false;
            this.navigatorControl.Buttons.Remove.ImageIndex = 5;
            // 
            // gridView1
            // 
            this.gridView1.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridView1.Appearance.EvenRow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridView1.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView1.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridView1.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridView1.Appearance.FocusedRow.Options.UseFont = true;
            this.gridView1.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.gridView1.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView1.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridView1.Appearance.Row.Options.UseForeColor = true;
            this.gridView1.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridView1.Appearance.SelectedRow.Options.UseFont = true;
            this.gridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.group0,
            this.group1,
            this.group2,
            this.group3});
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.gridBandName,
            this.gridBandKey,
            this.MechCTypeName,
            this.BandConType,
            this.mchn_btnSec,
            this.gridBandDescription,
            this.ID,
            this.mchn_d,
            this.mchn_b,
            this.mchn_c,
            this.mchn_s,
            this.mchn_w,
            this.mchn_fy,
            this.mchn_E,
            this.bndl_n,
            this.bndl_cs,
            this.MechBundleArrangName,
            this.mchn_d1,
            this.mchn_d2,
            this.IdCrosSectionType,
            this.mchn_d3,
            this.mchn_ba});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanging);
            this.gridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView1_ValidateRow);
            // 
            // group0
            // 
            this.group0.Caption = "Comm";
            this.group0.Columns.Add(this.gridBandName);
            this.group0.Columns.Add(this.gridBandKey);
            this.group0.Columns.Add(this.MechCTypeName);
            this.group0.Columns.Add(this.BandConType);
            this.group0.Columns.Add(this.mchn_btnSec);
            this.group0.Columns.Add(this.gridBandDescription);
            this.group0.Columns.Add(this.IdCrosSectionType);
            this.group0.Columns.Add(this.ID);
            this.group0.Name = "group0";
            this.group0.VisibleIndex = 0;
            this.group0.Width = 570;
            // 
            // gridBandName
            // 
            this.gridBandName.FieldName = "Active";
            this.gridBandName.Name = "gridBandName";
            // 
            // gridBandKey
            // 
            this.gridBandKey.FieldName = "PathRuta";
            this.gridBandKey.Name = "gridBandKey";
            // 
            // MechCTypeName
            // 
            this.MechCTypeName.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.MechCTypeName.AppearanceCell.Options.UseBackColor = true;
            this.MechCTypeName.AppearanceCell.Options.UseTextOptions = true;
            this.MechCTypeName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.MechCTypeName.AppearanceHeader.Options.UseTextOptions = true;
            this.MechCTypeName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.MechCTypeName.Caption = "[STR_SECTYPE]";
            this.MechCTypeName.ColumnEdit = this.repositoryItembtnCType;
            this.MechCTypeName.FieldName = "IdCrosSectionType";
            this.MechCTypeName.Name = "MechCTypeName";
            this.MechCTypeName.Visible = true;
            this.MechCTypeName.Width = 100;
            // 
            // repositoryItembtnCType
            // 
            this.repositoryItembtnCType.AutoHeight = false;
            this.repositoryItembtnCType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItembtnCType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 76, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.repositoryItembtnCType.DataSource = this.bindingSource1;
            this.repositoryItembtnCType.DisplayMember = "Description";
            this.repositoryItembtnCType.Name = "repositoryItembtnCType";
            this.repositoryItembtnCType.NullText = "";
            this.repositoryItembtnCType.ValueMember = "Value";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(XGSLab.BaseClasses.EnumMapItem);
            // 
            // BandConType
            // 
            this.BandConType.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.BandConType.AppearanceCell.Options.UseBackColor = true;
            this.BandConType.AppearanceCell.Options.UseTextOptions = true;
            this.BandConType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.BandConType.AppearanceHeader.Options.UseTextOptions = true;
            this.BandConType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BandConType.Caption = "[STR_SHAPE]";
            this.BandConType.ColumnEdit = this.repositoryItembtnShape;
            this.BandConType.FieldName = "IdCondType2";
            this.BandConType.Name = "BandConType";
            this.BandConType.Visible = true;
            this.BandConType.Width = 100;
            // 
            // repositoryItembtnShape
            // 
            this.repositoryItembtnShape.AutoHeight = false;
            this.repositoryItembtnShape.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItembtnShape.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.repositoryItembtnShape.DataSource = this.bindingSource2;
            this.repositoryItembtnShape.DisplayMember = "Description";
            this.repositoryItembtnShape.Name = "repositoryItembtnShape";
            this.repositoryItembtnShape.NullText = "";
            this.repositoryItembtnShape.ValueMember = "Value";
            // 
            // bindingSource2
            // 
            this.bindingSource2.DataSource = typeof(XGSLab.BaseClasses.EnumMapItem);
            // 
            // mchn_btnSec
            // 
            this.mchn_btnSec.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mchn_btnSec.AppearanceCell.Options.UseBackColor = true;
            this.mchn_btnSec.AppearanceCell.Options.UseTextOptions = true;
            this.mchn_btnSec.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mchn_btnSec.AppearanceHeader.Options.UseTextOptions = true;
            this.mchn_btnSec.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mchn_btnSec.Caption = "[STR_CONDUCTOR_TYPE]";
            this.mchn_btnSec.ColumnEdit = this.repositoryItembtnSection;
            this.mchn_btnSec.FieldName = "IdCondType";
            this.mchn_btnSec.Name = "mchn_btnSec";
            this.mchn_btnSec.Visible = true;
            this.mchn_btnSec.Width = 100;
            // 
            // repositoryItembtnSection
            // 
            this.repositoryItembtnSection.AutoHeight = false;
            this.repositoryItembtnSection.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItembtnSection.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 76, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.repositoryItembtnSection.DataSource = this.bindingSource4;
            this.repositoryItembtnSection.DisplayMember = "Description";
            this.repositoryItembtnSection.Name = "repositoryItembtnSection";
            this.repositoryItembtnSection.NullText = "";
            this.repositoryItembtnSection.ValueMember = "Value";
            // 
            // bindingSource4
            // 
            this.bindingSource4.DataSource = typeof(ConductorTypeItem);
            // 
            // gridBandDescription
            // 
            this.gridBandDescription.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridBandDescription.AppearanceCell.Options.UseBackColor = true;
            this.gridBandDescription.AppearanceCell.Options.UseTextOptions = true;
            this.gridBandDescription.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridBandDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBandDescription.Caption = "Name";
            this.gridBandDescription.FieldName = "Description";
            this.gridBandDescription.Name = "gridBandDescription";
            this.gridBandDescription.Visible = true;
            this.gridBandDescription.Width = 100;
            // 
            // IdCrosSectionType
            // 
            this.IdCrosSectionType.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.IdCrosSectionType.AppearanceCell.Options.UseBackColor = true;
            this.IdCrosSectionType.AppearanceHeader.Options.UseTextOptions = true;
            this.IdCrosSectionType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.IdCrosSectionType.Caption = "ID";
            this.IdCrosSectionType.FieldName = "ID";
            this.IdCrosSectionType.Name = "IdCrosSectionType";
            this.IdCrosSectionType.Visible = true;
            this.IdCrosSectionType.Width = 70;
            // 
            // ID
            // 
            this.ID.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ID.AppearanceCell.Options.UseBackColor = true;
            this.ID.AppearanceCell.Options.UseTextOptions = true;
            this.ID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ID.AppearanceHeader.Options.UseTextOptions = true;
            this.ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ID.Caption = "[STR_CHECKSUM]";
            this.ID.FieldName = "CrcCode";
            this.ID.Name = "ID";
            this.ID.Visible = true;
            this.ID.Width = 100;
            // 
            // group1
            // 
            this.group1.Caption = "[STR_MD_GEN]";
            this.group1.Columns.Add(this.mchn_d);
            this.group1.Columns.Add(this.mchn_b);
            this.group1.Columns.Add(this.mchn_c);
            this.group1.Columns.Add(this.mchn_s);
            this.group1.Columns.Add(this.mchn_w);
            this.group1.Columns.Add(this.mchn_fy);
            this.group1.Columns.Add(this.mchn_E);
            this.group1.Name = "group1";
            this.group1.VisibleIndex = 1;
            this.group1.Width = 700;
            // 
            // mchn_d
            // 
            this.mchn_d.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mchn_d.AppearanceCell.Options.UseBackColor = true;
            this.mchn_d.AppearanceCell.Options.UseTextOptions = true;
            this.mchn_d.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mchn_d.AppearanceHeader.Options.UseTextOptions = true;
            this.mchn_d.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mchn_d.Caption = "[STR_DIAMETER]";
            this.mchn_d.FieldName = "mchn_d";
            this.mchn_d.Name = "mchn_d";
            this.mchn_d.Visible = true;
            this.mchn_d.Width = 100;
            // 
            // mchn_b
            // 
            this.mchn_b.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mchn_b.AppearanceCell.Options.UseBackColor = true;
            this.mchn_b.AppearanceCell.Options.UseTextOptions = true;
            this.mchn_b.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mchn_b.AppearanceHeader.Options.UseTextOptions = true;
            this.mchn_b.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mchn_b.Caption = "[STR_WIDHT]";
            this.mchn_b.FieldName = "mchn_b";
            this.mchn_b.Name = "mchn_b";
            this.mchn_b.Visible = true;
            this.mchn_b.Width = 100;
            // 
            // mchn_c
            // 
            this.mchn_c.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mchn_c.AppearanceCell.Options.UseBackColor = true;
            this.mchn_c.AppearanceCell.Options.UseTextOptions = true;
            this.mchn_c.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mchn_c.AppearanceHeader.Options.UseTextOptions = true;
            this.mchn_c.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mchn_c.Caption = "[STR_HEIGTH]";
            this.mchn_c.FieldName = "mchn_c";
            this.mchn_c.Name = "mchn_c";
            this.mchn_c.Visible = true;
            this.mchn_c.Width = 100;
            // 
            // mchn_s
            // 
            this.mchn_s.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mchn_s.AppearanceCell.Options.UseBackColor = true;
            this.mchn_s.AppearanceCell.Options.UseTextOptions = true;
            this.mchn_s.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mchn_s.AppearanceHeader.Options.UseTextOptions = true;
            this.mchn_s.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mchn_s.Caption = "[STR_AREA]";
            this.mchn_s.FieldName = "mchn_s";
            this.mchn_s.Name = "mchn_s";
            this.mchn_s.Visible = true;
            this.mchn_s.Width = 100;
            // 
            // mchn_w
            // 
            this.mchn_w.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mchn_w.AppearanceCell.Options.UseBackColor = true;
            this.mchn_w.AppearanceCell.Options.UseTextOptions = true;
            this.mchn_w.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mchn_w.AppearanceHeader.Options.UseTextOptions = true;
            this.mchn_w.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mchn_w.Caption = "[STR_WIND_DRAG]";
            this.mchn_w.FieldName = "mchn_w";
            this.mchn_w.Name = "mchn_w";
            this.mchn_w.Visible = true;
            this.mchn_w.Width = 100;
            // 
            // mchn_fy
            // 
            this.mchn_fy.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mchn_fy.AppearanceCell.Options.UseBackColor = true;
            this.mchn_fy.AppearanceCell.Options.UseTextOptions = true;
            this.mchn_fy.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mchn_fy.AppearanceHeader.Options.UseTextOptions = true;
            this.mchn_fy.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mchn_fy.Caption = "[STR_MD_FY]";
            this.mchn_fy.FieldName = "mchn_fy";
            this.mchn_fy.Name = "mchn_fy";
            this.mchn_fy.Visible = true;
            this.mchn_fy.Width = 100;
            // 
            // mchn_E
            // 
            this.mchn_E.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mchn_E.AppearanceCell.Options.UseBackColor = true;
            this.mchn_E.AppearanceCell.Options.UseTextOptions = true;
            this.mchn_E.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mchn_E.AppearanceHeader.Options.UseTextOptions = true;
            this.mchn_E.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mchn_E.Caption = "[STR_MD_E]";
            this.mchn_E.FieldName = "mchn_E";
            this.mchn_E.Name = "mchn_E";
            this.mchn_E.Visible = true;
            this.mchn_E.Width = 100;
            // 
            // group2
            // 
            this.group2.Caption = "[STR_MD_CALC]";
            this.group2.Columns.Add(this.bndl_n);
            this.group2.Columns.Add(this.bndl_cs);
            this.group2.Columns.Add(this.MechBundleArrangName);
            this.group2.Name = "group2";
            this.group2.VisibleIndex = 2;
            this.group2.Width = 300;
            // 
            // bndl_n
            // 
            this.bndl_n.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bndl_n.AppearanceCell.Options.UseBackColor = true;
            this.bndl_n.AppearanceCell.Options.UseTextOptions = true;
            this.bndl_n.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bndl_n.AppearanceHeader.Options.UseTextOptions = true;
            this.bndl_n.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bndl_n.Caption = "[STR_BUNNSUB]";
            this.bndl_n.FieldName = "bndl_n";
            this.bndl_n.Name = "bndl_n";
            this.bndl_n.Visible = true;
            this.bndl_n.Width = 100;
            // 
            // bndl_cs
            // 
            this.bndl_cs.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.bndl_cs.AppearanceCell.Options.UseBackColor = true;
            this.bndl_cs.AppearanceCell.Options.UseTextOptions = true;
            this.bndl_cs.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bndl_cs.AppearanceHeader.Options.UseTextOptions = true;
            this.bndl_cs.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bndl_cs.Caption = "[STR_BUNDLESPACE]";
            this.bndl_cs.FieldName = "bndl_cs";
            this.bndl_cs.Name = "bndl_cs";
            this.bndl_cs.Visible = true;
            this.bndl_cs.Width = 100;
            // 
            // MechBundleArrangName
            // 
            this.MechBundleArrangName.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.MechBundleArrangName.AppearanceCell.Options.UseBackColor = true;
            this.MechBundleArrangName.AppearanceCell.Options.UseTextOptions = true;
            this.MechBundleArrangName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.MechBundleArrangName.AppearanceHeader.Options.UseTextOptions = true;
            this.MechBundleArrangName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.MechBundleArrangName.Caption = "[STR_BUNDLETYPE]";
            this.MechBundleArrangName.ColumnEdit = this.repositoryItembtnBundle;
            this.MechBundleArrangName.FieldName = "IdCondType3";
            this.MechBundleArrangName.Name = "MechBundleArrangName";
            this.MechBundleArrangName.Visible = true;
            this.MechBundleArrangName.Width = 100;
            // 
            // repositoryItembtnBundle
            // 
            this.repositoryItembtnBundle.AutoHeight = false;
            this.repositoryItembtnBundle.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItembtnBundle.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.repositoryItembtnBundle.DataSource = this.bindingSource3;
            this.repositoryItembtnBundle.DisplayMember = "Description";
            this.repositoryItembtnBundle.Name = "repositoryItembtnBundle";
            this.repositoryItembtnBundle.NullText = "";
            this.repositoryItembtnBundle.ValueMember = "Value";
            // 
            // bindingSource3
            // 
            this.bindingSource3.AllowNew = false;
            this.bindingSource3.DataSource = typeof(XGSLab.BaseClasses.EnumMapItem);
            // 
            // group3
            // 
            this.group3.Caption = "[STR_MD_OUT]";
            this.group3.Columns.Add(this.mchn_d1);
            this.group3.Columns.Add(this.mchn_d2);
            this.group3.Columns.Add(this.mchn_d3);
            this.group3.Columns.Add(this.mchn_ba);
            this.group3.Name = "group3";
            this.group3.VisibleIndex = 3;
            this.group3.Width = 300;
            // 
            // mchn_d1
            // 
            this.mchn_d1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mchn_d1.AppearanceCell.Options.UseBackColor = true;
            this.mchn_d1.AppearanceCell.Options.UseTextOptions = true;
            this.mchn_d1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mchn_d1.AppearanceHeader.Options.UseTextOptions = true;
            this.mchn_d1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mchn_d1.Caption = "mchn_d1";
            this.mchn_d1.FieldName = "mchn_d1";
            this.mchn_d1.Name = "mchn_d1";
            this.mchn_d1.Visible = true;
            this.mchn_d1.Width = 100;
            // 
            // mchn_d2
            // 
            this.mchn_d2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mchn_d2.AppearanceCell.Options.UseBackColor = true;
            this.mchn_d2.AppearanceCell.Options.UseTextOptions = true;
            this.mchn_d2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mchn_d2.AppearanceHeader.Options.UseTextOptions = true;
            this.mchn_d2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mchn_d2.Caption = "mchn_d2";
            this.mchn_d2.FieldName = "mchn_d2";
            this.mchn_d2.Name = "mchn_d2";
            this.mchn_d2.Visible = true;
            this.mchn_d2.Width = 100;
            // 
            // mchn_d3
            // 
            this.mchn_d3.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mchn_d3.AppearanceCell.Options.UseBackColor = true;
            this.mchn_d3.AppearanceCell.Options.UseTextOptions = true;
            this.mchn_d3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.mchn_d3.AppearanceHeader.Options.UseTextOptions = true;
            this.mchn_d3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mchn_d3.Caption = "[STR_MD_D3]";
            this.mchn_d3.FieldName = "mchn_d3";
            this.mchn_d3.Name = "mchn_d3";
            this.mchn_d3.Visible = true;
            this.mchn_d3.Width = 100;
            // 
            // mchn_ba
            // 
            this.mchn_ba.Caption = "[STR_MD_BA]";
            this.mchn_ba.FieldName = "mchn_ba";
            this.mchn_ba.Name = "mchn_ba";
            // 
            // repositoryItembtnWidth
            // 
            this.repositoryItembtnWidth.AutoHeight = false;
            this.repositoryItembtnWidth.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItembtnWidth.Name = "repositoryItembtnWidth";
            // 
            // repositoryItembtnHeigth
            // 
            this.repositoryItembtnHeigth.AutoHeight = false;
            this.repositoryItembtnHeigth.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItembtnHeigth.Name = "repositoryItembtnHeigth";
            // 
            // repositoryItembtnDiameter
            // 
            this.repositoryItembtnDiameter.AutoHeight = false;
            this.repositoryItembtnDiameter.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItembtnDiameter.Name = "repositoryItembtnDiameter";
            // 
            // repositoryItembtnGround
            // 
            this.repositoryItembtnGround.AutoHeight = false;
            this.repositoryItembtnGround.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItembtnGround.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description")});
            this.repositoryItembtnGround.DataSource = this.bindingSource1;
            this.repositoryItembtnGround.DisplayMember = "Description";
            this.repositoryItembtnGround.KeyMember = "Value";
            this.repositoryItembtnGround.Name = "repositoryItembtnGround";
            this.repositoryItembtnGround.NullText = "";
            this.repositoryItembtnGround.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repositoryItembtnGround.ValueMember = "Value";
            // 
            // repositoryItembtnSecLenght
            // 
            this.repositoryItembtnSecLenght.AutoHeight = false;
            this.repositoryItembtnSecLenght.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItembtnSecLenght.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description")});
            this.repositoryItembtnSecLenght.DataSource = this.bindingSource2;
            this.repositoryItembtnSecLenght.DisplayMember = "Description";
            this.repositoryItembtnSecLenght.Name = "repositoryItembtnSecLenght";
            this.repositoryItembtnSecLenght.NullText = "";
            this.repositoryItembtnSecLenght.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repositoryItembtnSecLenght.ValueMember = "Value";
            // 
            // MechanicalDataLibraryForm
            // 
            this.ClientSize = new System.Drawing.Size(1228, 512);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.IconOptions.Icon")));
            this.Name = "YNN";
            this.Text = "[STR_MECHAN]";
            this.Load += new System.EventHandler(this.YNN_Load);
            this.Enter += new System.EventHandler(this.YNN_Enter);
            this.Leave += new System.EventHandler(this.MChanges);
            this.Controls.SetChildIndex(this.navigatorPanel, 0);
            this.Controls.SetChildIndex(this.gridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItembtnCalc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorPanel)).EndInit();
            this.navigatorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItembtnCType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItembtnShape)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItembtnSection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItembtnBundle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItembtnWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItembtnHeigth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItembtnDiameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItembtnGround)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItembtnSecLenght)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// gridView1 is the grid's MainView and owns the validation and edit handlers that the
        /// designer wires up.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItembtnSection;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItembtnCType;
        /// <summary>
        /// bindingSource1 feeds both the cross-section type lookup and repositoryItembtnGround.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        /// <summary>
        /// bindingSource2 feeds both the shape lookup and repositoryItembtnSecLenght.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource2;
        private System.Windows.Forms.BindingSource bindingSource3;
        private System.Windows.Forms.BindingSource bindingSource4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItembtnBundle;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItembtnShape;
        /// <summary>
        /// mchn_btnSec is bound to IdCondType. CellValueChanged sets the M239 error on it for Grid
        /// bundles.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn mchn_btnSec;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BandConType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn MechCTypeName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn MechBundleArrangName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn mchn_d1;
        /// <summary>
        /// The column named ID shows the CrcCode field.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn ID;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn mchn_w;
        /// <summary>
        /// The column named IdCrosSectionType shows the ID field.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn IdCrosSectionType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn mchn_s;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn mchn_c;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn mchn_b;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn mchn_d;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn mchn_fy;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn mchn_E;
        /// <summary>
        /// mchn_ba is added to group3 but is not made visible in the designer setup.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn mchn_ba;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridBandName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridBandKey;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridBandDescription;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bndl_n;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bndl_cs;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn mchn_d2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn mchn_d3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand group0;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand group1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand group2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand group3;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItembtnWidth;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItembtnHeigth;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItembtnDiameter;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItembtnSecLenght;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItembtnGround;
        #endregion

        // The other naming's helpers, joined to this program's as the twin library window (ConductorsLibraryForm) does the same steps.
        /// <summary>Writes the library's changes to the project database: CN, as ConductorsLibraryForm does after its removal.</summary>
        private void SetLibraryCursor() => CN();

        /// <summary>The project steps of the library window.</summary>
        private static class ProjectHelper
        {
            /// <summary>Before the removal: ConductorsLibraryForm reads the project's information row at that step (YB.krv).</summary>
            public static void BeginProjectChange(IApplication app) => YB.krv(app);

            /// <summary>Marks the project modified (IApplication.MarkModified); the flag's role no caller shows.</summary>
            public static void SetProjectModified(IApplication app, bool flag) => app.MarkModified();
        }
    }
}
