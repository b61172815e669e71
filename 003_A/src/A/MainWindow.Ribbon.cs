/*
 * Handles the main window's ribbon commands and a few geometry and soil helpers behind them. A
 * module click goes through its handler to SelectModule, which writes the new module to both the
 * ProjectInfo record and moApp.Module, runs the shared set-up calls, sets the ribbon items through
 * O(module) and then the detail-panel boxes and page for that module. The other handlers open a
 * file found by a built path, import lines into the project database through DatabaseUpgrader, or
 * move that database to a version typed by the user. GetCoilViewLimits and GetCoilCorners work on
 * the rectangle a TCX describes, CalculateLimits builds one URX per soil zone or one for the whole
 * soil, and GetZoneMap samples zone IDs on a grid. moApp, DetailPanel and the ribbon items are the
 * state all of them share.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using PRIROBEXLibrary;
using System.Numerics;
using DevExpress.XtraEditors;

namespace A
{
    public partial class MainWindow : XtraForm
    {

		// Module
		private void SelectModule(DevExpress.XtraBars.BarCheckItem checkItem)
        {
            // Pairs each module check item on the ribbon with the module it stands for; the same
            // table drives both the lookup of the clicked item and the resetting of every item's
            // check mark below.
            Dictionary<DevExpress.XtraBars.BarCheckItem, XGSLabGlobals.Enums.XGSLabModule> dictionary = new Dictionary<DevExpress.XtraBars.BarCheckItem, XGSLabGlobals.Enums.XGSLabModule>()
            {
                { ahd, XGSLabModule.Soil},
                { ahe, XGSLabModule.Sorption},
                { ahq, XGSLabModule.PreLoaded},
                { aie, XGSLabModule.Sediment},
                { aiz, XGSLabModule.PartialSat},
                { ajx, XGSLabModule.AEM},
                { akf, XGSLabModule.AEMMultiLayer}
            };
            // Read before any change, so projectInfo.Module still holds the current module for the
            // comparisons that follow.
            XGSLabData.db.ProjectInfo projectInfo = YB.krv(moApp);
            
            // Finds the pair whose key is the clicked item; every handler in this file passes one
            // of the seven items listed above.
            var kvp = dictionary.FirstOrDefault(dicElement => dicElement.Key == checkItem);
            // Clicking the module that is already active only re-checks its item and changes
            // nothing else, so a click that cleared that item's check mark is undone.
            if ((int)kvp.Value == projectInfo.Module)
            {
                kvp.Key.Checked = true;
                return;
            }
            // The new module is taken only when the clicked item is checked after the click;
            // otherwise ayyModule stays 0 and the method returns without touching the project.
            XGSLabModule ayyModule = 0;
            if(kvp.Key.Checked)
            {
                ayyModule = kvp.Value;
            }
            if (ayyModule == 0)
            {
                return;
            }

            RefSelection refSelection;
            ProjectVariable projectVariable;
            SoilParameter soilParameter;
            // Only a project at Initialized status or later goes through the confirmation and the
            // check-mark update; before that, check marks are left as the click set them.
            if (moApp.Status.Value >= XGSLabStatusEnum.Initialized)
            {
                // When this call returns false the choice is dropped: each item is re-checked only
                // if its module equals the stored one, so the ribbon again shows the unchanged
                // project.
                if (!A.VL.O(((MainApplication)moApp).O.O("PROF_2026"), ""))
                {
                    //don't want use this option for the change of module
                    foreach (var kvpItem in dictionary)
                    {
                        kvpItem.Key.Checked = (int)kvpItem.Value == projectInfo.Module;
                    }
                    return;
                }
                // Keeps the check items mutually exclusive: only the clicked item stays checked.
                foreach (var kvpItem in dictionary)
                {
                    kvpItem.Key.Checked = kvpItem.Key == checkItem;
                }
            }

            // Fetched before the module is written; its TSV value decides below whether a soil box
            // is opened.
            refSelection = YB.krz(moApp);

            //we assign to the project
            projectInfo.Module = (short)ayyModule;
            // The project record and the app keep the same module. Both must be set before modeLaunc and
            // the panel setup below, which run against the new module.
            moApp.Module = (XGSLabModule)projectInfo.Module;

            // These two are read after the module has been assigned, so they are the records used
            // by the new module's set-up.
            projectVariable = YB.krx(moApp);
            soilParameter = YB.ksg(moApp);

            // The calls from here to O(ayyModule) run the same way for every module; only the
            // switch below differs per module.
            modeLaunc(ayyModule);

            //set it in in the whole project
            moApp.Status.Value = XGSLabStatusEnum.Initialized;

            this.O(typeof(WT));

            IN();

            // Receives the soil parameters read above together with the new module.
            this.O(soilParameter, ayyModule);

            // The module's ribbon items.
            O(ayyModule);

            // ayyModule always comes from the table's values here, so one of the seven module
            // cases runs; every case then reaches the final group box call and BN().
            switch (ayyModule)
            {
                case XGSLabModule.Soil:
                    {
                        // Soil sets od_Fq to 0 and copies it into moApp.VN, so VN is 0 afterwards;
                        // Soil is the only case that does not call IN() again inside the switch.
                        projectVariable.od_Fq = 0;

                        moApp.VN = projectVariable.od_Fq;
                        
                        moApp.Properties.Gui.SystColBy = EnumLYColBy.Layer;

                        DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Model, false);

                        //check for multilayered and uniform, for activate just one
                        if (moApp.SoilModelLayer == XGSLabGlobals.Enums.EnumSoilLayers.Uniform)
                        {
                            // A TSV of -1 keeps the Uniform box closed; Uniform and Multi are
                            // checked separately, so at most one of the two soil boxes is opened.
                            if (refSelection.TSV != -1)
                            {
                                DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Uniform, true);
                            }
                            
                        }
                        if (moApp.SoilModelLayer == XGSLabGlobals.Enums.EnumSoilLayers.Multi)
                        {
                            if (refSelection.TSV != -1)
                            {
                                DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Multilayer, true);
                            }
                            
                        }

                        // Page enabling runs after the soil boxes are set and before the waveform
                        // boxes are turned off.
                        DetailPanel.PageEnabling();

                        DetailPanel.ActivateGroupBox(XGSLab.Controls.WaveformBoxes.Frequency, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.WaveformBoxes.Transient, false);

                        DetailPanel.PopulateLibCombo();

                        // Soil, AEM and AEMMultiLayer move the status on to Ready; the other four
                        // modules stay at the Initialized value set above.
                        moApp.Status.Value = XGSLabStatusEnum.Ready;

                        this.O(XGSLab.Controls.PanelPages.Soil);


                        break;
                    }
                // Sorption and PreLoaded take the same steps: enable pages, close the Transient
                // box, show the Waveform page, fill the library combo and call IN() a second time.
                case XGSLabModule.Sorption:
                    {
                        DetailPanel.PageEnabling();
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.WaveformBoxes.Transient, false);

                        this.O(XGSLab.Controls.PanelPages.Waveform);

                        DetailPanel.PopulateLibCombo();

                        IN();

                        break;
                    }
                case XGSLabModule.PreLoaded:
                    {
                        DetailPanel.PageEnabling();
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.WaveformBoxes.Transient, false);

                        this.O(XGSLab.Controls.PanelPages.Waveform);

                        DetailPanel.PopulateLibCombo();

                        IN();

                        break;
                    }
                // Sediment is the only module here that leaves the Transient box as it is.
                case XGSLabModule.Sediment:
                    {
                        DetailPanel.PageEnabling();
                        

                        this.O(XGSLab.Controls.PanelPages.Waveform);

                        DetailPanel.PopulateLibCombo();

                        IN();

                        break;
                    }
                // PartialSat does not call PopulateLibCombo.
                case XGSLabModule.PartialSat:
                    {
                        DetailPanel.PageEnabling();
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.WaveformBoxes.Transient, false);

                        this.O(XGSLab.Controls.PanelPages.Waveform);

                        IN();


                        break;
                    }
                case XGSLabModule.AEM:
                    {
                        // AEM repeats the Soil steps and adds od_Gap = 0.001; VN again ends up 0
                        // because od_Fq is set to 0 first.
                        projectVariable.od_Fq = 0;

                        projectVariable.od_Gap = 0.001;
                        moApp.VN = projectVariable.od_Fq;
                        moApp.Properties.Gui.SystColBy = EnumLYColBy.Layer;

                        DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Model, false);

                        //check for multilayered and uniform, for activate just one
                        if (moApp.SoilModelLayer == XGSLabGlobals.Enums.EnumSoilLayers.Uniform)
                        {
                            if (refSelection.TSV != -1)
                            {
                                DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Uniform, true);
                            }

                        }
                        if (moApp.SoilModelLayer == XGSLabGlobals.Enums.EnumSoilLayers.Multi)
                        {
                            if (refSelection.TSV != -1)
                            {
                                DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Multilayer, true);
                            }

                        }

                        DetailPanel.PageEnabling();

                        DetailPanel.ActivateGroupBox(XGSLab.Controls.WaveformBoxes.Frequency, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.WaveformBoxes.Transient, false);

                        DetailPanel.PopulateLibCombo();

                        moApp.Status.Value = XGSLabStatusEnum.Ready;

                        this.O(XGSLab.Controls.PanelPages.Soil);

                        IN();

                        break;
                    }
                // AEMMultiLayer runs exactly the AEM steps, gap of 0.001 included.
                case XGSLabModule.AEMMultiLayer:
                    {
                        projectVariable.od_Fq = 0;

                        projectVariable.od_Gap = 0.001;
                        moApp.VN = projectVariable.od_Fq;
                        moApp.Properties.Gui.SystColBy = EnumLYColBy.Layer;


                        DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Model, false);

                        //check for multilayered and uniform, for activate just one
                        if (moApp.SoilModelLayer == XGSLabGlobals.Enums.EnumSoilLayers.Uniform)
                        {
                            if (refSelection.TSV != -1)
                            {
                                DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Uniform, true);
                            }

                        }
                        if (moApp.SoilModelLayer == XGSLabGlobals.Enums.EnumSoilLayers.Multi)
                        {
                            if (refSelection.TSV != -1)
                            {
                                DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Multilayer, true);
                            }
                        }

                        DetailPanel.PageEnabling();

                        DetailPanel.ActivateGroupBox(XGSLab.Controls.WaveformBoxes.Frequency, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.WaveformBoxes.Transient, false);

                        DetailPanel.PopulateLibCombo();

                        moApp.Status.Value = XGSLabStatusEnum.Ready;

                        this.O(XGSLab.Controls.PanelPages.Soil);

                        IN();

                        break;
                    }
                case XGSLabModule.None:
                    break;
                default:
                    break;
            }

            // Runs after every module's case, so the Standard box is active whatever module was
            // chosen.
            DetailPanel.ActivateGroupBox(XGSLab.Controls.StandardBoxes.Standard);

            BN();

        }

        /// <summary>
        /// The ribbon items of a module, as the module choice (SelectModule) sets them; also the
        /// toolbar step of a new project (GX) and of the project's set-up (InitializeProject, which
        /// restores the stored frequency and soil model only for a module this knows). True for the
        /// seven modules of the ribbon's check items; any other module leaves the items as they are.
        /// </summary>
        private bool O(XGSLabModule module)
        {
            // Cases are grouped by the items they set; items a group does not name keep the state
            // an earlier call gave them, so switching from Soil to Sorption leaves aeq, aib, ahh,
            // aiv, akb and ahb disabled and aec's caption as Soil set it.
            switch (module)
            {
                case XGSLabModule.Soil:
                case XGSLabModule.AEM:
                case XGSLabModule.AEMMultiLayer:
                    agk.Enabled = false;
                    agm.Enabled = false;
                    // In this group ahy is the only named item turned on.
                    ahy.Enabled = true;
                    ajp.Enabled = false;
                    aeq.Enabled = false;
                    aib.Enabled = false;
                    ahh.Enabled = false;
                    aiv.Enabled = false;
                    akb.Enabled = false;
                    // Only Soil turns the calculate item off.
                    if (module == XGSLabModule.Soil) ahb.Enabled = false;
                    aec.Caption = "IDH_2789";
                    return true;
                case XGSLabModule.Sorption:
                case XGSLabModule.PreLoaded:
                case XGSLabModule.Sediment:
                case XGSLabModule.PartialSat:
                    // Trace for PreLoaded: agk, agm, ahy and ajp are enabled and ajf, aju
                    // disabled; Sorption differs by disabling ahy and ajp, Sediment by disabling
                    // ajp, PartialSat by disabling ajp and not touching ajf and aju.
                    agk.Enabled = true;
                    agm.Enabled = true;
                    ahy.Enabled = module != XGSLabModule.Sorption;
                    ajp.Enabled = module == XGSLabModule.PreLoaded;
                    // PartialSat leaves ajf and aju as they are.
                    if (module != XGSLabModule.PartialSat)
                    {
                        ajf.Enabled = false;
                        aju.Enabled = false;
                    }
                    return true;
                default:
                    // Any module outside the two groups, None included, changes no item and
                    // returns false.
                    return false;
            }
        }

        private void SoilModule_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each module handler casts the clicked item to BarCheckItem and hands it to
            // SelectModule, so the item must be one of the seven keys of SelectModule's table.
            SelectModule((DevExpress.XtraBars.BarCheckItem)e.Item);
        }

        private void PreLoadedModule_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectModule((DevExpress.XtraBars.BarCheckItem)e.Item);
        }
        private void SedimentModule_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectModule((DevExpress.XtraBars.BarCheckItem)e.Item);
        }
        private void SorptionModule_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectModule((DevExpress.XtraBars.BarCheckItem)e.Item);
        }
        private void PartialSatModule_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectModule((DevExpress.XtraBars.BarCheckItem)e.Item);
        }

        private void AemModule_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectModule((DevExpress.XtraBars.BarCheckItem)e.Item);
        }

        private void AemMultiLayerModule_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectModule((DevExpress.XtraBars.BarCheckItem)e.Item);
        }

        private void ModuleCommand_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GN();
        }

        private void OpenDocument1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The path is a plain string concatenation of the folder from A.VL.FN(), a fixed name
            // and a suffix from HFX; the four document handlers differ only in that suffix.
            string path = A.VL.FN() + "PROF_2085" + HFX.KX;
            // A missing file gets the PROF_2755 message and nothing is opened.
            if (!File.Exists(path))
            {
                A.VL.AN(((MainApplication)moApp).O.O("PROF_2755"));
                return;
            }
            A.VL.JN(path);
        }

        private void OpenDocument2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string path = A.VL.FN() + "PROF_2085" + HFX.YX;
            if (!File.Exists(path))
            {
                A.VL.AN(((MainApplication)moApp).O.O("PROF_2755"));
                return;
            }
            A.VL.JN(path);
        }

        private void OpenDocument3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string path = A.VL.FN() + "PROF_2085" + HFX.HX;
            if (!File.Exists(path))
            {
                A.VL.AN(((MainApplication)moApp).O.O("PROF_2755"));
                return;
            }
            A.VL.JN(path);
        }

        private void OpenDocument4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string path = A.VL.FN() + "PROF_2085" + HFX.MX;
            if (!File.Exists(path))
            {
                A.VL.AN(((MainApplication)moApp).O.O("PROF_2755"));
                return;
            }
            A.VL.JN(path);
        }

        private void ShowLimits_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.O(XGSLab.Controls.PanelPages.Limits);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.LimitsBoxes.MagneticField, true);
            DetailPanel.ActivateGroupBox(XGSLab.Controls.LimitsBoxes.ElectricField, true);

            // The limits page opens first. The HideableNoticeForm dialog is shown only when the stored setting
            // under this key asks for it, and its result is not used.
            string settingValue = "FieldsProjectLimitsLike";
            // The same key string is passed to the check and to the dialog's constructor, so both
            // read and write one stored setting.
            if(HideableNoticeForm.O(XGSLab.Properties.Settings.Default, settingValue))
            {
                HideableNoticeForm settingsDialog = new HideableNoticeForm(XGSLab.Properties.Settings.Default, ((MainApplication)moApp).O.O("PROF_2749"), ((MainApplication)moApp).O.O("PROF_2758"), ((MainApplication)moApp).O.O("PROF_2750"), "FieldsProjectLimitsLike");
                DialogResult dialogResult = settingsDialog.ShowDialog();
            }
        }
        private void PanelCommandA_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AF();
        }

        private void PanelCommandB_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            NF();
        }

        private void ProjectUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            A.VL.EN(moApp.Project.ZN);

        }
        private void ImportFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Without an open project the command shows PROF_2789 and stops before any dialog.
                if (!moApp.Project.IsOpen)
                {
                    A.VL.O("PROF_2789");
                    return;
                }
                OpenFileDialog openFileDialog = new OpenFileDialog();

                openFileDialog.Filter = "PROF_2832";
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The whole chosen file is read into memory as lines before any database work
                    // starts.
                    List<string> filePath = File.ReadAllLines(openFileDialog.FileName).ToList();

                    // The upgrader is built from Project.QN and pointed at the file Project.GN
                    // before the lines are applied; the boolean from O(filePath, true) picks the
                    // success or the failure message.
                    DatabaseUpgrader mydSmk = new DatabaseUpgrader(moApp.Project.QN);

                    mydSmk.O(moApp.Project.GN, true);

                    if (mydSmk.O(filePath, true))
                    {
                        A.VL.O("PROF_2848");
                    }
                    else
                    {
                        A.VL.AN("PROF_2889");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, from reading the file or from the upgrader, ends here and is
                // reported with the exception object.
                A.VL.O("PROF_2863", ex, null);
            }
        }

        /// <summary>
        /// Picks a band by size and scales the value into it: 2500 falls in the 1000 band and
        /// becomes 2.5 with the PROF_1982 suffix; 0.0042 falls in the 0.001 band and becomes 4.2
        /// with PROF_1989.
        /// </summary>
        private string FormatWithPrefix(double value, string unit)
        {
            try
            {
                string str = "";
                double scaledValue = 0.0;
                // The bands are tested from largest down, so each value takes the first band whose
                // lower bound it reaches.
                if (value >= 1000000.0)
                {
                    scaledValue = value / 1000000.0;
                    str = scaledValue.ToString(HFX.EJ) + "PROF_2651" + unit;
                }
                else if (value >= 1000.0)
                {
                    scaledValue = value / 1000.0;
                    str = scaledValue.ToString(HFX.EJ) + "PROF_1982" + unit;
                }
                else if (value >= 1.0)
                {
                    scaledValue = value;
                    str = scaledValue.ToString(HFX.EJ) + "PROF_1096" + unit;
                }
                else if (value >= 0.001)
                {
                    scaledValue = value * 1000.0;
                    str = scaledValue.ToString(HFX.EJ) + "PROF_1989" + unit;
                }
                else if (value >= 0.000001)
                {
                    scaledValue = value * 1000000.0;
                    str = scaledValue.ToString(HFX.EJ) + "PROF_2646" + unit;
                }
                else
                {
                    // Values below 0.000001, zero and negatives included, are printed unscaled
                    // with the same suffix as the 1 band.
                    scaledValue = value;
                    str = scaledValue.ToString(HFX.EJ) + "PROF_1096" + unit;
                }
                return str;
            }
            catch (Exception ex)
            {
                // Any formatting failure is rethrown as an ApplicationException with the original
                // message appended.
                throw new ApplicationException("PROF_1800" + ex.Message);
            }
        }
        /// <summary>
        /// All six ref values are overwritten before they are read, so their incoming values are
        /// ignored; the results are x and y bounds of the view and a z range.
        /// </summary>
        private void GetCoilViewLimits(
          ref double xd1,
          ref double yd1,
          ref double zdl,
          ref double xd2,
          ref double yd2,
          ref double zd2,
          TCX coil,
          XGSLabGlobals.Enums.XGSLabModule module,
          ValvoZa.Classes.Graphic.VolumeVisualization volume)
        {
            try
            {
                // This is the aspect ratio used below. For example, ImpHeight = 1600 and XN = 900 give
                // about 1.78.
                double num1 = moApp.Settings.ImpHeight / (double)moApp.Settings.XN;
                double x = 0.0;
                double y = 0.0;
                // The rectangle has one corner at (O, AN, NN), a side of length UN at angle EN and
                // a side of length RN at right angles to it; with CN of 0 it lies flat, so both z
                // values are NN.
                if (coil.CN == 0.0)
                {
                    // Example: O = 0, AN = 0, UN = 10, RN = 4, EN = 0 gives corners (0,0), (10,0),
                    // (0,4) and (10,4), so xd1 = 0, xd2 = 10, yd1 = 0, yd2 = 4.
                    double num2 = coil.O;
                    double o = coil.AN;
                    double i = coil.NN;
                    double num5 = num2 + coil.UN * Math.Cos(coil.EN);
                    double num6 = o + coil.UN * Math.Sin(coil.EN);
                    double num8 = num2 - coil.RN * Math.Sin(coil.EN);
                    double num9 = o + coil.RN * Math.Cos(coil.EN);
                    double num10 = num2 + coil.UN * Math.Cos(coil.EN) - coil.RN * Math.Sin(coil.EN);
                    double num11 = o + coil.UN * Math.Sin(coil.EN) + coil.RN * Math.Cos(coil.EN);
                    xd1 = Math.Min(num2, num5);
                    xd1 = Math.Min(xd1, num8);
                    xd1 = Math.Min(xd1, num10);
                    yd1 = Math.Min(o, num6);
                    yd1 = Math.Min(yd1, num9);
                    yd1 = Math.Min(yd1, num11);
                    zdl = i;
                    xd2 = Math.Max(num2, num5);
                    xd2 = Math.Max(xd2, num8);
                    xd2 = Math.Max(xd2, num10);
                    yd2 = Math.Max(o, num6);
                    yd2 = Math.Max(yd2, num9);
                    yd2 = Math.Max(yd2, num11);
                    zd2 = i;
                }
                else
                {
                    double num2 = coil.O;
                    double o = coil.AN;
                    double i = coil.NN;
                    // With CN non-zero only the UN side tilts: its plan length shrinks by cos(CN)
                    // and its far end drops by UN·sin(CN), which becomes the low z; the RN side
                    // stays level.
                    double num5 = num2 + coil.UN * Math.Cos(coil.EN) * Math.Cos(coil.CN);
                    double num6 = o + coil.UN * Math.Sin(coil.EN) * Math.Cos(coil.CN);
                    double num7 = i - coil.UN * Math.Sin(coil.CN);
                    double num8 = num2 - coil.RN * Math.Sin(coil.EN);
                    double num9 = o + coil.RN * Math.Cos(coil.EN);
                    double num10 = num2 + coil.UN * Math.Cos(coil.EN) * Math.Cos(coil.CN) - coil.RN * Math.Sin(coil.EN);
                    double num11 = o + coil.UN * Math.Sin(coil.EN) * Math.Cos(coil.CN) + coil.RN * Math.Cos(coil.EN);
                    xd1 = Math.Min(num2, num5);
                    xd1 = Math.Min(xd1, num8);
                    xd1 = Math.Min(xd1, num10);
                    yd1 = Math.Min(o, num6);
                    yd1 = Math.Min(yd1, num9);
                    yd1 = Math.Min(yd1, num11);
                    zdl = num7;
                    xd2 = Math.Max(num2, num5);
                    xd2 = Math.Max(xd2, num8);
                    xd2 = Math.Max(xd2, num10);
                    yd2 = Math.Max(o, num6);
                    yd2 = Math.Max(yd2, num9);
                    yd2 = Math.Max(yd2, num11);
                    zd2 = i;
                }
                // Grows the box by 10% of the longer side and clamps x and y to the volume; in the
                // example the margin is 1, giving x from -1 to 11 and y from -1 to 5 when the
                // volume allows it.
                xd1 = Math.Max(volume.xd1, xd1 - Math.Max(coil.UN, coil.RN) * 0.1);
                yd1 = Math.Max(volume.yd1, yd1 - Math.Max(coil.UN, coil.RN) * 0.1);
                zdl -= Math.Max(coil.UN, coil.RN) * 0.1;
                // Outside PreLoaded the lower z is always 0 whatever the rectangle's height.
                if (module != XGSLabGlobals.Enums.XGSLabModule.PreLoaded)
                    zdl = 0.0;
                xd2 = Math.Min(volume.xd2, xd2 + Math.Max(coil.UN, coil.RN) * 0.1);
                yd2 = Math.Min(volume.yd2, yd2 + Math.Max(coil.UN, coil.RN) * 0.1);
                x = Math.Abs(xd2 - xd1);
                y = Math.Abs(yd2 - yd1);
                // The upper z margin is 20% of the longer side outside PreLoaded and 10% for
                // PreLoaded, and in both cases it is capped at volume.zd2.
                if (module != XGSLabGlobals.Enums.XGSLabModule.PreLoaded)
                {
                    zd2 += Math.Max(coil.UN, coil.RN) * 0.2;
                    zd2 = Math.Min(zd2, volume.zd2);
                }
                else
                {
                    zd2 += Math.Max(coil.UN, coil.RN) * 0.1;
                    zd2 = Math.Min(zd2, volume.zd2);
                }
                // Widens whichever of x and y is too small so that x + d = num1 · (y + d), with d
                // = A.XL.XN(zd2 - zdl); the other size is kept.
                if (x > num1 * y)
                    y = (x + A.XL.XN(zd2 - zdl)) / num1 - A.XL.XN(zd2 - zdl);
                else
                    x = num1 * (y + A.XL.XN(zd2 - zdl)) - A.XL.XN(zd2 - zdl);
                // The fitted sizes are re-centred on the clamped box's midpoint and the bounds
                // rounded to one decimal.
                double centerX = (xd2 + xd1) / 2.0;
                double centerY = (yd2 + yd1) / 2.0;
                xd1 = Math.Round(centerX - x / 2.0, 1);
                yd1 = Math.Round(centerY - y / 2.0, 1);
                xd2 = Math.Round(centerX + x / 2.0, 1);
                yd2 = Math.Round(centerY + y / 2.0, 1);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("PROF_2857" + ex.Message);
            }
        }

        /// <summary>
        /// Returns the four corners in order around the rectangle (origin, end of the UN side, far
        /// corner, end of the RN side), using the same tilted formulas as GetCoilViewLimits; with
        /// CN of 0 they match its flat case.
        /// </summary>
        public List<LLX> GetCoilCorners(TCX coil)
        {
            try
            {
                List<LLX> calculationPointList1 = new List<LLX>()
                {
                    new LLX(coil.O, coil.AN, coil.NN)
                };
                calculationPointList1.Add(new LLX(coil.O + coil.UN * Math.Cos(coil.EN) * Math.Cos(coil.CN), coil.AN + coil.UN * Math.Sin(coil.EN) * Math.Cos(coil.CN), coil.NN - coil.UN * Math.Sin(coil.CN)));
                calculationPointList1.Add(new LLX(coil.O + coil.UN * Math.Cos(coil.EN) * Math.Cos(coil.CN) - coil.RN * Math.Sin(coil.EN), coil.AN + (coil.UN * Math.Sin(coil.EN) * Math.Cos(coil.CN) + coil.RN * Math.Cos(coil.EN)), coil.NN - coil.UN * Math.Sin(coil.CN)));
                calculationPointList1.Add(new LLX(coil.O - coil.RN * Math.Sin(coil.EN), coil.AN + coil.RN * Math.Cos(coil.EN), coil.NN));
                return calculationPointList1;
            }
            catch (Exception ex)
            {
                // On any exception the error is reported and null is returned, so callers get
                // either four points or null.
                A.VL.NN("PROF_2860" + ex.Message);
                return null;
            }
        }


        private void ProjectCommandA_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ZN();
        }

        private void ProjectCommandB_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            KN();
        }

        private void ChangeDatabaseVersion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The upgrader is built from Project.QN; Project.GN must exist as a file or only
                // PROF_2442 is shown.
                DatabaseUpgrader mydSmk = new DatabaseUpgrader(moApp.Project.QN);
                if (!File.Exists(moApp.Project.GN))
                {
                    A.VL.AN("PROF_2442");
                }
                else
                {
                    mydSmk.O(moApp.Project.GN, true);
                    // The current version from the upgrader is shown as the input box's default
                    // text.
                    DBVersionItem myItems = mydSmk.O(true);
                    string[] newVers = DevExpress.XtraEditors.XtraInputBox.Show("PROF_2449", "PROF_2462", myItems.ToString()).Split('.');

                    // Input must hold exactly one dot, so "3" or "3.5.1" end the command with no
                    // change.
                    if (newVers.Length != 2)
                    {
                        return;
                    }

                    int ang = 0;

                    // A part that does not parse becomes 0; a major of 0 or less stops here, while
                    // an unreadable minor goes on as 0.
                    int VersionNewID = int.TryParse(newVers[0], out ang) ? ang : 0;

                    int SubVersionNewID = int.TryParse(newVers[1], out ang) ? ang : 0;

                    if (VersionNewID <= 0)
                    {
                        return;
                    }

                    mydSmk.AN(VersionNewID);
                    // The minor is passed one lower than typed: input "3.5" calls AN(3), XN(3, 4)
                    // and O(3).
                    mydSmk.XN(VersionNewID, SubVersionNewID - 1);

                    mydSmk.O(VersionNewID);

                    // Blocks the calling thread for 2 seconds between O(VersionNewID) and the
                    // upgrader's AN() call.
                    System.Threading.Thread.Sleep(2000);
                    mydSmk.AN();
                    JN(true);
                    XN(false, false);
                    // The message names the database file Project.GN.
                    A.VL.O("PROF_2564" + moApp.Project.GN + "PROF_2565");
                }
            }
            catch (Exception ex)
            {
                A.VL.O("PROF_2567", ex, null);
            }
        }

        /// <summary>
        /// Makes one URX per soil zone when SoilModelZone is 2, otherwise a single URX tagged with
        /// the first zone's IDZone; the two branches exclude each other.
        /// </summary>
        public List<URX> CalculateLimits(
          List<XGSLabData.db.Limits> limitsList,
          double parameter)
        {
            List<URX> result = new List<URX>();
            try
            {
                List<XGSLabData.db.SoilZoneItems> soilZones = YB.ksm(moApp);
                List<XGSLabData.db.SoilLayerItems> soilLayers = YB.ksh(moApp);
                SoilParameter soilParameter = YB.ksg(moApp);
                // Both arrays have one slot more than the layer count and are filled by BVN.O
                // through ref before any soil model is built.
                Complex[] layerConstants = new Complex[soilLayers.Count + 1];
                double[] layerValues = new double[soilLayers.Count + 1];
                BVN.O(moApp, soilLayers, ref layerConstants, ref layerValues);
                if (soilParameter.SoilModelZone != 2)
                {
                    HUX soil1 = new HUX(soilParameter.SoilModelLayer, soilParameter.SoilModelZone, layerConstants, layerValues, soilParameter.h1, soilParameter.rhos, soilParameter.hs, soilParameter.rhomax, soilParameter.amax, new System.Numerics.Complex[2]
                    {
                        Complex.Zero,
                        Complex.Zero
                    }, Complex.Zero, Complex.Zero, false);
                    // Reads soilZones[0], so this branch needs at least one zone; an empty list
                    // ends in the catch with an empty result.
                    URX limits = new URX(soilZones[0].IDZone, Complex.Zero, Complex.Zero, Complex.Zero, Complex.Zero);
                    // Only the first Limits entry supplies el_rsh and el_rgl; an empty list passes
                    // 0 for both.
                    if (limitsList.Count == 0)
                        MVN.XN(soil1, 0.0, 0.0, parameter, ref limits);
                    else
                        MVN.XN(soil1, limitsList.First().el_rsh, limitsList.First().el_rgl, parameter, ref limits);
                    result.Add(limits);
                }
                if (soilParameter.SoilModelZone == 2)
                {
                    foreach (XGSLabData.db.SoilZoneItems soilZoneItems in soilZones)
                    {
                        URX limits = new URX(soilZoneItems.IDZone, Complex.Zero, Complex.Zero, Complex.Zero, Complex.Zero);
                        // Slot 1 of the layer constants is replaced with a value built from this
                        // zone's Rhoe_eff and Epsre_eff and moApp.VN before this zone's model is
                        // made; h1, rhomax and amax are passed as 0 here.
                        layerConstants[1] = PIN.XN(moApp, soilZoneItems.Rhoe_eff, soilZoneItems.Epsre_eff, moApp.VN);
                        HUX soil2 = new HUX(soilParameter.SoilModelLayer, soilParameter.SoilModelZone, layerConstants, layerValues, 0.0, soilZoneItems.Rhos, soilZoneItems.hs, 0.0, 0.0, new System.Numerics.Complex[2]
                        {
                            Complex.Zero,
                            Complex.Zero
                        }, Complex.Zero, Complex.Zero, false);
                        if (limitsList.Count == 0)
                            MVN.XN(soil2, 0.0, 0.0, parameter, ref limits);
                        else
                            MVN.XN(soil2, limitsList.First().el_rsh, limitsList.First().el_rgl, parameter, ref limits);
                        result.Add(limits);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are reported, and the method still returns whatever URX values were
                // added before the exception.
                A.VL.O("PROF_1790", ex, null);
            }
            return result;
        }
        private int[,] GetZoneMap(
          List<XGSLabData.db.SoilZoneItems> soilZones,
          ValvoZa.Classes.Graphic.VolumeVisualization volume,
          int divisions)
        {
            // The grid holds (divisions + 1) samples per axis so both edges of the volume are
            // included: divisions = 4 with x from 0 to 100 samples x at 0, 25, 50, 75 and 100.
            int[,] numArray = new int[divisions + 1, divisions + 1];
            double stepX = Math.Abs(volume.xd2 - volume.xd1) / divisions;
            double stepY = Math.Abs(volume.yd2 - volume.yd1) / divisions;
            for (int index1 = 0; index1 < divisions + 1; ++index1)
            {
                double sampleX = volume.xd1 + stepX * index1;
                for (int index2 = 0; index2 < divisions + 1; ++index2)
                {
                    double v = volume.yd1 + stepY * index2;
                    XGSLabData.db.SoilZoneItems soilZoneItems = BVN.O(moApp, soilZones, sampleX, v);
                    // The first index is the x step and the second the y step; each cell stores
                    // the IDZone of the zone BVN.O returns for that point.
                    numArray[index1, index2] = soilZoneItems.IDZone;
                }
            }
            return numArray;
        }
    }
}
