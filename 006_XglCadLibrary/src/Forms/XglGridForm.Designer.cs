namespace XglCadLibrary.Forms
{
    partial class XglGridForm
    {
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XglGridForm));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.bsData = new System.Windows.Forms.BindingSource(this.components);
            this.mnuGridData = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCheckSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panTop = new DevExpress.XtraEditors.PanelControl();
            this.navData = new DevExpress.XtraEditors.DataNavigator();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.gcData = new DevExpress.XtraGrid.GridControl();
            this.gvData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).BeginInit();
            this.mnuGridData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panTop)).BeginInit();
            this.panTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuGridData
            // 
            this.mnuGridData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDeleteItem,
            this.mnuCheckSelected,
            this.mnuCopyItem});
            this.mnuGridData.Name = "mnuGridData";
            this.mnuGridData.Size = new System.Drawing.Size(155, 70);
            this.mnuGridData.Opening += new System.ComponentModel.CancelEventHandler(this.onGridContextMenu);
            // 
            // mnuDeleteItem
            // 
            this.mnuDeleteItem.Name = "mnuDeleteItem";
            this.mnuDeleteItem.Size = new System.Drawing.Size(154, 22);
            this.mnuDeleteItem.Text = "Delete selection";
            this.mnuDeleteItem.Click += new System.EventHandler(this.onDeleteItemClick);
            // 
            // mnuCheckSelected
            // 
            this.mnuCheckSelected.Name = "mnuCheckSelected";
            this.mnuCheckSelected.Size = new System.Drawing.Size(154, 22);
            this.mnuCheckSelected.Text = "Check";
            this.mnuCheckSelected.ToolTipText = "Checks the selected rows";
            this.mnuCheckSelected.Visible = false;
            // 
            // mnuCopyItem
            // 
            this.mnuCopyItem.Name = "mnuCopy";
            this.mnuCopyItem.Size = new System.Drawing.Size(154, 22);
            this.mnuCopyItem.Text = "Copy";
            this.mnuCopyItem.Visible = false;
            this.mnuCopyItem.Click += new System.EventHandler(this.onCopyItemClick);
            // 
            // panTop
            // 
            this.panTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panTop.Controls.Add(this.navData);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(513, 28);
            this.panTop.TabIndex = 10;
            // 
            // navData
            // 
            this.navData.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navData.Appearance.Options.UseBackColor = true;
            this.navData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.navData.Buttons.Append.ImageIndex = 4;
            this.navData.Buttons.CancelEdit.ImageIndex = 8;
            this.navData.Buttons.CancelEdit.Visible = false;
            this.navData.Buttons.EndEdit.ImageIndex = 11;
            this.navData.Buttons.First.ImageIndex = 0;
            this.navData.Buttons.ImageList = this.imageCollection1;
            this.navData.Buttons.Last.ImageIndex = 3;
            this.navData.Buttons.Next.ImageIndex = 1;
            this.navData.Buttons.NextPage.Visible = false;
            this.navData.Buttons.Prev.ImageIndex = 2;
            this.navData.Buttons.PrevPage.Visible = false;
            this.navData.Buttons.Remove.ImageIndex = 5;
            this.navData.CustomButtons.AddRange(new DevExpress.XtraEditors.NavigatorCustomButton[] {
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 7, true, true, "", "refresh"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 6, true, false, "", "save"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 9, true, true, "", "zoom")});
            this.navData.DataSource = this.bsData;
            this.navData.Dock = System.Windows.Forms.DockStyle.Left;
            this.navData.Location = new System.Drawing.Point(0, 0);
            this.navData.Name = "navData";
            this.navData.ShowToolTips = true;
            this.navData.Size = new System.Drawing.Size(276, 28);
            this.navData.TabIndex = 10;
            this.navData.Text = "navData";
            this.navData.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.Center;
            this.navData.TextStringFormat = "";
            this.navData.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.nav_ButtonClick);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.TransparentColor = System.Drawing.SystemColors.Control;
            this.imageCollection1.Images.SetKeyName(0, "image0");
            this.imageCollection1.Images.SetKeyName(1, "image1");
            this.imageCollection1.Images.SetKeyName(2, "image2");
            this.imageCollection1.Images.SetKeyName(3, "image3");
            this.imageCollection1.Images.SetKeyName(4, "image4");
            this.imageCollection1.Images.SetKeyName(5, "image5");
            this.imageCollection1.Images.SetKeyName(6, "image6");
            this.imageCollection1.Images.SetKeyName(7, "image7");
            this.imageCollection1.Images.SetKeyName(8, "image8");
            this.imageCollection1.Images.SetKeyName(9, "image9");
            this.imageCollection1.Images.SetKeyName(10, "image10");
            this.imageCollection1.Images.SetKeyName(11, "image11");
            this.imageCollection1.Images.SetKeyName(12, "image12");
            this.imageCollection1.Images.SetKeyName(13, "image13");
            this.imageCollection1.Images.SetKeyName(14, "image14");
            this.imageCollection1.Images.SetKeyName(15, "image15");
            this.imageCollection1.Images.SetKeyName(16, "image16");
            this.imageCollection1.Images.SetKeyName(17, "image17");
            this.imageCollection1.Images.SetKeyName(18, "image18");
            this.imageCollection1.Images.SetKeyName(19, "image19");
            this.imageCollection1.Images.SetKeyName(20, "image20");
            this.imageCollection1.Images.SetKeyName(21, "image21");
            // 
            // gcData
            // 
            this.gcData.ContextMenuStrip = this.mnuGridData;
            this.gcData.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcData.DataSource = this.bsData;
            this.gcData.Dock = System.Windows.Forms.DockStyle.Fill;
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
            gridLevelNode1.RelationName = "Level1";
            this.gcData.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gcData.Location = new System.Drawing.Point(0, 28);
            this.gcData.MainView = this.gvData;
            this.gcData.Name = "gcData";
            this.gcData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.gcData.Size = new System.Drawing.Size(513, 362);
            this.gcData.TabIndex = 11;
            this.gcData.UseEmbeddedNavigator = true;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            this.gcData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcData_keyDown);
            // 
            // gvData
            // 
            this.gvData.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gvData.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvData.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.gvData.Appearance.OddRow.Options.UseBackColor = true;
            this.gvData.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gvData.Appearance.Row.Options.UseForeColor = true;
            this.gvData.GridControl = this.gcData;
            this.gvData.Name = "gvData";
            this.gvData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvData.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvData.OptionsBehavior.AutoPopulateColumns = false;
            this.gvData.OptionsNavigation.AutoFocusNewRow = true;
            this.gvData.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvData.OptionsSelection.MultiSelect = true;
            this.gvData.OptionsView.ShowGroupPanel = false;
            this.gvData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcData_keyDown);
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // XglGridForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(513, 390);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.panTop);
            this.Name = "XglGridForm";
            this.Load += new System.EventHandler(this.onLoad);
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).EndInit();
            this.mnuGridData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panTop)).EndInit();
            this.panTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.BindingSource bsData;
        public System.Windows.Forms.ContextMenuStrip mnuGridData;
        public System.Windows.Forms.ToolStripMenuItem mnuCheckSelected;
        public System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.ToolStripMenuItem mnuDeleteItem;
        public DevExpress.XtraGrid.GridControl gcData;
        public DevExpress.XtraGrid.Views.Grid.GridView gvData;
        public DevExpress.XtraEditors.PanelControl panTop;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyItem;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem1;
        public DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        public DevExpress.XtraEditors.DataNavigator navData;
    }
}
