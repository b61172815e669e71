/*
 * Runs the conductors grid window: it loads rows and lookup lists, reverts, adds, copies, deletes
 * and saves conductors held in the project's Entity Framework context, imports and exports them as
 * .atb files, and paints rows and cells. QN binds the grid either to the context's tracked
 * Conductors or to the list given to the constructor, depending on eke. Cell edits go to
 * SaveRecord, which collects conductor ids through a SAX search, passes them to the CAD manager
 * and raises the saved counters. Deleting conductors first goes through RN(object), which on a
 * solved project asks whether to drop the results. Most operations call RN() before their work and
 * VN() after it, and VN() also runs on the failure and cancel paths.
 */
using A;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using PRIROBEXLibrary.Classes;
using PRIROBEXLibrary.Enums;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XGSLab;
using XGSLab.Controls;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using DevExpress.XtraGrid.Views.Base;
using ValvoZa;
using SAX = XGSCommon.Locator;

namespace A
{
    public partial class VNN : DataEntryForm
	{
		// This file is part of A.VNN (its designer is A/VNN.Layout.cs); the fields it uses, typed from their uses.
		private List<OVN> eka = new List<OVN>();
		/// <summary>
		/// Display text paired with an integer code for the conductor type lookup (elx).
		/// LoadCondTypes adds codes 0 and 1 only in the WorstCase and AlwaysCase modules, so in any
		/// other module the lookup is bound to an empty list.
		/// </summary>
		private List<KeyValuePair<string, int>> ekb = new List<KeyValuePair<string, int>>();
		/// <summary>
		/// Unit system parsed from the settings in the constructor; the OpenFile action passes it
		/// on when reading a file.
		/// </summary>
		private ProjectUnits ekc;
		/// <summary>
		/// Rows the grid shows when eke is false. When eke is true, QN overwrites it with a
		/// snapshot of the context's tracked conductors. The cell-style handler reads it to rank
		/// the IDMain groups, so rows added after the last QN are not in that ranking.
		/// </summary>
		private List<Conductors> ekd = new List<Conductors>();
		/// <summary>
		/// Chooses the binding in QN: true binds the grid to the context's live Conductors
		/// collection, false wraps ekd in a BindingSource.
		/// </summary>
		private bool eke;
		/// <summary>The source layer names by library kind (BVN.QN's number as the key), read by the Source_Layer column; no file fills it.</summary>
		private List<KeyValuePair<int, string>> ekf = new List<KeyValuePair<int, string>>();
		/// <summary>
		/// Snapshots of the library entries the context already holds, retaken on every QN. They
		/// copy Local only, so nothing here queries the database for them.
		/// </summary>
		private List<LibConductors> ekg;
		private List<LibCables> ekh;
		private List<LibLines> eki;
		private List<LibSC> ekj;
		/// <summary>
		/// Last grid column to receive focus, stored by the FocusedColumnChanged handler.
		/// </summary>
		private GridColumn ejy;
		/// <summary>Raised when the user agrees to drop the results before an edit (see RN(object)).</summary>
		public event EventHandler ejw;

		/// <summary>
		/// The conductors window on a given set of conductors (the conductor editor EJN opens it on
		/// a screened selection): the grid shows that list (eke stays false, see QN), in the
		/// project's unit setting as the other library windows read it.
		/// </summary>
		public VNN(IApplication P, List<Conductors> conductors) : base(P)
		{
			YN();
			// The reference is stored, not copied, so QN later binds this same list object.
			ekd = conductors;
			// Enum.Parse throws ArgumentException if the setting is neither a ProjectUnits name
			// nor a number.
			ekc = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), diy.Settings.FN);
		}
		private void btnSaveSelected_Click(object sender, EventArgs e)
		{
			this.GN();
		}
		/// <summary>
		/// The argument is not used; every refresh rebuilds the bindings through QN.
		/// </summary>
		public override void RefreshData(NavigatorButtonClickEventArgs e = null)
		{
			this.QN();
		}
		/// <summary>
		/// Cancel action that drops pending conductor changes from the change tracker. Added
		/// entries are detached so they leave Local, deleted entries are reloaded from the
		/// database, and modified entries are set to Unchanged, which removes the pending update
		/// without reloading values.
		/// </summary>
		public override void NN(NavigatorButtonClickEventArgs e)
		{
            // The entries are copied to a list first because detaching an entry changes the
            // tracker while it is being enumerated, which would break a live enumeration.
            foreach (var entry in diy.Project.ctx.ChangeTracker.Entries<Conductors>().ToList<DbEntityEntry<Conductors>>())
			{
				EntityState state = entry.State;
				switch (state)
				{
				case EntityState.Added:
					entry.State = EntityState.Detached;
					break;
				case EntityState.Deleted:
					entry.Reload();
					break;
				case EntityState.Modified:
					entry.State = EntityState.Unchanged;
					break;
				}
			}
            // Handled stops the navigator's own cancel processing after the manual reset.
            e.Handled = true;
            // false means only the items changed and not the schema, so bound controls reread the
            // rows and keep their columns.
            this.djd.ResetBindings(false);
		}
		public void QN()
		{
			try
			{
				// Without a project or a context there is nothing to bind. The early return still
				// passes through the finally block below.
				if (diy.Project == null)
				{
					return;
				}
				if (diy.Project.ctx == null)
				{
					return;
				}
				this.RN();
				this.ekg = diy.Project.ctx.LibConductors.Local.ToList<LibConductors>();
				this.ekh = diy.Project.ctx.LibCables.Local.ToList<LibCables>();
				this.eki = diy.Project.ctx.LibLines.Local.ToList<LibLines>();
				this.ekj = diy.Project.ctx.LibSC.Local.ToList<LibSC>();
				// Load queries the database, so Local holds every CAD layer before elq is bound to
				// a copy of it.
				diy.Project.ctx.CadLayers.Load();
				// The DataSource is cleared before the new list is assigned so the control drops
				// its old binding first.
				this.elq.DataSource = null;
				this.elq.DataSource = diy.Project.ctx.CadLayers.Local.ToList<CadLayers>();
				this.djd.DataSource = null;
				if (this.eke)
				{
					// ekd gets a plain snapshot for the cell styling, while the grid gets a
					// binding list kept in sync with Local. Rows added or removed in the grid
					// therefore go straight into the context.
					this.ekd = diy.Project.ctx.Conductors.Local.ToList<Conductors>();
					this.djd.DataSource = diy.Project.ctx.Conductors.Local.ToBindingList<Conductors>();
				}
				else
				{
					// An empty DataMember binds the list itself. Rows added here go into ekd only,
					// not into the context.
					this.djd.DataSource = new BindingSource(this.ekd, "");
				}
			}
			catch (Exception ex)
			{
				base.RN(ex);
			}
			finally
			{
				// Runs on every path, including the two early returns inside the try.
				this.VN();
			}
		}
		/// <summary>
		/// Fills eka with two OVN entries, keys 1 (On, flag true) and 2 (Off, flag false), and
		/// binds them to elj. Only the caption texts differ between the WorstCase/AlwaysCase
		/// modules and the others.
		/// </summary>
		private void LoadSVTypes()
		{
			this.eka.Clear();
			if (diy.Module == XGSLabModule.WorstCase || diy.Module == XGSLabModule.AlwaysCase)
			{
                this.eka.Add(new OVN(1, SVType.On, ((MainApplication)diy).O.O(GDN.O(90599)), true));
                this.eka.Add(new OVN(2, SVType.Off, ((MainApplication)diy).O.O(GDN.O(90622)), false));
			}
			else
			{
                this.eka.Add(new OVN(1, SVType.On, ((MainApplication)diy).O.O(GDN.O(90553)), true));
                this.eka.Add(new OVN(2, SVType.Off, ((MainApplication)diy).O.O(GDN.O(90576)), false));
            }
			this.elj.DataSource = this.eka;
		}
		/// <summary>
		/// Rebuilds the conductor type lookup for elx from ekb, described at the field.
		/// </summary>
		private void LoadCondTypes()
		{
			this.ekb.Clear();
			if (diy.Module == XGSLabModule.WorstCase || diy.Module == XGSLabModule.AlwaysCase)
			{
				this.ekb.Add(new KeyValuePair<string, int>(((MainApplication)diy).O.O(GDN.O(202457)), 0));
				this.ekb.Add(new KeyValuePair<string, int>(((MainApplication)diy).O.O(GDN.O(202480)), 1));
				this.elx.DataSource = null;
			}
			this.elx.DataSource = this.ekb;
		}
		/// <summary>
		/// Add action. When the project's conductor type id is 5 or 6, it shows a message and
		/// resets the default type and description first. It then opens the FNN editor modally on a
		/// one-item list built by BVN.ToConductors. Each ConductorsUpdated raised while the editor
		/// is open saves through ZN, and the record is saved once more after the dialog closes,
		/// whatever the dialog result.
		/// </summary>
		public override void FN(NavigatorButtonClickEventArgs e)
		{
			ProjectVariable projectVariable = YB.krx(diy);
			if (projectVariable.IdCondType == 5 || projectVariable.IdCondType == 6)
			{
                VL.NN(((MainApplication)diy).O.O("MsgEditLibCondType"));
				MainWindow.DetailPanel.SetDefaultTypAndDescr();
			}
            List<Conductors> conductorsWithDefault = XGSLab.Utilities.BVN.ToConductors(diy, 0.0, 0.0, 0.0, 10.0, 0.0, 0.0, false, 0, null);
            FNN vl31LibConductorEdit = new FNN(diy, conductorsWithDefault, true);
			// The handler runs as often as the editor raises the event, and each time it triggers
			// a full SaveRecord.
			vl31LibConductorEdit.ConductorsUpdated += (s, a) => this.ZN();
			vl31LibConductorEdit.ExpandGroups(diy.Module);
			DialogResult dialogResult = vl31LibConductorEdit.ShowDialog();
            // Handled stops the navigator's default append, so the editor alone adds rows.
            e.Handled = true;
            SaveRecord(new NavigatorButtonClickEventArgs(null));
        }
		/// <summary>
		/// Asks before an edit that would invalidate results. At status Solved or later, a yes
		/// clears the solved state and returns true, and a no returns false after the undo steps
		/// below. Below Solved, or after an exception, it returns true, so callers go ahead.
		/// </summary>
		public bool RN(object O)
		{
			try
			{
				// Snapshot taken before the prompt, so the loop below walks a fixed list even if
				// the dialog or RN() changes Local.
				List<Conductors> list = diy.Project.ctx.Conductors.Local.ToList<Conductors>();
				// The >= test relies on the enum order, so every status from Solved upward
				// triggers the prompt.
				if (diy.Status.O >= XGSLabStatusEnum.Solved)
				{
                    bool flag = VL.O(((MainApplication)diy).O.O("MsgConfDelCostumLine") + " " + ((MainApplication)diy).O.O("MsgOperationRecalcResultsConfirm"), "");
					if (flag)
					{
                        SendKeys.Send(GDN.O(115866));
						// After a yes, the status drops to NotSolved, the two Study group boxes
						// are expanded, storage is called and CalcSaved is cleared before
						// subscribers hear of it through ejw.
						diy.Status.O = XGSLabStatusEnum.NotSolved;
						MainWindow.DetailPanel.ExpandGrpBox(true, PanelPages.Study, 0);
                        MainWindow.DetailPanel.ExpandGrpBox(true, PanelPages.Study, 1);
						diy.Storage.FN(false, true);
						diy.Calc.CalcSaved = false;
						// The handler is copied to a local before the null check so it cannot
						// become null between the check and the call.
						EventHandler eventHandler = this.ejw;
						if (eventHandler != null)
						{
							eventHandler(O, EventArgs.Empty);
						}
						return flag;
					}
					// After a no, RN() runs, then UFX.O is called on each conductor in the
					// snapshot taken before the prompt. The method then returns false, so AN
					// stops.
					this.RN();
					foreach (Conductors conductors in list)
					{
						UFX.O(diy.Project.ctx, conductors);
					}
					this.VN();
					return flag;
				}
			}
			catch (Exception ex)
			{
				// The error is shown and the method falls through to VN() and returns true.
				VL.O(GDN.O(205128), ex);
			}
			this.VN();
			return true;
		}
		/// <summary>
		/// Delete action for the selected rows. Once RN(object) clears the way and the user
		/// confirms, the selection grows to whole neutral groups. Their ids go to CadManager.JN
		/// with change detection and validation switched off, and the record is saved. The result
		/// lists gef and geg are cleared if YB.ksq returns nothing afterwards, and the status
		/// returns to NotChanged once the context holds no conductors.
		/// </summary>
		public override void AN()
		{
			GridView view = this.ekl;
            // The view is passed as the sender for ejw. A false answer means the user kept the
            // results, and nothing is deleted.
            if (!RN(view))
            {
                return;
            }
            try
            {
                RN();
                YB.kss(diy);
                YB.ktc(diy);
                int[] selectedRows = view.GetSelectedRows();
                bool flag = selectedRows.Length == 0;
                if (!flag)
                {
                    string text = ((MainApplication)diy).O.O("MsgConfRecalcTotalPowDelCondParticipate");
                    // Declining the general confirmation deletes nothing, though the finally block
                    // still runs.
                    bool flag2 = !VL.O(((MainApplication)diy).O.O(GDN.O(71236)), "");
                    if (!flag2)
                    {
                        List<Conductors> conductorsFromIndex = new List<Conductors>();
                        int[] array = selectedRows;
                        for (int i = 0; i < array.Length; i++)
                        {
                            int rowHandle = array[i];
                            conductorsFromIndex.Add(view.GetRow(rowHandle) as Conductors);
                        }
                        // Candidates for the group expansion are the conductors from YB.ksq
                        // followed by those from YB.kta.
                        List<Conductors> conductorsAndDefaults = YB.ksq(diy).Concat(YB.kta(diy)).ToList<Conductors>();
                        // Group key of each selected neutral (IsNeutral exactly true): IDMain when
                        // it is positive, otherwise the row's own ID. For example, neutrals with
                        // IDMain 7, 7 and null (ID 12) give keys 7 and 12 after Distinct. Value
                        // throws if both IDMain is not positive and ID is null.
                        List<int> list5 = conductorsFromIndex.Where(delegate (Conductors w) {
                            bool? isNeutral = w.IsNeutral;
                            return isNeutral.GetValueOrDefault() == true && isNeutral != null;
                        }).Select(delegate (Conductors s) {
                            int? iDMain = s.IDMain;
                            int? num = iDMain;
                            int num2 = 0;
                            bool flag3 = (num.GetValueOrDefault() > num2) & (num != null);
                            int? result;
                            if (flag3)
                            {
                                result = s.IDMain;
                            }
                            else
                            {
                                result = s.ID;
                            }
                            return result.Value;
                        }).Distinct<int>().ToList<int>();
                        // Remembers that the user already agreed to add group members, so the
                        // extra prompt appears at most once per delete.
                        bool flag4 = false;
                        using (List<int>.Enumerator enumerator = list5.GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                            {
                                int conductorIdNeutral = enumerator.Current;
                                // The same key rule applied to the candidates. A null IDMain fails
                                // the > 0 test, so ID is used.
                                foreach (Conductors conductors in (from f in conductorsAndDefaults
                                                                   let idNeutral = f.IDMain > 0 ? f.IDMain : f.ID
                                                                   where idNeutral.Equals(conductorIdNeutral)
                                                                   select f).ToList<Conductors>())
                                {
                                    // Rows already collected are skipped, so a group member
                                    // selected by hand is neither prompted for nor added twice.
                                    bool flag5 = !conductorsFromIndex.Contains(conductors);
                                    if (flag5)
                                    {
                                        bool flag6 = true;
                                        bool flag7 = !flag4;
                                        if (flag7)
                                        {
                                            flag6 = VL.O(text, "");
                                        }
                                        bool flag8 = flag6 || flag4;
                                        if (flag8)
                                        {
                                            conductorsFromIndex.Add(conductors);
                                            flag4 = true;
                                        }
                                        else
                                        {
                                            // Declining the group expansion abandons the whole
                                            // delete. The finally block still restores the context
                                            // settings and calls UFX.AN and VN().
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        // Switched off around the bulk removal and switched back on right after
                        // it. The finally block repeats this so an exception cannot leave them
                        // off.
                        diy.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
                        diy.Project.ctx.Configuration.ValidateOnSaveEnabled = false;
                        // Value throws for any collected conductor whose ID is null.
                        diy.CadManager.JN(conductorsFromIndex.Select(delegate (Conductors s) {
                            int? id = s.ID;
                            return id.Value;
                        }).ToList<int>(), true, true, true);
                        diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                        diy.Project.ctx.Configuration.ValidateOnSaveEnabled = true;
                        SaveRecord(new NavigatorButtonClickEventArgs(null));
                        bool flag9 = !YB.ksq(diy).Any<Conductors>();
                        if (flag9)
                        {
                            diy.Results.gef?.Clear();
                            diy.Results.geg?.Clear();
                        }
                        // An empty context means no conductors are left, so the project goes back
                        // to the NotChanged state and the detail panel is reset.
                        bool flag10 = !diy.Project.ctx.Conductors.Local.Any<Conductors>();
                        if (flag10)
                        {
                            diy.Status.O = XGSLabStatusEnum.NotChanged;
                            MainWindow.DetailPanel.EnableAndSetDebug(0, 0, false);
                        }
                        view.RefreshData();
                        RefreshData(null);
                    }
                }
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(205178), ex);
            }
            finally
            {
                diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                diy.Project.ctx.Configuration.ValidateOnSaveEnabled = true;
                UFX.AN(diy.Project.ctx);
                VN();
            }
		}
		public override void O(NavigatorButtonClickEventArgs e)
		{
			this.IN();
			// Handled stops the navigator's own processing of this button.
			e.Handled = true;
		}
		/// <summary>
		/// Exports only the selected rows to a chosen .atb file. With no selection it returns at
		/// once without calling RN() or VN().
		/// </summary>
		public void GN()
		{
            GridView view = this.ekl;
            int[] selectedRows = view.GetSelectedRows();
            bool flag = selectedRows.Length == 0;
            if (!flag)
            {
                RN();
                List<Conductors> list = new List<Conductors>();
                int[] array = selectedRows;
                for (int i = 0; i < array.Length; i++)
                {
                    int rowHandle = array[i];
                    Conductors item = view.GetRow(rowHandle) as Conductors;
                    list.Add(item);
                }
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes.
                SaveFileDialog dlg = new SaveFileDialog
                {
                    Filter = "Binary file|*.atb",
                    FilterIndex = 1,
                    RestoreDirectory = true
                };
                bool flag2 = dlg.ShowDialog() == DialogResult.OK;
                if (flag2)
                {
                    // When PR.O returns true for the chosen name, with the whitespace message
                    // passed in, nothing is written.
                    bool flag3 = PR.O(dlg.FileName, ((MainApplication)diy).O.O("MsgWhitespaceInFile"), true);
                    if (flag3)
                    {
                        VN();
                        return;
                    }
                    else
                    {
                        this.RN(dlg.FileName, list);
                    }
                }
                // Also reached when the dialog is cancelled, so VN() follows RN() on every path
                // once rows are selected.
                VN();
            }
		}
		/// <summary>
		/// Saves after every cell edit. A change to IsNeutral also repaints the TensFixedGuarantee
		/// cell of the same row.
		/// </summary>
		private void RN(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			try
			{
				// If the sender is not a BandedGridView, the cast gives null and RefreshRowCell
				// throws. The catch below then still calls VN().
				BandedGridView bandedGridView = sender as BandedGridView;
				RN();
				diy.pu = 0;
				// SaveRecord does not read its argument, so passing null is fine.
				this.SaveRecord(null);
				if (e.Column.FieldName == "IsNeutral")
				{
					bandedGridView.RefreshRowCell(e.RowHandle, bandedGridView.Columns["TensFixedGuarantee"]);
				}
				VN();
			}
			catch
			{
				VN();
			}
		}
		private void VN(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
            this.RN(true, sender, e);
            diy.pu = 0;
		}
		private void RN(object sender, FocusedColumnChangedEventArgs e)
		{
			// Kept so other handlers can tell which column the user last focused.
			this.ejy = e.FocusedColumn;
		}
		/// <summary>
		/// Saves the conductors: the SAX locator (Include false) gets the field-name filter list,
		/// searches, and the ids it finds are passed to the CAD manager after CN() runs. The saved
		/// counters go up on every pass that gets through without an error, even when no ids were
		/// found.
		/// </summary>
		public override void SaveRecord(NavigatorButtonClickEventArgs e)
		{
			try
			{
				SAX saver = new SAX(diy.Project.ctx)
				{
					Include = false
				};
				List<string> fields = new List<string>
				{
					GDN.O(10890), GDN.O(71299), GDN.O(67649), GDN.O(90790), GDN.O(14442), GDN.O(97922), GDN.O(91372), GDN.O(97968), GDN.O(97992),
					GDN.O(93335), GDN.O(93401), GDN.O(93368), GDN.O(93434), "IsNeutral", GDN.O(70771), GDN.O(91543), GDN.O(91602), GDN.O(91663),
					GDN.O(91726), GDN.O(98058), GDN.O(98075), GDN.O(98092), GDN.O(98109), GDN.O(98172), GDN.O(98294), GDN.O(202594), GDN.O(202609),
					GDN.O(90825), GDN.O(93525), GDN.O(93586), GDN.O(93760), GDN.O(93789), GDN.O(93651), GDN.O(93716), ""
				};
				saver.FilterValues.AddRange(fields);
				saver.Search(GDN.O(2422), GDN.O(10890));
				CN();
				// CadManager.FN is called only when the search returned ids.
				if (saver.Ids.Any<int>())
				{
					diy.CadManager.FN(saver.Ids, true, true, true);
				}
				diy.Properties.Counters[CounterEnum.ConductorsSaved]++;
				diy.Properties.Counters[CounterEnum.ProjectSaved]++;
				MainWindow.Messages.O(default(MessageKind), HFX.CF, ((MainApplication)diy).O.O(GDN.O(71259)), true);
			}
			catch (Exception ex)
			{
				// Errors are reported and swallowed, so callers such as AN and the Copy action
				// carry on after a failed save.
				VL.O(ex);
			}
		}
        /// <summary>
        /// Passes each group's IDMain once to CadManager.FN after VQN.NN runs. For example, three
        /// rows with IDMain 4 and two with IDMain 9 give the list 4, 9.
        /// </summary>
        private void MdiCreateNames()
		{
            VQN.NN(diy);
            ObservableCollection<Conductors> virtuaGridViewChargedConductors = diy.Project.ctx.Conductors.Local;
            List<int> list = (from s in virtuaGridViewChargedConductors
                              where s.IDMain != 0
                              select s into y
                              select y.IDMain).Distinct<int>().ToList<int>();
            diy.CadManager.FN(list, true, true, true);
		}
        /// <summary>
        /// Handler for the FNN editor's ConductorsUpdated event: every update from the editor is
        /// saved straight away.
        /// </summary>
        public void ZN()
		{
			this.SaveRecord(new NavigatorButtonClickEventArgs(null));
		}
		/// <summary>
		/// Custom navigator buttons, chosen by the Tag text: Copy, OpenFile or SaveFile. A null Tag
		/// throws on ToString.
		/// </summary>
		public override void CustomAction(NavigatorButtonClickEventArgs e)
		{
            base.CustomAction(e);
            if (e.Button.Tag.ToString() == "Copy")
            {
                if (this.djd.Current != null)
                {
                    // During a calculation the action goes ahead only if BVN.kwu returns true.
                    // Otherwise the status is set to NotSolved first.
                    if (diy.Status.O == XGSLabStatusEnum.Calculating)
                    {
                        bool flag = !BVN.kwu(diy);
                        if (flag)
                        {
                            return;
                        }
                    }
                    else
                    {
                        diy.Status.O = XGSLabStatusEnum.NotSolved;
                    }
                    ProjectVariable projectVariable = YB.krx(diy);
                    // The clone keeps the original's IDMain, so it joins the same group.
                    Conductors conductorCopy = EntityHelper.Clone<Conductors>(this.djd.Current as Conductors);
                    YB.kss(diy);
                    // Index after the highest in its group: if the group's rows have idx 1, 2 and
                    // 3, the copy gets 4. The clone is not added yet, so it is not counted.
                    conductorCopy.idx = diy.Project.ctx.Conductors.Local.Where(w => w.IDMain == conductorCopy.IDMain).Max(m => m.idx) + 1;
                    Conductors item = diy.Project.ctx.Conductors.Add(conductorCopy);
                    this.SaveRecord(new NavigatorButtonClickEventArgs(null));
                    // Moves to the last row, where a row added to a bound collection normally
                    // appears.
                    this.djd.MoveLast();
                    return;
                }
            }
            else if (e.Button.Tag.ToString() == "OpenFile")
			{
                OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    Filter = "Binary file|*.atb",
                    FilterIndex = 1,
                    RestoreDirectory = true
                };
                bool flag2 = openFileDialog.ShowDialog() == DialogResult.OK;
				if (flag2)
				{
					bool flag3 = diy.Status.O == XGSLabStatusEnum.Calculating;
					if (flag3)
					{
						bool flag4 = !BVN.kwu(diy);
						if (flag4)
						{
							return;
						}
					}
					else
					{
						diy.Status.O = XGSLabStatusEnum.NotSolved;
					}
					// The import uses the unit setting read in the constructor.
					this.RN(openFileDialog.FileName, this.ekc);
					return;
				}
			}
			else if (e.Button.Tag.ToString() == "SaveFile")
			{
                SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    Filter = "Binary file|*.atb",
                    FilterIndex = 1,
                    RestoreDirectory = true
                };
                bool flag6 = saveFileDialog.ShowDialog() == DialogResult.OK;
				if (flag6)
				{
					// When PR.O returns true for the chosen name, the export stops and VN() runs.
					bool flag7 = PR.O(saveFileDialog.FileName, ((MainApplication)diy).O.O("MsgWhitespaceInFile"), true);
					if (flag7)
					{
						this.VN();
						return;
					}
					// Unlike GN, this writes every conductor the context tracks, not only the
					// selected rows.
					this.RN(saveFileDialog.FileName, diy.Project.ctx.Conductors.Local.ToList<Conductors>());
				}
			}
		}
        /// <summary>
        /// Row style: rows whose Enabled is exactly false are greyed, while a null Enabled counts
        /// as enabled and gets black text.
        /// </summary>
        private void RN(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // RowStyleEventArgs derives from RowEventArgs, so this cast only serves to reach
            // RowHandle.
            RowEventArgs rowEventArgs = e as RowEventArgs;
            Conductors conductors = (sender as GridView).GetRow(rowEventArgs.RowHandle) as Conductors;
            if (conductors == null)
            {
                return;
            }
            bool? enabled = conductors.Enabled;
            bool flag = enabled.GetValueOrDefault() == false && enabled != null;
            if (flag)
            {
                e.Appearance.BackColor = Color.LightGray;
                e.Appearance.BackColor2 = Color.LightGray;
                e.Appearance.ForeColor = Color.Gray;
                return;
            }

            // UseForeColor must be set for the black text to override the grid's appearance.
            e.Appearance.Options.UseForeColor = true;
            e.Appearance.ForeColor = Color.Black;
        }
        /// <summary>Row indicator of the conductors grid, drawn as the other data grids draw theirs (BVN.O).</summary>
        private void RN(object sender, RowIndicatorCustomDrawEventArgs e) => BVN.O(sender, e);
        /// <summary>
        /// Cell style, applied after the row style. Disabled rows get the control colour. Grouped
        /// rows (IDMain &gt; 0) are shaded by group except in the listed columns, and other rows
        /// get black text. Module rules then blank chosen cells with white text on white, which
        /// hides their values. Any exception is swallowed so painting never fails.
        /// </summary>
        private void RN(object sender, RowCellStyleEventArgs e)
		{
            Conductors conductors = (sender as GridView).GetRow(e.RowHandle) as Conductors;
            GridColumn column = e.Column;
            if (conductors == null)
            {
                return;
            }
            try
            {
                bool? enabled = conductors.Enabled;
                bool flag = enabled.GetValueOrDefault() == false && enabled != null;
                if (flag)
                {
                    e.Appearance.BackColor = SystemColors.Control;
                    e.Appearance.BackColor2 = SystemColors.Control;
                    e.Appearance.ForeColor = Color.Gray;
                }
                else
                {
                    int? iDMain = conductors.IDMain;
                    int? num = iDMain;
                    int num2 = 0;
                    bool flag2 = (num.GetValueOrDefault() > num2) & (num != null);
                    if (flag2)
                    {
                        // The shade depends on where the row's group sits among the distinct
                        // nonzero IDMain values in ekd. The green channel becomes 240 or 225
                        // depending on ValueChecks, or stays 0 when neither test holds. For example, 240
                        // gives RGB(255, 240, 255).
                        List<int> list = (from s in this.ekd
                                          where s.IDMain != 0
                                          select s into y
                                          select y.IDMain).Distinct<int>().ToList<int>();
                        int num3 = 0;
                        string fieldName = column.FieldName;
                        // The shading skips these columns, so they keep their normal background
                        // inside a group.
                        bool flagColor = fieldName != GDN.O(14442) && fieldName != GDN.O(93525) && fieldName != GDN.O(93586) && fieldName != GDN.O(93760)
                            && fieldName != GDN.O(93789) && fieldName != GDN.O(93651) && fieldName != GDN.O(93716) && fieldName != GDN.O(93368)
                            && fieldName != GDN.O(93335) && fieldName != GDN.O(93401) && fieldName != GDN.O(93434) && fieldName != GDN.O(92047)
                            && fieldName != GDN.O(92112) && fieldName != GDN.O(92177) && fieldName != GDN.O(92242) && fieldName != GDN.O(91787)
                            && fieldName != GDN.O(91852) && fieldName != GDN.O(91917) && fieldName != GDN.O(91982) && fieldName != GDN.O(92309)
                            && fieldName != GDN.O(92378) && fieldName != GDN.O(92506) && fieldName != GDN.O(92575) && fieldName != GDN.O(92703)
                            && fieldName != GDN.O(92774) && fieldName != GDN.O(92937) && fieldName != GDN.O(93008);
                        if (flagColor)
                        {
                            // IndexOf gives -1 for a group that is not in ekd, so rows added after
                            // the last QN are ranked as -1.
                            if (ValueChecks.O(list.IndexOf(conductors.IDMain)))
                            {
                                num3 = 240;
                            }
                            // Checked after the first test, so 225 wins when both tests hold.
                            if (ValueChecks.AN(list.IndexOf(conductors.IDMain)))
                            {
                                num3 = 225;
                            }
                            e.Appearance.BackColor = Color.FromArgb(255, num3, 255);
                            e.Appearance.BackColor2 = Color.FromArgb(255, num3, 255);
                        }
                    }
                    else
                    {
                        e.Appearance.Options.UseForeColor = true;
                        e.Appearance.ForeColor = Color.Black;
                    }
                }
                bool flag5 = diy.Module == XGSLabModule.WorstCase || diy.Module == XGSLabModule.AlwaysCase;
                if (flag5)
                {
                    // In WorstCase/AlwaysCase only one column changes: it is hidden for non-source
                    // rows and shown pale yellow RGB(255, 255, 192) for source rows.
                    bool flag6 = !conductors.source_type;
                    if (flag6)
                    {
                        if (column.FieldName == GDN.O(98294))
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 255, 255);
                            e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                        }
                    }
                    else if (column.FieldName == GDN.O(98294))
                    {
                        e.Appearance.BackColor = Color.FromArgb(255, 255, 192);
                        e.Appearance.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // In GearingProtectionScheme, non-source rows hide six columns. Each of four
                    // impedance columns is hidden on its own condition below, and source rows hide
                    // twenty columns.
                    bool flag7 = diy.Module == XGSLabModule.GearingProtectionScheme;
                    if (flag7)
                    {
                        bool flag8 = !conductors.source_type;
                        if (flag8)
                        {
                            bool flag9 = column.FieldName == GDN.O(93525) || column.FieldName == GDN.O(93586) || column.FieldName == GDN.O(93760) || column.FieldName == GDN.O(93789) || column.FieldName == GDN.O(93651) || column.FieldName == GDN.O(93716);
                            if (flag9)
                            {
                                e.Appearance.BackColor = Color.FromArgb(255, 255, 255);
                                e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                            }
                            // The first impedance column is hidden only when both its real and
                            // imaginary parts are exactly 0.0.
                            bool flag10 = conductors.el_Zes_Re == 0.0;
                            if (flag10)
                            {
                                bool flag11 = conductors.el_Zes_Im == 0.0 && column.FieldName == GDN.O(92449);
                                if (flag11)
                                {
                                    e.Appearance.BackColor = Color.FromArgb(255, 255, 255);
                                    e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                                }
                            }
                            bool flag13 = conductors.el_Zee_Re == 0.0 && conductors.el_Zee_Im == 0.0;
                            if (flag13)
                            {
                                bool flag14 = column.FieldName == GDN.O(92646);
                                if (flag14)
                                {
                                    e.Appearance.BackColor = Color.FromArgb(255, 255, 255);
                                    e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                                }
                            }
                            // Here an infinite real or imaginary part is enough to hide the
                            // column.
                            bool flag15 = conductors.el_Zets_Re == double.PositiveInfinity || conductors.el_Zets_Im == double.PositiveInfinity;
                            if (flag15)
                            {
                                bool flag16 = column.FieldName == GDN.O(92847);
                                if (flag16)
                                {
                                    e.Appearance.BackColor = Color.FromArgb(255, 255, 255);
                                    e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                                }
                            }
                            bool flag17 = conductors.el_Zete_Re == double.PositiveInfinity || conductors.el_Zete_Im == double.PositiveInfinity;
                            if (flag17)
                            {
                                bool flag18 = column.FieldName == GDN.O(93081);
                                if (flag18)
                                {
                                    e.Appearance.BackColor = Color.FromArgb(255, 255, 255);
                                    e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                                }
                            }
                        }
                        else
                        {
                            bool flag19 = column.FieldName == GDN.O(92047) || column.FieldName == GDN.O(92112) || column.FieldName == GDN.O(92177) || column.FieldName == GDN.O(92242)
                                || column.FieldName == GDN.O(91787) || column.FieldName == GDN.O(91852) || column.FieldName == GDN.O(91917) || column.FieldName == GDN.O(91982)
                                || column.FieldName == GDN.O(92309) || column.FieldName == GDN.O(92378) || column.FieldName == GDN.O(92449) || column.FieldName == GDN.O(92506)
                                || column.FieldName == GDN.O(92575) || column.FieldName == GDN.O(92646) || column.FieldName == GDN.O(92703) || column.FieldName == GDN.O(92774)
                                || column.FieldName == GDN.O(92847) || column.FieldName == GDN.O(92937) || column.FieldName == GDN.O(93008) || column.FieldName == GDN.O(93081);
                            if (flag19)
                            {
                                e.Appearance.BackColor = Color.FromArgb(255, 255, 255);
                                e.Appearance.ForeColor = Color.FromArgb(255, 255, 255);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Every mouse move repaints the grid and reloads its rows from the data source.
        /// </summary>
        private void lb_MouseMove(object sender, System.EventArgs e)
        {
            ekl.Invalidate();
            ekl.RefreshData();
        }
	}
}
