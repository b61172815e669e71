/*
 * Opens, closes and lists projects, rebuilds conductor fragmentation and mesh, sends result menu
 * captions to graphs or analyses, imports advanced results and writes time domain results at tower
 * feet to text files. Opening a project goes from a "path|name" history entry through FN. FN
 * closes the current project with XN(false, false), then O(ref ...) loads it and checks
 * concurrency, and then the project is initialized. HX is the shared meshing step, reached from
 * YX, from the set-connections caption and from kub. Everything works through the shared moApp
 * state: Project, Status, Results and the pk/ok/pf/oj export fields.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using PRIROBEXLibrary.Classes;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using XGSLab;
using XGSLab.Classes;
using XGSLab.Controls;
using XGSLab.Forms;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;
using XglCadLibrary;
using System.Numerics;
using Complex = System.Numerics.Complex;

namespace A
{
    /// <summary>
    /// Class MainWindow
    /// </summary>
    /// Inherits from DevExpress.XtraEditors.XtraForm
    public partial class MainWindow : DevExpress.XtraEditors.XtraForm
    {
        #region Properties

        /// <summary>
        /// Gets the BarGallery
        /// </summary>
        /// <value>The BarGallery</value>
        public BarEditItem BarGallery { get; }

        #endregion

        /// <summary>
        /// Compares two lists of integers element by element
        /// </summary>
        /// <param name="first">First list</param>
        /// <param name="second">Second list</param>
        /// <returns>The bool</returns>
        private bool NN(List<int> first, List<int> second)
        {
            // Either list being null gives false, so two null lists are not treated as equal.
            if (first == null || second == null)
            {
                return false;
            }
            // Lists of different length differ at once. Lists of equal length are compared slot by
            // slot, so order matters: [2,4] against [4,2] is false, while two empty lists give
            // true.
            if (first.Count != second.Count)
            {
                return false;
            }
            int i = 0;
            while (i < first.Count)
            {
                if (first[i] != second[i])
                {
                    return false;
                }
                i++;
            }
            return true;
        }
        /// <summary>
        /// Methods that performs the fragmentation of the elements
        /// </summary>
        /// <remarks>
        ///
        /// 1. If the global fragmentation set is used, the conductors are fragmented on the desired number of elements
        /// 2. Otherwise each conductor keeps its own fragmentation settings
        ///
        /// </remarks>
        private void YX()
        {
            // The global flag chooses between one desired element count applied to every conductor
            // and each conductor's own fragmentation settings.
            bool useGlobalSet = moApp.Properties.Gui.Fragmentation.UseGlobalSet;
            List<Conductors> conductors = YB.ksq(moApp);
            if (useGlobalSet)
            {
                int desiredElems = moApp.Properties.Gui.Fragmentation.DesiredElems;
                // Conductors are handed over longest first (descending el_Length) together with
                // the single desired element count.
                O(desiredElems, conductors.OrderByDescending((Conductors oo) => oo.el_Length).ToList());
            }
            else
            {
                BVN.O(conductors);
            }
            
            // Both branches end in HX, so the mesh is always rebuilt from the fragmentation just
            // set.
            HX();
        }

        /// <summary>
        /// Rebuilds the fragmentation and the mesh of the conductors
        /// </summary>
        private void HX()
        {
            try
            {
                // JJ is paired with the LJ in the finally block, so LJ runs on every way out of
                // this method, exceptions included.
                JJ();
                // Four steps are reported. The post-increments hand CN the values 0, 1, 2 and 3
                // with 4 as the total, and the finally block sends (1, 1) at the end.
                int steps = 4;
                int step = 0;

                CN(step++, steps, "");

                List<Conductors> conductors = YB.ksq(moApp);
                // Distinct sorted element counts of the conductors. For example, conductors with
                // fr_Nint 4, 2 and 4 give [2, 4]. NN compares this list with the matching list
                // built from the segments' fs_Nint.
                List<int> conductorSamplings = conductors.Select((Conductors o) => o.fr_Nint).Distinct().OrderBy((int o) => o).ToList();
                List<Segments> segments = YB.ksr(moApp);
                List<int> segmentSamplings = segments.Select((Segments o) => o.fs_Nint).Distinct().OrderBy<int, int>((int o) => o).ToList();

                // At least one conductor entity should be established
                if (conductors.Any())
                {
                    // Updating after possible edition in the form
                    VQN.NN(moApp);

                    // Everything from here on needs at least one conductor. With none, only the
                    // progress calls in the finally block run, and Status keeps its value.
                    CN(step++, steps, "");
                    int elementCount = conductors.Sum((Conductors o) => o.el_Nint * 3);
                    // The segments are regenerated through BVN.EN when none exist, or when the
                    // distinct samplings of segments and conductors no longer match.
                    if (!segments.Any() || !NN(conductorSamplings, segmentSamplings) || conductors.Sum((Conductors o) => o.el_Nint) != elementCount)
                    {
                        BVN.EN(moApp);
                    }

                    HG meshBuilder = new HG(moApp);
                    CN(step++, steps, "");

                    // The first XN call takes the conductors and elements. The second adds the
                    // result of BVN.O over the same elements and moApp.VN, and it must come after
                    // the first.
                    meshBuilder.XN(conductors, moApp.OnElements);
                    CN(step++, steps, "");
                    meshBuilder.XN(conductors, moApp.OnElements, BVN.O(moApp.OnElements, conductors), moApp.VN);
                    // Change the state
                    moApp.MainWindow.moApp.Status.Value = XGSLabStatusEnum.MESH_CREATED;

                    // The detail panel is refreshed, and its display and connection boxes are
                    // enabled, only when the context's local Conductors set holds entries.
                    if (moApp.Project.ctx.Conductors.Local.Any())
                    {
                        DetailPanel.RefreshDataElements();
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.Display, true, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.SetConn, true, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the rebuild before Status is set to MESH_CREATED, so the
                // earlier status remains.
                A.VL.O(Resources.VFS_Errorcreatingthefragmentation, ex, (XV)null);
            }
            finally
            {
                CN(1, 1, "");
                LJ();
            }
        }

        /// <summary>
        /// Graph and analysis manager
        /// </summary>
        /// <param name="caption">Menu caption</param>
        private void XN(string caption)
        {
            // kub can have side effects before the graph is shown: it may run HX, set
            // DH.IsFromEMEffectsForm, or call O(EnumACTSVRes).
            EnumerationGraph graph = kub(caption);
            if (graph != EnumerationGraph.NONE_GRAPH)
            {
                // The third argument is true only for the inductive and capacitive potential
                // graphs.
                bool isPotentialGraph = graph == EnumerationGraph.GRAPH_INDUCTIVE_POTENTIAL;
                isPotentialGraph |= graph == EnumerationGraph.GRAPH_CAPACITIVE_POTENTIAL;
                this.O(graph, (XglCustomView)null, isPotentialGraph);

                // For soil resistivity points, the active view's colour code is reset to DEFAULT
                // after the graph has been shown.
                if (graph == EnumerationGraph.GRAPH_SOILRES_POINTS)
                {
                    ((PlotBase)moApp.Properties.Gui.AcTV).ColCode = A.ColorCode.DEFAULT;
                }
            }
            else if (caption == Resources.VFS_Connections)
            {
                EJ();
            }
            else if (caption == Resources.Menu_SetConnections)
            {
                // This flag is set before any meshing, and it is set whether or not the user
                // agrees to remesh.
                moApp.Properties.Graphics.ClickingSoilMZ = true;
                // When a mesh already exists, HX reruns only if the user confirms. When there is
                // no mesh yet, HX runs without asking. YN follows in both cases.
                if (moApp.Status.Value >= XGSLabStatusEnum.MESH_CREATED)
                {
                    if (A.VL.O(((A.MainApplication)moApp).O.O(Resources.In_order_to_proceed_with_the_fragmentationandmeshinga_), ""))
                    {
                        HX();
                    }
                }
                else
                {
                    HX();
                }
                YN();
            }
            else if (caption == Resources.FEM_ResistanceAssignation_form)
            {
                // Status is moved to FEM_RESISTANCE_ASSC before the import dialog opens, so
                // cancelling the dialog leaves it at that value.
                moApp.Status.Value = XGSLabStatusEnum.FEM_RESISTANCE_ASSC;
                MX();
            }
            else
            {
                // Reached by every caption that maps to no graph and matches none of the three
                // named captions.
                A.VL.O(caption + Resources.Is_not_available_yet_);
            }
            // This check runs after the if/else chain. The two step voltage captions, which kub
            // maps to LINESPLOT and TOUCH_VOLTAGES, are therefore passed to AN after their graph
            // is shown.
            if (caption == Resources.Results_Step_Voltage_form || caption == Resources.Results_Step_Voltage_formGPR)
            {
                AN(caption);
            }
        }
        /// <summary>
        /// Imports advanced results from a file chosen by the user
        /// </summary>

        private void MX()
        {
            try
            {
                // The starting folder is LastPrjPath, which O(ref ...) stores after each open,
                // joined with the project name by backslashes.
                string projectFolder = moApp.Registry.LastPrjPath + "\\" + moApp.Project.ProjectName + "\\";
                // The filter text depends on whether the module is interconnection studies.
                OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    InitialDirectory = projectFolder,
                    Filter = (moApp.Module != XGSLabModule.INTERCONNECTION_STUDIES) ? Resources.Interconnectionresults__pow__pow__o2p_o2d : Resources.InterconnectionResults__pow__pow__Advanced2d,
                    RestoreDirectory = true
                };
                // Cancelling the dialog skips the import, but LJ in the finally block still runs.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (moApp.Module == XGSLabModule.INTERCONNECTION_STUDIES)
                    {
                        // Interconnection studies replace any earlier AC_SHIELD_ADV with a new
                        // one. Its viewer is set up through Viewer.XN before AN reads the file.
                        moApp.PostPro.AC_Shield_A = new AC_SHIELD_ADV();
                        moApp.PostPro.AC_Shield_A.Viewer.XN();
                        moApp.PostPro.AC_Shield_A.AN(openFileDialog.FileName);
                    }
                    else
                    {
                        string error;
                        // The other modules import through PostProcessManagement as AC_ADVANCED. A
                        // failure comes back as false, with the message in the out parameter.
                        bool imported = new PostProcessManagement(moApp)
                        {
                            FormatType = FileFormat.AC_ADVANCED
                        }.ImportCalcFile(openFileDialog.FileName, false, EnumPPRes.INPUT_DATA, out error);
                        if (imported)
                        {
                            Messages.O(MessageKind.INFORMATION, HFX.CF, ((A.MainApplication)moApp).O.O(Resources.GridMakerAdvancedimportingsucceeded), false);
                        }
                        else
                        {
                            Messages.O(MessageKind.ERROR, HFX.OF, error, false);
                        }
                        // Status is raised to FEM_RESISTANCE_ASSC only when the import succeeded.
                        if (imported)
                        {
                            moApp.Status.Value = XGSLabStatusEnum.FEM_RESISTANCE_ASSC;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                A.VL.O(Resources.Openingfile, ex, (XV)null);
            }
            finally
            {
                LJ();
            }
        }
        /// <summary>
        /// Shows the active view results of the given kind when applicable
        /// </summary>
        /// <param name="resultType">Result type</param>
        private void O(EnumACTSVRes resultType)
        {
            // Results are shown when soil resistivity is requested, or when the active view's
            // colour code is PRB, or when probes are requested while the view covers all elements
            // or all points.
            ORX aCTV = moApp.Properties.Gui.AcTV;
            bool showResults = resultType == EnumACTSVRes.SOILRES;
            showResults |= ((PlotBase)aCTV).ColCode == A.ColorCode.PRB;
            if (aCTV.IsAllElements || aCTV.IsAllPoints)
            {
                // For example, PROBES with IsAllPoints true shows results, while CROSSSECTION with
                // a colour code other than PRB does not.
                bool probesRequested = resultType == EnumACTSVRes.PROBES;
                showResults |= probesRequested;
            }

            if (showResults)
            {
                AN(resultType);
            }
        }
        /// <summary>
        /// Converts graph and analysis name to EnumerationGraph
        /// </summary>
        /// <param name="caption">Menu caption</param>
        /// <returns>The Enumeration graph</returns>
        private EnumerationGraph kub(string caption)
        {
            // A null caption maps to no graph. Otherwise the captions are tested in order, and the
            // first match wins.
            if (caption == null)
            {
                return EnumerationGraph.NONE_GRAPH;
            }
            if (caption == Resources.Menu_Results_TSV)
            {
                // Below MESH_CREATED the user is offered meshing through HX. The capacitive graph
                // is returned whether or not the user agreed.
                if (moApp.Status.Value < XGSLabStatusEnum.MESH_CREATED)
                {
                    if (A.VL.O(((A.MainApplication)moApp).O.O(Resources.In_order_to_proceed_with_the_fragmentationandmeshinga_), ""))
                    {
                        HX();
                    }
                }
                return EnumerationGraph.GRAPH_CAPACITIVE_POTENTIAL;
            }
            if (caption == Resources.Results_Graphs)
            {
                return EnumerationGraph.GRAPH_INDUCTIVE_POTENTIAL;
            }
            if (caption == Resources.Menu_Results_TouchVoltages)
            {
                // The graph comes from AJX.ResGraphMap, keyed on the type of the current GResults.
                return AJX.ResGraphMap[moApp.GResults.Type];
            }
            if (caption == Resources.Menu_Results_GPR_MLines)
            {
                // Both this caption and the inductive effects caption look up
                // EMagnForcesResults.Type. They differ only in the DH.IsFromEMEffectsForm flag set
                // first.
                DH.IsFromEMEffectsForm = false;
                return AJX.ResGraphMap[moApp.EMagnForcesResults.Type];
            }
            if (caption == Resources.Menu_Results_InductiveEffects)
            {
                DH.IsFromEMEffectsForm = true;
                return AJX.ResGraphMap[moApp.EMagnForcesResults.Type];
            }
            if (caption == Resources.Menu_Results_TSP)
            {
                return EnumerationGraph.GRAPH_SURFACE_POTENTIALS;
            }
            if (caption == Resources.Menu_Results_Preview_Form)
            {
                // Since SOILRES always passes the test in O(EnumACTSVRes), this caption always
                // runs the safety voltage calculation before returning.
                O(EnumACTSVRes.SOILRES);
                return EnumerationGraph.GRAPH_SOILRES_POINTS;
            }
            if (caption == Resources.Menu_Results_GPR_XSect)
            {
                O(EnumACTSVRes.PROBES);
                return EnumerationGraph.GRAPH_PROBES_POINTS;
            }
            if (caption == Resources.Menu_Results_SV_ID)
            {
                O(EnumACTSVRes.CROSSSECTION);
                return EnumerationGraph.GRAPH_CROSS_SECTION;
            }
            // The GPR step voltage caption maps here. XN additionally passes it to AN after the
            // graph is shown.
            if (caption == Resources.Menu_Results_LISP || caption == Resources.Results_Step_Voltage_formGPR)
            {
                return EnumerationGraph.GRAPH_LINESPLOT;
            }
            if (caption == Resources.Menu_Results_TVS || caption == Resources.Results_Step_Voltage_form)
            {
                return EnumerationGraph.GRAPH_TOUCH_VOLTAGES;
            }
            EnumerationGraph result;
            if (caption == Resources.Menu_ResisProWithAsscMethod)
            {
                result = EnumerationGraph.GRAPH_INDUCTIVE_POTENTIAL_ADV;
                // When CalcMethod of the entry given by UFX.iv(ctx, 1) is 1, the lines variant is
                // chosen. The interconnection module overrides both choices.
                if (UFX.iv(moApp.Project.ctx, 1).CalcMethod == 1)
                {
                    result = EnumerationGraph.GRAPH_INDUCTIVE_POTENTIAL_ADV_LINES;
                }
                if (moApp.Module == XGSLabModule.INTERCONNECTION_STUDIES)
                {
                    result = EnumerationGraph.GRAPH_INDUCTIVE_POTENTIAL_ADV_AC;
                }
                return result;
            }
            if (caption == Resources.Menu_Results_GPR_Vg)
            {
                result = EnumerationGraph.GRAPH_INDUCTIVE_POTENTIAL_ADV_LINES;
                return result;
            }
            return EnumerationGraph.NONE_GRAPH;
        }
        /// <summary>
        /// Updates the progress bar in the status bar
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Progress data</param>
        private void O(object sender, TL e)
        {
            // Passes the event's position, maximum and text to CN, the same call HX makes with its
            // step counters.
            CN(e.Position, e.Max, e.Text);
        }
        /// <summary>
        /// Handles the change of the language editor
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void IN(object sender, EventArgs e)
        {
            // Only the text editor named "barEditItemLanguage" is handled. Any other sender, or a
            // sender that is not a TextEdit, is ignored.
            TextEdit textEdit = sender as TextEdit;
            if (textEdit != null && textEdit.Name == "barEditItemLanguage")
            {
                // An open NumericalInputForm is closed before GF runs.
                if (FormsHelper.Exists<NumericalInputForm>(this))
                {
                    FormsHelper.GetForm<NumericalInputForm>(this).Close();
                }
                GF();
                // The gallery width caption is rebuilt through FormatWithPrefix from moApp.VN and
                // the resource text.
                aec.Caption = this.FormatWithPrefix(moApp.VN, Resources.TextEditGalleryWidth);
            }
        }
        /// <summary>
        /// Open a project
        /// </summary>
        /// <param name="historyEntry">Project path and name separated by '|'</param>
        public void FN(string historyEntry)
        {
            // entryParts[0] is the project path and entryParts[1] the project name; an entry without a '|'
            // throws IndexOutOfRangeException at the check below.
            string[] entryParts = historyEntry.Split('|');
            // Filled in by O(ref ...) from the lock value the database reports.
            int lockInfo = 0;
            // When the requested path and name are already open, a message is shown and nothing is
            // reloaded.
            if (moApp.Project.IsOpen && moApp.Project.DatabasePath == entryParts[0] && moApp.Project.ProjectName == entryParts[1])
            {
                A.VL.AN(((A.MainApplication)moApp).O.O(Resources.Project_unmodified));
                LJ();
                return;
            }
            // The current project is closed without saving and without asking. If a project still
            // remains open, the open is abandoned.
            if (!XN(false, false))
            {
                return;
            }
            // Only while a debugger is attached is the target project released before it is
            // loaded.
            if (Debugger.IsAttached)
            {
                moApp.Project.ReleaseProject(entryParts[0]);
            }
            JJ();
            try
            {
                // A failed load returns here, and LJ in the finally block still runs.
                if (!O(ref lockInfo, entryParts[0], false, true, true))
                {
                    return;
                }
                moApp.Project.Translator = ((A.MainApplication)moApp).O;
                // The lock value read in O(ref ...) is passed on to InitializeProject.
                this.InitializeProject(lockInfo, true);
                FN(false);
                LJ();
            }
            catch (Exception ex)
            {
                // Exceptions, including the one O(ref ...) throws when OpenProject fails, are
                // shown as an error message.
                Messages.O(MessageKind.ERROR, HFX.OF, ex.Message, false);
            }
            finally
            {
                LJ();
            }
        }
        /// <summary>
        /// Method to open Project
        /// </summary>
        /// <param name="lockInfo">Receives the project lock information</param>
        /// <param name="filePath">Project file path</param>
        /// <param name="firstOption">First open option</param>
        /// <param name="secondOption">Second open option</param>
        /// <param name="checkConcurrency">Checks whether another user modified the project</param>
        /// <returns>The bool</returns>
        public bool O(ref int lockInfo, string filePath, bool firstOption, bool secondOption = true, bool checkConcurrency = true)
        {
            // Project errors are cleared both before loading and after a successful open.
            moApp.Project.Errors.Clear();
            // A failed load closes the project without saving or asking, and false is returned.
            if (!moApp.Project.LoadProject(filePath, firstOption, secondOption))
            {
                moApp.Project.CloseProject(false, false);
                return false;
            }
            // Callers that pass false skip both the other-user check and the lock read, and
            // lockInfo keeps its incoming value.
            if (checkConcurrency)
            {
                DatabaseUpgrader zAX = new DatabaseUpgrader(moApp.Project.QN);
                zAX.O(moApp.Project.GN, true);
                // If another user changed the project, it is closed and the open is refused. DatabaseUpgrader.AN
                // reads the stored flag (0 with no row, -1 on a read error): a positive value is a change.
                if (zAX.AN() > 0)
                {
                    zAX.AN();
                    moApp.Project.CloseProject(false, false);
                    A.VL.AN(((A.MainApplication)moApp).O.O(Resources.Projectmodifiedbyanotheruser2_p));
                    return false;
                }
                // When the lock read fails, the status becomes NO_CONNECTION and zAX.NN is called.
                // lockInfo still takes whatever currentLock holds.
                DBStatus dBStatus = DBStatus.OK;
                if (!zAX.O(out int currentLock, out int unused))
                {
                    dBStatus = DBStatus.NO_CONNECTION;
                }
                lockInfo = currentLock;
                if (dBStatus == DBStatus.NO_CONNECTION)
                {
                    zAX.NN();
                }
            }
            // Failing to open after a successful load throws instead of returning false, so FN's
            // catch reports it.
            if (!moApp.Project.OpenProject(true))
            {
                throw new Exception(Resources.Cantopenproject);
            }
            // The folder of the database path is saved, and MX uses it as the starting directory
            // of its file dialog.
            moApp.Registry.LastPrjPath = Path.GetDirectoryName(moApp.Project.DatabasePath);
            moApp.Registry.Save();
            moApp.CadManager?.XN(moApp);
            moApp.Project.Errors.Clear();
            // True only when the opened project has a data context.
            return moApp.Project.ctx != null;
        }
        /// <summary>
        /// Method to Load the history file
        /// </summary>
        private void TX()
        {
            // The menu links are cleared first, so each call rebuilds the history list from
            // scratch.
            ago.ClearLinks();
            //Load the projects that are stored in the history
            for (int I = 0; I < moApp.HistoryFiles.O.Count; I++)
            {
                BarButtonItem barButtonItem = new BarButtonItem();
                // Each entry has the form "path|name". The name becomes the caption and the path
                // goes into the hint.
                string[] array = moApp.HistoryFiles.O[I].Split('|');
                try
                {
                    barButtonItem.Caption = array[1];
                    barButtonItem.Hint = Resources.Projectstoredinpath_ + array[0];
                    // Tag holds the entry's index in HistoryFiles.O, and the click handler parses
                    // it back. Removals happen only at the current index, so the tags already
                    // given to earlier entries stay valid.
                    barButtonItem.Tag = I;
                    if (File.Exists(array[0]))
                    {
                        ago.AddItem(barButtonItem);
                        barButtonItem.ItemClick += O;
                    }
                    else
                    {
                        moApp.HistoryFiles.O.RemoveAt(I);
                        I--;
                    }
                }
                catch (Exception)
                {
                    // An entry without a '|' throws at array[1] and is removed in the same way.
                    moApp.HistoryFiles.O.RemoveAt(I);
                    I--;
                }
            }
        }
        /// <summary>
        /// Highlighted link changed event handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void O(object sender, HighlightedLinkChangedEventArgs e)
        {
            // A null link hides the hint. Any other link shows its item's Hint at the mouse
            // position.
            if (e.Link != null)
            {
                ToolTipControlInfo toolTipControlInfo = null;
                SuperToolTip superToolTip = new SuperToolTip();
                try
                {
                    ToolTipItem toolTipItem = new ToolTipItem();
                    toolTipItem.Text = e.Link.Item.Hint;
                    superToolTip.Items.Add(toolTipItem);
                    toolTipControlInfo = new ToolTipControlInfo(MousePosition, "");
                    toolTipControlInfo.SuperTip = superToolTip;
                }
                finally
                {
                    // The hint is shown from the finally block. If building the tooltip throws, it
                    // is shown with the still-null info.
                    agz.ShowHint(toolTipControlInfo);
                }
                return;
            }
            agz.HideHint();
        }
        /// <summary>
        /// Method to open previous Project
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void O(object sender, ItemClickEventArgs e)
        {
            // The Tag set in TX is parsed back into an index, and the "path|name" entry at that
            // index is opened through FN.
            int index = int.Parse(e.Item.Tag.ToString());
            FN(moApp.HistoryFiles.O[index]);
        }
        /// <summary>
        /// Exports the time domain results at the tower footings into text files
        /// </summary>
        /// <remarks>
        /// Useful to export data and create graphs using external tools.
        /// </remarks>
        public void DX()
        {
            try
            {
                List<ElementEx> towerFeet = new List<ElementEx>();
                List<ElementEx> currentElements = new List<ElementEx>();
                List<Elements> currentDbElements = new List<Elements>();
                List<TDResItem> tData = new List<TDResItem>();

                Complex[,] matric;
                double maxVal;
                // The output folder is joined directly to the file name, so no separator is added
                // between them.
                string TargetPath = moApp.Project.OutputFolder;


                // Only elements marked as tower feet are exported. With none, the method does
                // nothing.
                towerFeet = moApp.OnElements.Where((ElementEx o) => o.FP == SOILPOINTTYPE.TOWER_FOOT).ToList<ElementEx>();
                if (towerFeet.Count > 0)
                {
                    using (List<ElementEx>.Enumerator enumerator = towerFeet.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            // The scope object holds the current foot, and its O method is the
                            // predicate that filters both geh and gef for that foot.
                            MainWindow.XS footScope = new MainWindow.XS();
                            footScope.gwg = enumerator.Current;
                            Elements el = YB.O(footScope.gwg);
                            currentElements.Clear();
                            currentElements.Add(footScope.gwg);
                            currentDbElements.Clear();
                            currentDbElements.Add(el);
                            matric = new Complex[1, 1];
                            // ok is renewed per foot but receives one array per quantity. The JRX
                            // built for the fifth quantity (magnetic Y) therefore sees all five
                            // arrays of this foot.
                            moApp.ok = new List<double[,]>();
                            tData = moApp.Results.geh.Where(footScope.O).ToList();

                            XGSLabData.db.TDParameter tDParameter = YB.krw(moApp);
                            List<XGSLabData.db.TimeSample> timeSampleList = new List<XGSLabData.db.TimeSample>();
                            timeSampleList = moApp.Project.ctx.TimeSample.ToList();

                            // A model of -1 takes the largest stored sample time as the maximum.
                            // Any other model takes tDParameter.tc.
                            if (tDParameter.Model == -1)
                            {
                                maxVal = timeSampleList.Max((XGSLabData.db.TimeSample o) => o.Time);
                            }
                            else
                            {
                                maxVal = tDParameter.tc;
                            }


                            // pk is cleared after every export, so pk[0] is always the quantity
                            // just computed. Element [1] of that entry is the matrix passed to
                            // UG.O.
                            moApp.pk.Add(BVN.O(moApp, EnumerationGraph.GRAPH_POTENTIAL, tData, footScope.gwg));

                            matric = moApp.pk[0][1];

                            moApp.ok.Add(UG.O(maxVal, matric));
                            moApp.pf = new JRX(moApp.ok, Distributions.PSX, currentDbElements);
                            moApp.oj = currentElements;
                            // Files are named after the graph and the site. For a site "S1", this
                            // gives the output folder followed by "GRAPH_POTENTIAL_S1.txt".
                            BVN.AN(moApp, TargetPath + EnumerationGraph.GRAPH_POTENTIAL.ToString() + "_" + footScope.gwg.SiteName + ".txt", true);

                            moApp.pk.Clear();

                            moApp.pk.Add(BVN.O(moApp, EnumerationGraph.GRAPH_ELECTIC_FIELD, tData, footScope.gwg));
                            matric = moApp.pk[0][1];

                            moApp.ok.Add(UG.O(maxVal, matric));
                            moApp.pf = new JRX(moApp.ok, Distributions.EX, currentDbElements);
                            moApp.oj = currentElements;
                            BVN.AN(moApp, TargetPath + EnumerationGraph.GRAPH_ELECTIC_FIELD.ToString() + "_" + footScope.gwg.SiteName + ".txt", true);

                            moApp.pk.Clear();
                            moApp.pk.Add(BVN.O(moApp, EnumerationGraph.GRAPH_ELECTIC_FIELD_Y, tData, footScope.gwg));


                            matric = moApp.pk[0][1];

                            moApp.ok.Add(UG.O(maxVal, matric));
                            moApp.pf = new JRX(moApp.ok, Distributions.EY, currentDbElements);
                            moApp.oj = currentElements;
                            BVN.AN(moApp, TargetPath + EnumerationGraph.GRAPH_ELECTIC_FIELD_Y.ToString() + "_" + footScope.gwg.SiteName + ".txt", true);

                            moApp.pk.Clear();


                            moApp.pk.Add(BVN.O(moApp, EnumerationGraph.GRAPH_MAG_FIELD_X, tData, footScope.gwg));

                            matric = moApp.pk[0][1];

                            moApp.ok.Add(UG.O(maxVal, matric));
                            moApp.pf = new JRX(moApp.ok, Distributions.BX, currentDbElements);
                            moApp.oj = currentElements;
                            BVN.AN(moApp, TargetPath + EnumerationGraph.GRAPH_MAG_FIELD_X.ToString() + "_" + footScope.gwg.SiteName + ".txt", true);

                            moApp.pk.Clear();
                            moApp.pk.Add(BVN.O(moApp, EnumerationGraph.GRAPH_MAG_FIELD_Y, tData, footScope.gwg));

                            matric = moApp.pk[0][1];

                            moApp.ok.Add(UG.O(maxVal, matric));
                            moApp.pf = new JRX(moApp.ok, Distributions.BY, currentDbElements);
                            moApp.oj = currentElements;
                            BVN.AN(moApp, TargetPath + EnumerationGraph.GRAPH_MAG_FIELD_Y.ToString() + "_" + footScope.gwg.SiteName + ".txt", true);

                            moApp.pk.Clear();



                            // Feet whose el_Je_Re and el_Je_Im are both zero skip the GPR export
                            // and go on to the next foot.
                            if (footScope.gwg.el_Je_Re == 0.0 && footScope.gwg.el_Je_Im == 0.0)
                            {
                                continue;
                            }

                            // SingleOrDefault throws when more than one gef item matches the foot.
                            // That exception ends the whole export through the catch below.
                            moApp.pm = moApp.Results.gef.SingleOrDefault(footScope.O);
                            if (moApp.pm != null)
                            {
                                // When this foot has a match, every gef item in turn becomes pl,
                                // and GN is called twice for it with swapped first two flags.
                                foreach (GPRItems gpr in moApp.Results.gef)
                                {
                                    moApp.pl = gpr;
                                    GN(true, false, true);
                                    GN(false, true, true);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the export at the current foot and is shown as an error
                // message. Files already written stay in place.
                Messages.O(MessageKind.ERROR, HFX.OF, ex.Message, false);
            }
        }

        /// <summary>
        /// The active view results of the kind O(EnumACTSVRes) lets through: CalculateAcSafetyVoltages
        /// (MainWindow.Graphs), the one main window method on an EnumACTSVRes, which nothing else calls.
        /// </summary>
        private void AN(EnumACTSVRes resultType) => CalculateAcSafetyVoltages(resultType);

        /// <summary>
        /// Closes the open project (before another is opened, after a load the user gives up, after
        /// a version change): the documents but WT are closed, the project is closed
        /// with the two flags its CloseProject takes (save changes, ask the user) and the window is
        /// cleared (FF), the steps MainWindow.SaveAndRun's save-as takes before it reopens a project. True when no
        /// project is left open.
        /// </summary>
        private bool XN(bool saveChanges, bool askUser)
        {
            // With no project open, nothing is closed and true is returned at once.
            if (moApp.Project.IsOpen)
            {
                // The documents are closed before the project, and the translator is set again
                // before CloseProject.
                O(typeof(WT));
                moApp.Project.Translator = ((A.MainApplication)moApp).O;
                moApp.Project.CloseProject(saveChanges, askUser);
                FF();
            }
            return !moApp.Project.IsOpen;
        }
    }
}
