/*
 * Builds six complex arrays, A, B, N1, C, D and N2, from the lists and arrays held by a JYN. O
 * first makes eight GC.O calls, each pairing one of the lY in/out lists with one of the four Mvv
 * arrays, either on eight threads or one after another. It then folds each odd-numbered product
 * into the next even-numbered one through GC.NN, so only product2, product4, product6 and product8
 * remain. A, B and N1 are built from product2 and product4, and C, D and N2 from product6 and
 * product8, so the folding must finish before those six steps run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Threading;
using XGSLabGlobals.Enums;
using PRIROBEXLibrary.Classes.Matrix;


namespace A
{
    public class EYN
    {
        #region FIELDS
        private JYN Mo;

        private System.Numerics.Complex[,] matrixA;
        private System.Numerics.Complex[,] matrixB;
        private System.Numerics.Complex[,] vectorN1;
        private System.Numerics.Complex[,] matrixC;
        private System.Numerics.Complex[,] matrixD;
        private System.Numerics.Complex[,] vectorN2;
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// The JYN is kept by reference. iSizeVictim must be set before this constructor runs, and
        /// every list and array O reads must be set before O is called.
        /// </summary>
        public EYN(JYN Mo)
        {
            this.Mo = Mo;

            // The starting arrays are iSizeVictim wide. B and D are later passed into
            // ComplexMatrixMath.XN, so their starting arrays feed the first run.
            this.A = ZC.AN<System.Numerics.Complex>(this.Mo.iSizeVictim, this.Mo.iSizeVictim, 1);
            this.B = ZC.AN<System.Numerics.Complex>(this.Mo.iSizeVictim, this.Mo.iSizeVictim, 1);
            this.N1 = ZC.O<System.Numerics.Complex>(this.Mo.iSizeVictim, true, 1);

            this.C = ZC.AN<System.Numerics.Complex>(this.Mo.iSizeVictim, this.Mo.iSizeVictim, 1);
            this.D = ZC.AN<System.Numerics.Complex>(this.Mo.iSizeVictim, this.Mo.iSizeVictim, 1);
            this.N2 = ZC.O<System.Numerics.Complex>(this.Mo.iSizeVictim, true, 1);
        }
        #endregion
        
        #region PROPERTIES
        public System.Numerics.Complex[,] A
        {
            get { return matrixA; } set { matrixA = value; }
        }

        public System.Numerics.Complex[,] B
        {
            get { return matrixB; } set { matrixB = value; }
        }

        public System.Numerics.Complex[,] N1
        {
            get { return vectorN1; } set { vectorN1 = value; }
        }

        public System.Numerics.Complex[,] C
        {
            get { return matrixC; } set { matrixC = value; }
        }

        public System.Numerics.Complex[,] D
        {
            get { return matrixD; } set { matrixD = value; }
        }

        public System.Numerics.Complex[,] N2
        {
            get { return vectorN2; } set { vectorN2 = value; }
        }
        #endregion

        #region DELEGATE
        public delegate void LYN();
        #endregion

        #region METHODS
        List<Thread> threads = new List<Thread>();
        /// <summary>
        /// Each thread is a background thread, so a run still in progress does not keep the process
        /// alive. Each also gets the highest scheduling priority.
        /// </summary>
        private Thread CreateThread(LYN work)
        {
            Thread thread = new Thread(work.Invoke);
            thread.Priority = ThreadPriority.Highest;
            thread.IsBackground = true;
            return thread;
        }
        
        /// <summary>
        /// Any mode other than Parallel runs the same eight steps, in the same order, on the
        /// calling thread.
        /// </summary>
        public void O(CalcMode mode=CalcMode.Parallel)
        {
            switch (mode)
            {
                case CalcMode.Parallel:
                    // The list is cleared first so threads from an earlier call are not started or
                    // joined again; starting a finished Thread throws.
                    this.threads.Clear();
                    this.threads.Add(this.CreateThread(() => this.ComputeProduct1()));
                    this.threads.Add(this.CreateThread(() => ComputeProduct2()));
                    this.threads.Add(this.CreateThread(() => ComputeProduct3()));
                    this.threads.Add(this.CreateThread(() => ComputeProduct4()));
                    this.threads.Add(this.CreateThread(() => ComputeProduct5()));
                    this.threads.Add(this.CreateThread(() => ComputeProduct6()));
                    this.threads.Add(this.CreateThread(() => ComputeProduct7()));
                    this.threads.Add(this.CreateThread(() => ComputeProduct8()));

                    // All eight threads start before any is joined, so they run together. Each
                    // writes only its own product field, and the joins make sure all eight are set
                    // before the folding below reads them.
                    foreach (Thread thread in this.threads) { thread.Start(); }
                    foreach (Thread thread in this.threads) { thread.Join(); }
                    break;
                default:
                    this.ComputeProduct1();
                    ComputeProduct2();
                    ComputeProduct3();
                    ComputeProduct4();

                    ComputeProduct5();
                    ComputeProduct6();
                    ComputeProduct7();
                    ComputeProduct8();
                    break;
            }
            
            // product1 is folded into product2 and then dropped, so its array can be reclaimed if
            // nothing else holds it. The same happens for 3 into 4, 5 into 6 and 7 into 8.
            this.product2 = GC.NN(this.product1, this.product2, 1);
            this.product1 = null;

            this.product4 = GC.NN(this.product3, this.product4, 1);
            this.product3 = null;

            this.product6 = GC.NN(this.product5, this.product6, 1);
            this.product5 = null;

            this.product8 = GC.NN(this.product7, this.product8, 1);
            this.product7 = null;
           
            ComputeMatrixA();
            ComputeMatrixB();
            ComputeVectorN1();

            ComputeMatrixC();
            ComputeMatrixD();
            ComputeVectorN2();
        }

        /// <summary>
        /// Intermediate results of O, kept in fields so each thread can store its own. After O
        /// returns, only product2, 4, 6 and 8 are non-null.
        /// </summary>
        private System.Numerics.Complex[,] product1;
        private System.Numerics.Complex[,] product2;
        private System.Numerics.Complex[,] product3;
        private System.Numerics.Complex[,] product4;
        private System.Numerics.Complex[,] product5;
        private System.Numerics.Complex[,] product6;
        private System.Numerics.Complex[,] product7;       
        private System.Numerics.Complex[,] product8;
        
        private void ComputeProduct1()
        {
            this.product1 = GC.O(this.Mo.lYinin, this.Mo.Mvvinin);
        }
        private void ComputeProduct2()
        {
            this.product2 = GC.O(this.Mo.lYinout, this.Mo.Mvvoutin);
        }
        private void ComputeProduct3()
        {
            this.product3 = GC.O(this.Mo.lYinin, this.Mo.Mvvinout);
        }
        private void ComputeProduct4()
        {
            this.product4 = GC.O(this.Mo.lYinout, this.Mo.Mvvoutout);
        }
        private void ComputeProduct5()
        {
            this.product5 = GC.O(this.Mo.lYoutin, this.Mo.Mvvinin);
        }
        private void ComputeProduct6()
        {
            this.product6 = GC.O(this.Mo.lYoutout, this.Mo.Mvvoutin);
        }
        private void ComputeProduct7()
        {
            this.product7 = GC.O(this.Mo.lYoutin, this.Mo.Mvvinout);
        }
        private void ComputeProduct8()
        {
            this.product8 = GC.O(this.Mo.lYoutout, this.Mo.Mvvoutout);
        }

        private void ComputeMatrixA()
        {
            // A is built only from the folded products; the array made in the constructor is
            // replaced.
            this.A = GC.XN(this.product2, this.product4, 1);
            this.A = GC.AN(this.A, 1);
        }
        private void ComputeMatrixB()
        {
            // Any exception is swallowed, so B keeps whatever the last completed assignment left:
            // the constructor's array or an intermediate result.
            try
            {
                this.B = ComplexMatrixMath.XN(this.product4, this.Mo.dv, this.B, 1);
                this.B = GC.NN(this.B, GC.AN(this.Mo.lYin, this.Mo.Wv, "", null, false), 1);
                this.B = GC.AN(this.B, -1d, 1);
            }
            catch (Exception) { }
        }
        private void ComputeVectorN1()
        {
            try
            {
                this.N1 = GC.AN(this.Mo.lYin, this.Mo.Ves, "", null, false);
                this.N1 = GC.O(this.N1, ComplexMatrixMath.AN(this.product4, this.Mo.Je, 1));
                this.N1 = GC.NN(this.N1, GC.AN(this.Mo.lYein, this.Mo.Ee, "", null, false), 1);
                // The term built from Mvs and Is is added only when iSizeSource is positive.
                // Otherwise N1 stops after the lYein and Ee step.
                if (this.Mo.iSizeSource > 0)
                {
                    this.N1 = GC.O(this.N1, GC.AN(this.Mo.lYein, GC.AN(this.Mo.Mvs, this.Mo.Is, false), "", null, false));
                }
            }
            catch (Exception) { }
        }

        private void ComputeMatrixC()
        {
            // C follows the same two steps as A, but uses the output-side products 6 and 8.
            this.C = GC.XN(this.product6, this.product8, 1);
            this.C = GC.AN(this.C, 1);
        }
        private void ComputeMatrixD()
        {
            // Unlike B, D has no try block, so a failure here propagates out of O. D also gets an
            // extra GC.NN step with dv before the final GC.AN with -1.
            this.D = ComplexMatrixMath.XN(this.product8, this.Mo.dv, this.D, 1);
            this.D = GC.NN(this.D, GC.AN(this.Mo.lYout, this.Mo.Wv, "", null, false), 1);
            this.D = GC.NN(this.D, this.Mo.dv, 1);
            this.D = GC.AN(this.D, -1d, 1);
        }
        private void ComputeVectorN2()
        {
            this.N2 = GC.AN(this.Mo.lYout, this.Mo.Ves, "", null, false);
            this.N2 = GC.O(this.N2, ComplexMatrixMath.AN(this.product8, this.Mo.Je, 1));
            // Compared with N1, N2 has one more GC.O step that uses Je on its own.
            this.N2 = GC.O(this.N2, this.Mo.Je);
            this.N2 = GC.NN(this.N2, GC.AN(this.Mo.lYeout, this.Mo.Ee, "", null, false), 1);
            if (this.Mo.iSizeSource > 0)
            {
                this.N2 = GC.O(this.N2, GC.AN(this.Mo.lYeout, GC.AN(this.Mo.Mvs, this.Mo.Is, false), "", null, false));
            }
        }
        #endregion
    }
}
