namespace A
{
    /// <summary>
    /// The results of one part of the calculation (MainWindow.AddPartResults stores one per part name):
    /// the largest and smallest touch, step and tensile values, the A and B values with their
    /// uncertainties, and the largest and smallest Z, in the order the constructor takes them.
    /// </summary>
    public class ChillFitResults
    {
        public double MaxTouch { get; }
        public double MaxStep { get; }
        public double MaxTensile { get; }
        public double MinTouch { get; }
        public double MinStep { get; }
        public double MinTensile { get; }
        public double VA1 { get; }
        public double VA2 { get; }
        public double UVA1 { get; }
        public double UVA2 { get; }
        public double VB1 { get; }
        public double VB2 { get; }
        public double UVB1 { get; }
        public double UVB2 { get; }
        public double MaxZ { get; }
        public double MinZ { get; }

        public ChillFitResults(double maxTouch, double maxStep, double maxTensile, double minTouch, double minStep, double minTensile, double va1, double va2, double uva1, double uva2, double vb1, double vb2, double uvb1, double uvb2, double maxZ, double minZ)
        {
            MaxTouch = maxTouch;
            MaxStep = maxStep;
            MaxTensile = maxTensile;
            MinTouch = minTouch;
            MinStep = minStep;
            MinTensile = minTensile;
            VA1 = va1;
            VA2 = va2;
            UVA1 = uva1;
            UVA2 = uva2;
            VB1 = vb1;
            VB2 = vb2;
            UVB1 = uvb1;
            UVB2 = uvb2;
            MaxZ = maxZ;
            MinZ = minZ;
        }
    }
}
