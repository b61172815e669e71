/*
 * Keeps a list of project files in _mPrjLst, bound to the grid through projectItemsBindSrc, and
 * runs them one after another as a scheduled batch. The list can be filled from single files or a
 * folder, loaded from or saved to a .sch file, and checked by move_Click before a run. doCalcAcLc
 * starts a BackgroundWorker whose doWorkIt counts the steps and walks the projects and their
 * parameter combinations. Each run is sent back to the interface thread through doProject into
 * runProject, which opens, debugs, calculates, saves, computes the LC and AC pictures, and closes
 * the project. The fields _isClose, _lastCheckok and _status are shared by both threads:
 * stopCalcAcLc sets _isClose, and runProject checks it between steps. When the worker completes,
 * workCompleted calls doneIt for the final message and finishWork to restore the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using XGSLab.Classes;
using XGSLab.Classes.Support;
using XGSLab.Forms;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// Represents the main form for managing AC/LC scheduling operations, providing user interface and logic for
    /// configuring and executing scheduled calculation projects.
    /// </summary>
    public partial class FormAcLc : XtraFormBase
    {
        /// <summary>
        /// Holds the current project list.
        /// </summary>
        List<ProjectsItem> _mPrjLst = new List<ProjectsItem>();

        /// <summary>
        /// Holds a list of the different error titles.
        /// </summary>
        private List<string> _mLstErr = new List<string>();

        /// <summary>
        /// Holds a list of the different info titles.
        /// </summary>
        private List<string> _mLstInfo = new List<string>();

        /// <summary>
        /// Holds if there were no errors. It provides at the end a message about correct scheduling.
        /// </summary>
        private bool _lastCheckok = true;

        /// <summary>
        /// Holds if the scheduling has been stopped.
        /// </summary>
        private bool _isClose;

        /// <summary>
        /// Sets the scheduling current status.
        /// </summary>
        private SchedulingStatus _status;

        /// <summary>
        /// Stores the localized caption that FormAcLc_Load assigns to Text.
        /// </summary>
        private string _currTitle;

        /// <summary>
        /// Holds the sensitivity parameters manager.
        /// </summary>
        private mdlRepQ _qProps;

        /// <summary>
        /// Raised whenever the project list has been changed or the scheduling has finished.
        /// </summary>
        public EventHandler fillProject;

        /// <summary>
        /// Parameterless constructor (required for designer).
        /// </summary>
        public FormAcLc()
        {
            // Builds only the controls. The title lists, _qProps and the grid binding are set up
            // by the XGsLab constructor, and the scheduling methods depend on them.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the form with the specified XGsLab instance.
        /// </summary>
        /// <param name="xg">The XGsLab instance associated with this form.</param>
        public FormAcLc(XGsLab xg) : base(xg)
        {
            _mPrjLst = new List<ProjectsItem>();
            _mLstErr = new List<string>();
            _mLstInfo = new List<string>();
            _lastCheckok = true;

            // InitializeComponent has to run before doFill, because doFill uses
            // projectItemsBindSrc and grdProject. _qProps is built from diy, which the base
            // constructor supplies.
            InitializeComponent();
            _qProps = new mdlRepQ(diy);

            // doFill binds the still empty list. addBtnFunc fills the title lists that runProject
            // and move_Click read by fixed index. doFillCols replaces the sensitivity column
            // editor while that column's caption still holds the key that the lookup searches for.
            doFill();
            addBtnFunc();
            doFillCols();

            // Resets the message count to zero, replacing the 100 that InitializeComponent set.
            errorListControl1.MsgsCount = 0;
        }

        /// <summary>
        /// Returns the scheduling current status.
        /// </summary>
        public SchedulingStatus Status
        {
            // Becomes Running when doWorkIt starts and Idle in doneIt. cycleTimer_Tick reads it so
            // that it does not start a second run while one is in progress.
            get { return _status; }
        }

        /// <summary>
        /// Called whenever form needs to be showed.
        /// </summary>
        /// <param name="sender">The <see cref="object"/> calling the event.</param>
        /// <param name="e">A <see cref="EventArgs"/> for the event.</param>
        private void FormAcLc_Load(object sender, EventArgs e)
        {
            // The scheduler flag is switched on every time the form loads. runProject later reads
            // it and passes it to calculateProject.
            diy.Properties.Scheduler.On = true;

            ((DIYModel)diy).qUI.AssignTooltip(this);
            errorListControl1.SetModel((DIYModel)diy);
            // The language string must hold at least three parts separated by '|', or indexing
            // x[2] throws. The parts go to columns 0, 1 and 3, which are the name, path and
            // AnswVarName columns in grid order. Column 2, the sensitivity column, keeps the
            // caption it already has.
            string[] x = ((DIYModel)diy).qUI.getLangString("AcLc0101060976C0B889").Split(new char[] { '|' });
            string gridCaption1 = x[0];
            string gridCaption2 = x[1];
            string gridCaption3 = x[2];
            grdvAcLc.Columns[0].Caption = gridCaption1;
            grdvAcLc.Columns[1].Caption = gridCaption2;
            grdvAcLc.Columns[3].Caption = gridCaption3;
            btnSave.ToolTip = ((DIYModel)diy).qUI.getLangString("AcLc0101219CC3B041");
            btnUp.ToolTip = ((DIYModel)diy).qUI.getLangString("AcLc0101243FA396D3");

            Text = ((DIYModel)diy).qUI.getLangString("AcLc0101263C4940D7");
            _currTitle = Text;
            // The context menu is built here rather than with the other controls. Each of its four
            // entries opens an editor for the focused row, and the indexes returned by Add are not
            // used.
            ToolStripMenuItem edit1 = new ToolStripMenuItem(((DIYModel)diy).qUI.getLangString("AcLc0101302002B0"), null, btnEdit_Click);
            edit1.Image = Properties.ResourcesAcLc.Edit_16x16;
            int result1 = addInCtxMenuStrip.Items.Add(edit1);

            ToolStripMenuItem edit2 = new ToolStripMenuItem(((DIYModel)diy).qUI.getLangString("res19400"), null, btnDist_Click);
            edit2.Image = Properties.ResourcesAcLc.Distributions;
            int result2 = addInCtxMenuStrip.Items.Add(edit2);

            ToolStripMenuItem edit3 = new ToolStripMenuItem(((DIYModel)diy).qUI.getLangString("AcLc0101015F8CD0CC"), null, btnUserAc_Click);
            edit3.Image = Properties.ResourcesAcLc.analysisAC;
            int result3 = addInCtxMenuStrip.Items.Add(edit3);

            ToolStripMenuItem edit4 = new ToolStripMenuItem(((DIYModel)diy).qUI.getLangString("AcLc01017010281A34"), null, btnUserLc_Click);
            edit4.Image = Properties.ResourcesAcLc.analysisLC;
            int result4 = addInCtxMenuStrip.Items.Add(edit4);

            // doFillStep goes through Invoke, which needs the window handle, and the handle exists
            // once Load runs.
            doFillStep();

            // Assigning Text can raise TextChanged, which stores the same thread count back into
            // the settings and saves them.
            txtTHR.Text = diy.Settings.AcLcSch_Threads.ToString();
        }   // function

        /// <summary>
        /// Fills the lists of error and info titles.
        /// </summary>
        private void addBtnFunc()
        {
            // The order of this list is a contract. Index 0 is used when the open project cannot
            // be closed, 1 to 5 for open, debug, calculate, save and close, 6 and 7 for LC and AC
            // pictures, and 8 for the final failure. Entries 9 to 12 are used for duplicates, Nets
            // projects, missing folders and missing files. Entries ending in "  {0}" receive the
            // project name through string.Format. The others have text appended with + instead.
            _mLstErr.Add(((DIYModel)diy).qUI.getLangString("AcLc0106644B520F70") + "  {0}");
            _mLstErr.Add(((DIYModel)diy).qUI.getLangString("AcLc0106671F63CB25") + "  {0}");
            _mLstErr.Add(((DIYModel)diy).qUI.getLangString("AcLc0106692DA9E473") + "  {0}");
            _mLstErr.Add(((DIYModel)diy).qUI.getLangString("AcLc01066906DBABFA") + "  {0}");
            _mLstErr.Add(((DIYModel)diy).qUI.getLangString("AcLc01066F4B0CFE09") + "  {0}");
            _mLstErr.Add(((DIYModel)diy).qUI.getLangString("AcLc0106702B39C31E") + "  {0}");
            _mLstErr.Add(((DIYModel)diy).qUI.getLangString("AcLc01067051BCB532") + ((DIYModel)diy).qUI.getLangString("AcLc01017010281A34") + "  {0}");
            _mLstErr.Add(((DIYModel)diy).qUI.getLangString("AcLc01067051BCB532") + ((DIYModel)diy).qUI.getLangString("AcLc0101015F8CD0CC") + "  {0}");
            _mLstErr.Add(((DIYModel)diy).qUI.getLangString("AcLc017008231326"));
            _mLstErr.Add(((DIYModel)diy).qUI.getLangString("AcLc0106776D6360D4"));
            _mLstErr.Add(((DIYModel)diy).qUI.getLangString("AcLc0106776D6360D4"));
            _mLstErr.Add(((DIYModel)diy).qUI.getLangString("AcLc0106776D6360D4"));
            _mLstErr.Add(((DIYModel)diy).qUI.getLangString("AcLc0106776D6360D4"));

            // runProject indexes this list with (int)InfoScheduling values, so its order must
            // follow that enum. Entry 0 is the success message shown by doneIt.
            _mLstInfo.Add(((DIYModel)diy).qUI.getLangString("AcLc0106720E472870"));
            _mLstInfo.Add(((DIYModel)diy).qUI.getLangString("AcLc01067304E62C3E") + "  {0}");
            _mLstInfo.Add("AcLc0106743994F776");
            _mLstInfo.Add(((DIYModel)diy).qUI.getLangString("AcLc01067569B0A476") + "  {0}");
            _mLstInfo.Add(((DIYModel)diy).qUI.getLangString("AcLc01067662A65879") + "  {0}");
            _mLstInfo.Add(((DIYModel)diy).qUI.getLangString("AcLc01017010281A34") + "  {0}");
            _mLstInfo.Add(((DIYModel)diy).qUI.getLangString("AcLc0101015F8CD0CC") + "  {0}");
            _mLstInfo.Add(((DIYModel)diy).qUI.getLangString("AcLc01067745CFC8BF") + "  {0}");
        }

        /// <summary>
        /// Sets the editor of the sensitivity column.
        /// </summary>
        private void doFillCols()
        {
            // The combo offers five SchedParamTyp names. When GridHelper.GetColumn returns null,
            // clmnSensitive is set to null and the column keeps the lookup editor it already has.
            string[] items = new string[] { SchedParamTyp.Resistivity.ToString(), SchedParamTyp.Thickness.ToString(), SchedParamTyp.Current.ToString(), SchedParamTyp.Frequency.ToString(), SchedParamTyp.Duration.ToString() };
            clmnSensitive = GridHelper.GetColumn(grdvAcLc, "AcLc0101015F8CD0CC");
            if (clmnSensitive != null)
            {
                object[] values = items;
                clmnSensitive.ColumnEdit = GridHelper.CreateComboEditor(values, true);
            }
        }

        /// <summary>
        /// Adds one project file to the list.
        /// </summary>
        private void addFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Each confirmed dialog appends one ProjectsItem built from the chosen path and
                // rebinds the grid. Any exception is shown to the user, and the list is left as it
                // was.
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "Project files (*.soil-mz)|*.soil-mz|All files (*.*)|*.*";
                dlg.FilterIndex = 1;
                dlg.RestoreDirectory = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string file = dlg.FileName;
                    _mPrjLst.Add(new ProjectsItem(file));
                    doFill();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError("Error adding the project: " + ex.Message);
            }
        }

        /// <summary>
        /// Removes the selected projects from the list.
        /// </summary>
        private void remove_Click(object sender, EventArgs e)
        {
            // If the user does not confirm, nothing changes. DeleteSelectedRows removes the
            // selected items through the binding source from the bound list. fillProject is then
            // raised with btnAdd as the sender.
            if (!MsgBox.Confirm(((DIYModel)diy).qUI.getLangString("resConfirmRemove"), ""))
                return;

            grdvAcLc.DeleteSelectedRows();
            doFill();
            fillProject?.Invoke(btnAdd, EventArgs.Empty);
        }

        /// <summary>
        /// Binds the project list to the grid.
        /// </summary>
        private void doFill()
        {
            // Setting DataSource to null first forces a full rebind even when the same list
            // instance is assigned again. This is how items added directly to _mPrjLst appear in
            // the grid. Every view, including the detail view, is then made read-only.
            projectItemsBindSrc.DataSource = null;
            projectItemsBindSrc.DataSource = _mPrjLst;

            foreach (GridView view in grdProject.Views)
                view.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// Loads a project list from file.
        /// </summary>
        private void load_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog starts in the folder stored as LastPrjPath.
                string folder = diy.Registry.LastPrjPath;
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.InitialDirectory = folder;
                dlg.Filter = "Scheduling list (*.sch)|*.sch";
                dlg.RestoreDirectory = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ShowWaitForm();
                    // Loading replaces _mPrjLst with a new instance, so doFill must run
                    // afterwards, or the grid would still show the old list. ParamValues is
                    // cleared on each loaded item so that no earlier run text remains.
                    // resetProgress then zeros the progress cells.
                    _mPrjLst = FileSerializer.Load<List<ProjectsItem>>(dlg.FileName, true);
                    for (int i = 0; i < _mPrjLst.Count; i++)
                        _mPrjLst[i].ParamValues = "";
                    CloseWaitForm();
                    doFill();
                    resetProgress();
                }
            }
            catch (Exception ex)
            {
                CloseWaitForm();
                MsgBox.ShowException("Error loading the list", ex, null);
            }
        }

        /// <summary>
        /// Saves the project list to file.
        /// </summary>
        private void save_Click(object sender, EventArgs e)
        {
            // When CancelOverwrite returns true, the method stops without saving. Each item goes
            // through the ProjectsItem copy constructor, and the copies are what get serialized.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Scheduling list (*.sch)|*.sch";
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string file = dlg.FileName;
                if (FileHelper.CancelOverwrite(file, ((DIYModel)diy).qUI.getLangString("resFileOverwrite"), true))
                    return;

                try
                {
                    ShowWaitForm();
                    List<ProjectsItem> list = new List<ProjectsItem>();
                    foreach (ProjectsItem item in _mPrjLst)
                        list.Add(new ProjectsItem(item));
                    FileSerializer.Save<List<ProjectsItem>>(file, list);
                    CloseWaitForm();
                }
                catch (Exception ex)
                {
                    CloseWaitForm();
                    MsgBox.ShowError("Error saving the list: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Closes the form when no scheduling is running.
        /// </summary>
        private void btnCalc_Click(object sender, EventArgs e)
        {
            // This button only closes the form, and only while it is enabled, which means no run
            // is active. Runs are started through doCalcAcLc.
            if (btnCalc.Enabled)
                Close();
        }

        /// <summary>
        /// Launches the scheduling.
        /// </summary>
        public void doCalcAcLc()
        {
            // Both flags are reset so that the result and any stop request from an earlier run do
            // not carry over.
            _lastCheckok = true;
            _isClose = false;

            // The project open in the main window must close first. If it does not, an error with
            // its path is logged and nothing starts, and btnCalc stays enabled.
            if (!diy.MainWindow.closeProject(true, false))
            {
                string err = string.Format(_mLstErr[0], diy.Project.PrjFullPath);
                errorListControl1.addMessage(ProcessMesType.errorPrj, ErrorScheduling.FileNotClosed.ToString(), err, false);
                return;
            }

            // Disabling btnCalc also marks the run as active, and FormClosing reads that state to
            // refuse closing.
            enableBtns(false);

            using (BackgroundWorker schWorker = new BackgroundWorker())
            {
                schWorker.DoWork += new DoWorkEventHandler(schWorker_DoWork);
                schWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(schWorker_RunWorkerCompleted);
                schWorker.ProgressChanged += new ProgressChangedEventHandler(schWorker_ProgressChanged);
                // WorkerReportsProgress must be true, or every ReportProgress call in doWorkIt
                // throws InvalidOperationException.
                schWorker.WorkerReportsProgress = true;

                if (!schWorker.IsBusy)
                    schWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Enables the buttons according to bool value.
        /// </summary>
        /// <param name="enable">The <see cref="bool"/> to decide.</param>
        private void enableBtns(bool enable)
        {
            // Only btnCalc is switched. Its Enabled state doubles as the idle flag read by
            // btnCalc_Click and FormAcLcS_FormClosing.
            btnCalc.Enabled = enable;
        }

        /// <summary>
        /// Resets the form once the scheduling is over.
        /// </summary>
        private void finishWork()
        {
            // Invoke runs resetUI synchronously on the interface thread, whichever thread calls
            // finishWork.
            Invoke(new Action(resetUI));
        }

        /// <summary>
        /// Initializes the object progress bar.
        /// </summary>
        private void initProgressBar()
        {
            // The range 0 to 100 matches the percentages that doWorkIt computes.
            progressBar1.Properties.Maximum = 100;
            progressBar1.Properties.Minimum = 0;
            progressBar1.Position = 0;
        }

        /// <summary>
        /// Event reporting process about changes of progress percentage.
        /// </summary>
        /// <param name="sender">The <see cref="object"/> calling the event.</param>
        /// <param name="e">A <see cref="ProgressChangedEventArgs"/> for the event.</param>      
        private void schWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Any exception from the update is swallowed, and the wait form is closed.
                Invoke(new Action(() =>
                {
                    progressBar1.Position = e.ProgressPercentage;
                }));
            }
            catch (Exception)
            {
                CloseWaitForm();
            }
        }

        /// <summary>
        /// Event raised whenever a worker is completed.
        /// </summary>
        /// <param name="sender">The <see cref="object"/> calling the event.</param>
        /// <param name="e">A <see cref="RunWorkerCompletedEventArgs"/> for the event.</param>
        private void schWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // workCompleted writes the final message and restores the controls. The wait form is
            // closed afterwards.
            workCompleted();
            CloseWaitForm();
        }

        /// <summary>
        /// Event launching the worker calculations.
        /// </summary>
        /// <param name="sender">The <see cref="object"/> calling the event.</param>
        /// <param name="e">A <see cref="DoWorkEventArgs"/> for the event.</param>
        private void schWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // This runs on the worker thread. The finally block closes the wait form whether
                // the work ends normally or by exception.
                doWorkIt((BackgroundWorker)sender, e);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CloseWaitForm();
            }
        }

        /// <summary>
        /// Main method to do the calculation work.
        /// </summary>
        /// <param name="worker">The <see cref="BackgroundWorker"/> to do the calculations.</param>
        /// <param name="e">The <see cref="DoWorkEventArgs"/> for the event.</param>
        private void doWorkIt(BackgroundWorker worker, DoWorkEventArgs e)
        {
            try
            {
                // The first loop sets totalSteps. A project with parameters adds its number of
                // combinations, and any other project adds 1. For example, three projects where
                // the first yields 4 combinations and the others have no parameters give
                // totalSteps = 4 + 1 + 1 = 6.
                int totalSteps = 0;
                int doneSteps = 0;
                int progress = 0;
                List<ParamCombination> combos = new List<ParamCombination>();

                _status = SchedulingStatus.Running;

                int prevSteps = 0;
                float currProg = 0f;

                // initProgressBar touches the control, so it is marshalled to the interface thread
                // when called from the worker.
                if (progressBar1.InvokeRequired)
                    progressBar1.Invoke(new MethodInvoker(initProgressBar));
                else
                    initProgressBar();

                if (worker != null)
                    Invoke(new Action(() => worker.ReportProgress(0, "")));

                for (int i = 0; i < _mPrjLst.Count; i++)
                {
                    // The lambda captures the shared loop variable i. Invoke waits for the lambda
                    // to finish, so it reads the current value of i.
                    Invoke(new Action(() =>
                    {
                        grdvAcLc.SetRowCellValue(i, grdvAcLc.Columns[4], 0);
                        grdvAcLc.RefreshData();
                    }));

                    if (_mPrjLst[i].Params.Count > 0)
                        totalSteps += _qProps.getSensitivesValues(_mPrjLst[i].Params).Count;
                    else
                        totalSteps++;
                }

                // The second loop runs each project. currProg starts at 0 for every project and
                // accumulates across that project's combinations.
                for (int j = 0; j < _mPrjLst.Count; j++)
                {
                    List<string> lines = new List<string>();
                    currProg = 0f;

                    // A stop request from stopCalcAcLc is seen here before each project. The loop
                    // ends, and the worker result is marked as cancelled.
                    if (_isClose)
                    {
                        e.Cancel = true;
                        CloseWaitForm();
                        break;
                    }

                    Invoke(new Action(() =>
                    {
                        // The label reads, for example, "<name> (2/5)" for the second of five
                        // projects.
                        lblProcess.Text = _mPrjLst[j].Name + string.Format(" ({0}/{1})", j + 1, _mPrjLst.Count);
                        lblProcess.Refresh();
                    }));

                    // combos is computed again with the same call used during counting, so the
                    // counts match.
                    combos = _qProps.getSensitivesValues(_mPrjLst[j].Params);

                    if (combos.Count > 0)
                    {
                        foreach (ParamCombination combo in combos)
                        {
                            // Counters are reset before each combination. doProject returns only
                            // after the whole run has finished on the interface thread.
                            diy.Properties.Counters.ResetAll();
                            doProject(combo, j, ref currProg, lines, combos.IndexOf(combo) + 1, combos.Count);
                            // Overall progress counts the steps of earlier projects plus the
                            // current combination's position. For example, with prevSteps 0, the
                            // second of 4 combinations and totalSteps 6, doneSteps is 2 and the
                            // report is (int)(2/6*100) = 33.
                            doneSteps = prevSteps + combos.IndexOf(combo) + 1;

                            if (worker != null)
                                Invoke(new Action(() => worker.ReportProgress((int)((float)doneSteps / (float)totalSteps * 100f), "")));
                        }

                        // After all combinations, one summary file is written next to the source.
                        // For example, dir\a.soil-mz gives dir\a_results.txt, which holds one line
                        // per run, each ended by "\n", and replaces any earlier file.
                        string text = "";
                        string folder = Path.GetDirectoryName(_mPrjLst[j].InPath);
                        string name = Path.GetFileName(_mPrjLst[j].InPath).Replace(".soil-mz", "");
                        string file = Path.Combine(folder, name + "_results.txt");

                        foreach (string line in lines)
                            text = text + line + "\n";

                        File.WriteAllText(file, text);
                        // prevSteps carries the total forward, so the next project's percentages
                        // continue from here.
                        prevSteps = doneSteps;
                        doneSteps = 0;
                    }
                    else
                    {
                        // A project without combinations runs once with runs = 0. Its percentage
                        // is (j+1)/totalSteps. For example, with three such projects, totalSteps
                        // is 3, and the first one reports (int)(1/3*100) = 33.
                        doProject(null, j, ref currProg, lines, 1, 0);
                        progress = (int)((j + 1f) / totalSteps * 100f);

                        if (worker != null)
                            Invoke(new Action(() => worker.ReportProgress(progress, "")));
                    }
                }

                CloseWaitForm();
            }
            catch (Exception ex)
            {
                // Any exception ends the whole batch. Its message is logged on the interface
                // thread.
                Invoke(new Action(() =>
                {
                    errorListControl1.addMessage(ProcessMesType.errorPrj, ErrorScheduling.CalculationErr.ToString(), ex.Message, false);
                }));
            }
        }

        /// <summary>
        /// Runs the scheduling steps and shows the final messages.
        /// </summary>
        private void workCompleted()
        {
            try
            {
                // doneIt sets the status to Idle and posts the final message. finishWork restores
                // the controls even if doneIt throws.
                Invoke(new Action(doneIt));
            }
            catch (Exception ex)
            {
                errorListControl1.addMessage(ProcessMesType.errorPrj, ErrorScheduling.CalculationErr.ToString(), ex.Message, false);
            }
            finishWork();
        }

        /// <summary>
        /// Processes one project of the list on the interface thread.
        /// </summary>
        /// <param name="values">The sensitivity values to apply, if any.</param>
        /// <param name="index">The project index in the list.</param>
        /// <param name="currProg">The current progress of the project.</param>
        /// <param name="lines">The lines describing each sensitivity run.</param>
        /// <param name="run">The sensitivity run number.</param>
        /// <param name="runs">The number of sensitivity runs.</param>
        private void doProject(ParamCombination values, int index, ref float currProg, List<string> lines, int run = 1, int runs = 0)
        {
            // A ref parameter cannot be captured by a lambda, so the value goes through the local
            // prog and is copied back. runProject runs only when this is called off the interface
            // thread, as doWorkIt does.
            float prog = currProg;

            if (grdProject.InvokeRequired)
                grdProject.Invoke(new Action(() => { prog = runProject(values, index, prog, lines, run, runs); }));

            currProg = prog;
        }

        /// <summary>
        /// Opens, debugs, calculates, saves and closes one project.
        /// </summary>
        /// <returns>The updated progress of the project.</returns>
        private float runProject(ParamCombination values, int index, float prog, List<string> lines, int run, int runs)
        {
            // The steps run in this order: open, debug, calculate, save, LC pictures, AC pictures,
            // close. Each step logs a message and writes the progress cell, and _isClose is
            // checked between steps. Failures set skipToClose, which jumps to the final
            // closeProject call.
            int steps = 0;
            float increment = 0f;
            bool calculated = false;
            bool ok;
            string calcError = "";
            InfoScheduling infoType = InfoScheduling.OpenOk;
            GridColumn progressColumn = grdvAcLc.Columns[4];
            ProjectsItem item = _mPrjLst[index];

            // Without combinations the prefix is "<index+1>. ". For a sensitivity run it becomes
            // "<index+1> (<run>).". Both numbers are formatted with GlobalConst.IntegerFormat.
            string prefix = (index + 1).toStr(GlobalConst.IntegerFormat) + ". ";
            if (runs > 0)
                prefix = (index + 1).toStr(GlobalConst.IntegerFormat) + " (" + run.toStr(GlobalConst.IntegerFormat) + ").";

            // If a stop was requested, any calculation still running in the main window is
            // cancelled, and the progress is returned unchanged.
            if (_isClose)
            {
                if (diy.Calc.BckWorker.IsBusy)
                    diy.Calc.BckWorker.CancelAsync();
                CloseWaitForm();
                return prog;
            }

            // The open-step titles come from _mLstInfo at the OpenOk index and from _mLstErr[1].
            string title = string.Format(_mLstInfo[(int)infoType], item.Name);
            string msg = string.Format(_mLstErr[1], item.Name);

            diy.Project.Open(item.InPath);

            // In the AcLc modules the step increments are skipped, and only the close step adds
            // progress. With increment = 100/runs, each run adds 100/runs, so all runs together
            // reach 100.
            bool noProgress = diy.Module == XGSLabModule.mdlAcLc || diy.Module == XGSLabModule.mdlAcLcFd;

            ok = true;

            // A plain project is loaded from its own path. A sensitivity run first applies the
            // combination with RefreshVariables, then records a summary line that uses the item's
            // ParamValues.
            if (runs == 0)
                ok = diy.MainWindow.loadOpenFile(ref steps, item.InPath, false, false, false);
            else if (runs > 0)
            {
                List<PrjMessage> messages = new List<PrjMessage>();

                string folder = Path.GetDirectoryName(item.InPath);
                string name = Path.GetFileName(item.InPath).Replace(".soil-mz", "");

                _qProps.RefreshVariables(item, values);
                lines.Add(name + "_" + run.toStr(GlobalConst.IntegerFormat) + ". " + item.ParamValues);

                string file = Path.Combine(folder, name + "_" + run.toStr(GlobalConst.IntegerFormat) + ".soil-mz");

                // Each run works on its own copy in the source folder, for example a_2.soil-mz, so
                // the original file is left untouched. An existing copy from an earlier run is
                // overwritten.
                File.Copy(item.InPath, file, true);

                ok = diy.MainWindow.loadOpenFile(ref steps, file, true, false, false);

                if (ok)
                {
                    // The second RefreshVariables call runs on the loaded copy and collects
                    // messages, which are then added to the error list.
                    _qProps.RefreshVariables(item, values, messages);

                    Invoke(new Action(() =>
                    {
                        foreach (PrjMessage message in messages)
                            errorListControl1.addMessage(message);
                    }));
                }
            }

            // When opening fails, the open errors are shown and progress moves by one increment
            // outside the AcLc modules. Control then skips to the final closeProject call.
            if (!ok)
            {
                Invoke(new Action(showOpenErrors));

                if (noProgress)
                    increment = runs == 0 ? 100f : 100f / runs;
                else
                    increment = 100f / Math.Max(runs, 1);

                if (!noProgress)
                    prog += increment;
            }
            else
            {
                diy.MainWindow.ToggleNavOptions(steps, false);

                // Each sensitivity copy gets a default layout, first-time setup, the required
                // layers and an ellipse before debugging.
                if (runs > 0)
                {
                    string layoutMsg;
                    diy.CadManager.CreateLayout(out layoutMsg, LayoutKind.Default);
                    diy.Project.FirstTime(true);
                    bool layers = diy.CadManager.AddRequiredLayers(diy);
                    bool added;
                    bool ellipse = diy.CadManager.AddEllipse(true, out added);
                }

                // Only a plain project can count as already calculated. Sensitivity copies are
                // always recalculated, because calculated stays false for them.
                if (runs == 0)
                {
                    if (diy.MainWindow.isProjectCalculated())
                    {
                        infoType = InfoScheduling.CalculationOk;
                        calculated = infoType == InfoScheduling.CalculationOk;
                    }
                }

                // The & keeps _lastCheckok false after any failure until doCalcAcLc resets it, so
                // doneIt reports failure for the whole batch.
                _lastCheckok = _lastCheckok & ok;

                // Outside the AcLc modules, an uncalculated run adds 25/max(runs,1) four times:
                // after open, after debug, after the pictures and at close. With runs = 4 that
                // gives 6.25 four times, or 25 per run, and 100 after all runs.
                if (calculated)
                    increment = 100f / Math.Max(runs, 1);
                else if (noProgress)
                    increment = runs == 0 ? 100f : 100f / runs;
                else
                    increment = 25f / Math.Max(runs, 1);

                if (!noProgress)
                    prog += increment;

                Invoke(new Action(() =>
                {
                    if (calculated)
                        errorListControl1.addMessage(ProcessMesType.infoPrj, infoType.ToString(), "Project already calculated.", false);
                    else if (ok)
                        errorListControl1.addMessage(ProcessMesType.infoPrj, infoType.ToString(), prefix + title, false);
                    else
                        errorListControl1.addMessage(ProcessMesType.errorPrj, ErrorScheduling.OpenErr.ToString(), prefix + msg, false);
                    grdvAcLc.SetRowCellValue(index, progressColumn, prog);
                }));

                if (_isClose)
                {
                    if (diy.Calc.BckWorker.IsBusy)
                        diy.Calc.BckWorker.CancelAsync();
                    CloseWaitForm();
                    return prog;
                }

                // skipToClose is set when debugging or calculation fails. It bypasses saving, the
                // pictures and the CloseOk message, but the final closeProject call still runs.
                bool skipToClose = false;

                if (!calculated)
                {
                    infoType = InfoScheduling.DebugOk;
                    title = string.Format(_mLstInfo[(int)infoType], item.Name);
                    msg = string.Format(_mLstErr[2], item.Name);

                    // If debugging fails, only the errorPrj entries from DebugPrj.Messages are
                    // copied to the error list.
                    ok = diy.MainWindow.debugProject(DebugFilter.noFilter, true);
                    _lastCheckok = _lastCheckok & ok;

                    if (!noProgress)
                        prog += increment;

                    Invoke(new Action(() =>
                    {
                        if (ok)
                            errorListControl1.addMessage(ProcessMesType.infoPrj, infoType.ToString(), prefix + title, false);
                        else
                        {
                            foreach (PrjMessage message in diy.DebugPrj.Messages)
                                if (message.Type == ProcessMesType.errorPrj)
                                    errorListControl1.addMessage(ProcessMesType.errorPrj, ErrorScheduling.DebugErr.ToString(), message.Text, false);
                        }
                        grdvAcLc.SetRowCellValue(index, progressColumn, prog);
                    }));

                    if (!ok)
                    {
                        ok = true;
                        skipToClose = true;
                    }
                }

                if (!skipToClose && ok)
                {
                    if (!calculated)
                    {
                        if (_isClose)
                        {
                            if (diy.Calc.BckWorker.IsBusy)
                                diy.Calc.BckWorker.CancelAsync();
                            return prog;
                        }

                        infoType = InfoScheduling.CalculationOk;
                        title = string.Format(_mLstInfo[(int)infoType], item.Name);
                        msg = string.Format(_mLstErr[3], item.Name);

                        bool schedulerOn = diy.Properties.Scheduler.On;
                        // calculateProject returns error text, and an empty string means no error.
                        calcError = diy.MainWindow.calculateProject(schedulerOn);

                        // This loop runs on the interface thread, because runProject is reached
                        // through Invoke. Application.DoEvents keeps messages flowing, including a
                        // stop request that sets _isClose, until the calculation leaves Running or
                        // Waiting.
                        while (diy.Calc.CalcStatus == CalculationStatus.Running || diy.Calc.CalcStatus == CalculationStatus.Waiting)
                        {
                            if (_isClose)
                            {
                                CloseWaitForm();
                                return prog;
                            }
                            Application.DoEvents();
                        }

                        // The calculation counts as successful only if it left no errorPrj
                        // message.
                        ok = !diy.Calc.Messages.Any(m => m.Type == ProcessMesType.errorPrj);

                        // Any non-empty calcError forces ok to false inside the lambda. Invoke
                        // waits for the lambda to finish, so the check that follows sees the
                        // changed value.
                        Invoke(new Action(() =>
                        {
                            _lastCheckok = _lastCheckok & ok;
                            if (ok)
                                errorListControl1.addMessage(ProcessMesType.infoPrj, infoType.ToString(), prefix + title, false);
                            else
                                errorListControl1.addMessage(ProcessMesType.errorPrj, ErrorScheduling.CalculationErr.ToString(), prefix + msg, false);

                            if (calcError != "")
                            {
                                errorListControl1.addMessage(ProcessMesType.errorPrj, ErrorScheduling.CalculationErr.ToString(), prefix + calcError, false);
                                ok = false;
                                _lastCheckok = _lastCheckok & ok;
                            }
                            grdvAcLc.SetRowCellValue(index, progressColumn, prog);
                        }));

                        if (!ok)
                        {
                            ok = true;
                            skipToClose = true;
                        }
                        else
                        {
                            if (_isClose)
                                return prog;

                            // The project is saved, and then PromptLoaded and UpdateDBProjectInfo
                            // run whether or not the save succeeded.
                            infoType = InfoScheduling.SaveOk;
                            title = string.Format(_mLstInfo[(int)infoType], item.Name);
                            msg = string.Format(_mLstErr[4], item.Name);

                            ok = diy.MainWindow.saveProject();
                            diy.MainWindow.PromptLoaded(diy.Project.PrjFullPath);
                            diy.MainWindow.UpdateDBProjectInfo(false);

                            Invoke(new Action(() =>
                            {
                                if (ok)
                                    errorListControl1.addMessage(ProcessMesType.infoPrj, infoType.ToString(), prefix + title, false);
                                else
                                    errorListControl1.addMessage(ProcessMesType.errorPrj, ErrorScheduling.SaveErr.ToString(), prefix + msg, false);
                                grdvAcLc.SetRowCellValue(index, progressColumn, prog);
                            }));
                        }
                    }

                    if (!skipToClose)
                    {
                        if (_isClose)
                            return prog;

                        // The grid refresh depends on the module. Gsa refills the grid. The Nets
                        // and AcLc modules get no refresh. Any other module refreshes the grid for
                        // this item.
                        diy.MainWindow.activateAcLc(EnumCSVResults.bothOwnCriterion, false, false, true, -1, "");

                        if (diy.Module != XGSLabModule.mdlGsa && diy.Module != XGSLabModule.mdlNets &&
                            diy.Module != XGSLabModule.mdlAcLc && diy.Module != XGSLabModule.mdlAcLcFd)
                            diy.MainWindow.refreshGridControl(item);
                        else if (diy.Module == XGSLabModule.mdlGsa)
                            diy.MainWindow.fillGridControl();

                        if (_isClose)
                            return prog;

                        ///=============================
                        /// Calculates LCs results.
                        diy.Properties.Counters.Reset(CounterEnum.VLcPics);
                        // The per-type counters restart for each run. The value read after each
                        // calculation is appended to the title, so a counter holding 2 gives a
                        // title ending in "_2".
                        diy.Properties.Counters.Reset(CounterEnum.QLcPics);
                        diy.Properties.Counters.Reset(CounterEnum.DLcPics);

                        foreach (LcPicVariable pic in item.LcPics)
                        {
                            // CurrentPicName is set before each calculation. The stop flag is
                            // passed along with the picture.
                            diy.CurrentPicName = pic.Name;
                            diy.MainWindow.calculateLcPic(pic, _isClose);

                            if (_isClose)
                            {
                                CloseWaitForm();
                                return prog;
                            }

                            infoType = InfoScheduling.LineCalculationOk;

                            // A picture whose key is not vPic, qPic or dPic keeps the title of the
                            // previous picture or step.
                            if (pic.Key == EnumACParamsType.vPic)
                                title = string.Format(_mLstInfo[(int)infoType] + "_" + diy.Properties.Counters[CounterEnum.VLcPics].toStr(GlobalConst.IntegerFormat), item.Name);
                            if (pic.Key == EnumACParamsType.qPic)
                                title = string.Format(_mLstInfo[(int)infoType] + "_" + diy.Properties.Counters[CounterEnum.QLcPics].toStr(GlobalConst.IntegerFormat), item.Name);
                            if (pic.Key == EnumACParamsType.dPic)
                                title = string.Format(_mLstInfo[(int)infoType] + "_" + diy.Properties.Counters[CounterEnum.DLcPics].toStr(GlobalConst.IntegerFormat), item.Name);

                            msg = string.Format(_mLstErr[6], item.Name);

                            // The lambda reads title, msg and infoType, which are reassigned on
                            // every pass. Invoke waits for the lambda to finish, so it reads this
                            // pass's values.
                            Invoke(new Action(() => showPicResults(ok, infoType, prefix, title, msg, index, progressColumn, prog)));
                        }

                        if (_isClose)
                            return prog;

                        ///========================
                        /// Calculates ACs results.
                        diy.Properties.Counters.Reset(CounterEnum.VAcPics);
                        diy.Properties.Counters.Reset(CounterEnum.QAcPics);
                        diy.Properties.Counters.Reset(CounterEnum.DAcPics);

                        foreach (AcPicVariable pic in item.AcPics)
                        {
                            diy.CurrentPicName = pic.Name;
                            diy.MainWindow.calculateAcPic(pic, _isClose);

                            if (_isClose)
                            {
                                CloseWaitForm();
                                return prog;
                            }

                            infoType = InfoScheduling.AreaCalculationOk;

                            if (pic.Key == EnumACParamsType.vPic)
                                title = string.Format(_mLstInfo[(int)infoType] + "_" + diy.Properties.Counters[CounterEnum.VAcPics].toStr(GlobalConst.IntegerFormat), item.Name);
                            if (pic.Key == EnumACParamsType.qPic)
                                title = string.Format(_mLstInfo[(int)infoType] + "_" + diy.Properties.Counters[CounterEnum.QAcPics].toStr(GlobalConst.IntegerFormat), item.Name);
                            if (pic.Key == EnumACParamsType.dPic)
                                title = string.Format(_mLstInfo[(int)infoType] + "_" + diy.Properties.Counters[CounterEnum.DAcPics].toStr(GlobalConst.IntegerFormat), item.Name);

                            msg = string.Format(_mLstErr[7], item.Name);

                            Invoke(new Action(() => showPicResults(ok, infoType, prefix, title, msg, index, progressColumn, prog)));
                        }

                        // The project is closed after the pictures. Outside the AcLc modules this
                        // adds the third increment.
                        ok = diy.MainWindow.closeProject(true, false);
                        _lastCheckok = _lastCheckok & ok;

                        if (diy.Module != XGSLabModule.mdlAcLc && diy.Module != XGSLabModule.mdlAcLcFd)
                            prog += increment;
                    }
                }

                if (!skipToClose)
                {
                    // On a stop request the wait form is closed and the calculation is cancelled,
                    // but the close message is still logged.
                    if (_isClose)
                    {
                        CloseWaitForm();
                        if (diy.Calc.BckWorker.IsBusy)
                            diy.Calc.BckWorker.CancelAsync();
                    }

                    infoType = InfoScheduling.CloseOk;
                    title = string.Format(_mLstInfo[(int)infoType], item.Name);
                    msg = string.Format(_mLstErr[5], item.Name);
                    // This increment is added in every module, and it is the only one the AcLc
                    // modules receive.
                    prog += increment;

                    Invoke(new Action(() =>
                    {
                        if (ok)
                            errorListControl1.addMessage(ProcessMesType.infoPrj, infoType.ToString(), prefix + title, false);
                        else
                            errorListControl1.addMessage(ProcessMesType.errorPrj, ErrorScheduling.CloseErr.ToString(), prefix + msg, false);
                        grdvAcLc.SetRowCellValue(index, progressColumn, prog);
                    }));
                }
            }

            // This close runs on every path that reaches the end, including open failures and
            // skipped steps. ParamValues is cleared for the next run, and the two-second sleep
            // holds the interface thread, because this method runs through Invoke.
            ok = diy.MainWindow.closeProject(true, false);
            _lastCheckok = _lastCheckok & ok;

            item.ParamValues = "";
            Thread.Sleep(2000);

            return prog;
        }

        /// <summary>
        /// Shows the messages of a results calculation.
        /// </summary>
        private void showPicResults(bool ok, InfoScheduling infoType, string prefix, string title, string msg, int index, GridColumn progressColumn, float prog)
        {
            // All current calculation messages are copied first. The step result line follows, and
            // then the progress cell is updated.
            diy.Calc.Messages.ForEach(m => errorListControl1.addMessage(m));

            _lastCheckok = _lastCheckok & ok;
            if (ok)
                errorListControl1.addMessage(ProcessMesType.infoPrj, infoType.ToString(), prefix + title, false);
            else
                errorListControl1.addMessage(ProcessMesType.errorPrj, ErrorScheduling.CalculationErr.ToString(), prefix + msg, false);

            grdvAcLc.SetRowCellValue(index, progressColumn, prog);
        }

        /// <summary>
        /// Shows the errors raised while opening a project.
        /// </summary>
        private void showOpenErrors()
        {
            // The project's open errors are listed first, followed by only the errorPrj entries
            // from the debug messages.
            foreach (string error in diy.Project.Errors)
                errorListControl1.addMessage(ProcessMesType.errorPrj, ErrorScheduling.OpenErr.ToString(), error, false);

            foreach (PrjMessage message in diy.DebugPrj.Messages)
            {
                if (message.Type == ProcessMesType.errorPrj)
                    errorListControl1.addMessage(ProcessMesType.errorPrj, ErrorScheduling.OpenErr.ToString(), message.Text, false);
            }
        }

        /// <summary>
        /// Stops the scheduling.
        /// </summary>
        public void stopCalcAcLc()
        {
            // The flag is only read at checkpoints in doWorkIt and runProject, so the current step
            // finishes first. Passing _isClose, which is now true, re-enables btnCalc at once.
            _isClose = true;
            resetProgress();
            enableBtns(_isClose);
        }

        /// <summary>
        /// Prevents closing the form while scheduling.
        /// </summary>
        private void FormAcLcS_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while btnCalc is disabled, that is, while a run is active.
            e.Cancel = !btnCalc.Enabled;
        }

        /// <summary>
        /// Resets the progress values.
        /// </summary>
        private void resetProgress()
        {
            progressBar1.Position = 0;
            // Column 4 is the progress column in grid order. Every row is set to 0.
            GridColumn column = grdvAcLc.Columns[4];

            for (int i = 0; i < _mPrjLst.Count; i++)
                grdvAcLc.SetRowCellValue(i, column, 0);
        }

        /// <summary>
        /// Activates or deactivates the timed start.
        /// </summary>
        private void chkActiveSch_CheckedChanged(object sender, EventArgs e)
        {
            // The timer ticks every 5000 ms while the box is checked.
            cycleTimer.Enabled = chkActiveSch.Checked;
        }

        /// <summary>
        /// Starts the scheduling when the set time is reached.
        /// </summary>
        private void cycleTimer_Tick(object sender, EventArgs e)
        {
            // Ticks are ignored during a run. Unchecking the box stops the timer on the next tick.
            if (_status == SchedulingStatus.Running)
                return;

            if (!chkActiveSch.Checked)
            {
                cycleTimer.Stop();
                return;
            }

            for (int i = 0; i < _mPrjLst.Count; i++)
            {
                grdvAcLc.SetRowCellValue(i, grdvAcLc.Columns[4], 0);
                grdvAcLc.RefreshData();
            }

            // The start time is today's date at the time of day chosen in schTime.
            DateTime startTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, schTime.Time.Hour, schTime.Time.Minute, schTime.Time.Second);

            if (startTime > DateTime.Now)
                return;

            TimeSpan lapTime = DateTime.Now - startTime;

            // A start is accepted only within one minute after the set time. For example, with
            // 14:30:00 set, a tick at 14:30:03 starts the run. A tick at 14:31:10 is 70 seconds
            // late, so an error is logged and the timer stops.
            if (lapTime.TotalMinutes > 1)
            {
                errorListControl1.addMessage(ProcessMesType.errorPrj, ErrorScheduling.CloseErr.ToString(), ((DIYModel)diy).qUI.getLangString("AcLc01077451E6305E"), false);
                cycleTimer.Stop();
                return;
            }

            // The timer is stopped before the run, so it cannot trigger a second start.
            cycleTimer.Stop();
            doCalcAcLc();
        }

        /// <summary>
        /// Adds a copy of the focused project to the list.
        /// </summary>
        private void duplicate_Click(object sender, EventArgs e)
        {
            try
            {
                // Only Name, InPath and ParamValues are copied to the new item. If no row is
                // focused, the cast yields null and reading Name throws, which the catch reports.
                ProjectsItem item = (ProjectsItem)grdvAcLc.GetRow(grdvAcLc.FocusedRowHandle);
                ProjectsItem copy = new ProjectsItem();
                copy.Name = item.Name;
                copy.InPath = item.InPath;
                copy.ParamValues = item.ParamValues;
                _mPrjLst.Add(copy);
                doFill();
            }
            catch (Exception ex)
            {
                diy.MainWindow.CloseWaitForm();
                MsgBox.ShowException("Error copying the project", ex, null);
            }
        }

        /// <summary>
        /// Adds all the projects of a folder to the list.
        /// </summary>
        private void addSelFolder_Click(object sender, EventArgs e)
        {
            try
            {
                string folder = diy.Registry.LastPrjPath;

                using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                {
                    dlg.SelectedPath = folder;

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        if (!string.IsNullOrWhiteSpace(dlg.SelectedPath))
                        {
                            // Only .soil-mz files directly inside the chosen folder are added.
                            // Duplicates are allowed here, and move_Click removes them later.
                            foreach (string file in Directory.GetFiles(dlg.SelectedPath, "*.soil-mz"))
                                _mPrjLst.Add(new ProjectsItem(file));
                            doFill();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                diy.MainWindow.CloseWaitForm();
                MsgBox.ShowException("Error loading the list", ex, null);
            }
        }

        /// <summary>
        /// Checks the list and copies the projects to the scheduling folder if requested.
        /// </summary>
        private void move_Click(object sender, EventArgs e)
        {
            try
            {
                // This runs the check before a batch: it clears progress, removes duplicates and
                // missing entries, stops on unnamed pictures, drops Nets projects, and can copy
                // the projects into the scheduling folder.
                diy.MainWindow.ShowWaitForm();
                ShowWaitForm();
                doFill();

                for (int i = 0; i < _mPrjLst.Count; i++)
                {
                    Invoke(new Action(() =>
                    {
                        grdvAcLc.SetRowCellValue(i, grdvAcLc.Columns[4], 0);
                        grdvAcLc.RefreshData();
                    }));
                }

                for (int i = 0; i < _mPrjLst.Count; i++)
                {
                    // After a removal, k is decremented so the item that moved into position k is
                    // compared as well. For example, the paths A, B, A, A reduce to A, B.
                    for (int k = i + 1; k < _mPrjLst.Count; k++)
                    {
                        if (_mPrjLst[i].InPath == _mPrjLst[k].InPath)
                        {
                            errorListControl1.addMessage(ProcessMesType.errorPrj, ErrorScheduling.ListedTwicePrj.ToString(), string.Format(_mLstErr[9] + " " + _mPrjLst[i].Name), false);
                            _mPrjLst.Remove(_mPrjLst[k]);
                            k--;
                        }
                    }
                }

                for (int i = 0; i < _mPrjLst.Count; i++)
                {
                    string fileName = Path.GetFileName(_mPrjLst[i].InPath);

                    // The folder is taken by removing every occurrence of Name from InPath. For
                    // dir\a.soil-mz with Name a.soil-mz, the folder checked is dir\.
                    if (!Directory.Exists(_mPrjLst[i].InPath.Replace(_mPrjLst[i].Name, "")))
                    {
                        errorListControl1.addMessage(ProcessMesType.errorPrj, ErrorScheduling.NotExistingPathErr.ToString(), string.Format(_mLstErr[11] + " " + _mPrjLst[i].InPath), false);
                        // Decrementing i keeps the next item, which has shifted into this
                        // position, from being skipped.
                        _mPrjLst.Remove(_mPrjLst[i]);
                        i--;
                    }
                    else if (!File.Exists(_mPrjLst[i].InPath))
                    {
                        errorListControl1.addMessage(ProcessMesType.errorPrj, ErrorScheduling.NotExistingProjectErr.ToString(), string.Format(_mLstErr[12] + " " + fileName), false);
                        _mPrjLst.Remove(_mPrjLst[i]);
                        i--;
                    }
                }

                foreach (ProjectsItem item in _mPrjLst)
                {
                    // A picture with a blank name stops the whole check. The list is then not
                    // marked ready, and the finally block closes the wait form.
                    if (item.LcPics.Any(p => string.IsNullOrWhiteSpace(p.Name)) || item.AcPics.Any(p => string.IsNullOrWhiteSpace(p.Name)))
                    {
                        MsgBox.ShowError(((DIYModel)diy).qUI.getLangString("resEmptyPicName", new object[] { item.Name }));
                        return;
                    }
                }

                for (int i = 0; i < _mPrjLst.Count; i++)
                {
                    // Each project's own database is opened to read its module from the first
                    // ProjectInfo row. Projects of the Nets module are removed from the list.
                    GsDataEntities db = new GsDataEntities(ProjectDb.ConnectionString(_mPrjLst[i].InPath), false);
                    db.ProjectInfo.Load();

                    if (db != null && db.ProjectInfo.Count() > 0)
                    {
                        if (db.ProjectInfo.First().Module == (short)XGSLabModule.mdlNets)
                        {
                            errorListControl1.addMessage(ProcessMesType.errorPrj, ErrorScheduling.NetsPrj.ToString(), string.Format(_mLstErr[10] + " " + _mPrjLst[i].Name), false);
                            _mPrjLst.Remove(_mPrjLst[i]);
                            i--;
                        }
                    }
                }

                string path;
                for (int i = 0; i < _mPrjLst.Count; i++)
                {
                    path = _mPrjLst[i].InPath;

                    // With the copy option set, each project is copied into the scheduling folder,
                    // overwriting any file already there, and the entry is repointed at the copy.
                    // If a project is already in that folder, the method stops. Entries handled
                    // before it remain repointed, and the list is not marked ready.
                    if (chkCopy.Checked)
                    {
                        string folder = Path.GetDirectoryName(path);
                        string fileName = Path.GetFileName(path);

                        if (!Directory.Exists(diy.Project.SchedulingFolder))
                            Directory.CreateDirectory(diy.Project.SchedulingFolder);

                        string target = Path.Combine(diy.Project.SchedulingFolder, fileName);

                        if (path != target)
                        {
                            File.Copy(path, target, true);
                            path = target;
                        }
                        else
                        {
                            MsgBox.ShowError(((DIYModel)diy).qUI.getLangString("resPrjAlreadyInFolder", new object[] { fileName, folder }));
                            return;
                        }

                        _mPrjLst[i].InPath = path;
                        _mPrjLst[i].Name = Path.GetFileName(path);
                        doFill();
                    }
                }

                // The list is marked ready only after every check has passed. Changing any cell
                // clears the mark again through grdvAcLc_CellValueChanging.
                diy.MainWindow.SetSchedulingReady(true);
                CloseWaitForm();
            }
            catch (Exception ex)
            {
                MsgBox.ShowError("Error checking the list: " + ex.Message);
                CloseWaitForm();
            }
            finally
            {
                CloseWaitForm();
            }
        }

        /// <summary>
        /// Marks the list as not checked whenever a cell changes.
        /// </summary>
        private void grdvAcLc_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            diy.MainWindow.SetSchedulingReady(false);
        }

        /// <summary>
        /// Edits the sensitivity parameters of the focused project.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Each editor works on the focused ProjectsItem in a modal form. RefreshData then
            // shows whatever changes the editor made to that item.
            ProjectsItem item = (ProjectsItem)grdvAcLc.GetFocusedRow();
            if (item == null)
            {
                MsgBox.ShowError(((DIYModel)diy).qUI.getLangString("resSelectRow", new object[] { 1 }));
                return;
            }

            FormAcLcEdit frm = new FormAcLcEdit(diy, item, _qProps);
            frm.ShowDialog();
            grdvAcLc.RefreshData();
        }

        /// <summary>
        /// Edits the distributions of the focused project.
        /// </summary>
        private void btnDist_Click(object sender, EventArgs e)
        {
            ProjectsItem item = (ProjectsItem)grdvAcLc.GetFocusedRow();
            if (item == null)
            {
                MsgBox.ShowError(((DIYModel)diy).qUI.getLangString("resSelectRow", new object[] { 1 }));
                return;
            }

            FormDistributions frm = new FormDistributions(diy, item.ResPics);
            frm.ShowDialog();
            grdvAcLc.RefreshData();
        }

        /// <summary>
        /// Edits the LC results of the focused project.
        /// </summary>
        private void btnUserLc_Click(object sender, EventArgs e)
        {
            ProjectsItem item = (ProjectsItem)grdvAcLc.GetFocusedRow();
            if (item == null)
            {
                MsgBox.ShowError(((DIYModel)diy).qUI.getLangString("resSelectRow", new object[] { 1 }));
                return;
            }

            FormUserLc frm = new FormUserLc(diy, item);
            frm.ShowDialog();
            grdvAcLc.RefreshData();
        }

        /// <summary>
        /// Edits the AC results of the focused project.
        /// </summary>
        private void btnUserAc_Click(object sender, EventArgs e)
        {
            ProjectsItem item = (ProjectsItem)grdvAcLc.GetFocusedRow();
            if (item == null)
            {
                MsgBox.ShowError(((DIYModel)diy).qUI.getLangString("resSelectRow", new object[] { 1 }));
                return;
            }

            FormUserAc frm = new FormUserAc(diy, item);
            frm.ShowDialog();
            grdvAcLc.RefreshData();
        }

        /// <summary>
        /// Refreshes the step editor from the settings.
        /// </summary>
        public void doFillStep()
        {
            // Public so the step limits can be refreshed from outside. Invoke needs the window
            // handle to exist.
            Invoke(new MethodInvoker(fillStep));
        }

        /// <summary>
        /// Stores the step value in the settings.
        /// </summary>
        private void txtStep_TextChanged(object sender, EventArgs e)
        {
            int value;
            // EditValue is read as text and parsed. Every parsable change is stored as
            // AcLcSch_Cores, and the settings are saved immediately.
            if (int.TryParse(Convert.ToString(txtStep.EditValue), out value))
            {
                diy.Settings.AcLcSch_Cores = value;
                diy.Settings.Save("");
            }
        }

        /// <summary>
        /// Validates the number of threads.
        /// </summary>
        private void txtRepetitions_Validating(object sender, CancelEventArgs e)
        {
            TextEdit edit = (TextEdit)sender;
            bool cancel;

            // Values below 0 are rejected, and so are values above half the processor count,
            // rounded down by integer division. With 8 processors the limit is 4, so 5 fails. With
            // 7 processors the limit is 3.
            if (!InputCheck.IsBelow(edit, 0d))
                cancel = InputCheck.IsAbove(edit, (double)(SystemInfo.ProcessorCount / 2));
            else
                cancel = true;

            e.Cancel = cancel;
        }

        /// <summary>
        /// Stores the number of threads in the settings.
        /// </summary>
        private void txtRepetitions_TextChanged(object sender, EventArgs e)
        {
            // This runs on every text change, so each parsable value typed is stored and saved at
            // once.
            int value;
            if (int.TryParse(txtTHR.Text, out value))
            {
                diy.Settings.AcLcSch_Threads = value;
                diy.Settings.Save("");
            }
        }

        /// <summary>
        /// Shows the error text for an invalid number of threads.
        /// </summary>
        private void txtRepetitions_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            // The error text shows the same limit of ProcessorCount / 2 that Validating applies.
            string text = ((DIYModel)diy).qUI.getLangString("resInvalidThreads", new object[] { SystemInfo.ProcessorCount / 2 });
            e.ErrorText = text;
        }

        /// <summary>
        /// Empties the scheduling folder.
        /// </summary>
        private void clear_Click(object sender, EventArgs e)
        {
            // After confirmation the scheduling folder is created if missing, and then every
            // subfolder is deleted with its contents and every file is deleted. List entries that
            // point into this folder are not changed.
            if (MsgBox.Confirm(((DIYModel)diy).qUI.getLangString("resConfirmClearFolder"), ""))
            {
                if (!Directory.Exists(diy.Project.SchedulingFolder))
                    Directory.CreateDirectory(diy.Project.SchedulingFolder);

                foreach (string dir in Directory.GetDirectories(diy.Project.SchedulingFolder))
                    Directory.Delete(dir, true);

                foreach (string file in Directory.GetFiles(diy.Project.SchedulingFolder))
                    File.Delete(file);
            }
        }

        /// <summary>
        /// Hides a column of the detail view when a master row is expanded.
        /// </summary>
        private void gridView1_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            // When a master row is expanded, the "Name" column of the visible detail view is
            // hidden, if that view exists and has the column.
            int relation = grdvAcLc.GetVisibleDetailRelationIndex(e.RowHandle);
            GridView detail = grdvAcLc.GetDetailView(e.RowHandle, relation) as GridView;

            if (detail != null)
            {
                GridColumn column = GridHelper.GetColumn(detail, "Name");
                if (column != null)
                    column.Visible = false;
            }
        }

        /// <summary>
        /// Switches the special mode with Ctrl+Shift and a mouse click.
        /// </summary>
        private void mouseDown(object sender, MouseEventArgs e)
        {
            // With Ctrl+Shift held, a right click on the tab control sets
            // SoilMZAcLc_BackdoorEnabled and a left click clears it. Each change posts an
            // application message.
            if (e.Button.IsRight())
            {
                if (Control.ModifierKeys.HasFlag(Keys.Control))
                {
                    if (Control.ModifierKeys.HasFlag(Keys.Shift))
                    {
                        diy.SoilMZAcLc_BackdoorEnabled = true;
                        AppMessages.Messages.addMessage(ProcessMesType.message, GlobalConst.AppTitle, "Special mode enabled.", false);
                    }
                }
            }

            if (e.Button.IsLeft())
            {
                if (Control.ModifierKeys.HasFlag(Keys.Control))
                {
                    if (Control.ModifierKeys.HasFlag(Keys.Shift))
                    {
                        diy.SoilMZAcLc_BackdoorEnabled = false;
                        AppMessages.Messages.addMessage(ProcessMesType.message, GlobalConst.AppTitle, "Special mode disabled.", false);
                    }
                }
            }
        }

        /// <summary>
        /// Restores the form once the work is over.
        /// </summary>
        private void resetUI()
        {
            // The wait form is closed, fillProject is raised with btnUp as the sender, btnCalc is
            // re-enabled and the form is repainted.
            CloseWaitForm();
            fillProject?.Invoke(btnUp, EventArgs.Empty);
            enableBtns(true);
            Invalidate();
        }

        /// <summary>
        /// Finishes the current process.
        /// </summary>
        private void doneIt()
        {
            _status = SchedulingStatus.Idle;
            // Unchecking the box also turns off cycleTimer through its CheckedChanged handler.
            chkActiveSch.Checked = false;

            // There are three outcomes: success when every step passed and no stop was requested,
            // a stop message when a stop was requested, and the failure entry _mLstErr[8]
            // otherwise.
            if (_lastCheckok && !_isClose)
                errorListControl1.addMessage(ProcessMesType.message, InfoScheduling.SchedulingOk.ToString(), _mLstInfo[0], false);
            else if (_isClose)
                errorListControl1.addMessage(ProcessMesType.message, "completed", ((DIYModel)diy).qUI.getLangString("AcLc0105150921553A"), false);
            else
                errorListControl1.addMessage(ProcessMesType.errorPrj, ErrorScheduling.SchedulingErr.ToString(), _mLstErr[8], false);

            CloseWaitForm();
        }

        /// <summary>
        /// Sets the step editor limits and value.
        /// </summary>
        private void fillStep()
        {
            // The upper limit comes from diy.MaxThreadNumber. Assigning EditValue can raise
            // TextChanged, which stores the value back into the settings.
            txtStep.Properties.MaxValue = (decimal)diy.MaxThreadNumber;
            txtStep.EditValue = diy.Settings.AcLcSch_Cores.ToString();
        }
    }
}
