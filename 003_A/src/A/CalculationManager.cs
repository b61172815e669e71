using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using XGSLabGlobals.Enums;

using XGSLab.Classes;
using XGSLabData.db;
using System.Numerics;
using ValvoZa.Classes.Support;
using XGSLabGlobals;

using Newtonsoft.Json.Linq;
using System.ComponentModel;
using XGSLabData;


namespace A
{
    /// <summary>
    /// ENGLISH: Class that manages the core calculation routines of the software.
    /// ESPAÑOL: Clase que gestiona las rutinas de cálculo del núcleo del software.
    /// </summary>
    public partial class CalculationManager : KL, IDisposable
    {
        private IApplication simulator;
        private bool workingFormActivated;// IsCalcFormActivated.
        private bool useProgressBar = true;
        private CalculationType calcType;
        private bool calcSaved;
        private CalculationStatus calcStatus;
        private bool calculatedR;
        private bool calculatedSM;
        private bool calculatedECC;
        private bool calculatedCS;
        private bool areaCalcTSVOK;
        private bool lineCalcTSVOK;
        private bool areaCalcMFOK;
        private bool lineCalcMFOK;
        private bool areaCalcEFOK;
        private bool lineCalcEFOK;
        private bool preCalcAvailable;

        private List<MessageEntry> messages = new List<MessageEntry>();
        private List<string> logs = new List<string>();
        
        private BackgroundWorker bckWorker;
        private EventHandler onStart;
        private EventHandler onTerminated;
        private RE onNotifyMessage;

        /// <summary>
        /// ENGLISH: Class constructor.;
        /// ESPAÑOL: Constructor de la clase.
        /// </summary>
        public CalculationManager(IApplication simulator)
        {
            this.simulator = simulator;
            XN();
        }

        /// <summary>
        /// ENGLISH: Use or not the progress bar during the calculation. If is placed in false, a waitting message is showed.
        /// ESPAÑOL: Utilizar o no la barra de progreso durante el cálculo. Si se establece en false se muestra un mensaje de espera durante el cálculo.
        /// </summary>
        public bool UseProgressBar
        {
            get { return useProgressBar; }
            set { useProgressBar = value; }
        }

        public bool WorkingFormActivated
        {
            get { return workingFormActivated; }
            set { workingFormActivated = value; }
        }

        public CalculationType CalcType
        {
            get { return calcType; }
            set { calcType = value; }
        }

        public bool CalcSaved
        {
            get { return calcSaved; }
            set { calcSaved = value; }
        }

        public CalculationStatus CalcStatus
        {
            get { return calcStatus; }
            set { calcStatus = value; }
        }

        public bool Calculated_R
        {
            get { return calculatedR; }
            set { calculatedR = value; }
        }

        public bool Calculated_SM
        {
            get { return calculatedSM; }
            set { calculatedSM = value; }
        }

        public bool Calculated_ECC
        {
            get { return calculatedECC; }
            set { calculatedECC = value; }
        }

        public bool Calculated_CS
        {
            get { return calculatedCS; }
            set { calculatedCS = value; }
        }

        public bool AreaCalcTSVOK
        {
            get { return areaCalcTSVOK; }
            set { areaCalcTSVOK = value; }
        }

        public bool LineCalcTSVOK
        {
            get { return lineCalcTSVOK; }
            set { lineCalcTSVOK = value; }
        }

        public bool AreaCalcMFOK
        {
            get { return areaCalcMFOK; }
            set { areaCalcMFOK = value; }
        }

        public bool LineCalcMFOK
        {
            get { return lineCalcMFOK; }
            set { lineCalcMFOK = value; }
        }

        public bool AreaCalcEFOK
        {
            get { return areaCalcEFOK; }
            set { areaCalcEFOK = value; }
        }

        public bool LineCalcEFOK
        {
            get { return lineCalcEFOK; }
            set { lineCalcEFOK = value; }
        }

        public bool PreCalcAvailable
        {
            get { return preCalcAvailable; }
            set { preCalcAvailable = value; }
        }

        public List<MessageEntry> Messages
        {
            get { return messages; }
            set { messages = value; }
        }

        public List<string> Logs
        {
            get { return logs; }
            set { logs = value; }
        }

        public BackgroundWorker BckWorker
        {
            get { return bckWorker; }
            set { bckWorker = value; }
        }

        public EventHandler OnStart
        {
            get { return onStart; }
            set { onStart = value; }
        }

        public EventHandler OnTerminated
        {
            get { return onTerminated; }
            set { onTerminated = value; }
        }

        public RE OnNotifyMesssage
        {
            get { return onNotifyMessage; }
            set { onNotifyMessage = value; }                
        }

        public void XN()
        {
            // The worker is created only once. After Dispose sets it to null, the next XN call
            // creates and wires up a new one.
            if (BckWorker != null)
                return;

            BckWorker = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };

            BckWorker.DoWork += XN;
            BckWorker.RunWorkerCompleted += BckWorker_RunWorkerCompleted;
            BckWorker.ProgressChanged += BckWorker_ProgressChanged;

        }

        /// <summary>
        /// The worker's run: the transient (induced and lightning) simulations run in
        /// RunTransientSimulation with new calculation data, a solver on the project, the project's
        /// soil and the most steps of the settings. The runs of the other calculation types are in no
        /// file. A failure becomes an error message and the fault status, which the completion
        /// reports.
        /// </summary>
        private void XN(object sender, DoWorkEventArgs e)
        {
            try
            {
                switch (CalcType)
                {
                    case CalculationType.calcOfvEMPLOT:
                    case CalculationType.calcOfvLHEMP:
                        RunTransientSimulation(simulator.Settings.MaxSteps, e, new LTN { gji = BckWorker }, new PIN(simulator), YB.ksg(simulator), CalcType, DateTime.Now);
                        break;
                    default:
                        // The run of this calculation type is in no file.
                        throw new NotSupportedException("CalculationManager: the run of calculation type " + CalcType + " is in no file.");
                }
            }
            catch (Exception ex)
            {
                CalcStatus = CalculationStatus.JN;
                Messages.Add(new MessageEntry(MessageKind.AN, HFX.KF, ex.Message));
            }
        }

        /// <summary>XN under the name the XGSLab main window calls (worker set-up, then a run).</summary>
        public void SetxParams() => XN();

        public void SetxParams(CalculationType type, bool activateWorkingForm) => XN(type, activateWorkingForm);

        public void Dispose()
        {
            BckWorker?.Dispose();
            BckWorker = null;
        }

        /// <summary>
        /// The status is reset and the messages and logs are cleared before the run. If the worker
        /// is already busy, the request is ignored while the new type and flags stay set, and the
        /// running job can then read a different CalcType.
        /// </summary>
        public void XN(CalculationType type, bool activateWorkingForm)
        {
            CalcStatus = CalculationStatus.AN;
            XN();
            WorkingFormActivated = activateWorkingForm;
            CalcType = type;

            ClearMessages();

            if (BckWorker != null)
            {
                if (!BckWorker.IsBusy)
                    BckWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// FN clears all result flags and the pre-calculation flag. JN clears only the line and
        /// area result flags.
        /// </summary>
        public void FN()
        {
            Calculated_R = false;
            Calculated_SM = false;
            Calculated_ECC = false;
            Calculated_CS = false;
            PreCalcAvailable = false;
            JN();
        }

        public void JN() //ESPAÑOL: Eliminación de resutados de cálculo
        {
            LineCalcTSVOK = false;
            LineCalcMFOK = false;
            LineCalcEFOK = false;
            AreaCalcTSVOK = false;
            AreaCalcMFOK = false;
            AreaCalcEFOK = false;
        }
         #region BACKGROUND WORKER - METHODS

        /// <summary>
        /// ENGLISH: Procedimiento que se activa cuando el proceso de cálculo termina.
        /// ESPAÑOL: Procedimiento que se activa cuando el proceso de cálculo termina.
        /// </summary>
        /// <param name="e">ENGLISH: Indica el motivo de la finalización del procesamiento:
        /// Completado con éxito, Fallo en el procesamiento, Usuario canceló o Se eliminó la Shell durante el procesamiento.
        /// </param>
        private void BckWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Guardar registro de final del proceso
            Logs.Add(DateTime.Now.ToLongTimeString() + " - Simulation Ended - Exit Result");

            string Message = "";

            try
            {
                if (e.Cancelled)
                {
                    // A cancelled run logs the message, raises OnTerminated with the original
                    // arguments and returns early. The finally block still sets the status to FN
                    // and resets the progress display.
                    Message = ((MainApplication)simulator).O.O("mss_User_Canceled");

                    // Guardar registro del evento.
                    Logs.Add("    " + Message);
                    // Guardar incidencia de cálculo.
                    Messages.Add(new MessageEntry(MessageKind.DF, HFX.PF, Message));
                    OnTerminated?.Invoke(this, e);
                    return;
                }

                // Any error message collected during the run, or the JN status, turns the result
                // into a fault report. Success handling and the per-type state changes are then
                // skipped.
                if (Messages.Any(x => x.Type == MessageKind.AN) || CalcStatus == CalculationStatus.JN)
                {
                    Message = ((MainApplication)simulator).O.O("mss_Calculating_Faults");
                    // Guardar registro del evento.
                    Logs.Add("    " + Message);
                    // Guardar incidencia de cálculo.
                    Messages.Add(new MessageEntry(MessageKind.AN, HFX.KF, ((MainApplication)simulator).O.O("mss_MF_Calculating_Faults")));
                    OnTerminated?.Invoke(this, e);
                    return;
                }

                // Buscar los elementos a recalcular.
                var Elements = YB.kss(simulator);

                switch (CalcType)
                {
                    case CalculationType.calcOfvEMPLOT:  //Calc Induced
                        CalcSaved = false;
                        // Induced and lightning runs mark the calculation as unsaved and clear ON
                        // after storage FN is called. The two cases are identical.
                        simulator.Storage.FN(false, true);
                        simulator.Status.Value = XGSLabStatusEnum.RV;
                        simulator.ON = false;
                        break;
                    case CalculationType.calcOfvLHEMP:  // Calc LIGHT
                        CalcSaved = false;
                        simulator.Storage.FN(false, true);
                        simulator.Status.Value = XGSLabStatusEnum.RV;
                        simulator.ON = false;
                        break;

                    case CalculationType.calcOfvSwitch:  // Calc Commutation Test
                    case CalculationType.calcOfvBJT:  // Calc Bulk Current Ingection Test
                    case CalculationType.calcOfvInductive:  // Calc Transformer Induced
                    case CalculationType.calcOfvLightning:  // Calc Lightning Induced

                        // These types compute results without storing them in the database. The
                        // notice is shown only when YB.kss found elements that need recalculating.
                        if (Elements.Count> 0)
                        {
                            // Los resultados se calculan pero no se guardan en DB.
                            Messages.Add(new MessageEntry(MessageKind.FN, HFX.HF, ((MainApplication)simulator).O.O("mss_Data_Not_Saved")));
                        }
                         break;

                    case CalculationType.calcOfvLScattering:  // Calc Scattering
                    case CalculationType.calcOfvRScattering:  // Calc Scattering
                    case CalculationType.calcOfvSScattering:  // Calc Scattering
                    case CalculationType.calcOfvTScattering:  // Calc Scattering
                        if (Elements.Count > 0)
                        {
                            // Los resultados se calculan pero no se guardan en DB.
                            Messages.Add(new MessageEntry(MessageKind.FN, HFX.HF, ((MainApplication)simulator).O.O("mss_Data_Not_Saved")));
                        }
                        break;
                    case CalculationType.calcOfv3DFIELD:
                        CalcSaved = false;
                        simulator.Status.Value = XGSLabStatusEnum.RV;                        
                        break;
                    case CalculationType.calcOfv2DMAXCP:
                        CalcSaved = false;
                        simulator.Status.Value = XGSLabStatusEnum.RV;
                        break;
                    case CalculationType.calcOfv2DFIELD:
                        break;
                }


                // OnTerminated is raised before the success messages are added. A handler that
                // reads Messages at this point will not see the success entries yet.
                OnTerminated?.Invoke(this, EventArgs.Empty);

                Message = ((MainApplication)simulator).O.O("mss_Success_End");
                // Guardar registro del evento.
                Logs.Add("    " + Message);
                // Guardar registro de final del proceso
                Logs.Add(DateTime.Now.ToLongTimeString() + " - Simulation Ended - Exit Result");

                Messages.Add(new MessageEntry(MessageKind.DF, HFX.CF, ((MainApplication)simulator).O.O("mss_Simulation_Successfully")));
            }
            catch (Exception Ex)
            {
                // Any exception in the completion handling becomes an error message, so the
                // failure is reported to the user instead of being thrown into the UI thread.
                string Faultmsg = "mss_MF_Error" + Ex.Message;
                Messages.Add(new MessageEntry(MessageKind.AN, HFX.KF, Faultmsg));
            }
            finally
            {
                if (e.Cancelled)
                    simulator.Calc.CalcStatus = CalculationStatus.FN ;

                // The progress display is reset to zero in every case, whether the run was
                // cancelled, failed or succeeded.
                base.XN(0, 0, "");
            }
        }

        private void BckWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Errors while updating progress are ignored, because a report can arrive after
                // the progress display has already gone.
                base.XN(100, e.ProgressPercentage, "");
            }
            catch (Exception)
            {
                // Operación realizada durante el cele finalizado.
            }
        }

        void ClearMessages()
        {
            Messages.Clear();
            Logs.Clear();
        }

        private void NotifyMessage(object sender, PRIROBEXLibrary.Classes.Messages.MessageEventArgsEx e)
        {
            OnNotifyMesssage?.Invoke(sender, e);
        }


        private void AddRunnerError(object sender, RG e)
        {
            // Only a non-empty runner text is added, as an error.
            if (e == null) return;
            if (Messages != null)
            {

                if (e.mm != "" && e.mm != "")
                {
                    Messages.Add(new MessageEntry(MessageKind.AN, HFX.KF, e.mm));
                }
            }
        }

        private void AddSimulationMessages(LTN calcData)
        {
            if (calcData == null)
                return;

            // Returning early when gjc, gjd and gje are all empty changes nothing, because gjc
            // items are never added to the messages.
            if (calcData.gjc.Count == 0 && calcData.gjd.Count == 0 && calcData.gje.Count == 0)
                return;

            foreach (var item in calcData.gjd)
                Messages.Add(new MessageEntry(MessageKind.FN, HFX.DF, item)); //EN: Simulation Warning.

            foreach (var item in calcData.gje)
                Messages.Add(new MessageEntry(MessageKind.AN, HFX.KF, item)); //ENG: error - Simulation Fault.
        }

        private void AddSimulationFaults(LTN calcData)
        {
            if (calcData == null)
                return;

            if (calcData.gjf.Count == 0)
                return;

            foreach (var item in calcData.gjf)
                Messages.Add(new MessageEntry(MessageKind.AN, HFX.KF, item));    //ENG: error - Simulation Fault.
        }


        #endregion

        #region CALCULATIONS - BACKGROUND WORKER - XPO DB
        /// <summary>
        /// SPANISH: Proceso de Cálculo de Emisión - SIN Persistencia XPO DB- Background Worker.
        /// </summary>
        private void RunTransientSimulation(double maxSteps, DoWorkEventArgs e, LTN calcData,
            PIN solver, SoilParameter soil, CalculationType simulationType, DateTime startTime)
        {
            var Conductors = YB.ksq(simulator);
            var LibConductors = simulator.Project.ctx.LibConductors.Local.ToList();
            var LibLines = simulator.Project.ctx.LibLines.Local.ToList();
            var LibCables = simulator.Project.ctx.LibCables.Local.ToList();
            var LibSC = simulator.Project.ctx.LibSC.Local.ToList();
            var LibMaterials = simulator.Project.ctx.LibMaterials.Local.ToList();

            CalcSaved = false;

                simulator.Results.O();               

                simulator.pb.Clear();
                simulator.Results.gef.Clear();
                simulator.Results.geg.Clear();

                YB.VN(simulator);
                YB.IN(simulator);

                // Guardar registro de inicio del proceso.
                simulator.O("Transient Simulation: Started", LogType.cdvLogs, false);

                // Guardar registro de inicio del proceso.
                simulator.O("Simulation from DB (XPO)", LogType.cdvLogs, false);

                Stopwatch StopWatch = new Stopwatch();
                StopWatch.Start();

                string msg = string.Format("    Maximum number of Steps: {0}", simulator.Settings.MaxSteps);
                simulator.O("    " + msg, LogType.cdvLogs, false);

                string msg2 = "";
                msg2 = "    Memory: " + (GC.GetTotalMemory(false) / 1048576).ToString("N0");
                simulator.O(msg2, LogType.cdvLogs, false);

                if(simulator.qs == 4)
                {
                    // En el Cálculo Transitorio realiza la simulación Tiempo-Frecuencia (TF)                
                    HG hg = new HG(simulator);

                    calcData.ghb = DBCalcType.aDTH;
                    foreach (var item in simulator.ot)
                    {
                        // Cancellation is checked only between frequency steps, so a step that is
                        // running finishes before the worker stops. Returning here skips the
                        // storing of results, the reset of the step counters and the calls to JN
                        // and ON at the end of the method.
                        if (BckWorker.CancellationPending)
                        {
                            // Termino el proceso en este punto
                            e.Cancel = true;
                            CalcStatus = CalculationStatus.FN;
                            return;
                        }

                        simulator.ol++;

                        // ghg is the square gir x gir block (PIN reads and writes it so); the storage kind
                        // BF.lc and the flag of the other version's matrix are in no file.
                        calcData.ghg = new ComplexMatrix(calcData.gir, calcData.gir);

                        simulator.VN = item.F;
                        Complex Pu = new Complex(item.Pu_Re, item.Pu_Im);

                        // Calcular en función del MODELO IEC
                        if (simulationType == CalculationType.calcOfvEMPLOT)
                        {
                            // The effective resistivity and permittivity are recomputed for the
                            // current frequency, which is set just above. The soil layers below
                            // are updated in the same way before calcData.O uses them.
                            soil.rhoe_eff = VQN.O(simulator, soil.rhoe_lf, soil.epsre_hf, (SoilFreqDep)soil.CalcModel, simulator.VN).Rho;
                            soil.epsre_eff = VQN.O(simulator, soil.rhoe_lf, soil.epsre_hf, (SoilFreqDep)soil.CalcModel, simulator.VN).Eps;
                        }

                        // Actualizar los valores de Rho Efectivo del modelo IEC.
                        foreach (var IM in calcData.gii)
                        {
                            IM.Rho_eff = VQN.O(simulator, IM.Rho_lf, IM.Epsr_hf, (SoilFreqDep)soil.CalcModel, simulator.VN).Rho;
                            IM.Epsr_eff = VQN.O(simulator, IM.Rho_lf, IM.Epsr_hf, (SoilFreqDep)soil.CalcModel, simulator.VN).Eps;
                        }

                        calcData.O(simulator, calcData.gii, soil);

                        hg.XN(Conductors, simulator.OnElements, new List<SPDItem>(), maxSteps);

                        calcData.O(simulator,
                            calcData.gir, calcData.gis, Conductors, LibConductors, LibLines, LibCables, LibSC, LibMaterials);
                        calcData.O(Pu, simulator, calcData.gir);
                        solver.XN(calcData);

                        // The stopwatch is stopped on every step but never restarted, so each
                        // logged time is the time elapsed up to the first step's stop.
                        StopWatch.Stop();
                        simulator.O("    " + ((GJ.O(StopWatch, "hh:mm:ss", simulator.Settings.MaxSteps))), LogType.cdvLogs, false);
                        AddSimulationMessages(calcData);


                        // The progress total is the number of frequency items and the current
                        // value is the step just finished. GetRemainingTime uses the same count,
                        // so both stay consistent only while ot is not changed during the loop.
                        base.XN(simulator.ot.Count, simulator.ol, GetRemainingTime(startTime, simulator.ol));
                    }
                    simulator.Results.O(calcData.gie, calcData.gif);
                    Calculated_R = true;

                    // The step counters are reset only after a run that was not cancelled. A run
                    // cancelled earlier leaves ol at its last value.
                    simulator.ol = 0;
                    simulator.pn = 0;

                    // Release memory...
                    VQN.NN(simulator);

                }
                else
                {
                    // En el Cálculo Transitorio realiza la simulación Tiempo-Frecuencia (TF)                
                    HG hg = new HG(simulator);

                    calcData.gig = BVN.O(simulator.OnElements, Conductors);
                    // simulator.pb and calcData.gig point to the same list, so trigger flags set
                    // in CheckTriggers can also be seen through simulator.pb.
                    simulator.pb = calcData.gig;
                    double dblRatio;
                    // Each pass rebuilds the calculation data, solves the network and then checks
                    // the device triggers. The loop runs at least once and never checks
                    // CancellationPending, so cancelling only takes effect after the loop ends.
                    do
                    {
                        simulator.pn++;
                            Complex Pu = new Complex(1, 0);
                            calcData.AN();
                            msg2 = "    Memory: " + (GC.GetTotalMemory(false) / 1048576).ToString("N0");
                            if (Debugger.IsAttached)
                                simulator.O("    " + msg2, LogType.cdvLogs, false);

                            hg.XN(Conductors, simulator.OnElements, calcData.gig, maxSteps);

                            msg2 = "    Memory: " + (GC.GetTotalMemory(false) / 1048576).ToString("N0");
                            if (Debugger.IsAttached)
                                simulator.O("    " + msg2, LogType.cdvLogs, false);

                            calcData.O(simulator,
                                calcData.gir, calcData.gis, Conductors, LibConductors, LibLines, LibCables, LibSC, LibMaterials);
                            calcData.O(Pu, simulator, calcData.gir);
                            Logs.Add(" --> Next Calculation Step");
                            solver.XN(calcData);
      
                            StopWatch.Stop();
                            simulator.O("    " + ((GJ.O(StopWatch, "hh:mm:ss", simulator.Settings.MaxSteps))), 
                                LogType.cdvLogs, false);
                            AddSimulationMessages(calcData);

                            dblRatio = CheckTriggers(calcData);
                    }
                    while (dblRatio > 1);


                    simulator.Results.O(calcData.gie, calcData.gif);
                    Calculated_R = true;

                    // Se borran los datos de conductor en los cálculos transitorios.
                    YB.O(simulator, false);

                }

                // This flag is checked only once, after all the work is done. A cancel requested
                // during the trigger loop is reported as cancelled here, even though results were
                // already stored.
                if (BckWorker.CancellationPending)
                    e.Cancel = true;

                if (simulationType == CalculationType.calcOfvEMPLOT)
                    e.Result = "INDUCED Simulation:";//ESP: Simulación de EMP INDUCIDO
                if (simulationType == CalculationType.calcOfvLHEMP)
                    e.Result = "LIGHTNING Simulation:";//ESP: Simulación de RAYO


            // The line and area results are cleared after each transient run. Results that depend
            // on them must be calculated again.
            this.JN();
            simulator.ON = false;
        }

        private double CheckTriggers(LTN calcData)
        {
            double TK = 0;
            SPDItem SPD = null;

            //EN: Comprobar los umbrales de trigger (Triggers)
            foreach (var Z in calcData.gif)
            {
                // Items with a threshold of zero or less are skipped, so they never get a ratio
                // and cannot become the selected trigger unless their ratio was set earlier.
                if (Z.Vth > 0)
                {
                    if (Z.Triggered == false)
                    {
                        // SingleOrDefault throws if more than one SPD matches the conductor,
                        // element and type. The next line throws if none matches, so every
                        // untriggered item with a threshold needs exactly one SPD in gig.
                        SPD = calcData.gig.SingleOrDefault(s => s.IDConductor == Z.IDConductor && s.IDElement == Z.IDElement && s.Type == Z.Type);
                        SPD.V_VthRatio = Z.V / Z.Vth;
                    }
                }
            }

            #region ASIGNACION DEL TRIGGER
            //EN : Comprobar que Trigger se ha alcanzado.
            //     Seleccionar el SPD no activado con la relación más alta.
            if (calcData.gig.Where(w => w.Triggered == false).ToList().Count > 0)
            {
                // OrderBy is ascending, so Last picks the untriggered SPD with the highest voltage
                // ratio. That way only one device is triggered on each pass of the transient loop.
                SPD =
                         calcData.gig
                             .Where(w => w.Triggered == false)
                             .OrderBy(w => w.V_VthRatio)
                             .Last();

                XGSLabData.db.ZItems Zitem = calcData.gif.SingleOrDefault(
                    s => s.IDConductor == SPD.IDConductor
                        && s.IDElement == SPD.IDElement
                        && s.Type == SPD.Type);

                // The returned ratio drives the do-while loop in RunTransientSimulation. A value
                // above 1 means a device has just triggered, so the network is solved again with
                // it switched. A value of 1 or less, or 0 when every SPD is already triggered,
                // ends the loop.
                TK = SPD.V_VthRatio;
                if (TK > 1)
                {
                    SPD.Triggered = true;
                    // The SPD is marked as triggered even when it has no matching item in gif. In
                    // that case no trigger message is added.
                    if (Zitem != null)
                    {
                        Zitem.Triggered = true;

                        string msg = ((MainApplication)simulator).O.O("mss_Trigger_Activated", Zitem.Alias, Zitem.Type);
                        Messages.Add(new MessageEntry(MessageKind.DF, HFX.CF, msg));
                    }
                }
            }
            #endregion
            return TK;
        }


        private string GetRemainingTime(DateTime StartCalculationTime, int Step)
        {
            string Msg = "Time: ";
            TimeSpan RemainingTime;

            TimeSpan PartialTime = (DateTime.Now - StartCalculationTime);
            // Estimate = average ticks per finished step times the total step count, minus the
            // time already spent. Example: 30 s after 3 of 10 steps gives 10 s per step, so 100 s
            // in total and 70 s left. Step must be at least 1, or the division yields infinity or
            // NaN and the cast gives a meaningless tick count.
            RemainingTime =
                new TimeSpan(
                        ((long)(((double)PartialTime.Ticks / Step) * (simulator.ot.Count()))) - (PartialTime.Ticks)
                    );

            // For the first five steps the average is too unsteady to show, so a growing row of
            // dots is returned instead of a time. The estimate is still computed for those steps,
            // though it goes unused.
            if (Step > 5)
                return RemainingTime.ToString("hh\\:mm\\:ss");
            else
            {
                for (int i = 0; i < Step; i++)
                {
                    Msg += ".";
                }
                return Msg;
            }
        }
        #endregion

        private System.ComponentModel.RunWorkerCompletedEventHandler backworkerFinished;

        /// <summary>
        /// A handler of the calculation worker's end (XGSLab MainWindow.PostproResults adds its own while
        /// none is set): setting it makes the worker (XN) if there is none and hooks the handler to
        /// the worker's RunWorkerCompleted in place of the one set before.
        /// </summary>
        public System.ComponentModel.RunWorkerCompletedEventHandler BackworkerfinishedEventHandler
        {
            get { return backworkerFinished; }
            set
            {
                XN();
                BckWorker.RunWorkerCompleted -= backworkerFinished;
                backworkerFinished = value;
                BckWorker.RunWorkerCompleted += backworkerFinished;
            }
        }
    }
}
