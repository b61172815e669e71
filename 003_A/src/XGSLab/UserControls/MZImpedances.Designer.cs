using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace XGSLab.UserControls
{
	partial class MZImpedances
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
			components = new Container();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(MZImpedances));
			Rep_Button = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			Alias = new DevExpress.XtraGrid.Columns.GridColumn();
			Vtx = new DevExpress.XtraGrid.Columns.GridColumn();
			Vty = new DevExpress.XtraGrid.Columns.GridColumn();
			Vpm = new DevExpress.XtraGrid.Columns.GridColumn();
			Rp = new DevExpress.XtraGrid.Columns.GridColumn();
			Xp = new DevExpress.XtraGrid.Columns.GridColumn();
			Zm = new DevExpress.XtraGrid.Columns.GridColumn();
			Am = new DevExpress.XtraGrid.Columns.GridColumn();
			Z0 = new DevExpress.XtraGrid.Columns.GridColumn();
			A0 = new DevExpress.XtraGrid.Columns.GridColumn();
			Impedance = new DevExpress.XtraGrid.Columns.GridColumn();
			ImpedanceRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			ImpedanceTypeBindingSource = new BindingSource(components);
			Zp = new DevExpress.XtraGrid.Columns.GridColumn();
			Ap = new DevExpress.XtraGrid.Columns.GridColumn();
			R0 = new DevExpress.XtraGrid.Columns.GridColumn();
			X0 = new DevExpress.XtraGrid.Columns.GridColumn();
			Rm = new DevExpress.XtraGrid.Columns.GridColumn();
			Xm = new DevExpress.XtraGrid.Columns.GridColumn();
			Triggered = new DevExpress.XtraGrid.Columns.GridColumn();
			Vth = new DevExpress.XtraGrid.Columns.GridColumn();
			((ISupportInitialize)(ZBindingSource)).BeginInit();
			((ISupportInitialize)(ZGridControl)).BeginInit();
			((ISupportInitialize)(repositoryItemButtonEdit1)).BeginInit();
			((ISupportInitialize)(ZGridView)).BeginInit();
			((ISupportInitialize)(NavigatorPanel)).BeginInit();
			((Control)(NavigatorPanel)).SuspendLayout();
			((ISupportInitialize)(ImageCollection)).BeginInit();
			((ISupportInitialize)(Rep_Button)).BeginInit();
			((ISupportInitialize)(ImpedanceRepositoryItemLookUpEdit)).BeginInit();
			((ISupportInitialize)(ImpedanceTypeBindingSource)).BeginInit();
			SuspendLayout();

			this.ZBindingSource.DataSource = typeof(XGSLabData.db.ZItems);
			ZBindingSource.CurrentChanged += new System.EventHandler(ZBindingSource_CurrentChanged);
			ZGridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
			ZGridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			ZGridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
			ZGridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			ZGridControl.EmbeddedNavigator.Buttons.First.Visible = false;
			ZGridControl.EmbeddedNavigator.Buttons.Last.Visible = false;
			ZGridControl.EmbeddedNavigator.Buttons.Next.Visible = false;
			ZGridControl.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			ZGridControl.EmbeddedNavigator.Buttons.Prev.Visible = false;
			ZGridControl.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			ZGridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
			gridLevelNode1.RelationName = "Boundaries";
			ZGridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
			repositoryItemButtonEdit1.AutoHeight = false;
			repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
			repositoryItemButtonEdit1.Name = "RepositoryItemButtonEdit1";
			ZGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemButtonEdit1, Rep_Button, ImpedanceRepositoryItemLookUpEdit });
			ZGridControl.Size = new System.Drawing.Size(963, 361);

			ZGridView.Appearance.EvenRow.BackColor = Color.FromArgb(255, 255, 192);
			ZGridView.Appearance.EvenRow.Options.UseBackColor = true;
			ZGridView.Appearance.FocusedRow.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			ZGridView.Appearance.FocusedRow.Options.UseFont = true;
			ZGridView.Appearance.OddRow.BackColor = Color.LemonChiffon;
			ZGridView.Appearance.OddRow.Options.UseBackColor = true;
			ZGridView.Appearance.Row.ForeColor = SystemColors.ControlText;
			ZGridView.Appearance.Row.Options.UseForeColor = true;
			ZGridView.Appearance.SelectedRow.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			ZGridView.Appearance.SelectedRow.Options.UseFont = true;
			ZGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { Alias, Impedance, Vtx, Vty, Vpm, Rp, Xp, Zp, Ap, Triggered, Vth, Z0, A0, R0, X0, Zm, Am, Rm, Xm });
			ZGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			ZGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
			ZGridView.OptionsNavigation.AutoFocusNewRow = true;
			ZGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			ZGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
			ZGridView.OptionsSelection.MultiSelect = true;
			ZGridView.OptionsView.ColumnAutoWidth = false;
			ZGridView.OptionsView.EnableAppearanceEvenRow = true;
			ZGridView.OptionsView.EnableAppearanceOddRow = true;
			ZGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			ZGridView.OptionsView.ShowGroupPanel = false;
			ZGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(CheckVthState);

			NavigatorPanel.Size = new System.Drawing.Size(963, 28);

			ImageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("IcCollection.ImageStream"));
			ImageCollection.Images.SetKeyName(0, "first_24.png");
			ImageCollection.Images.SetKeyName(1, "prev_24.png");
			ImageCollection.Images.SetKeyName(2, "next_24.png");
			ImageCollection.Images.SetKeyName(3, "last_24.png");
			ImageCollection.Images.SetKeyName(4, "add_24.png");
			ImageCollection.Images.SetKeyName(5, "delete_24.png");
			ImageCollection.Images.SetKeyName(6, "edit_24.png");
			ImageCollection.Images.SetKeyName(7, "undo_24.png");
			ImageCollection.Images.SetKeyName(8, "compare_24.png");
			ImageCollection.Images.SetKeyName(9, "add_24.png");
			ImageCollection.Images.SetKeyName(10, "undo_24.png");
			ImageCollection.Images.SetKeyName(11, "delete_24.png");
			ImageCollection.Images.SetKeyName(12, "add_12x12_green.png");
			ImageCollection.Images.SetKeyName(13, "16x16_download.png");
			ImageCollection.Images.SetKeyName(14, "16x16_pause.png");
			ImageCollection.Images.SetKeyName(15, "16x16_play.png");
			ImageCollection.Images.SetKeyName(16, "16x16_stop.png");
			ImageCollection.Images.SetKeyName(17, "16x16_close.png");
			ImageCollection.Images.SetKeyName(18, "16x16_alert.png");
			ImageCollection.Images.SetKeyName(19, "16x16_info.png");
			ImageCollection.Images.SetKeyName(20, "refresh_24.png");
			ImageCollection.Images.SetKeyName(21, "16x16_saved.png");
			NavigatorControl.Buttons.Append.ImageIndex = 4;
			NavigatorControl.Buttons.CancelEdit.ImageIndex = 8;
			NavigatorControl.Buttons.CancelEdit.Visible = false;
			NavigatorControl.Buttons.EndEdit.ImageIndex = 11;
			NavigatorControl.Buttons.First.ImageIndex = 0;
			NavigatorControl.Buttons.ImageList = ImageCollection;
			NavigatorControl.Buttons.Last.ImageIndex = 3;
			NavigatorControl.Buttons.Next.ImageIndex = 1;
			NavigatorControl.Buttons.NextPage.Visible = false;
			NavigatorControl.Buttons.Prev.ImageIndex = 2;
			NavigatorControl.Buttons.PrevPage.Visible = false;
			NavigatorControl.Buttons.Remove.ImageIndex = 5;
			NavigatorControl.Enabled = false;
			NavigatorControl.Size = new System.Drawing.Size(220, 28);

			Rep_Button.AutoHeight = false;
			Rep_Button.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
			Rep_Button.Name = "RepositoryItemButtonEdit1";

			Alias.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			Alias.AppearanceCell.Options.UseBackColor = true;
			Alias.AppearanceCell.Options.UseTextOptions = true;
			Alias.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Alias.AppearanceHeader.Options.UseTextOptions = true;
			Alias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Alias.Caption = "Value";
			Alias.FieldName = "DefaultAlias";
			Alias.Name = "Alias";
			Alias.Visible = true;
			Alias.VisibleIndex = 0;
			Alias.Width = 100;

			Vtx.AppearanceCell.BackColor = Color.White;
			Vtx.AppearanceCell.Options.UseBackColor = true;
			Vtx.AppearanceCell.Options.UseTextOptions = true;
			Vtx.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Vtx.AppearanceHeader.Options.UseTextOptions = true;
			Vtx.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Vtx.Caption = "Abs(VTX)";
			Vtx.DisplayFormat.FormatString = "N2";
			Vtx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			Vtx.FieldName = "Vtx";
			Vtx.Name = "Vtx";
			Vtx.OptionsColumn.AllowEdit = false;
			Vtx.Visible = true;
			Vtx.VisibleIndex = 2;
			Vtx.Width = 100;

			Vty.AppearanceCell.BackColor = Color.White;
			Vty.AppearanceCell.Options.UseBackColor = true;
			Vty.AppearanceCell.Options.UseTextOptions = true;
			Vty.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Vty.AppearanceHeader.Options.UseTextOptions = true;
			Vty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Vty.Caption = "Abs(VTY)";
			Vty.DisplayFormat.FormatString = "N2";
			Vty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			Vty.FieldName = "Vty";
			Vty.Name = "Vty";
			Vty.OptionsColumn.AllowEdit = false;
			Vty.Visible = true;
			Vty.VisibleIndex = 3;
			Vty.Width = 100;

			Vpm.AppearanceCell.BackColor = Color.White;
			Vpm.AppearanceCell.Options.UseBackColor = true;
			Vpm.AppearanceCell.Options.UseTextOptions = true;
			Vpm.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Vpm.AppearanceHeader.Options.UseTextOptions = true;
			Vpm.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Vpm.Caption = "Abs(VPM)";
			Vpm.DisplayFormat.FormatString = "N2";
			Vpm.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			Vpm.FieldName = "Vpm";
			Vpm.Name = "Vpm";
			Vpm.OptionsColumn.AllowEdit = false;
			Vpm.Visible = true;
			Vpm.VisibleIndex = 4;
			Vpm.Width = 100;

			Rp.AppearanceCell.BackColor = Color.White;
			Rp.AppearanceCell.Options.UseBackColor = true;
			Rp.AppearanceCell.Options.UseTextOptions = true;
			Rp.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Rp.AppearanceHeader.Options.UseTextOptions = true;
			Rp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Rp.Caption = "R1+";
			Rp.DisplayFormat.FormatString = "N2";
			Rp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			Rp.FieldName = "Rp";
			Rp.Name = "Rp";
			Rp.OptionsColumn.AllowEdit = false;
			Rp.Visible = true;
			Rp.VisibleIndex = 5;
			Rp.Width = 100;

			Xp.AppearanceCell.BackColor = Color.White;
			Xp.AppearanceCell.Options.UseBackColor = true;
			Xp.AppearanceCell.Options.UseTextOptions = true;
			Xp.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Xp.AppearanceHeader.Options.UseTextOptions = true;
			Xp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Xp.Caption = "X1+";
			Xp.DisplayFormat.FormatString = "N2";
			Xp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			Xp.FieldName = "Xp";
			Xp.Name = "Xp";
			Xp.OptionsColumn.AllowEdit = false;
			Xp.Visible = true;
			Xp.VisibleIndex = 6;
			Xp.Width = 100;

			Zm.AppearanceCell.BackColor = Color.White;
			Zm.AppearanceCell.Options.UseBackColor = true;
			Zm.AppearanceCell.Options.UseTextOptions = true;
			Zm.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Zm.AppearanceHeader.Options.UseTextOptions = true;
			Zm.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Zm.Caption = "ABS(Z1-)";
			Zm.DisplayFormat.FormatString = "N2";
			Zm.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			Zm.FieldName = "Zm";
			Zm.Name = "Zm";
			Zm.OptionsColumn.AllowEdit = false;
			Zm.Visible = true;
			Zm.VisibleIndex = 13;
			Zm.Width = 100;

			Am.AppearanceCell.BackColor = Color.White;
			Am.AppearanceCell.Options.UseBackColor = true;
			Am.AppearanceCell.Options.UseTextOptions = true;
			Am.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Am.AppearanceHeader.Options.UseTextOptions = true;
			Am.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Am.Caption = "Ang(Z1-)";
			Am.DisplayFormat.FormatString = "N2";
			Am.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			Am.FieldName = "Am";
			Am.Name = "Am";
			Am.OptionsColumn.AllowEdit = false;
			Am.Visible = true;
			Am.VisibleIndex = 14;
			Am.Width = 100;

			Z0.AppearanceCell.BackColor = Color.White;
			Z0.AppearanceCell.Options.UseBackColor = true;
			Z0.AppearanceCell.Options.UseTextOptions = true;
			Z0.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Z0.AppearanceHeader.Options.UseTextOptions = true;
			Z0.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Z0.Caption = "ABS(Z0)";
			Z0.DisplayFormat.FormatString = "N2";
			Z0.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			Z0.FieldName = "Z0";
			Z0.Name = "Zz";
			Z0.OptionsColumn.AllowEdit = false;
			Z0.Visible = true;
			Z0.VisibleIndex = 11;
			Z0.Width = 100;

			A0.AppearanceCell.BackColor = Color.White;
			A0.AppearanceCell.Options.UseBackColor = true;
			A0.AppearanceCell.Options.UseTextOptions = true;
			A0.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			A0.AppearanceHeader.Options.UseTextOptions = true;
			A0.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			A0.Caption = "Ang(Z0)";
			A0.DisplayFormat.FormatString = "N2";
			A0.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			A0.FieldName = "A0";
			A0.Name = "Az";
			A0.OptionsColumn.AllowEdit = false;
			A0.Visible = true;
			A0.VisibleIndex = 12;
			A0.Width = 100;

			Impedance.AppearanceCell.BackColor = Color.White;
			Impedance.AppearanceCell.Options.UseBackColor = true;
			Impedance.AppearanceCell.Options.UseTextOptions = true;
			Impedance.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Impedance.AppearanceHeader.Options.UseTextOptions = true;
			Impedance.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Impedance.Caption = "Type";
			Impedance.ColumnEdit = ImpedanceRepositoryItemLookUpEdit;
			Impedance.FieldName = "Type";
			Impedance.Name = "Impedance";
			Impedance.OptionsColumn.AllowEdit = false;
			Impedance.Visible = true;
			Impedance.VisibleIndex = 1;
			Impedance.Width = 100;

			ImpedanceRepositoryItemLookUpEdit.AutoHeight = false;
			ImpedanceRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			ImpedanceRepositoryItemLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value", 34, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Type", "Type", 34, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 36, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ImpedanceName", "ImpedanceName", 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
			ImpedanceRepositoryItemLookUpEdit.DataSource = ImpedanceTypeBindingSource;
			ImpedanceRepositoryItemLookUpEdit.DisplayMember = "ImpedanceName";
			ImpedanceRepositoryItemLookUpEdit.Name = "ImpedanceRepositoryItemLookUpEdit";
			ImpedanceRepositoryItemLookUpEdit.NullText = "[Select type]";
			ImpedanceRepositoryItemLookUpEdit.ValueMember = "Type";
			ImpedanceTypeBindingSource.DataSource = typeof(XGSLab.Classes.ImpedanceType);

			Zp.AppearanceCell.BackColor = Color.White;
			Zp.AppearanceCell.Options.UseBackColor = true;
			Zp.AppearanceCell.Options.UseTextOptions = true;
			Zp.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Zp.AppearanceHeader.Options.UseTextOptions = true;
			Zp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Zp.Caption = "ABS(Z1+)";
			Zp.DisplayFormat.FormatString = "N2";
			Zp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			Zp.FieldName = "Zp";
			Zp.Name = "Zp";
			Zp.Visible = true;
			Zp.VisibleIndex = 7;
			Zp.Width = 100;

			Ap.AppearanceCell.BackColor = Color.White;
			Ap.AppearanceCell.Options.UseBackColor = true;
			Ap.AppearanceCell.Options.UseTextOptions = true;
			Ap.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Ap.AppearanceHeader.Options.UseTextOptions = true;
			Ap.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Ap.Caption = "Ang(Z1+)";
			Ap.DisplayFormat.FormatString = "N2";
			Ap.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			Ap.FieldName = "Ap";
			Ap.Name = "Ap";
			Ap.Visible = true;
			Ap.VisibleIndex = 8;
			Ap.Width = 100;

			R0.AppearanceCell.BackColor = Color.White;
			R0.AppearanceCell.Options.UseBackColor = true;
			R0.AppearanceCell.Options.UseTextOptions = true;
			R0.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			R0.AppearanceHeader.Options.UseTextOptions = true;
			R0.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			R0.Caption = "R0";
			R0.DisplayFormat.FormatString = "N2";
			R0.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			R0.FieldName = "R0";
			R0.Name = "Rz";
			R0.Visible = true;
			R0.VisibleIndex = 15;
			R0.Width = 100;

			X0.AppearanceCell.BackColor = Color.White;
			X0.AppearanceCell.Options.UseBackColor = true;
			X0.AppearanceCell.Options.UseTextOptions = true;
			X0.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			X0.AppearanceHeader.Options.UseTextOptions = true;
			X0.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			X0.Caption = "X0";
			X0.DisplayFormat.FormatString = "N2";
			X0.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			X0.FieldName = "X0";
			X0.Name = "Xz";
			X0.Visible = true;
			X0.VisibleIndex = 16;
			X0.Width = 100;

			Rm.AppearanceCell.BackColor = Color.White;
			Rm.AppearanceCell.Options.UseBackColor = true;
			Rm.AppearanceCell.Options.UseTextOptions = true;
			Rm.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Rm.AppearanceHeader.Options.UseTextOptions = true;
			Rm.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Rm.Caption = "R1-";
			Rm.DisplayFormat.FormatString = "N2";
			Rm.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			Rm.FieldName = "Rm";
			Rm.Name = "Rm";
			Rm.Visible = true;
			Rm.VisibleIndex = 17;
			Rm.Width = 100;

			Xm.AppearanceCell.BackColor = Color.White;
			Xm.AppearanceCell.Options.UseBackColor = true;
			Xm.AppearanceCell.Options.UseTextOptions = true;
			Xm.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Xm.AppearanceHeader.Options.UseTextOptions = true;
			Xm.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Xm.Caption = "X1-";
			Xm.DisplayFormat.FormatString = "N2";
			Xm.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			Xm.FieldName = "Xm";
			Xm.Name = "Xm";
			Xm.Visible = true;
			Xm.VisibleIndex = 18;
			Xm.Width = 100;

			Triggered.AppearanceCell.BackColor = Color.White;
			Triggered.AppearanceCell.Options.UseBackColor = true;
			Triggered.AppearanceCell.Options.UseTextOptions = true;
			Triggered.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Triggered.AppearanceHeader.Options.UseTextOptions = true;
			Triggered.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Triggered.Caption = "Triggered";
			Triggered.FieldName = "Triggered";
			Triggered.MinWidth = 25;
			Triggered.Name = "Triggered";
			Triggered.OptionsColumn.AllowEdit = false;
			Triggered.Visible = true;
			Triggered.VisibleIndex = 9;
			Triggered.Width = 94;

			Vth.AppearanceCell.BackColor = Color.White;
			Vth.AppearanceCell.Options.UseBackColor = true;
			Vth.AppearanceCell.Options.UseTextOptions = true;
			Vth.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			Vth.AppearanceHeader.Options.UseTextOptions = true;
			Vth.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			Vth.Caption = "Vth";
			Vth.FieldName = "Vth";
			Vth.MinWidth = 25;
			Vth.Name = "Vth";
			Vth.OptionsColumn.AllowEdit = false;
			Vth.Visible = true;
			Vth.VisibleIndex = 10;
			Vth.Width = 94;

			base.CausesValidation = false;
			ClientSize = new System.Drawing.Size(963, 389);
			base.IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("Icon");
			Name = "MZImpedances";
			base.SizeGripStyle = SizeGripStyle.Hide;
			base.StartPosition = FormStartPosition.CenterScreen;
			Text = "MZ Impedances";
			Load += new System.EventHandler(this.MZImpedances_Load);
			Leave += new System.EventHandler(this.MZImpedances_Leave);

			this.Controls.SetChildIndex(NavigatorPanel, 0);
			this.Controls.SetChildIndex(ZGridControl, 0);
			((ISupportInitialize)(ZBindingSource)).EndInit();
			((ISupportInitialize)(repositoryItemButtonEdit1)).EndInit();
			((ISupportInitialize)(ZGridControl)).EndInit();
			((ISupportInitialize)(ZGridView)).EndInit();
			((ISupportInitialize)(NavigatorPanel)).EndInit();
			((Control)(NavigatorPanel)).ResumeLayout(false);
			((ISupportInitialize)(ImageCollection)).EndInit();
			((ISupportInitialize)(Rep_Button)).EndInit();
			((ISupportInitialize)(ImpedanceRepositoryItemLookUpEdit)).EndInit();
			((ISupportInitialize)(ImpedanceTypeBindingSource)).EndInit();
			ResumeLayout(false);
		}

		//Local Variables
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit Rep_Button;
		private DevExpress.XtraGrid.Columns.GridColumn Alias;
		private DevExpress.XtraGrid.Columns.GridColumn Vtx;
		private DevExpress.XtraGrid.Columns.GridColumn Vty;
		private DevExpress.XtraGrid.Columns.GridColumn Vpm;
		private DevExpress.XtraGrid.Columns.GridColumn Rp;
		private DevExpress.XtraGrid.Columns.GridColumn Xp;
		private DevExpress.XtraGrid.Columns.GridColumn Zm;
		private DevExpress.XtraGrid.Columns.GridColumn Am;
		private DevExpress.XtraGrid.Columns.GridColumn Z0;
		private DevExpress.XtraGrid.Columns.GridColumn A0;
		private DevExpress.XtraGrid.Columns.GridColumn Impedance;
		private BindingSource ImpedanceTypeBindingSource;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ImpedanceRepositoryItemLookUpEdit;
		private DevExpress.XtraGrid.Columns.GridColumn Zp;
		private DevExpress.XtraGrid.Columns.GridColumn Ap;
		private DevExpress.XtraGrid.Columns.GridColumn R0;
		private DevExpress.XtraGrid.Columns.GridColumn X0;
		private DevExpress.XtraGrid.Columns.GridColumn Rm;
		private DevExpress.XtraGrid.Columns.GridColumn Xm;
		private DevExpress.XtraGrid.Columns.GridColumn Triggered;
		private DevExpress.XtraGrid.Columns.GridColumn Vth;
	}
}
