namespace A
{
    /// <summary>Admissible touch (O) and step (AN) voltages.</summary>
    public class AdmissibleVoltages
    {
        public double O;
        public double AN;

        public AdmissibleVoltages(double touch, double step)
        {
            O = touch;
            AN = step;
        }
    }
}
