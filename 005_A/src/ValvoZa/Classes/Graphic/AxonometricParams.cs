namespace ValvoZa.Classes.Graphic
{
    /// <summary>Isometric projection of a volume onto the screen: origin (co, cv) in pixels and the scale norm.</summary>
    public class AxonometricParams
    {
        public double co;
        public double cv;
        public double norm;

        public AxonometricParams(double co, double cv, double norm)
        {
            this.co = co;
            this.cv = cv;
            this.norm = norm;
        }
    }
}
