/*
 * Shows the project's nodes in a read-only grid. The app-aware constructor registers the
 * navigator's layout under "NodesManager". Loading the form calls RefreshData, which binds the
 * grid to the node items only when a project with a context is open. ClearData unbinds the grid
 * again.
 */
using A;
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using XGSLab;

namespace XGSLab.Forms
{
    public partial class NodesForm : BaseGridForm
    {
        public NodesForm()
        {
            InitializeComponent();
        }

        public NodesForm(IApplication aoApp) : base(aoApp)
        {
            InitializeComponent();
            ((MainApplication)App).NavigatorLayouts.Register(dataNavigator, "NodesManager");
        }

        private void NodesForm_Load(object sender, EventArgs e)
        {
            RefreshData(null);
        }

        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            try
            {
                if (App.Project == null)
                    return;

                if (App.Project.ctx == null)
                    return;

                // Setting the source to null first makes the grid rebind even when the same Items
                // collection is assigned again.
                EntityGrid.DataSource = null;
                EntityGrid.DataSource = App.Nodes.Items;
                ViewMain.RefreshData();
                // This overrides the designer's Bottom setting, so no new-item row is shown in
                // this read-only view.
                ViewMain.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        public void ClearData()
        {
            EntityGrid.DataSource = null;
            ViewMain.RefreshData();
        }
    }
}
