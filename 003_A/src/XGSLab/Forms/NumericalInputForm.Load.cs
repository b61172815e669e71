using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace XGSLab.Forms
{
    public partial class NumericalInputForm
    {
        /// <summary>
        /// Creates the page forms inside their tab pages on the first load, wires the conductor
        /// page's events and shows the selected page.
        /// </summary>
        private void NumericalInputForm_Load(object sender, EventArgs e)
        {
            if (moConductorForm != null)
                return;
            moConductorForm = Embed(new ConductorsForm(App), pagConductors);
            moConductorForm.OnFocusConductors += moConductorForm_OnFocusConductors;
            moConductorForm.OnNotifyChanges += moConductorForm_OnNotifyChanges;
            moSegmentForm = Embed(new SegmentsForm(App), pagSegment);
            moConnectionForm = Embed(new ConnectionsForm(App), pagConnections);
            moBckgrndForm = Embed(new BackgroundForm(App), pagBackground);
            moCadEntitiesForm = Embed(new CadEntitiesForm(App), pagCadEntities);
            moCondSymbolsForm = Embed(new CondSymbolsForm(App), pagCondSymbols);
            PageBringToFront(tabControl.SelectedTabPageIndex);
        }

        private static T Embed<T>(T page, XtraTabPage tab) where T : BaseForm
        {
            page.TopLevel = false;
            page.FormBorderStyle = FormBorderStyle.None;
            page.Dock = DockStyle.Fill;
            tab.Controls.Add(page);
            page.ReloadData();
            page.Show();
            return page;
        }
    }

    internal static class MouseButtonsExtensions
    {
        /// <summary>True for the left mouse button.</summary>
        public static bool IsLeft(this MouseButtons button) => button == MouseButtons.Left;

        /// <summary>True for the right mouse button.</summary>
        public static bool IsRight(this MouseButtons button) => button == MouseButtons.Right;
    }
}
