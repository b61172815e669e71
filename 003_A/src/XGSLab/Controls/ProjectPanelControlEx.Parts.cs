using System;

namespace XGSLab.Controls
{
    // The results of a calculation's parts, which the main window hands the panel
    // (MainWindow.AddPartResults); what the panel shows for them is in no file.
    public partial class ProjectPanelControlEx
    {
        /// <summary>Shows one part's results in the results page.</summary>
        public void ActivateResultsParts(A.ChillFitResults partResults)
        {
            // Which boxes show a part's values is in no file.
            throw new NotSupportedException("ProjectPanelControlEx.ActivateResultsParts: the part results' page is in no file.");
        }

        /// <summary>Shows the results of the whole system once every part is stored.</summary>
        public void ActivateResultsSystem()
        {
            // Which boxes show the system's results is in no file.
            throw new NotSupportedException("ProjectPanelControlEx.ActivateResultsSystem: the system results' page is in no file.");
        }
    }
}
