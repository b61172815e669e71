/*
 * A material library editor shown as a banded DevExpress grid. On load, RN binds the grid to the
 * project's tracked LibMaterials and IN localizes captions. Each edit clears eoi, which marks
 * unsaved work. An edit to a saved row's electrical fields recomputes that material's CrcCode and
 * queues its ID in eok. SaveRecord checks descriptions and fills missing codes. It then recomputes
 * the CrcCode of every conductor, cable, line and LibSC row that references a queued ID, and only
 * then hands over to the base save. BN runs when the form is left with unsaved edits and either
 * reloads the materials or saves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using System.Drawing;
using XGSLabData;


namespace A {
	public class AXN : KNN {
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Holds the MaterialType names as strings; RN clears and refills it on every refresh, so
		/// it always matches the enum.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox materialTypeComboBox;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView;

		private DevExpress.XtraGrid.Views.BandedGrid.GridBand generalBand;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn typeColumn;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn descriptionColumn;

		private DevExpress.XtraGrid.Views.BandedGrid.GridBand resistivityBand;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn rhoColumn;

		private DevExpress.XtraGrid.Views.BandedGrid.GridBand permittivityBand;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn epsrColumn;

		private DevExpress.XtraGrid.Views.BandedGrid.GridBand permeabilityBand;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn murColumn;

		private DevExpress.XtraGrid.Views.BandedGrid.GridBand otherBand;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn otherFirstColumn;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn otherSecondColumn;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn otherThirdColumn;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn otherFourthColumn;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn alphaRhoColumn;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn idColumn;

		/// <summary>
		/// Unbound column: its value is produced in OnCustomUnboundColumnData from the row's Color
		/// text, and edits reach the row through the CloseUp handlers.
		/// </summary>
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colorColumn;

		private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit colorEdit;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colorTextColumn;

		private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit secondColorEdit;

		private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit colorPickEdit;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn codeColumn;

		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit buttonEdit;

		/// <summary>
		/// Builds the controls only; with no application, diy stays unset, and the handlers that
		/// check it return early.
		/// </summary>
		public AXN() {
			this.InitializeComponent();
		}

		/// <summary>
		/// Passes the application and the materials library kind to the base form, which the
		/// CustomAction calls also use.
		/// </summary>
		public AXN(IApplication O)
			: base(O, LibFormsType.materials) {
			this.InitializeComponent();
		}

		/// <summary>
		/// Group panel and new-item row are changed here, after InitializeComponent set them, so
		/// these values win. RefreshData runs before IN so the columns exist when captions are set.
		/// </summary>
		private void OnFormLoad(object sender, EventArgs e) {
			this.djj.OptionsView.ShowGroupPanel = true;
			this.RefreshData(null);
			this.IN();
			this.djj.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
			this.Text = ((MainApplication)this.diy).O.O(GDN.O(2446));
			this.djh.Text = ((MainApplication)this.diy).O.O(GDN.O(69087));
			this.djh.Image = (Image)OZ.Clear_16x16;
		}

		/// <summary>
		/// The navigator arguments are ignored; every refresh is a full reload through RN.
		/// </summary>
		public override void RefreshData(NavigatorButtonClickEventArgs e) {
			this.RN();
		}

		/// <summary>
		/// Returns silently when there is no project or context. The DataSource is set to null
		/// before the new binding list so the grid rebinds even if the list is equivalent. The
		/// binding list comes from Local, so grid edits, additions and removals go straight into
		/// the tracked set.
		/// </summary>
		public void RN() {
			try {
				if (this.diy.Project == null) {
					return;
				}
				if (this.diy.Project.ctx == null) {
					return;
				}
				this.dji.BeginUpdate();
				this.materialTypeComboBox.Items.Clear();
				foreach (object materialType in Enum.GetValues(typeof(MaterialType))) {
					this.materialTypeComboBox.Items.Add(materialType.ToString());
				}
				this.diy.Project.ctx.LibMaterials.Load();
				UFX.NN(this.diy.Project.ctx, true);
				UFX.XN(this.diy.Project.ctx, true);
				UFX.EN(this.diy.Project.ctx, true);
				UFX.JN(this.diy.Project.ctx, true);
				UFX.FN(this.diy.Project.ctx, true);
				this.djd.DataSource = null;
				this.djd.DataSource = this.diy.Project.ctx.LibMaterials.Local.ToBindingList<LibMaterials>();
				this.djj.RefreshData();
				this.dji.EndUpdate();
			} catch (Exception e) {
				this.RN(e);
			}
		}

		/// <summary>
		/// The base action runs first; then the button tag selects one of two library operations,
		/// and only the second is followed by a reload.
		/// </summary>
		public override void CustomAction(NavigatorButtonClickEventArgs e) {
			base.CustomAction(e);
			if (e.Button.Tag.ToString() == GDN.O(218774)) {
				YB.O(this.diy, LibFormsType.materials);
				return;
			}
			if (e.Button.Tag.ToString() == GDN.O(218810)) {
				YB.AN(this.diy, LibFormsType.materials);
				this.RefreshData(null);
			}
		}

		/// <summary>
		/// Each column caption is looked up by a key built from the form name, a separator, the
		/// column name and a suffix; a null or empty lookup keeps the designer caption. Fixed
		/// fields and bands are then relabelled by field name and band Name, which must match the
		/// names set in InitializeComponent.
		/// </summary>
		public void IN() {
			GridView gridView = this.bandedGridView;
			if (gridView.Columns.Count == 0) {
				return;
			}
			foreach (GridColumn gridColumn in gridView.Columns) {
				string caption = ((MainApplication)this.diy).O.O(this.Name + GDN.O(5813) + gridColumn.Name + GDN.O(221028));
				if (caption != "" && caption != null) {
					gridColumn.Caption = caption;
				}
			}
			gridView.Columns.ColumnByFieldName(GDN.O(14406)).Caption = ((MainApplication)this.diy).O.O(GDN.O(13359)) + GDN.O(218846);
			gridView.Columns.ColumnByFieldName(GDN.O(4939)).Caption = ((MainApplication)this.diy).O.O(GDN.O(13632)) + GDN.O(218846);
			gridView.Columns.ColumnByFieldName(GDN.O(81544)).ToolTip = ((MainApplication)this.diy).O.O(GDN.O(218851));
			gridView.Columns.ColumnByFieldName(GDN.O(81508)).ToolTip = ((MainApplication)this.diy).O.O(GDN.O(221039));
			gridView.Columns.ColumnByFieldName(GDN.O(81551)).ToolTip = ((MainApplication)this.diy).O.O(GDN.O(218874));
			gridView.Columns.ColumnByFieldName(GDN.O(81560)).ToolTip = ((MainApplication)this.diy).O.O(GDN.O(218897));
			gridView.Columns.ColumnByFieldName(GDN.O(81452)).Caption = ((MainApplication)this.diy).O.O(GDN.O(215041));
			gridView.Columns.ColumnByFieldName(GDN.O(81463)).Caption = ((MainApplication)this.diy).O.O(GDN.O(215064));
			gridView.Columns.ColumnByFieldName(GDN.O(81599)).Caption = ((MainApplication)this.diy).O.O(GDN.O(221062));
			this.bandedGridView.Bands.SingleOrDefault((GridBand band) => band.Name == GDN.O(219225)).Caption = ((MainApplication)this.diy).O.O(GDN.O(80906));
			this.bandedGridView.Bands.SingleOrDefault((GridBand band) => band.Name == GDN.O(219332)).Caption = ((MainApplication)this.diy).O.O(GDN.O(218851));
			this.bandedGridView.Bands.SingleOrDefault((GridBand band) => band.Name == GDN.O(219400)).Caption = ((MainApplication)this.diy).O.O(GDN.O(218874));
			this.bandedGridView.Bands.SingleOrDefault((GridBand band) => band.Name == GDN.O(221256)).Caption = ((MainApplication)this.diy).O.O(GDN.O(218897));
			this.bandedGridView.Bands.SingleOrDefault((GridBand band) => band.Name == GDN.O(220836)).Caption = ((MainApplication)this.diy).O.O(GDN.O(96829));
			gridView.Invalidate();
			this.colorEdit.CloseUp += this.OnColorCloseUp;
			this.colorPickEdit.CloseUp += this.OnColorCloseUp;
		}

		/// <summary>
		/// The first blank or whitespace-only description shows a message and aborts before
		/// anything is changed.
		/// </summary>
		public override void SaveRecord(NavigatorButtonClickEventArgs e) {
			foreach (LibMaterials libMaterials in this.diy.Project.ctx.LibMaterials.Local) {
				if (libMaterials.Description != null && !(libMaterials.Description.Trim() == "")) {
					continue;
				}
				VL.NN(((MainApplication)this.diy).O.O(GDN.O(62640)));
				return;
			}
			if (this.diy.Project.ctx.LibMaterials.Local.ToList<LibMaterials>().Any((LibMaterials material) => material.Description == "")) {
				return;
			}
			// Only rows with a null or empty CrcCode get one here; rows edited after saving
			// already got a new code in OnCellValueChanged.
			foreach (LibMaterials libMaterials2 in this.diy.Project.ctx.LibMaterials.Local.ToList<LibMaterials>()) {
				if (libMaterials2.CrcCode == "" || libMaterials2.CrcCode == null) {
					libMaterials2.CrcCode = UFX.O(libMaterials2);
				}
			}
			// In template status the BVN.kwu result decides whether saving continues; otherwise
			// status is simply set to saved.
			if (this.diy.Status.Value == XGSLabStatusEnum._template) {
				if (!BVN.kwu(this.diy)) {
					return;
				}
			} else {
				this.diy.Status.Value = XGSLabStatusEnum.saved;
			}
			MainWindow.Messages.O(MessageKind.Information, HFX.CF, ((MainApplication)this.diy).O.O(GDN.O(71259)), true);
			List<LibMaterials> materialsLibrary = this.diy.Project.ctx.LibMaterials.Local.ToList<LibMaterials>();
			List<LibConductors> list = this.diy.Project.ctx.LibConductors.Local.ToList<LibConductors>();
			List<LibCables> list2 = this.diy.Project.ctx.LibCables.Local.ToList<LibCables>();
			List<LibLines> list3 = this.diy.Project.ctx.LibLines.Local.ToList<LibLines>();
			List<LibSC> list4 = this.diy.Project.ctx.LibSC.Local.ToList<LibSC>();
			// For each changed material ID, every dependent row that uses it in any material slot
			// gets a new code built with the current materials list. Example: if material 7 was
			// edited and a cable has scrn_insulation 7, that cable's CrcCode is recomputed even if
			// its other materials are unchanged.
			foreach (int num in this.eok) {
				foreach (LibConductors libConductors in list) {
					if (libConductors.cndr_material == num || libConductors.cndr_covering == num) {
						libConductors.CrcCode = UFX.O(libConductors, materialsLibrary);
					}
				}
				foreach (LibCables libCables in list2) {
					if (libCables.cndr_material == num || libCables.cndr_insulation == num || libCables.scrn_material == num || libCables.scrn_insulation == num || libCables.armr_material == num || libCables.armr_insulation == num) {
						libCables.CrcCode = UFX.O(libCables, materialsLibrary);
					}
				}
				foreach (LibLines libLines in list3) {
					if (libLines.cndr_material1 == num || libLines.cndr_material2 == num) {
						libLines.CrcCode = UFX.O(libLines, materialsLibrary);
					}
				}
				foreach (LibSC libSC in list4) {
					if (libSC.cndr_material == num || libSC.scrn_material == num) {
						libSC.CrcCode = UFX.O(libSC, materialsLibrary);
					}
				}
			}
			// The queue is emptied and eoi set before the base save, so a later leave does not
			// prompt again for these edits.
			this.eok.Clear();
			this.eoi = true;
			base.SaveRecord(e);
			this.RefreshData(null);
		}

		/// <summary>
		/// Returns early when nothing is selected or when the VL.O result is false.
		/// </summary>
		public override void AN() {
			GridView gridView = this.bandedGridView;
			int[] selectedRows = gridView.GetSelectedRows();
			if (selectedRows.Length == 0) {
				return;
			}
			if (!VL.O(((MainApplication)this.diy).O.O(GDN.O(71236)), "")) {
				return;
			}
			this.diy.MainWindow.JJ();
			// Rows are copied out first because removing from the context also removes them from
			// the bound Local list, which would shift the remaining row handles.
			List<LibMaterials> list = new List<LibMaterials>();
			foreach (int rowHandle in selectedRows) {
				LibMaterials libMaterials = (LibMaterials)gridView.GetRow(rowHandle);
				list.Add(libMaterials);
			}
			// Change detection is switched off so the Entity Framework Remove calls do not each
			// rescan every tracked entity; it is switched back on before CN.
			this.diy.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
			foreach (LibMaterials libMaterials2 in list) {
				this.diy.Project.ctx.LibMaterials.Remove(libMaterials2);
			}
			this.diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
			this.CN();
			gridView.RefreshData();
			this.diy.MainWindow.LJ();
		}

		/// <summary>
		/// The grid refuses to leave the row while RN returns false.
		/// </summary>
		private void OnValidateRow(object sender, ValidateRowEventArgs e) {
			LibMaterials supplier = (LibMaterials)(sender as GridView).GetRow(e.RowHandle);
			e.Valid = this.RN(this.diy, sender, supplier);
		}

		/// <summary>
		/// Returns true without checking when there is no context or no row. Each BVN.O call gets
		/// flag by reference and can clear it. Rho, Epsr and Mur are compared with
		/// Comparisons.Different against 0, and AlphaRho with Comparisons.UpperEqual against 0.
		/// </summary>
		public bool RN(IApplication owner, object view, LibMaterials material) {
			if (this.diy?.Project?.ctx == null) {
				return true;
			}
			// Duplicate checks run against every material in the grid, saved or not.
			List<LibMaterials> list = this.diy.Project.ctx.LibMaterials.Local.ToList<LibMaterials>();
			GridView gridView = view as GridView;
			bool flag = true;
			string value = GDN.O(39607);
			if (material == null) {
				return true;
			}
			gridView.ClearColumnErrors();
			GridColumn gridColumn = VR.O(gridView, GDN.O(14406));
			GridColumn gridColumn2 = VR.O(gridView, GDN.O(81544));
			GridColumn gridColumn3 = VR.O(gridView, GDN.O(81508));
			GridColumn gridColumn4 = VR.O(gridView, GDN.O(81551));
			GridColumn gridColumn5 = VR.O(gridView, GDN.O(81560));
			BVN.O(ref flag, this.diy, gridView, gridColumn2, material.Rho, Comparisons.Different, 0.0, 0.0, GDN.O(84616), new object[] { GDN.O(80804), GDN.O(80807) + value });
			BVN.O(ref flag, this.diy, gridView, gridColumn3, material.AlphaRho, Comparisons.UpperEqual, 0.0, 0.0, GDN.O(84616), new object[] { GDN.O(65916), GDN.O(458) });
			BVN.O(ref flag, this.diy, gridView, gridColumn4, material.Epsr, Comparisons.Different, 0.0, 0.0, GDN.O(84616), new object[] { GDN.O(80804), GDN.O(458) });
			BVN.O(ref flag, this.diy, gridView, gridColumn5, material.Mur, Comparisons.Different, 0.0, 0.0, GDN.O(84616), new object[] { GDN.O(80804), GDN.O(458) });
			foreach (LibMaterials libMaterials in list) {
				// A row is not compared with itself.
				if (!ReferenceEquals(material, libMaterials)) {
					// Example: rows "Copper" and "Copper" — editing the second meets the first, a
					// different object with the same description, so the description column gets
					// an error and the row is invalid. Only the first match is reported.
					if (material.Description == libMaterials.Description) {
						gridView.SetColumnError(gridColumn, ((MainApplication)owner).O.O(GDN.O(80747)));
						flag = false;
						break;
					}
				}
			}
			// An empty or null description adds its own error after the duplicate scan.
			if (material.Description == "" || material.Description == null) {
				gridView.SetColumnError(gridColumn, ((MainApplication)owner).O.O(GDN.O(106600)));
				flag = false;
			}
			return flag;
		}

		/// <summary>
		/// Rows with ID 0 are skipped, so they never enter eok; their code is filled in by
		/// SaveRecord.
		/// </summary>
		private void OnCellValueChanged(object sender, CellValueChangedEventArgs e) {
			if (this.diy?.Project?.ctx == null) {
				return;
			}
			try {
				LibMaterials libMaterials = (LibMaterials)(sender as GridView).GetRow(e.RowHandle);
				if (libMaterials.ID == 0) {
					return;
				}
				// The listed fields are type, rho, alpha-rho, epsr and one more field name. Edits
				// to other columns leave the code and the queue untouched.
				if (e.Column.FieldName == GDN.O(4939) || e.Column.FieldName == GDN.O(81544) || e.Column.FieldName == GDN.O(81508) || e.Column.FieldName == GDN.O(81551) || e.Column.FieldName == GDN.O(221085)) {
					libMaterials.CrcCode = UFX.O(libMaterials);
					// The Contains check keeps each ID in eok at most once, so SaveRecord
					// processes it once.
					if (!this.eok.Contains(libMaterials.ID)) {
						this.eok.Add(libMaterials.ID);
					}
				}
			} catch (Exception ex) {
				VL.O(GDN.O(221090), ex, null);
				throw;
			}
		}

		/// <summary>
		/// Writes the chosen color, as text, to the focused row; a cast or conversion failure goes
		/// to RN(ex) instead of propagating.
		/// </summary>
		private void OnColorCloseUp(object sender, CloseUpEventArgs e) {
			try {
				LibMaterials libMaterials = (LibMaterials)(this.bandedGridView.GetFocusedRow());
				if (libMaterials == null) {
					return;
				}
				string color = ColorText.O((Color)e.Value);
				libMaterials.Color = color;
			} catch (Exception ex) {
				this.RN(ex);
			}
		}

		/// <summary>
		/// Only get requests are served, so the unbound color column never writes back through this
		/// handler. Conversion errors are swallowed and the cell keeps its default value.
		/// </summary>
		private void OnCustomUnboundColumnData(object sender, CustomColumnDataEventArgs e) {
			if (e.Column.Name != GDN.O(221153)) {
				return;
			}
			try {
				LibMaterials libMaterials = (LibMaterials)(e.Row);
				if (e.IsGetData) {
					string color = libMaterials.Color;
					e.Value = ColorText.AN(color);
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// The call to CN depends only on the context being present; the VL.O result then decides
		/// whether the method returns early. A second VL.O result, checked only when Storage.XN()
		/// is true, decides whether the project is marked saved, stored and CalcSaved cleared.
		/// Errors are reported and rethrown.
		/// </summary>
		private void ConfirmAndSave() {
			try {
				if (this.diy != null && this.diy.Project != null && this.diy.Project.ctx != null) {
					this.CN();
				}
				if (!VL.O(((MainApplication)this.diy).O.O(GDN.O(221178)), "")) {
					return;
				}
				if (this.diy.Storage.XN()) {
					if (VL.O(((MainApplication)this.diy).O.O(GDN.O(71190)) + GDN.O(5807) + ((MainApplication)this.diy).O.O(GDN.O(71213)), "")) {
						this.diy.Status.Value = XGSLabStatusEnum.saved;
						this.diy.Storage.FN(false, true);
						MainWindow.Messages.O(MessageKind.Information, HFX.CF, ((MainApplication)this.diy).O.O(GDN.O(105280)), false);
						this.diy.Calc.CalcSaved = false;
					}
				}
				this.djd.EndEdit();
				this.eoi = true;
			} catch (Exception ex) {
				VL.NN(GDN.O(105303) + ex.Message);
				throw;
			}
		}

		private void OnFormLeave(object sender, EventArgs e) {
			if (this.diy == null) {
				return;
			}
			this.BN();
		}

		/// <summary>
		/// Acts only when eoi is false and diy.ZN is false. When VL.O returns false, every material
		/// from the set is passed to UFX.O with the context and the grid is reloaded; otherwise
		/// ConfirmAndSave runs.
		/// </summary>
		public void BN() {
			try {
				string text = ((MainApplication)this.diy).O.O(GDN.O(72760));
				if (!this.eoi && !this.diy.ZN) {
					MainWindow.Messages.O(MessageKind.Question, HFX.TF, text, false);
					if (!VL.O(text, "")) {
						this.eoi = true;
						Cursor.Current = Cursors.WaitCursor;
						// Enumerating the set itself, not Local, runs a query, so rows from the
						// store are included alongside the tracked ones.
						foreach (LibMaterials libMaterials in this.diy.Project.ctx.LibMaterials.ToList<LibMaterials>()) {
							UFX.O(this.diy.Project.ctx, libMaterials);
						}
						this.RN();
						Cursor.Current = Cursors.Default;
					} else {
						this.ConfirmAndSave();
					}
				}
			} catch (Exception ex) {
				VL.NN(GDN.O(105406) + ex.Message);
				throw;
			}
		}

		/// <summary>
		/// Any pending cell change marks the form dirty, which makes BN prompt on leave.
		/// </summary>
		private void OnCellValueChanging(object sender, CellValueChangedEventArgs e) {
			if (this.diy?.Project?.ctx == null) {
				return;
			}
			this.eoi = false;
		}

		private void OnCustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e) {
			BVN.O(sender, e);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid shows bandedGridView as its main view. Row adding is off here and turned off
		/// again on load, so new materials do not come from a grid row. The color appears twice:
		/// the unbound picker column and a bound text column.
		/// </summary>
		private void InitializeComponent() {
			GridLevelNode gridLevelNode = new GridLevelNode();
			RepositoryItemButtonEdit repositoryItemButtonEdit = new RepositoryItemButtonEdit();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AXN));
			this.buttonEdit = new RepositoryItemButtonEdit();
			this.materialTypeComboBox = new RepositoryItemComboBox();
			this.bandedGridView = new BandedGridView();
			this.generalBand = new GridBand();
			this.idColumn = new BandedGridColumn();
			this.typeColumn = new BandedGridColumn();
			this.descriptionColumn = new BandedGridColumn();
			this.resistivityBand = new GridBand();
			this.rhoColumn = new BandedGridColumn();
			this.alphaRhoColumn = new BandedGridColumn();
			this.permittivityBand = new GridBand();
			this.epsrColumn = new BandedGridColumn();
			this.permeabilityBand = new GridBand();
			this.murColumn = new BandedGridColumn();
			this.otherBand = new GridBand();
			this.otherFirstColumn = new BandedGridColumn();
			this.otherSecondColumn = new BandedGridColumn();
			this.colorColumn = new BandedGridColumn();
			this.colorPickEdit = new RepositoryItemColorPickEdit();
			this.otherThirdColumn = new BandedGridColumn();
			this.otherFourthColumn = new BandedGridColumn();
			this.colorTextColumn = new BandedGridColumn();
			this.codeColumn = new BandedGridColumn();
			this.colorEdit = new RepositoryItemColorEdit();
			this.secondColorEdit = new RepositoryItemColorEdit();
			((ISupportInitialize)this.djd).BeginInit();
			((ISupportInitialize)this.dji).BeginInit();
			((ISupportInitialize)repositoryItemButtonEdit).BeginInit();
			((ISupportInitialize)this.djj).BeginInit();
			((ISupportInitialize)this.djk).BeginInit();
			this.djk.SuspendLayout();
			((ISupportInitialize)this.djn).BeginInit();
			((ISupportInitialize)this.buttonEdit).BeginInit();
			((ISupportInitialize)this.materialTypeComboBox).BeginInit();
			((ISupportInitialize)this.bandedGridView).BeginInit();
			((ISupportInitialize)this.colorPickEdit).BeginInit();
			((ISupportInitialize)this.colorEdit).BeginInit();
			((ISupportInitialize)this.secondColorEdit).BeginInit();
			base.SuspendLayout();
			this.djd.DataSource = typeof(LibMaterials);
			this.dji.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.First.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.Last.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.Next.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.Prev.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.Remove.Visible = false;
			gridLevelNode.RelationName = GDN.O(69214);
			this.dji.LevelTree.Nodes.AddRange(new GridLevelNode[] {
				gridLevelNode
			});
			this.dji.MainView = this.bandedGridView;
			repositoryItemButtonEdit.AutoHeight = false;
			repositoryItemButtonEdit.Buttons.AddRange(new EditorButton[] {
				new EditorButton()
			});
			repositoryItemButtonEdit.Name = GDN.O(70645);
			this.dji.RepositoryItems.AddRange(new RepositoryItem[] {
				repositoryItemButtonEdit,
				this.buttonEdit,
				this.materialTypeComboBox,
				this.colorEdit,
				this.secondColorEdit,
				this.colorPickEdit
			});
			this.dji.Size = new Size(1377, 361);
			this.dji.ViewCollection.AddRange(new BaseView[] {
				this.bandedGridView
			});
			this.djj.Appearance.EvenRow.BackColor = Color.FromArgb(255, 255, 192);
			this.djj.Appearance.EvenRow.Options.UseBackColor = true;
			this.djj.Appearance.OddRow.BackColor = Color.LemonChiffon;
			this.djj.Appearance.OddRow.Options.UseBackColor = true;
			this.djj.Appearance.Row.ForeColor = SystemColors.ControlText;
			this.djj.Appearance.Row.Options.UseForeColor = true;
			this.djj.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
			this.djj.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
			this.djj.OptionsNavigation.AutoFocusNewRow = true;
			this.djj.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.djj.OptionsSelection.MultiSelect = true;
			this.djj.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
			this.djj.OptionsView.ShowGroupPanel = false;
			this.djk.Size = new Size(1377, 28);
			this.djn.ImageStream = (ImageCollectionStreamer)componentResourceManager.GetObject(GDN.O(69280));
			this.djn.Images.SetKeyName(0, GDN.O(69337));
			this.djn.Images.SetKeyName(1, GDN.O(69368));
			this.djn.Images.SetKeyName(2, GDN.O(69397));
			this.djn.Images.SetKeyName(3, GDN.O(69426));
			this.djn.Images.SetKeyName(4, GDN.O(69455));
			this.djn.Images.SetKeyName(5, GDN.O(69482));
			this.djn.Images.SetKeyName(6, GDN.O(69515));
			this.djn.Images.SetKeyName(7, GDN.O(69544));
			this.djn.Images.SetKeyName(8, GDN.O(69579));
			this.djn.Images.SetKeyName(9, GDN.O(69608));
			this.djn.Images.SetKeyName(10, GDN.O(69643));
			this.djn.Images.SetKeyName(11, GDN.O(69708));
			this.djn.Images.SetKeyName(12, GDN.O(69739));
			this.djn.Images.SetKeyName(13, GDN.O(69784));
			this.djn.Images.SetKeyName(14, GDN.O(69813));
			this.djn.Images.SetKeyName(15, GDN.O(69866));
			this.djn.Images.SetKeyName(16, GDN.O(69915));
			this.djn.Images.SetKeyName(17, GDN.O(69950));
			this.djn.Images.SetKeyName(18, GDN.O(69981));
			this.djn.Images.SetKeyName(19, GDN.O(70014));
			this.djn.Images.SetKeyName(20, GDN.O(41903));
			this.djn.Images.SetKeyName(21, GDN.O(70047));
			this.djp.Buttons.Append.ImageIndex = 4;
			this.djp.Buttons.CancelEdit.ImageIndex = 8;
			this.djp.Buttons.CancelEdit.Visible = false;
			this.djp.Buttons.EndEdit.ImageIndex = 11;
			this.djp.Buttons.First.ImageIndex = 0;
			this.djp.Buttons.ImageList = this.djn;
			this.djp.Buttons.Last.ImageIndex = 3;
			this.djp.Buttons.Next.ImageIndex = 1;
			this.djp.Buttons.NextPage.Visible = false;
			this.djp.Buttons.Prev.ImageIndex = 2;
			this.djp.Buttons.PrevPage.Visible = false;
			this.djp.Buttons.Remove.ImageIndex = 5;
			this.buttonEdit.AutoHeight = false;
			this.buttonEdit.Buttons.AddRange(new EditorButton[] {
				new EditorButton()
			});
			this.buttonEdit.Name = GDN.O(70339);
			this.materialTypeComboBox.AutoHeight = false;
			this.materialTypeComboBox.Buttons.AddRange(new EditorButton[] {
				new EditorButton(ButtonPredefines.Combo)
			});
			this.materialTypeComboBox.Name = GDN.O(83771);
			this.bandedGridView.Appearance.EvenRow.BackColor = Color.FromArgb(255, 255, 192);
			this.bandedGridView.Appearance.EvenRow.ForeColor = SystemColors.ControlText;
			this.bandedGridView.Appearance.EvenRow.Options.UseBackColor = true;
			this.bandedGridView.Appearance.EvenRow.Options.UseForeColor = true;
			this.bandedGridView.Appearance.FocusedRow.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Bold);
			this.bandedGridView.Appearance.FocusedRow.Options.UseFont = true;
			this.bandedGridView.Appearance.OddRow.BackColor = Color.LemonChiffon;
			this.bandedGridView.Appearance.OddRow.Options.UseBackColor = true;
			this.bandedGridView.Appearance.Row.ForeColor = SystemColors.ControlText;
			this.bandedGridView.Appearance.Row.Options.UseForeColor = true;
			this.bandedGridView.Appearance.SelectedRow.Font = new Font(GDN.O(6239), 8.25f, FontStyle.Bold);
			this.bandedGridView.Appearance.SelectedRow.Options.UseFont = true;
			this.bandedGridView.Bands.AddRange(new GridBand[] {
				this.generalBand,
				this.resistivityBand,
				this.permittivityBand,
				this.permeabilityBand,
				this.otherBand
			});
			this.bandedGridView.Columns.AddRange(new BandedGridColumn[] {
				this.idColumn,
				this.typeColumn,
				this.descriptionColumn,
				this.rhoColumn,
				this.alphaRhoColumn,
				this.epsrColumn,
				this.murColumn,
				this.otherFourthColumn,
				this.otherThirdColumn,
				this.otherFirstColumn,
				this.otherSecondColumn,
				this.colorColumn,
				this.colorTextColumn,
				this.codeColumn
			});
			this.bandedGridView.GridControl = this.dji;
			this.bandedGridView.Name = GDN.O(219194);
			this.bandedGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
			this.bandedGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
			this.bandedGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.bandedGridView.OptionsSelection.MultiSelect = true;
			this.bandedGridView.OptionsView.ColumnAutoWidth = false;
			this.bandedGridView.OptionsView.EnableAppearanceEvenRow = true;
			this.bandedGridView.OptionsView.EnableAppearanceOddRow = true;
			this.bandedGridView.OptionsView.ShowGroupPanel = false;
			this.bandedGridView.CustomDrawRowIndicator += this.OnCustomDrawRowIndicator;
			this.bandedGridView.CellValueChanged += this.OnCellValueChanged;
			this.bandedGridView.CellValueChanging += this.OnCellValueChanging;
			this.bandedGridView.ValidateRow += this.OnValidateRow;
			this.bandedGridView.CustomUnboundColumnData += this.OnCustomUnboundColumnData;
			this.generalBand.Caption = GDN.O(8234);
			this.generalBand.Columns.Add(this.idColumn);
			this.generalBand.Columns.Add(this.typeColumn);
			this.generalBand.Columns.Add(this.descriptionColumn);
			this.generalBand.Name = GDN.O(219225);
			this.generalBand.VisibleIndex = 0;
			this.generalBand.Width = 250;
			this.idColumn.AppearanceCell.BackColor = Color.White;
			this.idColumn.AppearanceCell.Options.UseBackColor = true;
			this.idColumn.Caption = GDN.O(10890);
			this.idColumn.FieldName = GDN.O(10890);
			this.idColumn.Name = GDN.O(71288);
			this.idColumn.OptionsColumn.ReadOnly = true;
			this.idColumn.Width = 100;
			this.typeColumn.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.typeColumn.AppearanceCell.Options.UseBackColor = true;
			this.typeColumn.Caption = GDN.O(215438);
			this.typeColumn.ColumnEdit = this.materialTypeComboBox;
			this.typeColumn.FieldName = GDN.O(4939);
			this.typeColumn.Name = GDN.O(71943);
			this.typeColumn.Visible = true;
			this.typeColumn.Width = 150;
			this.descriptionColumn.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.descriptionColumn.AppearanceCell.Options.UseBackColor = true;
			this.descriptionColumn.Caption = GDN.O(175003);
			this.descriptionColumn.FieldName = GDN.O(14406);
			this.descriptionColumn.Name = GDN.O(90645);
			this.descriptionColumn.Visible = true;
			this.descriptionColumn.Width = 100;
			this.resistivityBand.Caption = GDN.O(219309);
			this.resistivityBand.Columns.Add(this.rhoColumn);
			this.resistivityBand.Columns.Add(this.alphaRhoColumn);
			this.resistivityBand.Name = GDN.O(219332);
			this.resistivityBand.VisibleIndex = 1;
			this.resistivityBand.Width = 200;
			this.rhoColumn.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.rhoColumn.AppearanceCell.Options.UseBackColor = true;
			this.rhoColumn.Caption = GDN.O(221201);
			this.rhoColumn.FieldName = GDN.O(81544);
			this.rhoColumn.Name = GDN.O(219362);
			this.rhoColumn.OptionsColumn.FixedWidth = true;
			this.rhoColumn.Visible = true;
			this.rhoColumn.Width = 100;
			this.alphaRhoColumn.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.alphaRhoColumn.AppearanceCell.Options.UseBackColor = true;
			this.alphaRhoColumn.Caption = GDN.O(219646);
			this.alphaRhoColumn.FieldName = GDN.O(81508);
			this.alphaRhoColumn.Name = GDN.O(221220);
			this.alphaRhoColumn.Visible = true;
			this.alphaRhoColumn.Width = 100;
			this.permittivityBand.Caption = GDN.O(219375);
			this.permittivityBand.Columns.Add(this.epsrColumn);
			this.permittivityBand.Name = GDN.O(219400);
			this.permittivityBand.VisibleIndex = 2;
			this.permittivityBand.Width = 100;
			this.epsrColumn.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.epsrColumn.AppearanceCell.Options.UseBackColor = true;
			this.epsrColumn.Caption = GDN.O(116097);
			this.epsrColumn.FieldName = GDN.O(81551);
			this.epsrColumn.Name = GDN.O(221243);
			this.epsrColumn.OptionsColumn.FixedWidth = true;
			this.epsrColumn.Visible = true;
			this.epsrColumn.Width = 100;
			this.permeabilityBand.Caption = GDN.O(219436);
			this.permeabilityBand.Columns.Add(this.murColumn);
			this.permeabilityBand.Name = GDN.O(221256);
			this.permeabilityBand.VisibleIndex = 3;
			this.permeabilityBand.Width = 100;
			this.murColumn.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.murColumn.AppearanceCell.Options.UseBackColor = true;
			this.murColumn.Caption = GDN.O(221277);
			this.murColumn.FieldName = GDN.O(81560);
			this.murColumn.Name = GDN.O(221282);
			this.murColumn.OptionsColumn.FixedWidth = true;
			this.murColumn.Visible = true;
			this.murColumn.Width = 100;
			this.otherBand.Caption = GDN.O(97569);
			this.otherBand.Columns.Add(this.otherFirstColumn);
			this.otherBand.Columns.Add(this.otherSecondColumn);
			this.otherBand.Columns.Add(this.colorColumn);
			this.otherBand.Columns.Add(this.otherThirdColumn);
			this.otherBand.Columns.Add(this.otherFourthColumn);
			this.otherBand.Name = GDN.O(220836);
			this.otherBand.VisibleIndex = 4;
			this.otherBand.Width = 320;
			this.otherFirstColumn.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.otherFirstColumn.AppearanceCell.Options.UseBackColor = true;
			this.otherFirstColumn.Caption = GDN.O(81452);
			this.otherFirstColumn.FieldName = GDN.O(81452);
			this.otherFirstColumn.Name = GDN.O(216096);
			this.otherFirstColumn.OptionsColumn.FixedWidth = true;
			this.otherFirstColumn.Visible = true;
			this.otherFirstColumn.Width = 100;
			this.otherSecondColumn.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.otherSecondColumn.AppearanceCell.Options.UseBackColor = true;
			this.otherSecondColumn.Caption = GDN.O(81463);
			this.otherSecondColumn.FieldName = GDN.O(81463);
			this.otherSecondColumn.Name = GDN.O(216113);
			this.otherSecondColumn.OptionsColumn.FixedWidth = true;
			this.otherSecondColumn.Visible = true;
			this.otherSecondColumn.Width = 100;
			this.colorColumn.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.colorColumn.AppearanceCell.Options.UseBackColor = true;
			this.colorColumn.Caption = GDN.O(81599);
			this.colorColumn.ColumnEdit = this.colorPickEdit;
			this.colorColumn.FieldName = GDN.O(221153);
			this.colorColumn.MinWidth = 25;
			this.colorColumn.Name = GDN.O(221153);
			this.colorColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
			this.colorColumn.Visible = true;
			this.colorColumn.Width = 120;
			this.colorPickEdit.AutoHeight = false;
			this.colorPickEdit.AutomaticColor = Color.Black;
			this.colorPickEdit.Buttons.AddRange(new EditorButton[] {
				new EditorButton(ButtonPredefines.Combo)
			});
			this.colorPickEdit.Name = GDN.O(221297);
			this.colorPickEdit.NullColor = Color.Empty;
			this.otherThirdColumn.Caption = GDN.O(221322);
			this.otherThirdColumn.FieldName = GDN.O(81493);
			this.otherThirdColumn.Name = GDN.O(221353);
			this.otherFourthColumn.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.otherFourthColumn.AppearanceCell.Options.UseBackColor = true;
			this.otherFourthColumn.Caption = GDN.O(221374);
			this.otherFourthColumn.FieldName = GDN.O(81482);
			this.otherFourthColumn.Name = GDN.O(165831);
			this.colorTextColumn.Caption = GDN.O(81599);
			this.colorTextColumn.FieldName = GDN.O(81599);
			this.colorTextColumn.Name = GDN.O(221409);
			this.colorTextColumn.Visible = true;
			this.codeColumn.Caption = GDN.O(218631);
			this.codeColumn.FieldName = GDN.O(81567);
			this.codeColumn.Name = GDN.O(216161);
			this.codeColumn.OptionsColumn.AllowEdit = false;
			this.codeColumn.OptionsColumn.ReadOnly = true;
			this.colorEdit.AutoHeight = false;
			this.colorEdit.Buttons.AddRange(new EditorButton[] {
				new EditorButton(ButtonPredefines.Combo)
			});
			this.colorEdit.Name = GDN.O(133295);
			this.colorEdit.NullColor = Color.Empty;
			this.secondColorEdit.AutoHeight = false;
			this.secondColorEdit.Buttons.AddRange(new EditorButton[] {
				new EditorButton(ButtonPredefines.Combo)
			});
			this.secondColorEdit.Name = GDN.O(221426);
			this.secondColorEdit.NullColor = Color.Empty;
			base.ClientSize = new Size(1377, 389);
			this.IconOptions.Icon = (Icon)componentResourceManager.GetObject(GDN.O(221475));
			base.Name = GDN.O(221540);
			this.Text = GDN.O(221571);
			base.Load += this.OnFormLoad;
			base.Leave += this.OnFormLeave;
			base.Controls.SetChildIndex(this.djk, 0);
			base.Controls.SetChildIndex(this.dji, 0);
			((ISupportInitialize)this.djd).EndInit();
			((ISupportInitialize)repositoryItemButtonEdit).EndInit();
			((ISupportInitialize)this.dji).EndInit();
			((ISupportInitialize)this.djj).EndInit();
			((ISupportInitialize)this.djk).EndInit();
			this.djk.ResumeLayout(false);
			((ISupportInitialize)this.djn).EndInit();
			((ISupportInitialize)this.buttonEdit).EndInit();
			((ISupportInitialize)this.materialTypeComboBox).EndInit();
			((ISupportInitialize)this.bandedGridView).EndInit();
			((ISupportInitialize)this.colorPickEdit).EndInit();
			((ISupportInitialize)this.colorEdit).EndInit();
			((ISupportInitialize)this.secondColorEdit).EndInit();
			base.ResumeLayout(false);
		}
	}
}
