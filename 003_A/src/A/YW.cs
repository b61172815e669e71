/*
 * Shows the project's CadEntities rows in a banded grid, where the user can select and clear
 * entities and edit each entity's Infos text in a dialog. Data comes in through RN, which loads
 * the entity set from the project's context and binds a binding list of its local cache to djd,
 * the source behind dji and bandedGridView. Both removal paths, O for the focused row and AN for
 * all selected rows, set IdCad to 0 on each Conductors row that referenced a removed entity. The
 * clear action and a confirmed Infos edit both end by calling VQN.NN(base.diy). Casts of base.diy
 * to MainApplication here need that concrete application type.
 */
namespace A {
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;

    public class YW : DataEntryForm {
        private PRIROBEXLibrary.Enums.ProjectUnits projectUnits;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInfos;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTypeName;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit infosButtonEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit7;
        private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit9;

        /// <summary>
        /// Only builds the controls; the Infos button click and unbound-column handlers attached by
        /// the other constructor are not wired here.
        /// </summary>
        public YW() {
            this.InitializeComponent();
        }

        public YW(IApplication O) :
                base(O) {
            this.InitializeComponent();
            ((MainApplication)base.diy).O.O(this);
            ((MainApplication)base.diy).O.O(this.djp, GDN.O(71144));
            XGSLabData.db.ProjectInfo info1 = YB.krv(base.diy);
            // Enum.Parse throws if the FN setting is not a member name of ProjectUnits, so
            // construction fails on a bad setting.
            this.projectUnits = ((PRIROBEXLibrary.Enums.ProjectUnits)(Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), base.diy.Settings.FN)));
            // Empties the inherited context menu so that OnFormLoad can add its own select-all and
            // clear items.
            this.dje.Items.Clear();
            this.infosButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnInfosButtonClick);
            this.bandedGridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.OnCustomUnboundColumnData);
        }

        public event System.EventHandler EntitiesChanged;

        /// <summary>
        /// Loads the data first, then builds the context menu with the select-all item above the
        /// clear item djh.
        /// </summary>
        private void OnFormLoad(object sender, System.EventArgs e) {
            this.RefreshData(null);
            this.djh.Text = ((MainApplication)base.diy).O.O(GDN.O(69087));
            this.djh.Image = OZ.Clear_16x16;
            this.djh.Click += new System.EventHandler(this.OnClearClick);
            System.Windows.Forms.ToolStripMenuItem item1 = new System.Windows.Forms.ToolStripMenuItem(((MainApplication)base.diy).O.O(GDN.O(69152)), null, new System.EventHandler(this.OnSelectAllClick));
            item1.Image = OZ.Select_all_16x16;
            int num1 = this.dje.Items.Add(item1);
            this.dje.Items.Add(this.djh);
        }

        public override void RefreshData(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e) {
            this.RN();
        }

        /// <summary>
        /// Returns early when there is no project or no context, and in that case base.VN is
        /// skipped too. Load fills the context's Local cache, which is what gets bound. Setting
        /// DataSource to null first makes the grid rebind even if the same list comes back. Any
        /// failure goes to base.RN(exception) and base.VN still runs.
        /// </summary>
        public void RN() {
            try {
                if (base.diy.Project == null) {
                    return;
                }
                if (base.diy.Project.ctx == null) {
                    return;
                }
                base.RN();
                base.diy.Project.ctx.CadEntities.Load();
                this.djd.DataSource = null;
                this.djd.DataSource = base.diy.Project.ctx.CadEntities.Local.ToBindingList<XGSLabData.db.CadEntities>();
                this.bandedGridView.RefreshData();
            } catch (Exception exception1) {
                base.RN(exception1);
            }
            base.VN();
        }

        private void OnFormEnter(object sender, System.EventArgs e) {
            this.bandedGridView.Invalidate();
        }

        private void OnViewMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e) {
            DevExpress.XtraGrid.Views.Grid.GridView view1 = sender as GridView;
            // Closes any open editor first so a pending cell edit is posted before the focus
            // moves.
            view1.CloseEditor();
            // A wheel turned down (negative Delta) moves to the next row, up moves to the previous
            // one, and zero does nothing. Marking the event handled stops the grid's own
            // scrolling.
            if (e.Delta < 0) {
                view1.MoveNext();
            } else if (e.Delta > 0) {
                view1.MovePrev();
            }
            DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
        }

        private void OnCustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e) {
            BVN.O(sender, e);
        }

        private void OnSelectAllClick(object sender, System.EventArgs e) {
            this.bandedGridView.SelectAll();
        }

        /// <summary>
        /// Errors thrown while clearing are reported through VL.O with a message, not rethrown.
        /// </summary>
        private void OnClearClick(object sender, System.EventArgs e) {
            try {
                this.AN();
            } catch (System.Exception exception1) {
                VL.O(GDN.O(69175), exception1);
            }
        }

        /// <summary>
        /// Before the base deletion runs, every conductor whose IdCad matches the focused entity is
        /// set to 0. ToList materialises the query so the rows are changed after the database query
        /// has finished.
        /// </summary>
        public override void O(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e) {
            XGSLabData.db.CadEntities entity = ((XGSLabData.db.CadEntities)(this.bandedGridView.GetRow(this.bandedGridView.FocusedRowHandle)));
            foreach (XGSLabData.db.Conductors cnd1 in base.diy.Project.ctx.Conductors.Where(c => c.IdCad == entity.IdCad).ToList()) {
                cnd1.IdCad = 0;
            }
            base.O(e);
        }

        /// <summary>
        /// Does nothing when no rows are selected. IdCad is collected only for non-null rows, while
        /// CadManager.XN is called with false for each selected handle. The conductor references
        /// are reset only after every row has been handed to XN.
        /// </summary>
        public override void AN() {
            BandedGridView view1 = this.bandedGridView;
            int[] numArray1 = view1.GetSelectedRows();
            if (numArray1.Length == 0) {
                return;
            }
            List<int> list2 = new List<int>();
            foreach (int num1 in numArray1) {
                XGSLabData.db.CadEntities entities1 = ((XGSLabData.db.CadEntities)(view1.GetRow(num1)));
                if (entities1 != null) {
                    list2.Add(entities1.IdCad);
                }
                base.diy.CadManager.XN(entities1, false);
            }
            foreach (int num2 in list2) {
                // The lambda captures this local, so each query filters on the current IdCad.
                int idCad = num2;
                foreach (XGSLabData.db.Conductors cnd1 in base.diy.Project.ctx.Conductors.Where(c => c.IdCad == idCad).ToList()) {
                    cnd1.IdCad = 0;
                }
            }
            VQN.NN(base.diy);
        }

        /// <summary>
        /// Edits the Infos of djd's current row in an AF dialog. If CadManager.VN is false, Type
        /// values 1 to 7 and 9 to 11 have their stored Infos passed through VL.EN, and any other
        /// type, 8 included, shows the raw text. If VN is true, the text is rebuilt from the
        /// matching Eyeshot entity via a separate CadManager with VN off, and af.O() is called
        /// before showing. Any exception ends the handler without a message.
        /// </summary>
        private void OnInfosButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            XGSLabData.db.CadEntities entities1 = ((XGSLabData.db.CadEntities)(this.djd.Current));
            string text1 = entities1.Infos;
            try {
                if (!base.diy.CadManager.VN) {
                    switch ((int)entities1.Type) {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 9:
                        case 10:
                        case 11:
                            text1 = VL.EN(entities1.Infos);
                            break;
                    }
                } else {
                    devDept.Eyeshot.Entities.Entity entity1 = base.diy.CadManager.kyi(entities1);
                    var dictionary1 = new CadManager(base.diy, true) {
                        VN = false
                    }.XN(entity1, true);
                    text1 = VL.EN(dictionary1);
                }
                AF af = new AF(GDN.O(71752), text1);
                if (base.diy.CadManager.VN) {
                    af.O();
                }
                if (af.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    // On OK the dialog text is stored with line breaks and one more GDN string
                    // removed, then VQN.NN is called.
                    entities1.Infos = af.O.Replace(System.Environment.NewLine, "").Replace(GDN.O(5807), "");
                    VQN.NN(base.diy);
                }
            } catch (System.Exception) {
            }
        }

        /// <summary>
        /// Fills the unbound colTypeName column by reading the row's value in the field colType
        /// binds to and showing its XglEntityType name. A number with no enum member shows as
        /// digits, and a null value converts to 0.
        /// </summary>
        private void OnCustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e) {
            DevExpress.XtraGrid.Views.Grid.GridView view1 = sender as GridView;
            if (e.Column.FieldName == GDN.O(71773)) {
                int num1 = System.Convert.ToInt32(view1.GetListSourceRowCellValue(e.ListSourceRowIndex, GDN.O(4939)));
                e.Value = ((XGSLabGlobals.Enums.XglEntityType)(num1)).ToString();
            }
        }

        /// <summary>
        /// Works on dji's main view, which InitializeComponent sets to bandedGridView; wired to
        /// selectAllMenuItem.
        /// </summary>
        private void OnSelectAllMenuClick(object sender, System.EventArgs e) {
            ((DevExpress.XtraGrid.Views.Grid.GridView)this.dji.MainView).SelectAll();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if ((this.components != null)) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Configures the inherited controls djd, dji, djj, djk, djn and djp together with this
        /// form's grid. bandedGridView becomes dji's main view with multi-select and row deletion
        /// allowed but no row adding, while the Infos column edits through infosButtonEdit and
        /// colTypeName is an unbound string column. Each component sits between BeginInit and
        /// EndInit so its settings apply together.
        /// </summary>
        private void InitializeComponent() {
            DevExpress.XtraGrid.GridLevelNode node1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit edit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            System.ComponentModel.ComponentResourceManager manager1 = new System.ComponentModel.ComponentResourceManager(typeof(YW));
            this.repositoryItemButtonEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.bandedGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTypeName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInfos = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.infosButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.djd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.djj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.djk)).BeginInit();
            this.djk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.djn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infosButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
            this.SuspendLayout();
            // 
            // djd
            // 
            this.djd.AllowNew = true;
            this.djd.DataSource = typeof(XGSLabData.db.CadEntities);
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
            node1.RelationName = GDN.O(69214);
            this.dji.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
                        node1});
            this.dji.MainView = this.bandedGridView;
            // 
            // edit1
            // 
            edit1.AutoHeight = false;
            edit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            edit1.Name = GDN.O(70184);
            this.dji.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                        edit1,
                        this.repositoryItemButtonEdit9,
                        this.repositoryItemButtonEdit8,
                        this.repositoryItemButtonEdit7,
                        this.repositoryItemButtonEdit6,
                        this.repositoryItemButtonEdit5,
                        this.repositoryItemButtonEdit4,
                        this.repositoryItemButtonEdit3,
                        this.repositoryItemButtonEdit2,
                        this.repositoryItemButtonEdit1,
                        this.repositoryItemLookUpEdit4,
                        this.repositoryItemTextEdit1,
                        this.repositoryItemTextEdit2,
                        this.repositoryItemTextEdit3,
                        this.repositoryItemTextEdit4,
                        this.repositoryItemTextEdit5,
                        this.repositoryItemTextEdit6,
                        this.repositoryItemLookUpEdit1,
                        this.repositoryItemLookUpEdit2,
                        this.repositoryItemLookUpEdit3,
                        this.infosButtonEdit});
            this.dji.Size = new System.Drawing.Size(923, 362);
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
            this.djj.OptionsView.EnableAppearanceEvenRow = true;
            this.djj.OptionsView.EnableAppearanceOddRow = true;
            this.djj.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.djj.OptionsView.ShowGroupPanel = false;
            // 
            // djk
            // 
            this.djk.Size = new System.Drawing.Size(923, 28);
            // 
            // djn
            // 
            this.djn.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(manager1.GetObject(GDN.O(69280))));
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
            // repositoryItemButtonEdit9
            // 
            this.repositoryItemButtonEdit9.AutoHeight = false;
            this.repositoryItemButtonEdit9.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit9.Name = GDN.O(70237);
            // 
            // repositoryItemButtonEdit8
            // 
            this.repositoryItemButtonEdit8.AutoHeight = false;
            this.repositoryItemButtonEdit8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit8.Name = GDN.O(70288);
            // 
            // repositoryItemButtonEdit7
            // 
            this.repositoryItemButtonEdit7.AutoHeight = false;
            this.repositoryItemButtonEdit7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit7.Name = GDN.O(70339);
            // 
            // repositoryItemButtonEdit6
            // 
            this.repositoryItemButtonEdit6.AutoHeight = false;
            this.repositoryItemButtonEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit6.Name = GDN.O(70390);
            // 
            // repositoryItemButtonEdit5
            // 
            this.repositoryItemButtonEdit5.AutoHeight = false;
            this.repositoryItemButtonEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit5.Name = GDN.O(70441);
            // 
            // repositoryItemButtonEdit4
            // 
            this.repositoryItemButtonEdit4.AutoHeight = false;
            this.repositoryItemButtonEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit4.Name = GDN.O(70492);
            // 
            // repositoryItemButtonEdit3
            // 
            this.repositoryItemButtonEdit3.AutoHeight = false;
            this.repositoryItemButtonEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit3.Name = GDN.O(70543);
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.AutoHeight = false;
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit2.Name = GDN.O(70594);
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = GDN.O(70645);
            // 
            // bandedGridView
            // 
            this.bandedGridView.Appearance.FocusedRow.Font = new System.Drawing.Font(GDN.O(6239), 8.25F, System.Drawing.FontStyle.Bold);
            this.bandedGridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.bandedGridView.Appearance.FocusedRow.Options.UseFont = true;
            this.bandedGridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.bandedGridView.Appearance.SelectedRow.Font = new System.Drawing.Font(GDN.O(6239), 8.25F, System.Drawing.FontStyle.Bold);
            this.bandedGridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.bandedGridView.Appearance.SelectedRow.Options.UseFont = true;
            this.bandedGridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.bandedGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
                        this.gridBand});
            this.bandedGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
                        this.bandedGridColumn1,
                        this.colType,
                        this.colTypeName,
                        this.bandedGridColumn4,
                        this.colInfos,
                        this.bandedGridColumn2,
                        this.bandedGridColumn3});
            this.bandedGridView.CustomizationFormBounds = new System.Drawing.Rectangle(1464, 326, 216, 215);
            this.bandedGridView.GridControl = this.dji;
            this.bandedGridView.Name = GDN.O(71804);
            this.bandedGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.bandedGridView.OptionsNavigation.AutoFocusNewRow = true;
            this.bandedGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.bandedGridView.OptionsSelection.MultiSelect = true;
            this.bandedGridView.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView.OptionsView.ShowGroupPanel = false;
            this.bandedGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.OnCustomDrawRowIndicator);
            this.bandedGridView.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnViewMouseWheel);
            // 
            // gridBand
            // 
            this.gridBand.Caption = GDN.O(71839);
            this.gridBand.Columns.Add(this.bandedGridColumn1);
            this.gridBand.Columns.Add(this.bandedGridColumn2);
            this.gridBand.Columns.Add(this.bandedGridColumn3);
            this.gridBand.Columns.Add(this.colType);
            this.gridBand.Columns.Add(this.colTypeName);
            this.gridBand.Columns.Add(this.bandedGridColumn4);
            this.gridBand.Columns.Add(this.colInfos);
            this.gridBand.Name = GDN.O(71862);
            this.gridBand.VisibleIndex = 0;
            this.gridBand.Width = 1366;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.Caption = GDN.O(10890);
            this.bandedGridColumn1.FieldName = GDN.O(71891);
            this.bandedGridColumn1.Name = GDN.O(70760);
            this.bandedGridColumn1.Visible = true;
            this.bandedGridColumn1.Width = 50;
            // 
            // bandedGridColumn2
            // 
            this.bandedGridColumn2.Caption = GDN.O(71896);
            this.bandedGridColumn2.FieldName = GDN.O(70803);
            this.bandedGridColumn2.Name = GDN.O(70814);
            this.bandedGridColumn2.Visible = true;
            this.bandedGridColumn2.Width = 50;
            // 
            // bandedGridColumn3
            // 
            this.bandedGridColumn3.Caption = GDN.O(71907);
            this.bandedGridColumn3.FieldName = GDN.O(71907);
            this.bandedGridColumn3.Name = GDN.O(71922);
            this.bandedGridColumn3.Visible = true;
            // 
            // colType
            // 
            this.colType.FieldName = GDN.O(4939);
            this.colType.Name = GDN.O(71943);
            this.colType.Visible = true;
            this.colType.Width = 59;
            // 
            // colTypeName
            // 
            this.colTypeName.Caption = GDN.O(71773);
            this.colTypeName.FieldName = GDN.O(71773);
            this.colTypeName.Name = GDN.O(71958);
            this.colTypeName.UnboundDataType = typeof(string);
            this.colTypeName.Visible = true;
            this.colTypeName.Width = 174;
            // 
            // bandedGridColumn4
            // 
            this.bandedGridColumn4.Caption = GDN.O(71995);
            this.bandedGridColumn4.FieldName = GDN.O(71995);
            this.bandedGridColumn4.Name = GDN.O(72014);
            this.bandedGridColumn4.Visible = true;
            this.bandedGridColumn4.Width = 317;
            // 
            // colInfos
            // 
            this.colInfos.ColumnEdit = this.infosButtonEdit;
            this.colInfos.FieldName = GDN.O(72039);
            this.colInfos.Name = GDN.O(72050);
            this.colInfos.Visible = true;
            this.colInfos.Width = 641;
            // 
            // infosButtonEdit
            // 
            this.infosButtonEdit.AutoHeight = false;
            this.infosButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.infosButtonEdit.Name = GDN.O(70846);
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(10890), GDN.O(10890), 34, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(4939), GDN.O(4939), 34, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(70863), GDN.O(70863), 36, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(14406), GDN.O(14406), 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.repositoryItemLookUpEdit1.DisplayMember = GDN.O(14406);
            this.repositoryItemLookUpEdit1.Name = GDN.O(70874);
            this.repositoryItemLookUpEdit1.NullText = "";
            this.repositoryItemLookUpEdit1.ValueMember = GDN.O(70863);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = GDN.O(70901);
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = GDN.O(70912);
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.Name = GDN.O(70923);
            // 
            // repositoryItemTextEdit4
            // 
            this.repositoryItemTextEdit4.AutoHeight = false;
            this.repositoryItemTextEdit4.Name = GDN.O(70934);
            // 
            // repositoryItemTextEdit5
            // 
            this.repositoryItemTextEdit5.AutoHeight = false;
            this.repositoryItemTextEdit5.Name = GDN.O(70945);
            // 
            // repositoryItemTextEdit6
            // 
            this.repositoryItemTextEdit6.AutoHeight = false;
            this.repositoryItemTextEdit6.Name = GDN.O(70956);
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(14406), GDN.O(14406), 76, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(72067), GDN.O(72067), 41, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(GDN.O(14314), GDN.O(14314), 43, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.repositoryItemLookUpEdit2.DisplayMember = GDN.O(14406);
            this.repositoryItemLookUpEdit2.Name = GDN.O(72078);
            this.repositoryItemLookUpEdit2.NullText = "";
            this.repositoryItemLookUpEdit2.ValueMember = GDN.O(72067);
            // 
            // selectAllMenuItem
            // 
            this.selectAllMenuItem.Name = GDN.O(70967);
            this.selectAllMenuItem.Size = new System.Drawing.Size(180, 22);
            this.selectAllMenuItem.Text = GDN.O(70992);
            this.selectAllMenuItem.Click += new System.EventHandler(this.OnSelectAllMenuClick);
            // 
            // YW
            // 
            this.ClientSize = new System.Drawing.Size(923, 390);
            this.IconOptions.Icon = ((System.Drawing.Icon)(manager1.GetObject(GDN.O(72109))));
            this.Name = GDN.O(72174);
            this.Text = GDN.O(72205);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.Enter += new System.EventHandler(this.OnFormEnter);
            this.Controls.SetChildIndex(this.djk, 0);
            this.Controls.SetChildIndex(this.dji, 0);
            ((System.ComponentModel.ISupportInitialize)(this.djd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.djj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.djk)).EndInit();
            this.djk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.djn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infosButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
