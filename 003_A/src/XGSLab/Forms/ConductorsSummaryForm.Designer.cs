namespace XGSLab.Forms
{
    partial class ConductorsSummaryForm
    {
        private System.ComponentModel.IContainer components = null;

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
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConductorsSummaryForm));
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colElectrode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLibrary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiameter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConductor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNavigator)).BeginInit();
            this.pnlNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgNavigator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // bsData
            // 
            this.bsData.DataSource = typeof(XGSLab.Classes.ItemsList.ItemListNew);
            // 
            // gcData
            // 
            this.gcData.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcData.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gridLevelNode1.RelationName = EncryptedStrings.Get(69214);
            this.gcData.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            // 
            // repositoryItemButtonEdit2
            // 
            repositoryItemButtonEdit2.AutoHeight = false;
            repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            repositoryItemButtonEdit2.Name = EncryptedStrings.Get(70339);
            this.gcData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemButtonEdit2,
            this.repositoryItemButtonEdit1});
            this.gcData.Size = new System.Drawing.Size(861, 362);
            // 
            // gvData
            // 
            this.gvData.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gvData.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvData.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.gvData.Appearance.OddRow.Options.UseBackColor = true;
            this.gvData.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gvData.Appearance.Row.Options.UseForeColor = true;
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colConductor,
            this.colElectrode,
            this.colTag,
            this.colLibrary,
            this.colType,
            this.colDescription,
            this.colDiameter,
            this.colLength,
            this.colSection,
            this.colPrice});
            this.gvData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvData.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvData.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvData.OptionsBehavior.ReadOnly = true;
            this.gvData.OptionsMenu.ShowSummaryItemMode = DevExpress.Utils.DefaultBoolean.True;
            this.gvData.OptionsNavigation.AutoFocusNewRow = true;
            this.gvData.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvData.OptionsSelection.MultiSelect = true;
            this.gvData.OptionsView.EnableAppearanceEvenRow = true;
            this.gvData.OptionsView.EnableAppearanceOddRow = true;
            this.gvData.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gvData.OptionsView.ShowGroupPanel = false;
            this.gvData.DragObjectDrop += new DevExpress.XtraGrid.Views.Base.DragObjectDropEventHandler(this.gvData_DragObjectDrop);
            this.gvData.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gvData_CustomSummaryCalculate);
            // 
            // pnlNavigator
            // 
            this.pnlNavigator.Size = new System.Drawing.Size(861, 28);
            // 
            // imgNavigator
            // 
            this.imgNavigator.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(EncryptedStrings.Get(69280))));
            this.imgNavigator.Images.SetKeyName(0, EncryptedStrings.Get(69337));
            this.imgNavigator.Images.SetKeyName(1, EncryptedStrings.Get(69368));
            this.imgNavigator.Images.SetKeyName(2, EncryptedStrings.Get(69397));
            this.imgNavigator.Images.SetKeyName(3, EncryptedStrings.Get(69426));
            this.imgNavigator.Images.SetKeyName(4, EncryptedStrings.Get(69455));
            this.imgNavigator.Images.SetKeyName(5, EncryptedStrings.Get(69482));
            this.imgNavigator.Images.SetKeyName(6, EncryptedStrings.Get(69515));
            this.imgNavigator.Images.SetKeyName(7, EncryptedStrings.Get(69544));
            this.imgNavigator.Images.SetKeyName(8, EncryptedStrings.Get(69579));
            this.imgNavigator.Images.SetKeyName(9, EncryptedStrings.Get(69608));
            this.imgNavigator.Images.SetKeyName(10, EncryptedStrings.Get(69643));
            this.imgNavigator.Images.SetKeyName(11, EncryptedStrings.Get(69708));
            this.imgNavigator.Images.SetKeyName(12, EncryptedStrings.Get(69739));
            this.imgNavigator.Images.SetKeyName(13, EncryptedStrings.Get(69784));
            this.imgNavigator.Images.SetKeyName(14, EncryptedStrings.Get(69813));
            this.imgNavigator.Images.SetKeyName(15, EncryptedStrings.Get(69866));
            this.imgNavigator.Images.SetKeyName(16, EncryptedStrings.Get(69915));
            this.imgNavigator.Images.SetKeyName(17, EncryptedStrings.Get(69950));
            this.imgNavigator.Images.SetKeyName(18, EncryptedStrings.Get(69981));
            this.imgNavigator.Images.SetKeyName(19, EncryptedStrings.Get(70014));
            this.imgNavigator.Images.SetKeyName(20, EncryptedStrings.Get(41903));
            this.imgNavigator.Images.SetKeyName(21, EncryptedStrings.Get(70047));
            // 
            // navData
            // 
            this.navData.Buttons.Append.ImageIndex = 4;
            this.navData.Buttons.CancelEdit.ImageIndex = 8;
            this.navData.Buttons.CancelEdit.Visible = false;
            this.navData.Buttons.EndEdit.ImageIndex = 11;
            this.navData.Buttons.First.ImageIndex = 0;
            this.navData.Buttons.ImageList = this.imgNavigator;
            this.navData.Buttons.Last.ImageIndex = 3;
            this.navData.Buttons.Next.ImageIndex = 1;
            this.navData.Buttons.NextPage.Visible = false;
            this.navData.Buttons.Prev.ImageIndex = 2;
            this.navData.Buttons.PrevPage.Visible = false;
            this.navData.Buttons.Remove.ImageIndex = 5;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = EncryptedStrings.Get(70339);
            // 
            // colElectrode
            // 
            this.colElectrode.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colElectrode.AppearanceCell.Options.UseBackColor = true;
            this.colElectrode.AppearanceCell.Options.UseTextOptions = true;
            this.colElectrode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colElectrode.FieldName = EncryptedStrings.Get(90885);
            this.colElectrode.Name = EncryptedStrings.Get(165739);
            this.colElectrode.Visible = true;
            this.colElectrode.VisibleIndex = 1;
            // 
            // colType
            // 
            this.colType.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colType.AppearanceCell.Options.UseBackColor = true;
            this.colType.AppearanceCell.Options.UseTextOptions = true;
            this.colType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colType.FieldName = EncryptedStrings.Get(4939);
            this.colType.Name = EncryptedStrings.Get(71943);
            // 
            // colLibrary
            // 
            this.colLibrary.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colLibrary.AppearanceCell.Options.UseBackColor = true;
            this.colLibrary.AppearanceCell.Options.UseTextOptions = true;
            this.colLibrary.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colLibrary.FieldName = EncryptedStrings.Get(14314);
            this.colLibrary.Name = EncryptedStrings.Get(90695);
            // 
            // colTag
            // 
            this.colTag.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colTag.AppearanceCell.Options.UseBackColor = true;
            this.colTag.AppearanceCell.Options.UseTextOptions = true;
            this.colTag.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colTag.FieldName = EncryptedStrings.Get(14442);
            this.colTag.Name = EncryptedStrings.Get(90974);
            this.colTag.Visible = true;
            this.colTag.VisibleIndex = 2;
            // 
            // colDiameter
            // 
            this.colDiameter.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colDiameter.AppearanceCell.Options.UseBackColor = true;
            this.colDiameter.AppearanceCell.Options.UseTextOptions = true;
            this.colDiameter.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colDiameter.Caption = EncryptedStrings.Get(14472);
            this.colDiameter.FieldName = EncryptedStrings.Get(14556);
            this.colDiameter.Name = EncryptedStrings.Get(165764);
            this.colDiameter.Visible = true;
            this.colDiameter.VisibleIndex = 4;
            // 
            // colLength
            // 
            this.colLength.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colLength.AppearanceCell.Options.UseBackColor = true;
            this.colLength.AppearanceCell.Options.UseTextOptions = true;
            this.colLength.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colLength.Caption = EncryptedStrings.Get(97597);
            this.colLength.DisplayFormat.FormatString = EncryptedStrings.Get(9039);
            this.colLength.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLength.FieldName = EncryptedStrings.Get(14613);
            this.colLength.Name = EncryptedStrings.Get(97618);
            this.colLength.Visible = true;
            this.colLength.VisibleIndex = 6;
            // 
            // colConductor
            // 
            this.colConductor.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colConductor.AppearanceCell.Options.UseBackColor = true;
            this.colConductor.AppearanceCell.Options.UseTextOptions = true;
            this.colConductor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colConductor.Caption = EncryptedStrings.Get(80887);
            this.colConductor.FieldName = EncryptedStrings.Get(80887);
            this.colConductor.Name = EncryptedStrings.Get(165787);
            this.colConductor.Visible = true;
            this.colConductor.VisibleIndex = 0;
            // 
            // colPrice
            // 
            this.colPrice.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colPrice.AppearanceCell.Options.UseBackColor = true;
            this.colPrice.AppearanceCell.Options.UseTextOptions = true;
            this.colPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colPrice.Caption = EncryptedStrings.Get(165812);
            this.colPrice.DisplayFormat.FormatString = EncryptedStrings.Get(4300);
            this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice.FieldName = EncryptedStrings.Get(81482);
            this.colPrice.Name = EncryptedStrings.Get(165831);
            this.colPrice.UnboundExpression = EncryptedStrings.Get(165848);
            this.colPrice.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 7;
            // 
            // colSection
            // 
            this.colSection.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colSection.AppearanceCell.Options.UseBackColor = true;
            this.colSection.AppearanceCell.Options.UseTextOptions = true;
            this.colSection.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colSection.Caption = EncryptedStrings.Get(165945);
            this.colSection.FieldName = EncryptedStrings.Get(165711);
            this.colSection.Name = EncryptedStrings.Get(165972);
            this.colSection.Visible = true;
            this.colSection.VisibleIndex = 5;
            // 
            // colDescription
            // 
            this.colDescription.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colDescription.AppearanceCell.Options.UseBackColor = true;
            this.colDescription.Caption = EncryptedStrings.Get(14406);
            this.colDescription.FieldName = EncryptedStrings.Get(14406);
            this.colDescription.Name = EncryptedStrings.Get(90645);
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 3;
            // 
            // ConductorsSummaryForm
            // 
            this.ClientSize = new System.Drawing.Size(861, 390);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject(EncryptedStrings.Get(165993))));
            this.Name = EncryptedStrings.Get(166070);
            this.Controls.SetChildIndex(this.pnlNavigator, 0);
            this.Controls.SetChildIndex(this.gcData, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNavigator)).EndInit();
            this.pnlNavigator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgNavigator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.Columns.GridColumn colElectrode;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colLibrary;
        private DevExpress.XtraGrid.Columns.GridColumn colTag;
        private DevExpress.XtraGrid.Columns.GridColumn colDiameter;
        private DevExpress.XtraGrid.Columns.GridColumn colLength;
        private DevExpress.XtraGrid.Columns.GridColumn colConductor;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colSection;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
    }
}
