/*
 * Wraps a DevExpress property grid, with two toolbar buttons above it and a description pane
 * below, and re-raises its events to the host. The constructor starts the grid alphabetical with
 * root categories shown. btnCategory restores that state, while btnSort toggles between it and
 * categorized order without root categories. Mouse moves over the control, the top panel, the grid
 * and the description pane all surface as OnMouseMove with their original sender. Editable passes
 * straight through to the grid's behaviour options.
 */
using System.ComponentModel;
using XglLibrary.Classes.Drawing;

namespace XglLibrary.Controls {

    public partial class XglPropertyGrid : System.Windows.Forms.UserControl {
        #region Properties

        [Browsable(true), Bindable(true)]
        public event DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler OnPropChanged;

        [Browsable(true), Bindable(true)]
        public event System.Windows.Forms.MouseEventHandler OnMouseMove;

        [Browsable(true), Bindable(true)]
        public bool Editable {
            get => propGrid.OptionsBehavior.Editable;
            set => propGrid.OptionsBehavior.Editable = value;
        }
        #endregion

        #region CTors
        public XglPropertyGrid() {
            InitializeComponent();
            propGrid.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.Alphabetical;
            propGrid.OptionsView.ShowRootCategories = true;
        }
        #endregion

        #region UI Interaction

        private void btnCategory_Click(object sender, System.EventArgs e) {
            propGrid.OptionsView.ShowRootCategories = true;
            propGrid.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.Alphabetical;
        }

        private void btnSort_Click(object sender, System.EventArgs e) {
            if (propGrid.OptionsBehavior.PropertySort == DevExpress.XtraVerticalGrid.PropertySort.Categorized) {
                propGrid.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.Alphabetical;
                propGrid.OptionsView.ShowRootCategories = true;
            } else {
                propGrid.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.Categorized;
                propGrid.OptionsView.ShowRootCategories = false;
            }
        }
        #endregion

        #region Event propagation

        private void ManageMouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
            OnMouseMove?.Invoke(sender, e);
        }

        private void propGrid_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e) {
            // The sender is replaced by this control, so handlers see the wrapper rather than the
            // inner grid.
            OnPropChanged?.Invoke(this, e);
        }
        #endregion
    }
}
