/*
 * Builds a delimited export of the current point's coordinates plus a two-column table copied from
 * moApp.ok[0], and gives the main form small helpers: predicates that compare zones, ports, limits
 * and layers with the application's current selection or project, and handlers that start or stop
 * a run, show a ribbon page, lock the detail panel, reset the progress bar and refresh undo and
 * line-result panels.
 */
using System;
using DevExpress.XtraBars;
using PRIROBEXLibrary.Classes;
using PRIROBEXLibrary.Enums;
using BasePanelEx = XGSLab.Controls.BasePanelEx;

namespace A
{
    public partial class MainWindow : DevExpress.XtraEditors.XtraForm
    {
        #region Properties

        #endregion

        private void ExportPointData(string marker, bool showFile)
        {
            // Enum.Parse is case-sensitive here and throws if Settings.FN does not name a
            // ProjectUnits member, so the export stops before anything is written.
            ProjectUnits units = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), moApp.Settings.FN);

            // With zero rows the copy loop is skipped and an empty table is still passed on.
            int rowCount = moApp.ok[0].GetLength(0);
            double[,] data = new double[rowCount, 5];

            double pointX = 0, pointY = 0, pointZ = 0;

            string lengthUnit = (units == ProjectUnits.Metric) ? GDN.O(9023) : GDN.O(9030);
            // Both the separator and the interpolated doubles follow the current culture, so where
            // the decimal mark is a comma the list separator is usually a semicolon and fields
            // stay distinct.
            String separator = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;

            // The cast throws InvalidCastException if moApp is not a MainApplication.
            string pointHeader = $"{((MainApplication)moApp).O.O(GDN.O(11218))}{separator}";
            string pointValues;
            string valueHeader = $"{GDN.O(61628)}{separator}{GDN.O(61227)}{separator}";
            string coordinateHeader = $"{GDN.O(61376)}{lengthUnit}{separator}{GDN.O(61379)}{lengthUnit}{separator}{GDN.O(61384)}{lengthUnit}{separator}";
            pointX = moApp.pj.X;
            pointY = moApp.pj.Y;
            pointZ = moApp.pj.Z;


            // Metric coordinates are written as stored; otherwise each one goes through ImperialConversion.XN
            // first so the values match the imperial length label in the header.
            if (units == ProjectUnits.Metric)
            {   pointValues = $"{pointX}{separator}{pointY}{separator}{pointZ}{separator}";
            }
            else
            {   pointValues = $"{ImperialConversion.XN(pointX, true)}{separator}{ImperialConversion.XN(pointY, true)}{separator}{ImperialConversion.XN(pointZ, true)}{separator}";
            }          

            // Only the first two columns of each source row are copied, row by row.
            for (int row = 0; row < rowCount; row++)
            {   data[row, 0] = moApp.ok[0][row, 0];
                data[row, 1] = moApp.ok[0][row, 1];
            }

            PR.O(data, pointHeader, coordinateHeader, pointValues, valueHeader, marker, true);

            // The file is only passed to A.VL.JN when the caller asks to show it.
            if (showFile){ A.VL.JN(marker);}            
        }

        private void SkipExport(string marker, bool showFile)
        {
        }

        private void StartRun()
        {
            // XN(true) runs before LJ(); StopRun undoes this with XN(false) after switching the
            // scheduler off.
            XN(true);
            LJ();
        }

        private void StopRun()
        {
            moApp.Properties.Scheduler.On = false;
            XN(false);
        }

        private bool IsCurrentZone(XGSLabData.db.SoilZoneItems zone)
        {
            // Both overloads match on equality with moApp.qt, one by IDZone and one by cellID.
            return zone.IDZone == moApp.qt;
        }

        private bool IsCurrentZone(FRX item)
        {
            return (item.cellID == moApp.qt);
        }


        private bool IsSelectedPort(XGSLabData.db.NetsLinePorts port)
        {
            // The three port overloads share one rule: the port's Tag must equal the selected NETS
            // result tag.
            return port.Tag == moApp.NETSResults.PortTag;
        }

        private bool IsSelectedPort(XGSLabData.db.NetsCablePorts port)
        {
            return port.Tag == moApp.NETSResults.PortTag;
        }

        private bool IsSelectedPort(XGSLabData.db.NetsHybridPorts port)
        {
            return port.Tag == moApp.NETSResults.PortTag;
        }


        private void ShowRibbonPage()
        {
            // The page is made visible, then selected, then the ribbon is redrawn.
            aff.Visible = true;
            ady.SelectedPage = aff;

            ady.Refresh();
        }

        private void LockDetailPanel()
        {
            DetailPanel.ReadOnlyAllBoxes(true);

            // After the boxes are made read-only, an open NumericalInputForm is closed when
            // FormsHelper reports one for this form.
            if (FormsHelper.Exists<XGSLab.Forms.NumericalInputForm>(this))  FormsHelper.GetForm<XGSLab.Forms.NumericalInputForm>(this).Close();
        }
                
        private void ResetProgressBar()
        {
            // The 0 to 100 range is set on aee, while the zero value goes to aed's EditValue
            // before aed is redrawn.
            aee.ShowTitle = false;
            aee.PercentView = false;
            aee.Minimum = 0;
            aee.Maximum = 100;
            aed.EditValue = 0;
            aed.Refresh();
        }
       
        private bool MatchesSettingsFilter(string text)
        {
            // Contains is ordinal and case-sensitive, so a language code differing only in case
            // does not match.
            return text.Contains(moApp.Settings.Language);
        }

        private bool BelongsToProject(XGSLabData.db.SoilZoneItems zone)
        {
            return zone.IDProject == moApp.Project.IDProject;
        }

        private bool BelongsToProject(XGSLabData.db.Limits limits)
        {
            return limits.IDProject == moApp.Project.IDProject;
        }

        private bool BelongsToProject(XGSLabData.db.SoilLayerItems layer)
        {
            return layer.IDProject == moApp.Project.IDProject;
        }
        
        private void UpdateUndoButton()
        {
            // The null-conditional call skips this when no detail panel exists; otherwise Undo is
            // enabled only while the undo stack holds an entry.
            DetailPanel?.EnablebtnUndo(moApp.NetsSchemeHistory.UndoStack.Count > 0);
        }

        private void UpdateLineResultsPanel()
        {
            BasePanelEx panel = BVN.O<LT>(moApp, XGSLabGlobals.Enums.EnumerationGraph.LineResults);

            // If the lookup finds no panel, nothing is refreshed.
            if (panel != null)
            {
                panel.QN(false);
            }               
        }
    }
}
