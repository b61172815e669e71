/*
 * These MainWindow members run the model check and the compute entry, clear project-owned rows
 * from the data context's local caches, and open or raise data, library and study forms.
 * O(DebugFilter, bool) branches on the module. The Antifraud path works through moApp.DebugNets
 * and a fresh node set. Other modules save pending changes, apply the license layer rule and run
 * moApp.DebugPrj.XN. Form openers create the form, register it with DocumentsHelper, show it,
 * switch DetailPanel to the Data page and activate group boxes. Most toolbar handlers call JJ()
 * first and LJ() on every exit path.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using PRIROBEXLibrary.Classes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using XGSLab.Forms;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Graphic;

namespace A
{
    public partial class MainWindow : XtraForm
    {
        /// <summary>
        /// Get-only auto-property, so it can be assigned only while MainWindow is being
        /// constructed.
        /// </summary>
        public BarEditItem StatusEditItem { get; }

        /// <summary>
        /// Removes from the tracked local cache every SoilZoneItems entry that passes
        /// BelongsToProject, then hands the application to VQN.NN. Errors are not rethrown; they
        /// are reported as one error message built from the outer and inner exception texts.
        /// </summary>
        private void WF()
        {
            try
            {
                // Switching off automatic change detection and validation keeps each Remove below
                // from starting its own change scan.
                moApp.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
                moApp.Project.ctx.Configuration.ValidateOnSaveEnabled = false;
                // ToList takes a snapshot of the matching items first, because removing from Local
                // while the Where query is still enumerating it would change the collection
                // mid-enumeration and throw.
                List<SoilZoneItems> list = Enumerable.ToList<SoilZoneItems>(Enumerable.Where<SoilZoneItems>(moApp.Project.ctx.SoilZoneItems.Local, BelongsToProject));
                foreach (SoilZoneItems item in list)
                {
                    moApp.Project.ctx.SoilZoneItems.Local.Remove(item);
                }

                // Both flags are turned back on before VQN.NN, so that call runs with normal
                // change detection and validation.
                moApp.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                moApp.Project.ctx.Configuration.ValidateOnSaveEnabled = true;
                VQN.NN(moApp);
            }
            catch (Exception ex5)
            {
                string message = ex5.Message;
                if (ex5.InnerException != null)
                {
                    // Only one level of inner exception is added, joined to the outer text by the
                    // GDN.O(5807) string.
                    message = message + GDN.O(5807) + ex5.InnerException.Message;
                }

                Messages.O(MessageKind.Error, HFX.IF, message, false);
            }
            finally
            {
                // Runs on success and on failure, so the context is never left with change
                // detection or validation switched off after this method.
                moApp.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                moApp.Project.ctx.Configuration.ValidateOnSaveEnabled = true;
            }
        }

        /// <summary>
        /// Same removal pattern as WF, applied to the Limits entries that pass BelongsToProject.
        /// </summary>
        private void KF()
        {
            try
            {
                moApp.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
                moApp.Project.ctx.Configuration.ValidateOnSaveEnabled = false;
                List<Limits> list = Enumerable.ToList(Enumerable.Where(moApp.Project.ctx.Limits.Local, BelongsToProject));
                foreach (Limits item in list)
                {
                    moApp.Project.ctx.Limits.Local.Remove(item);
                }

                moApp.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                moApp.Project.ctx.Configuration.ValidateOnSaveEnabled = true;
                VQN.NN(moApp);
            }
            catch (Exception ex5)
            {
                string message = ex5.Message;
                if (ex5.InnerException != null)
                {
                    message = message + GDN.O(5807) + ex5.InnerException.Message;
                }

                Messages.O(MessageKind.Error, HFX.IF, message, false);
            }
            finally
            {
                moApp.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                moApp.Project.ctx.Configuration.ValidateOnSaveEnabled = true;
            }
        }

        /// <summary>
        /// Same removal pattern for SoilLayerItems, but only automatic change detection is switched
        /// off here; validation on save keeps whatever setting it already has.
        /// </summary>
        private void YF()
        {
            try
            {
                moApp.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
                List<SoilLayerItems> list = Enumerable.ToList(Enumerable.Where(moApp.Project.ctx.SoilLayerItems.Local, BelongsToProject));
                foreach (SoilLayerItems item in list)
                {
                    moApp.Project.ctx.SoilLayerItems.Local.Remove(item);
                }

                moApp.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                VQN.NN(moApp);
            }
            catch (Exception ex5)
            {
                string message = ex5.Message;
                if (ex5.InnerException != null)
                {
                    message = message + GDN.O(5807) + ex5.InnerException.Message;
                }

                Messages.O(MessageKind.Error, HFX.IF, message, false);
            }
        }

        /// <summary>
        /// Builds a path by joining A.VL.FN(), GDN.O(33498) and HFX.NF with no separator handling.
        /// The path goes to A.VL.JN only if the file exists; otherwise a text looked up through the
        /// application's O.O goes to A.VL.AN.
        /// </summary>
        private void AJ(object sender, ItemClickEventArgs e)
        {
            string filePath = A.VL.FN() + GDN.O(33498) + HFX.NF;
            if (!File.Exists(filePath))
            {
                A.VL.AN(((MainApplication)moApp).O.O(GDN.O(35502)));
            }
            else
            {
                A.VL.JN(filePath);
            }
        }

        /// <summary>
        /// Updates the aiu bar item from a factor. In the Antifraud module the item is hidden and
        /// nothing else changes. In other modules it is shown, tinted and captioned with the factor
        /// rounded through A.XL.O to 4 places.
        /// </summary>
        public void NN(double factor)
        {
            if (moApp.Module == XGSLabModule.Antifraud)
            {
                aiu.Visibility = BarItemVisibility.Never;
                return;
            }

            aiu.Visibility = BarItemVisibility.Always;
            // The comparison is exact, so 1.0 gives a transparent background, while 0.99999 or
            // 1.0000001 turns it light green.
            if (factor != 1.0)
            {
                aiu.ItemAppearance.Normal.BackColor = Color.LightGreen;
            }
            else
            {
                aiu.ItemAppearance.Normal.BackColor = Color.Transparent;
            }

            aiu.Caption = ((MainApplication)moApp).O.O(GDN.O(39120)) + GDN.O(39143) + A.XL.O(factor, 4);
        }

        public void HF()
        {
            // Control.Invoke runs BJ on the window's UI thread and blocks until it returns, so
            // this can be called from a worker thread. Passing nulls is harmless because BJ never
            // reads its arguments.
            this.Invoke((MethodInvoker)(() => BJ(null, null)));
        }

        public void TF()
        {
            // Same marshalling as HF, for PJ, which also ignores its arguments.
            this.Invoke((MethodInvoker)(() => PJ(null, null)));
        }

        /// <summary>
        /// In the Antifraud module this steps the nets scheme history back once, if DetailPanel
        /// reports undo as enabled. It turns the undo button off once UndoStack is empty. The early
        /// return skips the closing LJ().
        /// </summary>
        public void DF()
        {
            JJ();
            if (moApp.Module == XGSLabModule.Antifraud)
            {
                if (!DetailPanel.IsUndoNetsEnabled())
                {
                    return;
                }

                moApp.NetsSchemeHistory.AN();
                if (!Enumerable.Any(moApp.NetsSchemeHistory.UndoStack))
                {
                    DetailPanel.EnablebtnUndo(false);
                }
            }

            LJ();
        }

        /// <summary>
        /// Runs the compute step and returns an empty string on success or the validator's message
        /// on failure. Post-processing fields are reset before validation, so a failed run still
        /// leaves them cleared.
        /// </summary>
        public string kuk(bool silent = false)
        {
            Messages.O();
            bool showResults = true;
            ProjectInfo projectInfo = YB.krv(moApp);
            VolumeVisualization volume = YB.krs(moApp);
            // The module comes from the stored project info, while the result display further down
            // branches on moApp.Module instead.
            XGSLabModule module = (XGSLabModule)projectInfo.Module;
            ZJX validator = new ZJX();
            string message = "";
            moApp.PostPro.O();
            moApp.PostPro.FD_LC_TSV.O(moApp.VN, 0.0, 0);
            moApp.PostPro.FD_LC_MF.O(moApp.VN, 0.0, 0);
            moApp.PostPro.FD_LC_EF.O(moApp.VN, 0.0, 0);
            // Only FD_AC_TSV receives the project's X/Y translation; the MF and EF counterparts
            // get zero offsets.
            moApp.PostPro.FD_AC_TSV.AN(1, 1, projectInfo.TranslationX, projectInfo.TranslationY);
            moApp.PostPro.FD_AC_MF.AN(1, 1, 0.0, 0.0);
            moApp.PostPro.FD_AC_EF.AN(1, 1, 0.0, 0.0);
            // The validator fills message through ref. On failure that text is logged as info
            // (suppressed per silent) and returned, so callers can treat a non-empty return as
            // failure.
            if (!validator.O(((MainApplication)moApp).O, moApp.Project.ctx, moApp.PrLic, moApp.OnElements.Count, YB.ksu(moApp).Count(), silent, ref message))
            {
                Messages.O(MessageKind.Info, HFX.CF, message, silent);
                return message;
            }

            Messages.O(MessageKind.Info, HFX.CF, ((MainApplication)moApp).O.O(GDN.O(36924)), silent);
            // Maps the module to moApp.qs: Grounds 1, Impedances 2, Hazard 3, Interference 4,
            // Antifraud 5, Trains 6, HazardUHVDC 7. Impedances and Hazard also zero pn,
            // Interference zeroes ol, and None leaves qs at its previous value.
            switch (module)
            {
                case XGSLabModule.Grounds:
                    moApp.qs = 1;
                    break;
                case XGSLabModule.Impedances:
                    moApp.pn = 0;
                    moApp.qs = 2;
                    break;
                case XGSLabModule.Hazard:
                    moApp.pn = 0;
                    moApp.qs = 3;
                    break;
                case XGSLabModule.Interference:
                    moApp.ol = 0;
                    moApp.qs = 4;
                    break;
                case XGSLabModule.Antifraud:
                    moApp.qs = 5;
                    break;
                case XGSLabModule.Trains:
                    moApp.qs = 6;
                    break;
                case XGSLabModule.HazardUHVDC:
                    moApp.qs = 7;
                    break;
                case XGSLabModule.None:
                    break;
            }

            // IN is set to 1.0 before BVN.O reads it.
            moApp.IN = 1.0;
            BVN.O(moApp, moApp.IN);
            moApp.Status.Value = XGSLabStatusEnum.ComputeDone;
            if (showResults)
            {
                if (moApp.Module == XGSLabModule.Antifraud)
                {
                    RN(silent);
                }
                else if (moApp.Module == XGSLabModule.Trains)
                {
                    CN(silent);
                }
                else if (moApp.Module == XGSLabModule.HazardUHVDC)
                {
                    UN(silent);
                }
                else
                {
                    EN(silent);
                }
            }

            return "";
        }

        /// <summary>
        /// Runs the model check and returns whether the next stage can follow. Any exception is
        /// passed to AN and yields false. LJ() in finally runs on every return, including the early
        /// ones.
        /// </summary>
        public bool O(DebugFilter filter, bool silent = false)
        {
            try
            {
                this.BN();
                if (XGSLab.Properties.Settings.Default.LogTrace)
                {
                    UFX.O(moApp.Project.ctx, GDN.O(39150), LogType.Traceability, false);
                }

                if (moApp.Module == XGSLabModule.Antifraud)
                {
                    BVN.UN(moApp);
                    // XN mirrors !silent, so the collected DebugNets messages are copied into
                    // Messages only for non-silent runs. Both branches below copy them the same
                    // way; the only difference is LJ() when EN() returns false.
                    moApp.DebugNets.XN = !silent;
                    moApp.Nodes = new FQN(moApp);
                    moApp.Nodes.XN(null);
                    if (!moApp.DebugNets.EN())
                    {
                        LJ();
                        if (moApp.DebugNets.XN)
                        {
                            foreach (MessageEntry message in moApp.DebugNets.Messages)
                            {
                                Messages.O(message);
                            }
                        }
                    }
                    else if (moApp.DebugNets.XN)
                    {
                        foreach (MessageEntry message2 in moApp.DebugNets.Messages)
                        {
                            Messages.O(message2);
                        }
                    }

                    // Trace: FN true and JN false logs an info line, sets BuildEquationsSystem and
                    // returns true. FN true and JN true sets ComputeDone and returns false. FN
                    // false returns false at once and skips the counter reset below.
                    if (!moApp.DebugNets.FN)
                    {
                        return false;
                    }

                    if (!moApp.DebugNets.JN)
                    {
                        Messages.O(new MessageEntry(MessageKind.Info, HFX.CF, ((MainApplication)moApp).O.O(GDN.O(39175))));
                        moApp.Status.Value = XGSLabStatusEnum.BuildEquationsSystem;
                    }
                    else
                    {
                        moApp.Status.Value = XGSLabStatusEnum.ComputeDone;
                    }

                    if (!silent)
                    {
                        // An already open impedance graph form is refreshed and raised, and only
                        // the first one is used. Otherwise a new graph is opened with the
                        // DebugNets warnings and errors.
                        List<Form> list = BVN.kxf(moApp, EnumerationGraph.Impedances);
                        if (list.Count > 0)
                        {
                            LT graphForm = (LT)list[0];
                            graphForm.RN(0, true, null, EnumerationGraph.Impedances);
                            graphForm.BringToFront();
                        }
                        else
                        {
                            this.O(EnumerationGraph.Impedances, moApp.DebugNets.Warnings, moApp.DebugNets.Errors, true, null, 0);
                        }

                        DetailPanel.EnableAndSetDebug(0, moApp.DebugPrj.fcq, true);
                    }

                    // pz, qa and qb are zeroed only on paths that reach this point.
                    moApp.pz = 0;
                    moApp.qa = 0;
                    moApp.qb = 0;
                    return !moApp.DebugNets.JN;
                }

                NumericalInputForm inputForm = null;
                this.JJ();
                // Pending changes are saved first so the check runs on the stored data. (The
                // "has changes of the named entities" test is the data extension HasChanges.)
                if (XGSLabData.Extensions.DataExtensions.HasChanges(moApp.Project.ctx, GDN.O(2422)))
                {
                    VQN.NN(moApp);
                }

                // With pending entries in oc and dialogs enabled, a false answer from A.VL.O ends
                // the check here and returns true without running it.
                if (moApp.oc.Count > 0)
                {
                    if (moApp.DebugPrj.ShowDialogs && !A.VL.O(((MainApplication)moApp).O.O(GDN.O(39198))))
                    {
                        LJ();
                        return true;
                    }
                }

                // Relies on enum order: any soil layer model at or above SuperiorMultilayer under
                // a Layers == 2 license stops the check. The warning is always logged, the popup
                // only when not silent, and the status drops to NetworkModelObtained before
                // returning true.
                if (moApp.PrLic.Layers == 2 && moApp.SoilModelLayer >= EnumSoilLayers.SuperiorMultilayer)
                {
                    if (!silent)
                    {
                        A.VL.AN(((MainApplication)moApp).O.O(GDN.O(39221)));
                    }

                    Messages.O(MessageKind.Warning, HFX.CF, ((MainApplication)moApp).O.O(GDN.O(39221)), false);
                    moApp.Status.Value = XGSLabStatusEnum.NetworkModelObtained;
                    LJ();
                    return true;
                }

                // ShowDialogs is updated only after the oc prompt above, so that prompt used the
                // value left by the previous run.
                moApp.DebugPrj.ShowDialogs = !silent;
                // Both handlers are attached only while ffj has no subscribers, so repeated checks
                // do not subscribe this window twice.
                if (moApp.DebugPrj.ffj == null)
                {
                    moApp.DebugPrj.ffj += this.O;
                    DebugProject moDebugPrj = moApp.DebugPrj;
                    ((KL)moDebugPrj).O = (WL)Delegate.Combine(((KL)moDebugPrj).O, new WL(this.O));
                }

                this.JJ();
                // Layout icons are enabled before the result is tested, so they appear even when
                // the check fails.
                bool debugSucceeded = moApp.DebugPrj.XN(filter);
                if (moApp.DebugPrj.EnableLayoutIcons)
                {
                    this.PN(true);
                    if (!silent)
                    {
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.StudyBoxes.Debug, true, true);
                    }
                }

                if (!debugSucceeded)
                {
                    return false;
                }

                BVN.VN(moApp);
                if (!silent)
                {
                    DetailPanel.PopulateComboChck();
                }

                if (moApp.DebugPrj.ShowDialogs)
                {
                    foreach (MessageEntry message3 in moApp.DebugPrj.Messages)
                    {
                        Messages.O(message3);
                    }
                }

                // kwr() drives both the status and the return value. When true, the status becomes
                // BuildEquationsSystem for DebugFilter.None and ComputeDone for any other filter.
                // When false, the status is left as it was.
                if (moApp.DebugPrj.kwr())
                {
                    moApp.ElectrodesEx?.Analyze();
                    inputForm?.moConductorForm?.RefreshData(null);
                    if (moApp.DebugPrj.kwr() && filter == DebugFilter.None)
                    {
                        moApp.Status.Value = XGSLabStatusEnum.BuildEquationsSystem;
                    }
                    else
                    {
                        moApp.Status.Value = XGSLabStatusEnum.ComputeDone;
                    }
                }

                if (!silent)
                {
                    this.O(EnumerationGraph.ElectrodesEx, null, true);
                    DetailPanel.DebugPanel();
                    DetailPanel.EnableAndSetDebug(0, moApp.DebugPrj.fcq, true);
                }

                moApp.pz = 0;
                moApp.qa = 0;
                moApp.qb = 0;
                return moApp.DebugPrj.kwr();
            }
            catch (Exception ex)
            {
                // On an exception LJ() runs here and again in finally.
                LJ();
                AN(ex);
                return false;
            }
            finally
            {
                LJ();
            }
        }

        /// <summary>
        /// The body is empty, so exceptions caught in O are discarded and the caller learns of them
        /// only through the false result.
        /// </summary>
        private void AN(Exception ex)
        {
        }

        /// <summary>
        /// Resets the debug filter, runs the CadManager steps (the out value is discarded), then a
        /// full non-silent check with no filter, and zeroes the counters regardless of the result.
        /// </summary>
        private void AJ()
        {
            this.JJ();
            DetailPanel.DbgFilterReset();
            moApp.CadManager.XN(moApp);
            moApp.CadManager.FN(out var _);
            O(DebugFilter.None, false);
            moApp.pz = 0;
            moApp.qa = 0;
            moApp.qb = 0;
            LJ();
        }

        private void DN(object sender, EventArgs e)
        {
            // Both bounds are exclusive, and the call happens only when the soil model is Ground
            // for both layer and zone. ComputedDone is a separate member from ComputeDone.
            if (moApp.Status.Value > XGSLabStatusEnum.NetworkModelObtained && moApp.Status.Value < XGSLabStatusEnum.ComputedDone)
            {
                if (moApp.SoilModelLayer == EnumSoilLayers.Ground && moApp.SoilModelZone == EnumSoilZones.Ground)
                {
                    DetailPanel?.txtrholf_Leave();
                }
            }

            // Each form type is looked up separately and only open forms are touched; the order of
            // these checks sets the order of the calls.
            if (FormsHelper.Exists<NumericalInputForm>(moApp.MainWindow))
            {
                FormsHelper.GetForm<NumericalInputForm>(moApp.MainWindow).moConductorForm.ZN();
            }

            if (FormsHelper.Exists<XD>(moApp.MainWindow))
            {
                ((XD)FormsHelper.GetForm<XD>(moApp.MainWindow)).GN();
            }

            if (FormsHelper.Exists<BNN>(moApp.MainWindow))
            {
                ((BNN)FormsHelper.GetForm<BNN>(moApp.MainWindow)).BN();
            }

            if (FormsHelper.Exists<SoilZoneItemsForm>(moApp.MainWindow))
            {
                ((SoilZoneItemsForm)FormsHelper.GetForm<SoilZoneItemsForm>(moApp.MainWindow)).QN();
            }

            if (FormsHelper.Exists<QNN>(moApp.MainWindow))
            {
                ((QNN)FormsHelper.GetForm<QNN>(moApp.MainWindow)).QN();
            }

            if (FormsHelper.Exists<MW>(moApp.MainWindow))
            {
                ((MW)FormsHelper.GetForm<MW>(moApp.MainWindow)).QN();
            }

            if (FormsHelper.Exists<LD>(moApp.MainWindow))
            {
                ((LD)FormsHelper.GetForm<LD>(moApp.MainWindow)).QN();
            }

            if (FormsHelper.Exists<GPRForm>(moApp.MainWindow))
            {
                FormsHelper.GetForm<GPRForm>(moApp.MainWindow).LeaveForm();
            }

            if (FormsHelper.Exists<ElectrodesForm>(moApp.MainWindow))
            {
                FormsHelper.GetForm<ElectrodesForm>(moApp.MainWindow).LeaveForm();
            }
        }

        /// <summary>
        /// Creates a new NumericalInputForm on every call; no existing instance is reused. It is
        /// wired to NN and O, registered with DocumentsHelper, shown on the requested page, and the
        /// Data panel groups are activated.
        /// </summary>
        public NumericalInputForm AN(int page = 0)
        {
            NumericalInputForm NumericalInputForm2 = new NumericalInputForm(moApp);
            NumericalInputForm2.OnNotifyChanges += NN;
            NumericalInputForm2.OnFocusConductors += this.O;
            ((OJX)DocumentsHelper).O(NumericalInputForm2);
            NumericalInputForm2.Show();
            NumericalInputForm2.BringToFront();
            NumericalInputForm2.PageBringToFront(page);
            this.O(XGSLab.Controls.PanelPages.Data);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.ElectrodeDataReport, true, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.SetConn, true, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.Draw, true, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.Shielding, true, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.StudyBoxes.Debug, true, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.StudyBoxes.Compute, true, true);
            return NumericalInputForm2;
        }

        /// <summary>
        /// Same opening sequence for SW, except that SetConn and Draw are activated with false as
        /// the third argument.
        /// </summary>
        public SW kut(int page = 0)
        {
            SW SW2 = new SW(moApp);
            SW2.Changed += NN;
            ((OJX)DocumentsHelper).O(SW2);
            SW2.Show();
            SW2.BringToFront();
            SW2.RN(page);
            this.O(XGSLab.Controls.PanelPages.Data);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.ElectrodeDataReport, true, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.SetConn, true, false);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.Draw, true, false);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.Shielding, true, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.StudyBoxes.Debug, true, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.StudyBoxes.Compute, true, true);
            return SW2;
        }

        /// <summary>
        /// Same sequence for CT, which additionally activates Display; the Data page is selected
        /// both before and after the group boxes.
        /// </summary>
        public CT kui()
        {
            CT CT2 = new CT(moApp);
            CT2.RN += NN;
            ((OJX)DocumentsHelper).O(CT2);
            CT2.Show();
            CT2.BringToFront();
            this.O(XGSLab.Controls.PanelPages.Data);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.ElectrodeDataReport, true, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.Display, true, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.SetConn, true, false);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.Draw, true, false);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.Shielding, true, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.StudyBoxes.Debug, true, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.StudyBoxes.Compute, true, true);
            this.O(XGSLab.Controls.PanelPages.Data);
            return CT2;
        }

        private void NJ(object sender, ItemClickEventArgs e)
        {
        }

        private void XJ(object sender, ItemClickEventArgs e)
        {
            HN();
        }

        /// <summary>
        /// Calls QN on the open WT form, then disables ajh and enables aji.
        /// </summary>
        private void FJ(object sender, ItemClickEventArgs e)
        {
            ((WT)FormsHelper.GetForm<WT>(this)).QN();
            BN(false);
            LJ();
        }

        /// <summary>
        /// Calls GN on the open WT form, then enables ajh and disables aji.
        /// </summary>
        private void JJ(object sender, ItemClickEventArgs e)
        {
            ((WT)FormsHelper.GetForm<WT>(this)).GN();
            BN(true);
            LJ();
        }

        /// <summary>
        /// Keeps the two items in opposite states: BN(true) enables ajh and disables aji.
        /// </summary>
        public void BN(bool enabled)
        {
            ajh.Enabled = enabled;
            aji.Enabled = !enabled;
        }

        /// <summary>
        /// Each click creates a fresh OP for the application and calls its AN.
        /// </summary>
        private void LJ(object sender, ItemClickEventArgs e)
        {
            new OP(moApp).AN();
        }

        private void EJ(object sender, ItemClickEventArgs e)
        {
            new OP(moApp).O();
        }

        /// <summary>
        /// Stops early when YB.AN rejects the Electrodes library type. Otherwise YB.O runs for
        /// every LibFormsType value, and any open library forms are refreshed, with missing ones
        /// skipped through ?. .
        /// </summary>
        private void CJ(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.JJ();
                if (!YB.AN(moApp, LibFormsType.Electrodes))
                {
                    LJ();
                    return;
                }

                foreach (object value in Enum.GetValues(typeof(LibFormsType)))
                {
                    YB.O(moApp, (LibFormsType)value);
                }

                FormsHelper.GetForm<ConductorsLibraryForm>(this)?.VN();
                ((RXN)FormsHelper.GetForm<RXN>(this))?.VN();
                ((CXN)FormsHelper.GetForm<CXN>(this))?.VN();
                LJ();
            }
            catch (Exception ex)
            {
                LJ();
                A.VL.O(GDN.O(39244), ex, null);
                // Rethrows with the original stack after LJ() and the report.
                throw;
            }
        }

        /// <summary>
        /// Same guard and refresh pattern as CJ, but YB.O(moApp, false) runs once before YB.AN is
        /// called for every LibFormsType value, and its results are ignored.
        /// </summary>
        private void UJ(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.JJ();
                if (!YB.AN(moApp, LibFormsType.Electrodes))
                {
                    LJ();
                    return;
                }

                YB.O(moApp, false);
                foreach (object value in Enum.GetValues(typeof(LibFormsType)))
                {
                    YB.AN(moApp, (LibFormsType)value);
                }

                ((RXN)FormsHelper.GetForm<RXN>(this))?.VN();
                ((CXN)FormsHelper.GetForm<CXN>(this))?.VN();
                LJ();
            }
            catch (Exception ex)
            {
                LJ();
                A.VL.O(GDN.O(39293), ex, null);
                throw;
            }
        }

        /// <summary>
        /// Same lookup as the other AJ handler, with HFX.DX as the last path part.
        /// </summary>
        private void RJ(object sender, ItemClickEventArgs e)
        {
            string filePath = A.VL.FN() + GDN.O(33498) + HFX.DX;
            if (!File.Exists(filePath))
            {
                A.VL.AN(((MainApplication)moApp).O.O(GDN.O(35502)));
            }
            else
            {
                A.VL.JN(filePath);
            }
        }

        private void VJ(object sender, ItemClickEventArgs e)
        {
            // Acts only when the calculation status is not NN and the module is Grounds; otherwise
            // the click does nothing.
            if (moApp.Calc.CalcStatus != CalculationStatus.NN && moApp.Module == XGSLabModule.Grounds)
            {
                kun(0);
                Messages.O(new MessageEntry(MessageKind.Info, HFX.QF, ((MainApplication)moApp).O.O(GDN.O(39342))));
            }
        }

        private void IJ(object sender, ItemClickEventArgs e)
        {
            this.NJ();
        }

        /// <summary>
        /// Keeps a single CoronaForm: an open one is raised, otherwise a new one is prepared with
        /// VN, registered and shown. Errors are shown through A.VL.NN and not rethrown.
        /// </summary>
        private void NJ()
        {
            try
            {
                if (FormsHelper.Exists<CoronaForm>(this))
                {
                    CoronaForm existingForm = (CoronaForm)FormsHelper.GetForm<CoronaForm>(this);
                    existingForm.BringToFront();
                    return;
                }

                CoronaForm newForm = new CoronaForm(moApp);
                newForm.VN();
                ((OJX)DocumentsHelper).O(newForm);
                newForm.Show();
            }
            catch (Exception ex)
            {
                A.VL.NN(GDN.O(39365) + ex.Message);
            }
        }

        private void QJ(object sender, ItemClickEventArgs e)
        {
            // An EMEffects value of 0 maps to Standard.None, which shows a message instead of
            // opening the DH form.
            Standard standard = ((YB.krz(moApp).EMEffects != 0) ? ((Standard)YB.krz(moApp).EMEffects) : Standard.None);
            if (standard != Standard.None)
            {
                this.XJ();
            }
            else
            {
                A.VL.O(((MainApplication)moApp).O.O(GDN.O(36263)));
            }
        }

        /// <summary>
        /// Single-instance opener for DH; DataChanged is wired to VN only when a new form is
        /// created, so raising an existing one adds no handler.
        /// </summary>
        private void XJ()
        {
            try
            {
                if (FormsHelper.Exists<DH>(this))
                {
                    DH existingForm = (DH)FormsHelper.GetForm<DH>(this);
                    existingForm.BringToFront();
                    return;
                }

                DH newForm = new DH(moApp);
                newForm.DataChanged += VN;
                ((OJX)DocumentsHelper).O(newForm);
                newForm.Show();
            }
            catch (Exception ex)
            {
                A.VL.NN(GDN.O(39402) + ex.Message);
            }
        }

        /// <summary>
        /// Runs moApp.InstanceManager.O() when the form closes.
        /// </summary>
        private void AN(object sender, FormClosedEventArgs e)
        {
            moApp.InstanceManager.O();
        }

        private void BJ(object sender, ItemClickEventArgs e)
        {
            string text = GDN.O(24226);
            // The notice is shown modally only when HideableNoticeForm.O returns true for this
            // key, and kue() runs after it is closed or when it is not shown.
            if (HideableNoticeForm.O(XGSLab.Properties.Settings.Default, text))
            {
                string message = ((MainApplication)moApp).O.O(GDN.O(35593));
                string title = ((MainApplication)moApp).O.O(GDN.O(35616));
                string option = ((MainApplication)moApp).O.O(GDN.O(35639));
                Form form = new HideableNoticeForm(XGSLab.Properties.Settings.Default, message, title, option, text);
                form.ShowDialog();
            }

            kue();
        }

        private void PJ(object sender, ItemClickEventArgs e)
        {
            WN();
        }

        /// <summary>
        /// Does nothing in the HazardUHVDC module.
        /// </summary>
        private void FJ()
        {
            if (moApp.Module != XGSLabModule.HazardUHVDC)
            {
                new HG(moApp);
                List<Conductors> Gpr_Primaries = YB.ksq(moApp);
                List<Conductors> PP_Secondaries = YB.kta(moApp);
            }
        }
    }
}
