using System.Numerics;

namespace ValvoZa.Classes.Support
{
    /// <summary>
    /// Classe di supporto che facilita la gestione della Lista nei file Csv in fase di post pro.
    /// </summary>
    public class WrapperPPYCsvInfo
    {
        /// <summary>
        /// Primo valore.
        /// </summary>
        public double senupidx;
        /// <summary>
        /// Secondo valore.
        /// </summary>
        public double senupidm;

        /// <summary>
        /// Costruttore della classe WrapperPPYCsvInfo.
        /// </summary>
        /// <param name="senupidx">Primo valore.</param>
        /// <param name="senupidm">Secondo valore.</param>
        public WrapperPPYCsvInfo(double senupidx, double senupidm)
        {
            // Both values are stored exactly as given, with no check or conversion.
            this.senupidx = senupidx;
            this.senupidm = senupidm;
        }
    }
}
