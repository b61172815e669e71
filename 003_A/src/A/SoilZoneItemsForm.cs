/*
 * Shows a project's soil zones in a grid bound directly to the entity context's local
 * SoilZoneItems collection, with a lookup that picks zone-type soils from the soil library. RN and
 * VN load and rebind the data. Cell edits set the isSaved, zoneDataChanged and zoneNameChanged
 * flags, and SaveRecord and QN read those flags to decide whether to ask, to keep the edits
 * through BN, or to discard them by passing each enabled zone to UFX.O. New rows come from
 * CreateNewZone through the binding source's AddingNew event. AN deletes rows, and custom
 * navigator buttons import or export zones as files through XN.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using PRIROBEXLibrary.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using ValvoZa;
using XGSLabData;

namespace A
{
    public partial class SoilZoneItemsForm : DataEntryForm
    {
        /// <summary>
        /// Set when a value column, X, Y or one of the two other columns checked by name is edited.
        /// SaveRecord asks for confirmation only while it is true.
        /// </summary>
        private bool zoneDataChanged;

        /// <summary>
        /// Set by an edit in the name column. It is what makes SaveRecord run its duplicate-name
        /// check before saving.
        /// </summary>
        private bool zoneNameChanged;

        /// <summary>
        /// Parsed once in the constructor and used by SetColumnToolTips to pick the unit system for
        /// the column setup. OnCellValueChanging parses the setting again instead of reading this
        /// field.
        /// </summary>
        private ProjectUnits units;

        /// <summary>
        /// Owns soilsBindingSource and is disposed in Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Edits to this column set zoneNameChanged.
        /// </summary>
        private GridColumn nameColumn;

        /// <summary>
        /// Edits to this column, the second value column, X, Y and the extra column set
        /// zoneDataChanged.
        /// </summary>
        private GridColumn firstValueColumn;

        private GridColumn secondValueColumn;

        /// <summary>
        /// The two calculated columns are made read-only in InitializeComponent, so they only
        /// display values.
        /// </summary>
        private GridColumn firstCalculatedColumn;

        private GridColumn secondCalculatedColumn;

        private GridColumn xColumn;

        private GridColumn yColumn;

        private GridColumn extraColumn;

        /// <summary>
        /// Its editor is soilLookUpEdit, so the cell stores the value member of the chosen library
        /// soil while the display member is shown.
        /// </summary>
        private GridColumn soilColumn;

        private GridColumn lengthColumn;

        /// <summary>
        /// Data source of soilLookUpEdit. VN resets it on every rebind, so the lookup follows the
        /// library soils currently loaded.
        /// </summary>
        private BindingSource soilsBindingSource;

        private RepositoryItemLookUpEdit soilLookUpEdit;

        private GridColumn enabledColumn;
        /// <summary>
        /// The order matters. InitializeComponent must create the grid before the context is bound,
        /// and units must be parsed before the Load event runs SetColumnToolTips, which reads it.
        /// </summary>
        public SoilZoneItemsForm(IApplication O) : base(O)
        {
            // isSaved starts true so that a freshly opened form does not prompt on leave.
            isSaved = true;
            InitializeComponent();
            ((MainApplication)diy).O.O((Form)this);
            ((MainApplication)diy).O.O(djp, GDN.O(71144));
            // The unit setting is stored as text. Enum.Parse throws if it is not a ProjectUnits
            // name.
            units = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), diy.Settings.FN);
            // Loads and binds the zones at once, so the grid holds data before the form is shown.
            RN();
        }
        /// <summary>
        /// True while there are no unsaved edits, and QN prompts only when it is false. Edits
        /// outside the soil and length columns clear it, and BN or a discard in QN sets it again.
        /// </summary>
        private bool isSaved;

        /// <summary>
        /// Loads every SoilZoneItems row into the context's local cache, binds the grid through VN,
        /// then calls QN(true). It returns quietly when there is no project or context, and any
        /// exception goes to ((CD)this).RN instead of propagating.
        /// </summary>
        public void RN()
        {
            try
            {
                if ((object)diy.Project == null)
                {
                    return;
                }
                if ((object)diy.Project.ctx == null)
                {
                    return;
                }
                // Load must come before VN, because VN binds to Local, which holds only entities
                // the context already tracks.
                diy.Project.ctx.SoilZoneItems.Load();
                VN();
                QN(true);
            }
            catch (Exception ex)
            {
                ((CD)this).RN(ex);
            }
        }

        /// <summary>
        /// Runs on Load. It rebinds the data, sets edit rights for the current module, relabels
        /// djh, adds the select-all and toggle-enabled items to the menu dje, sets column tooltips
        /// and adds the import and export buttons.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            RefreshData(null);
            // Module 1 opens the grid read-only. Every other module allows editing.
            if (YB.krv(diy).Module == 1)
            {
                djj.OptionsBehavior.ReadOnly = true;
            }
            else
            {
                djj.OptionsBehavior.ReadOnly = false;
            }
            djh.Text = ((MainApplication)diy).O.O(GDN.O(69087));
            djh.Image = OZ.Clear_16x16;
            ToolStripMenuItem value = new ToolStripMenuItem(((MainApplication)diy).O.O(GDN.O(69152)), null, OnSelectAll)
            {
                Image = OZ.Select_all_16x16
            };
            dje.Items.Add(value);
            ToolStripMenuItem value2 = new ToolStripMenuItem(((MainApplication)diy).O.O(GDN.O(96594)), null, OnToggleEnabled)
            {
                Image = OZ.Light_bulb_16x16
            };
            dje.Items.Add(value2);
            // Reads units, which the constructor has already set by the time Load fires.
            SetColumnToolTips();
            // The designer places the new-item row at the bottom, and this line hides it, so zones
            // are added only through OnAddingNew.
            djj.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            Text = ((MainApplication)diy).O.O(GDN.O(211057));
            AddImportExportButtons();
        }

        /// <summary>
        /// Rebinds both the zone grid and the soil lookup from the context's local caches. It is
        /// called again after toggling, after a refused save and after a discard, and it returns
        /// without change when there is no project or context.
        /// </summary>
        public void VN()
        {
            if ((object)diy.Project == null)
            {
                return;
            }
            if ((object)diy.Project.ctx == null)
            {
                return;
            }
            djd.DataSource = null;
            // DataSource is cleared first so the grid rebinds even when the same local collection
            // is assigned again. Binding to Local means grid edits go straight into the context.
            djd.DataSource = diy.Project.ctx.SoilZoneItems.Local.ToBindingList();
            djj.RefreshData();
            // LibSoils is loaded on each rebind, so soils added to the library since the form
            // opened are picked up.
            diy.Project.ctx.LibSoils.Load();
            soilsBindingSource.DataSource = null;
            // The lookup only offers library soils whose Type is the zone soil type.
            soilsBindingSource.DataSource = diy.Project.ctx.LibSoils.Local.Where((LibSoils soil) => soil.Type == SoilType.Zone.ToString());
            djj.RefreshData();
        }

        /// <summary>
        /// With MultiSelect on, this selects every row, so a following AN call removes all zones
        /// after confirmation.
        /// </summary>
        private void OnSelectAll(object sender, EventArgs e)
        {
            djj.SelectAll();
        }

        private void OnToggleEnabled(object sender, EventArgs e)
        {
            // Every zone is flipped, not only the selected rows. Enabled zones become disabled and
            // disabled zones become enabled.
            foreach (SoilZoneItems item2 in diy.Project.ctx.SoilZoneItems.Local.ToList())
            {
                if (item2.Enabled)
                {
                    item2.Enabled = false;
                }
                else
                {
                    item2.Enabled = true;
                }
            }
            // This method does not change isSaved or zoneDataChanged. CN() runs once after all
            // flags are flipped, and VN() then rebinds so the grey styling of disabled rows
            // follows the new states.
            CN();
            VN();
        }

        /// <summary>
        /// Routes the navigator's remove click to AN.
        /// </summary>
        public override void O(NavigatorButtonClickEventArgs e)
        {
            AN();
            // Marking the click handled stops the navigator's own remove from running after AN().
            e.Handled = true;
        }

        /// <summary>
        /// Removes the selected zones only after VL.O confirms, and a declined question removes
        /// nothing. Each row is taken out of the context's local collection, which the context
        /// treats as a deletion. CN() then runs and the grid repaints.
        /// </summary>
        public override void AN()
        {
            GridView gridView = djj;
            // With no rows selected, nothing is asked and nothing is removed.
            int[] selectedRows = gridView.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                return;
            }
            if (VL.O(((MainApplication)diy).O.O(GDN.O(71236)), ""))
            {
                ProjectInfo prj = YB.krv(diy);
                Cursor.Current = Cursors.WaitCursor;
                // The rows are collected first and removed afterwards, because removing from the
                // bound list while reading row handles would shift the handles that are still to
                // be read.
                List<SoilZoneItems> list = new List<SoilZoneItems>();
                int[] array = selectedRows;
                foreach (int rowHandle in array)
                {
                    // GetRow returns the bound SoilZoneItems object itself, so removing it below
                    // removes that same entity from the context.
                    SoilZoneItems soilZoneItems = (SoilZoneItems)gridView.GetRow(rowHandle);
                    list.Add(soilZoneItems);
                }
                // Change tracking is turned off while rows are removed one by one, so each removal
                // skips a full scan of tracked entities. It must be turned back on before CN()
                // runs.
                diy.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
                foreach (SoilZoneItems item in list)
                {
                    diy.Project.ctx.SoilZoneItems.Local.Remove(item);
                }
                diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                CN();
                djj.RefreshData();
            }
        }

        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            VN();
        }

        /// <summary>
        /// Ends in one of three ways: the save is refused on duplicate names, the edits are kept or
        /// discarded after a confirmation, or no confirmation is needed. In the last case e.Handled
        /// stays false, so the navigator's default handling is not stopped.
        /// </summary>
        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            bool modifiedLasts = false;
            // Called before any check, so it runs even when the save is later refused. Its result
            // only chooses the longer question text.
            modifiedLasts = diy.Storage.XN();
            if (zoneNameChanged)
            {
                // Duplicate names are found by comparing the zone count with the count of distinct
                // names. For example, names "1", "2", "2" give 3 against 2, so the save is
                // refused.
                int num = diy.Project.ctx.SoilZoneItems.Local.Count();
                // Distinct uses ordinary string equality, so names that differ only in case, such
                // as "A" and "a", count as different. Null names count together as a single value.
                List<string> list = (from zone in diy.Project.ctx.SoilZoneItems.Local
                                     select zone.name).Distinct().ToList();
                if (num != list.Count)
                {
                    VL.O(((MainApplication)diy).O.O(GDN.O(211084)));
                    // When names collide, every enabled zone is passed to UFX.O with the context
                    // and the grid is rebound. Nothing is saved, and e.Handled stops the default
                    // save.
                    foreach (SoilZoneItems item in (from zone in diy.Project.ctx.SoilZoneItems.Local
                                                    where zone.Enabled
                                                    select zone).ToList())
                    {
                        UFX.O(diy.Project.ctx, item);
                    }
                    e.Handled = true;
                    VN();
                    return;
                }
            }
            string text = "";
            // The confirmation is asked only when YB.O allows it and zone values changed. When
            // diy.Storage.XN() reported changes, a second message is added to the question.
            if (YB.O(diy, "") && zoneDataChanged)
            {
                if (modifiedLasts)
                {
                    text = ((MainApplication)diy).O.O(GDN.O(211107)) + ((MainApplication)diy).O.O(GDN.O(71213));
                }
                else
                {
                    text = ((MainApplication)diy).O.O(GDN.O(211107));
                }
                if (!VL.O(text, ""))
                {
                    foreach (SoilZoneItems item2 in (from zone in diy.Project.ctx.SoilZoneItems.Local
                                                     where zone.Enabled
                                                     select zone).ToList())
                    {
                        UFX.O(diy.Project.ctx, item2);
                    }
                    e.Handled = true;
                    VN();
                    return;
                }
                // On a confirmed save, BN keeps the edits and e.Handled stops the default save as
                // well.
                BN();
                e.Handled = true;
            }
            // Reached after a kept save and also when no question was asked, so the information
            // message appears in both cases. Refused and discarded saves return before it.
            MainWindow.Messages.O(MessageKind.Information, HFX.CF, ((MainApplication)diy).O.O(GDN.O(71259)), true);
        }

        /// <summary>
        /// Empty override, so this navigator action does nothing on this form in place of the base
        /// FN.
        /// </summary>
        public override void FN(NavigatorButtonClickEventArgs e)
        {
        }

        /// <summary>
        /// Gives each grid column, found by its Name, a tooltip, and passes the X, Y and length
        /// columns to VR.O with the unit system, an offset and 1.0. Each lookup needs exactly one
        /// matching column: SingleOrDefault throws on two matches and yields null on none, and the
        /// next member access then throws.
        /// </summary>
        private void SetColumnToolTips()
        {
            // Any unit value other than zero is treated as imperial.
            EJ unit = ((units != 0) ? EJ.ImperialUSA : EJ.MetricSI);
            ProjectInfo prj = YB.krv(diy);
            // When no project info is found, both the X and Y offsets are zero.
            double translationX = prj?.TranslationX ?? 0.0;
            double num = prj?.TranslationY ?? 0.0;
            djj.Columns.SingleOrDefault((GridColumn column) => column.Name == GDN.O(71288)).ToolTip = ((MainApplication)diy).O.O(GDN.O(136045));
            djj.Columns.SingleOrDefault((GridColumn column) => column.Name == GDN.O(211927)).ToolTip = ((MainApplication)diy).O.O(GDN.O(211130));
            djj.Columns.SingleOrDefault((GridColumn column) => column.Name == GDN.O(211978)).ToolTip = ((MainApplication)diy).O.O(GDN.O(211207));
            djj.Columns.SingleOrDefault((GridColumn column) => column.Name == GDN.O(212033)).ToolTip = ((MainApplication)diy).O.O(GDN.O(211286));
            djj.Columns.SingleOrDefault((GridColumn column) => column.Name == GDN.O(212082)).ToolTip = ((MainApplication)diy).O.O(GDN.O(211365));
            GridColumn gridColumn = djj.Columns.SingleOrDefault((GridColumn column) => column.Name == GDN.O(71354));
            gridColumn.ToolTip = ((MainApplication)diy).O.O(GDN.O(211440));
            // The X and Y columns are set up with the project's translation offsets. The length
            // column gets an offset of zero.
            VR.O(gridColumn, unit, translationX, 1.0);
            GridColumn gridColumn2 = djj.Columns.SingleOrDefault((GridColumn column) => column.Name == GDN.O(71374));
            gridColumn2.ToolTip = ((MainApplication)diy).O.O(GDN.O(211513));
            VR.O(gridColumn2, unit, num, 1.0);
            djj.Columns.SingleOrDefault((GridColumn column) => column.Name == GDN.O(212116)).ToolTip = ((MainApplication)diy).O.O(GDN.O(211586));
            GridColumn gridColumn3 = djj.Columns.SingleOrDefault((GridColumn column) => column.Name == GDN.O(212187));
            gridColumn3.ToolTip = ((MainApplication)diy).O.O(GDN.O(211661));
            VR.O(gridColumn3, unit, 0.0, 1.0);
        }

        /// <summary>
        /// Greys out disabled zones with the control background and gray text whatever isSaved
        /// holds, and gives enabled zones black text. Handles with no bound object keep the default
        /// style.
        /// </summary>
        private void OnRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            SoilZoneItems soilZoneItems = (SoilZoneItems)(sender as GridView).GetRow(e.RowHandle);
            if ((object)soilZoneItems != null)
            {
                if (!soilZoneItems.Enabled && !isSaved)
                {
                    e.Appearance.BackColor = SystemColors.Control;
                    e.Appearance.BackColor2 = SystemColors.Control;
                    e.Appearance.ForeColor = Color.Gray;
                }
                else if (!soilZoneItems.Enabled && isSaved)
                {
                    e.Appearance.BackColor = SystemColors.Control;
                    e.Appearance.BackColor2 = SystemColors.Control;
                    e.Appearance.ForeColor = Color.Gray;
                }
                else
                {
                    e.Appearance.Options.UseForeColor = true;
                    e.Appearance.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Builds a zone for the current project, numbered past every existing zone and enabled.
        /// Epsre_hf is 6.0, the other numeric fields are zero and SelectedSC is false. The zone is
        /// not added to the context here; OnAddingNew hands it to the binding list bound to Local.
        /// </summary>
        private SoilZoneItems CreateNewZone()
        {
            int iDProject = diy.Project.IDProject;
            ProjectVariable prjVariable = YB.krx(diy);
            int iD;
            // A new IDZone is one more than the highest IDZone among all zones, enabled or
            // disabled, or 1 when there is no zone. For example, IDs 2 and 5 give 6.
            if (!diy.Project.ctx.SoilZoneItems.Local.Any())
            {
                iD = 1;
            }
            else
            {
                iD = diy.Project.ctx.SoilZoneItems.Local.Max((SoilZoneItems zone) => zone.IDZone) + 1;
            }
            SoilZoneItems obj = new SoilZoneItems
            {
                IDProject = iDProject,
                IDZone = iD
            };
            SoilZoneItems soilZoneItems = obj;
            // A new zone's name is its IDZone as text, so a new zone 6 is named "6".
            soilZoneItems.name = soilZoneItems.IDZone.ToString();
            obj.Enabled = true;
            obj.Rhoe_lf = 0.0;
            obj.Rhos = 0.0;
            obj.hs = 0.0;
            obj.SelectedSC = false;
            obj.Epsre_hf = 6.0;
            obj.X = 0.0;
            obj.Y = 0.0;
            return obj;
        }

        /// <summary>
        /// Supplies the new row, so the binding source does not create a bare SoilZoneItems without
        /// project, ID or name.
        /// </summary>
        private void OnAddingNew(object sender, AddingNewEventArgs e)
        {
            e.NewObject = CreateNewZone();
        }
        /// <summary>
        /// Wired to CellValueChanged in InitializeComponent but empty, so all edit tracking happens
        /// in OnCellValueChanging.
        /// </summary>
        private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs while a cell is being edited. It records the kind of change in the three flags and,
        /// under the unit setting 1, writes the converted X or Y straight into the row.
        /// </summary>
        private void OnCellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Read afresh rather than taken from units, so the check below follows the current
            // setting.
            ProjectUnits projectUnits = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), diy.Settings.FN);
            // Edits to the soil and length columns leave isSaved unchanged and clear diy.qp
            // instead. Every other column marks the form as unsaved.
            if (e.Column != soilColumn && e.Column != lengthColumn)
            {
                isSaved = false;
            }
            else
            {
                diy.qp = false;
            }
            if (e.Column == firstValueColumn || e.Column == secondValueColumn || e.Column == xColumn || e.Column == yColumn || e.Column == extraColumn || e.Column.Name == GDN.O(211732) || e.Column.Name == GDN.O(211751))
            {
                zoneDataChanged = true;
            }
            if (e.Column == nameColumn)
            {
                zoneNameChanged = true;
            }
            // X and Y are converted through ImperialConversion.O and rounded to three decimals only when the unit
            // setting equals 1. Otherwise the typed value is kept as entered.
            if ((int)projectUnits != 1)
            {
                return;
            }
            double result;
            SoilZoneItems soilZoneItems = (SoilZoneItems)(sender as GridView).GetRow(e.RowHandle);
            if (e.Column.Name == GDN.O(211770))
            {
                // Text that does not parse as a double with the current culture is skipped here.
                // For example, "12.5" under setting 1 stores ImperialConversion.O(12.5, true)
                // rounded to three decimals.
                if (double.TryParse(e.Value.ToString(), out result))
                {
                    soilZoneItems.X = Math.Round(ImperialConversion.O(result, true), 3);
                }
            }
            if (e.Column.Name == GDN.O(211781) && double.TryParse(e.Value.ToString(), out result))
            {
                soilZoneItems.Y = Math.Round(ImperialConversion.O(result, true), 3);
            }
        }

        /// <summary>
        /// Leaving the form runs QN, which may ask whether to keep or discard edits. Nothing
        /// happens when diy is null.
        /// </summary>
        private void OnFormLeave(object sender, EventArgs e)
        {
            if ((object)diy == null)
            {
                return;
            }
            QN();
        }

        /// <summary>
        /// Keeps the zone edits (the prompt's "keep" answer and the navigator save): the project is
        /// saved (CN) and the window counts as saved, as QNN's AutoAssignValues does for the limits.
        /// </summary>
        private void BN()
        {
            CN();
            isSaved = true;
        }

        public void QN()
        {
            string text = ((MainApplication)diy).O.O(GDN.O(72760));
            // The keep-or-discard prompt appears only when there are unsaved edits and diy.ZN is
            // false. If changes are kept, BN() runs. If they are discarded, each enabled zone is
            // passed to UFX.O and the grid is rebound.
            if (!isSaved && !diy.ZN)
            {
                // The text is posted to the message window before the same text is asked as a
                // question, so it stays in the messages whatever the answer.
                MainWindow.Messages.O(MessageKind.Complete, HFX.TF, text, false);
                if (!VL.O(text, ""))
                {
                    // isSaved is set before the discard work, so a second leave event does not
                    // prompt again.
                    isSaved = true;
                    Cursor.Current = Cursors.WaitCursor;
                    List<SoilZoneItems> list = diy.Project.ctx.SoilZoneItems.Local.Where((SoilZoneItems zone) => zone.Enabled).ToList();
                    foreach (SoilZoneItems item in list)
                    {
                        UFX.O(diy.Project.ctx, item);
                    }
                    VN();
                    // The cursor is restored only on this branch. BN runs without touching it.
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    BN();
                }
            }
        }

        /// <summary>
        /// Reads zones from a file through FV.O, numbers and renames them so they do not clash with
        /// the zones already present, converts each with the project translation, adds it to the
        /// context, then calls VQN.NN once. Errors are reported through VL.NN with their message.
        /// Zones added before a failure stay in the context.
        /// </summary>
        private void ImportZones(string fileName)
        {
            try
            {
                // Imported zones are numbered after the highest existing IDZone, counting disabled
                // zones too. If the existing maximum is 4, three imported zones get 5, 6 and 7.
                // With no existing zones, num stays 1 and the first imported zone gets 2.
                int num = 1;
                List<SoilZoneItems> list = diy.Project.ctx.SoilZoneItems.Local.ToList();
                if (list.Any())
                {
                    num = list.Max((SoilZoneItems zone) => zone.IDZone);
                }
                List<SoilZoneItemsExp> list2 = new List<SoilZoneItemsExp>();
                try
                {
                    list2 = FV.O<List<SoilZoneItemsExp>>(fileName, false);
                }
                catch (Exception ex)
                {
                    VL.O(GDN.O(211861), ex, (XV)null);
                }
                int num2 = 1;
                // First() throws when the file held no zones or could not be read. The outer catch
                // then reports the error and nothing is added.
                bool isMetric = list2.First().IsMetric;
                foreach (SoilZoneItemsExp item in list2)
                {
                    // num2 starts at 1 and rises by one per item, so the new IDs follow file
                    // order.
                    item.IDZone = num + num2++;
                    int num3 = 1;
                    // A clashing name is extended until it differs from every zone that existed
                    // before the import. Names are not compared with other zones in the same file.
                    while (list.Where((SoilZoneItems zone) => zone.name == item.name).Any())
                    {
                        item.name += GDN.O(67652);
                        SoilZoneItems soilZoneItems = item;
                        string text = soilZoneItems.name;
                        soilZoneItems.name = text + (num3++).ToString(GDN.O(458));
                        item.name += GDN.O(34727);
                    }
                    // Project info is fetched for each item. If it is null, the access below
                    // throws and the outer catch stops the import.
                    ProjectInfo prj = YB.krv(diy);
                    // Each imported zone is converted back with the project's X and Y translation
                    // before it is added to the context.
                    diy.Project.ctx.SoilZoneItems.Add(item.CloneToBase(prj.TranslationX, prj.TranslationY));
                }
                VQN.NN(diy);
            }
            catch (Exception ex2)
            {
                VL.NN(GDN.O(97004) + ex2.Message);
            }
        }

        /// <summary>
        /// Writes every zone of the project, enabled or not, to fileName through FV.O. Each zone is
        /// wrapped in a SoilZoneItemsExp built with the export parameters from YB.kru. Load brings
        /// in rows not yet cached. Local includes added rows and leaves out removed ones, so
        /// unsaved edits are exported as they stand.
        /// </summary>
        private void ExportZones(string fileName)
        {
            try
            {
                XmlExportParams vFX = YB.kru(diy);
                diy.Project.ctx.SoilZoneItems.Load();
                List<SoilZoneItems> list = diy.Project.ctx.SoilZoneItems.Local.ToList();
                List<SoilZoneItemsExp> eXP = new List<SoilZoneItemsExp>();
                list.ForEach(delegate (SoilZoneItems zone)
                {
                    eXP.Add(new SoilZoneItemsExp(zone, vFX));
                });
                FV.O(fileName, eXP);
            }
            catch (Exception ex)
            {
                VL.NN(GDN.O(97041) + ex.Message);
            }
        }

        /// <summary>
        /// Dispatches a custom navigator button by its Tag. The import tag opens a file dialog and
        /// imports, and the export tag opens a save dialog and exports. Cancelling either dialog
        /// does nothing, and both dialogs use the same filter.
        /// </summary>
        public void XN(NavigatorButtonClickEventArgs e)
        {
            if (e.Button.Tag.ToString() == GDN.O(74145))
            {
                OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    Filter = GDN.O(185763),
                    FilterIndex = 1,
                    RestoreDirectory = true
                };
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ImportZones(openFileDialog.FileName);
                }
            }
            else if (e.Button.Tag.ToString() == GDN.O(122034))
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = GDN.O(185763);
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.RestoreDirectory = true;
                // Export runs only when PR.O returns false for the chosen file name.
                if (saveFileDialog.ShowDialog() == DialogResult.OK && !PR.O(saveFileDialog.FileName, ((MainApplication)diy).O.O(GDN.O(32976)), true))
                {
                    ExportZones(saveFileDialog.FileName);
                }
            }
        }

        private void OnNavigatorButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Standard navigator buttons are ignored here; only custom ones reach XN.
            if (e.Button.ButtonType == NavigatorButtonType.Custom)
            {
                XN(e);
            }
        }

        /// <summary>
        /// Adds the import and export buttons to djp. A failure is reported through VL.NN instead
        /// of stopping the form load.
        /// </summary>
        private void AddImportExportButtons()
        {
            try
            {
                NavigatorCustomButton navigatorCustomButton = djp.Buttons.CustomButtons.Add();
                // Image indices 19 and 18 refer to entries in the navigator's image list. Import
                // and export are told apart by their Tag, which XN compares.
                navigatorCustomButton.ImageIndex = 19;
                navigatorCustomButton.Hint = ((MainApplication)diy).O.O(GDN.O(144907));
                navigatorCustomButton.Tag = GDN.O(74145);
                NavigatorCustomButton navigatorCustomButton2 = djp.Buttons.CustomButtons.Add();
                navigatorCustomButton2.ImageIndex = 18;
                navigatorCustomButton2.Hint = ((MainApplication)diy).O.O(GDN.O(144884));
                navigatorCustomButton2.Tag = GDN.O(122034);
            }
            catch (Exception ex)
            {
                VL.NN(GDN.O(204844) + ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer components, which include soilsBindingSource, before the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with ten columns, of which only the two calculated ones are read-only.
        /// It allows multi-row selection and forbids adding or deleting rows through the grid
        /// itself, so rows change only through the navigator and the bound list. It wires
        /// AddingNew, RowCellStyle, the two cell-change events, the navigator ButtonClick, Load and
        /// Leave. It also hides most navigator buttons and binds the soil column's lookup to
        /// soilsBindingSource.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode = new DevExpress.XtraGrid.GridLevelNode();
            RepositoryItemButtonEdit repositoryItemButtonEdit = new RepositoryItemButtonEdit();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SoilZoneItemsForm));
            nameColumn = new GridColumn();
            firstValueColumn = new GridColumn();
            secondValueColumn = new GridColumn();
            firstCalculatedColumn = new GridColumn();
            secondCalculatedColumn = new GridColumn();
            xColumn = new GridColumn();
            yColumn = new GridColumn();
            enabledColumn = new GridColumn();
            soilColumn = new GridColumn();
            soilLookUpEdit = new RepositoryItemLookUpEdit();
            soilsBindingSource = new BindingSource(components);
            lengthColumn = new GridColumn();
            ((ISupportInitialize)djd).BeginInit();
            ((ISupportInitialize)dji).BeginInit();
            ((ISupportInitialize)repositoryItemButtonEdit).BeginInit();
            ((ISupportInitialize)djj).BeginInit();
            ((ISupportInitialize)djk).BeginInit();
            djk.SuspendLayout();
            ((ISupportInitialize)djn).BeginInit();
            ((ISupportInitialize)soilLookUpEdit).BeginInit();
            ((ISupportInitialize)soilsBindingSource).BeginInit();
            SuspendLayout();
            djd.AllowNew = true;
            djd.DataSource = typeof(SoilZoneItems);
            djd.AddingNew += new AddingNewEventHandler(OnAddingNew);
            dji.EmbeddedNavigator.Buttons.Append.Visible = false;
            dji.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            dji.EmbeddedNavigator.Buttons.Edit.Visible = false;
            dji.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            dji.EmbeddedNavigator.Buttons.First.Visible = false;
            dji.EmbeddedNavigator.Buttons.Last.Visible = false;
            dji.EmbeddedNavigator.Buttons.Next.Visible = false;
            dji.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            dji.EmbeddedNavigator.Buttons.Prev.Visible = false;
            dji.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            dji.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gridLevelNode.RelationName = GDN.O(69214);
            dji.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[1]
            {
                gridLevelNode
            });
            repositoryItemButtonEdit.AutoHeight = false;
            repositoryItemButtonEdit.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton()
            });
            repositoryItemButtonEdit.Name = GDN.O(70339);
            dji.RepositoryItems.AddRange(new RepositoryItem[2] { repositoryItemButtonEdit, soilLookUpEdit });
            dji.Size = new Size(820, 362);
            djj.Appearance.EvenRow.BackColor = Color.GhostWhite;
            djj.Appearance.EvenRow.Options.UseBackColor = true;
            djj.Appearance.FocusedRow.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Bold);
            djj.Appearance.FocusedRow.Options.UseFont = true;
            djj.Appearance.OddRow.BackColor = Color.White;
            djj.Appearance.OddRow.Options.UseBackColor = true;
            djj.Appearance.Row.ForeColor = SystemColors.ControlText;
            djj.Appearance.Row.Options.UseForeColor = true;
            djj.Appearance.SelectedRow.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Bold);
            djj.Appearance.SelectedRow.Options.UseFont = true;
            djj.Columns.AddRange(new GridColumn[10] { nameColumn, firstValueColumn, secondValueColumn, firstCalculatedColumn, secondCalculatedColumn, xColumn, yColumn, enabledColumn, soilColumn, lengthColumn });
            djj.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            djj.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            djj.OptionsBehavior.AutoExpandAllGroups = true;
            djj.OptionsNavigation.AutoFocusNewRow = true;
            djj.OptionsSelection.EnableAppearanceFocusedCell = false;
            djj.OptionsSelection.EnableAppearanceFocusedRow = false;
            djj.OptionsSelection.MultiSelect = true;
            djj.OptionsView.ColumnAutoWidth = false;
            djj.OptionsView.EnableAppearanceEvenRow = true;
            djj.OptionsView.EnableAppearanceOddRow = true;
            djj.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            djj.OptionsView.ShowGroupPanel = false;
            djj.RowCellStyle += new RowCellStyleEventHandler(OnRowCellStyle);
            djj.CellValueChanged += new CellValueChangedEventHandler(OnCellValueChanged);
            djj.CellValueChanging += new CellValueChangedEventHandler(OnCellValueChanging);
            djk.Size = new Size(820, 28);
            djn.ImageStream = (ImageCollectionStreamer)componentResourceManager.GetObject(GDN.O(69280));
            djn.Images.SetKeyName(0, GDN.O(69337));
            djn.Images.SetKeyName(1, GDN.O(69368));
            djn.Images.SetKeyName(2, GDN.O(69397));
            djn.Images.SetKeyName(3, GDN.O(69426));
            djn.Images.SetKeyName(4, GDN.O(69455));
            djn.Images.SetKeyName(5, GDN.O(69482));
            djn.Images.SetKeyName(6, GDN.O(69515));
            djn.Images.SetKeyName(7, GDN.O(69544));
            djn.Images.SetKeyName(8, GDN.O(69579));
            djn.Images.SetKeyName(9, GDN.O(69608));
            djn.Images.SetKeyName(10, GDN.O(69643));
            djn.Images.SetKeyName(11, GDN.O(69708));
            djn.Images.SetKeyName(12, GDN.O(69739));
            djn.Images.SetKeyName(13, GDN.O(69784));
            djn.Images.SetKeyName(14, GDN.O(69813));
            djn.Images.SetKeyName(15, GDN.O(69866));
            djn.Images.SetKeyName(16, GDN.O(69915));
            djn.Images.SetKeyName(17, GDN.O(69950));
            djn.Images.SetKeyName(18, GDN.O(69981));
            djn.Images.SetKeyName(19, GDN.O(70014));
            djn.Images.SetKeyName(20, GDN.O(41903));
            djn.Images.SetKeyName(21, GDN.O(70047));
            djp.Buttons.Append.ImageIndex = 4;
            djp.Buttons.CancelEdit.ImageIndex = 8;
            djp.Buttons.CancelEdit.Visible = false;
            djp.Buttons.EndEdit.ImageIndex = 11;
            djp.Buttons.First.ImageIndex = 0;
            djp.Buttons.First.Visible = false;
            djp.Buttons.ImageList = djn;
            djp.Buttons.Last.ImageIndex = 3;
            djp.Buttons.Last.Visible = false;
            djp.Buttons.Next.ImageIndex = 1;
            djp.Buttons.Next.Visible = false;
            djp.Buttons.NextPage.Visible = false;
            djp.Buttons.Prev.ImageIndex = 2;
            djp.Buttons.Prev.Visible = false;
            djp.Buttons.PrevPage.Visible = false;
            djp.Buttons.Remove.ImageIndex = 5;
            djp.Size = new Size(167, 28);
            djp.ButtonClick += new NavigatorButtonClickEventHandler(OnNavigatorButtonClick);
            nameColumn.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            nameColumn.AppearanceCell.Options.UseBackColor = true;
            nameColumn.AppearanceCell.Options.UseTextOptions = true;
            nameColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            nameColumn.AppearanceHeader.Options.UseTextOptions = true;
            nameColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            nameColumn.Caption = GDN.O(5791);
            nameColumn.FieldName = GDN.O(157162);
            nameColumn.Name = GDN.O(71288);
            nameColumn.OptionsColumn.FixedWidth = true;
            nameColumn.Visible = true;
            nameColumn.VisibleIndex = 1;
            nameColumn.Width = 100;
            firstValueColumn.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            firstValueColumn.AppearanceCell.Options.UseBackColor = true;
            firstValueColumn.AppearanceCell.Options.UseTextOptions = true;
            firstValueColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            firstValueColumn.AppearanceHeader.Options.UseTextOptions = true;
            firstValueColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            firstValueColumn.Caption = GDN.O(137099);
            firstValueColumn.DisplayFormat.FormatString = GDN.O(4300);
            firstValueColumn.DisplayFormat.FormatType = FormatType.Numeric;
            firstValueColumn.FieldName = GDN.O(211912);
            firstValueColumn.Name = GDN.O(211927);
            firstValueColumn.OptionsColumn.FixedWidth = true;
            firstValueColumn.Visible = true;
            firstValueColumn.VisibleIndex = 4;
            firstValueColumn.Width = 100;
            secondValueColumn.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            secondValueColumn.AppearanceCell.Options.UseBackColor = true;
            secondValueColumn.AppearanceCell.Options.UseTextOptions = true;
            secondValueColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            secondValueColumn.AppearanceHeader.Options.UseTextOptions = true;
            secondValueColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            secondValueColumn.Caption = GDN.O(211948);
            secondValueColumn.DisplayFormat.FormatString = GDN.O(4300);
            secondValueColumn.DisplayFormat.FormatType = FormatType.Numeric;
            secondValueColumn.FieldName = GDN.O(211961);
            secondValueColumn.Name = GDN.O(211978);
            secondValueColumn.OptionsColumn.FixedWidth = true;
            secondValueColumn.Visible = true;
            secondValueColumn.VisibleIndex = 5;
            secondValueColumn.Width = 100;
            firstCalculatedColumn.AppearanceCell.BackColor = Color.White;
            firstCalculatedColumn.AppearanceCell.Options.UseBackColor = true;
            firstCalculatedColumn.AppearanceCell.Options.UseTextOptions = true;
            firstCalculatedColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            firstCalculatedColumn.AppearanceHeader.Options.UseTextOptions = true;
            firstCalculatedColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            firstCalculatedColumn.Caption = GDN.O(212001);
            firstCalculatedColumn.DisplayFormat.FormatString = GDN.O(4300);
            firstCalculatedColumn.DisplayFormat.FormatType = FormatType.Numeric;
            firstCalculatedColumn.FieldName = GDN.O(212016);
            firstCalculatedColumn.Name = GDN.O(212033);
            firstCalculatedColumn.OptionsColumn.AllowEdit = false;
            firstCalculatedColumn.OptionsColumn.FixedWidth = true;
            firstCalculatedColumn.Visible = true;
            firstCalculatedColumn.VisibleIndex = 6;
            firstCalculatedColumn.Width = 100;
            secondCalculatedColumn.AppearanceCell.BackColor = Color.White;
            secondCalculatedColumn.AppearanceCell.Options.UseBackColor = true;
            secondCalculatedColumn.AppearanceCell.Options.UseTextOptions = true;
            secondCalculatedColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            secondCalculatedColumn.AppearanceHeader.Options.UseTextOptions = true;
            secondCalculatedColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            secondCalculatedColumn.Caption = GDN.O(212056);
            secondCalculatedColumn.DisplayFormat.FormatString = GDN.O(4300);
            secondCalculatedColumn.DisplayFormat.FormatType = FormatType.Numeric;
            secondCalculatedColumn.FieldName = GDN.O(212063);
            secondCalculatedColumn.Name = GDN.O(212082);
            secondCalculatedColumn.OptionsColumn.AllowEdit = false;
            secondCalculatedColumn.OptionsColumn.FixedWidth = true;
            secondCalculatedColumn.Visible = true;
            secondCalculatedColumn.VisibleIndex = 7;
            secondCalculatedColumn.Width = 100;
            xColumn.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            xColumn.AppearanceCell.Options.UseBackColor = true;
            xColumn.AppearanceCell.Options.UseTextOptions = true;
            xColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            xColumn.AppearanceHeader.Options.UseTextOptions = true;
            xColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            xColumn.Caption = GDN.O(72796);
            xColumn.DisplayFormat.FormatString = GDN.O(9039);
            xColumn.DisplayFormat.FormatType = FormatType.Numeric;
            xColumn.FieldName = GDN.O(61376);
            xColumn.Name = GDN.O(71354);
            xColumn.OptionsColumn.FixedWidth = true;
            xColumn.Visible = true;
            xColumn.VisibleIndex = 2;
            xColumn.Width = 100;
            yColumn.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            yColumn.AppearanceCell.Options.UseBackColor = true;
            yColumn.AppearanceCell.Options.UseTextOptions = true;
            yColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            yColumn.AppearanceHeader.Options.UseTextOptions = true;
            yColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            yColumn.Caption = GDN.O(72807);
            yColumn.DisplayFormat.FormatString = GDN.O(9039);
            yColumn.DisplayFormat.FormatType = FormatType.Numeric;
            yColumn.FieldName = GDN.O(71282);
            yColumn.Name = GDN.O(71374);
            yColumn.OptionsColumn.FixedWidth = true;
            yColumn.Visible = true;
            yColumn.VisibleIndex = 3;
            yColumn.Width = 100;
            enabledColumn.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            enabledColumn.AppearanceCell.Options.UseBackColor = true;
            enabledColumn.AppearanceHeader.Options.UseTextOptions = true;
            enabledColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            enabledColumn.Caption = GDN.O(71907);
            enabledColumn.FieldName = GDN.O(71907);
            enabledColumn.Name = GDN.O(71922);
            enabledColumn.Visible = true;
            enabledColumn.VisibleIndex = 0;
            soilColumn.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            soilColumn.AppearanceCell.Options.UseBackColor = true;
            soilColumn.AppearanceCell.Options.UseTextOptions = true;
            soilColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            soilColumn.AppearanceHeader.Options.UseTextOptions = true;
            soilColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            soilColumn.Caption = GDN.O(9329);
            soilColumn.ColumnEdit = soilLookUpEdit;
            soilColumn.FieldName = GDN.O(212107);
            soilColumn.Name = GDN.O(212116);
            soilColumn.Visible = true;
            soilColumn.VisibleIndex = 8;
            soilColumn.Width = 100;
            soilLookUpEdit.AutoHeight = false;
            soilLookUpEdit.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            soilLookUpEdit.Columns.AddRange(new LookUpColumnInfo[2]
            {
                new LookUpColumnInfo(GDN.O(14406), GDN.O(14406), 63, FormatType.None, "", true, HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo(GDN.O(81544), GDN.O(81544), 29, FormatType.Numeric, "", false, HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DefaultBoolean.Default)
            });
            soilLookUpEdit.DataSource = soilsBindingSource;
            soilLookUpEdit.DisplayMember = GDN.O(14406);
            soilLookUpEdit.Name = GDN.O(212131);
            soilLookUpEdit.NullText = "";
            soilLookUpEdit.ValueMember = GDN.O(81544);
            soilsBindingSource.DataSource = typeof(LibSoils);
            lengthColumn.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            lengthColumn.AppearanceCell.Options.UseBackColor = true;
            lengthColumn.AppearanceCell.Options.UseTextOptions = true;
            lengthColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            lengthColumn.AppearanceHeader.Options.UseTextOptions = true;
            lengthColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            lengthColumn.Caption = GDN.O(8875);
            lengthColumn.FieldName = GDN.O(212182);
            lengthColumn.Name = GDN.O(212187);
            lengthColumn.Visible = true;
            lengthColumn.VisibleIndex = 9;
            lengthColumn.Width = 100;
            ClientSize = new Size(820, 390);
            IconOptions.Icon = (Icon)componentResourceManager.GetObject(GDN.O(212198));
            base.Name = GDN.O(212249);
            base.Load += new EventHandler(OnFormLoad);
            base.Leave += new EventHandler(OnFormLeave);
            base.Controls.SetChildIndex(djk, 0);
            base.Controls.SetChildIndex(dji, 0);
            ((ISupportInitialize)djd).EndInit();
            ((ISupportInitialize)repositoryItemButtonEdit).EndInit();
            ((ISupportInitialize)dji).EndInit();
            ((ISupportInitialize)djj).EndInit();
            ((ISupportInitialize)djk).EndInit();
            djk.ResumeLayout(false);
            ((ISupportInitialize)djn).EndInit();
            ((ISupportInitialize)soilLookUpEdit).EndInit();
            ((ISupportInitialize)soilsBindingSource).EndInit();
            ResumeLayout(false);
        }
    }
}
