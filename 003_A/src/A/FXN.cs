/*
 * Edits the project's two-winding transformer library (LibTransformers2W entities) in a banded
 * grid bound directly to the Entity Framework context's local cache. RN loads the entities and
 * binds the grid to Local.ToBindingList(), so grid edits, additions and removals act on tracked
 * entities. OnValidateRow uses the RN overload to check ranges and cross-field rules.
 * OnCellValueChanged keeps Phases and ConnGroup consistent, clears matching network ports and
 * recomputes CrcCode. SaveRecord checks descriptions and fills missing CRC codes before the base
 * save. The eoi flag is cleared by OnCellValueChanging and set by SynchronizeDatabase and BN; BN
 * reads it when the form is left to decide whether to act.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Entity;
using XGSLabData.db;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;


namespace A
{
    public partial class FXN : KNN
    {
        /// <summary>
        /// Builds the controls only; the application object reaches KNN through the other
        /// constructor.
        /// </summary>
        public FXN()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the application object and the Transformer library form type to KNN before the
        /// designer controls are built.
        /// </summary>
        public FXN(IApplication globals) : base(globals, XGSLabGlobals.Enums.LibFormsType.Transformer)
        {
            InitializeComponent();

        }

        /// <summary>
        /// Refreshes view.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void OnFormLoad(object sender, EventArgs e)
        {
            // Turns on djj's group panel, which the designer set to hidden.
            djj.OptionsView.ShowGroupPanel = true;
            // RefreshData ignores its argument, so null just triggers a reload through RN.
            RefreshData(null);

            // connGroupBindingSource feeds the connection group lookup, whose ValueMember and
            // DisplayMember are set in the designer. It is handed to BVN.O before the captions are
            // localized.
            BVN.O(connGroupBindingSource, 2);
            LocalizeGrid();

            // Hides djj's new-item row. bandedGridView also disallows added rows, so records are
            // added only through FN.
            djj.OptionsView.NewItemRowPosition = NewItemRowPosition.None;

            djh.Text = ((MainApplication)diy).O.O(GDN.O(69087));
            djh.Image = (System.Drawing.Image)OZ.Clear_16x16;

            Text = ((MainApplication)diy).O.O(GDN.O(2790));

            // Runs last so the copy button is appended after the navigator is set up.
            InitializeCustomButtons();
        }

        /// <summary>
        /// Refreshes data
        /// </summary>
        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            RN();
        }

        /// <summary>
        /// Loads the transformers into the grid.
        /// </summary>
        public void RN()
        {
            // Returns silently when no project or context exists, leaving the grid as it was.
            try
            {
                if (diy.Project == null)
                    return;
                if (diy.Project.ctx == null)
                    return;

                GsDataEntities ctx = diy.Project.ctx;
                // Load() pulls every row into the context's local cache, which the binding below
                // exposes.
                ctx.LibTransformers2W.Load();

                // UFX.CN runs on the freshly loaded context before the grid is rebound.
                UFX.CN(ctx, true);

                // Clearing first makes the next assignment a real change of data source, so the
                // grid rebinds.
                djd.DataSource = null;
                // Local.ToBindingList keeps the grid and the context in step. Rows added to or
                // removed from Local appear in or vanish from the grid without another reload.
                djd.DataSource = ctx.LibTransformers2W.Local.ToBindingList();

                djj.RefreshData();
            }
            catch (Exception ex)
            {
                ((CD)this).RN(ex);
            }
        }

        /// <summary>
        /// Initializes the custom navigator buttons.
        /// </summary>
        private void InitializeCustomButtons()
        {
            // Adds a navigator button with image 13 from djn. Its Tag is the key that CustomAction
            // compares to recognise a copy request.
            var copyButton = djp.Buttons.CustomButtons.Add();
            copyButton.ImageIndex = 13;
            copyButton.Hint = ((MainApplication)diy).O.O(GDN.O(147769));
            copyButton.Tag = GDN.O(147792);
        }

        /// <summary>
        /// Handles the custom navigator buttons.
        /// </summary>
        /// <param name="e"></param>
        public override void CustomAction(NavigatorButtonClickEventArgs e)
        {
            // The base handler runs first; the branches below then dispatch on the button's Tag
            // string.
            base.CustomAction(e);

            if (e.Button.Tag.ToString() == GDN.O(147792))
            {
                if (djd.Current != null)
                {
                    // Clones the current record; the source row is left untouched.
                    LibTransformers2W copy = PRIROBEXLibrary.Classes.EntityHelper.Clone<LibTransformers2W>((LibTransformers2W)djd.Current);

                    // Appends a localized suffix to the copy's Description. The duplicate check in
                    // RN compares descriptions, so copying one row twice without renaming gives
                    // two equal descriptions that fail validation.
                    copy.Description = copy.Description + ((MainApplication)diy).O.O(GDN.O(115781));
                    // Adding the copy to the set places it in Local, and so in the bound list.
                    // MoveLast then focuses it.
                    diy.Project.ctx.LibTransformers2W.Add(copy);

                    YB.O(diy, false);
                    djd.MoveLast();

                }

            }
            else if (e.Button.Tag.ToString() == GDN.O(218774))
            {
                // The export result is not used.
                bool exported = YB.O(diy, XGSLabGlobals.Enums.LibFormsType.Transformer);
            }
            else if (e.Button.Tag.ToString() == GDN.O(218810))
            {
                // After an import the grid is reloaded so the imported rows show.
                bool imported = YB.AN(diy, XGSLabGlobals.Enums.LibFormsType.Transformer);
                RefreshData(null);
            }

        }

        /// <summary>
        /// Finds bands by the Name and columns by the FieldName set in the designer, so renaming
        /// either there must be mirrored here.
        /// </summary>
        private void LocalizeGrid()
        {
            BandedGridView view = bandedGridView;

            view.Bands.SingleOrDefault(o => o.Name == GDN.O(219225)).Caption = ((MainApplication)diy).O.O(GDN.O(80906));
            bandedGridView.Bands.SingleOrDefault(o => o.Name == GDN.O(224064)).Caption = ((MainApplication)diy).O.O(GDN.O(220207));
            bandedGridView.Bands.SingleOrDefault(o => o.Name == GDN.O(220836)).Caption = ((MainApplication)diy).O.O(GDN.O(96829));

            // The description and phases captions get an extra suffix appended to the localized
            // text.
            view.Columns.ColumnByFieldName(GDN.O(14406)).Caption = ((MainApplication)diy).O.O(GDN.O(13359)) + GDN.O(27005);
            view.Columns.ColumnByFieldName(GDN.O(175057)).Caption = ((MainApplication)diy).O.O(GDN.O(214644));
            view.Columns.ColumnByFieldName(GDN.O(214667)).Caption = ((MainApplication)diy).O.O(GDN.O(214692));

            GridColumn phases = view.Columns.ColumnByFieldName(GDN.O(146283));
            phases.Caption = ((MainApplication)diy).O.O(GDN.O(223253)) + GDN.O(27005);
            phases.ToolTip = ((MainApplication)diy).O.O(GDN.O(223276));

            view.Columns.ColumnByFieldName(GDN.O(225141)).ToolTip = ((MainApplication)diy).O.O(GDN.O(223324));
            view.Columns.ColumnByFieldName(GDN.O(223370)).ToolTip = ((MainApplication)diy).O.O(GDN.O(89107));
            view.Columns.ColumnByFieldName(GDN.O(223399)).ToolTip = ((MainApplication)diy).O.O(GDN.O(223406));
            view.Columns.ColumnByFieldName(GDN.O(225162)).ToolTip = ((MainApplication)diy).O.O(GDN.O(223440));
            view.Columns.ColumnByFieldName(GDN.O(225171)).ToolTip = ((MainApplication)diy).O.O(GDN.O(223497));
            view.Columns.ColumnByFieldName(GDN.O(225178)).ToolTip = ((MainApplication)diy).O.O(GDN.O(223600));
            view.Columns.ColumnByFieldName(GDN.O(223673)).ToolTip = ((MainApplication)diy).O.O(GDN.O(223678));
            view.Columns.ColumnByFieldName(GDN.O(223701)).ToolTip = ((MainApplication)diy).O.O(GDN.O(223706));

            GridColumn connGroup = view.Columns.ColumnByFieldName(GDN.O(223729));
            connGroup.Caption = ((MainApplication)diy).O.O(GDN.O(223748));
            connGroup.ToolTip = ((MainApplication)diy).O.O(GDN.O(223771));

            view.Columns.ColumnByFieldName(GDN.O(81452)).Caption = ((MainApplication)diy).O.O(GDN.O(215041));
            view.Columns.ColumnByFieldName(GDN.O(81463)).Caption = ((MainApplication)diy).O.O(GDN.O(215064));
            // Repaints djj so the new captions show.
            djj.Invalidate();

        }

        /// <summary>
        /// Saves in a fixed order: every Local entry must have a description, missing CRC codes are
        /// filled, the status is handled, then the base save runs and the grid reloads.
        /// </summary>
        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            foreach (LibTransformers2W transformer in diy.Project.ctx.LibTransformers2W.Local)
            {
                // Trim makes whitespace-only text count as blank. A description of "   " trims to
                // "" and aborts the save before anything is changed.
                if (transformer.Description == null || transformer.Description.Trim() == "")
                {
                    VL.NN(((MainApplication)diy).O.O(GDN.O(62640)));
                    return;
                }
            }

            foreach (LibTransformers2W transformer in diy.Project.ctx.LibTransformers2W.Local.ToList())
            {
                if (transformer.Description == "")
                {
                    return;
                }
            }

            foreach (LibTransformers2W transformer in diy.Project.ctx.LibTransformers2W.Local.ToList())
            {
                // New rows skip CRC computation in OnCellValueChanged because their ID is 0. This
                // loop gives them a CrcCode before the save.
                if (transformer.CrcCode == "" || transformer.CrcCode == null)
                {
                    transformer.CrcCode = UFX.O(transformer);
                }
            }

            // Rows uploaded from the server continue only if BVN.kwu returns true. Any other
            // status is switched to CreatedLocally before saving.
            if (diy.Status.Value == XGSLabGlobals.Enums.XGSLabStatusEnum.UploadedFromServer)
            {
                if (!BVN.kwu(diy))
                    return;
            }
            else
                diy.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.CreatedLocally;

            base.SaveRecord(e);

            MainWindow.Messages.O(MessageKind.Info, HFX.CF,
                ((MainApplication)diy).O.O(GDN.O(71259)), true);

            // Reloads so the grid reflects the saved state.
            RefreshData(null);

        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            AN();
        }

        /// <summary>
        /// Deletes the selected transformers.
        /// </summary>
        public override void AN()
        {
            // Deletes every selected row after confirmation. With no selection it returns before
            // asking anything.
            GridView view = bandedGridView;

            int[] selectedRows = view.GetSelectedRows();

            if (selectedRows.Length == 0)
                return;
            if (!VL.O(((MainApplication)diy).O.O(GDN.O(71236)), ""))
                return;
            YB.krv(diy);
            diy.MainWindow.JJ();
            // Entities are collected before any removal because removing rows from the bound list
            // changes what the row handles point to.
            List<LibTransformers2W> toRemove = new List<LibTransformers2W>();
            foreach (int rowHandle in selectedRows)
            {
                LibTransformers2W transformer = (LibTransformers2W)view.GetRow(rowHandle);
                toRemove.Add(transformer);
            }
            // Change detection stays off during the removals and is switched back on right after.
            diy.Project.ctx.Configuration.AutoDetectChangesEnabled = false;

            foreach (LibTransformers2W transformer in toRemove)
            {
                // Removing an entity from Local makes the context mark it for deletion, or drop it
                // if it had only been added.
                bool removed = diy.Project.ctx.LibTransformers2W.Local.Remove(transformer);
            }
            diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;

            CN();

            view.RefreshData();

            diy.MainWindow.LJ();

        }

        /// <summary>
        /// Adds a record to the table.
        /// </summary>
        public override void FN(NavigatorButtonClickEventArgs e)
        {
            // Focuses the column that VR.O finds for the given field key, then adds a row and
            // opens the edit form and editor on it.
            GridView view = (GridView)dji.MainView;

            view.FocusedColumn = VR.O(view, GDN.O(189079));

            view.AddNewRow();
            view.ShowEditForm();
            view.ShowEditor();

            // Marking the event handled stops the navigator's default append from running as well.
            e.Handled = true;
        }

        private void OnValidateRow(object sender, ValidateRowEventArgs e)
        {
            LibTransformers2W transformer = (LibTransformers2W)(sender as GridView).GetRow(e.RowHandle);
            // A false result keeps the row from being committed and leaves the column errors set
            // by RN showing.
            e.Valid = RN(diy, sender, transformer);
        }

        /// <summary>
        /// Returns true without any checks when there is no context or no row. Otherwise it clears
        /// old column errors and runs every check in turn. valid is passed by ref into each BVN.O
        /// range check together with its column, value and message keys.
        /// </summary>
        public bool RN(IApplication globals, object sender, LibTransformers2W transformer)
        {
            if (diy?.Project?.ctx == null)
                return true;
            List<LibTransformers2W> transformers = diy.Project.ctx.LibTransformers2W.Local.ToList<LibTransformers2W>();

            GridView view = sender as GridView;

            bool valid = true;
            if (transformer == null)
                return true;
            view.ClearColumnErrors();

            GridColumn descriptionCol = VR.O(view, GDN.O(14406));
            GridColumn ratedPowerCol = VR.O(view, GDN.O(225141));
            GridColumn ratedFrequencyCol = VR.O(view, GDN.O(223370));
            GridColumn vinCol = VR.O(view, GDN.O(223399));
            GridColumn voutCol = VR.O(view, GDN.O(225162));
            GridColumn phasesCol = VR.O(view, GDN.O(146283));
            GridColumn vscCol = VR.O(view, GDN.O(225171));
            GridColumn pscCol = VR.O(view, GDN.O(225178));
            GridColumn i0Col = VR.O(view, GDN.O(223673));
            GridColumn p0Col = VR.O(view, GDN.O(223701));
            GridColumn connGroupCol = VR.O(view, GDN.O(223729));

            #region Data Validation Section
            BVN.O(ref valid, diy, view, ratedPowerCol, transformer.RatedPower, XGSLabGlobals.Enums.Comparisons.Upper, 0d, 0d, GDN.O(84616), GDN.O(80804), GDN.O(223852));

            BVN.O(ref valid, diy, view, ratedFrequencyCol, transformer.RatedFrequency, XGSLabGlobals.Enums.Comparisons.Upper, 0d, 0d, GDN.O(84616), GDN.O(80804), GDN.O(223865));

            BVN.O(ref valid, diy, view, vinCol, transformer.Vin, XGSLabGlobals.Enums.Comparisons.Upper, 0d, 0d, GDN.O(84616), GDN.O(80804), GDN.O(223878));

            BVN.O(ref valid, diy, view, voutCol, transformer.Vout, XGSLabGlobals.Enums.Comparisons.Upper, 0d, 0d, GDN.O(84616), GDN.O(80804), GDN.O(223878));

            BVN.O(ref valid, diy, view, vscCol, transformer.vsc, XGSLabGlobals.Enums.Comparisons.Upper, 0d, 0d, GDN.O(84616), GDN.O(80804), GDN.O(458));

            BVN.O(ref valid, diy, view, pscCol, transformer.psc, XGSLabGlobals.Enums.Comparisons.Upper, 0d, 0d, GDN.O(84616), GDN.O(80804), GDN.O(458));

            // The vsc/psc comparison runs only if all earlier checks passed. For example, vsc 4
            // with psc 6 marks the vsc column.
            if (valid)
            {
                if (transformer.vsc < transformer.psc)
                {
                    view.SetColumnError(vscCol, ((MainApplication)globals).O.O(GDN.O(223912)));
                    valid = false;
                }
            }

            BVN.O(ref valid, diy, view, i0Col, transformer.i0, XGSLabGlobals.Enums.Comparisons.Upper, 0d, 0d, GDN.O(84616), GDN.O(80804), GDN.O(458));

            BVN.O(ref valid, diy, view, p0Col, transformer.p0, XGSLabGlobals.Enums.Comparisons.Upper, 0d, 0d, GDN.O(84616), GDN.O(80804), GDN.O(458));

            // This gate also reflects the vsc/psc result, so a failure there skips this check. For
            // example, i0 2 with p0 2 fails because equal values are rejected.
            if (valid)
            {
                if (transformer.i0 <= transformer.p0)
                {
                    view.SetColumnError(i0Col, ((MainApplication)globals).O.O(GDN.O(223935)));
                    valid = false;
                }
            }

            // Check phases on value
            if (phasesCol != null)
            {
                int value = transformer.Phases;

                if (value.ToString() == "" || !float.TryParse(value.ToString(), out float parsed))
                {
                    view.SetColumnError(phasesCol, ((MainApplication)globals).O.O(GDN.O(106600)));
                    valid = false;
                }
                else
                {
                    // Only 1 or 3 phases are accepted, so 2 marks the phases column.
                    if (transformer.Phases != 3 && transformer.Phases != 1)
                    {
                        view.SetColumnError(phasesCol, ((MainApplication)globals).O.O(GDN.O(223889)));
                        valid = false;
                    }
                }

            }

            // Check connection group on value
            if (connGroupCol != null)
            {
                int value = transformer.ConnGroup;

                if (value.ToString() == "" || !float.TryParse(value.ToString(), out float parsed))
                {
                    view.SetColumnError(connGroupCol, ((MainApplication)globals).O.O(GDN.O(106600)));
                    valid = false;
                }

                // Connection group rules: negative values fail, one phase requires 0 and three
                // phases require at least 1. For example, Phases 3 with ConnGroup 0 is rejected.
                // These are the values OnCellValueChanged assigns when phases change.
                if (transformer.ConnGroup < 0)
                {
                    view.SetColumnError(connGroupCol, ((MainApplication)globals).O.O(GDN.O(98721)));
                    valid = false;
                }
                else
                {
                    if (transformer.Phases == 1)
                    {
                        if (transformer.ConnGroup > 0)
                        {
                            view.SetColumnError(connGroupCol, ((MainApplication)globals).O.O(GDN.O(225185)));
                            valid = false;
                        }
                    }

                    if (transformer.Phases == 3)
                    {
                        if (transformer.ConnGroup <= 0)
                        {
                            view.SetColumnError(connGroupCol, ((MainApplication)globals).O.O(GDN.O(225208)));
                            valid = false;
                        }
                    }

                }
            }

            // Duplicate descriptions are detected against every other transformer in the grid,
            // saved or not.
            foreach (LibTransformers2W other in transformers)
            {
                // ReferenceEquals stops a row from matching itself. The loop stops at the first
                // match, and two null descriptions also count as equal.
                if (!ReferenceEquals(transformer, other))
                {
                    if (transformer.Description == other.Description)
                    {
                        view.SetColumnError(descriptionCol, ((MainApplication)globals).O.O(GDN.O(80747)));
                        valid = false;
                        break;
                    }
                }
            }

            // Empty description not allowed
            if (transformer.Description == "" || transformer.Description == null)
            {
                view.SetColumnError(descriptionCol, ((MainApplication)globals).O.O(GDN.O(106600)));
                valid = false;
            }

            #endregion

            return valid;
        }

        private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {

            if (diy?.Project?.ctx == null)
                return;

            LibTransformers2W transformer = (LibTransformers2W)(sender as GridView).GetRow(e.RowHandle);

            // A phases edit resets ConnGroup to 0 for one phase or 1 for three phases; any other
            // phase count leaves it unchanged.
            if (e.Column.FieldName == GDN.O(146283))
            {
                if (transformer.Phases == 1)
                {
                    transformer.ConnGroup = 0;
                }

                if (transformer.Phases == 3)
                {
                    transformer.ConnGroup = 1;
                }

                // Queries the database for cells of IDType 7 and clears the ports of each one
                // whose first transformer Code equals this row's Description.
                foreach (NetsCell cell in diy.Project.ctx.NetsCell.Where(c => c.IDType == 7).ToList())
                {
                    if (cell.NetsTransformer.Any())
                        if (cell.NetsTransformer.First().Code == transformer.Description)
                        {
                            cell.NetsTransformer.First().NetsTransformerPorts.Clear();
                        }
                }

            }

            if (e.Column.FieldName == GDN.O(223729))
            {
                int previousPhases = transformer.Phases;

                // ConnGroup 0 or -1 means one phase; any other value means three. Ports are
                // cleared only when this flips the phase count. For example, ConnGroup 0 on a
                // three-phase row switches it to one phase and clears ports, while 5 on a
                // three-phase row changes nothing.
                if (transformer.ConnGroup == 0 || transformer.ConnGroup == -1)
                    transformer.Phases = 1;
                else
                    transformer.Phases = 3;

                if (previousPhases != transformer.Phases)
                {
                    foreach (NetsCell cell in diy.Project.ctx.NetsCell.Where(c => c.IDType == 7).ToList())
                    {
                        if (cell.NetsTransformer.Any())
                            if (cell.NetsTransformer.First().Code == transformer.Description)
                            {
                                cell.NetsTransformer.First().NetsTransformerPorts.Clear();
                            }
                    }
                }
            }

            // Rows with ID 0 keep no CrcCode here; SaveRecord fills it later.
            if (transformer.ID == 0)
                return;

            // After that we need a new calculation of CRC code.
            if (e.Column.FieldName == GDN.O(146283) ||
                e.Column.FieldName == GDN.O(225141) ||
                e.Column.FieldName == GDN.O(223370) ||
                e.Column.FieldName == GDN.O(223399) ||
                e.Column.FieldName == GDN.O(225162) ||
                e.Column.FieldName == GDN.O(225171) ||
                e.Column.FieldName == GDN.O(225178) ||
                e.Column.FieldName == GDN.O(223673) ||
                e.Column.FieldName == GDN.O(223701) ||
                e.Column.FieldName == GDN.O(223729))
            {

                // Description is not in the field list above, so renaming a transformer leaves its
                // CrcCode as it was.
                transformer.CrcCode = UFX.O(transformer);
            }

        }

        private void SynchronizeDatabase()
        {

            try
            {

                if (diy != null)
                {
                    if (diy.Project != null)
                    {
                        if (diy.Project.ctx != null)
                        {
                            CN();
                        }
                    }
                }

                // When this VL.O call returns false, the method returns before eoi is set, so BN
                // acts again on the next leave.
                if (!VL.O(((MainApplication)diy).O.O(GDN.O(224041), 2), ""))
                    return;

                // When diy.Storage.XN() and the second VL.O call both return true, the status
                // becomes CreatedLocally, storage is written through FN, and CalcSaved is reset.
                if (diy.Storage.XN())
                {
                    if (VL.O(((MainApplication)diy).O.O(GDN.O(71190))
                        + GDN.O(5807) + ((MainApplication)diy).O.O(GDN.O(71213)), ""))
                    {
                        diy.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.CreatedLocally;
                        diy.Storage.FN(false, true);
                        MainWindow.Messages.O(MessageKind.Info, HFX.CF,
                           ((MainApplication)diy).O.O(GDN.O(105280)), false);
                        diy.Calc.CalcSaved = false;

                    }
                }

                // Ends any pending edit on djd, then sets eoi so later leaves skip BN's branch
                // until a cell changes again.
                djd.EndEdit();

                eoi = true;
            }
            catch (Exception ex)
            {
                // Shows the error text and rethrows, so callers such as BN see the failure too.
                VL.NN(GDN.O(105303) + ex.Message);
                throw;
            }
        }

        private void OnFormLeave(object sender, EventArgs e)
        {
            if (diy == null)
                return;
            BN();
        }

        public void BN()
        {
            try
            {

                string question = ((MainApplication)diy).O.O(GDN.O(72760));

                // Acts only when nothing has been handled since the last cell change and diy.ZN is
                // false.
                if (!eoi && !diy.ZN)
                {
                    MainWindow.Messages.O(MessageKind.Question, HFX.TF, question, false);

                    if (!VL.O(question, ""))
                    {

                        // eoi is set before the loop, so a later leave does not repeat this work
                        // even if the loop throws.
                        eoi = true;
                        Cursor.Current = Cursors.WaitCursor;

                        // Iterating the set itself, not Local, runs a database query. Each loaded
                        // transformer is passed with the context to UFX.O, then RN reloads the
                        // grid.
                        foreach (LibTransformers2W transformer in diy.Project.ctx.LibTransformers2W.ToList())
                        {
                            UFX.O(diy.Project.ctx, transformer);
                        }

                        RN();
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        SynchronizeDatabase();
                    }

                }
            }
            catch (Exception ex)
            {
                VL.NN(GDN.O(105406) + ex.Message);
                throw;
            }

        }

        private void OnCellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (diy?.Project?.ctx == null)
                return;

            // Any cell edit clears eoi, so leaving the form afterwards runs BN's branch again.
            eoi = false;
        }

        private void OnCustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            BVN.O(sender, e);
        }
    }
}
