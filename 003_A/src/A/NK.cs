/*
 * Shows a dialog where the user edits a caller-supplied list of DistribPicVariable rows in a
 * StandardGrid, then either keeps or rolls back the edits. The constructor binds the list to the
 * grid, sets up its columns through the two static RN overloads, and stores deep clones of every
 * item. If a row's Key is changed to one already held by another row, the CellValueChanging
 * handler sets m_isAdding, and the CellValueChanged handler that follows removes that row.
 * Clicking the navigator's EndEdit button confirms the edits and closes. Any other close refills
 * the same list object from the clones, so the caller sees its original items again.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using PRIROBEXLibrary.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XGSLab.Classes;
using XGSLab.Controls;
using XGSLabGlobals.Enums;

namespace A
{
    public class NK : CD
    {
        #region 变量声明

        /// <summary>
        /// The list passed to the constructor is edited in place rather than copied, so the
        /// caller's reference holds the result once the dialog closes.
        /// </summary>
        private List<DistribPicVariable> m_Data;
        /// <summary>
        /// Deep clones taken once at construction. NK_FormClosing copies them back on an
        /// unconfirmed close, cloning again so later edits never reach this snapshot.
        /// </summary>
        private List<DistribPicVariable> m_OriginalData;
        /// <summary>
        /// Set in gvData_CellValueChanging when the chosen Key is already held by another row, and
        /// cleared in gvData_CellValueChanged after that row is removed.
        /// </summary>
        private bool m_isAdding = false;
        /// <summary>
        /// Becomes true only through the EndEdit navigator button, and NK_FormClosing reads it to
        /// decide whether the edits are kept.
        /// </summary>
        private bool m_isButton_Confirm = false;
        /// <summary>
        /// Stays null in this class, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private StandardGrid standardGrid1;

        #endregion

        #region 构造函数

        /// <summary>
        /// sysVar must be a MainApplication, because RN casts it to read captions and the cast
        /// throws InvalidCastException otherwise.
        /// </summary>
        public NK(IApplication sysVar, List<DistribPicVariable> data) : base(sysVar)
        {
            YB.krv(diy);
            InitializeComponent();
            this.m_Data = data;
            // Binds the same list instance, so grid edits change the caller's objects directly.
            standardGrid1.bsData.DataSource = this.m_Data;
            standardGrid1.gvData.RefreshData();
            RN(sysVar, standardGrid1);

            // CellValueChanging fires before the new value is committed and CellValueChanged fires
            // after, and the duplicate-key handling depends on that order.
            this.standardGrid1.gvData.CellValueChanged += new CellValueChangedEventHandler(gvData_CellValueChanged);
            this.standardGrid1.gvData.CellValueChanging += new CellValueChangedEventHandler(gvData_CellValueChanging);
            this.standardGrid1.OnChanged += new EventHandler(standardGrid1_OnChanged);

            // Each item is cloned rather than referenced, because the grid edits the items
            // themselves. With an empty list the snapshot is empty, and a cancelled close leaves
            // the list empty.
            this.m_OriginalData = new List<DistribPicVariable>();
            foreach (DistribPicVariable item in this.m_Data)
            {
                m_OriginalData.Add(EntityHelper.Clone<DistribPicVariable>(item));
            }
        }

        /// <summary>
        ///  构造函数
        /// </summary>
        public NK()
        {
            // Only builds the controls: m_Data and m_OriginalData stay null and no grid columns
            // are configured.
            InitializeComponent();
        }

        #endregion

        #region Form1事件

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void NK_Load(object sender, EventArgs e)
        {
            // Repeats the no-new-row settings from RN and hooks the navigator once the form loads,
            // so navigator clicks reach navData_ButtonClick.
            this.standardGrid1.gvData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.standardGrid1.gvData.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            this.standardGrid1.navData.ButtonClick += navData_ButtonClick;
            this.standardGrid1.VisibleChechedChange(false);
        }

        /// <summary>
        /// 记录修改
        /// </summary>
        private void standardGrid1_OnChanged(object sender, EventArgs e)
        {
            // Rebinds the grid to m_Data whenever the grid reports a change.
            this.standardGrid1.bsData.DataSource = this.m_Data;
        }

        #endregion
        /// <summary>
        /// Builds the column-definition string by joining fixed text pieces with localized
        /// captions, initializes the grid with it, then applies captions, order and editors through
        /// the GridView overload. Both overloads look up the same caption keys, so a caption
        /// changed in one should be changed in the other.
        /// </summary>
        public static void RN(IApplication sysVar, StandardGrid grid1)
        {
            string valueCaption, keyCaption, columns;
            valueCaption = ((MainApplication)sysVar).O.O(GDN.O(8431));
            keyCaption = ((MainApplication)sysVar).O.O(GDN.O(74968));
            columns = GDN.O(75043) + keyCaption + GDN.O(75070) + valueCaption +
                GDN.O(75103) + ((MainApplication)sysVar).O.O(GDN.O(75156)) +
                GDN.O(75179) + ((MainApplication)sysVar).O.O(GDN.O(75224)) +
                GDN.O(75247) + ((MainApplication)sysVar).O.O(GDN.O(75304)) +
                GDN.O(75389) + ((MainApplication)sysVar).O.O(GDN.O(75454)) +
                GDN.O(75477) + ((MainApplication)sysVar).O.O(GDN.O(75522)) +
                GDN.O(75595) + ((MainApplication)sysVar).O.O(GDN.O(75652)) +
                GDN.O(75675) + ((MainApplication)sysVar).O.O(GDN.O(66766)) +
                GDN.O(75712) + ((MainApplication)sysVar).O.O(GDN.O(66789)) +
                GDN.O(75769) + ((MainApplication)sysVar).O.O(GDN.O(75814)) +
                GDN.O(75887) + ((MainApplication)sysVar).O.O(GDN.O(75932));
            grid1.Initialize(sysVar, columns);
            RN(sysVar, grid1.gvData);

            grid1.gvData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            grid1.gvData.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
        }

        /// <summary>
        /// Only columns that exist are placed, and i grows once per column found, so visible
        /// indexes stay contiguous. For example, if V12 is absent, Key gets 0, V1 gets 1 and V2
        /// gets 2 instead of 3. Every column found gets the same light yellow background (255, 255,
        /// 192).
        /// </summary>
        public static void RN(IApplication sysVar, GridView grid1)
        {
            int i = 0;
            // The nine enum names offered in the Key dropdown. gvData_CellValueChanging maps the
            // chosen text back to the enum by these same names.
            string[] ItemKey = { ResultsGraphType.规格化因子.ToString(), ResultsGraphType.动力放大系数.ToString(), ResultsGraphType.竖向加速度.ToString(),
            ResultsGraphType.加速度大值.ToString(), ResultsGraphType.Aω.ToString(), ResultsGraphType.角加速度大值.ToString(),
            ResultsGraphType.烈度.ToString(), ResultsGraphType.地震作用强度.ToString(), ResultsGraphType.X坐标位移大值.ToString() };

            // The three choices offered for the V1 column.
            string[] ItemValue = { HFX.GJ, HFX.OJ, HFX.SJ };

            GridColumn column1 = grid1.Columns.ColumnByFieldName("Key");
            if (column1 != null)
            {
                column1.Caption = ((MainApplication)sysVar).O.O(GDN.O(74968));
                column1.VisibleIndex = i;
                column1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                column1.ColumnEdit = VR.O(ItemKey, true);
                i++;
            }

            GridColumn column2 = grid1.Columns.ColumnByFieldName("V1");
            if (column2 != null)
            {
                column2.Caption = ((MainApplication)sysVar).O.O(GDN.O(8431));
                column2.VisibleIndex = i;
                column2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                column2.ColumnEdit = VR.O(ItemValue, true);
                i++;
            }

            GridColumn column3 = grid1.Columns.ColumnByFieldName("V12");

            if (column3 != null)
            {
                column3.Caption = ((MainApplication)sysVar).O.O(GDN.O(75156));
                column3.VisibleIndex = i;
                column3.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                i++;
            }

            GridColumn column4 = grid1.Columns.ColumnByFieldName("V2");

            if (column4 != null)
            {
                column4.Caption = ((MainApplication)sysVar).O.O(GDN.O(75224));
                column4.VisibleIndex = i;
                column4.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                i++;
            }

            // From this column on, field names come from GDN lookups rather than literals.
            GridColumn column5 = grid1.Columns.ColumnByFieldName(GDN.O(76042));

            if (column5 != null)
            {
                column5.Caption = ((MainApplication)sysVar).O.O(GDN.O(75304));
                column5.VisibleIndex = i;
                column5.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                i++;
            }

            GridColumn column6 = grid1.Columns.ColumnByFieldName(GDN.O(76061));

            if (column6 != null)
            {
                column6.Caption = ((MainApplication)sysVar).O.O(GDN.O(75454));
                column6.VisibleIndex = i;
                column6.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                column6.ColumnEdit = VR.O("", "", true);
                i++;
            }

            GridColumn column7 = grid1.Columns.ColumnByFieldName(GDN.O(76084));
            if (column7 != null)
            {
                column7.Caption = ((MainApplication)sysVar).O.O(GDN.O(75522));
                column7.VisibleIndex = i;
                column7.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                column7.ColumnEdit = VR.O("", "", true);
                i++;
            }

            GridColumn column8 = grid1.Columns.ColumnByFieldName(GDN.O(76097));

            if (column8 != null)
            {
                column8.Caption = ((MainApplication)sysVar).O.O(GDN.O(75652));
                column8.VisibleIndex = i;
                column8.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                column8.ColumnEdit = VR.O("", "", true);
                i++;
            }

            GridColumn column9 = grid1.Columns.ColumnByFieldName(GDN.O(76116));

            if (column9 != null)
            {
                column9.Caption = ((MainApplication)sysVar).O.O(GDN.O(66766));
                column9.VisibleIndex = i;
                column9.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                column9.ColumnEdit = VR.O("", "", true);
                i++;
            }

            GridColumn column10 = grid1.Columns.ColumnByFieldName(GDN.O(76125));

            if (column10 != null)
            {
                column10.Caption = ((MainApplication)sysVar).O.O(GDN.O(66789));
                column10.VisibleIndex = i;
                column10.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                column10.ColumnEdit = VR.O("", "", true);
                i++;
            }

            GridColumn column11 = grid1.Columns.ColumnByFieldName(GDN.O(76144));

            if (column11 != null)
            {
                column11.Caption = ((MainApplication)sysVar).O.O(GDN.O(75814));
                column11.VisibleIndex = i;
                column11.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                i++;
            }

            GridColumn column12 = grid1.Columns.ColumnByFieldName(GDN.O(76157));

            if (column12 != null)
            {
                column12.Caption = ((MainApplication)sysVar).O.O(GDN.O(75932));
                column12.VisibleIndex = i;
                column12.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                i++;
            }

            // Repaints the view so the new captions and colors show.
            grid1.Invalidate();
        }

        /// <summary>
        /// Does nothing unless the preceding CellValueChanging flagged a duplicate Key. With an
        /// empty list it returns without clearing m_isAdding.
        /// </summary>
        private void gvData_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (m_isAdding)
            {
                if (this.m_Data.Count == 0) return;
                // This removes the row that was edited, and then clears the flag so later edits
                // are left alone.
                this.m_Data.Remove(this.standardGrid1.gvData.GetRow(e.RowHandle) as DistribPicVariable);
                this.standardGrid1.gvData.RefreshData();
                this.standardGrid1.gvData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
                m_isAdding = false;
            }
        }

        /// <summary>
        /// Runs while a cell is being edited and checks only the Key column, mapping the chosen
        /// text to its ResultsGraphType.
        /// </summary>
        private void gvData_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                if (e.Column.FieldName.Equals("Key"))
                {
                    // Text that matches none of the nine names leaves the value at -1, so a
                    // duplicate is reported only if another row's Key is also -1.
                    ResultsGraphType resultsGraphType = (ResultsGraphType)(-1);
                    if ((string)e.Value == ResultsGraphType.规格化因子.ToString())
                    {
                        resultsGraphType = ResultsGraphType.规格化因子;
                    }
                    if ((string)e.Value == ResultsGraphType.动力放大系数.ToString())
                    {
                        resultsGraphType = ResultsGraphType.动力放大系数;
                    }
                    if ((string)e.Value == ResultsGraphType.地震作用强度.ToString())
                    {
                        resultsGraphType = ResultsGraphType.地震作用强度;
                    }
                    if ((string)e.Value == ResultsGraphType.竖向加速度.ToString())
                    {
                        resultsGraphType = ResultsGraphType.竖向加速度;
                    }
                    if ((string)e.Value == ResultsGraphType.X坐标位移大值.ToString())
                    {
                        resultsGraphType = ResultsGraphType.X坐标位移大值;
                    }
                    if ((string)e.Value == ResultsGraphType.加速度大值.ToString())
                    {
                        resultsGraphType = ResultsGraphType.加速度大值;
                    }
                    if ((string)e.Value == ResultsGraphType.Aω.ToString())
                    {
                        resultsGraphType = ResultsGraphType.Aω;
                    }
                    if ((string)e.Value == ResultsGraphType.角加速度大值.ToString())
                    {
                        resultsGraphType = ResultsGraphType.角加速度大值;
                    }
                    if ((string)e.Value == ResultsGraphType.烈度.ToString())
                    {
                        resultsGraphType = ResultsGraphType.烈度;
                    }
                    // The row being edited still holds its old Key at this point, so it is left
                    // out of the check.
                    object editedRow = this.standardGrid1.gvData.GetRow(e.RowHandle);
                    // Example: rows A and B hold Keys 烈度 and Aω. Choosing 烈度 on B finds A's key,
                    // so B is flagged and then removed in gvData_CellValueChanged.
                    if (this.m_Data.Where(x => !ReferenceEquals(x, editedRow)).Select(x => x.Key).ToList().Contains(resultsGraphType))
                    {
                        VL.NN(((MainApplication)diy).O.O(GDN.O(76170)));
                        m_isAdding = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // A non-string e.Value makes the string casts throw, and such exceptions go to
                // VL.O instead of escaping the grid event.
                VL.O(GDN.O(76193), ex, null);
            }
        }

        /// <summary>
        /// The grid's own handler acts on the click first, so Remove, Append and CancelEdit need
        /// nothing more here.
        /// </summary>
        private void navData_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            this.standardGrid1.navData_ButtonClick(sender, e);
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
            {
                return;
            }
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Append)
            {
                return;
            }
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.CancelEdit)
            {
                return;
            }
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.EndEdit)
            {
                // The flag must be set before Close, because Close raises FormClosing, which reads
                // it.
                m_isButton_Confirm = true;
                this.Close();
                return;
            }
        }

        /// <summary>
        /// Every close path except EndEdit, including the window's close button, rolls back by
        /// clearing m_Data and refilling it with fresh clones of the snapshot. The list object
        /// itself is kept, so references held by the caller stay valid.
        /// </summary>
        private void NK_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_isButton_Confirm)
            {
                this.m_Data.Clear();
                foreach (var item in m_OriginalData)
                {
                    m_Data.Add(EntityHelper.Clone<DistribPicVariable>(item));
                }
            }

            // Refreshes the grid so it shows either the restored or the confirmed rows.
            this.standardGrid1.gvData.RefreshData();
        }

        /// <summary>
        /// Disposes the component container only when called from Dispose() and the container
        /// exists, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid, applies the localized layout resources, and wires the FormClosing and
        /// Load handlers. It shows the edit buttons and hides the cancel-edit, move and other
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NK));
            this.standardGrid1 = new StandardGrid();
            this.SuspendLayout();
            // 
            // standardGrid1
            // 
            resources.ApplyResources(this.standardGrid1, "standardGrid1");
            this.standardGrid1.Name = "standardGrid1";
            this.standardGrid1.ShowCancelEditButton = false;
            this.standardGrid1.ShowEditButtons = true;
            this.standardGrid1.ShowMoveButtons = false;
            this.standardGrid1.ShowOtherButtons = false;
            // 
            // NK
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.standardGrid1);
            this.IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("$this.IconOptions.Icon");
            this.MaximizeBox = false;
            this.Name = "DistribPicDataSetDlg";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NK_FormClosing);
            this.Load += new System.EventHandler(this.NK_Load);
            this.ResumeLayout(false);
        }
    }
}
