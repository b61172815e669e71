using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.BandedGrid;


namespace A
{
    public partial class FXN
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn descriptionColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn generalColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn ratedPowerColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn ratedFrequencyColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn vinColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn voutColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn vscColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn pscColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn i0Column;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn p0Column;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn connGroupColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn hvVectorGroupColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn lvVectorGroupColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn phasesColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn hiddenColumn;
        private System.Windows.Forms.BindingSource connGroupBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit connGroupLookUpEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand generalBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand ratingsBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand vectorGroupBand;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn generalColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox phasesComboBox;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn infoColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit buttonEdit;

        /// <summary>
        /// Release unmanaged resources
        /// </summary>
        /// <param name="disposing">Release flag</param>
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit levelButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FXN));
            this.buttonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.bandedGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.generalBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.descriptionColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.generalColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.generalColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.ratingsBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.phasesColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.phasesComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ratedPowerColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.ratedFrequencyColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.vinColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.hiddenColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.voutColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.vscColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.pscColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.i0Column = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.p0Column = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.connGroupColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.connGroupLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.connGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vectorGroupBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.hvVectorGroupColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.lvVectorGroupColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.infoColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.djd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(levelButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.djj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.djk)).BeginInit();
            this.djk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.djn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phasesComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connGroupLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connGroupBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // djd
            // 
            this.djd.DataSource = typeof(XGSLabData.db.LibTransformers2W);
            // 
            // dji
            // 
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
            this.dji.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode});
            this.dji.MainView = this.bandedGridView;
            levelButtonEdit.AutoHeight = false;
            levelButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            levelButtonEdit.Name = GDN.O(70339);
            this.dji.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            levelButtonEdit,
            this.buttonEdit,
            this.connGroupLookUpEdit,
            this.phasesComboBox});
            this.dji.Size = new System.Drawing.Size(940, 423);
            this.dji.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView});
            // 
            // djj
            // 
            this.djj.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.djj.Appearance.EvenRow.Options.UseBackColor = true;
            this.djj.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.djj.Appearance.OddRow.Options.UseBackColor = true;
            this.djj.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.djj.Appearance.Row.Options.UseForeColor = true;
            this.djj.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.djj.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.djj.OptionsNavigation.AutoFocusNewRow = true;
            this.djj.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.djj.OptionsSelection.MultiSelect = true;
            this.djj.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.djj.OptionsView.ShowGroupPanel = false;
            // 
            // djk
            // 
            this.djk.Size = new System.Drawing.Size(940, 28);
            // 
            // djn
            // 
            this.djn.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(GDN.O(69280))));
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
            // 
            // djp
            // 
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
            // 
            // buttonEdit
            // 
            this.buttonEdit.AutoHeight = false;
            this.buttonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit.Name = GDN.O(70339);
            // 
            // bandedGridView
            // 
            this.bandedGridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.bandedGridView.Appearance.EvenRow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bandedGridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.bandedGridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.bandedGridView.Appearance.FocusedRow.Font = new System.Drawing.Font(GDN.O(6239), 8.25F, System.Drawing.FontStyle.Bold);
            this.bandedGridView.Appearance.FocusedRow.Options.UseFont = true;
            this.bandedGridView.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.bandedGridView.Appearance.OddRow.Options.UseBackColor = true;
            this.bandedGridView.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bandedGridView.Appearance.Row.Options.UseForeColor = true;
            this.bandedGridView.Appearance.SelectedRow.Font = new System.Drawing.Font(GDN.O(6239), 8.25F, System.Drawing.FontStyle.Bold);
            this.bandedGridView.Appearance.SelectedRow.Options.UseFont = true;
            this.bandedGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.generalBand,
            this.ratingsBand,
            this.vectorGroupBand});
            this.bandedGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.hiddenColumn,
            this.descriptionColumn,
            this.generalColumn2,
            this.generalColumn3,
            this.phasesColumn,
            this.ratedPowerColumn,
            this.ratedFrequencyColumn,
            this.vinColumn,
            this.voutColumn,
            this.vscColumn,
            this.pscColumn,
            this.i0Column,
            this.p0Column,
            this.connGroupColumn,
            this.hvVectorGroupColumn,
            this.lvVectorGroupColumn,
            this.infoColumn});
            this.bandedGridView.GridControl = this.dji;
            this.bandedGridView.Name = GDN.O(219194);
            this.bandedGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.bandedGridView.OptionsNavigation.AutoFocusNewRow = true;
            this.bandedGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.bandedGridView.OptionsSelection.MultiSelect = true;
            this.bandedGridView.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView.OptionsView.ShowGroupPanel = false;
            this.bandedGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.OnCustomDrawRowIndicator);
            this.bandedGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnCellValueChanged);
            this.bandedGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnCellValueChanging);
            this.bandedGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.OnValidateRow);
            // 
            // generalBand
            // 
            this.generalBand.Caption = GDN.O(8234);
            this.generalBand.Columns.Add(this.descriptionColumn);
            this.generalBand.Columns.Add(this.generalColumn2);
            this.generalBand.Columns.Add(this.generalColumn3);
            this.generalBand.Name = GDN.O(219225);
            this.generalBand.VisibleIndex = 0;
            this.generalBand.Width = 240;
            // 
            // descriptionColumn
            // 
            this.descriptionColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.descriptionColumn.AppearanceCell.Options.UseBackColor = true;
            this.descriptionColumn.AppearanceCell.Options.UseTextOptions = true;
            this.descriptionColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.descriptionColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.descriptionColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.descriptionColumn.Caption = GDN.O(175003);
            this.descriptionColumn.FieldName = GDN.O(14406);
            this.descriptionColumn.Name = GDN.O(90645);
            this.descriptionColumn.Visible = true;
            this.descriptionColumn.Width = 85;
            // 
            // generalColumn2
            // 
            this.generalColumn2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.generalColumn2.AppearanceCell.Options.UseBackColor = true;
            this.generalColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.generalColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.generalColumn2.Caption = GDN.O(219265);
            this.generalColumn2.FieldName = GDN.O(175057);
            this.generalColumn2.Name = GDN.O(219284);
            this.generalColumn2.Visible = true;
            this.generalColumn2.Width = 70;
            // 
            // generalColumn3
            // 
            this.generalColumn3.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.generalColumn3.AppearanceCell.Options.UseBackColor = true;
            this.generalColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.generalColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.generalColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.generalColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.generalColumn3.Caption = GDN.O(214667);
            this.generalColumn3.FieldName = GDN.O(214667);
            this.generalColumn3.Name = GDN.O(215555);
            this.generalColumn3.Visible = true;
            this.generalColumn3.Width = 85;
            // 
            // ratingsBand
            // 
            this.ratingsBand.Caption = GDN.O(9939);
            this.ratingsBand.Columns.Add(this.phasesColumn);
            this.ratingsBand.Columns.Add(this.ratedPowerColumn);
            this.ratingsBand.Columns.Add(this.ratedFrequencyColumn);
            this.ratingsBand.Columns.Add(this.vinColumn);
            this.ratingsBand.Columns.Add(this.hiddenColumn);
            this.ratingsBand.Columns.Add(this.voutColumn);
            this.ratingsBand.Columns.Add(this.vscColumn);
            this.ratingsBand.Columns.Add(this.pscColumn);
            this.ratingsBand.Columns.Add(this.i0Column);
            this.ratingsBand.Columns.Add(this.p0Column);
            this.ratingsBand.Columns.Add(this.connGroupColumn);
            this.ratingsBand.Name = GDN.O(224064);
            this.ratingsBand.VisibleIndex = 1;
            this.ratingsBand.Width = 850;
            // 
            // phasesColumn
            // 
            this.phasesColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.phasesColumn.AppearanceCell.Options.UseBackColor = true;
            this.phasesColumn.AppearanceCell.Options.UseTextOptions = true;
            this.phasesColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.phasesColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.phasesColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.phasesColumn.Caption = GDN.O(224079);
            this.phasesColumn.ColumnEdit = this.phasesComboBox;
            this.phasesColumn.FieldName = GDN.O(146283);
            this.phasesColumn.Name = GDN.O(224102);
            this.phasesColumn.Visible = true;
            this.phasesColumn.Width = 85;
            // 
            // phasesComboBox
            // 
            this.phasesComboBox.AutoHeight = false;
            this.phasesComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.phasesComboBox.Items.AddRange(new object[] {
            GDN.O(5929),
            GDN.O(5958)});
            this.phasesComboBox.Name = GDN.O(224121);
            this.phasesComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ratedPowerColumn
            // 
            this.ratedPowerColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ratedPowerColumn.AppearanceCell.Options.UseBackColor = true;
            this.ratedPowerColumn.AppearanceCell.Options.UseTextOptions = true;
            this.ratedPowerColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ratedPowerColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.ratedPowerColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ratedPowerColumn.Caption = GDN.O(225231);
            this.ratedPowerColumn.FieldName = GDN.O(225141);
            this.ratedPowerColumn.Name = GDN.O(225250);
            this.ratedPowerColumn.Visible = true;
            this.ratedPowerColumn.Width = 85;
            // 
            // ratedFrequencyColumn
            // 
            this.ratedFrequencyColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ratedFrequencyColumn.AppearanceCell.Options.UseBackColor = true;
            this.ratedFrequencyColumn.AppearanceCell.Options.UseTextOptions = true;
            this.ratedFrequencyColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ratedFrequencyColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.ratedFrequencyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ratedFrequencyColumn.Caption = GDN.O(8653);
            this.ratedFrequencyColumn.FieldName = GDN.O(223370);
            this.ratedFrequencyColumn.Name = GDN.O(224264);
            this.ratedFrequencyColumn.Visible = true;
            this.ratedFrequencyColumn.Width = 85;
            // 
            // vinColumn
            // 
            this.vinColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.vinColumn.AppearanceCell.Options.UseBackColor = true;
            this.vinColumn.AppearanceCell.Options.UseTextOptions = true;
            this.vinColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.vinColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.vinColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.vinColumn.Caption = GDN.O(224299);
            this.vinColumn.FieldName = GDN.O(223399);
            this.vinColumn.Name = GDN.O(224320);
            this.vinColumn.Visible = true;
            this.vinColumn.Width = 85;
            // 
            // hiddenColumn
            // 
            this.hiddenColumn.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.hiddenColumn.AppearanceCell.Options.UseBackColor = true;
            this.hiddenColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.hiddenColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.hiddenColumn.Caption = GDN.O(10890);
            this.hiddenColumn.FieldName = GDN.O(10890);
            this.hiddenColumn.Name = GDN.O(71288);
            this.hiddenColumn.OptionsColumn.ReadOnly = true;
            this.hiddenColumn.Width = 100;
            // 
            // voutColumn
            // 
            this.voutColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.voutColumn.AppearanceCell.Options.UseBackColor = true;
            this.voutColumn.AppearanceCell.Options.UseTextOptions = true;
            this.voutColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.voutColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.voutColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.voutColumn.Caption = GDN.O(225277);
            this.voutColumn.FieldName = GDN.O(225162);
            this.voutColumn.Name = GDN.O(225300);
            this.voutColumn.Visible = true;
            this.voutColumn.Width = 85;
            // 
            // vscColumn
            // 
            this.vscColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.vscColumn.AppearanceCell.Options.UseBackColor = true;
            this.vscColumn.AppearanceCell.Options.UseTextOptions = true;
            this.vscColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.vscColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.vscColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.vscColumn.Caption = GDN.O(225315);
            this.vscColumn.FieldName = GDN.O(225171);
            this.vscColumn.Name = GDN.O(225330);
            this.vscColumn.Visible = true;
            this.vscColumn.Width = 85;
            // 
            // pscColumn
            // 
            this.pscColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.pscColumn.AppearanceCell.Options.UseBackColor = true;
            this.pscColumn.AppearanceCell.Options.UseTextOptions = true;
            this.pscColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.pscColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.pscColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pscColumn.Caption = GDN.O(225343);
            this.pscColumn.FieldName = GDN.O(225178);
            this.pscColumn.Name = GDN.O(225358);
            this.pscColumn.Visible = true;
            this.pscColumn.Width = 85;
            // 
            // i0Column
            // 
            this.i0Column.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.i0Column.AppearanceCell.Options.UseBackColor = true;
            this.i0Column.AppearanceCell.Options.UseTextOptions = true;
            this.i0Column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.i0Column.AppearanceHeader.Options.UseTextOptions = true;
            this.i0Column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.i0Column.Caption = GDN.O(224781);
            this.i0Column.FieldName = GDN.O(223673);
            this.i0Column.Name = GDN.O(224794);
            this.i0Column.Visible = true;
            this.i0Column.Width = 85;
            // 
            // p0Column
            // 
            this.p0Column.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.p0Column.AppearanceCell.Options.UseBackColor = true;
            this.p0Column.AppearanceCell.Options.UseTextOptions = true;
            this.p0Column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.p0Column.AppearanceHeader.Options.UseTextOptions = true;
            this.p0Column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.p0Column.Caption = GDN.O(224805);
            this.p0Column.FieldName = GDN.O(223701);
            this.p0Column.Name = GDN.O(224818);
            this.p0Column.Visible = true;
            this.p0Column.Width = 85;
            // 
            // connGroupColumn
            // 
            this.connGroupColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.connGroupColumn.AppearanceCell.Options.UseBackColor = true;
            this.connGroupColumn.AppearanceCell.Options.UseTextOptions = true;
            this.connGroupColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.connGroupColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.connGroupColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.connGroupColumn.Caption = GDN.O(224829);
            this.connGroupColumn.ColumnEdit = this.connGroupLookUpEdit;
            this.connGroupColumn.FieldName = GDN.O(223729);
            this.connGroupColumn.Name = GDN.O(224872);
            this.connGroupColumn.Visible = true;
            this.connGroupColumn.Width = 85;
            // 
            // connGroupLookUpEdit
            // 
            this.connGroupLookUpEdit.AutoHeight = false;
            this.connGroupLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.connGroupLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(224897), GDN.O(224897), 52, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(224908), GDN.O(224908), 64, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.connGroupLookUpEdit.DataSource = this.connGroupBindingSource;
            this.connGroupLookUpEdit.DisplayMember = GDN.O(224908);
            this.connGroupLookUpEdit.Name = GDN.O(224929);
            this.connGroupLookUpEdit.NullText = "";
            this.connGroupLookUpEdit.ValueMember = GDN.O(224897);
            // 
            // connGroupBindingSource
            // 
            this.connGroupBindingSource.DataSource = typeof(ConnectionGroupItem);
            // 
            // vectorGroupBand
            // 
            this.vectorGroupBand.Caption = GDN.O(97569);
            this.vectorGroupBand.Columns.Add(this.hvVectorGroupColumn);
            this.vectorGroupBand.Columns.Add(this.lvVectorGroupColumn);
            this.vectorGroupBand.Name = GDN.O(220836);
            this.vectorGroupBand.VisibleIndex = 2;
            this.vectorGroupBand.Width = 170;
            // 
            // hvVectorGroupColumn
            // 
            this.hvVectorGroupColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.hvVectorGroupColumn.AppearanceCell.Options.UseBackColor = true;
            this.hvVectorGroupColumn.AppearanceCell.Options.UseTextOptions = true;
            this.hvVectorGroupColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.hvVectorGroupColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.hvVectorGroupColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.hvVectorGroupColumn.FieldName = GDN.O(81452);
            this.hvVectorGroupColumn.Name = GDN.O(216096);
            this.hvVectorGroupColumn.Visible = true;
            this.hvVectorGroupColumn.Width = 85;
            // 
            // lvVectorGroupColumn
            // 
            this.lvVectorGroupColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lvVectorGroupColumn.AppearanceCell.Options.UseBackColor = true;
            this.lvVectorGroupColumn.AppearanceCell.Options.UseTextOptions = true;
            this.lvVectorGroupColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lvVectorGroupColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.lvVectorGroupColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lvVectorGroupColumn.FieldName = GDN.O(81463);
            this.lvVectorGroupColumn.Name = GDN.O(216113);
            this.lvVectorGroupColumn.Visible = true;
            this.lvVectorGroupColumn.Width = 85;
            // 
            // infoColumn
            // 
            this.infoColumn.Caption = GDN.O(218631);
            this.infoColumn.FieldName = GDN.O(81567);
            this.infoColumn.Name = GDN.O(216161);
            this.infoColumn.OptionsColumn.AllowEdit = false;
            this.infoColumn.OptionsColumn.ReadOnly = true;
            this.infoColumn.Visible = true;
            // 
            // FXN
            // 
            this.ClientSize = new System.Drawing.Size(940, 451);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject(GDN.O(225371))));
            this.Name = GDN.O(225452);
            this.Text = GDN.O(225499);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.Leave += new System.EventHandler(this.OnFormLeave);
            this.Controls.SetChildIndex(this.djk, 0);
            this.Controls.SetChildIndex(this.dji, 0);
            ((System.ComponentModel.ISupportInitialize)(this.djd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(levelButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.djj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.djk)).EndInit();
            this.djk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.djn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phasesComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connGroupLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connGroupBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
