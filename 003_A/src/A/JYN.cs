/*
 * Holds the inputs that EYN and FYN read: two sizes, eight lists of CompactMatrix and eleven
 * complex arrays, each exposed through a plain get and set property. Nothing is computed or
 * checked here. The constructor leaves every list and array null and both sizes zero, and the
 * setters store the given reference, so changing an array later changes what O reads.
 */
using System.Collections.Generic;
using PRIROBEXLibrary.Classes.Matrix;
using System.Numerics;


namespace A
{
    public class JYN
    {
        #region FIELDS
        private int sizeVictim;
        private int sizeSource;
        private System.Collections.Generic.List<CompactMatrix> yInIn;
        private System.Collections.Generic.List<CompactMatrix> yInOut;
        private System.Collections.Generic.List<CompactMatrix> yOutIn;
        private System.Collections.Generic.List<CompactMatrix> yOutOut;
        private System.Collections.Generic.List<CompactMatrix> yIn;
        private System.Collections.Generic.List<CompactMatrix> yEIn;
        private System.Collections.Generic.List<CompactMatrix> yOut;
        private System.Collections.Generic.List<CompactMatrix> yEOut;
        private System.Numerics.Complex[,] mvvInIn;
        private System.Numerics.Complex[,] mvvOutIn;
        private System.Numerics.Complex[,] mvvInOut;
        private System.Numerics.Complex[,] mvvOutOut;
        private System.Numerics.Complex[,] dvMatrix;
        private System.Numerics.Complex[,] wvMatrix;
        private System.Numerics.Complex[,] vesMatrix;
        private System.Numerics.Complex[,] jeMatrix;
        private System.Numerics.Complex[,] eeMatrix;
        private System.Numerics.Complex[,] mvsMatrix;
        private System.Numerics.Complex[,] isMatrix;
        #endregion

        #region CONSTRUCTOR
        public JYN()
        {
        }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Read by the EYN and FYN constructors to size their starting arrays, so it must be set
        /// before those objects are made.
        /// </summary>
        public int iSizeVictim
        {
            get { return this.sizeVictim; } set { sizeVictim = value; }
        }

        /// <summary>
        /// Only compared with zero: a positive value makes N1 and N2 include the Mvs and Is term.
        /// </summary>
        public int iSizeSource
        {
            get { return sizeSource; } set { sizeSource = value; }
        }

        /// <summary>
        /// Paired with Mvvinin for product1 and with Mvvinout for product3.
        /// </summary>
        public System.Collections.Generic.List<CompactMatrix> lYinin
        {
            get { return yInIn; } set { yInIn = value; }
        }

        /// <summary>
        /// Paired with Mvvoutin for product2 and with Mvvoutout for product4.
        /// </summary>
        public System.Collections.Generic.List<CompactMatrix> lYinout
        {
            get { return this.yInOut; } set { yInOut = value; }
        }

        /// <summary>
        /// Used for product5 and product7, which only EYN computes.
        /// </summary>
        public System.Collections.Generic.List<CompactMatrix> lYoutin
        {
            get { return yOutIn; } set { yOutIn = value; }
        }

        /// <summary>
        /// Used for product6 and product8, which only EYN computes.
        /// </summary>
        public System.Collections.Generic.List<CompactMatrix> lYoutout
        {
            get { return yOutOut; } set { yOutOut = value; }
        }

        /// <summary>
        /// Read in B and N1.
        /// </summary>
        public System.Collections.Generic.List<CompactMatrix> lYin
        {
            get { return yIn; } set { yIn = value; }
        }

        public System.Collections.Generic.List<CompactMatrix> lYein
        {
            get { return yEIn; } set { yEIn = value; }
        }

        /// <summary>
        /// Read in D and N2, both of which only EYN builds.
        /// </summary>
        public System.Collections.Generic.List<CompactMatrix> lYout
        {
            get { return yOut; } set { yOut = value; }
        }

        public System.Collections.Generic.List<CompactMatrix> lYeout
        {
            get { return yEOut; } set { yEOut = value; }
        }

        public System.Numerics.Complex[,] Mvvinin
        {
            get { return this.mvvInIn; } set { mvvInIn = value; }
        }

        public System.Numerics.Complex[,] Mvvoutin
        {
            get { return this.mvvOutIn; } set { mvvOutIn = value; }
        }

        public System.Numerics.Complex[,] Mvvinout
        {
            get { return this.mvvInOut; } set { mvvInOut = value; }
    }

        public System.Numerics.Complex[,] Mvvoutout
        {
            get { return this.mvvOutOut; } set { mvvOutOut = value; }
        }

        /// <summary>
        /// Read in B and D; D uses it twice.
        /// </summary>
        public System.Numerics.Complex[,] dv
        {
            get { return dvMatrix; } set { dvMatrix = value; }
        }

        public System.Numerics.Complex[,] Wv
        {
            get { return wvMatrix; } set { wvMatrix = value; }
        }
        
        public System.Numerics.Complex[,] Ves
        {
            get { return vesMatrix; } set { vesMatrix = value; }
        }

        /// <summary>
        /// Combined with product4 or product8 in N1 and N2, and used once more on its own in N2.
        /// </summary>
        public System.Numerics.Complex[,] Je
        {
            get { return jeMatrix; } set { jeMatrix = value; }
        }

        public System.Numerics.Complex[,] Ee
        {
            get { return eeMatrix; } set { eeMatrix = value; }
        }

        /// <summary>
        /// Read only when iSizeSource is positive, together with Is.
        /// </summary>
        public System.Numerics.Complex[,] Mvs
        {
            get { return mvsMatrix; } set { mvsMatrix = value; }
        }

        public System.Numerics.Complex[,] Is
        {
            get { return isMatrix; } set { isMatrix = value; }
        }
        #endregion
    }
}
