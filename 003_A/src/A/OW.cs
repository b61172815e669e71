/*
 * Shows the project's ConductorSymbols records in a banded grid and lets the user select and
 * delete them. The constructor registers the form with the host application and reads the
 * project's unit setting. Load then fills the grid and builds the context menu. RN reloads the
 * records from the project's Entity Framework context and binds the context's local cache, so
 * edits and removals in the grid act on tracked entities. AN removes the selected rows from that
 * context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using System.Linq;
using XGSLabData.db;
using XGSLabData;

using System.Data.Entity;
using System.Collections.Generic;
using System.Linq.Expressions;
using DevExpress.XtraReports.UI;
using ValvoZa;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.Remoting.Activation;
using PRIROBEXLibrary.Enums;

namespace A {
  public class OW : DataEntryForm {
    public event EventHandler DataChanged;
    private ProjectUnits projectUnits;
    #region IVista Members

    public OW()
      : base() {
      InitializeComponent();
    }

    public OW(IApplication activeWindow) : base(activeWindow) {
      InitializeComponent();

      ((MainApplication)diy).O.O(this);
      ((MainApplication)diy).O.O(djp, GDN.O(71144));

      // Get the unit measurement of the project.
      ProjectInfo pi = YB.krv(diy);
      // Enum.Parse throws if the setting text is not exactly the name of a ProjectUnits member, so
      // a bad setting stops the form from being constructed.
      projectUnits = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), diy.Settings.FN);


      // The menu starts empty here, so the items that Load adds are its only entries.
      dje.Items.Clear();
      bandedGridViewOW.CustomUnboundColumnData += BandedGridView_CustomUnboundColumnData;
    }

    /// <summary>
    /// The data is loaded before the menu items are attached, and each Load adds the clear and
    /// select-all items to the menu.
    /// </summary>
    private void OW_Load(object sender, EventArgs e) {
      RefreshData(null);

      djh.Text = ((MainApplication)diy).O.O(GDN.O(69087));
      djh.Image = OZ.Clear_16x16;
      djh.Click += ClearItem_Click;


      ToolStripMenuItem ctsm = new ToolStripMenuItem(((MainApplication)diy).O.O(GDN.O(69152)), null, SelectAllItem_Click) { Image = OZ.Select_all_16x16 };

      var menuBy = dje.Items.Add(ctsm);

      dje.Items.Add(djh);
    }

    /// <summary>
    /// The navigator arguments are ignored: every refresh reloads the whole table.
    /// </summary>
    public override void RefreshData(NavigatorButtonClickEventArgs e) {
      RN();
    }

    public void RN() {
      try {
        // These early returns leave the method entirely, so VN below runs only when a project and
        // its context exist.
        if (diy.Project == null) return;
        if (diy.Project.ctx == null) return;

        base.RN();


        var pcl = from C in diy.Project.ctx.ConductorSymbols
                  select C;
        // Load runs the query and fills Local, the context's tracked set. Local also holds
        // entities that were added but not yet saved, and leaves out ones marked for deletion.
        pcl.Load();
        // Clearing the data source first detaches the previous list, so the grid rebinds to the
        // new one.
        djd.DataSource = null;
        djd.DataSource = diy.Project.ctx.ConductorSymbols.Local.ToBindingList();

        bandedGridViewOW.RefreshData();
      } catch (Exception kx) {
        // A failure while loading goes to the Exception overload; execution then continues to VN.
        RN(kx);
      }
      VN();
    }

    private void OW_Enter(object sender, EventArgs e) {
      bandedGridViewOW.Invalidate();
    }

    /// <summary>
    /// The open editor is closed first, so a pending cell edit ends before focus moves. A notch
    /// toward the user (for example Delta -120) moves one row down, a positive delta moves up, and
    /// zero moves nothing. Handled stops the grid's own scrolling, so each wheel event moves focus
    /// by exactly one row.
    /// </summary>
    private void BandedGridView_MouseWheel(object sender, MouseEventArgs e) {
      GridView QM = sender as GridView;
      QM.CloseEditor();

      if (e.Delta < 0) {
        QM.MoveNext();
      } else if (e.Delta > 0) {
        QM.MovePrev();
      }
      DXMouseEventArgs.GetMouseArgs(e).Handled = true;
    }

    private void BandedGridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e) {
      BVN.O(sender, e);
    }

    private void SelectAllItem_Click(object sender, EventArgs e) {
      bandedGridViewOW.SelectAll();
    }

    /// <summary>
    /// Any error from AN is reported through VL.O and swallowed, so the menu click never throws.
    /// </summary>
    private void ClearItem_Click(object sender, EventArgs ans) {

      try {
        AN();
      }
      catch (Exception Ex) {
        VL.O(GDN.O(69175), Ex);
        // Management of the exception.
      }
    }

    /// <summary>
    /// The navigator action is handed to the base implementation unchanged.
    /// </summary>
    public override void O(NavigatorButtonClickEventArgs e) {
      var gv = bandedGridViewOW;
      ConductorSymbols CountrieId = (ConductorSymbols)gv.GetRow(gv.FocusedRowHandle); ;
      var POP = CountrieId == null ? null : diy.Project.ctx.ConductorSymbols.Where(T => T.ID == CountrieId.ID).ToList();
      base.O(e);
    }

    /// <summary>
    /// Returns at once when nothing is selected; otherwise it removes each selected entity from the
    /// context, then calls VQN.NN.
    /// </summary>
    public override void AN() {
      var gv = bandedGridViewOW;

      int[] selectedRows = gv.GetSelectedRows();

      if (selectedRows.Length == 0) {
        return; // Exit if no row is selected
      }

      // Loop through each selected row and delete it
      object[] selectedObjects = selectedRows.Select(h => gv.GetRow(h)).ToArray();
      // The rows were copied into an array first because removing entities from the tracked set
      // also removes them from the bound list. That shifts the row handles that GetSelectedRows
      // returned.
      foreach (object row in selectedObjects) {
        // Retrieve the row object 
        ConductorSymbols CountrieId = (ConductorSymbols)row;

        var POP = diy.Project.ctx.ConductorSymbols.Where(T => T.ID == CountrieId.ID).ToList();
        // Remove only marks the entity in the context; nothing reaches the database until changes
        // are saved.
        diy.Project.ctx.ConductorSymbols.Remove(CountrieId);
      }
      VQN.NN(diy);
    }

    private void BandedGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e) {

    }
    #endregion
    #region Methods
    /// <summary>
    /// Selects every row of the grid's main view, whatever view type is currently set.
    /// </summary>
    private void ContextMenu2_Click(object sender, EventArgs e) {
      ((GridView)dji.MainView).SelectAll();
    }
    #endregion
    #region Finalizer
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }
    #endregion

    #region Windows Form Designer generated code
    //Required by the Windows Form Designer
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridViewOW;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemArea;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemVolumen;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemLongitud;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemAmpacidad;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemPPHH;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemOO;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditPartTime;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;

    /// <summary>
    /// Binds the data source to the ConductorSymbols type and shows four columns, bound by field
    /// name: ID, Code, Name and Symbol. The view allows deleting and multi-selecting rows but not
    /// adding them.
    /// </summary>
    private void InitializeComponent() {
      DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
      DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OW));
      this.repositoryItemButtonProLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.repositoryItemButtonProLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.repositoryItemButtonProLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.repositoryItemButtonProLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.repositoryItemButtonCharAT = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.repositoryItemButtonProLookUpEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.repositoryItemButtonProLookUpEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.repositoryItemButtonProLookUpEdit12 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.repositoryItemButtonProLookUpEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.repositoryItemButtonProLookUpEdit13 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.repositoryItemButtonProLookUpEdit14 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.repositoryItemButtonProLookUpEdit150 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.bandedGridViewOW = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
      this.gridBand28 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
      this.colID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
      this.colCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
      this.colName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
      this.colSymbol = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
      this.repositoryItemButtonGrid3 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.repositoryItemLookUpEditPartTime = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
      this.repositoryItemArea = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.repositoryItemVolumen = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.repositoryItemLongitud = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.repositoryItemAmpacidad = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.repositoryItemPPHH = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.repositoryItemOO = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
      this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
      this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
      this.contextMenu2 = new System.Windows.Forms.ToolStripMenuItem();
      ((System.ComponentModel.ISupportInitialize)(this.djd)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dji)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.djj)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.djk)).BeginInit();
      this.djk.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.djn)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonCharAT)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit9)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit10)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit12)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit11)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit13)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit14)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit150)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bandedGridViewOW)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonGrid3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditPartTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemArea)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemVolumen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLongitud)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAmpacidad)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPPHH)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemOO)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
      this.SuspendLayout();
      // 
      // ds
      // 
      this.djd.AllowNew = true;
      this.djd.DataSource = typeof(XGSLabData.db.ConductorSymbols);
      // 
      // gc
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
      gridLevelNode1.RelationName = "Person_18";
      this.dji.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
      this.dji.MainView = this.bandedGridViewOW;
      // 
      // repositoryItemButtonEdit1
      // 
      repositoryItemButtonEdit1.AutoHeight = false;
      repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      repositoryItemButtonEdit1.Name = GDN.O(69227);
      this.dji.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemButtonEdit1,
            this.repositoryItemButtonProLookUpEdit1,
            this.repositoryItemButtonProLookUpEdit2,
            this.repositoryItemButtonProLookUpEdit3,
            this.repositoryItemButtonProLookUpEdit4,
            this.repositoryItemButtonCharAT,
            this.repositoryItemButtonProLookUpEdit9,
            this.repositoryItemButtonProLookUpEdit10,
            this.repositoryItemButtonProLookUpEdit12,
            this.repositoryItemButtonProLookUpEdit11,
            this.repositoryItemButtonProLookUpEdit13,
            this.repositoryItemButtonProLookUpEdit14,
            this.repositoryItemButtonProLookUpEdit150,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemArea,
            this.repositoryItemVolumen,
            this.repositoryItemLongitud,
            this.repositoryItemAmpacidad,
            this.repositoryItemPPHH,
            this.repositoryItemOO,
            this.repositoryItemLookUpEditPartTime,
            this.repositoryItemLookUpEdit2,
            this.repositoryItemLookUpEdit3,
            this.repositoryItemButtonGrid3});
      this.dji.Size = new System.Drawing.Size(923, 362);
      this.dji.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridViewOW});
      // 
      // dg
      // 
      this.djj.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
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
      this.djj.OptionsView.EnableAppearanceEvenRow = true;
      this.djj.OptionsView.EnableAppearanceOddRow = true;
      this.djj.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
      this.djj.OptionsView.ShowGroupPanel = false;
      // 
      // panelControl1
      // 
      this.djk.Size = new System.Drawing.Size(923, 28);
      // 
      // imageCollection1
      // 
      this.djn.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
      this.djn.Images.SetKeyName(0, "first2_16x16.png");
      this.djn.Images.SetKeyName(1, "next_16x16.png");
      this.djn.Images.SetKeyName(2, "prev_16x16.png");
      this.djn.Images.SetKeyName(3, "last2_16x16.png");
      this.djn.Images.SetKeyName(4, "add_16x16.png");
      this.djn.Images.SetKeyName(5, "delete2_16x16.png");
      this.djn.Images.SetKeyName(6, "zoom_16x16.png");
      this.djn.Images.SetKeyName(7, "refresh2_16x16.png");
      this.djn.Images.SetKeyName(8, "cancelpositive_16x16.png");
      this.djn.Images.SetKeyName(9, "downtocell_16x16.png");
      this.djn.Images.SetKeyName(10, "layout_16x16.png");
      this.djn.Images.SetKeyName(11, "apply_16x16.png");
      this.djn.Images.SetKeyName(12, "column_16x16.png");
      this.djn.Images.SetKeyName(13, "autosize_16x16.png");
      this.djn.Images.SetKeyName(14, "groupbyboxcollapse_16x16.png");
      this.djn.Images.SetKeyName(15, "record_16x16.png");
      this.djn.Images.SetKeyName(16, "zoom2_16x16.png");
      this.djn.Images.SetKeyName(17, "filtercustom_16x16.png");
      this.djn.Images.SetKeyName(18, "edit_16x16.png");
      this.djn.Images.SetKeyName(19, "show_16x16.png");
      this.djn.Images.SetKeyName(20, "hide_16x16.png");
      this.djn.Images.SetKeyName(21, "search_16x16.png");
      // 
      // dh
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
      // repositoryItemButtonProLookUpEdit1
      // 
      this.repositoryItemButtonProLookUpEdit1.AutoHeight = false;
      this.repositoryItemButtonProLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.repositoryItemButtonProLookUpEdit1.Name = "repositoryItemButtonProLookUpEdit1";
      // 
      // repositoryItemButtonProLookUpEdit2
      // 
      this.repositoryItemButtonProLookUpEdit2.AutoHeight = false;
      this.repositoryItemButtonProLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.repositoryItemButtonProLookUpEdit2.Name = "repositoryItemButtonProLookUpEdit2";
      // 
      // repositoryItemButtonProLookUpEdit3
      // 
      this.repositoryItemButtonProLookUpEdit3.AutoHeight = false;
      this.repositoryItemButtonProLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.repositoryItemButtonProLookUpEdit3.Name = "repositoryItemButtonProLookUpEdit3";
      // 
      // repositoryItemButtonProLookUpEdit4
      // 
      this.repositoryItemButtonProLookUpEdit4.AutoHeight = false;
      this.repositoryItemButtonProLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.repositoryItemButtonProLookUpEdit4.Name = "repositoryItemButtonProLookUpEdit4";


      // 
      // repositoryItemButtonCharAT
      // 
      this.repositoryItemButtonCharAT.AutoHeight = false;
      this.repositoryItemButtonCharAT.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.repositoryItemButtonCharAT.Name = "repositoryItemButtonCharAT";
      // 
      // repositoryItemButtonProLookUpEdit9
      // 
      this.repositoryItemButtonProLookUpEdit9.AutoHeight = false;
      this.repositoryItemButtonProLookUpEdit9.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.repositoryItemButtonProLookUpEdit9.Name = "repositoryItemButtonProLookUpEdit9";
      // 
      // repositoryItemButtonProLookUpEdit10
      // 
      this.repositoryItemButtonProLookUpEdit10.AutoHeight = false;
      this.repositoryItemButtonProLookUpEdit10.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.repositoryItemButtonProLookUpEdit10.Name = "repositoryItemButtonProLookUpEdit10";
      // 
      // repositoryItemButtonProLookUpEdit12
      // 
      this.repositoryItemButtonProLookUpEdit12.AutoHeight = false;
      this.repositoryItemButtonProLookUpEdit12.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.repositoryItemButtonProLookUpEdit12.Name = "repositoryItemButtonProLookUpEdit12";
      // 
      // repositoryItemButtonProLookUpEdit11
      // 
      this.repositoryItemButtonProLookUpEdit11.AutoHeight = false;
      this.repositoryItemButtonProLookUpEdit11.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.repositoryItemButtonProLookUpEdit11.Name = "repositoryItemButtonProLookUpEdit11";
      // 
      // repositoryItemButtonProLookUpEdit13
      // 
      this.repositoryItemButtonProLookUpEdit13.AutoHeight = false;
      this.repositoryItemButtonProLookUpEdit13.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.repositoryItemButtonProLookUpEdit13.Name = "repositoryItemButtonProLookUpEdit13";
      // 
      // repositoryItemButtonProLookUpEdit14
      // 
      this.repositoryItemButtonProLookUpEdit14.AutoHeight = false;
      this.repositoryItemButtonProLookUpEdit14.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.repositoryItemButtonProLookUpEdit14.Name = "repositoryItemButtonProLookUpEdit14";

      // 
      // repositoryItemButtonProLookUpEdit150
      // 
      this.repositoryItemButtonProLookUpEdit150.AutoHeight = false;
      this.repositoryItemButtonProLookUpEdit150.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.repositoryItemButtonProLookUpEdit150.Name = "repositoryItemButtonProLookUpEdit150";
      // 
      // bandedGridViewOW
      // 
      this.bandedGridViewOW.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
      this.bandedGridViewOW.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
      this.bandedGridViewOW.Appearance.FocusedRow.Options.UseFont = true;
      this.bandedGridViewOW.Appearance.FocusedRow.Options.UseForeColor = true;
      this.bandedGridViewOW.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
      this.bandedGridViewOW.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
      this.bandedGridViewOW.Appearance.SelectedRow.Options.UseFont = true;
      this.bandedGridViewOW.Appearance.SelectedRow.Options.UseForeColor = true;
      this.bandedGridViewOW.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand28});
      this.bandedGridViewOW.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colID,
            this.colCode,
            this.colName,
            this.colSymbol});
      this.bandedGridViewOW.CustomizationFormBounds = new System.Drawing.Rectangle(1464, 326, 216, 215);
      this.bandedGridViewOW.GridControl = this.dji;
      this.bandedGridViewOW.Name = "bandedGridViewOW";
      this.bandedGridViewOW.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
      this.bandedGridViewOW.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
      this.bandedGridViewOW.OptionsNavigation.AutoFocusNewRow = true;
      this.bandedGridViewOW.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.bandedGridViewOW.OptionsSelection.MultiSelect = true;
      this.bandedGridViewOW.OptionsView.ColumnAutoWidth = false;
      this.bandedGridViewOW.OptionsView.ShowGroupPanel = false;
      this.bandedGridViewOW.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.BandedGridView_CustomDrawRowIndicator);
      this.bandedGridViewOW.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.BandedGridView_MouseWheel);
      // 
      // gridBand28
      // 
      this.gridBand28.Caption = "Enumerations";
      this.gridBand28.Columns.Add(this.colID);
      this.gridBand28.Columns.Add(this.colCode);
      this.gridBand28.Columns.Add(this.colName);
      this.gridBand28.Columns.Add(this.colSymbol);
      this.gridBand28.Name = "gridBand28";
      this.gridBand28.VisibleIndex = 0;
      this.gridBand28.Width = 429;
      // 
      // ID
      // 
      this.colID.Caption = "ID";
      this.colID.FieldName = "ID";
      this.colID.Name = "ID";
      this.colID.Visible = true;
      this.colID.Width = 80;
      // 
      // Code
      // 
      this.colCode.Caption = "Code";
      this.colCode.FieldName = "Code";
      this.colCode.Name = "Code";
      this.colCode.Visible = true;
      this.colCode.Width = 119;
      // 
      // Name
      // 
      this.colName.Caption = "Name";
      this.colName.FieldName = "Name";
      this.colName.Name = "Name";
      this.colName.Visible = true;
      this.colName.Width = 108;
      // 
      // Symbol
      // 
      this.colSymbol.Caption = "Symbol";
      this.colSymbol.FieldName = "Symbol";
      this.colSymbol.Name = "Symbol";
      this.colSymbol.Visible = true;
      this.colSymbol.Width = 122;

      // 
      // repositoryItemButtonGrid3
      // 
      this.repositoryItemButtonGrid3.AutoHeight = false;
      this.repositoryItemButtonGrid3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.repositoryItemButtonGrid3.Name = "repositoryItemButtonGrid3";
      // 
      // repositoryItemLookUpEditPartTime
      // 
      this.repositoryItemLookUpEditPartTime.AutoHeight = false;
      this.repositoryItemLookUpEditPartTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repositoryItemLookUpEditPartTime.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID", 34, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None,DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code", 34, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None,DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ShortName", "ShortName", 36, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(14406), GDN.O(14406), 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
      this.repositoryItemLookUpEditPartTime.DisplayMember = GDN.O(14406);
      this.repositoryItemLookUpEditPartTime.Name = "repositoryItemLookUpEditPartTime";
      this.repositoryItemLookUpEditPartTime.NullText = "";
      this.repositoryItemLookUpEditPartTime.ValueMember = "ShortName";
      // 
      // repositoryItemArea
      // 
      this.repositoryItemArea.AutoHeight = false;
      this.repositoryItemArea.Name = "repositoryItemArea";
      // 
      // repositoryItemVolumen
      // 
      this.repositoryItemVolumen.AutoHeight = false;
      this.repositoryItemVolumen.Name = "repositoryItemVolumen";
      // 
      // repositoryItemLongitud
      // 
      this.repositoryItemLongitud.AutoHeight = false;
      this.repositoryItemLongitud.Name = "repositoryItemLongitud";
      // 
      // repositoryItemAmpacidad
      // 
      this.repositoryItemAmpacidad.AutoHeight = false;
      this.repositoryItemAmpacidad.Name = "repositoryItemAmpacidad";
      // 
      // repositoryItemPPHH
      // 
      this.repositoryItemPPHH.AutoHeight = false;
      this.repositoryItemPPHH.Name = "repositoryItemPPHH";
      // 
      // repositoryItemOO
      // 
      this.repositoryItemOO.AutoHeight = false;
      this.repositoryItemOO.Name = "repositoryItemOO";

      // 
      // contextMenu2
      // 
      this.contextMenu2.Name = "contextMenu2";
      this.contextMenu2.Size = new System.Drawing.Size(180, 22);
      this.contextMenu2.Text = "Seleccionar todo";
      this.contextMenu2.Click += new System.EventHandler(this.ContextMenu2_Click);
      // 
      // OW
      // 
      this.ClientSize = new System.Drawing.Size(923, 390);
      this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.IconOptions.Icon")));
      this.Name = "OW";
      this.Text = "Bundle Comfigurator";
      this.Load += new System.EventHandler(this.OW_Load);
      this.Enter += new System.EventHandler(this.OW_Enter);
      this.Controls.SetChildIndex(this.djk, 0);
      this.Controls.SetChildIndex(this.dji, 0);
      ((System.ComponentModel.ISupportInitialize)(this.djd)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dji)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.djj)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.djk)).EndInit();
      this.djk.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.djn)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonCharAT)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit9)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit10)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit12)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit11)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit13)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit14)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonProLookUpEdit150)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bandedGridViewOW)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonGrid3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditPartTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemArea)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemVolumen)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLongitud)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAmpacidad)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPPHH)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemOO)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colID;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colName;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonGrid3;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonProLookUpEdit150;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonProLookUpEdit14;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonProLookUpEdit13;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonProLookUpEdit11;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonProLookUpEdit12;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonProLookUpEdit10;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonProLookUpEdit9;
    private System.Windows.Forms.ToolStripMenuItem contextMenu2;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonCharAT;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand28;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSymbol;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonProLookUpEdit4;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonProLookUpEdit3;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonProLookUpEdit2;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonProLookUpEdit1;
  }
}
