/*
 * Stores four integers; the constructor assigns its arguments to AN, O, XN, NN in that order.
 */
namespace A
{
    public class PlotArea
    {
        public int O;

        public int AN;

        public int NN;

        public int XN;

        public PlotArea(int first, int second, int third, int fourth)
        {
            this.AN = first;
            this.O = second;
            this.XN = third;
            this.NN = fourth;
        }
    }
}
