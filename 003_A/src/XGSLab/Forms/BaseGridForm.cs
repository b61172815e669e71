using System.Windows.Forms;
using A;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace XGSLab.Forms
{
    /// <summary>
    /// Base of the grid forms: a title, a navigator tool bar and a grid over the binding source
    /// dsData. The navigator's end-edit button saves the record, its custom buttons run CustomAction.
    /// </summary>
    public class BaseGridForm : BaseForm
    {
        protected System.ComponentModel.IContainer baseComponents = new System.ComponentModel.Container();
        protected BindingSource dsData;
        protected GridControl gcData;
        protected GridView gvData;
        protected PanelControl pnlToolBar;
        protected DevExpress.Utils.ImageCollection imgToolBar;
        protected DataNavigator nvToolBar;
        protected LabelControl lblTitle;

        public BaseGridForm()
            : this(null)
        {
        }

        public BaseGridForm(IApplication app)
            : base(app)
        {
            dsData = new BindingSource(baseComponents);
            imgToolBar = new DevExpress.Utils.ImageCollection(baseComponents);
            gcData = new GridControl { Dock = DockStyle.Fill, Name = "gcData" };
            gvData = new GridView(gcData) { Name = "gvData" };
            gcData.MainView = gvData;
            gcData.DataSource = dsData;
            pnlToolBar = new PanelControl { Dock = DockStyle.Top, Name = "pnlToolBar" };
            lblTitle = new LabelControl { Dock = DockStyle.Left, Name = "lblTitle" };
            nvToolBar = new DataNavigator { Dock = DockStyle.Fill, Name = "nvToolBar", DataSource = dsData };
            pnlToolBar.Controls.Add(nvToolBar);
            pnlToolBar.Controls.Add(lblTitle);
            Controls.Add(gcData);
            Controls.Add(pnlToolBar);
            nvToolBar.Buttons.ButtonClick += NvToolBar_ButtonClick;
        }

        /// <summary>The application object under the name the grid forms use.</summary>
        protected IApplication NamespaceX => App;

        /// <summary>
        /// The same base controls under the names other grid forms' designers give them: binding
        /// source, tool bar panel, navigator images and navigator (ConductorsSummaryForm, NetsResForm).
        /// </summary>
        protected BindingSource bsData => dsData;
        protected BindingSource dataSource => dsData;
        protected PanelControl pnlNavigator => pnlToolBar;
        protected PanelControl layoutControl1 => pnlToolBar;
        protected DevExpress.Utils.ImageCollection imgNavigator => imgToolBar;
        protected DevExpress.Utils.ImageCollection dataImages => imgToolBar;
        protected DataNavigator navData => nvToolBar;
        protected DataNavigator dataNavigator => nvToolBar;

        /// <summary>
        /// The same base controls under the names MZImpedances' designer gives them: it sets them
        /// up but creates none of them (grid, its view and binding source, navigator panel,
        /// navigator and its images).
        /// </summary>
        protected GridControl ZGridControl => gcData;
        protected GridView ZGridView => gvData;
        protected BindingSource ZBindingSource => dsData;
        protected PanelControl NavigatorPanel => pnlToolBar;
        protected DataNavigator NavigatorControl => nvToolBar;
        protected DevExpress.Utils.ImageCollection ImageCollection => imgToolBar;
        /// <summary>
        /// The title under the name MZImpedances gives it (HeaderPanel, hidden at its load while it
        /// keeps the navigator in use).
        /// </summary>
        protected LabelControl HeaderPanel => lblTitle;

        /// <summary>The same base controls under the names NodesForm's designer gives them (grid, its view and binding source, tool bar panel, navigator images).</summary>
        protected GridControl EntityGridControl => gcData;
        protected GridView ViewMain => gvData;
        protected BindingSource EntityGrid => dsData;
        protected PanelControl editToolBar => pnlToolBar;
        protected DevExpress.Utils.ImageCollection navigationImageList => imgToolBar;

        /// <summary>Shows an error's message, as the main window's ShowError (MainWindow.XGSLabHalfSupport) does.</summary>
        protected void ShowError(System.Exception ex) => VL.NN(ex.Message);

        /// <summary>Shows the grid's rows again from its data source.</summary>
        public virtual void RefreshData(NavigatorButtonClickEventArgs e)
        {
            gvData.RefreshData();
        }

        /// <summary>Writes the project's pending changes to its database.</summary>
        protected int SaveChanges()
        {
            return App.Project.ctx.SaveChanges();
        }

        /// <summary>Ends the edit of the current row.</summary>
        public virtual void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            dsData.EndEdit();
        }

        /// <summary>Does what a custom navigator button (named by its Tag) stands for; the base form has none.</summary>
        public virtual void CustomAction(NavigatorButtonClickEventArgs e)
        {
        }

        private void NvToolBar_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == NavigatorButtonType.EndEdit)
            {
                SaveRecord(e);
                e.Handled = true;
            }
            else if (e.Button.ButtonType == NavigatorButtonType.Custom)
            {
                CustomAction(e);
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                baseComponents?.Dispose();
            base.Dispose(disposing);
        }
    }
}
