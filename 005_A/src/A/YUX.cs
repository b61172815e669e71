namespace A
{
    /// <summary>Admissible touch (O) and step (AN) voltages.</summary>
    public class YUX
    {
        public double O;
        public double AN;

        public YUX(double touch, double step)
        {
            O = touch;
            AN = step;
        }
    }
}
