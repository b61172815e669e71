/*
 * Wraps a DevExpress grid and a data navigator, both bound to the same BindingSource bsData, as a
 * reusable data-entry control. Initialize stores the application object, localizes the control and
 * its menu items, and builds the grid columns from a field-spec string. Navigator clicks are
 * routed by button type to virtual handlers that derived classes can override, and custom buttons
 * are told apart by their Tag. Deleting, saving and toggling rows all call YB.O on the stored
 * application object. The control then tells its host about adds, deletes, cell edits, list
 * changes and toggles through its public EventHandler fields.
 */
using A;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;

using DevExpress.XtraPrinting;
using DevExpress.Drawing;
using XGSLabData.db;

namespace XGSLab.Controls
{
	public class StandardGrid : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Set only by Initialize. DeleteSelection and the check toggle read moApp.Language and
		/// moApp.Status, so they depend on Initialize having been given a non-null application.
		/// </summary>
		IApplication moApp= null;
		/// <summary>
		/// These are plain delegate fields rather than events, so the host assigns or combines them
		/// directly. Each is raised with this as sender, except OnChangeGridCell, which passes the
		/// grid view instead.
		/// </summary>
		public EventHandler OnChangeGridCell;
		public EventHandler OnAddRecord;
        public EventHandler OnDeleteSelection;
        public EventHandler OnSelectedChanged;
        public EventHandler OnChanged;
        public EventHandler OnClick;
        /// <summary>
        /// Raised at the end of CustomAction for every custom button, after any built-in handling
        /// for the Print, Refresh or Save tags.
        /// </summary>
        public NavigatorButtonClickEventHandler OnCustomButton;

        /// <summary>
        /// Holds the in-place editor from ShownEditor until HiddenEditor, so the value-changed
        /// handler can be detached from the same instance.
        /// </summary>
        DevExpress.XtraEditors.BaseEdit edit;

        private System.ComponentModel.IContainer components;
		public BindingSource bsData;
		public ContextMenuStrip mnuGridData;
        public ToolStripMenuItem mnuDeleteItem;
        public ToolStripMenuItem mnuCheckSelected;
        ToolStripMenuItem mnuCopy;
		public ToolTip toolTip1;
		public System.Windows.Forms.ImageList imageList1;
        private PrintingSystem printingSystem1;
        public DataNavigator navData;
        public DevExpress.XtraGrid.GridControl gcData;
        public GridView gvData;
        public DevExpress.Utils.ImageCollection imageCollection1;
        public ToolStripMenuItem mnuSelectAll;
        public ToolStripMenuItem mnuUnselectAll;

        public StandardGrid()
		{
			InitializeComponent();
		}
        /// <summary>
        /// The getter is true only when all four move buttons are visible. The setter shows or
        /// hides all four together.
        /// </summary>
        public bool ShowMoveButtons
        {
            get
            {
                return (navData.Buttons.First.Visible && navData.Buttons.Last.Visible && navData.Buttons.Next.Visible && navData.Buttons.Prev.Visible);
            }
            set
            {
                navData.Buttons.First.Visible = value;
                navData.Buttons.Last.Visible = value;
                navData.Buttons.Next.Visible = value;
                navData.Buttons.Prev.Visible = value;
            }
        }

        public bool ShowCancelEditButton
        {
            get
            {
                return (navData.Buttons.CancelEdit.Visible);
            }
            set
            {
                navData.Buttons.CancelEdit.Visible = value;
            }
        }

        public bool ShowEditButtons
        {
            get
            {
                return (navData.Buttons.Append.Visible && navData.Buttons.EndEdit.Visible && navData.Buttons.Remove.Visible);
            }
            set
            {
                navData.Buttons.Append.Visible = value;
                navData.Buttons.EndEdit.Visible = value;
                navData.Buttons.Remove.Visible = value;
            }
        }

        /// <summary>
        /// The getter ANDs the visibility of every custom button, so it returns true when there are
        /// none. The setter also affects the designer's Refresh, Save and Print buttons.
        /// </summary>
        public bool ShowOtherButtons
        {
            get
            {
                bool vBtn= true;

                for (int i = 0; i < navData.Buttons.CustomButtons.Count; i++)
                {
                    vBtn &= navData.Buttons.CustomButtons[i].Visible;
                }
                return vBtn;
            }
            set
            {
                for (int i = 0; i < navData.Buttons.CustomButtons.Count; i++)
                {
                    navData.Buttons.CustomButtons[i].Visible = value;
                }
            }
        }

        #region Initialize

        /*Ejemplo de los parámetros
          * ="ID,CODE,Código,False,,80|
          * Name,Name,Nombre,False,,80|
          * LastName,LastName,Apellido Paterno,True,,80|
          * MothersName,MothersName,Apellido Materno,False,,80"
           */
        public void Initialize(IApplication aoApp, string sFields = "")
        {
            // The field is assigned before the null check, so passing null clears it and skips
            // both localization and column setup.
            moApp = aoApp;

            if (moApp == null)
                return;
            moApp.Language.O(this);
            FormatColumns(sFields);
            mnuUnselectAll.Text = aoApp.Language.O(292387);// Unselect All";
            mnuUnselectAll.Image = (Image)A.OZ.Select_all_16x16;
            mnuSelectAll.Text = aoApp.Language.O(69152);// Select All";
            mnuSelectAll.Image = (Image)A.OZ.Select_all_16x16;
            

            mnuDeleteItem.Text = aoApp.Language.O(69087);//Delete";
            mnuDeleteItem.Image = (Image)A.OZ.Clear_16x16;

            mnuCheckSelected.Text = aoApp.Language.O(96594);//Check/Uncheck Selected";
            mnuCheckSelected.Image = (Image)A.OZ.Light_bulb_16x16;

            mnuCopy.Text = aoApp.Language.O(147769);//Copy";
            mnuCopy.Image = (Image)A.OZ.Copy_16x16;
        }

        private void gcData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A)
                if (e.Control)
                {
                    gvData.SelectAll();
                }
        }
        /*
        Ejemplo
        Grid_Summary.FormatColumns("ID,CODE,Código,False,,80|Name,Name,Nombre,False,,80|LastName,LastName,Apellido Paterno,True,,80|MothersName,MothersName,Apellido Materno,False,,80");
         */
        private void FormatColumns(string sFields = "")
        {
            // Columns are built only while the view has none, so a second Initialize call with a
            // different spec changes nothing.
            if (gvData.Columns.Count > 0)
                return;

            // Each "|"-separated entry is one column, given as comma-separated parts. Parts 0 to 3
            // are required, because a shorter entry throws at asField[3]. Empty entries are
            // skipped, so the default empty sFields gives no columns.
            string[] aFields = sFields.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

            Helper.SetupGrid(gvData);

            foreach (string sField in aFields)
            {
                string[] asField = sField.Split(',');

                // For "Name,Name,Nombre,False,,80" the summary is "", the minimum width is 80, and
                // read-only defaults to true because there is no seventh part. An empty sixth part
                // makes int.Parse throw.
                string sSummaryFunction = asField.Length > 4 ? asField[4] : "";
                int iMinWidth = asField.Length > 5 ? int.Parse(asField[5]) : 0;
                bool bReadOnly = asField.Length > 6 ? bool.Parse(asField[6]) : true;

                GridColumn oColumn = Helper.AddGridColumn(gvData, asField[0], asField[1], asField[2], asField[3], sSummaryFunction, iMinWidth, bReadOnly);
            }
        }
        /// <summary>
        /// Matches by Tag.ToString(), so every custom button sharing that tag is shown or hidden.
        /// </summary>
        public void ShowButtonsByName(string name, bool show = true)
        {
            for (int i = 0; i < navData.Buttons.CustomButtons.Count; i++)
            {
                if (navData.Buttons.CustomButtons[i].Tag.ToString() == name)
                {
                    navData.Buttons.CustomButtons[i].Visible = show;
                }
            }
        }

        /// <summary>
        /// The image index refers to imageCollection1, the navigator's image list. The tag is what
        /// CustomAction and ShowButtonsByName match on.
        /// </summary>
        public void CreateCustomButton(int iImageIndex, string sHint, string sTag)
        {
            NavigatorCustomButton c = navData.Buttons.CustomButtons.Add();
            c.ImageIndex = iImageIndex;
            c.Hint = sHint;
            c.Tag = sTag;
        }

        #endregion

        #region Navigator
        /// <summary>
        /// After this call, navigator clicks no longer reach the routing below.
        /// </summary>
        public void RemoveNavHandler()
        {
            navData.ButtonClick -= navData_ButtonClick;
        }
        /// <summary>
        /// The first matching button type is handled and the method returns. Move buttons such as
        /// First or Next match nothing here.
        /// </summary>
        public void navData_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
            {
                RemoveRecord(e);
                return;
            }

            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Append)
            {
                AddRecord(e);
                return;
            }

            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.CancelEdit)
            {
                CancelRecord(e);
                return;
            }

            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.EndEdit)
            {
                SaveRecord(e);
                return;
            }

            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Custom)
                CustomAction(e);
        }

        public virtual void CustomAction(NavigatorButtonClickEventArgs e)
        {
            // Each tag check is independent, and the host callback still runs after the built-in
            // action.
            if (e.Button.Tag.ToString() == "Print")
                gvData.ShowPrintPreview();

            if (e.Button.Tag.ToString() == "Refresh")
                RefreshData(e);

            // Goes through the virtual SaveRecord, so an override in a derived class also applies
            // to the Save button.
            if (e.Button.Tag.ToString() == "Save")
                SaveRecord(e);

            OnCustomButton?.Invoke(this, e);
        }

        /// <summary>
        /// RefreshData, RemoveRecord, CancelRecord and DuplicateRecord have empty bodies here, so
        /// those buttons do nothing unless a derived class overrides them.
        /// </summary>
        public virtual void RefreshData(NavigatorButtonClickEventArgs e)
        {
        }

        public virtual void AddRecord(NavigatorButtonClickEventArgs e)
        {
            if ((OnAddRecord != null))
            {
                OnAddRecord(this, e);
            }
        }

        /// <summary>
        /// Forwards to OnClick with EventArgs.Empty, dropping the incoming sender and arguments.
        /// </summary>
        public virtual void Click(object sender, System.EventArgs e)
		{
			if ((OnClick != null))
			{
				OnClick(this, System.EventArgs.Empty);
			}
		}

		public virtual void RemoveRecord(NavigatorButtonClickEventArgs e)
		{
		}
		public virtual void CancelRecord(NavigatorButtonClickEventArgs e)
		{
		}
		public virtual void SaveRecord(NavigatorButtonClickEventArgs e)
		{
			SaveChanges();
		}
		public virtual void DuplicateRecord(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
		{
		}
		public virtual void DeleteSelection()
        {
            // Nothing is deleted when A.VL.O returns false. Otherwise the rows are removed from
            // the view, YB.O runs, and only then is OnDeleteSelection raised.
            if (!A.VL.O(moApp.Language.O(71236), ""))
                return;
            gvData.DeleteSelectedRows();
            A.YB.O(moApp);

            if ((OnDeleteSelection != null))
            {
                OnDeleteSelection(this, System.EventArgs.Empty);
            }
        }

        #endregion

        #region Databse save

        public void SaveChanges()
        {
            try
            {
                // Any failure while saving is shown to the user here. The toolbar and Save buttons use
                // this path, but DeleteSelection and the check toggle call YB.O
                // directly, so their failures propagate.
                A.YB.O(moApp);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion

        public void ShowErrorDb(Exception ex)
        {
        }

        /// <summary>
        /// Routes through the virtual DeleteSelection, so overrides apply to the menu command too.
        /// </summary>
        private void mnuDeleteItem_Click(object sender, EventArgs e)
        {
            DeleteSelection();
        }

        private void mnuCheckSelected_Click(object sender, EventArgs e)
        {

            // Only in Treeview status does editing need LabFunctions.IsSummaryEditable; in any
            // other status the toggle always proceeds.
            if (moApp.Status.Value == XGSLabGlobals.Enums.XGSLabStatusEnum.Treeview)
                if (!LabFunctions.IsSummaryEditable(moApp))
                    return;

            GridView view = gvData;
            // Each selected SoilResistivity row is flipped on its own, so a selection of enabled
            // and disabled rows swaps both (true,false becomes false,true). Rows of other types
            // are skipped.
            int[] oRows = view.GetSelectedRows();

            for (int i = 0; i < oRows.Length; i++)
            {
                if (view.GetRow(oRows[i]) is SoilResistivity)
                {
                    SoilResistivity oSoilR = view.GetRow(oRows[i]) as SoilResistivity;

                    oSoilR.Enabled = !oSoilR.Enabled;
                }
            }

            // YB.O and OnSelectedChanged run even when no selected row was a SoilResistivity.
            A.YB.O(moApp);

            if ((OnSelectedChanged != null))
            {
                OnSelectedChanged(this, System.EventArgs.Empty);
            }

        }

        private void bsData_AddingNew(object sender, AddingNewEventArgs e)
        {

        }

        private void gvData_InitNewRow(object sender, InitNewRowEventArgs e)
        {
        }

        private void gvData_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (OnChangeGridCell != null)
            {
                OnChangeGridCell(sender, System.EventArgs.Empty);
            }

        }
        private void gvData_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            A.BVN.O(sender, e);
        }
        /// <summary>
        /// Fires for every list change on the binding source, including adds, deletes and resets.
        /// </summary>
        private void bsData_ListChanged(object sender, ListChangedEventArgs e)
        {
            OnChanged?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Changes only the visibility of the check/uncheck menu item; the handler stays wired.
        /// </summary>
        public void VisibleChechedChange(bool bVisible)
        {
            mnuCheckSelected.Visible = bVisible;
        }
        #region Inplace editor

        private void gridView1_ShownEditor(object sender, EventArgs e)
        {
            GridView view = sender as GridView;
            // Subscribing here and unsubscribing in HiddenEditor keeps a single handler on each
            // editor while it is shown.
            edit = view.ActiveEditor;
            edit.EditValueChanged += Edit_EditValueChanged; ;
        }

        private void Edit_EditValueChanged(object sender, EventArgs e)
        {
            // Posting on every value change writes edits into the row at once, rather than when
            // the cell is left. The returned result is ignored.
            var result = gvData.PostEditor();

        }
        private void gridView1_HiddenEditor(object sender, EventArgs e)
        {
            edit.EditValueChanged -= Edit_EditValueChanged; ;
            edit = null;
        }
        #endregion

        /// <summary>
        /// Ctrl+A in gcData_KeyDown does the same thing. Both rely on MultiSelect, which the
        /// designer enables.
        /// </summary>
        private void mnuSelectAll_Click(object sender, EventArgs e)
        {
            gvData.SelectAll();
        }

        /// <summary>
        /// This item and Select All start hidden in the designer, so they appear only if the host
        /// makes them visible.
        /// </summary>
        private void mnuUnselectAll_Click(object sender, EventArgs e)
        {
            gvData.ClearSelection();
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Disposes the components container, which owns the binding source, menu, image lists
			// and printing system created below.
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
		/// The navigator and grid share bsData, so moving with the navigator moves the grid's
		/// current row. The designer's custom buttons carry the tags Refresh, Save and Print that
		/// CustomAction matches, and the grid's embedded navigator buttons are all hidden.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(StandardGrid));
            this.bsData = new System.Windows.Forms.BindingSource(this.components);
            this.mnuGridData = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUnselectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCheckSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.navData = new DevExpress.XtraEditors.DataNavigator();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.gcData = new DevExpress.XtraGrid.GridControl();
            this.gvData = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).BeginInit();
            this.mnuGridData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            this.SuspendLayout();
            // 
            // bsData
            // 
            this.bsData.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.bsData_AddingNew);
            this.bsData.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bsData_ListChanged);
            // 
            // mnuGridData
            // 
            this.mnuGridData.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnuGridData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSelectAll,
            this.mnuUnselectAll,
            this.mnuDeleteItem,
            this.mnuCheckSelected,
            this.mnuCopy});
            this.mnuGridData.Name = "menuStrip1";
            this.mnuGridData.Size = new System.Drawing.Size(181, 136);
            // 
            // mnuSelectAll
            // 
            this.mnuSelectAll.Name = "mnuSelectAll";
            this.mnuSelectAll.Size = new System.Drawing.Size(180, 22);
            this.mnuSelectAll.Text = "Select All";
            this.mnuSelectAll.Visible = false;
            this.mnuSelectAll.Click += new System.EventHandler(this.mnuSelectAll_Click);
            // 
            // mnuUnselectAll
            // 
            this.mnuUnselectAll.Name = "mnuUnselectAll";
            this.mnuUnselectAll.Size = new System.Drawing.Size(180, 22);
            this.mnuUnselectAll.Text = "Unselect All";
            this.mnuUnselectAll.Visible = false;
            this.mnuUnselectAll.Click += new System.EventHandler(this.mnuUnselectAll_Click);
            // 
            // mnuDeleteItem
            // 
            this.mnuDeleteItem.Name = "mnuDeleteItem";
            this.mnuDeleteItem.Size = new System.Drawing.Size(180, 22);
            this.mnuDeleteItem.Text = "Delete";
            this.mnuDeleteItem.Click += new System.EventHandler(this.mnuDeleteItem_Click);
            // 
            // mnuCheckSelected
            // 
            this.mnuCheckSelected.Name = "mnuCheckSelected";
            this.mnuCheckSelected.Size = new System.Drawing.Size(180, 22);
            this.mnuCheckSelected.Text = "Check/Uncheck Selected";
            this.mnuCheckSelected.ToolTipText = "Check/Uncheck Selected for averaging calculus";
            this.mnuCheckSelected.Click += new System.EventHandler(this.mnuCheckSelected_Click);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(180, 22);
            this.mnuCopy.Text = "Copy";
            this.mnuCopy.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Cancel");
            this.imageList1.Images.SetKeyName(1, "AddNewItem");
            this.imageList1.Images.SetKeyName(2, "Charts");
            this.imageList1.Images.SetKeyName(3, "BarCode");
            this.imageList1.Images.SetKeyName(4, "CrossReference");
            this.imageList1.Images.SetKeyName(5, "Apply");
            this.imageList1.Images.SetKeyName(6, "Copy");
            this.imageList1.Images.SetKeyName(7, "Save");
            this.imageList1.Images.SetKeyName(8, "Misc");
            this.imageList1.Images.SetKeyName(9, "New");
            this.imageList1.Images.SetKeyName(10, "Delete");
            this.imageList1.Images.SetKeyName(11, "Cast");
            this.imageList1.Images.SetKeyName(12, "BarCode");
            this.imageList1.Images.SetKeyName(13, "EnterHeaderFooter");
            this.imageList1.Images.SetKeyName(14, "Apply");
            this.imageList1.Images.SetKeyName(15, "Select");
            // 
            // navData
            // 
            this.navData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.navData.Buttons.Append.ImageOptions.ImageIndex = 4;
            this.navData.Buttons.CancelEdit.ImageOptions.ImageIndex = 8;
            this.navData.Buttons.EndEdit.ImageOptions.ImageIndex = 11;
            this.navData.Buttons.First.ImageOptions.ImageIndex = 0;
            this.navData.Buttons.ImageList = this.imageCollection1;
            this.navData.Buttons.Last.ImageOptions.ImageIndex = 3;
            this.navData.Buttons.Next.ImageOptions.ImageIndex = 1;
            this.navData.Buttons.NextPage.Visible = false;
            this.navData.Buttons.Prev.ImageOptions.ImageIndex = 2;
            this.navData.Buttons.PrevPage.Visible = false;
            this.navData.Buttons.Remove.ImageOptions.ImageIndex = 5;
            this.navData.CustomButtons.AddRange(new DevExpress.XtraEditors.NavigatorCustomButton[] {
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 7, true, true, "", "Refresh"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 6, true, false, "", "Save"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 9, true, true, "", "Print")});
            this.navData.DataSource = this.bsData;
            this.navData.Dock = System.Windows.Forms.DockStyle.Top;
            this.navData.Location = new System.Drawing.Point(0, 0);
            this.navData.Name = "navData";
            this.navData.ShowToolTips = true;
            this.navData.Size = new System.Drawing.Size(423, 28);
            this.navData.TabIndex = 12;
            this.navData.Text = "navData";
            this.navData.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.navData_ButtonClick);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.TransparentColor = System.Drawing.SystemColors.Control;
            this.imageCollection1.Images.SetKeyName(0, "Image00");
            this.imageCollection1.Images.SetKeyName(1, "Image01");
            this.imageCollection1.Images.SetKeyName(2, "Image02");
            this.imageCollection1.Images.SetKeyName(3, "Image03");
            this.imageCollection1.Images.SetKeyName(4, "Image04");
            this.imageCollection1.Images.SetKeyName(5, "Image05");
            this.imageCollection1.Images.SetKeyName(6, "Image06");
            this.imageCollection1.Images.SetKeyName(7, "Image07");
            this.imageCollection1.Images.SetKeyName(8, "Image08");
            this.imageCollection1.Images.SetKeyName(9, "Image09");
            this.imageCollection1.Images.SetKeyName(10, "Image10");
            this.imageCollection1.Images.SetKeyName(11, "Image11");
            this.imageCollection1.Images.SetKeyName(12, "Image12");
            this.imageCollection1.Images.SetKeyName(13, "Image13");
            this.imageCollection1.Images.SetKeyName(14, "Image14");
            this.imageCollection1.Images.SetKeyName(15, "Image15");
            this.imageCollection1.Images.SetKeyName(16, "Image16");
            this.imageCollection1.Images.SetKeyName(17, "Delete");
            this.imageCollection1.Images.SetKeyName(18, "Image18");
            this.imageCollection1.Images.SetKeyName(19, "Image19");
            this.imageCollection1.Images.SetKeyName(20, "Image20");
            this.imageCollection1.Images.SetKeyName(21, "Image21");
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
            this.gcData.Location = new System.Drawing.Point(0, 28);
            this.gcData.MainView = this.gvData;
            this.gcData.Name = "gcData";
            this.gcData.Size = new System.Drawing.Size(423, 384);
            this.gcData.TabIndex = 14;
            this.gcData.UseEmbeddedNavigator = true;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            this.gcData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcData_KeyDown);
            // 
            // gvData
            // 
            this.gvData.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gvData.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvData.Appearance.FocusedRow.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold);
            this.gvData.Appearance.FocusedRow.Options.UseFont = true;
            this.gvData.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.gvData.Appearance.OddRow.Options.UseBackColor = true;
            this.gvData.Appearance.SelectedRow.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold);
            this.gvData.Appearance.SelectedRow.Options.UseFont = true;
            this.gvData.GridControl = this.gcData;
            this.gvData.Name = "gvData";
            this.gvData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvData.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvData.OptionsNavigation.AutoFocusNewRow = true;
            this.gvData.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvData.OptionsSelection.MultiSelect = true;
            this.gvData.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gvData.OptionsView.ShowGroupPanel = false;
            this.gvData.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvData_CustomDrawRowIndicator);
            this.gvData.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gvData_InitNewRow);
            this.gvData.HiddenEditor += new System.EventHandler(this.gridView1_HiddenEditor);
            this.gvData.ShownEditor += new System.EventHandler(this.gridView1_ShownEditor);
            this.gvData.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvData_CellValueChanged);
            // 
            // StandardGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.navData);
            this.Name = "StandardGrid";
            this.Size = new System.Drawing.Size(423, 412);
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).EndInit();
            this.mnuGridData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
