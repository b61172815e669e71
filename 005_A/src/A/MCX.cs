/*
 * Pairs a layer index with two complex matrices, AB1 and AB2; the full constructor stores the
 * array references as given, and the empty one leaves both null and the layer zero.
 */
using System.Numerics;

namespace A
{
    public class MCX
    {
        public MCX() { }

        public MCX(int iLayer, Complex[,] AB1, Complex[,] AB2)
        {
            this.iLayer = iLayer;
            this.AB1 = AB1;
            this.AB2 = AB2;
        }

        public int iLayer { get { return layer; } set { layer = value; } }

        public Complex[,] AB1 { get { return ab1; } set { ab1 = value; } }

        public Complex[,] AB2 { get { return ab2; } set { ab2 = value; } }



        private int layer;

        private Complex[,] ab1;

        private Complex[,] ab2;

    }
}
