/*
 * Builds A, B and N1 from the lists and arrays held by a JYN, using the same steps EYN uses for
 * its input side but without C, D and N2. O makes four GC.O calls that pair lYinin and lYinout
 * with the four Mvv arrays, either on four threads or in order. It then folds product1 into
 * product2 and product3 into product4 through GC.NN. A uses both folded products, while B and N1
 * use product4 with further JYN arrays, so all three must follow the folding.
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
    public class FYN
    {
        #region FIELDS
        private JYN Mo;

        private System.Numerics.Complex[,] matrixA;
        private System.Numerics.Complex[,] matrixB;
        private System.Numerics.Complex[,] vectorN1;
        #endregion

        #region CONSTRUCTOR
        public FYN(JYN Mo)
        {
            this.Mo = Mo;

            // Starting sizes come from iSizeVictim. O replaces these arrays, but B is also passed
            // into ComplexMatrixMath.XN when it is recomputed.
            this.A = ZC.AN<System.Numerics.Complex>(this.Mo.iSizeVictim, this.Mo.iSizeVictim, 1);
            this.B = ZC.AN<System.Numerics.Complex>(this.Mo.iSizeVictim, this.Mo.iSizeVictim, 1);
            this.N1 = ZC.O<System.Numerics.Complex>(this.Mo.iSizeVictim, true, 1);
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
        #endregion

        #region DELEGATE
        public delegate void XYN();
        #endregion

        #region METHODS
        List<Thread> threads = new List<Thread>();
        
        /// <summary>
        /// Background threads do not keep the process alive, and each gets the highest scheduling
        /// priority.
        /// </summary>
        private Thread CreateThread(XYN work)
        {
            Thread thread = new Thread(work.Invoke);
            thread.Priority = ThreadPriority.Highest;
            thread.IsBackground = true;
            return thread;
        }
        
        /// <summary>
        /// Any mode other than Parallel runs the four steps in order on the calling thread.
        /// </summary>
        public void O(CalcMode mode=CalcMode.Parallel)
        {
            switch (mode)
            {
                case CalcMode.Parallel:
                    // Clearing first keeps finished threads from an earlier call out of the start
                    // and join loops.
                    this.threads.Clear();
                    this.threads.Add(this.CreateThread(() => this.ComputeProduct1()));
                    this.threads.Add(this.CreateThread(() => ComputeProduct2()));
                    this.threads.Add(this.CreateThread(() => ComputeProduct3()));
                    this.threads.Add(this.CreateThread(() => ComputeProduct4()));
                    
                    // All four threads start before any is joined. Each writes its own product
                    // field, and the joins make sure every product is set before the folding reads
                    // them.
                    foreach (Thread thread in threads) { thread.Start(); }
                    foreach (Thread thread in threads) { thread.Join(); }
                    break;
                default:
                    this.ComputeProduct1();
                    ComputeProduct2();
                    ComputeProduct3();
                    ComputeProduct4();
                    break;
            }

            // Each odd product is dropped after folding, so only product2 and product4 remain held
            // once O returns.
            this.product2 = GC.NN(this.product1, this.product2, 1);
            this.product1 = null;

            this.product4 = GC.NN(this.product3, this.product4, 1);
            this.product3 = null;
           
            ComputeMatrixA();
            ComputeMatrixB();
            ComputeVectorN1();
        }


        private System.Numerics.Complex[,] product1;
        private System.Numerics.Complex[,] product2;
        private System.Numerics.Complex[,] product3;
        private System.Numerics.Complex[,] product4;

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

        private void ComputeMatrixA()
        {
            this.A = GC.XN(this.product2, this.product4, 1);
            this.A = GC.AN(this.A, 1);
        }
        private void ComputeMatrixB()
        {
            // Exceptions are swallowed, leaving B at whatever the last completed assignment
            // stored.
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
                // A positive iSizeSource adds the Mvs and Is term; zero or less skips it.
                if (this.Mo.iSizeSource > 0)
                {
                    this.N1 = GC.O(this.N1, GC.AN(this.Mo.lYein, GC.AN(this.Mo.Mvs, this.Mo.Is, false), "", null, false));
                }
            }
            catch (Exception) { }
        }
        #endregion
    }
}
