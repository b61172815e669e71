using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using PRIROBEXLibrary.Classes;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// A ListForm class for type Cables.
    /// </summary>
    public partial class RXN : KNN
    {
        #region Constructors

        public RXN()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor form not modal.
        /// </summary>
        /// <param name="baseGlobals"></param>
        public RXN(IApplication baseGlobals) : base(baseGlobals, LibFormsType.Cables)
        {
            InitializeComponent();
        }
        #endregion

        #region Form events

        /// <summary>
        /// Form Load Event. Form initial config.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadForm(object sender, EventArgs e)
        {
            // Show the group panel ?
            djj.OptionsView.ShowGroupPanel = true;

            // Refresh the data in the grid
            this.RefreshData(null);

            PN();

            // Hide the new item row
            djj.OptionsView.NewItemRowPosition = NewItemRowPosition.None;

            // Binding sources for the material LookUpEdits
            bsMaterialMains_Init();

            // Subconjuntos de datos para lookupedits
            bsConTypeMap.DataSource = null;
            // Only type 3 entries are listed. This matches the IdCondType given to new
            // user-defined cables.
            bsConTypeMap.DataSource = diy.Properties.Lang.ConTypeMap.Where(ct => ct.CType == 3).ToList();

            // Save menu item text and image
            djh.Text = ((MainApplication)diy).O.O(GDN.O(69087));
            djh.Image = OZ.Clear_16x16;

            // Create a new contextual button to update data from the predefined conductors library
            var setConductor = new ToolStripMenuItem(((MainApplication)diy).O.O(GDN.O(216371)), null, e_setRecord);
            setConductor.Image = OZ.SetRec_16x16;
            dje.Items.Add(setConductor);

            // Create a new contextual button to edit the selected cable in the detail form
            var editCable = new ToolStripMenuItem(((MainApplication)diy).O.O(GDN.O(183468)), null, cmEditCable_Click);
            editCable.Image = OZ.Edit_16x16;
            dje.Items.Add(editCable);

            // Update the Form title
            this.Text = ((MainApplication)diy).O.O(GDN.O(95097));

            // Toolbar buttons
            CustomNavigatorStyle();
        }

        /// <summary>
        /// Updates the binding sources of the material LookUpEdits
        /// </summary>
        private void bsMaterialMains_Init()
        {
            // Without a context, the material lookups keep their previous lists.
            if (diy.Project.ctx == null) return;

            // BindingSource update for LookUp edits Main materials
            string mainType = GDN.O(80887);
            bsMaterialMains.DataSource = diy.Project.ctx.LibMaterials.Where(m => m.Type == mainType).ToList();

            // BindingSource update for LookUp edits Isolation materials
            string isolationType = GDN.O(83523);
            bsMaterialIsolation.DataSource = diy.Project.ctx.LibMaterials.Where(m => m.Type == isolationType).ToList();
        }

        /// <summary>
        /// Sets the conductor in the detail panel from the selected library record
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void e_setRecord(object sender, EventArgs e)
        {
            // The action can only be done with a single selected row.
            int[] selectedRows = gvMain.GetSelectedRows();
            // Setting a conductor needs exactly one selected row. Empty or multiple selections do
            // nothing.
            if (selectedRows.Length == 0) return;

            // More than one record selected: nothing to do
            if (selectedRows.Length > 1)
            {
                return;
            }

            // To set a new cable in accordance with the selected conductor
            var rec = gvMain.GetRow(selectedRows[0]) as XGSLabData.db.LibCables;
            if (rec == null) return;

            MainWindow.DetailPanel.SetConductorFromLib(((MainApplication)diy).O.O(GDN.O(95097)), rec.ID);
        }

        /// <summary>
        /// Contextual menu: Refresh the LookUp cables
        /// </summary>
        public void LookUpRefresh()
        {
            if (diy.Project.ctx == null) return;

            // Conductor with the main materials
            string mainType = GDN.O(80887);
            bsMaterialMains.DataSource = diy.Project.ctx.LibMaterials.Where(m => m.Type == mainType).ToList();

            // Dielectric with the isolation or semiconductor materials
            string isolationType = GDN.O(83523);
            bsMaterialIsolation.DataSource = diy.Project.ctx.LibMaterials.Where(m => m.Type == isolationType).ToList();
        }

        /// <summary>Reloads the material lookups, as ConductorsLibraryForm.VN and CXN.VN do (the main window calls it after a library reload).</summary>
        public new void VN() => LookUpRefresh();

        /// <summary>
        /// All action to read the database and refresh grid
        /// </summary>
        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            // Command that refresh data in the grid
            DoRefreshData();
        }

        /// <summary>
        /// Refresh the data in the grid
        /// </summary>
        public void DoRefreshData()
        {
            try
            {
                // Without an open project context there is nothing to load, and the grid is left
                // as it was.
                if (diy.Project == null || diy.Project.ctx == null) return;

                // Ensures Loading data from database
                diy.Project.ctx.LibCables.Load();

                UFX.EN(diy.Project.ctx, true);

                // Ensures Refreshing the data from the database
                djd.DataSource = null;
                djd.DataSource = diy.Project.ctx.LibCables.Local.ToBindingList();
                djj.RefreshData();
            }
            catch (Exception ex)
            {
                ((CD)this).RN(ex);
            }
        }

        /// <summary>
        /// Add custom buttons to the DevExpress grid
        /// </summary>
        private void CustomNavigatorStyle()
        {
            // Create a button for create a new cable with the same values
            NavigatorCustomButton btnCopyRow = djp.Buttons.CustomButtons.Add();
            btnCopyRow.Tag = GDN.O(147792);
            btnCopyRow.Hint = ((MainApplication)diy).O.O(GDN.O(147769));
            btnCopyRow.ImageIndex = 13;

            // Create a button that shows the description of the custom buttons
            NavigatorCustomButton btnSetRec = djp.Buttons.CustomButtons.Add();
            btnSetRec.Tag = GDN.O(225550);
            btnSetRec.Hint = ((MainApplication)diy).O.O(GDN.O(141179)) + GDN.O(5807) + ((MainApplication)diy).O.O(GDN.O(13451));
            btnSetRec.ImageIndex = 21;
        }

        /// <summary>
        /// Show description for custom buttons
        /// </summary>
        private void ShowButtonStyles()
        {
            Control f = new CM(ImageType.XLControls16, ((MainApplication)diy).O.O(GDN.O(110428)) + GDN.O(5810) + ((MainApplication)diy).O.O(GDN.O(13451)));
            f.Show();
            f.BringToFront();
        }

        /// <summary>
        /// Actions of the navigator custom buttons
        /// </summary>
        public override void CustomAction(NavigatorButtonClickEventArgs e)
        {
            // The base actions run first. Only the clone and help buttons are handled here.
            base.CustomAction(e);

            // Clone cable data when a button is clicked
            if (e.Button.Tag.ToString() == GDN.O(147792))
            {
                if (djd.Current != null)
                {
                    // The clone gets the suffixed description so it does not collide with its
                    // source in the duplicate-name check. MoveLast focuses the new row.
                    var rec = EntityHelper.Clone((XGSLabData.db.LibCables)djd.Current);
                    rec.Description = rec.Description + ((MainApplication)diy).O.O(GDN.O(115781));
                    diy.Project.ctx.LibCables.Add(rec);
                    YB.O(diy, false);
                    djd.MoveLast();
                }
            }

            // Button to show the description for custom buttons
            if (e.Button.Tag.ToString() == GDN.O(225550))
            {
                ShowButtonStyles();
            }
        }

        /// <summary>
        /// Save action 
        /// </summary>
        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            // Validate (all)
            foreach (var ele in diy.Project.ctx.LibCables.Local)
            {
                if (ele.Description == null || ele.Description.Trim() == "")
                {
                    VL.NN(((MainApplication)diy).O.O(GDN.O(62640)));
                    return;
                }
            }
            if (diy.Project.ctx.LibCables.Local.ToList().Select(m => m.Description).Any(m => m == ""))
            {
                return;
            }

            // to update the feild CrcCode with all material properties
            foreach (var ele in diy.Project.ctx.LibCables.Local.ToList())
            {
                // The code is only filled when it is empty or null. Codes are refreshed on cell
                // edits for the fields that feed them.
                if (ele.CrcCode == "" || ele.CrcCode == null)
                {
                    ele.CrcCode = UFX.O(ele, diy.Project.ctx.LibMaterials.Local.ToList());
                }
            }

            // A prepared project must pass the edit check; otherwise the project goes to editing
            if (diy.Status.Value == XGSLabGlobals.Enums.XGSLabStatusEnum.Prepared)
            {
                // In a prepared project, the save stops here unless the edit check passes. Any
                // other status is moved to editing before saving.
                if (BVN.kwu(diy) == false) return;
            }
            else
            {
                diy.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.Editing;
            }
            
            // Marking the library as saved before the base save stops the leave prompt from asking
            // again for the same changes.
            eoi = true;
            eoj = false;
            base.SaveRecord(e);

            // forzar refresco del control
            this.RefreshData(null);

            MainWindow.Messages.O(MessageKind.ConsoleWrite, HFX.CF, ((MainApplication)diy).O.O(GDN.O(71259)), true);

            // Ensures to load data on conductor library update
            MainWindow.DetailPanel.UpdateComboTypeAndDescription();

        }

        /// <summary>
        /// Saves the pending changes of the library
        /// </summary>
        private void SaveLibraryChanges()
        {
            try
            {
                if (diy != null && diy.Project != null && diy.Project.ctx != null)
                {
                    // eoj is set by the cell-changing handler. When it is true and storage reports
                    // XN, the user must confirm before the save goes ahead and the project returns
                    // to editing. Refusing discards the edits.
                    if (diy.Storage.XN() && eoj)
                    {
                        if (VL.O(string.Concat(((MainApplication)diy).O.O(GDN.O(71190)), GDN.O(5807), ((MainApplication)diy).O.O(GDN.O(71213))), ""))
                        {
                            CN();
                            diy.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.Editing;
                            diy.Storage.FN(false, true);
                            MainWindow.Messages.O(MessageKind.ConsoleWrite, HFX.CF, ((MainApplication)diy).O.O(GDN.O(105280)), false);
                            diy.Calc.CalcSaved = false;
                        }
                        else
                        {
                            FindCellAndResetIdDescripcion();
                        }
                    }
                    else
                    {
                        CN();
                        MainWindow.Messages.O(MessageKind.ConsoleWrite, HFX.CF, ((MainApplication)diy).O.O(GDN.O(105280)), false);
                    }
                    // The pending grid edit is closed and the library is marked as saved on every
                    // path that reaches here.
                    djd.EndEdit();
                    eoi = true;
                    eoj = false;
                }
            }
            catch (Exception ex)
            {
                VL.NN(string.Concat(GDN.O(105303), ex.Message));
                throw;
            }
        }

        /// <summary>
        /// Form leave event: asks for unsaved changes
        /// </summary>
        private void FormLeave(object sender, EventArgs e)
        {
            if (diy == null) return;
            CheckPendingChanges();
        }

        /// <summary>
        /// Asks the user to save or discard the pending changes
        /// </summary>
        public void CheckPendingChanges()
        {
            try
            {
                string message = ((MainApplication)diy).O.O(GDN.O(72760));
                // The user is prompted only when there are unsaved edits and diy.ZN is false.
                if (!eoi && !diy.ZN)
                {
                    MainWindow.Messages.O(MessageKind.Warning, HFX.TF, message, false);
                    if (!VL.O(message, ""))
                    {
                        FindCellAndResetIdDescripcion();
                    }
                    else
                    {
                        SaveLibraryChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                VL.NN(GDN.O(105406) + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Event for removing the selected cables
        /// </summary>
        private void cmRemoveCable_Click(object sender, EventArgs e)
        {
            this.AN();
        }

        /// <summary>
        /// Remove action 
        /// </summary>
        public override void AN()
        {
            int[] selectedRows = gvMain.GetSelectedRows();
            if (selectedRows.Length == 0) return;

            // Mensage confirm delete           
            if (VL.O(((MainApplication)diy).O.O(GDN.O(71236)), "") == false) return;

            // gete the actual projectinfo
            XGSLabData.db.ProjectInfo prInfo = YB.krv(diy);
            diy.MainWindow.JJ();

            // The entities are collected before any removal, because removing them changes the row
            // handles of the grid.
            List<XGSLabData.db.LibCables> liRemove = new List<XGSLabData.db.LibCables>();
            foreach (var row in selectedRows)
            {
                XGSLabData.db.LibCables ele = (XGSLabData.db.LibCables)gvMain.GetRow(row);
                liRemove.Add(ele);
            }

            // Change auto detection of entity changes
            diy.Project.ctx.Configuration.AutoDetectChangesEnabled = false;

            foreach (var ele in liRemove)
            {
                var liDel = diy.Project.ctx.LibCables.Local.Remove(ele);
            }

            // Change on auto detect of entity changes
            diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;

            // The grid is refreshed only after CN, so it shows the list after removal.
            CN();

            // Update the view ASAP using RefreshData
            gvMain.RefreshData();

            diy.MainWindow.LJ();
        }

        /// <summary>
        /// Add action 
        /// </summary>
        public override void FN(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            int suffix = 0;

            // Get the existing descriptions
            var conductorDescriptions = diy.Project.ctx.LibCables.Local.Select(cd => cd.Description).Distinct().ToList();

            // Controls the focus when you add a new record
            var view = (GridView)dji.MainView;
            XGSLabData.db.LibCables newRecord = new XGSLabData.db.LibCables();
            GridView gridView = view;
            gridView.FocusedColumn = VR.O(gridView, GDN.O(189079));
            view.ShowEditForm();
            view.ShowEditor();

            // Controls that two conductors don't have the same name
            for (int x = 0; x < conductorDescriptions.Count(); x++)
            {
                if (!conductorDescriptions.Contains(HFX.HJ))
                {
                    suffix = suffix + 1;
                }
            }
            // If the name built from that suffix is already taken, the suffix is multiplied by
            // ten, so 4 becomes 40. Only this one fallback is tried.
            if (!conductorDescriptions.Contains(HFX.HJ + GDN.O(67652) + suffix.ToString() + GDN.O(34727)))
            {
                newRecord = UserDefinedCableData(suffix);
            }
            // Controls that two conductors don't have the same name
            else
            {
                newRecord = UserDefinedCableData(suffix * 10);
            }

            // Pass the new record into the database
            diy.Project.ctx.LibCables.Local.Add(newRecord);

            CN();

            // Create the new form where the user specifies the properties of the conductor
            CableEditForm f = new CableEditForm(diy, newRecord, true);
            // The grid reloads when the detail form raises its event.
            f.CloseFunction += Refresh;

            // Open the form
            var result = f.ShowDialog();
            // Handling the event stops the navigator's own append, since the record was already
            // added above.
            e.Handled = true;
        }

        /// <summary>
        /// Gridview row validation event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvMain_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Get values from gridview row
            var rec = (XGSLabData.db.LibCables)((GridView)sender).GetRow(e.RowHandle);
            e.Valid = ValidateRow(diy, sender, rec);
        }

        /// <summary>
        /// Gridview update Event. Edit Row Validation.
        /// </summary>
        public bool ValidateRow(IApplication globals, object sender, XGSLabData.db.LibCables record)
        {
            // With no open project, every row is accepted so the grid is not blocked.
            if (diy?.Project?.ctx == null) return true;

            // Get all cables from current project
            var liCables = diy.Project.ctx.LibCables.ToList();

            var view = sender as GridView;
            bool valid = true;
            double diameter, area, screenArea, armorArea;

            // The units of the current system
            string distanceUnit = eoh == PRIROBEXLibrary.Enums.ProjectUnits.Mksa ? GDN.O(8890) : GDN.O(8899);
            string sectionUnit = eoh == PRIROBEXLibrary.Enums.ProjectUnits.Mksa ? GDN.O(13571) : GDN.O(13582);

            // when the record is empty
            if (record == null) return true;

            // Clear all error window
            view.ClearColumnErrors();

            double radius1, radius2, radius3, angle1, angle2, angle3;
            GridColumn cndrNColumn = VR.O(view, GDN.O(216678));
            GridColumn cndrRcColumn = VR.O(view, GDN.O(227159));
            GridColumn descriptionColumn = VR.O(view, GDN.O(14406));
            GridColumn cndrDColumn = VR.O(view, GDN.O(216691));
            GridColumn cndrSColumn = VR.O(view, GDN.O(216704));
            GridColumn cndrMaterialColumn = VR.O(view, GDN.O(216628));
            GridColumn cndrTColumn = VR.O(view, GDN.O(225625));
            GridColumn cndrInsulationColumn = VR.O(view, GDN.O(216717));
            GridColumn scrnDColumn = VR.O(view, GDN.O(216965));
            GridColumn scrnSColumn = VR.O(view, GDN.O(216978));
            GridColumn scrnMaterialColumn = VR.O(view, GDN.O(216915));
            GridColumn scrnTColumn = VR.O(view, GDN.O(217022));
            GridColumn scrnInsulationColumn = VR.O(view, GDN.O(216991));
            GridColumn armrDColumn = VR.O(view, GDN.O(227197));
            GridColumn armrSColumn = VR.O(view, GDN.O(227210));
            GridColumn armrMaterialColumn = VR.O(view, GDN.O(227223));
            GridColumn armrTColumn = VR.O(view, GDN.O(227250));
            GridColumn armrInsulationColumn = VR.O(view, GDN.O(227263));
            GridColumn cndrRColumn = VR.O(view, GDN.O(216786));
            GridColumn cndrLColumn = VR.O(view, GDN.O(216799));
            GridColumn cndrCColumn = VR.O(view, GDN.O(216812));
            GridColumn scrnRColumn = VR.O(view, GDN.O(217035));
            GridColumn scrnLColumn = VR.O(view, GDN.O(217048));
            GridColumn scrnCColumn = VR.O(view, GDN.O(217061));
            GridColumn armrRColumn = VR.O(view, GDN.O(227294));
            GridColumn armrLColumn = VR.O(view, GDN.O(227307));
            GridColumn armrCColumn = VR.O(view, GDN.O(227320));

            // Validate cndr_n
            BVN.O(ref valid, diy, view, cndrNColumn, record.cndr_n, Comparisons.NotEqualTo, 0, 0, GDN.O(84616), new object[] { GDN.O(80804), GDN.O(80807) + distanceUnit });

            // Controls n conductors for RC
            if (record.cndr_n == 1)
            {
                // A single conductor may sit at the centre, so zero is accepted for its centre
                // distance. With two or more, the distance must be non-zero.
                BVN.O(ref valid, diy, view, cndrRcColumn, record.cndr_rc, Comparisons.GreaterOrEqual, 0, 0, GDN.O(227333), new object[] { GDN.O(227356), GDN.O(80807) + distanceUnit });
            }
            else
            {
                BVN.O(ref valid, diy, view, cndrRcColumn, record.cndr_rc, Comparisons.NotEqualTo, 0, 0, GDN.O(84616), new object[] { GDN.O(80804), GDN.O(80807) + distanceUnit });
            }

            // Validate cndr_d
            BVN.O(ref valid, diy, view, cndrDColumn, record.cndr_d, Comparisons.NotEqualTo, 0, 0, GDN.O(84616), new object[] { GDN.O(80804), GDN.O(80807) + distanceUnit });

            // Validate cndr_s. Calc the area
            area = (3.141592653589793 * Math.Pow(record.cndr_d, 2) / 4) * (1 + HFX.NX);
            BVN.O(ref valid, diy, view, cndrSColumn, record.cndr_s, Comparisons.GreaterOrEqualThreshold, 0, area, GDN.O(65893), new object[] { GDN.O(80804), GDN.O(80807) + sectionUnit, GDN.O(80846), area.ToString(GDN.O(9039)) + GDN.O(5807) + sectionUnit });

            // The conductor material is required
            if (cndrMaterialColumn != null && !record.cndr_material.HasValue)
            {
                view.SetColumnError(cndrMaterialColumn, ((MainApplication)globals).O.O(GDN.O(84429)));
                valid = false;
            }

            // Validate cndr_t
            BVN.O(ref valid, diy, view, cndrTColumn, record.cndr_t, Comparisons.NotEqualTo, 0, 0, GDN.O(84616), new object[] { GDN.O(80804), GDN.O(80807) + distanceUnit });

            // The conductor insulation must not be the reserved material
            string trialacDescription = GDN.O(217074);
            if (cndrInsulationColumn != null)
            {
                // This relies on exactly one material having the reserved description.
                // SingleOrDefault throws when several match, and the ID lookup needs one to exist.
                if (record.cndr_insulation == diy.Project.ctx.LibMaterials.SingleOrDefault(p => p.Description == trialacDescription).ID)
                {
                    view.SetColumnError(cndrInsulationColumn, ((MainApplication)globals).O.O(GDN.O(84429)));
                    valid = false;
                }
            }

            // Position of the conductors according to their number
            if (record.cndr_n == 1)
            {
                angle1 = 0;
                angle2 = 0;
                angle3 = 0;
                radius1 = record.cndr_rc;
                radius2 = 0;
                radius3 = 0;
            }
            else if (record.cndr_n == 2)
            {
                angle1 = 0;
                angle2 = 180;
                angle3 = 0;
                radius1 = record.cndr_rc;
                radius2 = record.cndr_rc;
                radius3 = 0;
            }
            else
            {
                angle1 = 0;
                angle2 = 120;
                angle3 = 240;
                radius1 = record.cndr_rc;
                radius2 = record.cndr_rc;
                radius3 = record.cndr_rc;
            }

            // Checks that the conductors fit around the distance between centres
            if (BVN.O(Math.Max(record.cndr_d, record.scrn_d), radius1, XL.AN(angle1), radius2, XL.AN(angle2), radius3, XL.AN(angle3), record.cndr_n) == false)
            {
                view.SetColumnError(cndrRcColumn, ((MainApplication)globals).O.O(GDN.O(84465)));
                view.SetColumnError(cndrDColumn, ((MainApplication)globals).O.O(GDN.O(84465)));
                view.SetColumnError(scrnDColumn, ((MainApplication)globals).O.O(GDN.O(84465)));
                valid = false;
            }

            // Screen validation
            if ((record.scrn_material.HasValue && record.scrn_material != 0) || record.scrn_insulation != 0 || record.scrn_s != 0 || record.scrn_d != 0 || record.scrn_t != 0)
            {
                // Diameter of the conductor with its insulation
                diameter = record.cndr_d + 2 * record.cndr_t;
                BVN.O(ref valid, diy, view, scrnDColumn, record.scrn_d, Comparisons.NotEqualTo, diameter, 0, GDN.O(84616), new object[] { GDN.O(80804), diameter.ToString(GDN.O(9039)) + GDN.O(5807) + distanceUnit });

                // Calc the section
                screenArea = (3.141592653589793 * (Math.Pow(record.scrn_d, 2) - Math.Pow(diameter, 2)) / 4) * (1 + HFX.NX);
                BVN.O(ref valid, diy, view, scrnSColumn, record.scrn_s, Comparisons.GreaterOrEqualThreshold, 0, screenArea, GDN.O(65893), new object[] { GDN.O(80804), GDN.O(80807) + sectionUnit, GDN.O(80846), screenArea.ToString(GDN.O(9039)) + GDN.O(5807) + sectionUnit });

                // The screen material is required
                if (!record.scrn_material.HasValue)
                {
                    view.SetColumnError(scrnMaterialColumn, ((MainApplication)globals).O.O(GDN.O(84429)));
                    valid = false;
                }

                // The screen insulation is required and must not be the reserved material
                if (record.scrn_insulation == 0 || record.scrn_insulation == diy.Project.ctx.LibMaterials.SingleOrDefault(p => p.Description == trialacDescription).ID)
                {
                    view.SetColumnError(scrnInsulationColumn, ((MainApplication)globals).O.O(GDN.O(84429)));
                    valid = false;
                }

                // Validate scrn_t
                BVN.O(ref valid, diy, view, scrnTColumn, record.scrn_t, Comparisons.NotEqualTo, 0, 0, GDN.O(84616), new object[] { GDN.O(80804), GDN.O(80807) + distanceUnit });

                // Outer diameter of the circuit with screens
                diameter = 2 * (record.cndr_rc + record.scrn_d / 2 + record.scrn_t);
            }
            else
            {
                // Outer diameter of the circuit without screens
                diameter = 2 * (record.cndr_rc + record.cndr_d / 2 + record.cndr_t);
            }

            // Armour validation
            if ((record.armr_material.HasValue && record.armr_material != 0) || record.armr_insulation != 0 || record.armr_s != 0 || record.armr_d != 0 || record.armr_t != 0)
            {
                // Validate armr_d
                BVN.O(ref valid, diy, view, armrDColumn, record.armr_d, Comparisons.NotEqualTo, diameter, 0, GDN.O(84616), new object[] { GDN.O(80804), diameter.ToString(GDN.O(9039)) + GDN.O(5807) + distanceUnit });

                // Calc the section
                armorArea = (3.141592653589793 * (Math.Pow(record.armr_d, 2) - Math.Pow(diameter, 2)) / 4) * (1 + HFX.NX);
                BVN.O(ref valid, diy, view, armrSColumn, record.armr_s, Comparisons.GreaterOrEqualThreshold, 0, armorArea, GDN.O(65893), new object[] { GDN.O(80804), GDN.O(80807) + sectionUnit, GDN.O(80846), armorArea.ToString(GDN.O(9039)) + GDN.O(5807) + sectionUnit });

                // The armour material is required
                if (!record.armr_material.HasValue)
                {
                    view.SetColumnError(armrMaterialColumn, ((MainApplication)globals).O.O(GDN.O(84429)));
                    valid = false;
                }

                // The armour insulation is required and must not be the reserved material
                if (record.armr_insulation == 0 || record.armr_insulation == diy.Project.ctx.LibMaterials.SingleOrDefault(p => p.Description == trialacDescription).ID)
                {
                    view.SetColumnError(armrInsulationColumn, ((MainApplication)globals).O.O(GDN.O(84429)));
                    valid = false;
                }

                // Validate armr_t
                BVN.O(ref valid, diy, view, armrTColumn, record.armr_t, Comparisons.NotEqualTo, 0, 0, GDN.O(84616), new object[] { GDN.O(80804), GDN.O(80807) + distanceUnit });
            }

            // Validate the electric values
            BVN.O(ref valid, diy, view, cndrRColumn, record.cndr_r, Comparisons.GreaterThan, 0, 0, GDN.O(84616), new object[] { GDN.O(65916), GDN.O(217091) });
            BVN.O(ref valid, diy, view, cndrLColumn, record.cndr_l, Comparisons.GreaterThan, 0, 0, GDN.O(84616), new object[] { GDN.O(65916), GDN.O(217108) });
            BVN.O(ref valid, diy, view, cndrCColumn, record.cndr_c, Comparisons.GreaterThan, 0, 0, GDN.O(84616), new object[] { GDN.O(65916), GDN.O(217127) });
            BVN.O(ref valid, diy, view, scrnRColumn, record.scrn_r, Comparisons.GreaterThan, 0, 0, GDN.O(84616), new object[] { GDN.O(65916), GDN.O(217091) });
            BVN.O(ref valid, diy, view, scrnLColumn, record.scrn_l, Comparisons.GreaterThan, 0, 0, GDN.O(84616), new object[] { GDN.O(65916), GDN.O(217108) });
            BVN.O(ref valid, diy, view, scrnCColumn, record.scrn_c, Comparisons.GreaterThan, 0, 0, GDN.O(84616), new object[] { GDN.O(65916), GDN.O(217127) });
            BVN.O(ref valid, diy, view, armrRColumn, record.armr_r, Comparisons.GreaterThan, 0, 0, GDN.O(84616), new object[] { GDN.O(65916), GDN.O(217091) });
            BVN.O(ref valid, diy, view, armrLColumn, record.armr_l, Comparisons.GreaterThan, 0, 0, GDN.O(84616), new object[] { GDN.O(65916), GDN.O(217108) });
            BVN.O(ref valid, diy, view, armrCColumn, record.armr_c, Comparisons.GreaterThan, 0, 0, GDN.O(84616), new object[] { GDN.O(65916), GDN.O(217127) });

            // Validate if a record already exists on the grid to prevent duplicate cable names
            foreach (var item in liCables)
            {
                // The cable's own entry is skipped by ID. One matching description is enough to
                // flag the row.
                if (record.ID != item.ID)
                {
                    // Validate if another item has the same information in the grid
                    if (record.Description == item.Description)
                    {
                        view.SetColumnError(descriptionColumn, ((MainApplication)globals).O.O(GDN.O(80747)));
                        valid = false;
                        break;
                    }
                }
            }

            // Validate if the value is empty
            if (record.Description == "" || record.Description == null)
            {
                view.SetColumnError(descriptionColumn, ((MainApplication)globals).O.O(GDN.O(106600)));
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Form enter event: refresh the material LookUpEdits
        /// </summary>
        private void FormEnter(object sender, EventArgs e)
        {
            bsMaterialMains_Init();
        }

        /// <summary>
        /// Events for validators
        /// gridView CellValueChanged
        /// </summary>
        private void gvMain_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Control de seguridad para no lanzar excepciones
            if (diy?.Project?.ctx == null) return;
            try
            {
                var rec = (XGSLabData.db.LibCables)((GridView)sender).GetRow(e.RowHandle);

                // Nunca el sistema de bases de datos creo el registro aún
                if (rec.ID == 0) return;

                // The number of conductors cannot change if the cable is used in the networks
                if (e.Column.FieldName == GDN.O(216678))
                {
                    // The warning is shown, but the edit has already been applied by this point.
                    // It only skips the code update.
                    if (diy.Project.ctx.NetsCablePorts.Local.Select(cp => cp.IDItem).ToList().Contains(rec.ID))
                    {
                        VL.NN(((MainApplication)diy).O.O(GDN.O(217207)));
                        return;
                    }
                }

                if (e.Column.FieldName == GDN.O(90674) ||
                    e.Column.FieldName == GDN.O(216678) ||
                    e.Column.FieldName == GDN.O(227159) ||
                    e.Column.FieldName == GDN.O(216691) ||
                    e.Column.FieldName == GDN.O(216704) ||
                    e.Column.FieldName == GDN.O(225625) ||
                    e.Column.FieldName == GDN.O(216786) ||
                    e.Column.FieldName == GDN.O(216799) ||
                    e.Column.FieldName == GDN.O(216812) ||
                    e.Column.FieldName == GDN.O(216965) ||
                    e.Column.FieldName == GDN.O(216978) ||
                    e.Column.FieldName == GDN.O(217022) ||
                    e.Column.FieldName == GDN.O(217035) ||
                    e.Column.FieldName == GDN.O(217048) ||
                    e.Column.FieldName == GDN.O(217061) ||
                    e.Column.FieldName == GDN.O(227197) ||
                    e.Column.FieldName == GDN.O(227210) ||
                    e.Column.FieldName == GDN.O(227250) ||
                    e.Column.FieldName == GDN.O(227294) ||
                    e.Column.FieldName == GDN.O(227307) ||
                    e.Column.FieldName == GDN.O(227320) ||
                    e.Column.FieldName == GDN.O(216628) ||
                    e.Column.FieldName == GDN.O(216717) ||
                    e.Column.FieldName == GDN.O(216915) ||
                    e.Column.FieldName == GDN.O(216991) ||
                    e.Column.FieldName == GDN.O(227223) ||
                    e.Column.FieldName == GDN.O(227263))
                {

                    // Update the crc code
                    var liLibMaterials = diy.Project.ctx.LibMaterials.Local.ToList();
                    // Any edit to a geometric, electric or material field recomputes the code from
                    // the current materials.
                    rec.CrcCode = UFX.O(rec, liLibMaterials);
                }
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(227359), ex, null);
                throw;
            }
        }

        /// <summary>
        /// Event for edit form
        /// </summary>
        private void cmEditCable_Click(object sender, EventArgs e)
        {
            // The action can only be done with a single selected row.
            int[] selectedRows = gvMain.GetSelectedRows();
            // Editing also needs a single row. Multiple selections are refused with a message
            // instead of silently ignored.
            if (selectedRows.Length == 0) return;
            if (selectedRows.Length > 1)
            {
                VL.NN(((MainApplication)diy).O.O(GDN.O(145843), new object[] { 1 }));

                // Restore the mouse cursor to standard arrow cursor
                this.Cursor = Cursors.Default;
                return;
            }

            int selectRow = gvMain.FocusedRowHandle;

            // To set a new cable where the row corresponds to the arrow
            var cle = gvMain.GetRow(selectedRows[0]) as XGSLabData.db.LibCables;

            // Set the detail and show the form
            CableEditForm coForm = new CableEditForm(diy, cle, false);
            coForm.CloseFunction += Refresh;
            coForm.ShowDialog();
        }

        /// <summary>
        /// Event for refresh HandlerEvent
        /// </summary>
        private void Refresh(object sender, EventArgs e)
        {
            RefreshData(null);
        }

        /// <summary>
        /// Events for validators
        /// gridView CellValueChanging
        /// </summary>
        private void gvMain_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Control de seguridad para no lanzar excepciones
            if (diy?.Project?.ctx == null) return;

            // There are unsaved changes
            eoi = false;

            try
            {
                var rec = (XGSLabData.db.LibCables)((GridView)sender).GetRow(e.RowHandle);
                if (rec == null) return;

                // Nunca el sistema de bases de datos creo el registro aún
                if (rec.ID == 0) return;

                // Validate the number of conductors
                if (e.Column.FieldName == GDN.O(216678))
                {
                    double value;
                    // Controla los valores numericos y entre posibilidades
                    if (!double.TryParse(Convert.ToString(e.Value), out value))
                    {
                        VL.NN(((MainApplication)diy).O.O(GDN.O(62640)));
                        RefreshData(null);
                        return;
                    }

                    // Validar el valor de entrada para los conductores
                    var numConductos = value;
                    // Only one to three conductors are accepted. Rejected input is undone by
                    // reloading the grid.
                    if (numConductos < 1 || numConductos > 3)
                    {
                        VL.NN(((MainApplication)diy).O.O(GDN.O(65893), new object[] { GDN.O(80804), GDN.O(80807), GDN.O(80846), GDN.O(48620) }));
                        RefreshData(null);
                        return;
                    }

                    // The conductor count of a cable referenced by network cable ports cannot
                    // change, because those ports depend on it.
                    if (diy.Project.ctx.NetsCablePorts.Local.Select(cp => cp.IDItem).ToList().Contains(rec.ID))
                    {
                        VL.NN(((MainApplication)diy).O.O(GDN.O(217207)));
                        RefreshData(null);
                        return;
                    }
                }

                // Get the list of conductors in the project
                List<XGSLabData.db.Conductors> liCondType = YB.ksq(diy);

                // Filter the conductors of type 3
                liCondType = liCondType.Where(m => m.IdCondType == 3).ToList();

                // Controla la lista de conductores
                if (liCondType.Any())
                {
                    // Filtra con los conductores definidos en el proyecto
                    liCondType = liCondType.Where(m => m.IdCond == rec.ID).ToList();

                }

                // This only applies when the cable is a type-3 conductor used in the project.
                // Edits to the info or additional fields leave eoj as it is, and any other field sets it.
                if (liCondType.Any())
                {
                    // Flags whether the change affects a conductor used in the project
                    if (e.Column.FieldName != GDN.O(175057) &&
                        e.Column.FieldName != GDN.O(214667) &&
                        e.Column.FieldName != GDN.O(81482) &&
                        e.Column.FieldName != GDN.O(81452) &&
                        e.Column.FieldName != GDN.O(81463))
                    {
                        // Actualiza el valor de bloqueo
                        eoj = true;
                    }
                }
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(227414), ex, null);
                throw;
            }
        }

        // New user-defined cable
        private XGSLabData.db.LibCables UserDefinedCableData(int suffix)
        {
            XGSLabData.db.LibCables newRecord = new XGSLabData.db.LibCables()
            {
                IdCondType = 3,
                Description = HFX.HJ + GDN.O(67652) + suffix.ToString() + GDN.O(34727),
                cndr_n = 1,
                cndr_d = 10,
                cndr_s = 60
            };

            return newRecord;
        }

        /// <summary>
        /// Event for cable not modal form > RowIndicatorCustomDrawEventHandler
        /// </summary>
        private void gvMain_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            BVN.O(sender, e);
        }

        /// <summary>
        /// Discards the pending changes and reloads the library
        /// </summary>
        private void FindCellAndResetIdDescripcion()
        {
            // No pending changes remain
            eoi = true;
            eoj = false;

            // Start a cursor type WaitCursor
            Cursor.Current = Cursors.WaitCursor;

            // Use iteration of the lists
            foreach (var rec in diy.Project.ctx.LibCables.ToList())
            {
                UFX.O(diy.Project.ctx, rec);
            }

            // Refresh the library
            DoRefreshData();

            // Restore a cursor type default
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// release unmanaged resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the container made by the designer is disposed here. The base form disposes
                // the rest.
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


    }
}
