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
    /// Base data-entry window: a grid and a navigator bound to the same BindingSource, with virtual
    /// hooks that descendant windows override for record-specific actions.
    /// </summary>
    public class RD : CD
    {
        private IContainer components;
        public BindingSource bs;
        public ContextMenuStrip contextMenuStrip1;
        public ToolStripMenuItem menuItem2;
        public System.Windows.Forms.ToolTip toolTip1;
        public ToolStripMenuItem menuItem1;
        public GridControl gc;
        public GridView gv;
        public PanelControl panelControl1;
        private ToolStripMenuItem menuItemCopy;
        private PrintingSystem printingSystem1;
        public ImageCollection imageCollection1;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        public DataNavigator nv;

        private string _name = "";

        public RD()
        {
            InitializeComponent();
        }

        public RD(IG P): base(P)
        {
            _name = "";
            InitializeComponent();
            // Without a context the constructor stops after building the controls, so columns are
            // not auto-populated, hints are not set and change detection is left as it was.
            if (xbp.Project.ctx == null)
                return;

            gv.OptionsBehavior.AutoPopulateColumns = true;
            form_init(P);
            // Change detection is switched on for the shared context, so edits made through the
            // grid are picked up when the data is saved.
            xbp.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
            nv.Appearance.Options.UseBackColor = false;
        }

        public string Name { get => _name; set => _name = value; }

        public GridView MainGridView { get => gv; }

        public GridControl MainGridControl { get => gc; }

        private void form_init(IG P)
        {
            try
            {
                // Each custom button is matched by its Tag, so a button added with a null Tag
                // throws here; the catch logs it and the remaining hints are left unset.
                for (int i = 0; i < nv.Buttons.CustomButtons.Count; i++)
                {
                    if (nv.Buttons.CustomButtons[i].Tag.ToString() == MHUC_Res.MHUC_Res.HXJV[139233])
                    {
                        nv.Buttons.CustomButtons[i].Hint = ((BL)P).UPM("Print")!;
                    }
                    if (nv.Buttons.CustomButtons[i].Tag.ToString() == MHUC_Res.MHUC_Res.HXJV[74158])
                    {
                        nv.Buttons.CustomButtons[i].Hint = ((BL)P).UPM("SaveData")!;
                    }
                    if (nv.Buttons.CustomButtons[i].Tag.ToString() == MHUC_Res.MHUC_Res.HXJV[139244])
                    {
                        nv.Buttons.CustomButtons[i].Hint = ((BL)P).UPM("RefreshData")!;
                    }
                }
            }
            catch (Exception ex)
            {
                LJN.write(MHUC_Res.MHUC_Res.HXJV[163494], ex);
            }
        }

        /// <summary>
        /// This handler is attached to both the grid control and its view, so Ctrl+A may run
        /// SelectAll twice for one key press.
        /// </summary>
        private void gv_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A)
            {
                if (e.Control)
                {
                    ((GridView)gc.MainView).SelectAll();
                }
            }
        }

        /// <summary>
        /// Only visible columns whose field name matches a property of T are formatted.
        /// SingleOrDefault throws if T has two properties with that name, for example when a
        /// derived class hides a base property with new.
        /// </summary>
        public void gv_column_init<T>(GridView gv)
        {
            var prop = typeof(T).GetProperties();
            foreach (GridColumn c in gv.Columns)
            {
                if (c.Visible == false)
                    continue;

                var col = prop.SingleOrDefault(x => x.Name == c.FieldName);
                if (col == null)
                    continue;

                // The numeric format is applied only to properties declared exactly as double;
                // nullable double and other numeric types keep the default format.
                if (col.PropertyType == typeof(double))
                {
                    c.DisplayFormat.FormatString = MHUC_Res.MHUC_Res.HXJV[91032];
                    c.DisplayFormat.FormatType = FormatType.Numeric;
                    c.AppearanceCell.Options.UseBackColor = false;
                }
            }
        }

        public void grid_column_font_color(GridView gv)
        {
            foreach (GridColumn c in gv.Columns)
            {
                c.AppearanceCell.Options.UseForeColor = true;
                c.AppearanceCell.ForeColor = Color.Black;
            }
        }

        public void nav_goto(bool visible = true)
        {
            nv.Buttons.First.Visible = visible;
            nv.Buttons.Last.Visible = visible;
            nv.Buttons.Next.Visible = visible;
            nv.Buttons.Prev.Visible = visible;
        }

        public void nav_edit(bool visible = true)
        {
            nv.Buttons.Append.Visible = visible;
            nv.Buttons.EndEdit.Visible = visible;
        }

        /// <summary>
        /// This overload shows or hides every custom button. The overload that takes a tag affects
        /// only the buttons whose Tag text equals that tag.
        /// </summary>
        public void nav_custom(bool visible = true)
        {
            for (int i = 0; i < nv.Buttons.CustomButtons.Count; i++)
            {
                nv.Buttons.CustomButtons[i].Visible = visible;
            }
        }

        public void nav_custom(string tag, bool visible = true)
        {
            for (int i = 0; i < nv.Buttons.CustomButtons.Count; i++)
            {
                if (nv.Buttons.CustomButtons[i].Tag.ToString() == tag)
                {
                    nv.Buttons.CustomButtons[i].Visible = visible;
                }
            }
        }

        /// <summary>
        /// Despite the name, this enables or disables the built-in Append, EndEdit and Remove
        /// buttons, not the custom ones.
        /// </summary>
        public void nav_custom_button(bool visible = true)
        {
            nv.Buttons.Append.Enabled = visible;
            nv.Buttons.EndEdit.Enabled = visible;
            nv.Buttons.Remove.Enabled = visible;
        }

        public void visible(bool visible = true)
        {
            gc.Visible = visible;
        }

        /// <summary>
        /// Each button type is sent to its own virtual handler. Types with no branch here, such as
        /// First or Next, fall through to the navigator's default behaviour.
        /// </summary>
        public void nv_ButtonClick(object? sender, NavigatorButtonClickEventArgs? e)
        {
            if (e.Button.ButtonType == NavigatorButtonType.Remove)
            {
                RemoveRecord(e);
                return;
            }
            if (e.Button.ButtonType == NavigatorButtonType.Append)
            {
                AppendRecord(e);
                return;
            }
            if (e.Button.ButtonType == NavigatorButtonType.CancelEdit)
            {
                CancelRecord(e);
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
        /// Custom buttons are told apart by their Tag strings. The print branch has no return, so
        /// the checks that follow still run but cannot match the same tag.
        /// </summary>
        public virtual void CustomAction(NavigatorButtonClickEventArgs? e)
        {
            if (e!.Button.Tag.ToString() == MHUC_Res.MHUC_Res.HXJV[139233])
            {
                // With auto width off, columns print at their own widths instead of being squeezed
                // to fit the page width.
                gv.OptionsPrint.AutoWidth = false;

                QZ r = new();
                WinControlContainer wc = new();
                wc.WinControl = gc;

                // The live grid control is wrapped and placed in the named band of the report, so
                // the preview shows the grid's current rows and layout.
                r.Bands[MHUC_Res.MHUC_Res.HXJV[14002]].Controls.Add(wc);

                ReportPrintTool printTool = new(r, false);
                printTool.ShowRibbonPreviewDialog();
            }
            if (e!.Button.Tag.ToString() == MHUC_Res.MHUC_Res.HXJV[139244])
            {
                RefreshData(e);
                return;
            }
            if (e!.Button.Tag.ToString() == MHUC_Res.MHUC_Res.HXJV[74158])
            {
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

        public virtual void AppendRecord(NavigatorButtonClickEventArgs? e)
        {
        }

        /// <summary>
        /// By default Remove does not delete anything here; it only saves the context. Descendants
        /// override this to delete the record first.
        /// </summary>
        public virtual void RemoveRecord(NavigatorButtonClickEventArgs? e)
        {
            SaveRecord_database();
        }

        public virtual void CancelRecord(NavigatorButtonClickEventArgs? e)
        {
        }

        public virtual void SaveRecord(NavigatorButtonClickEventArgs? e)
        {
            SaveRecord_database();
        }

        public virtual void Save(NavigatorButtonClickEventArgs? e)
        {
        }

        /// <summary>
        /// The shortcuts go through nv_ButtonClick, so overridden handlers run just as they would
        /// for a button click. GridKeyDown runs last for every key, including the ones already
        /// handled here.
        /// </summary>
        private void grid_KeyDown(object? sender, KeyEventArgs? e)
        {
            if (e.Control)
                if (e.KeyCode == Keys.S)
                {
                    nv_ButtonClick(sender, new NavigatorButtonClickEventArgs(nv.Buttons.EndEdit));
                }

            if (e.Control)
                if (e.KeyCode == Keys.N)
                {
                    nv_ButtonClick(sender, new NavigatorButtonClickEventArgs(nv.Buttons.Append));
                }

            if (e.Control)
                if (e.KeyCode == Keys.D)
                {
                    nv_ButtonClick(sender, new NavigatorButtonClickEventArgs(nv.Buttons.Remove));
                }

            if (e.Control)
                if (e.KeyCode == Keys.Z)
                {
                    nv_ButtonClick(sender, new NavigatorButtonClickEventArgs(nv.Buttons.CancelEdit));
                }

            if (e.Control)
                if (e.KeyCode == Keys.A)
                {
                    gv!.SelectAll();
                }

            GridKeyDown(sender, e);
        }

        public virtual void search()
        {
            // Rows are deleted only when the looked-up resource value equals the empty string;
            // otherwise the click does nothing.
            if (!LJN.str_equal(((BL)xbp).UPM(MHUC_Res.MHUC_Res.HXJV[71236]), ""))
                return;

            RecycleBin(gv);
        }

        private void RecycleBin(GridView gv)
        {
            if (gv == null || gv.SelectedRowsCount == 0)
            {
                return;
            }

            // The selected rows are collected before any Delete call, because deleting rows
            // changes the selection and its row handles.
            DataRow[] rows = new DataRow[gv.SelectedRowsCount];
            for (int i = 0; i < gv.SelectedRowsCount; i++)
            {
                // Rows whose handle has no DataRow, such as group rows or rows not backed by a
                // DataTable, are stored as null and skipped by the null-conditional Delete.
                rows[i] = gv.GetDataRow(gv.GetSelectedRows()[i])!;
            }

            // Sorting is suspended while deleting and saving, so the view does not re-sort after
            // each row and is restored in finally even if the save throws.
            gv.BeginSort();
            try
            {
                foreach (DataRow r in rows)
                {
                    r?.Delete();
                }

                FUD.save(xbp, false);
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
            search();
        }

        private void bbiCopy_Click(object? sender, EventArgs? e)
        {
            ((GridView)gc.MainView).CopyToClipboard();
        }

        public void select_all()
        {
            LJN.select_all((GridView)gc.MainView);
        }

        public void show_column_chooser()
        {
            LJN.show_column_chooser((GridView)gc.MainView);
        }

        public void show_find_panel(string text)
        {
            LJN.show_find_panel((GridView)gc.MainView, text);
        }

        public void show_filter(string text, string text1 = "", int col = -1)
        {
            LJN.show_filter((GridView)gc.MainView, text, text1, col);
        }

        public GridColumn? column(string field_name)
        {
            return LJN.column((GridView)gc.MainView, field_name);
        }

        public void use_search_filter_panel(string text, string text1 = "", int col = -1)
        {
            LJN.use_filter_panel((GridView)gc.MainView, text, text1, col);
        }

        public void show_filter_panel(bool visible = true)
        {
            LJN.show_filter_panel((GridView)gc.MainView, visible);
        }

        private void gv_PrintInitialize(object? sender, DevExpress.XtraGrid.Views.Base.PrintInitializeEventArgs? e)
        {
        }

        /// <summary>
        /// Components created with the container, such as bs, the tooltip, the image collection and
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RD));
            GridLevelNode gridLevelNode1 = new GridLevelNode();
            bs = new BindingSource(components);
            contextMenuStrip1 = new ContextMenuStrip(components);
            menuItem1 = new ToolStripMenuItem();
            menuItem2 = new ToolStripMenuItem();
            menuItemCopy = new ToolStripMenuItem();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            panelControl1 = new PanelControl();
            nv = new DataNavigator();
            imageCollection1 = new ImageCollection(components);
            gc = new GridControl();
            gv = new GridView();
            repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
            printingSystem1 = new PrintingSystem(components);
            ((ISupportInitialize)bs).BeginInit();
            contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)imageCollection1).BeginInit();
            ((ISupportInitialize)gc).BeginInit();
            ((ISupportInitialize)gv).BeginInit();
            ((ISupportInitialize)repositoryItemButtonEdit1).BeginInit();
            ((ISupportInitialize)printingSystem1).BeginInit();
            SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { menuItem1, menuItem2, menuItemCopy });
            contextMenuStrip1.Name = MHUC_Res.MHUC_Res.HXJV[163537];
            contextMenuStrip1.Size = new Size(155, 70);
            contextMenuStrip1.Opening += contextMenuStrip1_Opening;
            // 
            // menuItem1
            // 
            menuItem1.Name = MHUC_Res.MHUC_Res.HXJV[163560];
            menuItem1.Size = new Size(154, 22);
            menuItem1.Text = MHUC_Res.MHUC_Res.HXJV[163587];
            menuItem1.Click += grid_Click;
            // 
            // menuItem2
            // 
            menuItem2.Name = MHUC_Res.MHUC_Res.HXJV[163618];
            menuItem2.Size = new Size(154, 22);
            menuItem2.Text = MHUC_Res.MHUC_Res.HXJV[163651];
            menuItem2.ToolTipText = MHUC_Res.MHUC_Res.HXJV[163664];
            menuItem2.Visible = false;
            // 
            // menuItemCopy
            // 
            menuItemCopy.Name = MHUC_Res.MHUC_Res.HXJV[1399];
            menuItemCopy.Size = new Size(154, 22);
            menuItemCopy.Text = MHUC_Res.MHUC_Res.HXJV[1414];
            menuItemCopy.Visible = false;
            menuItemCopy.Click += bbiCopy_Click;
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = BorderStyles.NoBorder;
            panelControl1.Controls.Add(nv);
            panelControl1.Dock = DockStyle.Top;
            panelControl1.Location = new Point(0, 0);
            panelControl1.Name = MHUC_Res.MHUC_Res.HXJV[1497];
            panelControl1.Size = new Size(513, 28);
            panelControl1.TabIndex = 10;
            // 
            // nv
            // 
            nv.BorderStyle = BorderStyles.NoBorder;
            nv.Buttons.Append.ImageIndex = 4;
            nv.Buttons.CancelEdit.ImageIndex = 8;
            nv.Buttons.CancelEdit.Visible = false;
            nv.Buttons.EndEdit.ImageIndex = 11;
            nv.Buttons.First.ImageIndex = 0;
            nv.Buttons.ImageList = imageCollection1;
            nv.Buttons.Last.ImageIndex = 3;
            nv.Buttons.Next.ImageIndex = 1;
            nv.Buttons.NextPage.Visible = false;
            nv.Buttons.Prev.ImageIndex = 2;
            nv.Buttons.PrevPage.Visible = false;
            nv.Buttons.Remove.ImageIndex = 5;
            nv.CustomButtons.AddRange(new NavigatorCustomButton[] {
                new NavigatorCustomButton(-1, 7, true, true, "", MHUC_Res.MHUC_Res.HXJV[139244]),
                new NavigatorCustomButton(-1, 6, true, false, "", MHUC_Res.MHUC_Res.HXJV[74158]),
                new NavigatorCustomButton(-1, 9, true, true, "", MHUC_Res.MHUC_Res.HXJV[139233])});
            nv.DataSource = bs;
            nv.Dock = DockStyle.Left;
            nv.Location = new Point(0, 0);
            nv.Name = MHUC_Res.MHUC_Res.HXJV[80116];
            nv.ShowToolTips = true;
            nv.Size = new Size(276, 28);
            nv.TabIndex = 10;
            nv.Text = MHUC_Res.MHUC_Res.HXJV[80116];
            nv.TextLocation = NavigatorButtonsTextLocation.Center;
            nv.TextStringFormat = "";
            nv.ButtonClick += nv_ButtonClick;
            // 
            // imageCollection1
            // 
            imageCollection1.ImageStream = (ImageCollectionStreamer)resources.GetObject(MHUC_Res.MHUC_Res.HXJV[69280]);
            imageCollection1.TransparentColor = SystemColors.Control;
            imageCollection1.Images.SetKeyName(0, MHUC_Res.MHUC_Res.HXJV[69337]);
            imageCollection1.Images.SetKeyName(1, MHUC_Res.MHUC_Res.HXJV[69368]);
            imageCollection1.Images.SetKeyName(2, MHUC_Res.MHUC_Res.HXJV[69397]);
            imageCollection1.Images.SetKeyName(3, MHUC_Res.MHUC_Res.HXJV[69426]);
            imageCollection1.Images.SetKeyName(4, MHUC_Res.MHUC_Res.HXJV[69455]);
            imageCollection1.Images.SetKeyName(5, MHUC_Res.MHUC_Res.HXJV[69482]);
            imageCollection1.Images.SetKeyName(6, MHUC_Res.MHUC_Res.HXJV[69515]);
            imageCollection1.Images.SetKeyName(7, MHUC_Res.MHUC_Res.HXJV[69544]);
            imageCollection1.Images.SetKeyName(8, MHUC_Res.MHUC_Res.HXJV[69579]);
            imageCollection1.Images.SetKeyName(9, MHUC_Res.MHUC_Res.HXJV[69608]);
            imageCollection1.Images.SetKeyName(10, MHUC_Res.MHUC_Res.HXJV[69643]);
            imageCollection1.Images.SetKeyName(11, MHUC_Res.MHUC_Res.HXJV[69708]);
            imageCollection1.Images.SetKeyName(12, MHUC_Res.MHUC_Res.HXJV[69739]);
            imageCollection1.Images.SetKeyName(13, MHUC_Res.MHUC_Res.HXJV[69784]);
            imageCollection1.Images.SetKeyName(14, MHUC_Res.MHUC_Res.HXJV[69813]);
            imageCollection1.Images.SetKeyName(15, MHUC_Res.MHUC_Res.HXJV[69866]);
            imageCollection1.Images.SetKeyName(16, MHUC_Res.MHUC_Res.HXJV[69915]);
            imageCollection1.Images.SetKeyName(17, MHUC_Res.MHUC_Res.HXJV[69950]);
            imageCollection1.Images.SetKeyName(18, MHUC_Res.MHUC_Res.HXJV[69981]);
            imageCollection1.Images.SetKeyName(19, MHUC_Res.MHUC_Res.HXJV[70014]);
            imageCollection1.Images.SetKeyName(20, MHUC_Res.MHUC_Res.HXJV[41903]);
            imageCollection1.Images.SetKeyName(21, MHUC_Res.MHUC_Res.HXJV[70047]);
            // 
            // gc
            // 
            gc.ContextMenuStrip = contextMenuStrip1;
            gc.Cursor = Cursors.Default;
            gc.DataSource = bs;
            gc.Dock = DockStyle.Fill;
            gc.EmbeddedNavigator.Buttons.Append.Visible = false;
            gc.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            gc.EmbeddedNavigator.Buttons.Edit.Visible = false;
            gc.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            gc.EmbeddedNavigator.Buttons.First.Visible = false;
            gc.EmbeddedNavigator.Buttons.Last.Visible = false;
            gc.EmbeddedNavigator.Buttons.Next.Visible = false;
            gc.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            gc.EmbeddedNavigator.Buttons.Prev.Visible = false;
            gc.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            gc.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gridLevelNode1.RelationName = MHUC_Res.MHUC_Res.HXJV[69214];
            gc.LevelTree.Nodes.AddRange(new GridLevelNode[] { gridLevelNode1 });
            gc.Location = new Point(0, 28);
            gc.MainView = gv;
            gc.Name = MHUC_Res.MHUC_Res.HXJV[163783];
            gc.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemButtonEdit1 });
            gc.Size = new Size(513, 362);
            gc.TabIndex = 11;
            gc.UseEmbeddedNavigator = true;
            gc.ViewCollection.AddRange(new BaseView[] { gv });
            gc.KeyDown += gv_KeyDown;
            // 
            // gv
            // 
            gv.Appearance.EvenRow.BackColor = Color.FromArgb(255, 255, 192);
            gv.Appearance.EvenRow.Options.UseBackColor = true;
            gv.Appearance.OddRow.BackColor = Color.LemonChiffon;
            gv.Appearance.OddRow.Options.UseBackColor = true;
            gv.Appearance.Row.ForeColor = SystemColors.ControlText;
            gv.Appearance.Row.Options.UseForeColor = true;
            gv.GridControl = gc;
            gv.Name = MHUC_Res.MHUC_Res.HXJV[163796];
            gv.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            gv.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
            gv.OptionsNavigation.AutoFocusNewRow = true;
            gv.OptionsSelection.EnableAppearanceFocusedCell = false;
            gv.OptionsSelection.MultiSelect = true;
            gv.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            gv.OptionsView.ShowGroupPanel = false;
            gv.PrintInitialize += gv_PrintInitialize;
            gv.KeyDown += gv_KeyDown;
            // 
            // repositoryItemButtonEdit1
            // 
            repositoryItemButtonEdit1.AutoHeight = false;
            repositoryItemButtonEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            repositoryItemButtonEdit1.Name = MHUC_Res.MHUC_Res.HXJV[70339];
            // 
            // RD
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(513, 390);
            Controls.Add(gc);
            Controls.Add(panelControl1);
            IconOptions.Icon = (Icon)resources.GetObject(MHUC_Res.MHUC_Res.HXJV[163809]);
            this.Name = MHUC_Res.MHUC_Res.HXJV[163870];
            Text = MHUC_Res.MHUC_Res.HXJV[163870];
            ((ISupportInitialize)bs).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((ISupportInitialize)imageCollection1).EndInit();
            ((ISupportInitialize)gc).EndInit();
            ((ISupportInitialize)gv).EndInit();
            ((ISupportInitialize)repositoryItemButtonEdit1).EndInit();
            ((ISupportInitialize)printingSystem1).EndInit();
            ResumeLayout(false);
        }
    }
}
