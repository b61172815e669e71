namespace XGSLab.Controls
{
    partial class NetsPortEdit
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetsPortEdit));
            this.navData = new DevExpress.XtraEditors.DataNavigator();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.gcPorts = new DevExpress.XtraGrid.GridControl();
            this.gvPorts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcPorts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPorts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // navData
            // 
            this.navData.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navData.Appearance.Options.UseBackColor = true;
            this.navData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.navData.Buttons.Append.ImageIndex = 4;
            this.navData.Buttons.Append.Visible = false;
            this.navData.Buttons.CancelEdit.ImageIndex = 8;
            this.navData.Buttons.CancelEdit.Visible = false;
            this.navData.Buttons.EndEdit.ImageIndex = 11;
            this.navData.Buttons.EndEdit.Visible = false;
            this.navData.Buttons.First.ImageIndex = 0;
            this.navData.Buttons.First.Visible = false;
            this.navData.Buttons.ImageList = this.imageList1;
            this.navData.Buttons.Last.ImageIndex = 3;
            this.navData.Buttons.Last.Visible = false;
            this.navData.Buttons.Next.ImageIndex = 1;
            this.navData.Buttons.Next.Visible = false;
            this.navData.Buttons.NextPage.Visible = false;
            this.navData.Buttons.Prev.ImageIndex = 2;
            this.navData.Buttons.Prev.Visible = false;
            this.navData.Buttons.PrevPage.Visible = false;
            this.navData.Buttons.Remove.ImageIndex = 5;
            this.navData.Buttons.Remove.Visible = false;
            this.navData.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.navData.CustomButtons.AddRange(new DevExpress.XtraEditors.NavigatorCustomButton[] {
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 4, true, false, "", "AddLoad"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 16, true, true, "", "Duplicate"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 5, true, true, "", "DeleteLoad"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 7, true, true, "", "RefreshData"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 6, true, false, "", "CustomButton5"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 9, true, false, "", "CustomButton6")});
            this.navData.Dock = System.Windows.Forms.DockStyle.Top;
            this.navData.Location = new System.Drawing.Point(0, 0);
            this.navData.Name = "navData";
            this.navData.ShowToolTips = true;
            this.navData.Size = new System.Drawing.Size(385, 28);
            this.navData.TabIndex = 13;
            this.navData.Text = "navData";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // gcPorts
            // 
            this.gcPorts.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcPorts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPorts.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcPorts.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcPorts.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcPorts.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcPorts.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcPorts.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcPorts.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcPorts.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcPorts.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcPorts.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcPorts.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcPorts.Location = new System.Drawing.Point(0, 28);
            this.gcPorts.MainView = this.gvPorts;
            this.gcPorts.Name = "gcPorts";
            this.gcPorts.Size = new System.Drawing.Size(385, 255);
            this.gcPorts.TabIndex = 14;
            this.gcPorts.UseEmbeddedNavigator = true;
            this.gcPorts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPorts,
            this.gridView2});
            this.gcPorts.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcPorts_ProcessGridKey);
            this.gcPorts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcPorts_KeyDown);
            // 
            // gvPorts
            // 
            this.gvPorts.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gvPorts.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvPorts.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.gvPorts.Appearance.OddRow.Options.UseBackColor = true;
            this.gvPorts.GridControl = this.gcPorts;
            this.gvPorts.Name = "gvPorts";
            this.gvPorts.OptionsView.ShowGroupPanel = false;
            this.gvPorts.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvPorts_RowCellStyle);
            this.gvPorts.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvPorts_ShowingEditor);
            this.gvPorts.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvPorts_CellValueChanged);
            this.gvPorts.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gvPorts_InvalidRowException);
            this.gvPorts.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvPorts_ValidateRow);
            this.gvPorts.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.gvPorts_InvalidValueException);
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gcPorts;
            this.gridView2.Name = "gridView2";
            // 
            // NetsPortEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcPorts);
            this.Controls.Add(this.navData);
            this.Name = "NetsPortEdit";
            this.Size = new System.Drawing.Size(385, 283);
            this.Load += new System.EventHandler(this.NetsPortEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcPorts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPorts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.DataNavigator navData;
        public System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPorts;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        public DevExpress.XtraGrid.GridControl gcPorts;
    }
}
