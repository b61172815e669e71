/*
 * Shows ZItems impedance records in a grid that is mostly read-only, and tracks whether any cell
 * has been edited. Rows come either from a list handed in or from the application's results,
 * keeping only items whose Vth is exactly 0.0. On Load, captions, tooltips and unit handling are
 * set from localized text and project settings, and the parameter-form setting decides which of
 * two column groups gets which base call. A cell edit clears isSaved. Saving sets it again, and
 * leaving the form with unsaved edits goes through QN, which either saves or restores each
 * result's Alias and reloads.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using PRIROBEXLibrary.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using XGSLab.Classes;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
	public class LD : DataEntryForm
	{
		/// <summary>
		/// Assigned only in the constructor that takes an application object; SetupColumns reads it
		/// to choose metric or English units.
		/// </summary>
		private PRIROBEXLibrary.Enums.ProjectUnits projectUnits;

		/// <summary>
		/// Refilled in place by LoadImpedanceTypes and bound to the ZType lookup through
		/// impedanceTypeBindingSource.
		/// </summary>
		private List<XGSLab.Classes.ImpedanceType> impedanceTypes = new List<XGSLab.Classes.ImpedanceType>();

		/// <summary>
		/// Set to false by any cell edit, and back to true after a save or after QN discards the
		/// edits; QN does nothing while it is true.
		/// </summary>
		private bool isSaved = true;

		private System.ComponentModel.IContainer components;

		private GridColumn colZBaseIN;

		private GridColumn colR;

		private GridColumn colX;

		private GridColumn colL;

		private GridColumn colRUnc;

		private GridColumn colRpUncLab;

		private GridColumn colLErr;

		private GridColumn colLqErrLab;

		private GridColumn colRErr;

		private GridColumn colRqErrLab;

		private GridColumn colZType;

		private BindingSource impedanceTypeBindingSource;

		private RepositoryItemLookUpEdit zTypeLookUpEdit;

		private GridColumn colRrUncLab;

		private GridColumn colRqUncLab;

		private GridColumn colRpErrLab;

		private GridColumn colRrErrLab;

		private GridColumn colLpErrLab;

		private GridColumn colLrErrLab;

		private GridColumn colSourceYears;

		private GridColumn colLabName;

		private GridColumn colMA;

		private RepositoryItemButtonEdit buttonEdit;

		/// <summary>
		/// Runs the designer setup without an application object, so projectUnits keeps its default
		/// value.
		/// </summary>
		public LD()
		{
			InitializeComponent();
		}

		public LD(IApplication O)
			: base(O)
		{
			impedanceTypes = new List<XGSLab.Classes.ImpedanceType>();
			isSaved = true;
			InitializeComponent();
			// Enum.Parse matches the setting string against ProjectUnits names and throws if it
			// names none of them.
			projectUnits = (PRIROBEXLibrary.Enums.ProjectUnits)System.Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), diy.Settings.FN);
		}

		/// <summary>
		/// Binds the caller's list instead of the filtered results, and leaves only the navigator
		/// buttons that do not add, remove, step back or cancel.
		/// </summary>
		public void RN(List<ZItems> O)
		{
			// Clearing the source first makes the assignment a change even when the same list
			// instance is passed again.
			djd.DataSource = null;
			djd.DataSource = O;
			djp.Enabled = true;
			djp.Buttons.Append.Visible = false;
			djp.Buttons.Remove.Visible = false;
			djp.Buttons.Prev.Visible = false;
			djp.Buttons.CancelEdit.Visible = false;
			// Replaces the ZType caption that SetupColumns set from a different text key.
			djj.Columns.ColumnByFieldName("ZType").Caption = ((MainApplication)diy).O.O(GDN.O(8431));
			LoadImpedanceTypes();
			// The same two calls follow each rebind in RN(), so both loading paths treat these
			// columns alike.
			BVN.O(djj.Columns.ColumnByFieldName("R_A_Err"), diy.IN);
			BVN.O(djj.Columns.ColumnByFieldName("L_A_Err"), diy.IN);
		}

		/// <summary>
		/// Saves unconditionally, even when isSaved is already true, then posts an information
		/// message.
		/// </summary>
		public override void SaveRecord(NavigatorButtonClickEventArgs e)
		{
			SaveChanges();
			MainWindow.Messages.O(MessageKind.Information, HFX.CF, ((MainApplication)diy).O.O(GDN.O(71259)), true);
		}

		private void OnCurrentChanged(object sender, System.EventArgs e)
		{
		}

		private void OnCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			// Any edited cell marks the form dirty; QN checks this flag when the form is left.
			isSaved = false;
		}

		public override void RefreshData(NavigatorButtonClickEventArgs e)
		{
			RN();
		}

		public void RN()
		{
			djd.DataSource = null;
			// ToList takes a snapshot, so items added to the results later appear only after
			// another RN call.
			djd.DataSource = diy.Results.geg.Where((ZItems O) => O.Vth == 0.0).ToList();
			BVN.O(djj.Columns.ColumnByFieldName("R_A_Err"), diy.IN);
			BVN.O(djj.Columns.ColumnByFieldName("L_A_Err"), diy.IN);
			djj.RefreshData();
		}

		private void StdZbsForm_Load(object sender, System.EventArgs e)
		{
			djh.Visible = false;
			this.Text = ((MainApplication)diy).O.O(GDN.O(11124));
			SetupColumns();
			// Overrides the Bottom position set in InitializeComponent, so the grid shows no
			// new-item row.
			djj.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
		}

		private void LoadImpedanceTypes()
		{
			impedanceTypes.Clear();
			impedanceTypes.Add(new XGSLab.Classes.ImpedanceType(0, EnumZTyp.GLB_ZPRU.ToString(), ((MainApplication)diy).O.O(GDN.O(63988)), true));
			impedanceTypes.Add(new XGSLab.Classes.ImpedanceType(1, EnumZTyp.GLB_ZPRD.ToString(), ((MainApplication)diy).O.O(GDN.O(63965)), false));
			impedanceTypeBindingSource.DataSource = impedanceTypes;
		}

		private void SetupColumns()
		{
			// Any unit value other than Metric is treated as English.
			EJ metricUnits = ((projectUnits == PRIROBEXLibrary.Enums.ProjectUnits.Metric) ? EJ.Metric : EJ.English);
			ProjectInfo projectInfo = YB.krv(diy);
			// Without project info both translations fall back to 0.0; X goes to the R_A column
			// and Y to the X_A column.
			double num = projectInfo?.TranslationX ?? 0.0;
			double num2 = projectInfo?.TranslationY ?? 0.0;
			GridColumn gridColumn = djj.Columns.ColumnByFieldName("ZBaseIN");
			gridColumn.ToolTip = ((MainApplication)diy).O.O(GDN.O(72252));
			gridColumn.Caption = ((MainApplication)diy).O.O(GDN.O(72295));
			djj.Columns.ColumnByFieldName("ZType").Caption = ((MainApplication)diy).O.O(GDN.O(72336));
			GridColumn x = djj.Columns.ColumnByFieldName("R_A");
			x.ToolTip = ((MainApplication)diy).O.O(GDN.O(72379));
			VR.O(x, metricUnits, num, 1.0);
			GridColumn gridColumn2 = djj.Columns.ColumnByFieldName("X_A");
			gridColumn2.ToolTip = ((MainApplication)diy).O.O(GDN.O(72414));
			VR.O(gridColumn2, metricUnits, num2, 1.0);
			GridColumn gridColumn3 = djj.Columns.ColumnByFieldName("L_A");
			gridColumn3.ToolTip = ((MainApplication)diy).O.O(GDN.O(72449));
			// L_A gets no translation and a factor of -1.0, unlike the 1.0 used for R_A and X_A.
			VR.O(gridColumn3, metricUnits, 0.0, -1.0);
			djj.Columns.ColumnByFieldName("R_A_Unc").ToolTip = ((MainApplication)diy).O.O(GDN.O(72503)) + " " + ((MainApplication)diy).O.O(GDN.O(63273));
			djj.Columns.ColumnByFieldName("Rp_A_Unc_Lab").ToolTip = ((MainApplication)diy).O.O(GDN.O(72503)) + " " + ((MainApplication)diy).O.O(GDN.O(63296));
			djj.Columns.ColumnByFieldName("Rr_A_Unc_Lab").ToolTip = ((MainApplication)diy).O.O(GDN.O(72503)) + " " + ((MainApplication)diy).O.O(GDN.O(64106));
			djj.Columns.ColumnByFieldName("Rq_A_Unc_Lab").ToolTip = ((MainApplication)diy).O.O(GDN.O(72503)) + " " + ((MainApplication)diy).O.O(GDN.O(64129));
			djj.Columns.ColumnByFieldName("R_A_Err").ToolTip = ((MainApplication)diy).O.O(GDN.O(72611)) + " " + ((MainApplication)diy).O.O(GDN.O(64106));
			djj.Columns.ColumnByFieldName("Rq_A_Err_Lab").ToolTip = ((MainApplication)diy).O.O(GDN.O(72611)) + " " + ((MainApplication)diy).O.O(GDN.O(64129));
			djj.Columns.ColumnByFieldName("Rp_A_Err_Lab").ToolTip = ((MainApplication)diy).O.O(GDN.O(72611)) + " " + ((MainApplication)diy).O.O(GDN.O(63273));
			djj.Columns.ColumnByFieldName("Rr_A_Err_Lab").ToolTip = ((MainApplication)diy).O.O(GDN.O(72611)) + " " + ((MainApplication)diy).O.O(GDN.O(63296));
			djj.Columns.ColumnByFieldName("L_A_Err").ToolTip = ((MainApplication)diy).O.O(GDN.O(72661)) + " " + ((MainApplication)diy).O.O(GDN.O(64106));
			djj.Columns.ColumnByFieldName("Lq_A_Err_Lab").ToolTip = ((MainApplication)diy).O.O(GDN.O(72661)) + " " + ((MainApplication)diy).O.O(GDN.O(64129));
			djj.Columns.ColumnByFieldName("Lp_A_Err_Lab").ToolTip = ((MainApplication)diy).O.O(GDN.O(72661)) + " " + ((MainApplication)diy).O.O(GDN.O(63273));
			djj.Columns.ColumnByFieldName("Lr_A_Err_Lab").ToolTip = ((MainApplication)diy).O.O(GDN.O(72661)) + " " + ((MainApplication)diy).O.O(GDN.O(63296));
			djj.Columns.ColumnByFieldName("SourceYears").Caption = ((MainApplication)diy).O.O(GDN.O(72718), "");
			djj.Columns.ColumnByFieldName("LabName").ToolTip = ((MainApplication)diy).O.O(GDN.O(64713)) + " " + ((MainApplication)diy).O.O(GDN.O(63296));
			djj.Columns.ColumnByFieldName("MA").ToolTip = ((MainApplication)diy).O.O(GDN.O(163258));
			SetColumnsVisibility(diy.Module);
		}

		private void SetColumnsVisibility(XGSLabGlobals.Enums.XGSLabModule module)
		{
			// The two column groups swap calls between modes: in Tabs mode the first six names get
			// the three-argument call and the last six the one-argument call, and the other mode
			// reverses this.
			if (diy.Settings.ParForms == XGSLabSettings.ParForms.Tabs)
			{
				RN("R_A_Unc", "", -1);
				RN("Rp_A_Unc_Lab", "", -1);
				RN("Rp_A_Err_Lab", "", -1);
				RN("Rr_A_Err_Lab", "", -1);
				RN("Lp_A_Err_Lab", "", -1);
				RN("Lr_A_Err_Lab", "", -1);
				base.RN("Rr_A_Unc_Lab");
				base.RN("Rq_A_Unc_Lab");
				base.RN("R_A_Err");
				base.RN("Rq_A_Err_Lab");
				base.RN("L_A_Err");
				base.RN("Lq_A_Err_Lab");
			}
			else
			{
				base.RN("R_A_Unc");
				base.RN("Rp_A_Unc_Lab");
				base.RN("Rp_A_Err_Lab");
				base.RN("Rr_A_Err_Lab");
				base.RN("Lp_A_Err_Lab");
				base.RN("Lr_A_Err_Lab");
				RN("Rr_A_Unc_Lab", "", -1);
				RN("Rq_A_Unc_Lab", "", -1);
				RN("R_A_Err", "", -1);
				RN("Rq_A_Err_Lab", "", -1);
				RN("L_A_Err", "", -1);
				RN("Lq_A_Err_Lab", "", -1);
			}
			// SourceYears and LabName get the one-argument call in both modes.
			base.RN("SourceYears");
			base.RN("LabName");
		}

		private void StdZbsForm_Leave(object sender, System.EventArgs e)
		{
			// Without the application object there is no text or result data for QN to use.
			if (diy != null)
			{
				QN();
			}
		}

		public void QN()
		{
			string text = ((MainApplication)diy).O.O(GDN.O(72760));
			// The prompt text is fetched before this check, so it is looked up even when nothing
			// is pending.
			if (isSaved)
			{
				return;
			}
			if (!diy.ZN)
			{
				MainWindow.Messages.O(MessageKind.Question, HFX.TF, text, false);
				// When VL.O returns true the edits are saved; otherwise they are discarded below.
				if (VL.O(text, ""))
				{
					SaveChanges();
					return;
				}
				isSaved = true;
				foreach (ZItems zitem in diy.Results.geg)
				{
					// Restores each result's Alias from the stored ZItems record with the same
					// IDElement, dropping the edited name before the grid reloads.
					zitem.Alias = diy.Project.ctx.ZItems.SingleOrDefault((ZItems Obj) => Obj.IDElement == zitem.IDElement).Alias;
				}
				RN();
			}
		}

		private void SaveChanges()
		{
			// CN runs only when the project and its context exist, but isSaved is still set to
			// true when it is skipped.
			if (diy != null && diy.Project != null && diy.Project.ctx != null)
			{
				CN();
			}
			// The wait cursor covers only the detail panel's name save, not CN.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			MainWindow.DetailPanel.SaveZListNames();
			isSaved = true;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		protected override void Dispose(bool disposing)
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the grid layout, navigator icons and ZType lookup, and wires the CurrentChanged,
		/// CellValueChanged, Load and Leave handlers. Most columns set AllowEdit to false, and MA
		/// is read-only. The six columns from Rr_A_Unc_Lab through Lr_A_Err_Lab do not set
		/// AllowEdit, so the grid's own default applies to them.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			GridLevelNode gridLevelNode = new GridLevelNode();
			RepositoryItemButtonEdit repositoryItemButtonEdit = new RepositoryItemButtonEdit();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(LD));
			buttonEdit = new RepositoryItemButtonEdit();
			colZBaseIN = new GridColumn();
			colR = new GridColumn();
			colX = new GridColumn();
			colL = new GridColumn();
			colRUnc = new GridColumn();
			colRpUncLab = new GridColumn();
			colLErr = new GridColumn();
			colLqErrLab = new GridColumn();
			colRErr = new GridColumn();
			colRqErrLab = new GridColumn();
			colZType = new GridColumn();
			zTypeLookUpEdit = new RepositoryItemLookUpEdit();
			impedanceTypeBindingSource = new BindingSource(components);
			colRrUncLab = new GridColumn();
			colRqUncLab = new GridColumn();
			colRpErrLab = new GridColumn();
			colRrErrLab = new GridColumn();
			colLpErrLab = new GridColumn();
			colLrErrLab = new GridColumn();
			colSourceYears = new GridColumn();
			colLabName = new GridColumn();
			colMA = new GridColumn();
			((System.ComponentModel.ISupportInitialize)djd).BeginInit();
			((System.ComponentModel.ISupportInitialize)dji).BeginInit();
			((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit).BeginInit();
			((System.ComponentModel.ISupportInitialize)djj).BeginInit();
			((System.ComponentModel.ISupportInitialize)djk).BeginInit();
			djk.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)djn).BeginInit();
			((System.ComponentModel.ISupportInitialize)buttonEdit).BeginInit();
			((System.ComponentModel.ISupportInitialize)zTypeLookUpEdit).BeginInit();
			((System.ComponentModel.ISupportInitialize)impedanceTypeBindingSource).BeginInit();
			SuspendLayout();
			djd.DataSource = typeof(XGSLabData.db.ZItems);
			djd.CurrentChanged += new System.EventHandler(OnCurrentChanged);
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
			gridLevelNode.RelationName = "";
			dji.LevelTree.Nodes.AddRange(new GridLevelNode[1] { gridLevelNode });
			repositoryItemButtonEdit.AutoHeight = false;
			repositoryItemButtonEdit.Buttons.AddRange(new EditorButton[1]
			{
				new EditorButton()
			});
			repositoryItemButtonEdit.Name = "RIBEST";
			dji.RepositoryItems.AddRange(new RepositoryItem[3] { repositoryItemButtonEdit, buttonEdit, zTypeLookUpEdit });
			dji.Size = new System.Drawing.Size(963, 361);
			djj.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			djj.Appearance.EvenRow.Options.UseBackColor = true;
			djj.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
			djj.Appearance.FocusedRow.Options.UseFont = true;
			djj.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
			djj.Appearance.OddRow.Options.UseBackColor = true;
			djj.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
			djj.Appearance.Row.Options.UseForeColor = true;
			djj.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
			djj.Appearance.SelectedRow.Options.UseFont = true;
			djj.Columns.AddRange(new GridColumn[20]
			{
				colZBaseIN, colZType, colR, colX, colL, colRUnc, colRpUncLab, colRrUncLab, colRqUncLab, colSourceYears,
				colLabName, colMA, colRErr, colRqErrLab, colRpErrLab, colRrErrLab, colLErr, colLqErrLab, colLpErrLab, colLrErrLab
			});
			djj.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			djj.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
			djj.OptionsNavigation.AutoFocusNewRow = true;
			djj.OptionsSelection.EnableAppearanceFocusedCell = false;
			djj.OptionsSelection.EnableAppearanceFocusedRow = false;
			djj.OptionsSelection.MultiSelect = true;
			djj.OptionsView.ColumnAutoWidth = false;
			djj.OptionsView.EnableAppearanceEvenRow = true;
			djj.OptionsView.EnableAppearanceOddRow = true;
			djj.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
			djj.OptionsView.ShowGroupPanel = false;
			djj.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(OnCellValueChanged);
			djk.Size = new System.Drawing.Size(963, 28);
			djn.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)componentResourceManager.GetObject("djn.ImageStream");
			djn.Images.SetKeyName(0, "First_16x16.gif");
			djn.Images.SetKeyName(1, "Prev_16x16.gif");
			djn.Images.SetKeyName(2, "Next_16x16.gif");
			djn.Images.SetKeyName(3, "Last_16x16.gif");
			djn.Images.SetKeyName(4, "Add_16x16.gif");
			djn.Images.SetKeyName(5, "Remove_16x16.gif");
			djn.Images.SetKeyName(6, "Edit_16x16.gif");
			djn.Images.SetKeyName(7, "Copy_16x16.gif");
			djn.Images.SetKeyName(8, "Close_16x16.png");
			djn.Images.SetKeyName(9, "image_save_150189.png");
			djn.Images.SetKeyName(10, "63673df4a802f8e65dfe3d5c.png");
			djn.Images.SetKeyName(11, "Save_16x16.gif");
			djn.Images.SetKeyName(12, "Apply_16x16.gif");
			djn.Images.SetKeyName(13, "CancelEdit_16x16.gif");
			djn.Images.SetKeyName(14, "Save_16x16.png");
			djn.Images.SetKeyName(15, "painter.png");
			djn.Images.SetKeyName(16, "XGSReport_16x16.gif");
			djn.Images.SetKeyName(17, "PrintPreview_Small.png");
			djn.Images.SetKeyName(18, "XGSHelp_16x16.png");
			djn.Images.SetKeyName(19, "XGSHelpAbout_16x16.png");
			djn.Images.SetKeyName(20, "Print_16x16.gif");
			djn.Images.SetKeyName(21, "cairox.png");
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
			djp.Enabled = false;
			djp.Size = new System.Drawing.Size(220, 28);
			buttonEdit.AutoHeight = false;
			buttonEdit.Buttons.AddRange(new EditorButton[1] { new EditorButton() });
			buttonEdit.Name = "RIBEST";
			colZBaseIN.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			colZBaseIN.AppearanceCell.Options.UseBackColor = true;
			colZBaseIN.AppearanceCell.Options.UseTextOptions = true;
			colZBaseIN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colZBaseIN.AppearanceHeader.Options.UseTextOptions = true;
			colZBaseIN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colZBaseIN.Caption = "Alias";
			colZBaseIN.FieldName = "ZBaseIN";
			colZBaseIN.Name = "ZBaseINGridColumn";
			colZBaseIN.Visible = true;
			colZBaseIN.VisibleIndex = 0;
			colZBaseIN.Width = 100;
			colR.AppearanceCell.BackColor = System.Drawing.Color.White;
			colR.AppearanceCell.Options.UseBackColor = true;
			colR.AppearanceCell.Options.UseTextOptions = true;
			colR.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colR.AppearanceHeader.Options.UseTextOptions = true;
			colR.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colR.Caption = "R";
			colR.DisplayFormat.FormatString = "f4";
			colR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colR.FieldName = "R_A";
			colR.Name = "gcR";
			colR.OptionsColumn.AllowEdit = false;
			colR.Visible = true;
			colR.VisibleIndex = 2;
			colR.Width = 100;
			colX.AppearanceCell.BackColor = System.Drawing.Color.White;
			colX.AppearanceCell.Options.UseBackColor = true;
			colX.AppearanceCell.Options.UseTextOptions = true;
			colX.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colX.AppearanceHeader.Options.UseTextOptions = true;
			colX.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colX.Caption = "X";
			colX.DisplayFormat.FormatString = "f4";
			colX.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colX.FieldName = "X_A";
			colX.Name = "gcX";
			colX.OptionsColumn.AllowEdit = false;
			colX.Visible = true;
			colX.VisibleIndex = 3;
			colX.Width = 100;
			colL.AppearanceCell.BackColor = System.Drawing.Color.White;
			colL.AppearanceCell.Options.UseBackColor = true;
			colL.AppearanceCell.Options.UseTextOptions = true;
			colL.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colL.AppearanceHeader.Options.UseTextOptions = true;
			colL.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colL.Caption = "L";
			colL.DisplayFormat.FormatString = "f4";
			colL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colL.FieldName = "L_A";
			colL.Name = "gcL";
			colL.OptionsColumn.AllowEdit = false;
			colL.Visible = true;
			colL.VisibleIndex = 4;
			colL.Width = 100;
			colRUnc.AppearanceCell.BackColor = System.Drawing.Color.White;
			colRUnc.AppearanceCell.Options.UseBackColor = true;
			colRUnc.AppearanceCell.Options.UseTextOptions = true;
			colRUnc.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colRUnc.AppearanceHeader.Options.UseTextOptions = true;
			colRUnc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colRUnc.Caption = "R(CA)";
			colRUnc.DisplayFormat.FormatString = "f4";
			colRUnc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colRUnc.FieldName = "R_A_Unc";
			colRUnc.Name = "gcRErrAggHid";
			colRUnc.OptionsColumn.AllowEdit = false;
			colRUnc.Visible = true;
			colRUnc.VisibleIndex = 5;
			colRUnc.Width = 100;
			colRpUncLab.AppearanceCell.BackColor = System.Drawing.Color.White;
			colRpUncLab.AppearanceCell.Options.UseBackColor = true;
			colRpUncLab.AppearanceCell.Options.UseTextOptions = true;
			colRpUncLab.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colRpUncLab.AppearanceHeader.Options.UseTextOptions = true;
			colRpUncLab.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colRpUncLab.Caption = "L(CA)";
			colRpUncLab.DisplayFormat.FormatString = "f4";
			colRpUncLab.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colRpUncLab.FieldName = "Rp_A_Unc_Lab";
			colRpUncLab.Name = "gcLErrAggHid";
			colRpUncLab.OptionsColumn.AllowEdit = false;
			colRpUncLab.Visible = true;
			colRpUncLab.VisibleIndex = 6;
			colRpUncLab.Width = 100;
			colLErr.AppearanceCell.BackColor = System.Drawing.Color.White;
			colLErr.AppearanceCell.Options.UseBackColor = true;
			colLErr.AppearanceCell.Options.UseTextOptions = true;
			colLErr.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colLErr.AppearanceHeader.Options.UseTextOptions = true;
			colLErr.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colLErr.Caption = "X(CT)";
			colLErr.DisplayFormat.FormatString = "f4";
			colLErr.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colLErr.FieldName = "L_A_Err";
			colLErr.Name = "gcXErr";
			colLErr.OptionsColumn.AllowEdit = false;
			colLErr.Visible = true;
			colLErr.VisibleIndex = 14;
			colLErr.Width = 100;
			colLqErrLab.AppearanceCell.BackColor = System.Drawing.Color.White;
			colLqErrLab.AppearanceCell.Options.UseBackColor = true;
			colLqErrLab.AppearanceCell.Options.UseTextOptions = true;
			colLqErrLab.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colLqErrLab.AppearanceHeader.Options.UseTextOptions = true;
			colLqErrLab.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colLqErrLab.Caption = "L(CT)";
			colLqErrLab.DisplayFormat.FormatString = "f4";
			colLqErrLab.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colLqErrLab.FieldName = "Lq_A_Err_Lab";
			colLqErrLab.Name = "gcLErr";
			colLqErrLab.OptionsColumn.AllowEdit = false;
			colLqErrLab.Visible = true;
			colLqErrLab.VisibleIndex = 15;
			colLqErrLab.Width = 100;
			colRErr.AppearanceCell.BackColor = System.Drawing.Color.White;
			colRErr.AppearanceCell.Options.UseBackColor = true;
			colRErr.AppearanceCell.Options.UseTextOptions = true;
			colRErr.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colRErr.AppearanceHeader.Options.UseTextOptions = true;
			colRErr.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colRErr.Caption = "R(r) (CT)";
			colRErr.DisplayFormat.FormatString = "f4";
			colRErr.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colRErr.FieldName = "R_A_Err";
			colRErr.Name = "gcRErr";
			colRErr.OptionsColumn.AllowEdit = false;
			colRErr.Visible = true;
			colRErr.VisibleIndex = 12;
			colRErr.Width = 100;
			colRqErrLab.AppearanceCell.BackColor = System.Drawing.Color.White;
			colRqErrLab.AppearanceCell.Options.UseBackColor = true;
			colRqErrLab.AppearanceCell.Options.UseTextOptions = true;
			colRqErrLab.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colRqErrLab.AppearanceHeader.Options.UseTextOptions = true;
			colRqErrLab.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colRqErrLab.Caption = "R(I) (CT)";
			colRqErrLab.DisplayFormat.FormatString = "f4";
			colRqErrLab.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colRqErrLab.FieldName = "Rq_A_Err_Lab";
			colRqErrLab.Name = "gcRrErr";
			colRqErrLab.OptionsColumn.AllowEdit = false;
			colRqErrLab.Visible = true;
			colRqErrLab.VisibleIndex = 13;
			colRqErrLab.Width = 100;
			colZType.AppearanceCell.BackColor = System.Drawing.Color.White;
			colZType.AppearanceCell.Options.UseBackColor = true;
			colZType.AppearanceCell.Options.UseTextOptions = true;
			colZType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colZType.AppearanceHeader.Options.UseTextOptions = true;
			colZType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colZType.Caption = "ZType";
			colZType.ColumnEdit = zTypeLookUpEdit;
			colZType.FieldName = "ZType";
			colZType.Name = "gcZtyp";
			colZType.OptionsColumn.AllowEdit = false;
			colZType.Visible = true;
			colZType.VisibleIndex = 1;
			colZType.Width = 100;
			zTypeLookUpEdit.AutoHeight = false;
			zTypeLookUpEdit.Buttons.AddRange(new EditorButton[1]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			zTypeLookUpEdit.Columns.AddRange(new LookUpColumnInfo[4]
			{
				new LookUpColumnInfo("Alias", "Alias", 34, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
				new LookUpColumnInfo("ZType", "ZType", 34, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
				new LookUpColumnInfo("Description", "Description", 36, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
				new LookUpColumnInfo("Value", "Value", 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)
			});
			zTypeLookUpEdit.DataSource = impedanceTypeBindingSource;
			zTypeLookUpEdit.DisplayMember = "Value";
			zTypeLookUpEdit.Name = "RLUEZtyp";
			zTypeLookUpEdit.NullText = "";
			zTypeLookUpEdit.ValueMember = "ZType";
			impedanceTypeBindingSource.DataSource = typeof(XGSLab.Classes.ImpedanceType);
			colRrUncLab.AppearanceCell.BackColor = System.Drawing.Color.White;
			colRrUncLab.AppearanceCell.Options.UseBackColor = true;
			colRrUncLab.AppearanceCell.Options.UseTextOptions = true;
			colRrUncLab.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colRrUncLab.AppearanceHeader.Options.UseTextOptions = true;
			colRrUncLab.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colRrUncLab.Caption = "R(CR)";
			colRrUncLab.DisplayFormat.FormatString = "f4";
			colRrUncLab.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colRrUncLab.FieldName = "Rr_A_Unc_Lab";
			colRrUncLab.Name = "gcRErrAggLab";
			colRrUncLab.Visible = true;
			colRrUncLab.VisibleIndex = 7;
			colRrUncLab.Width = 100;
			colRqUncLab.AppearanceCell.BackColor = System.Drawing.Color.White;
			colRqUncLab.AppearanceCell.Options.UseBackColor = true;
			colRqUncLab.AppearanceCell.Options.UseTextOptions = true;
			colRqUncLab.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colRqUncLab.AppearanceHeader.Options.UseTextOptions = true;
			colRqUncLab.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colRqUncLab.Caption = "L(CR)";
			colRqUncLab.DisplayFormat.FormatString = "f4";
			colRqUncLab.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colRqUncLab.FieldName = "Rq_A_Unc_Lab";
			colRqUncLab.Name = "gcLErrAggLab";
			colRqUncLab.Visible = true;
			colRqUncLab.VisibleIndex = 8;
			colRqUncLab.Width = 100;
			colRpErrLab.AppearanceCell.BackColor = System.Drawing.Color.White;
			colRpErrLab.AppearanceCell.Options.UseBackColor = true;
			colRpErrLab.AppearanceCell.Options.UseTextOptions = true;
			colRpErrLab.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colRpErrLab.AppearanceHeader.Options.UseTextOptions = true;
			colRpErrLab.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colRpErrLab.Caption = "L(AT)";
			colRpErrLab.DisplayFormat.FormatString = "f4";
			colRpErrLab.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colRpErrLab.FieldName = "Rp_A_Err_Lab";
			colRpErrLab.Name = "gcDesvLErr";
			colRpErrLab.Visible = true;
			colRpErrLab.VisibleIndex = 16;
			colRpErrLab.Width = 100;
			colRrErrLab.AppearanceCell.BackColor = System.Drawing.Color.White;
			colRrErrLab.AppearanceCell.Options.UseBackColor = true;
			colRrErrLab.AppearanceCell.Options.UseTextOptions = true;
			colRrErrLab.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colRrErrLab.AppearanceHeader.Options.UseTextOptions = true;
			colRrErrLab.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colRrErrLab.Caption = "R(AT)";
			colRrErrLab.DisplayFormat.FormatString = "f4";
			colRrErrLab.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colRrErrLab.FieldName = "Rr_A_Err_Lab";
			colRrErrLab.Name = "gcDesvRErr";
			colRrErrLab.Visible = true;
			colRrErrLab.VisibleIndex = 17;
			colRrErrLab.Width = 100;
			colLpErrLab.AppearanceCell.BackColor = System.Drawing.Color.White;
			colLpErrLab.AppearanceCell.Options.UseBackColor = true;
			colLpErrLab.AppearanceCell.Options.UseTextOptions = true;
			colLpErrLab.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colLpErrLab.AppearanceHeader.Options.UseTextOptions = true;
			colLpErrLab.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colLpErrLab.Caption = "X(AR)";
			colLpErrLab.DisplayFormat.FormatString = "f4";
			colLpErrLab.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colLpErrLab.FieldName = "Lp_A_Err_Lab";
			colLpErrLab.Name = "gcCrit1XErr";
			colLpErrLab.Visible = true;
			colLpErrLab.VisibleIndex = 18;
			colLpErrLab.Width = 100;
			colLrErrLab.AppearanceCell.BackColor = System.Drawing.Color.White;
			colLrErrLab.AppearanceCell.Options.UseBackColor = true;
			colLrErrLab.AppearanceCell.Options.UseTextOptions = true;
			colLrErrLab.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colLrErrLab.AppearanceHeader.Options.UseTextOptions = true;
			colLrErrLab.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colLrErrLab.Caption = "R(AR)";
			colLrErrLab.DisplayFormat.FormatString = "f4";
			colLrErrLab.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			colLrErrLab.FieldName = "Lr_A_Err_Lab";
			colLrErrLab.Name = "gcCrit1RErr";
			colLrErrLab.Visible = true;
			colLrErrLab.VisibleIndex = 19;
			colLrErrLab.Width = 100;
			colSourceYears.AppearanceCell.BackColor = System.Drawing.Color.White;
			colSourceYears.AppearanceCell.Options.UseBackColor = true;
			colSourceYears.AppearanceCell.Options.UseTextOptions = true;
			colSourceYears.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colSourceYears.AppearanceHeader.Options.UseTextOptions = true;
			colSourceYears.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colSourceYears.Caption = "Year(s)";
			colSourceYears.FieldName = "SourceYears";
			colSourceYears.MinWidth = 25;
			colSourceYears.Name = "gcYears";
			colSourceYears.OptionsColumn.AllowEdit = false;
			colSourceYears.Visible = true;
			colSourceYears.VisibleIndex = 9;
			colSourceYears.Width = 94;
			colLabName.AppearanceCell.BackColor = System.Drawing.Color.White;
			colLabName.AppearanceCell.Options.UseBackColor = true;
			colLabName.AppearanceCell.Options.UseTextOptions = true;
			colLabName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			colLabName.AppearanceHeader.Options.UseTextOptions = true;
			colLabName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colLabName.Caption = "LabName";
			colLabName.FieldName = "LabName";
			colLabName.MinWidth = 25;
			colLabName.Name = "gcLab";
			colLabName.OptionsColumn.AllowEdit = false;
			colLabName.Visible = true;
			colLabName.VisibleIndex = 10;
			colLabName.Width = 94;
			colMA.AppearanceCell.BackColor = System.Drawing.Color.White;
			colMA.AppearanceCell.Options.UseBackColor = true;
			colMA.AppearanceHeader.Options.UseTextOptions = true;
			colMA.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			colMA.Caption = "MA";
			colMA.FieldName = "MA";
			colMA.Name = "gcMA";
			colMA.OptionsColumn.ReadOnly = true;
			colMA.Visible = true;
			colMA.VisibleIndex = 11;
			colMA.Width = 100;
			base.CausesValidation = false;
			base.ClientSize = new System.Drawing.Size(963, 389);
			base.IconOptions.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.IconOptions.Icon");
			Name = "StdZbsForm";
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Standard Station Impedances";
			Load += new System.EventHandler(StdZbsForm_Load);
			Leave += new System.EventHandler(StdZbsForm_Leave);
			base.Controls.SetChildIndex(djk, 0);
			base.Controls.SetChildIndex(dji, 0);
			((System.ComponentModel.ISupportInitialize)djd).EndInit();
			((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit).EndInit();
			((System.ComponentModel.ISupportInitialize)dji).EndInit();
			((System.ComponentModel.ISupportInitialize)djj).EndInit();
			((System.ComponentModel.ISupportInitialize)djk).EndInit();
			djk.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)djn).EndInit();
			((System.ComponentModel.ISupportInitialize)buttonEdit).EndInit();
			((System.ComponentModel.ISupportInitialize)zTypeLookUpEdit).EndInit();
			((System.ComponentModel.ISupportInitialize)impedanceTypeBindingSource).EndInit();
			ResumeLayout(false);
		}
	}
}
