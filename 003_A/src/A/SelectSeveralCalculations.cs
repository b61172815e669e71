/*
 * Dialog that shows a list of AWN items with a name, a translated "calculation exists" text and a
 * date, all read-only. A fourth column, the only editable one, is bound to the field named by
 * GDN.O(74145). SetCalculations converts each item's CalcExists to display text, binds the list
 * and then translates the captions. The grid edits the same objects, so after OK or Cancel the
 * caller reads the results from Calculations.
 */
namespace A
{
	public class SelectSeveralCalculations : CD
	{
		/// <summary>
		/// Holds the instance passed to SetCalculations and stays null until that call.
		/// </summary>
		private System.Collections.Generic.List<AWN> calculations;

		private System.ComponentModel.IContainer components;

		private DevExpress.XtraEditors.PanelControl panelButtons;

		private DevExpress.XtraEditors.SimpleButton buttonOk;

		private DevExpress.XtraEditors.SimpleButton buttonCancel;

		private DevExpress.XtraEditors.PanelControl panelGrid;

		private DevExpress.XtraGrid.GridControl gridControl;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView;

		private System.Windows.Forms.BindingSource bindingSource;

		private DevExpress.XtraGrid.Columns.GridColumn columnName;

		private DevExpress.XtraGrid.Columns.GridColumn columnSelected;

		private DevExpress.XtraGrid.Columns.GridColumn columnCalcExists;

		private DevExpress.XtraGrid.Columns.GridColumn columnDate;

		public System.Collections.Generic.List<AWN> Calculations
		{
			get
			{
				return this.calculations;
			}
		}

		public SelectSeveralCalculations()
		{
			this.InitializeComponent();
		}

		public SelectSeveralCalculations(IApplication owner) : base(owner)
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Overwrites CalcExists on the caller's objects. A value equal to GDN.O(137538) gets one
		/// translated text and every other value gets the second. Call this once per list, because
		/// a second pass compares text that is already translated.
		/// </summary>
		public void SetCalculations(System.Collections.Generic.List<AWN> calculations)
		{
			foreach (AWN current in calculations)
			{
				current.CalcExists = ((current.CalcExists == GDN.O(137538)) ? XGSLabGlobals.PRIROBEXLib.GetValueLanguage(GDN.O(132618)) : XGSLabGlobals.PRIROBEXLib.GetValueLanguage(GDN.O(132564)));
			}
			this.calculations = calculations;
			this.bindingSource.DataSource = this.calculations;
			// ColumnByFieldName gives null for an unknown field, so these field names must match
			// those set in InitializeComponent.
			this.TranslateControls();
		}

		private void TranslateControls()
		{
			foreach (DevExpress.XtraGrid.Columns.GridColumn gridColumn in this.gridView.Columns)
			{
				gridColumn.OptionsFilter.AllowFilter = false;
			}
			this.gridView.Columns.ColumnByFieldName(GDN.O(62685)).Caption = XGSLabGlobals.PRIROBEXLib.GetValueLanguage(GDN.O(212524));
			DevExpress.XtraGrid.Columns.GridColumn gridColumn2 = this.gridView.Columns.ColumnByFieldName(GDN.O(212587));
			gridColumn2.Caption = XGSLabGlobals.PRIROBEXLib.GetValueLanguage(GDN.O(212608));
			gridColumn2.ToolTip = XGSLabGlobals.PRIROBEXLib.GetValueLanguage(GDN.O(212683));
			DevExpress.XtraGrid.Columns.GridColumn gridColumn3 = this.gridView.Columns.ColumnByFieldName(GDN.O(212756));
			gridColumn3.Caption = XGSLabGlobals.PRIROBEXLib.GetValueLanguage(GDN.O(212773));
			gridColumn3.ToolTip = XGSLabGlobals.PRIROBEXLib.GetValueLanguage(GDN.O(212836));
			DevExpress.XtraGrid.Columns.GridColumn gridColumn4 = this.gridView.Columns.ColumnByFieldName(GDN.O(74145));
			gridColumn4.Caption = XGSLabGlobals.PRIROBEXLib.GetValueLanguage(GDN.O(212897));
			gridColumn4.ToolTip = XGSLabGlobals.PRIROBEXLib.GetValueLanguage(GDN.O(212964));
			this.buttonOk.Text = XGSLabGlobals.PRIROBEXLib.GetValueLanguage(GDN.O(213029));
			this.buttonCancel.Text = XGSLabGlobals.PRIROBEXLib.GetValueLanguage(GDN.O(213094));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The OK and Cancel buttons close the dialog through their DialogResult. Columns are
		/// ordered name, exists, date, selected. The selected column is the only one without
		/// AllowEdit set to false.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode = new DevExpress.XtraGrid.GridLevelNode();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SelectSeveralCalculations));
			this.panelButtons = new DevExpress.XtraEditors.PanelControl();
			this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
			this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.panelGrid = new DevExpress.XtraEditors.PanelControl();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.columnName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnSelected = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnCalcExists = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnDate = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.panelButtons)).BeginInit();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelGrid)).BeginInit();
			this.panelGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			this.SuspendLayout();
			this.panelButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelButtons.Controls.Add(this.buttonOk);
			this.panelButtons.Controls.Add(this.buttonCancel);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(0, 360);
			this.panelButtons.Name = GDN.O(640);
			this.panelButtons.Size = new System.Drawing.Size(575, 64);
			this.panelButtons.TabIndex = 1;
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(349, 14);
			this.buttonOk.Name = GDN.O(62422);
			this.buttonOk.Size = new System.Drawing.Size(104, 38);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = GDN.O(4748);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(459, 14);
			this.buttonCancel.Name = GDN.O(138565);
			this.buttonCancel.Size = new System.Drawing.Size(104, 38);
			this.buttonCancel.TabIndex = 0;
			this.buttonCancel.Text = GDN.O(133891);
			this.panelGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelGrid.Controls.Add(this.gridControl);
			this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGrid.Location = new System.Drawing.Point(0, 0);
			this.panelGrid.Name = GDN.O(1082);
			this.panelGrid.Size = new System.Drawing.Size(575, 360);
			this.panelGrid.TabIndex = 2;
			this.gridControl.DataSource = this.bindingSource;
			this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			gridLevelNode.RelationName = GDN.O(69214);
			this.gridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[]
			{
				gridLevelNode
			});
			this.gridControl.Location = new System.Drawing.Point(0, 0);
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = GDN.O(213161);
			this.gridControl.Size = new System.Drawing.Size(575, 360);
			this.gridControl.TabIndex = 0;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.gridView
			});
			this.bindingSource.DataSource = typeof(AWN);
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
			{
				this.columnName,
				this.columnSelected,
				this.columnCalcExists,
				this.columnDate
			});
			this.gridView.GridControl = this.gridControl;
			this.gridView.Name = GDN.O(76962);
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.columnName.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
			this.columnName.AppearanceCell.Options.UseBackColor = true;
			this.columnName.FieldName = GDN.O(62685);
			this.columnName.Name = GDN.O(105492);
			this.columnName.OptionsColumn.AllowEdit = false;
			this.columnName.OptionsColumn.ReadOnly = true;
			this.columnName.Visible = true;
			this.columnName.VisibleIndex = 0;
			this.columnSelected.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.columnSelected.AppearanceCell.Options.UseBackColor = true;
			this.columnSelected.FieldName = GDN.O(74145);
			this.columnSelected.Name = GDN.O(213174);
			this.columnSelected.Visible = true;
			this.columnSelected.VisibleIndex = 3;
			this.columnCalcExists.FieldName = GDN.O(212587);
			this.columnCalcExists.Name = GDN.O(213193);
			this.columnCalcExists.OptionsColumn.AllowEdit = false;
			this.columnCalcExists.OptionsColumn.ReadOnly = true;
			this.columnCalcExists.Visible = true;
			this.columnCalcExists.VisibleIndex = 1;
			this.columnDate.DisplayFormat.FormatString = GDN.O(213220);
			this.columnDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.columnDate.FieldName = GDN.O(212756);
			this.columnDate.Name = GDN.O(213253);
			this.columnDate.OptionsColumn.AllowEdit = false;
			this.columnDate.OptionsColumn.ReadOnly = true;
			this.columnDate.Visible = true;
			this.columnDate.VisibleIndex = 2;
			base.ClientSize = new System.Drawing.Size(575, 424);
			base.Controls.Add(this.panelGrid);
			base.Controls.Add(this.panelButtons);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			base.IconOptions.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(GDN.O(213268));
			base.Name = GDN.O(213339);
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = GDN.O(213376);
			((System.ComponentModel.ISupportInitialize)(this.panelButtons)).EndInit();
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelGrid)).EndInit();
			this.panelGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
