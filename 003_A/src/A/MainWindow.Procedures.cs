/*
 * Runs the main window's post-processing passes and builds their reports and drawings. POL, POF
 * and POFF each take the PpvAc records of one ac_p_type and handle them one at a time: validate
 * the record, set CurrentAC, IsEndSweep and CurrentCalculation on moApp, call DetailProp, then
 * poll CalcStatus until it reads AVL before moving to the next record. POZ does the same voltage
 * checks and starts a single calculation. POV and POVF turn the field results in moApp.PostPro
 * into rounded max and min scale values on a PpvLc, and ALL_Drawing renders the MF images from the
 * DetailPanel's PpvLc. A sweep stops early when Cancellation.ObCancel is set or a voltage check
 * fails, and failures set Scheduler.FailedPostProcCalc.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Threading;
using PRIROBEXLibrary;
using PRIROBEXLibrary.Enums;
using XGSLab.Classes;
using XGSLab.Controls;
using XGSLabData;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using ValvoZa.Classes;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace A
{
	public partial class MainWindow : XtraForm
	{

        #region Public Methods
        /// <summary>
        /// Returns the names of the records skipped because they cross zone boundaries, not the
        /// records calculated. When NewValue is given, its geometry and name overwrite every record
        /// before that record is calculated, and log lines and the first-call worker hookup are
        /// skipped. Returns whatever was collected so far on cancellation or on any exception.
        /// </summary>
        public List<string> POL_CheckAndCalc(AcPicVariable NewValue = null)
        {
            // Filled only by the zone-intersection pass below. Records that fail the per-point
            // zone check later in the method are skipped but are not added to this list.
            List<string> ListOfPydsAboveStep5m = new List<string>();

            try
            {
                // Retrieve soil zone items for the current project
                List<SoilZoneItems> szItems = YB.ksm(moApp);

                // Retrieve all PpvAc records from the database for the current project
                List<PpvAc> allPpvAc = YB.ksy(moApp, "", 0);

                // Filter the list to only include PpvAc records where ac_p_type is not equal to 1
                List<PpvAc> ppvAcList = allPpvAc.Where(x => x.ac_p_type != 1).ToList();

                // Flag to redraw grid only once
                bool FirstCall = true;

                // Show the POL results header in the Messages panel
                string MsgNew;
                // The header is posted once per sweep, before any record runs, and uses the same
                // resource key as the POF and POFF sweeps.
                MsgNew = EnumPPRes.POL.ToString() + ": "
                       + moApp.MsgFromResourcesManager("POL_Running").ToString();
                Messages.Invoke(MessageType._information, GV.InfoStyle, MsgNew, true);

                // Handle soil model zone scenarios
                if (moApp.SoilModelZone == EnumSoilZones.TP && szItems.Count > 2 && !moApp.SoilMZAcLc_BackdoorEnabled)
                {
                    foreach (var item in ppvAcList.ToList()) // Create a copy for safe modification
                    {
                        // The entity is built from the record's own geometry, so the intersection
                        // test reflects the stored values and not NewValue, which is applied only
                        // in the next loop.
                        Entity entity = new AcEntityBuilder(item, (EnumPPRes)item.TypeAc, moApp.Settings.AcTV).POL_GetEntity();

                        // This pass runs only for the TP zone model with more than two zone items,
                        // and only when SoilMZAcLc_BackdoorEnabled is off. The same conditions
                        // guard the per-point check further down.
                        if (moApp.CadManager.XGLCadObject.IntersectsWithCurrentSerieExceptForAC(entity))
                        {
                            string lMsg = moApp.MsgFromResourcesManager("POL_NotCalculatedIntersectsManyZones");
                            lMsg += $" ({item.Name})";
                            Messages.Invoke(MessageType._error, GV.ZoneErrorStyle, lMsg, false);
                            // Marks the scheduler run as failed even though the other records are
                            // still calculated.
                            moApp.Properties.Scheduler.FailedPostProcCalc = true;

                            if (NewValue == null)
                            {
                                AppTools.InsertLogMess(lMsg);
                            }

                            // Add item to ListOfPydsAboveStep5m and remove it from ppvAcList
                            ListOfPydsAboveStep5m.Add(item.Name);
                            bool removed = ppvAcList.Remove(item); // Safe to remove here
                        }
                    }
                }

                // Process the remaining PpvAc items
                int cont = 1;
                // Counter and total use the list after the intersecting records have been removed.
                // With 5 records and 2 removed, messages read "(1/3)" to "(3/3)".
                foreach (PpvAc item in ppvAcList.ToList())
                {
                    // Update PpvAc if NewValue is provided
                    if (NewValue != null)
                    {
                        // The record's name is overwritten too, which changes both the progress
                        // message and the name passed to PrepareResults.
                        item.Name = NewValue.Name;
                        item.ac_p_x3d = NewValue.X();
                        item.ac_p_y3d = NewValue.Y();
                        item.ac_p_z3d = NewValue.Zo;
                        item.ac_p_alfa = NewValue.Alfa;
                        item.ac_p_len = NewValue.Len;
                        item.ac_p_width = NewValue.Width;
                        item.ac_p_stepL = NewValue.StepL;
                        item.ac_p_stepW = NewValue.StepW;
                    }

                    moApp.PostPro.CurrentAC = item;
                    MsgNew = "(" + (cont++) + "/" + ppvAcList.Count + ") ";
                    MsgNew += ": " + item.Name;
                    Messages.Invoke(MessageType._information, GV.InfoStyle, MsgNew, true);
                    moApp.PostPro.PrepareResults(EnumPPRes.POL, item.Name);

                    bool Abort;
                    bool Abort2;
                    // Enum.Parse throws when CurrentVersion names no ProjectUnits member. The
                    // catch below then ends the whole sweep.
                    ProjectUnits units = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), moApp.Settings.CurrentVersion);

                    moApp.re = "Start: " + DateTime.Now.ToString("H:m:s");

                    // Abort comes back true when the conductor layout fails validation. The record
                    // is then skipped silently here; any message comes from Validate itself.
                    Abort = ValidatePresenceOfConductors.Validate(item.ac_p_len, item.ac_p_width 
                                                                , item.ac_p_stepL, Messages, moApp, units, NewValue != null);

                    // Converting from points to conductors definitions
                    ProvUtils curAC = new ProvUtils(item, EnumPPRes.POL, moApp.Properties.Gui.AcTV);
                    // The points come from the converted conductor definition. An empty list makes
                    // the index 0 below throw, which the catch turns into a failed post-processing
                    // run.
                    var LstPoints3d = AC_CoordinatesToPoints(curAC);

                    Abort2 = false;
                    SoilZoneItems CurrentSurface = new SoilZoneItems();
                    SoilZoneItems LastSurface = new SoilZoneItems ();

                    // Validate each point belonging to the same zone
                    if (moApp.SoilModelZone == EnumSoilZones.TP && szItems.Count > 2)
                    {
                        if (!moApp.SoilMZAcLc_BackdoorEnabled)
                        {
                            LastSurface = ValidatePresenceOfConductors.CurrentSoilZoneItemByXYPosition(moApp, szItems, LstPoints3d[0].X, LstPoints3d[0].Y);

                            // Each point's zone is compared with the previous point's. Points
                            // lying in zones 1, 1, 2 set Abort2 at i = 2, and the record is
                            // skipped without a message.
                            for (int i = 1; i < LstPoints3d.Count; i++)
                            {
                                CurrentSurface = ValidatePresenceOfConductors.CurrentSoilZoneItemByXYPosition(moApp, szItems, LstPoints3d[i].X, LstPoints3d[i].Y);
                                if (CurrentSurface.IDZone != LastSurface.IDZone)
                                {
                                    Abort2 = true;
                                    break;
                                }
                                LastSurface = CurrentSurface;
                            }
                        }
                    }

                    if (!Abort2 && !Abort)
                    {
                        // With a single layer, or with the TP zone model, the plain touch
                        // calculation is used. Otherwise more than one layer selects the
                        // multilayer variant. If neither holds, the previous CurrentCalculation
                        // stays in place.
                        if (moApp.SoilModelLayer == EnumSoilLayers.ONE || moApp.SoilModelZone == EnumSoilZones.TP)
                        {
                            moApp.CurrentCalculation = CalculationType.Energy_Touch;
                        }
                        else if (moApp.SoilModelLayer > EnumSoilLayers.ONE)
                        {
                            moApp.CurrentCalculation = CalculationType.Energy_TouchMultilayer;
                        }

                        // The last record is found by name, so any record sharing the last one's
                        // name also sets IsEndSweep.
                        moApp.PostPro.IsEndSweep = item.Name == ppvAcList.Last().Name;

                        // CallBackWorker is attached at most once per sweep and never when
                        // NewValue is given. Every later record reuses the same worker through
                        // DetailProp.
                        if (NewValue == null && FirstCall)
                        {
                            FirstCall = false;
                            CallBackWorker(moApp.Calc.BckWorker);
                        }

                        DetailProp(true, true);

                        // The counter counts started calculations only; skipped records do not add
                        // to it.
                        moApp.Properties.Counters[CounterEnum.CT_KeysCalc_POL] += 1;

                        // Each record waits for CalcStatus to reach AVL before the next one
                        // starts, so records never overlap. DoEvents keeps the window pumping
                        // messages during the one-second sleeps, and cancellation is checked once
                        // per second.
                        while (moApp.Calc.CalcStatus != StateCalculation.AVL)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            System.Threading.Thread.Sleep(1000);
                            if (Cancellation.ObCancel) return ListOfPydsAboveStep5m;
                        }
                    }
                }

                return ListOfPydsAboveStep5m;
            }
            catch (Exception ex)
            {
                // Any exception, including a bad units string or an empty point list, ends the
                // sweep and flags the scheduler run as failed.
                Messages.Invoke(MessageType._error, GV.ErrorStyle, "POL_Error " + ex.Message, true);
                AppTools.InsertLogMess("PostPro_Error " + ex.Message);
                moApp.Properties.Scheduler.FailedPostProcCalc = true;
                return ListOfPydsAboveStep5m;
            }
        }

        /// <summary>
        /// Starts one Advices calculation instead of a per-record sweep. ConductorsChange only
        /// decides whether the over-limit error is logged. UseBackGroundWorker sets UseProgressBar
        /// and is also passed to DetailProp.
        /// </summary>
        public void POZ_CheckAndCalc(bool ConductorsChange = true, bool UseBackGroundWorker = true, bool UseDetailProp = true)
        {
            try
            {
                string mensaje;

                // Both limits are multiplied by 1e6 before the comparison with moApp.VN, while the
                // message prints the unscaled constant followed by kV. The hard limit is checked
                // first and returns before anything is started.
                if (moApp.VN > GV.MAX_STEP_VOLTAGE_HF_impossible * 1e6)
                {
                    mensaje =
                          moApp.MsgFromResourcesManager("df_100kV_ExceededTouch") + ": " + GV.MAX_STEP_VOLTAGE_HF_impossible + "kV!";
                    Messages.Invoke(MessageType._error, GV.ErrorStyle, mensaje, true);

                    if (ConductorsChange)
                        AppTools.InsertLogMess(mensaje);

                    return;
                }

                // Above the second limit the calculation still runs, and only a warning is posted
                // and logged.
                if (moApp.VN > GV.MAX_STEP_VOLTAGE_HF * 1e6)
                {
                    mensaje =
                          moApp.MsgFromResourcesManager("dp_100kV_Solution") + ": " + GV.MAX_STEP_VOLTAGE_HF + "kV!";
                    Messages.Invoke(MessageType._error, GV.WarningStyle, mensaje, true);
                    AppTools.InsertLogWarning(mensaje);
                }

                moApp.CurrentCalculation = CalculationType.Advices;
                // Cancellation state is reset before the worker is attached and DetailProp runs.
                moApp.Calc.InitialiceCancel();

                moApp.Calc.UseProgressBar = UseBackGroundWorker;
                // The worker callback is attached only when UseDetailProp is true, and that same
                // flag is passed on to DetailProp.
                if (UseDetailProp)
                {
                    CallBackWorker(moApp.Calc.BckWorker);
                }

                DetailProp(UseBackGroundWorker, UseDetailProp);
                ++moApp.Properties.Counters[CounterEnum.CT_Advices];
            }
            catch (Exception ex)
            {
                // Failures are only logged: nothing goes to the Messages panel and
                // FailedPostProcCalc is not set.
                AppTools.InsertLogMess("Advices_Error " + ex.Message);
            }
        }

        /// <summary>
        /// Returns true when every record was either calculated or skipped by validation. Returns
        /// false on cancellation, when the hard voltage limit is exceeded, or on an exception.
        /// </summary>
        public bool POF_CheckAndCalc(AcPicVariable NewValue = null)
        {
            try
            {
                // Only records with ac_p_type equal to 1 are used here. POL takes every other type
                // and POFF takes type 3.
                List<PpvAc> ppvAcList = YB.ksy(moApp, "", (int)EnumPPRes.POF).Where(x => x.ac_p_type == 1).ToList();

                // Only redraw grid 1st time in sweep
                bool FirstCall = true;

                // POF result header to message panel
                string MsgNew;
                MsgNew = EnumPPRes.POF.ToString() + ": "
                       + moApp.MsgFromResourcesManager("POL_Running").ToString();
                Messages.Invoke(MessageType._information, GV.InfoStyle, MsgNew, true);

                int cont = 1;
                foreach (PpvAc item in ppvAcList)
                {
                    if (NewValue != null)
                    {
                        // NewValue overwrites only the ac_mf_ geometry fields, so unlike POL the
                        // record keeps its name.
                        item.ac_mf_x3d = NewValue.X();
                        item.ac_mf_y3d = NewValue.Y();
                        item.ac_mf_z3d = NewValue.Zo;
                        item.ac_mf_alfa = NewValue.Alfa;
                        item.ac_mf_beta = NewValue.Beta;
                        item.ac_mf_len = NewValue.Len;
                        item.ac_mf_width = NewValue.Width;
                        item.ac_mf_stepL = NewValue.StepL;
                        item.ac_mf_stepW = NewValue.StepW;
                    }

                    moApp.PostPro.CurrentAC = item;
                    MsgNew = "(" + (cont++) + "/" + ppvAcList.Count + ") ";
                    MsgNew += ": " + item.Name;
                    Messages.Invoke(MessageType._information, GV.InfoStyle, MsgNew, true);
                    moApp.PostPro.PrepareResults(EnumPPRes.POF, item.Name);

                    bool Abort;
                    ProjectUnits units = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), moApp.Settings.CurrentVersion);

                    moApp.re = "Start: " + DateTime.Now.ToString("H:m:s");
                    Abort = ValidatePresenceOfConductors.Validate(item.ac_mf_len, item.ac_mf_width, item.ac_mf_stepL, Messages, moApp, units, NewValue != null);
                    // The voltage checks run inside the loop after validation. Exceeding the hard
                    // limit on any record abandons that record and every one after it, and the
                    // method returns false.
                    if (moApp.VN > GV.MAX_STEP_VOLTAGE_HF_impossible * 1e6)
                    {
                        string mensaje;
                        mensaje = moApp.MsgFromResourcesManager("df_100kV_ExceededTouch") + ": " + GV.MAX_STEP_VOLTAGE_HF_impossible + "kV!";
                        Messages.Invoke(MessageType._error, GV.ErrorStyle, mensaje, true);
                        if (NewValue == null)
                            AppTools.InsertLogMess(mensaje);

                        moApp.Properties.Scheduler.FailedPostProcCalc = true;
                        return false;
                    }
                    if (moApp.VN > GV.MAX_STEP_VOLTAGE_HF * 1e6)
                    {
                        string mensaje;
                        mensaje = moApp.MsgFromResourcesManager("dp_100kV_Solution") + ": " + GV.MAX_STEP_VOLTAGE_HF + "kV!";
                        Messages.Invoke(MessageType._error, GV.WarningStyle, mensaje, true);
                        if (NewValue == null)
                            AppTools.InsertLogWarning(mensaje);
                    }

                    // Unlike POL there is no per-point zone check, so only the conductor
                    // validation can skip a record.
                    if (!Abort)
                    {
                        moApp.CurrentCalculation = CalculationType.Distribution;
                        // The last record is matched by name, as in POL.
                        moApp.PostPro.IsEndSweep = item.Name == ppvAcList.Last().Name;

                        if (NewValue == null && FirstCall)
                        {
                            FirstCall = false;
                            CallBackWorker(moApp.Calc.BckWorker);
                        }

                        DetailProp(true, true);

                        moApp.Properties.Counters[CounterEnum.CT_KeysCalc_POF] += 1;

                        // Same polling wait as POL, except that cancellation returns false.
                        while (moApp.Calc.CalcStatus != StateCalculation.AVL)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            System.Threading.Thread.Sleep(1000);
                            if (Cancellation.ObCancel) { return false; }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Messages.Invoke(MessageType._error, GV.ErrorStyle, "POF_Error " + ex.Message, true);
                AppTools.InsertLogMess("PostPro_Error " + ex.Message);

                moApp.Properties.Scheduler.FailedPostProcCalc = true;
                return false;
            }
        }

        /// <summary>
        /// Follows the same pattern as POF, applied to type-3 records and their ac_ef_ fields, and
        /// calculated as DistributionFarSiteElectricField.
        /// </summary>
        public bool POFF_CheckAndCalc(AcPicVariable NewValue = null)
        {
            try
            {
                List<PpvAc> ppvAcList = YB.ksy(moApp, "", (int)EnumPPRes.POFF).Where(x => x.ac_p_type == 3).ToList();

                // Only redraw grid 1st time in sweep
                bool FirstCall = true;

                // POFF result header to message panel
                string MsgNew;
                MsgNew = EnumPPRes.POFF.ToString() + ": "
                       + moApp.MsgFromResourcesManager("POL_Running").ToString();
                Messages.Invoke(MessageType._information, GV.InfoStyle, MsgNew, true);

                int cont = 1;
                foreach (PpvAc item in ppvAcList)
                {
                    if (NewValue != null)
                    {
                        item.ac_ef_x3d = NewValue.X();
                        item.ac_ef_y3d = NewValue.Y();
                        item.ac_ef_z3d = NewValue.Zo;
                        item.ac_ef_alfa = NewValue.Alfa;
                        item.ac_ef_beta = NewValue.Beta;
                        item.ac_ef_len = NewValue.Len;
                        item.ac_ef_width = NewValue.Width;
                        item.ac_ef_stepL = NewValue.StepL;
                        item.ac_ef_stepW = NewValue.StepW;
                        // Distances are revalidated right after NewValue is applied to each
                        // record, before that record is validated and calculated.
                        ValidateDistancesAcLcEf();
                    }

                    moApp.PostPro.CurrentAC = item;
                    MsgNew = "(" + (cont++) + "/" + ppvAcList.Count + ") ";
                    MsgNew += ": " + item.Name;
                    Messages.Invoke(MessageType._information, GV.InfoStyle, MsgNew, true);
                    moApp.PostPro.PrepareResults(EnumPPRes.POFF, item.Name);
                    bool Abort;
                    ProjectUnits units = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), moApp.Settings.CurrentVersion);
                    ProjectVariable pv = YB.krx(moApp);
                    moApp.re = "Start: " + DateTime.Now.ToString("H:m:s");
                    Abort = ValidatePresenceOfConductors.Validate(item.ac_ef_len, item.ac_ef_width, item.ac_ef_stepL, Messages, moApp, units, NewValue != null);
                    if (moApp.VN > GV.MAX_STEP_VOLTAGE_HF_impossible * 1e6)
                    {
                        string mensaje;
                        mensaje = moApp.MsgFromResourcesManager("df_100kV_ExceededTouch") + ": " + GV.MAX_STEP_VOLTAGE_HF_impossible + "kV!";
                        Messages.Invoke(MessageType._error, GV.ErrorStyle, mensaje, true);
                        if (NewValue == null) 
                            AppTools.InsertLogMess(mensaje);

                        moApp.Properties.Scheduler.FailedPostProcCalc = true;
                        return false;
                    }
                    if (moApp.VN > GV.MAX_STEP_VOLTAGE_HF * 1e6)
                    {
                        string mensaje;
                        mensaje = moApp.MsgFromResourcesManager("dp_100kV_Solution") + ": " + GV.MAX_STEP_VOLTAGE_HF + "kV!";
                        Messages.Invoke(MessageType._error, GV.WarningStyle, mensaje, true);
                        if (NewValue == null) 
                            AppTools.InsertLogWarning(mensaje);
                    }
                    
                    // Warning if there is no conductor parallel to the x-axis of the earth system
                    if (item.ac_ef_z3d == 0)
                    {
                        if (item.ac_ef_beta == 0)
                        {
                            string mensaje = moApp.MsgFromResourcesManager("ac_efc_parallel_to_soil");
                            Messages.Invoke(MessageType._low, GV.WarningStyle, mensaje, true);
                            if (NewValue == null) 
                                AppTools.InsertLogWarning(mensaje);
                        }
                    }

                    if (!Abort)
                    {
                        moApp.CurrentCalculation = CalculationType.DistributionFarSiteElectricField;
                        moApp.PostPro.IsEndSweep = item.Name == ppvAcList.Last().Name;

                        if (NewValue == null && FirstCall)
                        {
                            FirstCall = false;
                            CallBackWorker(moApp.Calc.BckWorker);
                        }

                        DetailProp(true, true);

                        // Far-side runs are counted separately from POF runs.
                        moApp.Properties.Counters[CounterEnum.CT_KeysCalc_POF_far_side] += 1;

                        while (moApp.Calc.CalcStatus != StateCalculation.AVL)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            System.Threading.Thread.Sleep(1000);
                            if (Cancellation.ObCancel) { return false; }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Messages.Invoke(MessageType._error, GV.ErrorStyle, "POFF_Error " + ex.Message, true);
                AppTools.InsertLogMess("PostPro_Error " + ex.Message);

                moApp.Properties.Scheduler.FailedPostProcCalc = true;
                return false;
            }
        }

        /// <summary>
        /// Static, so it works only from the moApp passed in. The lists on moApp.pf are read by the
        /// same index i, so lTag, lIdConductor, lXm, lYm, lZm, lF and pk must each hold at least as
        /// many entries as lIdEl.
        /// </summary>
        public static void Plot3DForcePositionMaps(IApplication moApp, string FullPath)
        {
            // Declared outside the loop, so a distribution matching none of the cases keeps the
            // previous element's text, or an empty string for the first element.
            string sInfo = "";

            string sTop = moApp.MsgFromResourcesManager("EParam2D_TheTagIs") + AppTools.GetGSeparator() + "EParam2D_IdConductor" + AppTools.GetGSeparator() + moApp.MsgFromResourcesManager("EParam2D_IdElement")
                        + AppTools.GetGSeparator() + "EParam2D_XGlobal" + AppTools.GetGSeparator() + "EParam2D_YGlobal" + AppTools.GetGSeparator() + "EParam2D_ZGlobal";

            // Writes three PDFs for each element. With more than one element, each element's path
            // takes its id before the FZ_A marker (as BVN.AN names them), so no element overwrites
            // another's files.
            for (int i = 0; i < moApp.pf.lIdEl.Count; i++)
            {
                // Example: FullPath is "base" plus the FZ_A marker, two elements, and lIdEl[0] is
                // 7. The path becomes "base_7" plus the marker, sGrX becomes "base_7" + Fx + XGR,
                // and sGrY becomes "base_7" + Fx + YGR. With one element, FullPath is used
                // unchanged.
                string sPath = moApp.pf.lIdEl.Count > 1 ? FullPath.Replace(GV.txtEparam_FZ_A, string.Empty) + "_" + moApp.pf.lIdEl[i] + GV.txtEparam_FZ_A : FullPath;
                // The X and Y output paths come from the element's path with the FZ_A marker
                // removed, so the files share a base name.
                string sGrX = sPath.Replace(GV.txtEparam_FZ_A, string.Empty) + GV.txtEparam_Fx + GV.txtEparam_XGR;
                string sGrY = sPath.Replace(GV.txtEparam_FZ_A, string.Empty) + GV.txtEparam_Fx + GV.txtEparam_YGR;

                if (moApp.pf.iCaseDistrib == Distributions.LINEAR)
                {
                    sInfo = GV.txtLinear;
                }
                else if (moApp.pf.iCaseDistrib == Distributions.PARABOLIC)
                {
                    sInfo = GV.txtParabolic;
                }
                else if (moApp.pf.iCaseDistrib == Distributions.FOURTH_DEGREE)
                {
                    sInfo = GV.txtFourth_degree;
                }
                else if (moApp.pf.iCaseDistrib == Distributions.SECOND_DEGREE)
                {
                    sInfo = GV.txtSecond_degree;
                }
                else if (moApp.pf.iCaseDistrib == Distributions.CUSTOM)
                {
                    sInfo = GV.txtCustom;
                }

                // Every field is followed by a separator, including the last one.
                string sData = (string)moApp.pf.lTag[i] + AppTools.GetGSeparator() + moApp.pf.lIdConductor[i] + AppTools.GetGSeparator() + moApp.pf.lIdEl[i]
                             + AppTools.GetGSeparator() + moApp.pf.lXm[i] + AppTools.GetGSeparator() + moApp.pf.lYm[i] + AppTools.GetGSeparator() + moApp.pf.lZm[i] + AppTools.GetGSeparator();
                string rmk = "_Distribution" + AppTools.GetGSeparator() + sInfo;
                // Only this first call passes the extra true argument. The X and Y reports below
                // use the default.
                PdfReport.GeneratePdf(moApp.pf.lF[i], (string)sTop, "", (string)sData, rmk, sPath, true);

                AppTools.AddFileToCollectionReport(sPath);

                // The X and Y remarks are built the same way, so both files carry identical remark
                // text.
                rmk = "_Distribution" + AppTools.GetGSeparator() + sInfo + AppTools.GetGSeparator() + "_MaximumPhi = " + sInfo
                 + AppTools.GetGSeparator() + sInfo;
                // pk holds one list per element, its X series first and its Y series second.
                PdfReport.GeneratePdf(moApp.pk[i][0], (string)sTop, "", (string)sData, rmk, sGrX);

                AppTools.AddFileToCollectionReport(sGrX);

                rmk = "_Distribution" + AppTools.GetGSeparator() + sInfo + AppTools.GetGSeparator() + "_MaximumPhi = " + sInfo
                                + AppTools.GetGSeparator() + sInfo;
                PdfReport.GeneratePdf(moApp.pk[i][1], (string)sTop, "", (string)sData, rmk, sGrY);

                AppTools.AddFileToCollectionReport(sGrY);

            }
        }

        /// <summary>
        /// Computes the magnetic-field scale limits for the PpvLc returned by YB.kse and stores
        /// them as lc_mf_Bmax and lc_mf_Bmin. Mask is passed to the imaging step. Errors are shown
        /// to the user and logged, and no value is returned.
        /// </summary>
        public void POV_CheckAndCalc(bool[,] Mask, bool notDetailProp = false)
        {
            try
            {
                double dMax_Ix = 0; double dMax_Iy = 0;
                double Vmax1 = 0.0, Vmin1 = 0.0;
                double paso = 0.0, minDWarn = 0.0, maxBWarn = 0.0;

                int jf;

                // Default value for IsoLines
                int intDecimals = 2;

                // Retrieves POD 

                PpvLc cd_mf = YB.kse(moApp);
                List<Limits> Limits = YB.ksl(moApp);


                // jf rounds up the number of steps along the length. With a length of 10 and a
                // step of 3 it is 4.
                jf = (int)System.Math.Ceiling(cd_mf.lc_mf_len / cd_mf.lc_mf_step);

                // C holds the FieldZArray values with their sign flipped; multiplying by (-1, 0)
                // negates both the real and the imaginary parts.
                Complex[] C = new Complex[moApp.PostPro.FD_LC_MF.FieldZArray.GetLength(0)];
                for (int x = 0; x < C.GetLength(0); x++)
                {
                    C[x] = new Complex(-1, 0) * moApp.PostPro.FD_LC_MF.FieldZArray[x];
                }

                ImagingProcessingMF.Imaging_DIRECT_Method(moApp.PostPro.FD_LC_MF.FieldArray,
                                                                    moApp.PostPro.FD_LC_MF.FieldXArray,
                                                                    moApp.PostPro.FD_LC_MF.FieldYArray,
                                                                    C, jf, Complex.Zero,
                                                                    out dMax_Ix, out dMax_Iy, Mask, GV.NumberOfLayers);

                // The upper bound is the larger of the two maxima returned through out parameters.
                // Then, if limits exist, it is raised to at least the first limit entry's warning
                // and danger values.
                Vmax1 = Math.Max(dMax_Ix, dMax_Iy);

                if (Limits.Count > 0)
                {
                    Vmax1 = Math.Max(Vmax1, Limits[0].el_Bwrn);
                    Vmax1 = Math.Max(Vmax1, Limits[0].el_Bwrn);
                    Vmax1 = Math.Max(Vmax1, Limits[0].el_Bdng);
                }

                // The lower bound takes the smaller of the two maxima, not a separate minimum.
                Vmin1 = Math.Min(dMax_Ix, dMax_Iy);

                // The interval routine rewrites the bounds through ref parameters, and those
                // rewritten values replace Vmax1 and Vmin1 below. paso is filled but not read
                // again here.
                IsolineScaleFarSite.GetIsolineScaleInterval(Vmin1, Vmax1, ref minDWarn, ref maxBWarn, ref paso);

                Vmax1 = maxBWarn;
                Vmin1 = minDWarn;

                do
                {
                    // Raises the rounding precision one decimal at a time until Vmax1 no longer
                    // rounds to zero. With Vmax1 = 0.0004, 2 and 3 decimals give 0 and 4 decimals
                    // gives 0.0004. If Vmax1 is exactly 0 this loop stops at once.
                    cd_mf.lc_mf_Bmax = System.Math.Round(Vmax1, intDecimals);
                    intDecimals = intDecimals + 1;
                } 
                while (cd_mf.lc_mf_Bmax == 0 && Vmax1 != 0);

                // intDecimals continues from the Bmax loop, so this loop starts at three or more
                // decimals.
                do
                {
                    cd_mf.lc_mf_Bmin = System.Math.Round(Vmin1, intDecimals);
                    intDecimals = intDecimals + 1;

                    // The loop exits after one pass whenever Vmin1 is non-zero at 2 decimals.
                    // Otherwise it keeps adding decimals until Bmin is non-zero, and stops at
                    // once if Vmin1 is exactly 0.
                    if (System.Math.Round(Vmin1, 2) != 0) break;
                } 
                while (cd_mf.lc_mf_Bmin == 0 && Vmin1 != 0);

                // Whatever the loop produced, the stored Bmin ends up rounded to 2 decimals. For
                // example, Vmin1 = 0.0004 is stored as 0.
                cd_mf.lc_mf_Bmin = System.Math.Round(Vmin1, 2);

                // Runs after both scale values are set, and before the LineMF detail page is
                // refreshed.
                ValidateDistancesAcLcEf();

                if (!notDetailProp)
                {
                    DetailProp(XGSLab.Controls.PanelPages.LineMF);
                }

            }
            catch (Exception ex)
            {
                moApp.ShowMessage(AppTools.MessageException("POV_Error", ex), false);
                AppTools.LogException("POV_Exception", ex, null);
            }
        }

        /// <summary>
        /// Same flow as POV for the electric field: it reads CurrentEmax and CurrentEmin from
        /// FD_LC_EF and stores lc_ef_Emax and lc_ef_Emin on the PpvLc returned by YB.kse.
        /// </summary>
        public void POVF_CheckAndCalc(bool[,] Mask, bool notDetailProp = false)
        {
            try
            {
                int intDecimals = 2;
                double Vmax1 = 0.0, Vmin1 = 0.0;
                double paso = 0.0, minDWarn = 0.0, maxBWarn = 0.0;

                // Retrieves POD and Limits
                PpvLc cd = YB.kse(moApp);
                List<Limits> Limits = YB.ksl(moApp);

                // Both the record and the mask are passed by ref, so the call may replace them
                // before the extremes are read.
                moApp.PostPro.FD_LC_EF.ValidateRanges(ref cd, ref Mask);

                // Obtains the maximum and minimum elements from the array
                double dMax_I = moApp.PostPro.FD_LC_EF.CurrentEmax;
                double dMin_I = moApp.PostPro.FD_LC_EF.CurrentEmin;

                // Determines the greater and smaller component to update fields with isolines
                Vmax1 = Math.Max(dMax_I, dMin_I);

                // If there are limits, the max value is obtained from the values in the limits
                if (Limits.Any())
                {
                    // As in POV, the upper bound is raised to at least the first limit entry's
                    // warning and danger values.
                    Vmax1 = Math.Max(Vmax1, Limits[0].el_Ewrn);
                    Vmax1 = Math.Max(Vmax1, Limits[0].el_Ewrn);
                    Vmax1 = Math.Max(Vmax1, Limits[0].el_Edng);
                }

                Vmin1 = Math.Min(dMax_I, dMin_I);

                IsolineScaleFarSite.GetIsolineScaleInterval(Vmin1, Vmax1, ref minDWarn, ref maxBWarn, ref paso);
                
                Vmax1 = maxBWarn;
                Vmin1 = minDWarn;

                do
                {
                    // Same loop as for Bmax: precision grows until Emax is non-zero. With Vmax1
                    // exactly 0 it stops at once.
                    cd.lc_ef_Emax = System.Math.Round(Vmax1, intDecimals);
                    intDecimals = intDecimals + 1;
                }
                while (cd.lc_ef_Emax == 0 && Vmax1 != 0);

                // intDecimals continues from the Emax loop. This loop breaks after one pass
                // whenever Vmax1 is non-zero at 2 decimals, so Emin is then rounded at the
                // precision the Emax loop finished with.
                do
                {
                    cd.lc_ef_Emin = System.Math.Round(Vmin1, intDecimals);
                    intDecimals = intDecimals + 1;

                    if (System.Math.Round(Vmax1, 2) != 0) break;
                }
                while (cd.lc_ef_Emin == 0 && Vmin1 != 0);

                ValidateDistancesAcLcEf();

                if (!notDetailProp)
                {
                    DetailProp(XGSLab.Controls.PanelPages.LineEF);
                }
            }
            catch (Exception ex)
            {
                moApp.ShowMessage(AppTools.MessageException("POVF_Error", ex), false);
                AppTools.LogException("POVF_Exception", ex, null);
            }
        }


        /// <summary>
        /// Renders the MF field image from DetailPanel.PpvLc, which must already hold the scale
        /// values from POV, and from FD_LC_MF. A non-zero angle gives a rotated view with rotated
        /// cursors. Errors are only logged.
        /// </summary>
        public void ALL_Drawing(double angle = 0.0)
        {
            try
            {
                ProjectUnits units = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), moApp.Settings.CurrentVersion);

                // list of interest lines
                List<double> lstImageLineAnalysis = new List<double>();

                // Options
                List<Limits> Limits = YB.ksl(moApp);

                PpvLc cd = DetailPanel.PpvLc;
                PlaneOrientation orient = new PlaneOrientation(0, 0, moApp.Settings.ModelWidth, moApp.Settings.ModelHeight);
                var ac = YB.krs(moApp);

                MFDrawing mFDrawing;
                // Lengths and positions are converted to feet for non-metric projects. The alfa
                // and beta angles are passed unchanged in both branches.
                if (units == ProjectUnits.M)
                {
                    mFDrawing = new MFDrawing(
                        cd.lc_mf_x2d, 
                        cd.lc_mf_y2d, 
                        cd.lc_mf_z2d,
                        cd.lc_mf_alfa,
                        cd.lc_mf_beta, 
                        cd.lc_mf_len,
                        cd.lc_mf_step, 
                        0, 
                        "", 
                        Complex.Zero, 
                        false, 
                        moApp.KN, 
                        moApp.WN);
                }
                else
                {
                    mFDrawing = new MFDrawing(
                        ConversionFunctions.ConvertMetersToFeet(cd.lc_mf_x2d, true),
                        ConversionFunctions.ConvertMetersToFeet(cd.lc_mf_y2d, true),
                        ConversionFunctions.ConvertMetersToFeet(cd.lc_mf_z2d, true),
                        cd.lc_mf_alfa,
                        cd.lc_mf_beta,
                        ConversionFunctions.ConvertMetersToFeet(cd.lc_mf_len, true),
                        ConversionFunctions.ConvertMetersToFeet(cd.lc_mf_step, true),
                        0,
                        "",
                        Complex.Zero,
                        false,
                        moApp.KN,
                        moApp.WN);
                }

                // The image scale is taken from the stored Bmax and Bmin, so running POV first
                // sets the colour range used here.
                double Emax = cd.lc_mf_Bmax;
                double Emin = cd.lc_mf_Bmin;

                double Alphab = 0;

                // Each dimension is one pixel larger than the model size, presumably so that both
                // edge coordinates fit.
                Bitmap PixelsMap = new Bitmap(moApp.Settings.ModelWidth + 1, moApp.Settings.ModelHeight + 1);
                Bitmap PixelsMapSuper = new Bitmap(GV.PixPerAltitudeSteps, GV.MaxAltitudeSteps + 1);

                GraphForm Data = new GraphForm(moApp, EnumerationGraph.DrawingMF);

                // When no limits exist, 0 is passed for both the danger and the warning
                // thresholds.
                lstImageLineAnalysis = new ImagingProcessingMF(Data.dwx.ftu).ImagingPOL(
                    mFDrawing,
                    moApp.PostPro.FD_LC_MF,
                    moApp.oz,
                    angle,
                    Emax,
                    Emin,
                    Limits.Count > 0 ? Limits[0].el_Bdng : 0,
                    Limits.Count > 0 ? Limits[0].el_Bwrn : 0,
                    moApp.ov,
                    orient,
                    moApp.rj,
                    GV.NumberOfLayers,
                    moApp.Module,
                    moApp.IN,
                    moApp.qc,
                    moApp.Settings.StateOfPictureSizeAndFarSite,
                    moApp.Settings.BiasSize,
                    PixelsMap, PixelsMapSuper);

                // Both branches build the image the same way. Only the rotated branch uses the
                // DrawingMFRotated graph type and turns the cursors by the same angle.
                if (angle != 0.0)
                {
                    Create_ImageShow(Alphab, ref PixelsMap, ref PixelsMapSuper, Data,
                        EnumerationGraph.DrawingMFRotated, showSuperimposed: true,
                                 FD_Wz: false, lRM: null, lIF: null,
                                 newAlphaIsolines: false, newImageSize: false, newIsolinesSize: false, lZW: null);

                    Data.Update_Parameters(moApp.PostPro.FD_LC_MF, mFDrawing, orient, lstImageLineAnalysis, moApp.qc);
                    Data.Rotate_Cursors(angle);
                }
                else
                {
                    Create_ImageShow(Alphab, ref PixelsMap, ref PixelsMapSuper, Data,
                        EnumerationGraph.DrawingMF, showSuperimposed: true,
                                 FD_Wz: false, lRM: null, lIF: null,
                                 newAlphaIsolines: false, newImageSize: false, newIsolinesSize: false, lZW: null);

                    Data.Update_Parameters(moApp.PostPro.FD_LC_MF, mFDrawing, orient, lstImageLineAnalysis, moApp.qc);
                }
            }
            catch (Exception ex)
            {
                AppTools.InsertLogMess("Drawing_Error " + ex.Message);
            }
        }
        #endregion
    }
}
