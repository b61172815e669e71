/*
 * Keeps the main window's ribbon, detail panel and child windows in step with the application
 * status held by moApp, and opens the tool windows the ribbon commands call for. A status change
 * goes through O(StatusChangedEventArgs): it calls VN, puts the ribbon into its base state with
 * QN, may turn off result group boxes, and then calls O once for each status level reached so far.
 * Most window openers follow one pattern: if FormsHelper finds an open window of that type, it is
 * brought to the front; otherwise a new one is built on moApp, registered with DocumentsHelper and
 * shown. moApp, DetailPanel, Messages and _startForm are the shared state, and nearly every step
 * catches its own exceptions, so one failure does not stop the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using PRIROBEXLibrary.Classes;

using XglCadLibrary;
using XglDrawBox = XglCadLibrary.Controls.XglDrawBox;

using XGSLab.Controls;
using XGSLab.Forms;

using XGSLabStatusEnum = XGSLabGlobals.Enums.XGSLabStatusEnum;

namespace A
{
    public partial class MainWindow : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Handles a status change in a fixed order: VN and QN run first, then the reset of result
        /// boxes, then the CalcSaved flag, then one O(status) call per level reached. Each later
        /// step sees the state left by the earlier ones, so reordering them changes what ends up
        /// enabled.
        /// </summary>
        public void O(StatusChangedEventArgs args)
        {
            try
            {
                // With no application object, nothing runs, not even VN or QN, so the ribbon keeps
                // whatever state it had.
                if (moApp == null) return;

                // Both the old and the new value are read because the reset block below depends on
                // the direction of the change, not only on where it ends.
                XGSLabStatusEnum newStatus = args.NewValue;
                XGSLabStatusEnum oldStatus = args.OldValue;
                VN();
                QN();

                // While the scheduler is on, VN and QN have already run, but the box reset, the
                // CalcSaved change and the per-level calls are all skipped.
                if (moApp.Properties.Scheduler.On) return;

                // The casts compare ordinal values. The block runs only when the status crosses
                // from Closed or higher to below Closed. A change between two levels that are both
                // below Closed, or both at or above it, skips the block.
                if ((int)newStatus < (int)XGSLabStatusEnum.Closed && (int)oldStatus >= (int)XGSLabStatusEnum.Closed)
                {
                    // This return leaves the whole method, so the CalcSaved update and the
                    // per-level calls below are skipped as well when there is no detail panel.
                    if (DetailPanel == null) return;

                    // The result boxes are turned off only when the project has a ctx. BVN.XN, BX
                    // and the clearing of moApp.ps below run either way.
                    if (moApp.Project.ctx != null)
                    {
                        DetailPanel?.ActivateGroupBox(DBoxes.Scale, false);
                        DetailPanel?.ActivateGroupBox(DBoxes.Distributions, false);
                        DetailPanel?.ActivateGroupBox(DBoxes.NetsSol, false);
                        DetailPanel?.ActivateGroupBox(DBoxes.HarmImpedance, false);
                        DetailPanel?.ActivateGroupBox(DBoxes.Shield, false);
                        DetailPanel?.ActivateGroupBox(DBoxes.Shield_A, false);

                        DetailPanel?.ActivateGroupBox(AreaBoxesTSV.AreaCalculation, false);
                        DetailPanel?.ActivateGroupBox(AreaBoxesTSV.EarthSurfacePotential, false);
                        DetailPanel?.ActivateGroupBox(AreaBoxesTSV.TouchAndStepVoltages, false);
                        DetailPanel?.ActivateGroupBox(LineBoxesTSV.LineCalculation, false);
                        DetailPanel?.ActivateGroupBox(LineBoxesTSV.Results, false);

                        // The area boxes for the MF and EF groups use the three-argument overload
                        // with false as the third value, the same call IN makes for these boxes.
                        DetailPanel?.ActivateGroupBox(AreaBoxesMF.AreaCalculation, false, false);
                        DetailPanel?.ActivateGroupBox(AreaBoxesMF.Results, false, false);
                        DetailPanel?.ActivateGroupBox(LineBoxesM.LineCalculation, false);
                        DetailPanel?.ActivateGroupBox(LineBoxesM.Results, false);

                        DetailPanel?.ActivateGroupBox(AreaBoxesEF.AreaCalculation, false, false);
                        DetailPanel?.ActivateGroupBox(AreaBoxesEF.Results, false, false);
                        DetailPanel?.ActivateGroupBox(LineBoxesE.LineCalculation, false);
                        DetailPanel?.ActivateGroupBox(LineBoxesE.Results, false);

                        DetailPanel?.ActivateGroupBox(EMForcesBoxes.Calculation, false);
                        DetailPanel?.ActivateGroupBox(EMForcesBoxes.Results, false);
                    }
                    // BVN.XN, BX and the clearing of moApp.ps run in this order, after the group
                    // boxes are already off.
                    BVN.XN(moApp);

                    BX();
                    moApp.ps.Clear();
                }

                // This tests the new value from the event, while the checks below re-read
                // moApp.Status.Value. A change down to Calculated or lower therefore clears
                // CalcSaved.
                if ((int)newStatus <= (int)XGSLabStatusEnum.Calculated)
                    moApp.Calc.CalcSaved = false;

                // Each test below is cumulative except the first. If the enum is ordered as the
                // checks list it, a status of Connected yields O(Model), O(Segmented) and
                // O(Connected), in that order. Inactive yields only O(Inactive), because it is
                // tested for equality.
                XGSLabStatusEnum status = moApp.Status.Value;
                if (status == XGSLabStatusEnum.Inactive)
                    this.O(XGSLabStatusEnum.Inactive);
                if (status >= XGSLabStatusEnum.Model)
                    this.O(XGSLabStatusEnum.Model);
                if (status >= XGSLabStatusEnum.Segmented)
                    this.O(XGSLabStatusEnum.Segmented);
                if (status >= XGSLabStatusEnum.Connected)
                    this.O(XGSLabStatusEnum.Connected);
                if (status >= XGSLabStatusEnum.Study)
                    this.O(XGSLabStatusEnum.Study);
                if (status >= XGSLabStatusEnum.Scenario)
                    this.O(XGSLabStatusEnum.Scenario);
                if (status >= XGSLabStatusEnum.Solved)
                    this.O(XGSLabStatusEnum.Solved);
                if (status >= XGSLabStatusEnum.Calculated)
                    this.O(XGSLabStatusEnum.Calculated);
                if (status >= XGSLabStatusEnum.Closed)
                    this.O(XGSLabStatusEnum.Closed);

                // This runs after the per-level calls, so a status below Connected ends with
                // AreTSVLimitsApplied false whatever those calls did.
                if ((int)status < (int)XGSLabStatusEnum.Connected)
                    moApp.AreTSVLimitsApplied = false;

            }
            catch(Exception ex)
            {
                // Any exception ends the handler at the failing step, and every later step of the
                // sequence above is skipped.
                A.VL.NN(GDN.O(27823) + ex.Message);
            }
        }
        /// <summary>
        /// Turns off every detail-panel group box this window handles: soil, data, study, waveform,
        /// limits, the D boxes, the line and area boxes and EM forces. This is a larger set than
        /// the status handler's reset.
        /// </summary>
        private void IN()
        {
            if (DetailPanel == null) return;

            // The empty catch hides any failure, so an exception partway through leaves the later
            // boxes as they were.
            try
            {
                DetailPanel.ActivateGroupBox(SoilBoxes.Model, false);
                DetailPanel.ActivateGroupBox(SoilBoxes.Uniform, false);
                DetailPanel.ActivateGroupBox(SoilBoxes.Multilayer, false);
                DetailPanel.ActivateGroupBox(SoilBoxes.Multizone, false);
                DetailPanel.ActivateGroupBox(SoilBoxes.Results, false);
                DetailPanel.ActivateGroupBox(DataBoxes.ElectrodeDataReport, false, true);
                DetailPanel.ActivateGroupBox(DataBoxes.Display, false, true);
                DetailPanel.ActivateGroupBox(DataBoxes.Draw, false, true);
                DetailPanel.ActivateGroupBox(DataBoxes.SetConn, false, true);
                DetailPanel.ActivateGroupBox(DataBoxes.Shielding, false, true);
                DetailPanel.ActivateGroupBox(DataBoxes.ShieldingA, false, true);
                DetailPanel.ActivateGroupBox(StudyBoxes.Debug, false, true);
                DetailPanel.ActivateGroupBox(StudyBoxes.Compute, false, true);
                DetailPanel.ActivateGroupBox(WaveformBoxes.Frequency, false);
                DetailPanel.ActivateGroupBox(WaveformBoxes.Transient, false);
                DetailPanel.ActivateGroupBox(LimitsBoxes.TouchAndStep, false);
                DetailPanel.ActivateGroupBox(LimitsBoxes.MagneticField, false);
                DetailPanel.ActivateGroupBox(LimitsBoxes.ElectricField, false);
                DetailPanel.ActivateGroupBox(DBoxes.Scale, false);
                DetailPanel.ActivateGroupBox(DBoxes.Distributions, false);
                DetailPanel.ActivateGroupBox(DBoxes.HarmImpedance, false);
                DetailPanel.ActivateGroupBox(DBoxes.NetsSol, false);
                DetailPanel.ActivateGroupBox(DBoxes.Shield, false);
                DetailPanel.ActivateGroupBox(DBoxes.Shield_A, false);

                DetailPanel.ActivateGroupBox(LineBoxesTSV.LineCalculation, false);
                DetailPanel.ActivateGroupBox(LineBoxesTSV.Results, false);
                DetailPanel.ActivateGroupBox(AreaBoxesTSV.AreaCalculation, false);
                DetailPanel.ActivateGroupBox(AreaBoxesTSV.EarthSurfacePotential, false);
                DetailPanel.ActivateGroupBox(AreaBoxesTSV.TouchAndStepVoltages, false);
                DetailPanel.ActivateGroupBox(LineBoxesM.LineCalculation, false);
                DetailPanel.ActivateGroupBox(LineBoxesM.Results, false);
                DetailPanel.ActivateGroupBox(AreaBoxesMF.AreaCalculation, false, false);
                DetailPanel.ActivateGroupBox(AreaBoxesMF.Results, false, false);
                DetailPanel.ActivateGroupBox(LineBoxesE.LineCalculation, false);
                DetailPanel.ActivateGroupBox(LineBoxesE.Results, false);
                DetailPanel.ActivateGroupBox(AreaBoxesEF.AreaCalculation, false, false);
                DetailPanel.ActivateGroupBox(AreaBoxesEF.Results, false, false);
                DetailPanel.ActivateGroupBox(EMForcesBoxes.Calculation, false);
                DetailPanel.ActivateGroupBox(EMForcesBoxes.Results, false);
            }
            catch(Exception)
            {

            }
        }
        /// <summary>
        /// Puts the ribbon into its base state before the status replay in O(StatusChangedEventArgs) turns items back
        /// on. Most items are disabled, while ael, aev, aff and agd are hidden instead.
        /// </summary>
        private void QN()
        {
            // Setting ribbon items state
            aef.Enabled = false;
            aeg.Enabled = false;
            ajn.Enabled = false;
            ahn.Enabled = false;
            afi.Enabled = false;
            agf.Enabled = false;
            afx.Enabled = false;
            ael.Visible = false;
            afv.Enabled = false;
            aei.Enabled = false;
            aej.Enabled = false;
            aif.Enabled = false;
            aic.Enabled = false;
            aeo.Enabled = false;
            aep.Enabled = false;
            aip.Enabled = false;
            ajo.Enabled = false;
            ajs.Enabled = false;
            ajz.Enabled = false;
            aiv.Enabled = false;
            akb.Enabled = false;
            aes.Enabled = false;
            aeq.Enabled = false;
            aib.Enabled = false;
            aer.Enabled = false;
            ahh.Enabled = false;
            aev.Visible = false;
            aff.Visible = false;
            aft.Enabled = false;
            aid.Enabled = false;
            aki.Enabled = false;
            aey.Enabled = false;
            aez.Enabled = false;
            afa.Enabled = false;
            ahf.Enabled = false;
            ahg.Enabled = false;
            ahw.Enabled = false;
            ahx.Enabled = false;
            akg.Enabled = false;
            agd.Visible = false;
            afu.Enabled = false;
            aex.Enabled = false;
            afl.Enabled = false;
        }
        /// <summary>
        /// Builds one error text from an exception. When the project has no ctx, the text is
        /// GDN.O(27893); otherwise it comes from ctx.ShowErrorDb. The same text goes to A.VL.NN and
        /// to the Messages panel as an Error entry.
        /// </summary>
        private void O(Exception exception)
        {
            string message = "";
            if (moApp.Project.ctx == null)
                message = GDN.O(27893);
            else
                message = moApp.Project.ctx.ShowErrorDb(exception);
            A.VL.NN(message);
            Messages.O(MessageKind.Error, HFX.ZF, message, false);
        }
        /// <summary>
        /// Runs VQN.NN on the application. Its exceptions go through O(Exception), so they also
        /// reach the Messages panel, unlike most handlers here that only pass ex.Message to
        /// A.VL.NN.
        /// </summary>
        private void BN()
        {
            try
            {
                VQN.NN(moApp);
            }
            catch (Exception ex)
            {
                this.O(ex);
            }
        }
        private void PN()
        {
            Close();
        }
        /// <summary>
        /// Opens ZZ as a modal dialog only when none is already open. ShowDialog blocks here until
        /// the dialog closes, and option goes to the dialog's constructor unchanged.
        /// </summary>
        private void NN(bool option = false)
        {
            if (FormsHelper.Exists<ZZ>(this)) return;

            ZZ nextForm = new ZZ(moApp, option);
            DialogResult result = nextForm.ShowDialog();
        }
        /// <summary>
        /// Always replaces the start window. An open INN is closed and the field cleared before a
        /// new one is built, registered with DocumentsHelper and shown, so at most one start window
        /// is tracked in _startForm.
        /// </summary>
        private void GN()
        {
            try
            {
                if (_startForm != null)
                {
                    _startForm.Close();
                    _startForm = null;
                }
                _startForm = new INN(moApp);
                DocumentsHelper.O(_startForm);
                _startForm.Show();
            }
            catch (Exception ex)
            {
                A.VL.NN(GDN.O(27938) + ex.Message);
            }
        }
        /// <summary>
        /// Creates the Messages panel only on the first call and reuses it afterwards. Each call
        /// docks it at the bottom with a height of one sixth of the window height, using integer
        /// division, so a 900-pixel window gives 150.
        /// </summary>
        private void ON()
        {
            try
            {
                if (Messages == null)
                    Messages = new MessagesPanel();

                // The cast needs moApp to be a MainApplication. Any other type throws
                // InvalidCastException, which the catch below passes to A.VL.NN, and the panel is
                // then not docked.
                string caption = ((MainApplication)moApp).O.O(GDN.O(27977));
                Messages.O(moApp);
                int height = Height / 6;
                DocumentsHelper.O(Messages, 0, caption, GDN.O(2125), DevExpress.XtraBars.Docking.DockingStyle.Bottom, 0, height);
                Messages.Visible = true;
            }
            catch (Exception ex)
            {
                A.VL.NN(GDN.O(27938) + ex.Message);
            }
        }
        /// <summary>
        /// Returns the numerical input form, found or created. An open form is brought forward, the
        /// data and study boxes are turned on, the Data page is shown and the form moves to the
        /// given page. Only the create path through AN(page) is inside try, so an exception on the
        /// reuse path reaches the caller instead of returning null.
        /// </summary>
        private NumericalInputForm O(int page = 0)
        {
            if (FormsHelper.Exists<NumericalInputForm>(this))
            {
                NumericalInputForm nextForm = FormsHelper.GetForm<NumericalInputForm>(this);
                nextForm.BringToFront();
                DetailPanel.ActivateGroupBox(DataBoxes.Shielding, true, true);
                DetailPanel.ActivateGroupBox(DataBoxes.ElectrodeDataReport, true, true);
                DetailPanel.ActivateGroupBox(DataBoxes.Display, true, true);
                DetailPanel.ActivateGroupBox(DataBoxes.SetConn, true, true);
                DetailPanel.ActivateGroupBox(DataBoxes.Draw, true, true);
                DetailPanel.ActivateGroupBox(DataBoxes.Shielding, true, true);
                DetailPanel.ActivateGroupBox(DataBoxes.ShieldingA, true, true);
                DetailPanel.ActivateGroupBox(StudyBoxes.Debug, true, true);
                DetailPanel.ActivateGroupBox(StudyBoxes.Compute, true, true);
                this.O(PanelPages.Data);
                nextForm.PageBringToFront(page);
                return nextForm;
            }
            try
            {
                return AN(page);
            }
            catch (Exception ex)
            {
                A.VL.NN(GDN.O(28000) + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Same pattern as the numerical input opener, but for SW. SetConn and Draw get false as
        /// the third argument, and RN(page) moves the form to the page.
        /// </summary>
        private SW kun(int page = 0)
        {
            if (FormsHelper.Exists<SW>(this))
            {
                SW nextForm = (SW)FormsHelper.GetForm<SW>(this);
                nextForm.BringToFront();
                DetailPanel.ActivateGroupBox(DataBoxes.ElectrodeDataReport, true, true);
                DetailPanel.ActivateGroupBox(DataBoxes.Display, true, true);
                DetailPanel.ActivateGroupBox(DataBoxes.SetConn, true, false);
                DetailPanel.ActivateGroupBox(DataBoxes.Draw, true, false);
                DetailPanel.ActivateGroupBox(DataBoxes.Shielding, true, true);
                DetailPanel.ActivateGroupBox(DataBoxes.ShieldingA, true, true);
                DetailPanel.ActivateGroupBox(StudyBoxes.Debug, true, true);
                DetailPanel.ActivateGroupBox(StudyBoxes.Compute, true, true);
                this.O(PanelPages.Data);
                nextForm.RN(page);
                return nextForm;
            }
            try
            {
                return kut(page);
            }
            catch (Exception ex)
            {
                A.VL.NN(GDN.O(28043) + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Same pattern for CT, with no page argument. It does not turn on ShieldingA, while the
        /// two openers above do.
        /// </summary>
        private CT kud()
        {
            if (FormsHelper.Exists<CT>(this))
            {
                CT nextForm = (CT)FormsHelper.GetForm<CT>(this);
                nextForm.BringToFront();
                DetailPanel.ActivateGroupBox(DataBoxes.Shielding, true, true);
                DetailPanel.ActivateGroupBox(DataBoxes.ElectrodeDataReport, true, true);
                DetailPanel.ActivateGroupBox(DataBoxes.Display, true, true);
                DetailPanel.ActivateGroupBox(DataBoxes.SetConn, true, false);
                DetailPanel.ActivateGroupBox(DataBoxes.Draw, true, false);
                DetailPanel.ActivateGroupBox(StudyBoxes.Debug, true, true);
                DetailPanel.ActivateGroupBox(StudyBoxes.Compute, true, true);
                this.O(PanelPages.Data);
                return nextForm;
            }
            try
            {
                return kui();
            }
            catch (Exception ex)
            {
                A.VL.NN(GDN.O(28000) + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Sets the status to Study whatever the current status is.
        /// </summary>
        private void NN(object sender, EventArgs e)
        {
            moApp.Status.Value = XGSLabStatusEnum.Study;
        }
        /// <summary>
        /// Turns off the limits boxes and the data and study boxes. Unlike IN, it does not check
        /// DetailPanel for null and leaves ShieldingA as it is.
        /// </summary>
        private void XN(object sender, EventArgs e)
        {
            DetailPanel.ActivateGroupBox(LimitsBoxes.MagneticField, false);
            DetailPanel.ActivateGroupBox(LimitsBoxes.ElectricField, false);
            DetailPanel.ActivateGroupBox(LimitsBoxes.TouchAndStep, false);
            DetailPanel.ActivateGroupBox(DataBoxes.ElectrodeDataReport, false, true);
            DetailPanel.ActivateGroupBox(DataBoxes.Display, false, true);
            DetailPanel.ActivateGroupBox(DataBoxes.Draw, false, true);
            DetailPanel.ActivateGroupBox(DataBoxes.SetConn, false, true);
            DetailPanel.ActivateGroupBox(DataBoxes.Shielding, false, true);
            DetailPanel.ActivateGroupBox(StudyBoxes.Debug, false, true);
            DetailPanel.ActivateGroupBox(StudyBoxes.Compute, false, true);
        }
        /// <summary>
        /// Opens the conductor sizing window for a standard. On a new window, ShowPanel(standard)
        /// runs before it is registered and shown, and VN runs after Show. An open window is only
        /// brought forward: the standard is not applied to it and the Limits page is not shown.
        /// </summary>
        private void O(XGSLabGlobals.Enums.Standard standard)
        {
            try
            {
                ConductorSizingForm nextForm = null;
                if (FormsHelper.Exists<ConductorSizingForm>(this))
                {
                    nextForm = FormsHelper.GetForm<ConductorSizingForm>(this);
                    nextForm.BringToFront();
                }
                else
                {
                    nextForm = new ConductorSizingForm(moApp);
                    nextForm.ShowPanel(standard);
                    DocumentsHelper.O(nextForm);
                    nextForm.Show();
                    nextForm.VN();
                    this.O(PanelPages.Limits);
                }
            }
            catch (Exception ex)
            {
                A.VL.NN(GDN.O(28098) + ex.Message);
            }
        }
        /// <summary>
        /// Follows the same sequence for YD: RN before Show, IN after, and the Limits page only for
        /// a new window. Its catch appends the whole exception text, including the stack trace,
        /// instead of ex.Message.
        /// </summary>
        private void AN(XGSLabGlobals.Enums.Standard standard)
        {
            try
            {
                YD nextForm = null;
                if (FormsHelper.Exists<YD>(this))
                {
                    nextForm = (YD)FormsHelper.GetForm<YD>(this);
                    nextForm.BringToFront();
                }
                else
                {
                    nextForm = new YD(moApp);
                    nextForm.RN();
                    DocumentsHelper.O(nextForm);
                    nextForm.Show();
                    nextForm.IN();
                    this.O(PanelPages.Limits);
                }
            }
            catch (Exception ex)
            {
                A.VL.NN(GDN.O(28149) + ex);
            }
        }
        /// <summary>
        /// Opens FD or brings an open one forward. Here the Limits page is shown in both cases,
        /// unlike the conductor sizing opener.
        /// </summary>
        private void ZN()
        {
            try
            {
                FD nextForm = null;
                if (FormsHelper.Exists<FD>(this))
                {
                    nextForm = (FD)FormsHelper.GetForm<FD>(this);
                    nextForm.BringToFront();
                }
                else
                {
                    nextForm = new FD(moApp);
                    nextForm.VN();
                    DocumentsHelper.O(nextForm);
                    nextForm.Show();
                }
                this.O(PanelPages.Limits);
            }
            catch (Exception ex)
            {
                A.VL.NN(GDN.O(28180) + ex.Message);
            }
        }
        /// <summary>
        /// Same as the FD opener, for the RLC matrix window. RN is called once, before the first
        /// Show.
        /// </summary>
        private void WN()
        {
            try
            {
                RlcMatrixForm nextForm = null;
                if (FormsHelper.Exists<RlcMatrixForm>(this))
                {
                    nextForm = FormsHelper.GetForm<RlcMatrixForm>(this);
                    nextForm.BringToFront();
                }
                else
                {
                    nextForm = new RlcMatrixForm(moApp);
                    nextForm.RN();
                    DocumentsHelper.O(nextForm);
                    nextForm.Show();
                }
                this.O(PanelPages.Limits);
            }
            catch (Exception ex)
            {
                A.VL.NN(GDN.O(28221) + ex.Message);
            }
        }
        /// <summary>
        /// Opens the graph gallery. The check for an open gallery is outside try and returns at
        /// once without changing the panel page.
        /// </summary>
        private void KN()
        {
            GraphGalleryForm nextForm = null;
            if (FormsHelper.Exists<GraphGalleryForm>(this))
            {
                nextForm = FormsHelper.GetForm<GraphGalleryForm>(this);
                nextForm.BringToFront();
                return;
            }
            try
            {
                nextForm = new GraphGalleryForm(moApp);
                nextForm.RN();
                DocumentsHelper.O(nextForm);
                nextForm.Show();
            }
            catch (Exception ex)
            {
                A.VL.NN(GDN.O(28149) + ex.Message);
            }
        }

        /// <summary>
        /// Locks or unlocks six ribbon items together. ajh and aji are disabled in both cases.
        /// Locking also closes an open start window, but unlocking does not reopen it.
        /// </summary>
        public void XN(bool locked)
        {
            // Setting ribbon items state
            ahl.Enabled = !locked;
            aef.Enabled = !locked;
            aeg.Enabled = !locked;
            ahn.Enabled = !locked;
            ajn.Enabled = !locked;
            ago.Enabled = !locked;

            ajh.Enabled = false;
            aji.Enabled = false;

            if (FormsHelper.Exists<INN>(this))
            {
                INN startForm = (INN)FormsHelper.GetForm<INN>(this);
                if (locked) startForm.Close();
            }
        }
        /// <summary>Whether this window owns an open window of type T.</summary>
        public bool Exists<T>()
        {
            return FormsHelper.Exists<T>(this);
        }

        /// <summary>The open window of type T this window owns, or null.</summary>
        public T GetForm<T>()
        {
            return FormsHelper.GetForm<T>(this);
        }

        /// <summary>Closes the open windows of type T this window owns.</summary>
        public void CloseForm<T>()
        {
            foreach (Form form in FormsHelper.GetForms<T>(this))
            {
                form.Close();
            }
        }

        /// <summary>Brings the open window of type T to the front; false when none is open.</summary>
        public bool BringToFront<T>()
        {
            Form form = FormsHelper.GetForms<T>(this).FirstOrDefault();
            form?.BringToFront();
            return form != null;
        }

        /// <summary>Brings the given page of the detail panel to the front.</summary>
        public void O(PanelPages page)
        {
            DetailPanel?.ShowPage(page);
        }

        /// <summary>
        /// Opens a graph document. JJ runs first and LJ runs in finally, so the pair is kept even
        /// when a step throws.
        /// </summary>
        private void O(XGSLabGlobals.Enums.EnumerationGraph graph, XglCustomView view = null, bool activate = false)
        {
            try
            {
                JJ();

                // The graph's title is the key used both to activate an existing document and, in
                // YN, to look up its draw boxes.
                string title = moApp.Properties.Graphics.GraphTitles[graph];

                if (activate)
                    DocumentsHelper.O(title);
                RPN process = new RPN(moApp, graph);
                // The process's O event is wired to this window's O through WL before XN starts it
                // with the Messages panel.
                process.O += new WL(O);
                process.XN(Messages, "");
                // Only an EPN process has a DrawBox, so a view must only be passed for graphs
                // whose process is an EPN, or the cast throws and the catch handles it.
                if (view != null)
                    ((EPN)process).DrawBox.FocusCamera(view);
            }
            catch (Exception ex)
            {
                A.VL.NN(GDN.O(28264) + ex.Message);
            }
            finally
            {
                LJ();
            }
        }
        /// <summary>
        /// Opens the SustainableSafetyValues graph only when no draw box with its title is open
        /// yet. In that case the inner call runs its own JJ/LJ pair inside this one.
        /// </summary>
        private void YN()
        {
            try
            {
                JJ();

                List<XglDrawBox> nextBoxes = DocumentsHelper.O<XglDrawBox>(moApp.Properties.Graphics.GraphTitles[XGSLabGlobals.Enums.EnumerationGraph.SustainableSafetyValues]);
                if (nextBoxes == null || !nextBoxes.Any())
                {
                    this.O(XGSLabGlobals.Enums.EnumerationGraph.SustainableSafetyValues, null, true);
                    List<XglDrawBox> nextBox = DocumentsHelper.O<XglDrawBox>(moApp.Properties.Graphics.GraphTitles[XGSLabGlobals.Enums.EnumerationGraph.SustainableSafetyValues]);
                }
            }
            catch (Exception ex)
            {
                // Errors here go to A.VL.O as the whole exception, not to A.VL.NN with a text
                // prefix.
                A.VL.O(ex);
            }
            finally
            {
                LJ();
            }
        }
        /// <summary>
        /// Opens or shows the equipment drawing form and turns on the data panel. It returns null
        /// when the module is DocumentStatus or on error, and WaitCursor.AN is called only on the error
        /// path.
        /// </summary>
        public EJN kue()
        {
            try
            {
                WaitCursor.O();

                // Lets pending window messages be handled after WaitCursor.O and before the panel and form
                // are changed.
                Application.DoEvents();

                if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.DocumentStatus)
                {
                    return null;
                }

                // The Data page is shown and its binds are refreshed before the boxes are turned
                // on, so the boxes act on current data.
                this.O(PanelPages.Data);
                DetailPanel.RefreshBinds(PanelPages.Data);
                DetailPanel.ActivateGroupBox(DataBoxes.ElectrodeDataReport, true, true);
                DetailPanel.ActivateGroupBox(DataBoxes.SetConn, true, true);
                DetailPanel.ActivateGroupBox(DataBoxes.Draw, true, true);
                DetailPanel.ActivateGroupBox(DataBoxes.Display, true, true);
                DetailPanel.ActivateGroupBox(DataBoxes.Shielding, true, true);
                DetailPanel.ActivateGroupBox(DataBoxes.ShieldingA, true, true);
                DetailPanel.ActivateGroupBox(StudyBoxes.Debug, true, true);
                DetailPanel.ActivateGroupBox(StudyBoxes.Compute, true, true);

                EJN nextEquipmentDraw = null;
                if (FormsHelper.Exists<EJN>(this))
                {
                    nextEquipmentDraw = (EJN)FormsHelper.GetForm<EJN>(this);
                    // For a form that is already open, CadManager.IN is set to false before the
                    // form's VN runs.
                    moApp.CadManager.IN = false;
                    nextEquipmentDraw.VN();
                    nextEquipmentDraw.BringToFront();
                }
                else
                {
                    // A new form gets its title text before it is registered. Show below runs on
                    // both paths.
                    nextEquipmentDraw = new EJN(moApp) { Text = GDN.O(28317) };
                    DocumentsHelper.O(nextEquipmentDraw);
                }
                nextEquipmentDraw.Show();
                
                // EnableDrawingFeatures runs after the form is shown, so the panel's drawing
                // features match a visible form.
                XGSLabGlobals.Enums.CondLib reset = DetailPanel.EnableDrawingFeatures(moApp);
                return nextEquipmentDraw;
            }
            catch (Exception ex)
            {   
                A.VL.NN(GDN.O(28330) + ex.Message);
                WaitCursor.AN();
                return null;
            }
        }
        /// <summary>
        /// Opens the frequency data window. An open one is only brought forward and the ribbon is
        /// not locked again. A new one has its closed and crn handlers attached before it is shown,
        /// and XN(true) locks the ribbon first, so RJ unlocks it when the window closes.
        /// </summary>
        private void HN()
        {
            WT nextFrequencyData = null;
            if (FormsHelper.Exists<WT>(this))
            {
                nextFrequencyData = (WT)FormsHelper.GetForm<WT>(this);
                nextFrequencyData.BringToFront();
                return;
            }
            try
            {
                nextFrequencyData = new WT(moApp);
                nextFrequencyData.FormClosed += new FormClosedEventHandler(FrequencyDataForm_V28_FormClosed);
                nextFrequencyData.crn += new EventHandler(FN);
                DocumentsHelper.O(nextFrequencyData);
                XN(true);
                nextFrequencyData.Show();
            }
            catch(Exception ex)
            {
                A.VL.NN(GDN.O(28361) + ex.Message);
            }
        }
        /// <summary>
        /// Invoke runs UJ on the thread that owns this window and blocks the raising thread until
        /// UJ returns.
        /// </summary>
        private void FN(object sender, EventArgs e)
        {
            object result = Invoke(new MethodInvoker(UJ));
        }
        /// <summary>
        /// The unlock in RJ runs on the thread that owns this window through Invoke, whichever
        /// thread raised FormClosed.
        /// </summary>
        private void FrequencyDataForm_V28_FormClosed(object sender, FormClosedEventArgs e)
        {
            object result = Invoke(new MethodInvoker(RJ));
        }
        /// <summary>
        /// The frequency data window's crn event: the first of the pair of bar items XN(true)
        /// disabled is enabled again (BN(true), as the second item's click leaves it).
        /// </summary>
        private void UJ()
        {
            BN(true);
        }
        /// <summary>The frequency data window closed: the ribbon HN locked through XN(true) is unlocked.</summary>
        private void RJ()
        {
            XN(false);
        }
        /// <summary>
        /// Calls Initialize with moApp.Results.gef on both paths, so bringing back an open GPR
        /// window also reloads it before the Results page is shown.
        /// </summary>
        public void MN()
        {
            if (FormsHelper.Exists<GPRForm>(this))
            {
                GPRForm nextForm = FormsHelper.GetForm<GPRForm>(this);
                nextForm.Initialize(moApp.Results.gef);
                nextForm.BringToFront();
                this.O(PanelPages.Results);
                return;
            }

            try
            {
                GPRForm nextForm = new GPRForm(moApp);
                nextForm.Initialize(moApp.Results.gef);
                DocumentsHelper.O(nextForm);
                nextForm.Show();
                this.O(PanelPages.Results);
            }
            catch(Exception ex)
            {
                A.VL.NN(GDN.O(28402) + ex.Message);
            }
        }

        /// <summary>Shows the wait cursor on the main window while a long operation runs.</summary>
        public void BeginWait()
        {
            Cursor = Cursors.WaitCursor;
        }

        /// <summary>Puts the main window's cursor back after BeginWait.</summary>
        public void EndWait()
        {
            Cursor = Cursors.Default;
        }

        /// <summary>The wait indication around a long operation (JJ), under the names the library and panel code use.</summary>
        public void ShowWaitForm() => JJ();

        /// <summary>Ends the wait indication (LJ).</summary>
        public void CloseWaitForm() => LJ();

        /// <summary>
        /// Same as ShowWaitForm: another name that calls JJ.
        /// </summary>
        public void ShowWaitDialog() => JJ();

        /// <summary>
        /// Same as CloseWaitForm: another name that calls LJ.
        /// </summary>
        public void HideWaitDialog() => LJ();

        /// <summary>The busy cursor around a panel command: BeginWait and EndWait under the panel's names.</summary>
        public void ActivateSemaphoreCursor() => BeginWait();

        /// <summary>
        /// Ends the busy cursor started by ActivateSemaphoreCursor, through EndWait.
        /// </summary>
        public void DeactivateSemaphoreCursor() => EndWait();

        /// <summary>
        /// Also calls EndWait, so the cursor returns to Default whichever begin method set it.
        /// </summary>
        public void RestoreCursor() => EndWait();

        /// <summary>The main window back from its busy state after a failed step (XGSLab.Utilities.BVN.RefReset's catch): EndWait, as RestoreCursor.</summary>
        public void RestoreApplication() => EndWait();
    }
}
