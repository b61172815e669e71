/*
 * Shows one project's NetsCell entities in a banded, editable grid, and lets the user toggle,
 * clone, edit in a dialog, and delete cells. The grid is bound through djd to the Entity Framework
 * context's local NetsCell collection, and each row has two detail levels that are filled on
 * demand. Every change goes through the shared diy object, whose Status value gates it: at or past
 * Loading, RN asks before results are discarded, and during Building, BVN.kwu must pass. The
 * constructor builds the controls and detail views, then OnFormLoad binds data, extends the menu
 * and navigator, and translates captions.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using System.Collections;
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Drawing;
using PRIROBEXLibrary.Classes;

namespace A
{
	/// <summary>
	/// Uses djd, dji, djj, djk, djn, djp, dje and diy, which are inherited because they are not
	/// declared here; InitializeComponent configures them.
	/// </summary>
	public class KT : DataEntryForm
	{
		/// <summary>
		/// Last column the grid reported as focused; OnFocusedColumnChanged keeps it current.
		/// </summary>
		private GridColumn focusedColumn;

		/// <summary>
		/// Set from the project's Module in the constructor; the cast throws if that Module is some
		/// other type.
		/// </summary>
		private XGSLabModule module;

		private System.ComponentModel.IContainer components;

		private BandedGridView cellsView;

		private BandedGridColumn colNumber;
		private BandedGridColumn colResult1;
		private BandedGridColumn colResult2;
		private BandedGridColumn colResult3;
		private BandedGridColumn colResult4;
		private BandedGridColumn colResult5;
		private BandedGridColumn colIdx;
		private BandedGridColumn colTag;

		private BindingSource typeBindingSource;

		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textEdit2;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textEdit3;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textEdit4;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textEdit5;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textEdit6;

		private BandedGridColumn colResult6;
		private BandedGridColumn colKind;
		private BandedGridColumn colInfo1;
		private BandedGridColumn colInfo2;
		private BandedGridColumn colType;

		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit typeLookUpEdit;

		private BandedGridColumn colDescription;

		private GridBand bandData;
		private GridBand bandResults;

		private GridView subDetailView;
		private GridView detailView;

		/// <summary>
		/// Pairs of type key 1 to 10 and translated label; FillTypeItems fills it and
		/// typeLookUpEdit displays it.
		/// </summary>
		private List<KeyValuePair<int, string>> typeItems = new List<KeyValuePair<int, string>>();

		/// <summary>
		/// Raised by RN only after the user agrees to discard results, with RN's sender passed on.
		/// </summary>
		public event EventHandler ResultsDiscarded;

		/// <summary>
		/// Builds the controls only; without an owner, none of the diy-based setup runs.
		/// </summary>
		public KT()
		{
			InitializeComponent();
		}

		/// <summary>
		/// InitializeComponent must run first, because ConfigureDetailView uses detailView and
		/// subDetailView, which it creates; reversed, both calls would get null.
		/// </summary>
		public KT(IApplication owner)
			: base(owner)
		{
			InitializeComponent();
			((MainApplication)diy).O.O((Form)this);
			((MainApplication)diy).O.O(djp, GDN.O(71144));
			ProjectInfo projectInfo = YB.krv(diy);
			module = (XGSLabModule)projectInfo.Module;
			ConfigureDetailView(detailView);
			ConfigureDetailView(subDetailView);
		}

		/// <summary>
		/// RefreshData binds the rows before the menu is extended, so the select, toggle and edit
		/// items act on a loaded grid; FillTypeItems must run before type cells can show labels.
		/// </summary>
		private void OnFormLoad(object sender, EventArgs e)
		{
			RefreshData(null);
			djh.Text = ((MainApplication)diy).O.O(GDN.O(69087));
			djh.Image = OZ.Clear_16x16;
			ToolStripMenuItem item;
			string text = ((MainApplication)diy).O.O(GDN.O(69152));
			item = new ToolStripMenuItem(text, null, OnSelectAllClick);
			item.Image = OZ.Select_all_16x16;
			dje.Items.Add(item);

			item = new ToolStripMenuItem(((MainApplication)diy).O.O(GDN.O(96594)), null, OnToggleEnabledClick);
			item.Image = OZ.Light_bulb_16x16;
			dje.Items.Add(item);
			// Added as a plain text entry with no image and no click handler.
			string separator = GDN.O(5810);
			dje.Items.Add(separator, null, null);

			item = new ToolStripMenuItem(((MainApplication)diy).O.O(GDN.O(110221)), null, OnEditClick);
			item.Image = OZ.Edit_16x16;

			dje.Items.Add(item);
			// CancelEdit is also hidden in InitializeComponent; here it is disabled as well.
			djp.Buttons.CancelEdit.Enabled = false;

			AddCloneButton();
			TranslateCaptions();
			FillTypeItems();
			base.VN(djj);
		}

		/// <summary>
		/// The Tag set here is the value CustomAction compares to recognise this button; ImageIndex
		/// 13 points into djn, the navigator's image list.
		/// </summary>
		private void AddCloneButton()
		{
			NavigatorCustomButton navigatorCustomButton = djp.Buttons.CustomButtons.Add();
			navigatorCustomButton.ImageIndex = 13;
			navigatorCustomButton.Hint = ((MainApplication)diy).O.O(GDN.O(147769));
			navigatorCustomButton.Tag = GDN.O(147792);
		}

		/// <summary>
		/// Return or Tab commits the pending row edit to djd, so the bound NetsCell receives the
		/// value before focus moves on.
		/// </summary>
		private void OnViewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
			{
				djd.EndEdit();
			}
		}

		private void OnSelectAllClick(object sender, EventArgs e)
		{
			cellsView.SelectAll();
		}

		/// <summary>
		/// With no selection only a message is shown. Otherwise the OH dialog opens modally on the
		/// views, and each DataChanged it raises reloads the grid through OnEditorDataChanged. The
		/// focused handle is captured first and restored afterwards, because those reloads rebind
		/// djd while the dialog is open.
		/// </summary>
		private void OnEditClick(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			int[] selectedRows = cellsView.GetSelectedRows();
			if (selectedRows.Length == 0)
			{
				VL.AN(((MainApplication)diy).O.O(GDN.O(105433)));
				Cursor = Cursors.Default;
			}
			else
			{
				int focusedRowHandle = cellsView.FocusedRowHandle;
				OH oH = new OH(diy, cellsView, null, 0, detailView, subDetailView);
				oH.DataChanged += OnEditorDataChanged;
				oH.ShowDialog();
				cellsView.FocusedRowHandle = focusedRowHandle;
				int[] array = selectedRows;
				foreach (int rowHandle in array)
				{
					cellsView.RefreshRow(rowHandle);
				}
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// During Building, the action runs only if BVN.kwu passes; in any other status, the status
		/// is first set to ModelPrepared. Each selected NetsCell flips its own Enabled flag, and
		/// rows that are not NetsCell are skipped.
		/// </summary>
		private void OnToggleEnabledClick(object sender, EventArgs e)
		{
			if (diy.Status.Value == XGSLabStatusEnum.Building)
			{
				if (!BVN.kwu(diy))
				{
					return;
				}
			}
			else
			{
				diy.Status.Value = XGSLabStatusEnum.ModelPrepared;
			}
			diy.Lines.O();
			BandedGridView bandedGridView = cellsView;
			int[] selectedRows = bandedGridView.GetSelectedRows();
			for (int i = 0; i < selectedRows.Length; i++)
			{
				NetsCell netsCell = bandedGridView.GetRow(selectedRows[i]) as NetsCell;
				if (netsCell == null)
				{
					continue;
				}
				// Rows flip independently: with two enabled rows and one disabled row selected,
				// the result is two disabled and one enabled.
				netsCell.Enabled = !netsCell.Enabled;
			}
			// Clearing the data source first forces dji to rebuild even though djd is the same
			// object.
			dji.DataSource = null;
			dji.DataSource = djd;
			djj.RefreshData();
			diy.Status.Value = XGSLabStatusEnum.ModelPrepared;
			MainWindow.DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.Display, false, true);
		}

		private void OnEditorDataChanged(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			RefreshData(null);
		}

		/// <summary>
		/// Does nothing when there is no project or no context. Otherwise it loads the Type set and
		/// this project's NetsCell rows into the context, then binds djd to the context's Local
		/// binding list, so grid adds and removals change tracked entities. Exceptions go to the
		/// base RN(Exception) overload, not to RN(object) below.
		/// </summary>
		public override void RefreshData(NavigatorButtonClickEventArgs e)
		{
			try
			{
				if (diy.Project == null)
				{
					return;
				}
				if (diy.Project.ctx != null)
				{
					diy.Project.ctx.Type.Load();
					// Load attaches the matching cells to the context, so the Local collection
					// bound next includes them.
					diy.Project.ctx.NetsCell.Where((NetsCell cell) => cell.IDProject == diy.Project.IDProject).Load();
					// The binding source lets go of the old list before taking the new one.
					djd.DataSource = null;
					djd.DataSource = diy.Project.ctx.NetsCell.Local.ToBindingList();
					cellsView.RefreshData();
				}
			}
			catch (Exception ex)
			{
				base.RN(ex);
			}
		}

		/// <summary>
		/// Cancel rolls back the tracked cells by state. New rows are detached, deleted and modified
		/// rows are reloaded from the store. Rows in other states are left alone.
		/// </summary>
		public override void NN(NavigatorButtonClickEventArgs e)
		{
			foreach (DbEntityEntry<NetsCell> item in diy.Project.ctx.ChangeTracker.Entries<NetsCell>())
			{
				switch (item.State)
				{
				case EntityState.Added:
					item.State = EntityState.Detached;
					break;
				case EntityState.Deleted:
					item.Reload();
					break;
				case EntityState.Modified:
					item.Reload();
					break;
				}
			}
			// Handled stops further processing of the click; ResetBindings without a metadata
			// change makes the grid redraw the reverted values.
			e.Handled = true;
			djd.ResetBindings(metadataChanged: false);
		}

		/// <summary>
		/// Returns true at once when the status is below Loading. Otherwise it shows a prompt built
		/// from two joined texts. On true, it resets the status and Study groups 0 and 1, clears
		/// CalcSaved, raises ResultsDiscarded and returns true. On false, it passes every locally
		/// tracked cell to UFX.O with the context and returns false.
		/// </summary>
		public bool RN(object sender)
		{
			List<NetsCell> list = diy.Project.ctx.NetsCell.Local.ToList();
			// The comparison relies on the declared order of XGSLabStatusEnum, so every status
			// placed at or after Loading takes this path.
			if (diy.Status.Value >= XGSLabStatusEnum.Loading)
			{
				bool flag = VL.O(((MainApplication)diy).O.O(GDN.O(71190)) + GDN.O(5807) + ((MainApplication)diy).O.O(GDN.O(71213)), "");
				if (flag)
				{
					diy.Status.Value = XGSLabStatusEnum.ModelPrepared;
					MainWindow.DetailPanel.ExpandGrpBox(true, XGSLab.Controls.PanelPages.Study, 0);
					MainWindow.DetailPanel.ExpandGrpBox(true, XGSLab.Controls.PanelPages.Study, 1);
					diy.Storage.FN(false, true);
					diy.Calc.CalcSaved = false;
					ResultsDiscarded?.Invoke(sender, EventArgs.Empty);
					return flag;
				}
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				foreach (NetsCell item in list)
				{
					UFX.O((DbContext)diy.Project.ctx, (object)item);
				}
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				return flag;
			}
			return true;
		}

		/// <summary>
		/// Deletes the selected cells. It stops if RN returns false, if nothing is selected, or if
		/// the second prompt returns false. If the last cell goes, the status drops to
		/// ModelCreated.
		/// </summary>
		public override void AN()
		{
			BandedGridView view = cellsView;
			if (!RN(view))
			{
				return;
			}
			int[] selectedRows = view.GetSelectedRows();
			if (selectedRows.Length == 0)
			{
				return;
			}
			// The timestamp is taken once, so every cell in one batch is logged to
			// NetsSchemeHistory with the same time.
			DateTime now = DateTime.Now;
			string timestamp = now.ToString(GDN.O(5105));
			if (!VL.O(((MainApplication)diy).O.O(GDN.O(71236)), ""))
			{
				return;
			}
			YB.krv(diy);
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			// The rows are collected first, because removing from Local changes the bound list and
			// so the row handles.
			List<NetsCell> list = new List<NetsCell>();
			int[] array = selectedRows;
			foreach (int rowHandle in array)
			{
				NetsCell netsCell = (NetsCell)view.GetRow(rowHandle);
				list.Add(netsCell);
			}
			// Change detection is off only for the batch of removals and is switched back on
			// straight after the loop.
			diy.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
			using (List<NetsCell>.Enumerator enumerator2 = list.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					NetsCell netsCell2 = enumerator2.Current;
					diy.NetsSchemeHistory.O(QQN.O(netsCell2), DataOperation.Delete, timestamp);
					diy.Project.ctx.NetsCell.Local.Remove(netsCell2);
				}
			}
			diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
			CN();
			view.RefreshData();
			if (!diy.Project.ctx.NetsCell.Local.Any())
			{
				diy.Status.Value = XGSLabStatusEnum.ModelCreated;
				MainWindow.DetailPanel.EnableAndSetDebug(0, 0, false);
			}
			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// e.Handled is set even when AN returned early, so a declined prompt still uses up the
		/// click.
		/// </summary>
		public override void O(NavigatorButtonClickEventArgs e)
		{
			AN();
			// The status drops to ModelPrepared after AN unless AN left it at or past Loading (the
			// discard was declined) or at ModelCreated (the last cell was deleted).
			if (diy.Status.Value < XGSLabStatusEnum.Loading)
			{
				diy.Status.Value = XGSLabStatusEnum.ModelPrepared;
			}
			MainWindow.DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.Display, false, true);
			e.Handled = true;
		}

		/// <summary>
		/// Runs after a value is committed: it applies the column rules, then resets diy.pu and
		/// disables undo. Errors are shown and then rethrown, so the grid still sees them.
		/// </summary>
		private void OnCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			try
			{
				HandleCellValueChange(sender, e);
				diy.pu = 0;
				MainWindow.DetailPanel.EnablebtnUndo(false);
			}
			catch (Exception ex)
			{
				VL.NN(GDN.O(147811) + ex.Message);
				throw;
			}
		}

		/// <summary>
		/// Runs while the editor value is still changing, before commit.
		/// </summary>
		private void OnCellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			try
			{
				// HandleCellValueChange runs once the value is committed (OnCellValueChanged), not per keystroke.
				diy.pu = 0;
				MainWindow.DetailPanel.EnablebtnUndo(false);
			}
			catch (Exception ex)
			{
				VL.NN(GDN.O(147874) + ex.Message);
				throw;
			}
		}

		private void OnColumnChanged(object sender, EventArgs e)
		{
		}

		private void OnColumnPositionChanged(object sender, EventArgs e)
		{
		}

		private void OnFocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
		{
			focusedColumn = e.FocusedColumn;
		}

		/// <summary>
		/// The base save runs first, then each layout counter goes up by one per save; for example,
		/// 4 and 7 become 5 and 8.
		/// </summary>
		public override void SaveRecord(NavigatorButtonClickEventArgs e)
		{
			base.SaveRecord(e);
			diy.Properties.Counters[CounterEnum.COUNT_LAYOUT2D]++;
			diy.Properties.Counters[CounterEnum.COUNT_LAYOUT3D]++;
			MainWindow.Messages.O(default(MessageKind), HFX.CF, ((MainApplication)diy).O.O(GDN.O(71259)), true);
		}

		/// <summary>
		/// Saves as if the navigator's EndEdit button had been clicked.
		/// </summary>
		public void VN()
		{
			try
			{
				SaveRecord(new NavigatorButtonClickEventArgs(djp.Buttons.EndEdit));
			}
			catch (Exception ex)
			{
				VL.NN(GDN.O(105406) + ex.Message);
				throw;
			}
		}

		/// <summary>
		/// Acts only for the clone button with a current row, and applies the same status gate as
		/// OnToggleEnabledClick. The clone's Idx is one more than a count taken before it is added:
		/// YB.ksu for an enabled clone, YB.kte for a disabled one. For example, a count of 4 gives
		/// Idx 5. The clone is added to Local so djd lists it, logged as an insert, and then
		/// focused at the end of the list.
		/// </summary>
		public override void CustomAction(NavigatorButtonClickEventArgs e)
		{
			base.CustomAction(e);
			if (e.Button.Tag.ToString() != GDN.O(147792) || djd.Current == null)
			{
				return;
			}

			if (diy.Status.Value == XGSLabStatusEnum.Building)
			{
				if (!BVN.kwu(diy))
				{
					return;
				}
			}
			else
			{
				diy.Status.Value = XGSLabStatusEnum.ModelPrepared;
			}
			NetsCell netsCell = EntityHelper.Clone<NetsCell>((NetsCell)djd.Current);
			netsCell.Idx = ((!netsCell.Enabled) ? (YB.kte(diy).Count() + 1) : (YB.ksu(diy).Count() + 1));
			diy.Project.ctx.NetsCell.Local.Add(netsCell);
			diy.NetsSchemeHistory.O(netsCell, DataOperation.Insert, DateTime.Now.ToString(GDN.O(5105)));
			YB.O(diy, false);
			djd.MoveLast();
		}

		/// <summary>
		/// Disabled rows get grey colours and enabled rows black text; a row handle without a
		/// NetsCell is left unstyled.
		/// </summary>
		private void OnRowStyle(object sender, RowStyleEventArgs e)
		{
			NetsCell netsCell = (NetsCell)(sender as GridView).GetRow(e.RowHandle);
			if (netsCell != null)
			{
				if (!netsCell.Enabled)
				{
					e.Appearance.BackColor = Color.LightGray;
					e.Appearance.BackColor2 = Color.LightGray;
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
		/// Per cell, this overrides the column's own yellow or azure background for disabled rows;
		/// any exception while styling is ignored.
		/// </summary>
		private void OnRowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			NetsCell netsCell = (NetsCell)(sender as GridView).GetRow(e.RowHandle);
			if (netsCell != null)
			{
				try
				{
					if (!netsCell.Enabled)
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
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Repaints the grid when the form regains focus, so the row styles reflect the current
		/// Enabled values.
		/// </summary>
		private void OnFormEnter(object sender, EventArgs e)
		{
			try
			{
				cellsView.Invalidate();
			}
			catch (Exception ex)
			{
				VL.NN(GDN.O(105406) + ex.Message);
				throw;
			}
		}

		/// <summary>
		/// Looks up columns by field name and bands by the Name values given to them in
		/// InitializeComponent. The result columns get only a translated tooltip, so their headers
		/// keep the captions set there.
		/// </summary>
		private void TranslateCaptions()
		{
			cellsView.Columns.ColumnByFieldName(GDN.O(71907)).Caption = ((MainApplication)diy).O.O(GDN.O(9050));
			cellsView.Columns.ColumnByFieldName(GDN.O(147939)).Caption = ((MainApplication)diy).O.O(GDN.O(8431));
			cellsView.Columns.ColumnByFieldName(GDN.O(147954)).Caption = ((MainApplication)diy).O.O(GDN.O(147967));
			cellsView.Columns.ColumnByFieldName(GDN.O(14442)).Caption = ((MainApplication)diy).O.O(GDN.O(13382));
			cellsView.Columns.ColumnByFieldName(GDN.O(62685)).Caption = ((MainApplication)diy).O.O(GDN.O(10118));
			cellsView.Columns.ColumnByFieldName(GDN.O(96035)).ToolTip = ((MainApplication)diy).O.O(GDN.O(96040));
			cellsView.Columns.ColumnByFieldName(GDN.O(96099)).ToolTip = ((MainApplication)diy).O.O(GDN.O(96104));
			cellsView.Columns.ColumnByFieldName(GDN.O(96227)).ToolTip = ((MainApplication)diy).O.O(GDN.O(96232));
			cellsView.Columns.ColumnByFieldName(GDN.O(96291)).ToolTip = ((MainApplication)diy).O.O(GDN.O(96296));
			cellsView.Columns.ColumnByFieldName(GDN.O(147990)).Caption = ((MainApplication)diy).O.O(GDN.O(148005));
			cellsView.Columns.ColumnByFieldName(GDN.O(148028)).Caption = ((MainApplication)diy).O.O(GDN.O(148045));
			cellsView.Columns.ColumnByFieldName(GDN.O(148068)).ToolTip = ((MainApplication)diy).O.O(GDN.O(148073));
			cellsView.Columns.ColumnByFieldName(GDN.O(148096)).ToolTip = ((MainApplication)diy).O.O(GDN.O(148101));
			cellsView.Bands.SingleOrDefault((GridBand band) => band.Name == GDN.O(90772)).Caption = ((MainApplication)diy).O.O(GDN.O(96766));
			cellsView.Bands.SingleOrDefault((GridBand band) => band.Name == GDN.O(91000)).Caption = ((MainApplication)diy).O.O(GDN.O(148124));
			cellsView.Invalidate();
		}

		/// <summary>
		/// The editor is closed first, so a pending value is committed before focus moves. A
		/// negative delta moves to the next row, a positive one to the previous row, and zero does
		/// nothing. Marking the event handled stops the view's own scrolling.
		/// </summary>
		private void OnViewMouseWheel(object sender, MouseEventArgs e)
		{
			GridView gridView = sender as GridView;
			gridView.CloseEditor();
			if (e.Delta < 0)
			{
				gridView.MoveNext();
			}
			else if (e.Delta > 0)
			{
				gridView.MovePrev();
			}
			DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
		}

		private void OnCustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
		{
			BVN.O(sender, e);
		}

		private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
		}

		/// <summary>
		/// A Tag edit always repopulates the tag combos, and at Loading or later it also clears
		/// CalcSaved and sets qk. An edit to any other column at Loading or later resets debug,
		/// clears qk and ql, and calls RN, which may prompt. Below Loading, only the tag combos
		/// react.
		/// </summary>
		private void HandleCellValueChange(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			if (diy.Status.Value >= XGSLabStatusEnum.Loading && e.Column == colTag)
			{
				diy.Calc.CalcSaved = false;
				diy.qk = true;
			}
			if (e.Column == colTag)
			{
				MainWindow.DetailPanel.PopulateComboTag();
				MainWindow.DetailPanel.PopulateComboChck();
			}
			if (diy.Status.Value >= XGSLabStatusEnum.Loading && e.Column != colTag)
			{
				MainWindow.DetailPanel.EnableAndSetDebug(0, 0, false);
				diy.qk = false;
				diy.ql = false;
				RN(sender);
			}
		}

		/// <summary>
		/// The list is cleared first, so repeated calls never duplicate keys; the lookup then gets
		/// the same list object.
		/// </summary>
		private void FillTypeItems()
		{
			typeItems.Clear();
			typeItems.Add(new KeyValuePair<int, string>(1, ((MainApplication)diy).O.O(GDN.O(110313))));
			typeItems.Add(new KeyValuePair<int, string>(2, ((MainApplication)diy).O.O(GDN.O(110336))));
			typeItems.Add(new KeyValuePair<int, string>(3, ((MainApplication)diy).O.O(GDN.O(110359))));
			typeItems.Add(new KeyValuePair<int, string>(4, ((MainApplication)diy).O.O(GDN.O(110382))));
			typeItems.Add(new KeyValuePair<int, string>(5, ((MainApplication)diy).O.O(GDN.O(110405))));
			typeItems.Add(new KeyValuePair<int, string>(6, ((MainApplication)diy).O.O(GDN.O(110428))));
			typeItems.Add(new KeyValuePair<int, string>(7, ((MainApplication)diy).O.O(GDN.O(110451))));
			typeItems.Add(new KeyValuePair<int, string>(8, ((MainApplication)diy).O.O(GDN.O(110474))));
			typeItems.Add(new KeyValuePair<int, string>(9, ((MainApplication)diy).O.O(GDN.O(110497))));
			typeItems.Add(new KeyValuePair<int, string>(10, ((MainApplication)diy).O.O(GDN.O(110520))));
			typeLookUpEdit.DataSource = typeItems;
		}

		/// <summary>
		/// Detail views are read-only, build their columns from each child list, and open even for
		/// rows with no children.
		/// </summary>
		private void ConfigureDetailView(GridView view)
		{
			view.DataController.AllowIEnumerableDetails = true;
			view.OptionsView.ShowGroupPanel = false;
			view.OptionsBehavior.AutoPopulateColumns = true;
			view.OptionsBehavior.Editable = false;
			view.OptionsDetail.AllowExpandEmptyDetails = true;
			view.OptionsView.ColumnAutoWidth = false;
			view.OptionsView.ShowGroupPanel = false;
		}

		private void OnMainLevelDefaultView(object sender, MasterRowGetLevelDefaultViewEventArgs e)
		{
			e.DefaultView = detailView;
		}

		/// <summary>
		/// Formats the detail view that just opened for this row's visible relation;
		/// FormatDetailColumns returns if it is not a GridView.
		/// </summary>
		private void OnMainMasterRowExpanded(object sender, CustomMasterRowEventArgs e)
		{
			GridView gridView = (sender as GridView).GetDetailView(e.RowHandle, (sender as GridView).GetVisibleDetailRelationIndex(e.RowHandle)) as GridView;
			FormatDetailColumns(gridView);
		}

		/// <summary>
		/// The old columns are cleared so AutoPopulateColumns rebuilds them for this row's list. If
		/// an exception occurs, the row shows no children.
		/// </summary>
		private void OnMainChildList(object sender, MasterRowGetChildListEventArgs e)
		{
			try
			{
				NetsCell netsCell = (NetsCell)(sender as GridView).GetRow(e.RowHandle);
				detailView.Columns.Clear();
				detailView.OptionsView.ColumnAutoWidth = false;
				object children = UFX.O(netsCell);
				e.ChildList = new BindingSource(children, "");
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Every main row exposes exactly one detail relation.
		/// </summary>
		private void OnMainRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
		{
			e.RelationCount = 1;
		}

		private void OnMainRelationName(object sender, MasterRowGetRelationNameEventArgs e)
		{
			e.RelationName = GDN.O(148185);
		}

		private void OnDetailLevelDefaultView(object sender, MasterRowGetLevelDefaultViewEventArgs e)
		{
			e.DefaultView = subDetailView;
		}

		private void OnDetailMasterRowExpanded(object sender, CustomMasterRowEventArgs e)
		{
			GridView gridView = (sender as GridView).GetDetailView(e.RowHandle, (sender as GridView).GetVisibleDetailRelationIndex(e.RowHandle)) as GridView;
			FormatSubDetailColumns(gridView);
		}

		/// <summary>
		/// The row is resolved through UFX.O against the context; if that gives null, ChildList
		/// stays unset.
		/// </summary>
		private void OnDetailChildList(object sender, MasterRowGetChildListEventArgs e)
		{
			try
			{
				NetsCell netsCell = UFX.O((sender as GridView).GetRow(e.RowHandle), diy.Project.ctx);
				subDetailView.Columns.Clear();
				subDetailView.OptionsView.ColumnAutoWidth = false;
				if (netsCell != null)
				{
					IList list = UFX.O(netsCell);
					e.ChildList = new BindingSource(list, "");
				}
			}
			catch (Exception)
			{
			}
		}

		private void OnDetailRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
		{
			e.RelationCount = 1;
		}

		private void OnDetailRelationName(object sender, MasterRowGetRelationNameEventArgs e)
		{
			e.RelationName = GDN.O(148202);
		}

		/// <summary>
		/// Hides any column whose field name contains either marker text, and sets every column,
		/// hidden or not, to width 100.
		/// </summary>
		private void FormatSubDetailColumns(GridView view)
		{
			if (view == null)
			{
				return;
			}
			foreach (GridColumn column in view.Columns)
			{
				if (column.FieldName.Contains(GDN.O(10890)))
				{
					column.Visible = false;
				}
				if (column.FieldName.Contains(GDN.O(148213)))
				{
					column.Visible = false;
				}
				column.Width = 100;
			}
		}

		private void FormatDetailColumns(GridView view)
		{
			if (view == null)
			{
				return;
			}
			foreach (GridColumn column in view.Columns)
			{
				if (column.FieldName.Contains(GDN.O(10890)))
				{
					column.Visible = false;
				}
				if (column.FieldName.Contains(GDN.O(148213)))
				{
					column.Visible = false;
				}
				column.Width = 100;
			}
		}

		/// <summary>
		/// The context menu works on the main view's selection, so only a mouse press there enables
		/// it.
		/// </summary>
		private void OnMainViewMouseDown(object sender, MouseEventArgs e)
		{
			dje.Enabled = true;
		}

		/// <summary>
		/// Pressing the mouse in the first detail level disables the context menu.
		/// </summary>
		private void OnDetailViewMouseDown(object sender, MouseEventArgs e)
		{
			dje.Enabled = false;
		}

		/// <summary>
		/// Pressing the mouse in the second detail level also disables the context menu.
		/// </summary>
		private void OnSubDetailViewMouseDown(object sender, MouseEventArgs e)
		{
			dje.Enabled = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the three-level grid with cellsView as the main view. The data band is shown and
		/// the results band starts hidden (Visible false, VisibleIndex -1). colType shows
		/// typeLookUpEdit labels read-only, and all view events are wired here, so this must run
		/// before any handler can fire.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(KT));
			detailView = new DevExpress.XtraGrid.Views.Grid.GridView();
			subDetailView = new DevExpress.XtraGrid.Views.Grid.GridView();
			cellsView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
			bandData = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			colIdx = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			colKind = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			colType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			typeLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			colNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			colDescription = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			colTag = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			colInfo1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			colInfo2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			bandResults = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			colResult1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			colResult2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			colResult3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			colResult4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			colResult5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			colResult6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			typeBindingSource = new System.Windows.Forms.BindingSource(components);
			textEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			textEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			textEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			textEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			textEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			textEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			((System.ComponentModel.ISupportInitialize)djd).BeginInit();
			((System.ComponentModel.ISupportInitialize)dji).BeginInit();
			((System.ComponentModel.ISupportInitialize)djj).BeginInit();
			((System.ComponentModel.ISupportInitialize)djk).BeginInit();
			djk.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)djn).BeginInit();
			((System.ComponentModel.ISupportInitialize)detailView).BeginInit();
			((System.ComponentModel.ISupportInitialize)subDetailView).BeginInit();
			((System.ComponentModel.ISupportInitialize)cellsView).BeginInit();
			((System.ComponentModel.ISupportInitialize)typeLookUpEdit).BeginInit();
			((System.ComponentModel.ISupportInitialize)typeBindingSource).BeginInit();
			((System.ComponentModel.ISupportInitialize)textEdit1).BeginInit();
			((System.ComponentModel.ISupportInitialize)textEdit2).BeginInit();
			((System.ComponentModel.ISupportInitialize)textEdit3).BeginInit();
			((System.ComponentModel.ISupportInitialize)textEdit4).BeginInit();
			((System.ComponentModel.ISupportInitialize)textEdit5).BeginInit();
			((System.ComponentModel.ISupportInitialize)textEdit6).BeginInit();
			SuspendLayout();
			djd.AllowNew = true;
			djd.DataSource = typeof(NetsCell);
			djp.Appearance.BackColor = SystemColors.Control;
			djp.Appearance.Options.UseBackColor = true;
			djp.Buttons.Append.ImageIndex = 4;
			djp.Buttons.CancelEdit.ImageIndex = 8;
			djp.Buttons.CancelEdit.Visible = false;
			djp.Buttons.EndEdit.ImageIndex = 11;
			djp.Buttons.First.ImageIndex = 0;
			djp.Buttons.ImageList = djn;
			djp.Buttons.Last.ImageIndex = 3;
			djp.Buttons.Next.ImageIndex = 1;
			djp.Buttons.NextPage.Visible = false;
			djp.Buttons.Prev.ImageIndex = 2;
			djp.Buttons.PrevPage.Visible = false;
			djp.Buttons.Remove.ImageIndex = 5;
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
			gridLevelNode2.LevelTemplate = detailView;
			gridLevelNode3.LevelTemplate = subDetailView;
			gridLevelNode3.RelationName = GDN.O(148222);
			gridLevelNode2.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[1]
			{
				gridLevelNode3
			});
			gridLevelNode2.RelationName = GDN.O(148237);
			dji.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[3]
			{
				gridLevelNode,
				gridLevelNode2,
				gridLevelNode3
			});
			dji.MainView = cellsView;
			dji.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[7]
			{
				textEdit1,
				textEdit2,
				textEdit3,
				textEdit4,
				textEdit5,
				textEdit6,
				typeLookUpEdit
			});
			dji.Size = new System.Drawing.Size(1362, 362);
			dji.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[3]
			{
				detailView,
				subDetailView,
				cellsView
			});
			djj.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			djj.Appearance.EvenRow.Options.UseBackColor = true;
			djj.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
			djj.Appearance.OddRow.Options.UseBackColor = true;
			djj.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
			djj.Appearance.Row.Options.UseForeColor = true;
			djj.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			djj.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
			djj.OptionsNavigation.AutoFocusNewRow = true;
			djj.OptionsSelection.EnableAppearanceFocusedCell = false;
			djj.OptionsSelection.MultiSelect = true;
			djj.OptionsView.EnableAppearanceEvenRow = true;
			djj.OptionsView.EnableAppearanceOddRow = true;
			djj.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			djj.OptionsView.ShowGroupPanel = false;
			djk.Appearance.BackColor = System.Drawing.SystemColors.Control;
			djk.Appearance.Options.UseBackColor = true;
			djk.Size = new System.Drawing.Size(1362, 28);
			djn.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)componentResourceManager.GetObject(GDN.O(69280));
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
			detailView.GridControl = dji;
			detailView.Name = GDN.O(148258);
			detailView.MasterRowExpanded += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(OnDetailMasterRowExpanded);
			detailView.MasterRowGetLevelDefaultView += new DevExpress.XtraGrid.Views.Grid.MasterRowGetLevelDefaultViewEventHandler(OnDetailLevelDefaultView);
			detailView.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(OnDetailChildList);
			detailView.MasterRowGetRelationName += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(OnDetailRelationName);
			detailView.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(OnDetailRelationCount);
			detailView.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDetailViewMouseDown);
			subDetailView.GridControl = dji;
			subDetailView.Name = GDN.O(148279);
			subDetailView.MouseDown += new System.Windows.Forms.MouseEventHandler(OnSubDetailViewMouseDown);
			cellsView.Appearance.FocusedRow.Font = new System.Drawing.Font(GDN.O(6239), 8.25f, System.Drawing.FontStyle.Bold);
			cellsView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			cellsView.Appearance.FocusedRow.Options.UseFont = true;
			cellsView.Appearance.FocusedRow.Options.UseForeColor = true;
			cellsView.Appearance.SelectedRow.Font = new System.Drawing.Font(GDN.O(6239), 8.25f, System.Drawing.FontStyle.Bold);
			cellsView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
			cellsView.Appearance.SelectedRow.Options.UseFont = true;
			cellsView.Appearance.SelectedRow.Options.UseForeColor = true;
			cellsView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[2]
			{
				bandData,
				bandResults
			});
			cellsView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[14]
			{
				colIdx,
				colNumber,
				colDescription,
				colKind,
				colType,
				colTag,
				colResult1,
				colResult2,
				colResult3,
				colResult4,
				colResult5,
				colResult6,
				colInfo1,
				colInfo2
			});
			cellsView.CustomizationFormBounds = new System.Drawing.Rectangle(1704, 326, 216, 215);
			cellsView.GridControl = dji;
			cellsView.Name = GDN.O(148294);
			cellsView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			cellsView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
			cellsView.OptionsNavigation.AutoFocusNewRow = true;
			cellsView.OptionsSelection.EnableAppearanceFocusedCell = false;
			cellsView.OptionsView.ColumnAutoWidth = false;
			cellsView.OptionsView.ShowGroupPanel = false;
			cellsView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(OnCustomDrawRowIndicator);
			cellsView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(OnRowCellStyle);
			cellsView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(OnRowStyle);
			cellsView.MasterRowExpanded += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(OnMainMasterRowExpanded);
			cellsView.MasterRowGetLevelDefaultView += new DevExpress.XtraGrid.Views.Grid.MasterRowGetLevelDefaultViewEventHandler(OnMainLevelDefaultView);
			cellsView.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(OnMainChildList);
			cellsView.MasterRowGetRelationName += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(OnMainRelationName);
			cellsView.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(OnMainRelationCount);
			cellsView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(OnSelectionChanged);
			cellsView.ColumnChanged += new System.EventHandler(OnColumnChanged);
			cellsView.ColumnPositionChanged += new System.EventHandler(OnColumnPositionChanged);
			cellsView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(OnFocusedColumnChanged);
			cellsView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(OnCellValueChanged);
			cellsView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(OnCellValueChanging);
			cellsView.KeyDown += new System.Windows.Forms.KeyEventHandler(OnViewKeyDown);
			cellsView.MouseDown += new System.Windows.Forms.MouseEventHandler(OnMainViewMouseDown);
			cellsView.MouseWheel += new System.Windows.Forms.MouseEventHandler(OnViewMouseWheel);
			bandData.AutoFillDown = false;
			bandData.Caption = GDN.O(8234);
			bandData.Columns.Add(colIdx);
			bandData.Columns.Add(colKind);
			bandData.Columns.Add(colType);
			bandData.Columns.Add(colNumber);
			bandData.Columns.Add(colDescription);
			bandData.Columns.Add(colTag);
			bandData.Columns.Add(colInfo1);
			bandData.Columns.Add(colInfo2);
			bandData.Name = GDN.O(90772);
			bandData.VisibleIndex = 0;
			bandData.Width = 790;
			colIdx.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			colIdx.AppearanceCell.Options.UseBackColor = true;
			colIdx.AppearanceCell.Options.UseTextOptions = true;
			colIdx.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			colIdx.AppearanceHeader.Options.UseTextOptions = true;
			colIdx.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colIdx.Caption = GDN.O(71907);
			colIdx.FieldName = GDN.O(71907);
			colIdx.Name = GDN.O(105469);
			colIdx.Visible = true;
			colIdx.Width = 70;
			colKind.AppearanceHeader.Options.UseTextOptions = true;
			colKind.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colKind.Caption = GDN.O(148307);
			colKind.FieldName = GDN.O(147939);
			colKind.Name = GDN.O(148318);
			colKind.OptionsColumn.ReadOnly = true;
			colKind.Visible = true;
			colKind.Width = 100;
			colType.AppearanceHeader.Options.UseTextOptions = true;
			colType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colType.Caption = GDN.O(148335);
			colType.ColumnEdit = typeLookUpEdit;
			colType.FieldName = GDN.O(147954);
			colType.Name = GDN.O(148354);
			colType.OptionsColumn.ReadOnly = true;
			colType.Visible = true;
			colType.Width = 120;
			typeLookUpEdit.AutoHeight = false;
			typeLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			typeLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
			{
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(70863), GDN.O(62685))
			});
			typeLookUpEdit.DisplayMember = GDN.O(70863);
			typeLookUpEdit.Name = GDN.O(148373);
			typeLookUpEdit.NullText = "";
			typeLookUpEdit.ReadOnly = true;
			typeLookUpEdit.ValueMember = GDN.O(74074);
			colNumber.AppearanceCell.BackColor = System.Drawing.Color.White;
			colNumber.AppearanceCell.Options.UseBackColor = true;
			colNumber.AppearanceCell.Options.UseTextOptions = true;
			colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colNumber.AppearanceHeader.Options.UseTextOptions = true;
			colNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colNumber.Caption = GDN.O(90785);
			colNumber.FieldName = GDN.O(89862);
			colNumber.Name = GDN.O(90797);
			colNumber.OptionsColumn.AllowEdit = false;
			colNumber.OptionsColumn.ReadOnly = true;
			colNumber.Visible = true;
			colNumber.Width = 100;
			colDescription.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			colDescription.AppearanceCell.Options.UseBackColor = true;
			colDescription.AppearanceCell.Options.UseTextOptions = true;
			colDescription.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colDescription.AppearanceHeader.Options.UseTextOptions = true;
			colDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colDescription.Caption = GDN.O(62685);
			colDescription.FieldName = GDN.O(62685);
			colDescription.Name = GDN.O(105492);
			colDescription.Visible = true;
			colDescription.Width = 100;
			colTag.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			colTag.AppearanceCell.Options.UseBackColor = true;
			colTag.AppearanceCell.Options.UseTextOptions = true;
			colTag.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colTag.AppearanceHeader.Options.UseTextOptions = true;
			colTag.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colTag.Caption = GDN.O(14442);
			colTag.FieldName = GDN.O(14442);
			colTag.Name = GDN.O(90974);
			colTag.Visible = true;
			colTag.Width = 100;
			colInfo1.AppearanceHeader.Options.UseTextOptions = true;
			colInfo1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colInfo1.Caption = GDN.O(148400);
			colInfo1.FieldName = GDN.O(147990);
			colInfo1.Name = GDN.O(148413);
			colInfo1.OptionsColumn.ReadOnly = true;
			colInfo1.Visible = true;
			colInfo1.Width = 100;
			colInfo2.AppearanceHeader.Options.UseTextOptions = true;
			colInfo2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colInfo2.Caption = GDN.O(148430);
			colInfo2.FieldName = GDN.O(148028);
			colInfo2.Name = GDN.O(148445);
			colInfo2.OptionsColumn.ReadOnly = true;
			colInfo2.Visible = true;
			colInfo2.Width = 100;
			bandResults.AutoFillDown = false;
			bandResults.Caption = GDN.O(90987);
			bandResults.Columns.Add(colResult1);
			bandResults.Columns.Add(colResult2);
			bandResults.Columns.Add(colResult3);
			bandResults.Columns.Add(colResult4);
			bandResults.Columns.Add(colResult5);
			bandResults.Columns.Add(colResult6);
			bandResults.Name = GDN.O(91000);
			bandResults.Visible = false;
			bandResults.VisibleIndex = -1;
			bandResults.Width = 100;
			colResult1.AppearanceCell.BackColor = System.Drawing.Color.Azure;
			colResult1.AppearanceCell.BackColor2 = System.Drawing.Color.Azure;
			colResult1.AppearanceCell.Options.UseBackColor = true;
			colResult1.AppearanceCell.Options.UseTextOptions = true;
			colResult1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colResult1.AppearanceHeader.Options.UseTextOptions = true;
			colResult1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colResult1.Caption = GDN.O(96035);
			colResult1.DisplayFormat.FormatString = GDN.O(91032);
			colResult1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colResult1.FieldName = GDN.O(96035);
			colResult1.Name = GDN.O(91045);
			colResult1.OptionsColumn.AllowEdit = false;
			colResult1.OptionsColumn.ReadOnly = true;
			colResult1.Width = 100;
			colResult2.AppearanceCell.BackColor = System.Drawing.Color.Azure;
			colResult2.AppearanceCell.BackColor2 = System.Drawing.Color.Azure;
			colResult2.AppearanceCell.Options.UseBackColor = true;
			colResult2.AppearanceCell.Options.UseTextOptions = true;
			colResult2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colResult2.AppearanceHeader.Options.UseTextOptions = true;
			colResult2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colResult2.Caption = GDN.O(96099);
			colResult2.DisplayFormat.FormatString = GDN.O(91032);
			colResult2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colResult2.FieldName = GDN.O(96099);
			colResult2.Name = GDN.O(91075);
			colResult2.OptionsColumn.AllowEdit = false;
			colResult2.OptionsColumn.ReadOnly = true;
			colResult2.Width = 100;
			colResult3.AppearanceCell.BackColor = System.Drawing.Color.Azure;
			colResult3.AppearanceCell.BackColor2 = System.Drawing.Color.Azure;
			colResult3.AppearanceCell.Options.UseBackColor = true;
			colResult3.AppearanceCell.Options.UseTextOptions = true;
			colResult3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colResult3.AppearanceHeader.Options.UseTextOptions = true;
			colResult3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colResult3.Caption = GDN.O(96227);
			colResult3.DisplayFormat.FormatString = GDN.O(91032);
			colResult3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colResult3.FieldName = GDN.O(96227);
			colResult3.Name = GDN.O(91135);
			colResult3.OptionsColumn.AllowEdit = false;
			colResult3.OptionsColumn.ReadOnly = true;
			colResult3.Width = 100;
			colResult4.AppearanceCell.BackColor = System.Drawing.Color.Azure;
			colResult4.AppearanceCell.BackColor2 = System.Drawing.Color.Azure;
			colResult4.AppearanceCell.Options.UseBackColor = true;
			colResult4.AppearanceCell.Options.UseTextOptions = true;
			colResult4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colResult4.AppearanceHeader.Options.UseTextOptions = true;
			colResult4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colResult4.Caption = GDN.O(96291);
			colResult4.DisplayFormat.FormatString = GDN.O(91032);
			colResult4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colResult4.FieldName = GDN.O(96291);
			colResult4.Name = GDN.O(91165);
			colResult4.OptionsColumn.AllowEdit = false;
			colResult4.OptionsColumn.ReadOnly = true;
			colResult4.Width = 100;
			colResult5.AppearanceCell.BackColor = System.Drawing.Color.Azure;
			colResult5.AppearanceCell.BackColor2 = System.Drawing.Color.Azure;
			colResult5.AppearanceCell.Options.UseBackColor = true;
			colResult5.AppearanceCell.Options.UseTextOptions = true;
			colResult5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colResult5.AppearanceHeader.Options.UseTextOptions = true;
			colResult5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colResult5.Caption = GDN.O(148068);
			colResult5.DisplayFormat.FormatString = GDN.O(91032);
			colResult5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colResult5.FieldName = GDN.O(148068);
			colResult5.Name = GDN.O(148464);
			colResult5.OptionsColumn.AllowEdit = false;
			colResult5.OptionsColumn.ReadOnly = true;
			colResult5.Width = 100;
			colResult6.AppearanceCell.BackColor = System.Drawing.Color.Azure;
			colResult6.AppearanceCell.BackColor2 = System.Drawing.Color.Azure;
			colResult6.AppearanceCell.Options.UseBackColor = true;
			colResult6.AppearanceCell.Options.UseTextOptions = true;
			colResult6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colResult6.AppearanceHeader.Options.UseTextOptions = true;
			colResult6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colResult6.Caption = GDN.O(148096);
			colResult6.DisplayFormat.FormatString = GDN.O(91032);
			colResult6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colResult6.FieldName = GDN.O(148096);
			colResult6.Name = GDN.O(148481);
			colResult6.OptionsColumn.ReadOnly = true;
			colResult6.Width = 100;
			typeBindingSource.DataSource = typeof(XGSLabData.db.Type);
			textEdit1.AutoHeight = false;
			textEdit1.Name = GDN.O(70901);
			textEdit2.AutoHeight = false;
			textEdit2.Name = GDN.O(70912);
			textEdit3.AutoHeight = false;
			textEdit3.Name = GDN.O(70923);
			textEdit4.AutoHeight = false;
			textEdit4.Name = GDN.O(70934);
			textEdit5.AutoHeight = false;
			textEdit5.Name = GDN.O(70945);
			textEdit6.AutoHeight = false;
			textEdit6.Name = GDN.O(70956);
			base.ClientSize = new System.Drawing.Size(1362, 390);
			base.IconOptions.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(GDN.O(148498));
			Name = GDN.O(148549);
			Text = GDN.O(16944);
			Load += new System.EventHandler(OnFormLoad);
			Enter += new System.EventHandler(OnFormEnter);
			base.Controls.SetChildIndex(djk, 0);
			base.Controls.SetChildIndex(dji, 0);
			((System.ComponentModel.ISupportInitialize)djd).EndInit();
			((System.ComponentModel.ISupportInitialize)dji).EndInit();
			((System.ComponentModel.ISupportInitialize)djj).EndInit();
			((System.ComponentModel.ISupportInitialize)djk).EndInit();
			djk.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)djn).EndInit();
			((System.ComponentModel.ISupportInitialize)detailView).EndInit();
			((System.ComponentModel.ISupportInitialize)subDetailView).EndInit();
			((System.ComponentModel.ISupportInitialize)cellsView).EndInit();
			((System.ComponentModel.ISupportInitialize)typeLookUpEdit).EndInit();
			((System.ComponentModel.ISupportInitialize)typeBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)textEdit1).EndInit();
			((System.ComponentModel.ISupportInitialize)textEdit2).EndInit();
			((System.ComponentModel.ISupportInitialize)textEdit3).EndInit();
			((System.ComponentModel.ISupportInitialize)textEdit4).EndInit();
			((System.ComponentModel.ISupportInitialize)textEdit5).EndInit();
			((System.ComponentModel.ISupportInitialize)textEdit6).EndInit();
			ResumeLayout(false);
		}
	}
}
