namespace XglLibrary.Controls {
  partial class XglPropertyGrid {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XglPropertyGrid));
      this.panTop = new DevExpress.XtraEditors.PanelControl();
      this.btnSort = new DevExpress.XtraEditors.SimpleButton();
      this.btnCategory = new DevExpress.XtraEditors.SimpleButton();
      this.panGrid = new DevExpress.XtraEditors.PanelControl();
      this.propGrid = new DevExpress.XtraVerticalGrid.PropertyGridControl();
      this.propertyDescriptionControl1 = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
      ((System.ComponentModel.ISupportInitialize)(this.panTop)).BeginInit();
      this.panTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panGrid)).BeginInit();
      this.panGrid.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.propGrid)).BeginInit();
      this.SuspendLayout();
      // 
      // panTop
      // 
      this.panTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panTop.Controls.Add(this.btnSort);
      this.panTop.Controls.Add(this.btnCategory);
      this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.panTop.Location = new System.Drawing.Point(0, 0);
      this.panTop.Name = "panTop";
      this.panTop.Size = new System.Drawing.Size(368, 33);
      this.panTop.TabIndex = 0;
      this.panTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ManageMouseMove);
      // 
      // btnSort
      // 
      this.btnSort.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnSort.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSort.ImageOptions.Image")));
      this.btnSort.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.btnSort.Location = new System.Drawing.Point(36, 0);
      this.btnSort.Name = "btnSort";
      this.btnSort.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
      this.btnSort.Size = new System.Drawing.Size(36, 33);
      this.btnSort.TabIndex = 1;
      this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
      // 
      // btnCategory
      // 
      this.btnCategory.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnCategory.ImageOptions.Image = global::XglLibrary.Properties.Resources.group_by;
      this.btnCategory.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.btnCategory.Location = new System.Drawing.Point(0, 0);
      this.btnCategory.Name = "btnCategory";
      this.btnCategory.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
      this.btnCategory.Size = new System.Drawing.Size(36, 33);
      this.btnCategory.TabIndex = 0;
      this.btnCategory.Click += new System.EventHandler(this.btnCategory_Click);
      // 
      // panGrid
      // 
      this.panGrid.Controls.Add(this.propGrid);
      this.panGrid.Controls.Add(this.propertyDescriptionControl1);
      this.panGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panGrid.Location = new System.Drawing.Point(0, 33);
      this.panGrid.Name = "panGrid";
      this.panGrid.Size = new System.Drawing.Size(368, 465);
      this.panGrid.TabIndex = 1;
      // 
      // propGrid
      // 
      this.propGrid.Cursor = System.Windows.Forms.Cursors.Default;
      this.propGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.propGrid.Location = new System.Drawing.Point(2, 2);
      this.propGrid.Name = "propGrid";
      this.propGrid.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
      this.propGrid.Size = new System.Drawing.Size(364, 383);
      this.propGrid.TabIndex = 2;
      this.propGrid.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propGrid_CellValueChanged);
      this.propGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ManageMouseMove);
      // 
      // propertyDescriptionControl1
      // 
      this.propertyDescriptionControl1.AutoHeight = true;
      this.propertyDescriptionControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.propertyDescriptionControl1.Location = new System.Drawing.Point(2, 385);
      this.propertyDescriptionControl1.Name = "propertyDescriptionControl1";
      this.propertyDescriptionControl1.PropertyGrid = this.propGrid;
      this.propertyDescriptionControl1.Size = new System.Drawing.Size(364, 78);
      this.propertyDescriptionControl1.TabIndex = 1;
      this.propertyDescriptionControl1.TabStop = false;
      this.propertyDescriptionControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ManageMouseMove);
      // 
      // XglPropertyGrid
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panGrid);
      this.Controls.Add(this.panTop);
      this.Name = "XglPropertyGrid";
      this.Size = new System.Drawing.Size(368, 498);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ManageMouseMove);
      ((System.ComponentModel.ISupportInitialize)(this.panTop)).EndInit();
      this.panTop.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panGrid)).EndInit();
      this.panGrid.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.propGrid)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.PanelControl panTop;
    private DevExpress.XtraEditors.PanelControl panGrid;
    private DevExpress.XtraEditors.SimpleButton btnCategory;
    public DevExpress.XtraVerticalGrid.PropertyGridControl propGrid;
    private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControl1;
    private DevExpress.XtraEditors.SimpleButton btnSort;
  }
}
