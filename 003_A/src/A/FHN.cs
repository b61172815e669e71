/*
 * Builds three complex matrices, exposed as C, D and N2, from the matrices held in a JYN instance.
 * Calling O first forms four products by pairing lYoutin and lYoutout with the four Mvv matrices,
 * either on four threads or one after another. It then merges productInIn into productOutIn and
 * productInOut into productOutOut through GC.NN, and clears the two in fields. Coupling, transfer
 * and excitation are computed last, in that order, from the merged products and data, so they are
 * valid only after the four products exist.
 */
using A;
using XGSLabGlobals.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Numerics;
using System.Threading;

namespace A
{
    public class FHN
    {
        private Complex[,] couplingMatrix;
        private Complex[,] transferMatrix;
        private Complex[,] excitationMatrix;
        private JYN data;
        private Complex[,] productInIn;
        private Complex[,] productOutIn;
        private Complex[,] productInOut;
        private Complex[,] productOutOut;

        /// <summary>
        /// Holds the four worker threads of the latest parallel run; it is cleared at each call, so
        /// only that run's threads are started and joined.
        /// </summary>
        private List<Thread> threads = new List<Thread>();

        // Delegates
        public delegate void XHN();

        // Constructor
        public FHN(JYN O)
        {
            data = O;
            // C and D start at iSizeVictim by iSizeVictim; the starting D is passed into
            // ComplexMatrixMath.XN in ComputeTransfer, so it is an input there as well as the
            // output.
            C = ZC.AN<Complex>(data.iSizeVictim, data.iSizeVictim, 1);
            D = ZC.AN<Complex>(data.iSizeVictim, data.iSizeVictim, 1);
            N2 = ZC.O<Complex>(data.iSizeVictim, true, 1);
        }

        // Properties
        public System.Numerics.Complex[,] C { get { return couplingMatrix; } set { couplingMatrix = value; } }
        public System.Numerics.Complex[,] D { get { return transferMatrix; } set { transferMatrix = value; } }
        public System.Numerics.Complex[,] N2 { get { return excitationMatrix; } set { excitationMatrix = value; } }

        public void O(CalcMode O = CalcMode.Parallel)
        {
            if (O == CalcMode.Parallel)
            {
                threads.Clear();
                // Each thread writes a different product field, so the four runs share only their
                // reads of data.
                threads.Add(CreateThread(new XHN(ComputeInIn)));
                threads.Add(CreateThread(new XHN(ComputeOutIn)));
                threads.Add(CreateThread(new XHN(ComputeInOut)));
                threads.Add(CreateThread(new XHN(ComputeOutOut)));
                foreach (Thread O2 in threads)
                {
                    O2.Start();
                }
                // Every thread must be joined before the merge below, since the merge reads
                // product fields that the threads write.
                foreach (Thread O3 in threads)
                {
                    O3.Join();
                }
            }
            else
            {
                ComputeInIn();
                ComputeOutIn();
                ComputeInOut();
                ComputeOutOut();
            }
            productOutIn = GC.NN(productInIn, productOutIn, 1);
            // ComputeCoupling, ComputeTransfer and ComputeExcitation read only productOutIn and
            // productOutOut, so the in fields are not needed after the merge.
            productInIn = null;
            productOutOut = GC.NN(productInOut, productOutOut, 1);
            productInOut = null;
            ComputeCoupling();
            ComputeTransfer();
            ComputeExcitation();
        }

        private Thread CreateThread(XHN O)
        {
            // As background threads, these do not keep the process alive on their own.
            return new Thread(O.Invoke)
            {
                Priority = ThreadPriority.Highest,
                IsBackground = true
            };
        }

        private void ComputeInIn()
        {
            // productInIn is passed by ref so the call can store its result in the field; the
            // other three Compute methods follow the same pattern, each with its own field.
            GC.O(data.lYoutin, data.Mvvinin, ref productInIn, (BackgroundWorker)null, true);
        }

        private void ComputeOutIn()
        {
            GC.O(data.lYoutout, data.Mvvoutin, ref productOutIn, (BackgroundWorker)null, true);
        }

        private void ComputeInOut()
        {
            GC.O(data.lYoutin, data.Mvvinout, ref productInOut, (BackgroundWorker)null, true);
        }

        private void ComputeOutOut()
        {
            GC.O(data.lYoutout, data.Mvvoutout, ref productOutOut, (BackgroundWorker)null, true);
        }

        private void ComputeCoupling()
        {
            C = GC.XN(productOutIn, productOutOut, 1);
            C = GC.AN(C, 1);
        }

        private void ComputeTransfer()
        {
            D = ComplexMatrixMath.XN(productOutOut, data.dv, D, 1);
            D = GC.NN(D, GC.AN(data.lYout, data.Wv, "", (BackgroundWorker)null, false), 1);
            D = GC.NN(D, data.dv, 1);
            D = GC.AN(D, -1.0, 1);
        }

        private void ComputeExcitation()
        {
            N2 = GC.AN(data.lYout, data.Ves, "", (BackgroundWorker)null, false);
            N2 = GC.O(N2, ComplexMatrixMath.AN(productOutOut, data.Je, 1));
            N2 = GC.O(N2, data.Je);
            N2 = GC.NN(N2, GC.AN(data.lYeout, data.Ee, "", (BackgroundWorker)null, false), 1);
            // With no sources, the Mvs and Is term is skipped, leaving N2 as built from the Ves,
            // Je and Ee terms.
            if (data.iSizeSource > 0)
            {
                N2 = GC.O(N2, GC.AN(data.lYeout, GC.AN(data.Mvs, data.Is, false), "", (BackgroundWorker)null, false));
            }
        }
    }
}
