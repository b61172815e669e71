/*
 * Computes the field vector at every grid point for an air interface, in the same batch scheme as
 * the grid calculation: XN(QYN) prepares the job, has the integration object build work ranges,
 * and runs XN(WorkRange) on each. Besides writing Field and the per-axis arrays at each point
 * index, a batch also appends interface values to shared lists on the job. These appends happen
 * under a lock, so the lists fill in whatever order batches reach them. After the run, the lists
 * are reordered by point index, unless integration.O() returns 1. The job must be set before
 * batches run, and the progress handler throws to stop a cancelled run.
 */
using A;
using System;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;

namespace XGSLabGui.Classes.Calculation.SpectralDomain.Vectorial
{
    /// <summary>
    /// Calculates the field at all the points on the grid for an Air interface
    /// </summary>
    public class TMN : YIN
    {
        private FE integration;

        /// <summary>
        /// Set by XN(QYN) and read by every batch and by the progress handler; a batch does nothing
        /// while it is null.
        /// </summary>
        private QYN job;
        private volatile bool workerCleared;

        /// <summary>
        /// Guards the shared interface lists that batches append to.
        /// </summary>
        private readonly object interfaceLock = new object();

        public TMN(IApplication oPar)
            : base(oPar)
        {
            integration = new FE(ffh.Settings.O);
        }

        /// <summary>
        /// Event to report messages during calculation
        /// </summary>
        public event VG ProgressMessage;

        /// <summary>
        /// Raises the message event
        /// </summary>
        /// <param name="s"></param>
        protected void XN(string s)
        {
            if (ProgressMessage == null)
            {
                return;
            }

            ProgressMessage(this, new RG(s, string.Empty));
        }

        /// <summary>
        /// Reports the progress percentage of the grid calculation
        /// </summary>
        /// <param name="oPar"></param>
        /// <param name="args"></param>
        private void OnIntegrationProgress(object oPar, EventArgs args)
        {
            int i = ((YCX)job.gal).Xcompact.Count;
            // Integer percentage of points done, e.g. 30 done of 120 points gives 30*100/120 = 25,
            // capped below at 100.
            int percent = (((FE)oPar).XN * 100) / i;
            if (percent > 100)
            {
                percent = 100;
            }
            if (job.gay != null)
            {
                job.gay.ReportProgress(percent, string.Format(GDN.O(317507), (object)percent.ToString()));
            }
            // When cancellation is requested, the worker is cleared and flagged, so every remaining
            // batch stops at its check. The exception then aborts the integration.
            if (job.gay != null && job.gay.CancellationPending)
            {
                workerCleared = true;
                job.gay = null;
                throw new ApplicationException(((MainApplication)ffh).O.O(GDN.O(317540)));
            }
        }

        /// <summary>
        /// Calculates the field at all the points on the grid
        /// </summary>
        /// <param name="oPar"></param>
        public void XN(QYN oPar)
        {
            ffh.O(string.Format(GDN.O(320763), (object)ffh.Settings.O), LogType.message, false);
            WorkRange[] tmrray = null;
            job = oPar;
            workerCleared = false;
            bool oCEQUAD = job.gaw != DBCalcType.RealSegment; //no progress event for the real segment case

            job.gal.NN(job.gas);
            job.gal.XN();
            NE calcPointAction = new NE(XN);
            job.Error = false;
            // Clears messages from earlier runs; both catch blocks in this class append to gax.
            job.gax.Clear();

            if (oCEQUAD)
            {
                this.integration.AN += new XE(OnIntegrationProgress);
            }

            // tmrray is passed by ref and iterated below, so this call must fill it with ranges
            // covering point indices 0 to count - 1.
            integration.O(ref tmrray, 0, ((YCX)job.gal).Xcompact.Count - 1, false);

            try
            {
                this.integration.O();

                for (int i = 0; i < tmrray.Length; i++)
                {
                    // Each batch runs XN(WorkRange), which writes its own point indices into the result
                    // arrays.
                    this.integration.O(calcPointAction, tmrray[i]);
                }

                VL.RN(GDN.O(305181));
                this.integration.O((BackgroundWorker)null);
                // A set NN flag after the run becomes an exception, which the catch below logs and
                // wraps again.
                if (this.integration.NN)
                {
                    throw new ApplicationException(((MainApplication)ffh).O.O(GDN.O(305208)));
                }
                ffh.MainWindow.GF();

                ffh.O(GDN.O(320866), LogType.message, true);

                if (this.integration.O() != 1)
                {
                    // The number of interface entries equals the iPointSequence count, because
                    // both are appended together under the lock.
                    int cPointsCount = job.gal.lE3d_zInterfaceAir.Count();

                    // keyTosort starts as the list positions 0..n-1 and is reordered in step with
                    // a copy of the point indices, so it ends up listing positions in ascending
                    // point order. Example: point indices [7, 2, 5] sort to [2, 5, 7] and
                    // keyTosort becomes [1, 2, 0].
                    int[] keyTosort = Enumerable.ToArray(Enumerable.Range(0, cPointsCount));
                    Array.Sort(job.gal.iPointSequence.ToArray(), keyTosort);


                    //AirData
                    var zCPTs = job.gal.lE3d_zInterfaceAir.ToArray();
                    string errorSortMessage;
                    // sortedRes is not read afterwards; only a non-empty error message is acted
                    // on, by throwing.
                    var sortedRes = PTN.XN<Complex>(zCPTs, keyTosort, 0, cPointsCount, out errorSortMessage);
                    if (errorSortMessage != "")
                        throw new Exception(errorSortMessage);
                    // The list is rebuilt from the same array that was passed to PTN.XN.
                    job.gal.lE3d_zInterfaceAir = zCPTs.ToList();

                    //AirDataMod
                    zCPTs = job.gal.lE3d_zInterfaceAirMod.ToArray();
                    sortedRes = PTN.XN<Complex>(zCPTs, keyTosort, 0, cPointsCount, out errorSortMessage);
                    if (errorSortMessage != "")
                        throw new Exception(errorSortMessage);
                    job.gal.lE3d_zInterfaceAirMod = zCPTs.ToList();
                }
                base.XN();
            }
            catch (Exception exc)
            {
                // Logs the failure to the job, then throws a new ApplicationException that carries
                // only the prefixed message text.
                job.gax.Add(VL.O(GDN.O(305260), exc));
                throw new ApplicationException(GDN.O(305275) + exc.Message);
            }
        }

        /// <summary>
        /// Calculates the field for a batch of grid points and stores the result in the correct array
        /// </summary>
        /// <param name="oPar"></param>
        public void XN(WorkRange oPar)
        {
            if (job == null) return;

            double x, y, z;
            double jjRe;
            double jjIm;
            int currColumn;
            int currRow;
            Complex[] jjfVector = new Complex[3];
            Complex jjResults;

            try
            {
                int m = ((YCX)job.gal).Xarray.GetLength(0); //Number of samples in x, rows
                int n = ((YCX)job.gal).Xarray.GetLength(1); //Number of samples in y, columns

                for (int i = oPar.Min; i <= oPar.Max; i++)
                {
                    // Step is advanced before the cancel check, so the point where the loop stops
                    // is still counted.
                    oPar.Step++;
                    if (workerCleared || (job.gay != null && job.gay.CancellationPending)) return;
                    currRow = ((YCX)job.gal).Xcompact[i].Row;
                    currColumn = ((YCX)job.gal).Xcompact[i].Column;

                    x = ((YCX)job.gal).Xcompact[i].Value;
                    y = ((YCX)job.gal).Ycompact[i].Value;
                    z = ((YCX)job.gal).Zcompact[i].Value;

                    // Indices 0 to 2 of the result are the per-axis values; index 3 is the
                    // interface value used only in the block below.
                    jjfVector = JUX.O(job.gau, job.gav, x, y, z, job.gat, job.gak, job.gaj, job.gai, job.gan, job.gao,
                        job.gam, job.AN, job.NN, job.XN, job.gar);

                    // The lock covers only the following if statement; the per-point array writes
                    // below run outside it, since each batch writes only its own indices.
                    lock (interfaceLock)
                    if (jjfVector[3].Real != Double.PositiveInfinity && job.gas.CN != 0)
                    {
                        job.gal.lE3d_zInterfaceAir.Add(jjfVector[3]);
                        job.gal.iPointSequence.Add(i);
                        // This interface magnitude combines the x and y components with the fourth
                        // value instead of the z component, pairing the real-part norm with the
                        // imaginary-part norm.
                        jjRe = (Math.Sqrt(Math.Pow(jjfVector[0].Real, 2) + Math.Pow(jjfVector[1].Real, 2) +
                                         Math.Pow(jjfVector[3].Real, 2)));
                        jjIm = (Math.Sqrt(Math.Pow(jjfVector[0].Imaginary, 2) + Math.Pow(jjfVector[1].Imaginary, 2) +
                                         Math.Pow(jjfVector[3].Imaginary, 2)));
                        job.gal.lE3d_zInterfaceAirMod.Add(new Complex(jjRe, jjIm));  //Interface Stuff
                    }
                    // Field magnitude pairs the norm of the real parts of components 0 to 2 with
                    // the norm of their imaginary parts, e.g. real parts (0, 3, 4) with zero
                    // imaginary parts give Complex(5, 0).
                    jjRe = Math.Sqrt(Math.Pow(jjfVector[0].Real, 2) + Math.Pow(jjfVector[1].Real, 2) +
                                         Math.Pow(jjfVector[2].Real, 2));
                    jjIm = Math.Sqrt(Math.Pow(jjfVector[0].Imaginary, 2) + Math.Pow(jjfVector[1].Imaginary, 2) +
                                         Math.Pow(jjfVector[2].Imaginary, 2));
                    jjResults = new Complex(jjRe, jjIm);
                    ((YCX)job.gal).Field[i] = new PRIROBEXLibrary.Classes.Matrix.CompactMatrix(currRow, currColumn, jjResults);

                    //Save Vector field
                    ((PostProVectorAC)job.gal).FieldX[i] = new PRIROBEXLibrary.Classes.Matrix.CompactMatrix(currRow, currColumn, jjfVector[0]);
                    ((PostProVectorAC)job.gal).FieldY[i] = new PRIROBEXLibrary.Classes.Matrix.CompactMatrix(currRow, currColumn, jjfVector[1]);
                    ((PostProVectorAC)job.gal).FieldZ[i] = new PRIROBEXLibrary.Classes.Matrix.CompactMatrix(currRow, currColumn, jjfVector[2]);
                    ((PostProVectorAC)job.gal).FieldNormal[i] = new PRIROBEXLibrary.Classes.Matrix.CompactMatrix(currRow, currColumn, Complex.Zero);
                }
            }
            catch (Exception exc)
            {
                // Errors are logged and the range is flagged without rethrowing, so other ranges
                // continue; points before the failure keep their values.
                job.gax.Add(VL.O(GDN.O(320921), exc));
                oPar.Error = true;
                return;
            }
        }
    }
}
