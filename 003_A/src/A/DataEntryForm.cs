/*
 * The form shows a grid above which sits a DataNavigator, and both are bound to the same
 * BindingSource, so they track one current record. Navigator clicks and Ctrl shortcuts meet in
 * nv_ButtonClick, which dispatches by button type to virtual hooks that derived windows can
 * override. Custom buttons are told apart by Tag in CustomAction, which prints, refreshes or
 * saves. The context-menu delete asks for confirmation, deletes the selected DataRows and then
 * calls CN. Small public helpers toggle navigator buttons, hide or format columns, and forward
 * view actions to LJN.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Built on CD; diy, read by the constructor and AN, is a member of that base and not declared
    /// here.
    /// </summary>
    public class DataEntryForm : CD
    {
        private IContainer components;
        public BindingSource djd;
        public ContextMenuStrip dje;
        public ToolStripMenuItem djf;
        public System.Windows.Forms.ToolTip djg;
        public ToolStripMenuItem djh;
        public GridControl dji;
        public GridView djj;
        public PanelControl djk;
        private ToolStripMenuItem djl;
        private PrintingSystem djm;
        public ImageCollection djn;
        private RepositoryItemButtonEdit djo;
        public DataNavigator djp;

        /// <summary>
        /// Backing field of the Name property below. That property hides Control.Name, so this.Name
        /// inside InitializeComponent writes here and does not rename the control.
        /// </summary>
        private string _name = "";

        public DataEntryForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The controls are always built first. If the project context is null, the constructor
        /// returns early, so column auto-population, button hints and change detection are left
        /// unset.
        /// </summary>
        public DataEntryForm(IApplication P): base(P)
        {
            _name = "";
            InitializeComponent();
            if (diy.Project.ctx == null)
                return;

            djj.OptionsBehavior.AutoPopulateColumns = true;
            form_init(P);
            // Turned on after form_init, so edits made through the bound grid are picked up by the
            // context without a manual DetectChanges call.
            diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
            djp.Appearance.Options.UseBackColor = false;
        }

        /// <summary>
        /// Because this property hides Control.Name, the reset of _name in the constructor runs
        /// before InitializeComponent and is then overwritten by the value assigned there.
        /// </summary>
        public string Name { get => _name; set => _name = value; }

        public GridView MainGridView { get => djj; }

        public GridControl MainGridControl { get => dji; }

        /// <summary>
        /// Gives the three custom buttons their tooltip hints by matching each Tag against the same
        /// GDN keys that CustomAction tests, with the text taken from the application's lookup. Any
        /// exception is logged through VL.O and not rethrown, for example a button with a null Tag
        /// or a P that is not a MainApplication.
        /// </summary>
        private void form_init(IApplication P)
        {
            try
            {
                for (int i = 0; i < djp.Buttons.CustomButtons.Count; i++)
                {
                    if (djp.Buttons.CustomButtons[i].Tag.ToString() == GDN.O(139233))
                    {
                        djp.Buttons.CustomButtons[i].Hint = ((MainApplication)P).O.O("Print")!;
                    }
                    if (djp.Buttons.CustomButtons[i].Tag.ToString() == GDN.O(74158))
                    {
                        djp.Buttons.CustomButtons[i].Hint = ((MainApplication)P).O.O("SaveData")!;
                    }
                    if (djp.Buttons.CustomButtons[i].Tag.ToString() == GDN.O(139244))
                    {
                        djp.Buttons.CustomButtons[i].Hint = ((MainApplication)P).O.O("RefreshData")!;
                    }
                }
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(163494), ex);
            }
        }

        /// <summary>
        /// This handler is attached to the view, and grid_KeyDown on the grid control also selects
        /// all, so Ctrl+A may run SelectAll twice for one key press.
        /// </summary>
        private void gv_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A)
            {
                if (e.Control)
                {
                    ((GridView)dji.MainView).SelectAll();
                }
            }
        }

        /// <summary>
        /// For T's public properties, each visible column whose FieldName names a double property
        /// gets a numeric display format and stops using its own back color. Other types keep the
        /// grid's default formatting.
        /// </summary>
        public void gv_column_init<T>(GridView gv)
        {
            var prop = typeof(T).GetProperties();
            foreach (GridColumn c in gv.Columns)
            {
                // Hidden columns are skipped, so a column made visible later keeps its default
                // format.
                if (c.Visible == false)
                    continue;

                var col = prop.SingleOrDefault(x => x.Name == c.FieldName);
                // Unbound or computed columns have no property of that name and are left as they
                // are.
                if (col == null)
                    continue;

                if (col.PropertyType == typeof(double))
                {
                    c.DisplayFormat.FormatString = GDN.O(91032);
                    c.DisplayFormat.FormatType = FormatType.Numeric;
                    c.AppearanceCell.Options.UseBackColor = false;
                }
            }
        }

        /// <summary>
        /// Black cell text in every column (grid_column_font_color). The windows call it as VN(view) at the
        /// end of their load; it is DataEntryForm's only method that takes a bare GridView.
        /// </summary>
        public void VN(GridView gv)
        {
            foreach (GridColumn c in gv.Columns)
            {
                c.AppearanceCell.Options.UseForeColor = true;
                c.AppearanceCell.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Moves all four record-movement buttons together. The page buttons stay hidden as
        /// InitializeComponent left them.
        /// </summary>
        public void nav_goto(bool visible = true)
        {
            djp.Buttons.First.Visible = visible;
            djp.Buttons.Last.Visible = visible;
            djp.Buttons.Next.Visible = visible;
            djp.Buttons.Prev.Visible = visible;
        }

        /// <summary>
        /// Shows or hides the Append and EndEdit buttons (nav_edit). The windows call it as VN(bool): QNN
        /// shows EndEdit again right after VN(false), and this is DataEntryForm's only bool method that hides EndEdit.
        /// </summary>
        public void VN(bool visible)
        {
            djp.Buttons.Append.Visible = visible;
            djp.Buttons.EndEdit.Visible = visible;
        }

        /// <summary>
        /// Acts on all three custom buttons (refresh, save, print), including the save button,
        /// which starts hidden.
        /// </summary>
        public void nav_custom(bool visible = true)
        {
            for (int i = 0; i < djp.Buttons.CustomButtons.Count; i++)
            {
                djp.Buttons.CustomButtons[i].Visible = visible;
            }
        }

        /// <summary>
        /// Only buttons whose Tag string equals tag change. A tag that matches nothing leaves every
        /// button as it is.
        /// </summary>
        public void nav_custom(string tag, bool visible = true)
        {
            for (int i = 0; i < djp.Buttons.CustomButtons.Count; i++)
            {
                if (djp.Buttons.CustomButtons[i].Tag.ToString() == tag)
                {
                    djp.Buttons.CustomButtons[i].Visible = visible;
                }
            }
        }

        /// <summary>
        /// Despite the parameter name, this sets Enabled and not Visible on Append, EndEdit and
        /// Remove, so the buttons stay on screen but greyed out.
        /// </summary>
        public void nav_custom_button(bool visible = true)
        {
            djp.Buttons.Append.Enabled = visible;
            djp.Buttons.EndEdit.Enabled = visible;
            djp.Buttons.Remove.Enabled = visible;
        }

        /// <summary>
        /// Only the grid is hidden; the navigator panel above it stays.
        /// </summary>
        public void visible(bool visible = true)
        {
            dji.Visible = visible;
        }

        /// <summary>show_filter under the name DataEntryForm's windows call it (same parameters and defaults).</summary>
        public void RN(string fieldName, string caption, int visibleIndex) => show_filter(fieldName, caption, visibleIndex);

        /// <summary>Hides the column of the field.</summary>
        public void RN(string fieldName)
        {
            // ColumnByFieldName gives null for an unknown field, so a name that is not a column is
            // ignored.
            GridColumn column = djj.Columns.ColumnByFieldName(fieldName);
            if (column != null)
                column.Visible = false;
        }

        /// <summary>The wait cursor while records load or save; VN puts the normal cursor back.</summary>
        public void RN() => WaitCursor.O();

        public void VN() => WaitCursor.AN();

        /// <summary>
        /// Each navigator type that is handled maps to one hook: Remove to O, Append to FN,
        /// CancelEdit to NN, EndEdit to SaveRecord, and Custom to CustomAction. Other types, such
        /// as First or Next, get no extra handling here.
        /// </summary>
        public void nv_ButtonClick(object? sender, NavigatorButtonClickEventArgs? e)
        {
            if (e.Button.ButtonType == NavigatorButtonType.Remove)
            {
                O(e);
                return;
            }
            if (e.Button.ButtonType == NavigatorButtonType.Append)
            {
                FN(e);
                return;
            }
            if (e.Button.ButtonType == NavigatorButtonType.CancelEdit)
            {
                NN(e);
                return;
            }
            if (e.Button.ButtonType == NavigatorButtonType.EndEdit)
            {
                SaveRecord(e);
                return;
            }
            if (e.Button.ButtonType == NavigatorButtonType.Custom)
            {
                CustomAction(e);
                return;
            }
        }

        /// <summary>
        /// Dispatch is by Tag string. The print branch has no return, but the tags differ, so the
        /// later tests fail and only one branch runs.
        /// </summary>
        public virtual void CustomAction(NavigatorButtonClickEventArgs? e)
        {
            if (e!.Button.Tag.ToString() == GDN.O(139233))
            {
                // AutoWidth is turned off before printing so that columns keep their on-screen
                // widths and are not squeezed to the page.
                djj.OptionsPrint.AutoWidth = false;

                QZ r = new();
                WinControlContainer wc = new();
                // The live grid control is placed in a named band of the QZ report, so the preview
                // shows the grid as it currently looks.
                wc.WinControl = dji;

                r.Bands[GDN.O(14002)].Controls.Add(wc);

                ReportPrintTool printTool = new(r, false);
                printTool.ShowRibbonPreviewDialog();
            }
            if (e!.Button.Tag.ToString() == GDN.O(139244))
            {
                RefreshData(e);
                return;
            }
            if (e!.Button.Tag.ToString() == GDN.O(74158))
            {
                // The save custom button ends in the same SaveRecord hook as the EndEdit button
                // and Ctrl+S.
                SaveRecord(e);
                return;
            }
        }

        private void printingSystem1_CreateArea(object? sender, CreateAreaEventArgs? e)
        {
        }

        public virtual void RefreshData(NavigatorButtonClickEventArgs? e)
        {
        }

        public virtual void FN(NavigatorButtonClickEventArgs? e)
        {
        }

        /// <summary>
        /// The default Remove handling only calls CN and deletes no rows. Row deletion happens in
        /// RecycleBin through the context menu.
        /// </summary>
        public virtual void O(NavigatorButtonClickEventArgs? e)
        {
            CN();
        }

        public virtual void NN(NavigatorButtonClickEventArgs? e)
        {
        }

        /// <summary>
        /// By default saving only calls CN; overrides decide what is persisted.
        /// </summary>
        public virtual void SaveRecord(NavigatorButtonClickEventArgs? e)
        {
            CN();
        }

        public virtual void Save(NavigatorButtonClickEventArgs? e)
        {
        }

        /// <summary>
        /// Ctrl+S, Ctrl+N, Ctrl+D and Ctrl+Z become synthetic clicks on EndEdit, Append, Remove and
        /// CancelEdit, so overridden hooks run exactly as they would for a mouse click. The sender
        /// passed on is the grid, not the navigator.
        /// </summary>
        private void grid_KeyDown(object? sender, KeyEventArgs? e)
        {
            if (e.Control)
                if (e.KeyCode == Keys.S)
                {
                    nv_ButtonClick(sender, new NavigatorButtonClickEventArgs(djp.Buttons.EndEdit));
                }

            if (e.Control)
                if (e.KeyCode == Keys.N)
                {
                    nv_ButtonClick(sender, new NavigatorButtonClickEventArgs(djp.Buttons.Append));
                }

            if (e.Control)
                if (e.KeyCode == Keys.D)
                {
                    nv_ButtonClick(sender, new NavigatorButtonClickEventArgs(djp.Buttons.Remove));
                }

            if (e.Control)
                if (e.KeyCode == Keys.Z)
                {
                    nv_ButtonClick(sender, new NavigatorButtonClickEventArgs(djp.Buttons.CancelEdit));
                }

            if (e.Control)
                if (e.KeyCode == Keys.A)
                {
                    djj!.SelectAll();
                }

            // GridKeyDown runs for every key, shortcuts included, after the built-in handling
            // above.
            GridKeyDown(sender, e);
        }

        /// <summary>
        /// Reached from the first context-menu item through grid_Click. The prompt text comes from
        /// the application's lookup.
        /// </summary>
        public virtual void AN()
        {
            // Rows are deleted only after the user confirms; otherwise the click does nothing.
            if (!VL.O(((MainApplication)diy).O.O(GDN.O(71236)), ""))
                return;

            RecycleBin(djj);
        }

        /// <summary>
        /// Deletes the selected rows of gv. With nothing selected it returns before calling CN.
        /// </summary>
        private void RecycleBin(GridView gv)
        {
            if (gv == null || gv.SelectedRowsCount == 0)
            {
                return;
            }

            // Every row is collected before any is deleted, so deleting does not shift the
            // selected row handles still being read. For example, three selected handles give an
            // array of three DataRows.
            DataRow[] rows = new DataRow[gv.SelectedRowsCount];
            for (int i = 0; i < gv.SelectedRowsCount; i++)
            {
                // GetDataRow gives null when the view is not bound to DataTable or DataView rows,
                // and such rows are skipped by the null-conditional Delete below.
                rows[i] = gv.GetDataRow(gv.GetSelectedRows()[i])!;
            }

            // BeginSort holds back re-sorting and redrawing until EndSort, which sits in finally
            // so the view is released even if Delete or CN throws.
            gv.BeginSort();
            try
            {
                foreach (DataRow r in rows)
                {
                    // DataRow.Delete only marks stored rows as Deleted; rows added and never
                    // accepted are removed outright.
                    r?.Delete();
                }

                CN();
            }
            finally
            {
                gv.EndSort();
            }
        }

        public virtual void GridKeyDown(object? sender, KeyEventArgs? e)
        {
        }

        private void contextMenuStrip1_Opening(object? sender, CancelEventArgs? e)
        {
        }

        private void grid_Click(object? sender, EventArgs? e)
        {
            AN();
        }

        private void bbiCopy_Click(object? sender, EventArgs? e)
        {
            ((GridView)dji.MainView).CopyToClipboard();
        }

        public void select_all()
        {
            // These helpers cast MainView to GridView, which holds because InitializeComponent
            // sets MainView to djj, and then pass the work to LJN.
            LJN.select_all((GridView)dji.MainView);
        }

        public void show_column_chooser()
        {
            LJN.show_column_chooser((GridView)dji.MainView);
        }

        public void show_find_panel(string text)
        {
            LJN.show_find_panel((GridView)dji.MainView, text);
        }

        public void show_filter(string text, string text1 = "", int col = -1)
        {
            LJN.show_filter((GridView)dji.MainView, text, text1, col);
        }

        public GridColumn? column(string field_name)
        {
            return LJN.column((GridView)dji.MainView, field_name);
        }

        public void use_search_filter_panel(string text, string text1 = "", int col = -1)
        {
            LJN.use_filter_panel((GridView)dji.MainView, text, text1, col);
        }

        public void show_filter_panel(bool visible = true)
        {
            LJN.show_filter_panel((GridView)dji.MainView, visible);
        }

        private void gv_PrintInitialize(object? sender, DevExpress.XtraGrid.Views.Base.PrintInitializeEventArgs? e)
        {
        }

        /// <summary>
        /// Components created with the container, such as djd, the tooltip, the image collection and
        /// the printing system, are released here.
        /// </summary>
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
        /// Components and controls are set up between BeginInit/SuspendLayout and
        /// EndInit/ResumeLayout, so each applies its settings once. The navigator and the grid
        /// share djd. The save custom button is created hidden and the other two visible. The
        /// grid's own embedded navigator is turned on, but all its buttons are hidden, so only djp
        /// drives records.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DataEntryForm));
            GridLevelNode gridLevelNode1 = new GridLevelNode();
            djd = new BindingSource(components);
            dje = new ContextMenuStrip(components);
            djh = new ToolStripMenuItem();
            djf = new ToolStripMenuItem();
            djl = new ToolStripMenuItem();
            djg = new System.Windows.Forms.ToolTip(components);
            djk = new PanelControl();
            djp = new DataNavigator();
            djn = new ImageCollection(components);
            dji = new GridControl();
            djj = new GridView();
            djo = new RepositoryItemButtonEdit();
            djm = new PrintingSystem(components);
            ((ISupportInitialize)djd).BeginInit();
            dje.SuspendLayout();
            ((ISupportInitialize)djk).BeginInit();
            djk.SuspendLayout();
            ((ISupportInitialize)djn).BeginInit();
            ((ISupportInitialize)dji).BeginInit();
            ((ISupportInitialize)djj).BeginInit();
            ((ISupportInitialize)djo).BeginInit();
            ((ISupportInitialize)djm).BeginInit();
            SuspendLayout();
            // 
            // dje
            // 
            dje.Items.AddRange(new ToolStripItem[] { djh, djf, djl });
            dje.Name = GDN.O(163537);
            dje.Size = new Size(155, 70);
            dje.Opening += contextMenuStrip1_Opening;
            // 
            // djh
            // 
            djh.Name = GDN.O(163560);
            djh.Size = new Size(154, 22);
            djh.Text = GDN.O(163587);
            djh.Click += grid_Click;
            // 
            // djf
            // 
            djf.Name = GDN.O(163618);
            djf.Size = new Size(154, 22);
            djf.Text = GDN.O(163651);
            djf.ToolTipText = GDN.O(163664);
            djf.Visible = false;
            // 
            // djl
            // 
            djl.Name = GDN.O(1399);
            djl.Size = new Size(154, 22);
            djl.Text = GDN.O(1414);
            djl.Visible = false;
            djl.Click += bbiCopy_Click;
            // 
            // djk
            // 
            djk.BorderStyle = BorderStyles.NoBorder;
            djk.Controls.Add(djp);
            djk.Dock = DockStyle.Top;
            djk.Location = new Point(0, 0);
            djk.Name = GDN.O(1497);
            djk.Size = new Size(513, 28);
            djk.TabIndex = 10;
            // 
            // djp
            // 
            djp.BorderStyle = BorderStyles.NoBorder;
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
            djp.CustomButtons.AddRange(new NavigatorCustomButton[] {
                new NavigatorCustomButton(-1, 7, true, true, "", GDN.O(139244)),
                new NavigatorCustomButton(-1, 6, true, false, "", GDN.O(74158)),
                new NavigatorCustomButton(-1, 9, true, true, "", GDN.O(139233))});
            djp.DataSource = djd;
            djp.Dock = DockStyle.Left;
            djp.Location = new Point(0, 0);
            djp.Name = GDN.O(80116);
            djp.ShowToolTips = true;
            djp.Size = new Size(276, 28);
            djp.TabIndex = 10;
            djp.Text = GDN.O(80116);
            djp.TextLocation = NavigatorButtonsTextLocation.Center;
            djp.TextStringFormat = "";
            djp.ButtonClick += nv_ButtonClick;
            // 
            // djn
            // 
            djn.ImageStream = (ImageCollectionStreamer)resources.GetObject(GDN.O(69280));
            djn.TransparentColor = SystemColors.Control;
            djn.Images.SetKeyName(0, GDN.O(69337));
            djn.Images.SetKeyName(1, GDN.O(69368));
            djn.Images.SetKeyName(2, GDN.O(69397));
            djn.Images.SetKeyName(3, GDN.O(69426));
            djn.Images.SetKeyName(4, GDN.O(69455));
            djn.Images.SetKeyName(5, GDN.O(69482));
            djn.Images.SetKeyName(6, GDN.O(69515));
            djn.Images.SetKeyName(7, GDN.O(69544));
            djn.Images.SetKeyName(8, GDN.O(69579));
            djn.Images.SetKeyName(9, GDN.O(69608));
            djn.Images.SetKeyName(10, GDN.O(69643));
            djn.Images.SetKeyName(11, GDN.O(69708));
            djn.Images.SetKeyName(12, GDN.O(69739));
            djn.Images.SetKeyName(13, GDN.O(69784));
            djn.Images.SetKeyName(14, GDN.O(69813));
            djn.Images.SetKeyName(15, GDN.O(69866));
            djn.Images.SetKeyName(16, GDN.O(69915));
            djn.Images.SetKeyName(17, GDN.O(69950));
            djn.Images.SetKeyName(18, GDN.O(69981));
            djn.Images.SetKeyName(19, GDN.O(70014));
            djn.Images.SetKeyName(20, GDN.O(41903));
            djn.Images.SetKeyName(21, GDN.O(70047));
            // 
            // dji
            // 
            dji.ContextMenuStrip = dje;
            dji.Cursor = Cursors.Default;
            dji.DataSource = djd;
            dji.Dock = DockStyle.Fill;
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
            gridLevelNode1.RelationName = GDN.O(69214);
            dji.LevelTree.Nodes.AddRange(new GridLevelNode[] { gridLevelNode1 });
            dji.Location = new Point(0, 28);
            dji.MainView = djj;
            dji.Name = GDN.O(163783);
            dji.RepositoryItems.AddRange(new RepositoryItem[] { djo });
            dji.Size = new Size(513, 362);
            dji.TabIndex = 11;
            dji.UseEmbeddedNavigator = true;
            dji.ViewCollection.AddRange(new BaseView[] { djj });
            dji.KeyDown += grid_KeyDown;
            // 
            // djj
            // 
            djj.Appearance.EvenRow.BackColor = Color.FromArgb(255, 255, 192);
            djj.Appearance.EvenRow.Options.UseBackColor = true;
            djj.Appearance.OddRow.BackColor = Color.LemonChiffon;
            djj.Appearance.OddRow.Options.UseBackColor = true;
            djj.Appearance.Row.ForeColor = SystemColors.ControlText;
            djj.Appearance.Row.Options.UseForeColor = true;
            djj.GridControl = dji;
            djj.Name = GDN.O(163796);
            djj.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            djj.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
            djj.OptionsNavigation.AutoFocusNewRow = true;
            djj.OptionsSelection.EnableAppearanceFocusedCell = false;
            djj.OptionsSelection.MultiSelect = true;
            djj.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            djj.OptionsView.ShowGroupPanel = false;
            djj.PrintInitialize += gv_PrintInitialize;
            djj.KeyDown += gv_KeyDown;
            // 
            // djo
            // 
            djo.AutoHeight = false;
            djo.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            djo.Name = GDN.O(70339);
            // 
            // DataEntryForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(513, 390);
            Controls.Add(dji);
            Controls.Add(djk);
            IconOptions.Icon = (Icon)resources.GetObject(GDN.O(163809));
            this.Name = GDN.O(163870);
            Text = GDN.O(163870);
            ((ISupportInitialize)djd).EndInit();
            dje.ResumeLayout(false);
            ((ISupportInitialize)djk).EndInit();
            djk.ResumeLayout(false);
            ((ISupportInitialize)djn).EndInit();
            ((ISupportInitialize)dji).EndInit();
            ((ISupportInitialize)djj).EndInit();
            ((ISupportInitialize)djo).EndInit();
            ((ISupportInitialize)djm).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// The navigator step QNN, SoilZoneItemsForm and FormLogs run with true at the end of their load. DataEntryForm has five
        /// bool steps (nav_goto, VN, nav_custom, nav_custom_button, visible) and the callers show none
        /// of them, so it stops here.
        /// </summary>
        public void QN(bool value)
        {
            throw new NotSupportedException("DataEntryForm.QN(bool): which navigator step the windows' load runs is in no file.");
        }
    }
}
