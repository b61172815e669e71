/*
 * Hosts six tab pages (conductors, segments, connections, background, CAD entities and conductor
 * symbols) and keeps one child form per page. Clicking the tab strip reloads this form's data,
 * then reloads the selected page's child form, then resets the root view. Focus and change events
 * from the conductor form are passed on to this form's own subscribers. Holding Ctrl+Shift+Alt
 * while pressing a mouse button on the tab strip shows or hides four of the pages together.
 */
using A;
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab;
using PRIROBEXLibrary.Classes;
using XGSLab;
using XGSLab.Forms;

namespace XGSLab.Forms
{
    public partial class NumericalInputForm : BaseForm
    {
        /// <summary>
        /// Child forms for tab indices 0 to 5, in TabPages order; any of them may be null, so every
        /// use goes through the null-conditional operator.
        /// </summary>
        public ConductorsForm moConductorForm;
        public SegmentsForm moSegmentForm;
        public ConnectionsForm moConnectionForm;
        public BackgroundForm moBckgrndForm;
        public CadEntitiesForm moCadEntitiesForm;
        public CondSymbolsForm moCondSymbolsForm;

        public NumericalInputForm(IApplication aoApp) : base(aoApp)
        {
            InitializeComponent();
        }

        //Form refreshed
        public event EventHandler OnNotifyChanges;


        //   Erros
        public event ListEventHandler<int> OnFocusConductors;
        bool mbErrorsFound;

        public bool ErrorsFound
        {
            get { return mbErrorsFound; }
        }

        /// <summary>
        /// Points this form at the given application, then each child form that exists; null
        /// children are skipped.
        /// </summary>
        public void RestoreDB(IApplication aoApp)
        {
            SetApplication(aoApp);
            moConductorForm?.SetApplication(aoApp);
            moSegmentForm?.SetApplication(aoApp);
            moConnectionForm?.SetApplication(aoApp);
            moBckgrndForm?.SetApplication(aoApp);
            moCadEntitiesForm?.SetApplication(aoApp);
            moCondSymbolsForm?.SetApplication(aoApp);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void moConductorForm_OnFocusConductors(object sender, System.Collections.Generic.List<int> condIDs)
        {
            // An empty list is dropped, so subscribers are asked to focus only when there is at
            // least one conductor ID.
            if (!condIDs.Any())
                return;
            OnFocusConductors?.Invoke(sender, condIDs);
        }

        private void moConductorForm_OnNotifyChanges(object sender, EventArgs e)
        {
            // The original sender is passed on, not this form.
            OnNotifyChanges?.Invoke(sender, EventArgs.Empty);

            // atualizar a lista de condutores do formulario de eletrodos
            if (FormsHelper.Exists<ElectrodesForm>(App.MainWindow))
            {
                // Only an electrodes form that is already open in the main window gets refreshed;
                // none is created here.
                var electrodeForm = FormsHelper.GetForm<ElectrodesForm>(App.MainWindow);
                electrodeForm?.Refresh();
            }
        }

        /// <summary>
        /// Selects the page and refreshes only its child form. For example, 2 selects Connections
        /// and refreshes moConnectionForm; an index outside 0 to 5 refreshes no child.
        /// </summary>
        public void PageBringToFront(int iPage = 0)
        {
            tabControl.SelectedTabPageIndex = iPage;

            if (iPage == 0)
                moConductorForm?.Refresh();

            if (iPage == 1)
                moSegmentForm?.Refresh();

            if (iPage == 2)
                moConnectionForm?.Refresh();

            if (iPage == 3)
                moBckgrndForm?.Refresh();
            if (iPage == 4)
                moCadEntitiesForm?.Refresh();
            if (iPage == 5)
                moCondSymbolsForm?.Refresh();
        }

        /// <summary>
        /// Order matters here: this form reloads its own data before the selected child does.
        /// Conductors use RefreshConductors, segments and connections use ReloadData(true), and the
        /// other pages use ReloadData().
        /// </summary>
        private void xtraTabControl1_Click(object sender, EventArgs e)
        {
            ReloadData();

            if (tabControl.SelectedTabPageIndex == 0)
                moConductorForm?.RefreshConductors();
            if (tabControl.SelectedTabPageIndex == 1)
                moSegmentForm?.ReloadData(true);
            if (tabControl.SelectedTabPageIndex == 2)
                moConnectionForm?.ReloadData(true);
            if (tabControl.SelectedTabPageIndex == 3)
                moBckgrndForm?.ReloadData();
            if (tabControl.SelectedTabPageIndex == 4)
                moCadEntitiesForm?.ReloadData();
            if (tabControl.SelectedTabPageIndex == 5)
                moCondSymbolsForm?.ReloadData();

            // reset root view
            ResetRootView();
        }

        /// <summary>
        /// Acts only while Ctrl, Shift and Alt are all held. It then sets the same visibility on
        /// the segments, background, CAD entities and cond symbols pages; the conductors and
        /// connections pages are never changed.
        /// </summary>
        private void EnablePagesShortcut(bool bVisible)
        {
            if (ModifierKeys.HasFlag(Keys.Control))
            {
                if (ModifierKeys.HasFlag(Keys.Shift))
                {
                    if (ModifierKeys.HasFlag(Keys.Alt))
                    {
                        pagSegment.PageVisible = bVisible;
                        pagBackground.PageVisible = bVisible;
                        pagCadEntities.PageVisible = bVisible;
                        pagCondSymbols.PageVisible = bVisible;
                    }
                }
            }
        }

        /// <summary>
        /// The pages become visible when IsLeft returns true for the pressed button, and hidden
        /// otherwise.
        /// </summary>
        private void tabControl_MouseDown(object sender, MouseEventArgs e)
            => EnablePagesShortcut(e.Button.IsLeft());

        private void NumericalInputForm_Paint(object sender, PaintEventArgs e)
        {
        }
    }
}
