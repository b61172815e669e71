/*
 * Computes a complex field vector at every grid point of the job's post-processing object, in
 * batches of point indices. XN(GYN) stores the job, resets the cancel flag and error list,
 * optionally subscribes the progress handler, and has the integration object split the compact
 * point list into work ranges. Each range is then handed with XN(WorkRange) to the integration
 * object. Each batch stores a magnitude in Field and the three components in FieldX, FieldY and
 * FieldZ at the same point index. XN(GYN) must run first, because a batch returns at once while no
 * job is set.
 */
using A;
using System;
using System.ComponentModel;
using System.Numerics;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;

namespace XGSLabGui.Classes.Calculation.SpectralDomain.Vectorial
{
    /// <summary>
    /// Calculates the field at all the points on the grid
    /// </summary>
    public class DMN : YIN
    {
        private FE integration;
        private GYN job;
        /// <summary>
        /// Set by the progress handler on cancellation and read by every batch loop; volatile so
        /// batch loops see the change without caching it.
        /// </summary>
        private volatile bool workerCleared;
        public DMN(IApplication oPar) : base(oPar)
        {
            integration = new FE(ffh.Settings.O);
        }

        /// <summary>
        /// Event to report messages during calculation
        /// </summary>
        public event VG ProgressMessage;


        protected void XN(string s)
        {
            if (ProgressMessage == null)
            {
                return;
            }

            ProgressMessage(this, new RG(s, string.Empty));
        }

        /// <summary>
        /// Method to calculate the progress percentage for the grid calculation
        /// </summary>
        private void OnIntegrationProgress(object oPar, EventArgs args)
        {
            // The percentage uses integer division against the total point count, e.g. 50 done of
            // 200 points gives 50*100/200 = 25.
            int i = ((YCX)job.O).Xcompact.Count;
            int percent = (((FE)oPar).XN * 100) / i;
            // The cap keeps the value a valid percentage if the counter passes the point count.
            if (percent > 100)
            {
                percent = 100;
            }
            if (job.gbn != null)
            {
                job.gbn.ReportProgress(percent, string.Format(GDN.O(317507), (object)percent.ToString()));
            }
            if (job.gbn != null && job.gbn.CancellationPending)
            {
                // Setting the flag and clearing the worker stops every remaining batch at its loop
                // check; the exception then aborts the current run.
                workerCleared = true;
                job.gbn = null;
                throw new ApplicationException(((MainApplication)ffh).O.O(GDN.O(317540)));
            }
        }


        /// <summary>
        /// Main method to calculate the field at all points on the grid
        /// </summary>
        public void XN(GYN oPar)
        {
            WorkRange[] batches = null;
            job = oPar;
            workerCleared = false;
            // Progress reporting is wired only when the calculation type is not RealSegment.
            bool oCEQUAD = this.job.gbk != DBCalcType.RealSegment;
            job.O.NN(job.gbg);
            job.O.NN();
            ffh.O(string.Format(GDN.O(320936), (object)ffh.Settings.O), LogType.message, false);

            NE pChe;
            pChe = new NE(XN);

            // The error flag and message list are reset so that only entries from this run are
            // kept; both catch blocks append to gbm.
            job.Error = false;
            job.gbm.Clear();

            if (oCEQUAD)
            {
                this.integration.AN += new XE(OnIntegrationProgress);
            }

            //Set the integration range based on the grid point to evaluate
            this.integration.O(ref batches, 0, ((YCX)job.O).Xcompact.Count - 1, false);

            try
            {
                this.integration.O();

                for (int i = 0; i < batches.Length; i++)
                {
                    // Each range is handed with the point delegate XN(WorkRange); a range writes
                    // only its own indices into the result arrays.
                    this.integration.O(pChe, batches[i]);
                }

                VL.RN(GDN.O(305181));
                this.integration.O((BackgroundWorker)null);
                // A set NN flag after the run is turned into an exception, which the catch below
                // logs and wraps again.
                if (this.integration.NN)
                    throw new ApplicationException(((MainApplication)ffh).O.O(GDN.O(305208)));

                ffh.MainWindow.GF();
                ffh.O(GDN.O(321039), LogType.message, true);
                base.XN();
            }
            catch (Exception exc)
            {
                // The failure is logged to the job, then a new ApplicationException is thrown that
                // carries only the prefixed message text.
                job.gbm.Add(VL.O(GDN.O(305260), exc));
                throw new ApplicationException(GDN.O(305275) + exc.Message);
            }
        }

        /// <summary>
        /// This function calculates the field for a batch of grid points and stores the result in the correct array
        /// </summary>
        public void XN(WorkRange oPar)
        {
            if (job == null) return;

            double tddField, ruField;
            double tdTheta;
            double tdPhi;
            double dmEitz;
            int tdi, tdj;
            Complex[] dmEiAtPoint = new Complex[3];
            Complex dmEiPoynting;

            try
            {
                int i = ((YCX)job.O).Xarray.GetLength(0); //Number of samples in x, rows
                int j = ((YCX)job.O).Xarray.GetLength(1); //Number of samples in y, columns

                for (int dmi = oPar.Min; dmi <= oPar.Max; dmi++)
                {
                    // Step is advanced before the cancel check, so a point where the loop stops is
                    // still counted.
                    oPar.Step++;
                    if (workerCleared || (job.gbn != null && job.gbn.CancellationPending)) return;
                    tdi = ((YCX)job.O).Xcompact[dmi].Row;
                    tdj = ((YCX)job.O).Xcompact[dmi].Column;

                    tdTheta = ((YCX)job.O).Xcompact[dmi].Value;
                    tdPhi = ((YCX)job.O).Ycompact[dmi].Value;
                    dmEitz = ((YCX)job.O).Zcompact[dmi].Value;

                    // The result holds one complex value per axis; indices 0, 1 and 2 are read
                    // below.
                    dmEiAtPoint = JUX.O(job.gbi, job.gbj, tdTheta, tdPhi, dmEitz, job.gbh, job.gba, job.gbb, job.gbc, job.gaz, job.gbf);

                    // The stored value is not the complex modulus: it pairs the norm of the real
                    // parts with the norm of the imaginary parts. Example: real parts (3, 0, 4)
                    // and imaginary parts all zero give Complex(5, 0).
                    tddField = Math.Sqrt(Math.Pow(dmEiAtPoint[0].Real, 2) + Math.Pow(dmEiAtPoint[1].Real, 2) + Math.Pow(dmEiAtPoint[2].Real, 2));
                    ruField = Math.Sqrt(Math.Pow(dmEiAtPoint[0].Imaginary, 2) + Math.Pow(dmEiAtPoint[1].Imaginary, 2) + Math.Pow(dmEiAtPoint[2].Imaginary, 2));
                    dmEiPoynting = new Complex(tddField, ruField);

                    ((YCX)job.O).Field[dmi] = new PRIROBEXLibrary.Classes.Matrix.CompactMatrix(tdi, tdj, dmEiPoynting);

                    //Save Vector field
                    ((PostProVectorAC)job.O).FieldX[dmi] = new PRIROBEXLibrary.Classes.Matrix.CompactMatrix(tdi, tdj, dmEiAtPoint[0]);
                    ((PostProVectorAC)job.O).FieldY[dmi] = new PRIROBEXLibrary.Classes.Matrix.CompactMatrix(tdi, tdj, dmEiAtPoint[1]);
                    ((PostProVectorAC)job.O).FieldZ[dmi] = new PRIROBEXLibrary.Classes.Matrix.CompactMatrix(tdi, tdj, dmEiAtPoint[2]);
                    ((PostProVectorAC)job.O).FieldNormal[dmi] = new PRIROBEXLibrary.Classes.Matrix.CompactMatrix(tdi, tdj, Complex.Zero);
                }
            }
            catch (Exception exc)
            {
                // Errors stay inside the batch: they are logged and the range is flagged, and
                // other ranges keep running.
                job.gbm.Add(VL.O(GDN.O(321094), exc));
                oPar.Error = true;
                return;
            }
        }
    }
    /// <summary>
    /// Work range that carries a set of public inputs and outputs; the constructor passes min and
    /// max to the base with a zero third argument and an empty string.
    /// </summary>
    public class ATN : WorkRange
    {
        public bool AN;
        public bool NN = false;
        public bool O = true;
        public double ggg;
        public double ggh;
        public System.Collections.Generic.List<JLX> ggi;
        public System.Collections.Generic.List<XGSLabData.db.SoilZoneItems> ggj;
        public System.Collections.Generic.List<XGSLabData.db.SoilLayerItems> ggk;
        public int[,] ggl;
        public int[,] ggm;
        /// <summary>
        /// Only this list is created with the object; the other reference fields stay null until
        /// assigned.
        /// </summary>
        public System.Collections.Generic.List<string> ggz = new System.Collections.Generic.List<string>();
        public HUX ggn;
        public Complex[,] ggo;
        public Complex[] ggp;
        public XGSLabData.db.PpvAc ggq;
        public XGSLabData.db.PpvLc ggr;
        public XGSLabGlobals.Enums.DBCalcType ggs;
        public Complex[,] ggt;
        public Complex[,] ggu;
        public Complex[,] XN;
        public ValvoZa.Classes.Support.FD_AC_TSV ggv;
        public TCX ggw;
        public ValvoZa.Classes.Support.FD_LC_TSV ggx;
        public WUX ggy;
        public System.ComponentModel.BackgroundWorker gha;
        public ATN(int min, int max) : base(min, max, 0, "") { }
    }
}
