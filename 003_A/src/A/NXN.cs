/*
 * Shows the project's LibConstantsIEEE records in a banded DevExpress grid and edits them in
 * place. The grid is bound to the Entity Framework context's Local collection. On load,
 * RefreshData loads the set and rebinds it, and ApplyCaptions then replaces the designer captions
 * and tooltips with looked-up text. Edits are checked per focused cell by OnValidateRow. AN
 * removes the selected entities from Local. OnAddingNew gives each new row preset values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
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
using XGSLabGlobals.Enums;

namespace A
{
	public class NXN : KNN
	{
		public NXN()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The base receives LibFormsType.LibConstantsIEEE, the same value that CustomAction passes
		/// to YB.
		/// </summary>
		public NXN(IApplication context) : base(context, LibFormsType.LibConstantsIEEE)
		{
			this.InitializeComponent();
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			this.RefreshData(null);
			this.ApplyCaptions();
			// InitializeComponent sets djj's new-item row to Bottom, so this turns it off once the
			// form loads.
			this.djj.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
			this.Text = ((MainApplication)this.diy).O.O(GDN.O(2568));
			this.djh.Text = ((MainApplication)this.diy).O.O(GDN.O(69087));
			this.djh.Image = OZ.Clear_16x16;
		}

		public override void RefreshData(NavigatorButtonClickEventArgs e)
		{
			try
			{
				// With no project or context the method does nothing, and the grid keeps whatever
				// it was last bound to.
				if (this.diy.Project != null && this.diy.Project.ctx != null)
				{
					this.diy.Project.ctx.LibConstantsIEEE.Load();
					// Clearing DataSource first makes the binding source take the new list rather
					// than keep the old one. ToBindingList stays in sync with Local, so grid adds
					// and removes reach the context.
					this.djd.DataSource = null;
					this.djd.DataSource = this.diy.Project.ctx.LibConstantsIEEE.Local.ToBindingList<LibConstantsIEEE>();
					this.djj.RefreshData();
				}
			}
			catch (Exception ex)
			{
				((CD)this).RN(ex);
			}
		}

		public override void CustomAction(NavigatorButtonClickEventArgs e)
		{
			base.CustomAction(e);
			// The button is picked by its Tag string. After "delete" the method returns without a
			// refresh, while "clear" reloads the grid.
			if (e.Button.Tag.ToString() == "delete")
			{
				YB.O(this.diy, LibFormsType.LibConstantsIEEE);
				return;
			}
			if (e.Button.Tag.ToString() == "clear")
			{
				YB.AN(this.diy, LibFormsType.LibConstantsIEEE);
				this.RefreshData(null);
			}
		}

		private void ApplyCaptions()
		{
			BandedGridView bandedGridView = this.dgvLibConstantsIEEE;
			// A trailing " *" marks the columns that ValidateLibConstant rejects when empty or
			// negative.
			bandedGridView.Columns.ColumnByFieldName("Description").Caption = ((MainApplication)this.diy).O.O(GDN.O(13359)) + " *";
			bandedGridView.Columns.ColumnByFieldName("AlphaTr").Caption = ((MainApplication)this.diy).O.O(GDN.O(215064));
			bandedGridView.Columns.ColumnByFieldName("RhoTr").Caption = ((MainApplication)this.diy).O.O(GDN.O(215041));
			bandedGridView.Columns.ColumnByFieldName("SigmaPercent").Caption = ((MainApplication)this.diy).O.O(GDN.O(221615));
			bandedGridView.Columns.ColumnByFieldName("TCAP").ToolTip = ((MainApplication)this.diy).O.O(GDN.O(221711));
			// The AlphaTr and RhoTr captions set a few steps above are overwritten here, so these
			// later keys are the ones shown.
			GridColumn alphaColumn = bandedGridView.Columns.ColumnByFieldName("AlphaTr");
			alphaColumn.Caption = ((MainApplication)this.diy).O.O(GDN.O(221811)) + " *";
			alphaColumn.ToolTip = ((MainApplication)this.diy).O.O(GDN.O(221876));
			GridColumn rhoColumn = bandedGridView.Columns.ColumnByFieldName("RhoTr");
			rhoColumn.Caption = ((MainApplication)this.diy).O.O(GDN.O(221950)) + " *";
			rhoColumn.ToolTip = ((MainApplication)this.diy).O.O(GDN.O(222013));
			bandedGridView.Columns.ColumnByFieldName("Tambient").ToolTip = ((MainApplication)this.diy).O.O(GDN.O(222074));
			bandedGridView.Columns.ColumnByFieldName("Tmax").ToolTip = ((MainApplication)this.diy).O.O(GDN.O(222133));
			bandedGridView.Columns.ColumnByFieldName("K0").ToolTip = ((MainApplication)this.diy).O.O(GDN.O(222197));
			// Bands are found by the Name values given in InitializeComponent, so those names and
			// these strings must match.
			this.dgvLibConstantsIEEE.Bands.SingleOrDefault(band => band.Name == "bgdDefaultLibConstantsIEEE").Caption = ((MainApplication)this.diy).O.O(GDN.O(80906));
			this.dgvLibConstantsIEEE.Bands.SingleOrDefault(band => band.Name == "bgrConductors").Caption = ((MainApplication)this.diy).O.O(GDN.O(220207));
			this.dgvLibConstantsIEEE.Bands.SingleOrDefault(band => band.Name == "bgrDerivedCoefficientsLibConstantsIEEE").Caption = ((MainApplication)this.diy).O.O(GDN.O(96829));
			bandedGridView.Invalidate();
		}

		/// <summary>
		/// Deletes every selected row after a confirmation step.
		/// </summary>
		public override void AN()
		{
			GridView gridView = this.dgvLibConstantsIEEE;
			int[] selectedRows = gridView.GetSelectedRows();
			// With no selection it returns before prompting.
			if (selectedRows.Length == 0)
			{
				return;
			}
			if (!VL.O(((MainApplication)this.diy).O.O(GDN.O(71236)), ""))
			{
				return;
			}
			YB.krv(this.diy);
			this.diy.MainWindow.JJ();
			// Entities are copied out first because removing them from Local shrinks the bound
			// list and shifts the row handles.
			List<LibConstantsIEEE> list = new List<LibConstantsIEEE>();
			foreach (int rowHandle in selectedRows)
			{
				LibConstantsIEEE libConstantsIEEE = (LibConstantsIEEE)gridView.GetRow(rowHandle);
				list.Add(libConstantsIEEE);
			}
			// Change detection is switched off while the entities are removed so EF does not
			// rescan per Remove, then switched back on.
			this.diy.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
			foreach (LibConstantsIEEE item in list)
			{
				this.diy.Project.ctx.LibConstantsIEEE.Local.Remove(item);
			}
			this.diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
			this.CN();
			gridView.RefreshData();
			this.diy.MainWindow.LJ();
		}

		private void OnCustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
		{
			BVN.O(sender, e);
		}

		private void OnValidateRow(object sender, ValidateRowEventArgs e)
		{
			// A handle whose row is not a LibConstantsIEEE yields null, and ValidateLibConstant
			// accepts it.
			LibConstantsIEEE row = (sender as GridView).GetRow(e.RowHandle) as LibConstantsIEEE;
			e.Valid = this.ValidateLibConstant(sender, row);
		}

		private void OnInvalidRowException(object sender, InvalidRowExceptionEventArgs e)
		{
			// DisplayError shows ErrorText to the user and keeps the row in edit until it is fixed
			// or cancelled.
			e.ExceptionMode = ExceptionMode.DisplayError;
			e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(106600));
		}

		/// <summary>
		/// Only the field of the focused column is tested, so a bad value in another column of the
		/// same row is not caught here.
		/// </summary>
		private bool ValidateLibConstant(object sender, LibConstantsIEEE row)
		{
			GridView gridView = sender as GridView;
			if (row == null)
			{
				return true;
			}
			// Errors from an earlier check are cleared so that a corrected cell loses its mark.
			gridView.ClearColumnErrors();
			if (gridView.FocusedColumn.FieldName == "Description")
			{
				if (row.Description == "" || row.Description == null)
				{
					GridColumn errorColumn = VR.O(gridView, gridView.FocusedColumn.FieldName);
					gridView.SetColumnError(errorColumn, ((MainApplication)this.diy).O.O(GDN.O(106600)));
					return false;
				}
			}
			else if (gridView.FocusedColumn.FieldName == "AlphaTr")
			{
				if (row.AlphaTr < 0f)
				{
					GridColumn errorColumn = VR.O(gridView, gridView.FocusedColumn.FieldName);
					gridView.SetColumnError(errorColumn, ((MainApplication)this.diy).O.O(GDN.O(106600)));
					return false;
				}
			}
			else if (gridView.FocusedColumn.FieldName == "RhoTr")
			{
				if (row.RhoTr < 0f)
				{
					GridColumn errorColumn = VR.O(gridView, gridView.FocusedColumn.FieldName);
					gridView.SetColumnError(errorColumn, ((MainApplication)this.diy).O.O(GDN.O(106600)));
					return false;
				}
			}
			else if (gridView.FocusedColumn.FieldName == "SigmaPercent")
			{
				if (row.SigmaPercent < 0f)
				{
					GridColumn errorColumn = VR.O(gridView, gridView.FocusedColumn.FieldName);
					gridView.SetColumnError(errorColumn, ((MainApplication)this.diy).O.O(GDN.O(106600)));
					return false;
				}
			}
			else if (gridView.FocusedColumn.FieldName == "TCAP")
			{
				if (row.TCAP < 0f)
				{
					GridColumn errorColumn = VR.O(gridView, gridView.FocusedColumn.FieldName);
					gridView.SetColumnError(errorColumn, ((MainApplication)this.diy).O.O(GDN.O(106600)));
					return false;
				}
			}
			else if (gridView.FocusedColumn.FieldName == "K0")
			{
				// A null K0 becomes -1 and is rejected, while 0 passes. For example, null gives -1
				// < 0 and returns false.
				if (row.K0.GetValueOrDefault(-1f) < 0f)
				{
					GridColumn errorColumn = VR.O(gridView, gridView.FocusedColumn.FieldName);
					gridView.SetColumnError(errorColumn, ((MainApplication)this.diy).O.O(GDN.O(106600)));
					return false;
				}
			}
			return true;
		}

		private void OnAddingNew(object sender, AddingNewEventArgs e)
		{
			// Every preset value is non-negative and the description is non-empty, so a fresh row
			// passes ValidateLibConstant as is. For example, K0 = 234 is not < 0.
			e.NewObject = new LibConstantsIEEE
			{
				Description = "* New Metal",
				SigmaPercent = 100f,
				TCAP = 3.42f,
				AlphaTr = 0.00393f,
				RhoTr = 1.72f,
				Tambient = 40f,
				Tmax = 1083f,
				K0 = 234f
			};
		}

		/// <summary>
		/// Disposes components only when disposing and only when it is set, then disposes the base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// dgvLibConstantsIEEE becomes dji's main view with adding rows disallowed. Its eleven bcol
		/// columns are split into three bands: ID and Description, the seven conductor fields, and
		/// two derived columns bound to SigmaPercent and TCAP.
		/// </summary>
		private void InitializeComponent()
		{
			GridLevelNode gridLevelNode = new GridLevelNode();
			RepositoryItemButtonEdit repositoryItemButtonEdit = new RepositoryItemButtonEdit();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(NXN));
			this.repositoryItemButtonEdit2 = new RepositoryItemButtonEdit();
			this.repositoryItemButtonEdit3 = new RepositoryItemButtonEdit();
			this.repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
			this.colID = new GridColumn();
			this.colDescription = new GridColumn();
			this.colSigmaPercent = new GridColumn();
			this.colTCAP = new GridColumn();
			this.colAlphaTr = new GridColumn();
			this.colRhoTr = new GridColumn();
			this.colTambient = new GridColumn();
			this.colTmax = new GridColumn();
			this.colK0 = new GridColumn();
			this.colSigmaPercent1 = new GridColumn();
			this.colTCAP1 = new GridColumn();
			this.colID1 = new GridColumn();
			this.colDescription1 = new GridColumn();
			this.colSigmaPercent2 = new GridColumn();
			this.colTCAP2 = new GridColumn();
			this.colAlphaTr1 = new GridColumn();
			this.colRhoTr1 = new GridColumn();
			this.colTambient1 = new GridColumn();
			this.colTmax1 = new GridColumn();
			this.colK01 = new GridColumn();
			this.colSigmaPercent3 = new GridColumn();
			this.colTCAP3 = new GridColumn();
			this.colID2 = new GridColumn();
			this.colDescription2 = new GridColumn();
			this.colSigmaPercent4 = new GridColumn();
			this.colTCAP4 = new GridColumn();
			this.colAlphaTr2 = new GridColumn();
			this.colRhoTr2 = new GridColumn();
			this.colTambient2 = new GridColumn();
			this.colTmax2 = new GridColumn();
			this.colK02 = new GridColumn();
			this.colSigmaPercent5 = new GridColumn();
			this.colTCAP5 = new GridColumn();
			this.dgvLibConstantsIEEE = new BandedGridView();
			this.bandDefault = new GridBand();
			this.bcolID = new BandedGridColumn();
			this.bcolDescription = new BandedGridColumn();
			this.bandConductors = new GridBand();
			this.bcolSigmaPercent = new BandedGridColumn();
			this.bcolTCAP = new BandedGridColumn();
			this.bcolAlphaTr = new BandedGridColumn();
			this.bcolRhoTr = new BandedGridColumn();
			this.bcolTambient = new BandedGridColumn();
			this.bcolTmax = new BandedGridColumn();
			this.bcolK0 = new BandedGridColumn();
			this.bandDerivedCoefficients = new GridBand();
			this.bcolDerived1 = new BandedGridColumn();
			this.bcolDerived2 = new BandedGridColumn();
			((ISupportInitialize)this.djd).BeginInit();
			((ISupportInitialize)this.dji).BeginInit();
			repositoryItemButtonEdit.BeginInit();
			((ISupportInitialize)this.djj).BeginInit();
			((ISupportInitialize)this.djk).BeginInit();
			this.djk.SuspendLayout();
			((ISupportInitialize)this.djn).BeginInit();
			this.repositoryItemButtonEdit2.BeginInit();
			this.repositoryItemButtonEdit3.BeginInit();
			this.repositoryItemButtonEdit1.BeginInit();
			this.dgvLibConstantsIEEE.BeginInit();
			base.SuspendLayout();
			this.djd.DataSource = typeof(LibConstantsIEEE);
			this.djd.AddingNew += this.OnAddingNew;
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
			gridLevelNode.RelationName = "Level1";
			this.dji.LevelTree.Nodes.AddRange(new GridLevelNode[]
			{
				gridLevelNode
			});
			this.dji.MainView = this.dgvLibConstantsIEEE;
			repositoryItemButtonEdit.AutoHeight = false;
			repositoryItemButtonEdit.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton()
			});
			repositoryItemButtonEdit.Name = "repositoryItemButtonEdit1";
			this.dji.RepositoryItems.AddRange(new RepositoryItem[]
			{
				repositoryItemButtonEdit,
				this.repositoryItemButtonEdit2,
				this.repositoryItemButtonEdit3,
				this.repositoryItemButtonEdit1
			});
			this.dji.Size = new Size(1176, 362);
			this.dji.ViewCollection.AddRange(new BaseView[]
			{
				this.dgvLibConstantsIEEE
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
			this.djk.Size = new Size(1176, 28);
			this.djn.ImageStream = (ImageCollectionStreamer)componentResourceManager.GetObject("dgv.ImageStream");
			this.djn.Images.SetKeyName(0, "");
			this.djn.Images.SetKeyName(1, "");
			this.djn.Images.SetKeyName(2, "");
			this.djn.Images.SetKeyName(3, "");
			this.djn.Images.SetKeyName(4, "");
			this.djn.Images.SetKeyName(5, "");
			this.djn.Images.SetKeyName(6, "");
			this.djn.Images.SetKeyName(7, "");
			this.djn.Images.SetKeyName(8, "");
			this.djn.Images.SetKeyName(9, "");
			this.djn.Images.SetKeyName(10, "");
			this.djn.Images.SetKeyName(11, "");
			this.djn.Images.SetKeyName(12, "");
			this.djn.Images.SetKeyName(13, "");
			this.djn.Images.SetKeyName(14, "");
			this.djn.Images.SetKeyName(15, "");
			this.djn.Images.SetKeyName(16, "");
			this.djn.Images.SetKeyName(17, "");
			this.djn.Images.SetKeyName(18, "");
			this.djn.Images.SetKeyName(19, "");
			this.djn.Images.SetKeyName(20, "Add_16x16.png");
			this.djn.Images.SetKeyName(21, "Clear_16x16.png");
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
			this.repositoryItemButtonEdit2.AutoHeight = false;
			this.repositoryItemButtonEdit2.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton()
			});
			this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
			this.repositoryItemButtonEdit3.AutoHeight = false;
			this.repositoryItemButtonEdit3.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton()
			});
			this.repositoryItemButtonEdit3.Name = "RepositoryItemButtonEdit";
			this.repositoryItemButtonEdit1.AutoHeight = false;
			this.repositoryItemButtonEdit1.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton()
			});
			this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
			this.colID.FieldName = "ID";
			this.colID.Name = "IDLibConstantIEEE";
			this.colDescription.Caption = "Description";
			this.colDescription.FieldName = "Description";
			this.colDescription.Name = "DescriptionLibConstantsIEEE";
			this.colDescription.Visible = true;
			this.colDescription.VisibleIndex = 0;
			this.colDescription.Width = 97;
			this.colSigmaPercent.Caption = "φ<sub>n</sub>";
			this.colSigmaPercent.FieldName = "SigmaPercent";
			this.colSigmaPercent.Name = "SigmaPercentLibConstantsIEEE";
			this.colSigmaPercent.Visible = true;
			this.colSigmaPercent.VisibleIndex = 1;
			this.colSigmaPercent.Width = 149;
			this.colTCAP.Caption = "T<sub>Cap</sub>";
			this.colTCAP.FieldName = "TCAP";
			this.colTCAP.Name = "TCAPLibConstantsIEEE";
			this.colTCAP.Visible = true;
			this.colTCAP.VisibleIndex = 2;
			this.colTCAP.Width = 121;
			this.colAlphaTr.Caption = "α<sub>Tr</sub>";
			this.colAlphaTr.FieldName = "AlphaTr";
			this.colAlphaTr.Name = "AlphaTrLibConstantsIEEE";
			this.colAlphaTr.Visible = true;
			this.colAlphaTr.VisibleIndex = 3;
			this.colAlphaTr.Width = 121;
			this.colRhoTr.Caption = "ρ<sub>Tr</sub>";
			this.colRhoTr.FieldName = "RhoTr";
			this.colRhoTr.Name = "RhoTrLibConstantsIEEE";
			this.colRhoTr.Visible = true;
			this.colRhoTr.VisibleIndex = 4;
			this.colRhoTr.Width = 121;
			this.colTambient.Caption = "T<sub>ambient</sub>";
			this.colTambient.FieldName = "Tambient";
			this.colTambient.Name = "TambientLibConstantsIEEE";
			this.colTambient.Visible = true;
			this.colTambient.VisibleIndex = 5;
			this.colTambient.Width = 164;
			this.colTmax.Caption = "T<sub>max</sub>";
			this.colTmax.FieldName = "Tmax";
			this.colTmax.Name = "TmaxLibConstantsIEEE";
			this.colTmax.Visible = true;
			this.colTmax.VisibleIndex = 6;
			this.colTmax.Width = 161;
			this.colK0.Caption = "K<sub>0</sub>";
			this.colK0.FieldName = "K0";
			this.colK0.Name = "K0LibConstantsIEEE";
			this.colK0.Visible = true;
			this.colK0.VisibleIndex = 7;
			this.colK0.Width = 94;
			this.colSigmaPercent1.FieldName = "SigmaPercent";
			this.colSigmaPercent1.Name = "SigmaPercentLibConstantsIEEE1";
			this.colSigmaPercent1.Visible = true;
			this.colSigmaPercent1.VisibleIndex = 8;
			this.colSigmaPercent1.Width = 94;
			this.colTCAP1.FieldName = "TCAP";
			this.colTCAP1.Name = "TCAPLibConstantsIEEE1";
			this.colTCAP1.Visible = true;
			this.colTCAP1.VisibleIndex = 9;
			this.colTCAP1.Width = 115;
			this.colID1.FieldName = "ID";
			this.colID1.Name = "IDLibConstantIEEE1";
			this.colID1.Visible = true;
			this.colID1.VisibleIndex = 0;
			this.colDescription1.FieldName = "Description";
			this.colDescription1.Name = "DescriptionLibConstantsIEEE1";
			this.colDescription1.Visible = true;
			this.colDescription1.VisibleIndex = 1;
			this.colSigmaPercent2.FieldName = "SigmaPercent";
			this.colSigmaPercent2.Name = "SigmaPercentLibConstantsIEEE2";
			this.colSigmaPercent2.Visible = true;
			this.colSigmaPercent2.VisibleIndex = 2;
			this.colTCAP2.FieldName = "TCAP";
			this.colTCAP2.Name = "TCAPLibConstantsIEEE2";
			this.colTCAP2.Visible = true;
			this.colTCAP2.VisibleIndex = 3;
			this.colAlphaTr1.FieldName = "AlphaTr";
			this.colAlphaTr1.Name = "AlphaTrLibConstantsIEEE1";
			this.colAlphaTr1.Visible = true;
			this.colAlphaTr1.VisibleIndex = 4;
			this.colRhoTr1.FieldName = "RhoTr";
			this.colRhoTr1.Name = "RhoTrLibConstantsIEEE1";
			this.colRhoTr1.Visible = true;
			this.colRhoTr1.VisibleIndex = 5;
			this.colTambient1.FieldName = "Tambient";
			this.colTambient1.Name = "TambientLibConstantsIEEE1";
			this.colTambient1.Visible = true;
			this.colTambient1.VisibleIndex = 6;
			this.colTmax1.FieldName = "Tmax";
			this.colTmax1.Name = "TmaxLibConstantsIEEE1";
			this.colTmax1.Visible = true;
			this.colTmax1.VisibleIndex = 7;
			this.colK01.FieldName = "K0";
			this.colK01.Name = "K0LibConstantsIEEE1";
			this.colK01.Visible = true;
			this.colK01.VisibleIndex = 8;
			this.colSigmaPercent3.FieldName = "SigmaPercent";
			this.colSigmaPercent3.Name = "SigmaPercentLibConstantsIEEE3";
			this.colSigmaPercent3.Visible = true;
			this.colSigmaPercent3.VisibleIndex = 9;
			this.colTCAP3.FieldName = "TCAP";
			this.colTCAP3.Name = "TCAPLibConstantsIEEE3";
			this.colTCAP3.Visible = true;
			this.colTCAP3.VisibleIndex = 10;
			this.colID2.FieldName = "ID";
			this.colID2.Name = "IDLibConstantIEEE2";
			this.colID2.Visible = true;
			this.colID2.VisibleIndex = 0;
			this.colDescription2.FieldName = "Description";
			this.colDescription2.Name = "DescriptionLibConstantsIEEE2";
			this.colDescription2.Visible = true;
			this.colDescription2.VisibleIndex = 1;
			this.colSigmaPercent4.FieldName = "SigmaPercent";
			this.colSigmaPercent4.Name = "SigmaPercentLibConstantsIEEE4";
			this.colSigmaPercent4.Visible = true;
			this.colSigmaPercent4.VisibleIndex = 2;
			this.colTCAP4.FieldName = "TCAP";
			this.colTCAP4.Name = "TCAPLibConstantsIEEE4";
			this.colTCAP4.Visible = true;
			this.colTCAP4.VisibleIndex = 3;
			this.colAlphaTr2.FieldName = "AlphaTr";
			this.colAlphaTr2.Name = "AlphaTrLibConstantsIEEE2";
			this.colAlphaTr2.Visible = true;
			this.colAlphaTr2.VisibleIndex = 4;
			this.colRhoTr2.FieldName = "RhoTr";
			this.colRhoTr2.Name = "RhoTrLibConstantsIEEE2";
			this.colRhoTr2.Visible = true;
			this.colRhoTr2.VisibleIndex = 5;
			this.colTambient2.FieldName = "Tambient";
			this.colTambient2.Name = "TambientLibConstantsIEEE2";
			this.colTambient2.Visible = true;
			this.colTambient2.VisibleIndex = 6;
			this.colTmax2.FieldName = "Tmax";
			this.colTmax2.Name = "TmaxLibConstantsIEEE2";
			this.colTmax2.Visible = true;
			this.colTmax2.VisibleIndex = 7;
			this.colK02.FieldName = "K0";
			this.colK02.Name = "K0LibConstantsIEEE2";
			this.colK02.Visible = true;
			this.colK02.VisibleIndex = 8;
			this.colSigmaPercent5.FieldName = "SigmaPercent";
			this.colSigmaPercent5.Name = "SigmaPercentLibConstantsIEEE5";
			this.colSigmaPercent5.Visible = true;
			this.colSigmaPercent5.VisibleIndex = 9;
			this.colTCAP5.FieldName = "TCAP";
			this.colTCAP5.Name = "TCAPLibConstantsIEEE5";
			this.colTCAP5.Visible = true;
			this.colTCAP5.VisibleIndex = 10;
			this.dgvLibConstantsIEEE.Appearance.EvenRow.BackColor = Color.FromArgb(255, 255, 192);
			this.dgvLibConstantsIEEE.Appearance.EvenRow.ForeColor = SystemColors.ControlText;
			this.dgvLibConstantsIEEE.Appearance.EvenRow.Options.UseBackColor = true;
			this.dgvLibConstantsIEEE.Appearance.EvenRow.Options.UseForeColor = true;
			this.dgvLibConstantsIEEE.Appearance.FocusedRow.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
			this.dgvLibConstantsIEEE.Appearance.FocusedRow.Options.UseFont = true;
			this.dgvLibConstantsIEEE.Appearance.OddRow.BackColor = Color.LemonChiffon;
			this.dgvLibConstantsIEEE.Appearance.OddRow.Options.UseBackColor = true;
			this.dgvLibConstantsIEEE.Appearance.Row.ForeColor = SystemColors.ControlText;
			this.dgvLibConstantsIEEE.Appearance.Row.Options.UseForeColor = true;
			this.dgvLibConstantsIEEE.Appearance.SelectedRow.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
			this.dgvLibConstantsIEEE.Appearance.SelectedRow.Options.UseFont = true;
			this.dgvLibConstantsIEEE.Bands.AddRange(new GridBand[]
			{
				this.bandDefault,
				this.bandConductors,
				this.bandDerivedCoefficients
			});
			this.dgvLibConstantsIEEE.Columns.AddRange(new BandedGridColumn[]
			{
				this.bcolID,
				this.bcolDescription,
				this.bcolSigmaPercent,
				this.bcolTCAP,
				this.bcolAlphaTr,
				this.bcolRhoTr,
				this.bcolTambient,
				this.bcolTmax,
				this.bcolK0,
				this.bcolDerived1,
				this.bcolDerived2
			});
			this.dgvLibConstantsIEEE.GridControl = this.dji;
			this.dgvLibConstantsIEEE.Name = "dgvLibConstantsIEEE";
			this.dgvLibConstantsIEEE.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
			this.dgvLibConstantsIEEE.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
			this.dgvLibConstantsIEEE.OptionsNavigation.AutoFocusNewRow = true;
			this.dgvLibConstantsIEEE.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.dgvLibConstantsIEEE.OptionsSelection.MultiSelect = true;
			this.dgvLibConstantsIEEE.OptionsView.ColumnAutoWidth = false;
			this.dgvLibConstantsIEEE.OptionsView.EnableAppearanceEvenRow = true;
			this.dgvLibConstantsIEEE.OptionsView.EnableAppearanceOddRow = true;
			this.dgvLibConstantsIEEE.OptionsView.ShowGroupPanel = false;
			this.dgvLibConstantsIEEE.CustomDrawRowIndicator += this.OnCustomDrawRowIndicator;
			this.dgvLibConstantsIEEE.InvalidRowException += this.OnInvalidRowException;
			this.dgvLibConstantsIEEE.ValidateRow += this.OnValidateRow;
			this.bandDefault.Caption = "Default properties";
			this.bandDefault.Columns.Add(this.bcolID);
			this.bandDefault.Columns.Add(this.bcolDescription);
			this.bandDefault.Name = "bgdDefaultLibConstantsIEEE";
			this.bandDefault.VisibleIndex = 0;
			this.bandDefault.Width = 150;
			this.bcolID.AppearanceCell.BackColor = Color.White;
			this.bcolID.AppearanceCell.Options.UseBackColor = true;
			this.bcolID.Caption = "ID";
			this.bcolID.FieldName = "ID";
			this.bcolID.Name = "ID";
			this.bcolID.OptionsColumn.ReadOnly = true;
			this.bcolID.Width = 100;
			this.bcolDescription.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.bcolDescription.AppearanceCell.Options.UseBackColor = true;
			this.bcolDescription.Caption = "Description *";
			this.bcolDescription.FieldName = "Description";
			this.bcolDescription.Name = "DescriptionLibConstantsIEEE3";
			this.bcolDescription.Visible = true;
			this.bcolDescription.Width = 150;
			this.bandConductors.Caption = "Conductor variables";
			this.bandConductors.Columns.Add(this.bcolSigmaPercent);
			this.bandConductors.Columns.Add(this.bcolTCAP);
			this.bandConductors.Columns.Add(this.bcolAlphaTr);
			this.bandConductors.Columns.Add(this.bcolRhoTr);
			this.bandConductors.Columns.Add(this.bcolTambient);
			this.bandConductors.Columns.Add(this.bcolTmax);
			this.bandConductors.Columns.Add(this.bcolK0);
			this.bandConductors.Name = "bgrConductors";
			this.bandConductors.VisibleIndex = 1;
			this.bandConductors.Width = 755;
			this.bcolSigmaPercent.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.bcolSigmaPercent.AppearanceCell.Options.UseBackColor = true;
			this.bcolSigmaPercent.Caption = "σ<sub>n</sub> [%]";
			this.bcolSigmaPercent.FieldName = "SigmaPercent";
			this.bcolSigmaPercent.Name = "SigmaPercentLibConstantsIEEE6";
			this.bcolSigmaPercent.OptionsColumn.FixedWidth = true;
			this.bcolSigmaPercent.Visible = true;
			this.bcolSigmaPercent.Width = 125;
			this.bcolTCAP.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.bcolTCAP.AppearanceCell.Options.UseBackColor = true;
			this.bcolTCAP.Caption = "TCAP [J/kg° C]";
			this.bcolTCAP.FieldName = "TCAP";
			this.bcolTCAP.Name = "TCAPLibConstantsIEEE6";
			this.bcolTCAP.OptionsColumn.FixedWidth = true;
			this.bcolTCAP.Visible = true;
			this.bcolTCAP.Width = 110;
			this.bcolAlphaTr.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.bcolAlphaTr.AppearanceCell.Options.UseBackColor = true;
			this.bcolAlphaTr.Caption = "α<sub>Tr</sub> [1/°C]";
			this.bcolAlphaTr.FieldName = "AlphaTr";
			this.bcolAlphaTr.Name = "AlphaTrLibConstantsIEEE3";
			this.bcolAlphaTr.OptionsColumn.FixedWidth = true;
			this.bcolAlphaTr.Visible = true;
			this.bcolAlphaTr.Width = 110;
			this.bcolRhoTr.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.bcolRhoTr.AppearanceCell.Options.UseBackColor = true;
			this.bcolRhoTr.Caption = "ρ<sub>Tr</sub> [nΩ*m]";
			this.bcolRhoTr.FieldName = "RhoTr";
			this.bcolRhoTr.Name = "RhoTrLibConstantsIEEE3";
			this.bcolRhoTr.OptionsColumn.FixedWidth = true;
			this.bcolRhoTr.Visible = true;
			this.bcolRhoTr.Width = 110;
			this.bcolTambient.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.bcolTambient.AppearanceCell.Options.UseBackColor = true;
			this.bcolTambient.Caption = "T<sub>ambient</sub> [°C]";
			this.bcolTambient.FieldName = "Tambient";
			this.bcolTambient.Name = "TambientLibConstantsIEEE3";
			this.bcolTambient.OptionsColumn.FixedWidth = true;
			this.bcolTambient.Visible = true;
			this.bcolTambient.Width = 100;
			this.bcolTmax.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.bcolTmax.AppearanceCell.Options.UseBackColor = true;
			this.bcolTmax.Caption = "T<sub>max</sub> [°C]";
			this.bcolTmax.FieldName = "Tmax";
			this.bcolTmax.Name = "TmaxLibConstantsIEEE3";
			this.bcolTmax.OptionsColumn.FixedWidth = true;
			this.bcolTmax.Visible = true;
			this.bcolTmax.Width = 100;
			this.bcolK0.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.bcolK0.AppearanceCell.Options.UseBackColor = true;
			this.bcolK0.Caption = "K<sub>0</sub> [°C]";
			this.bcolK0.FieldName = "K0";
			this.bcolK0.Name = "K0LibConstantsIEEE3";
			this.bcolK0.OptionsColumn.FixedWidth = true;
			this.bcolK0.Visible = true;
			this.bcolK0.Width = 100;
			this.bandDerivedCoefficients.Caption = "Derived coefficients";
			this.bandDerivedCoefficients.Columns.Add(this.bcolDerived1);
			this.bandDerivedCoefficients.Columns.Add(this.bcolDerived2);
			this.bandDerivedCoefficients.Name = "bgrDerivedCoefficientsLibConstantsIEEE";
			this.bandDerivedCoefficients.VisibleIndex = 2;
			this.bandDerivedCoefficients.Width = 200;
			this.bcolDerived1.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.bcolDerived1.AppearanceCell.Options.UseBackColor = true;
			this.bcolDerived1.FieldName = "SigmaPercent";
			this.bcolDerived1.Name = "SigmaPercentLibConstantsIEEE7";
			this.bcolDerived1.OptionsColumn.FixedWidth = true;
			this.bcolDerived1.Visible = true;
			this.bcolDerived1.Width = 100;
			this.bcolDerived2.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			this.bcolDerived2.AppearanceCell.Options.UseBackColor = true;
			this.bcolDerived2.FieldName = "TCAP";
			this.bcolDerived2.Name = "TCAPLibConstantsIEEE7";
			this.bcolDerived2.OptionsColumn.FixedWidth = true;
			this.bcolDerived2.Visible = true;
			this.bcolDerived2.Width = 100;
			base.ClientSize = new Size(1176, 390);
			base.IconOptions.Icon = (Icon)componentResourceManager.GetObject("$this.IconOptions.Icon");
			this.Name = "libConstantsIEEE";
			this.Text = "Copper and Aluminium Conductors";
			this.Load += this.OnFormLoad;
			base.Controls.SetChildIndex(this.djk, 0);
			base.Controls.SetChildIndex(this.dji, 0);
			((ISupportInitialize)this.djd).EndInit();
			repositoryItemButtonEdit.EndInit();
			((ISupportInitialize)this.dji).EndInit();
			((ISupportInitialize)this.djj).EndInit();
			((ISupportInitialize)this.djk).EndInit();
			this.djk.ResumeLayout(false);
			((ISupportInitialize)this.djn).EndInit();
			this.repositoryItemButtonEdit2.EndInit();
			this.repositoryItemButtonEdit3.EndInit();
			this.repositoryItemButtonEdit1.EndInit();
			this.dgvLibConstantsIEEE.EndInit();
			base.ResumeLayout(false);
		}

		private IContainer components;

		private GridColumn colID;

		private GridColumn colDescription;

		private GridColumn colSigmaPercent;

		private GridColumn colTCAP;

		private GridColumn colAlphaTr;

		private GridColumn colRhoTr;

		private GridColumn colTambient;

		private GridColumn colTmax;

		private GridColumn colK0;

		private GridColumn colSigmaPercent1;

		private GridColumn colTCAP1;

		private GridColumn colID1;

		private GridColumn colDescription1;

		private GridColumn colSigmaPercent2;

		private GridColumn colTCAP2;

		private GridColumn colAlphaTr1;

		private GridColumn colRhoTr1;

		private GridColumn colTambient1;

		private GridColumn colTmax1;

		private GridColumn colK01;

		private GridColumn colSigmaPercent3;

		private GridColumn colTCAP3;

		private GridColumn colID2;

		private GridColumn colDescription2;

		private GridColumn colSigmaPercent4;

		private GridColumn colTCAP4;

		private GridColumn colAlphaTr2;

		private GridColumn colRhoTr2;

		private GridColumn colTambient2;

		private GridColumn colTmax2;

		private GridColumn colK02;

		private GridColumn colSigmaPercent5;

		private GridColumn colTCAP5;

		/// <summary>
		/// This banded view is the one that ApplyCaptions relabels and AN reads its selection from.
		/// </summary>
		private BandedGridView dgvLibConstantsIEEE;

		private BandedGridColumn bcolDescription;

		private BandedGridColumn bcolSigmaPercent;

		private BandedGridColumn bcolTCAP;

		private BandedGridColumn bcolAlphaTr;

		private BandedGridColumn bcolRhoTr;

		private BandedGridColumn bcolTambient;

		private BandedGridColumn bcolTmax;

		private BandedGridColumn bcolK0;

		/// <summary>
		/// Bound to SigmaPercent, like bcolSigmaPercent, so both show the same value.
		/// </summary>
		private BandedGridColumn bcolDerived1;

		private BandedGridColumn bcolDerived2;

		/// <summary>
		/// ApplyCaptions finds this band by Name, so renaming it in InitializeComponent breaks that
		/// lookup.
		/// </summary>
		private GridBand bandDefault;

		private GridBand bandConductors;

		private GridBand bandDerivedCoefficients;

		/// <summary>
		/// Read-only, so IDs cannot be edited in the grid.
		/// </summary>
		private BandedGridColumn bcolID;

		private RepositoryItemButtonEdit repositoryItemButtonEdit1;

		private RepositoryItemButtonEdit repositoryItemButtonEdit3;

		private RepositoryItemButtonEdit repositoryItemButtonEdit2;
	}
}
