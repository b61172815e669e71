using System;
using System.Numerics;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace ValvoZa.Classes.Support {
    /// <summary>
    /// Questa classe rappresenta un tipo di dato speciale derivato dalla classe base PostProBaseLC.
    /// "E2d_zInterfaceAir" e "E2d_zInterfaceAirMod" sono valori complessi del campo all'interfaccia con l'aria.
    /// Le proprietà ereditate includono "Freq" e "Time". Questi rappresentano rispettivamente la frequenza dell'iniezione 
    /// di corrente nel terreno e il tempo dell'iniezione.
    /// Gli array ereditati rappresentano il campo elettrico complesso e le sue singole 
    /// componenti, con coordinate "Xarray", "Yarray" e "Zarray".
    /// Il costruttore con parametri accetta la frequenza, il tempo e le dimensioni dell'array e assegna valori alle proprietà.
    /// </summary>
    [Serializable]
    public class FD_LC_EF : PostProBaseLC {
        /// <summary>
        /// Valore del campo all'interfaccia con l'aria.
        /// </summary>
        public Complex E2d_zInterfaceAir { get; set; } = new Complex(double.PositiveInfinity, double.PositiveInfinity);
        /// <summary>
        /// Valore modificato del campo all'interfaccia con l'aria.
        /// </summary>
        public Complex E2d_zInterfaceAirMod { get; set; } = new Complex(double.PositiveInfinity, double.PositiveInfinity);
        /// <summary>
        /// Emin attuale.
        /// </summary>
        public double CurrentEmin { get; private set; } = double.MinValue;

        /// <summary>
        /// Emax attuale.
        /// </summary>
        public double CurrentEmax { get; private set; } = double.MaxValue;

        /// <summary>
        /// Inizializza una nuova istanza della classe FD_LC_EF.
        /// </summary>
        public FD_LC_EF() { }

        /// <summary>
        /// Inizializza una nuova istanza della classe FD_LC_EF con i valori specificati.
        /// </summary>
        /// <param name="isFreq">Frequenza</param>
        /// <param name="isTime">Tempo</param>
        /// <param name="iNN">Numero di punti</param>
        public FD_LC_EF(double isFreq, double isTime, int iNN) { Setting(isFreq, isTime, iNN); }
        /// <summary>
        /// Assegna valori alle proprietà della classe FD_LC_EF.
        /// </summary>
        /// <param name="isFreq">Frequenza</param>
        /// <param name="isTime">Tempo</param>
        /// <param name="iNN">Numero di punti</param>
        public override void Setting(double isFreq, double isTime, int iNN) {
            // Every array gets iNN + 2 slots, so GetResultMinMax can read up to that many points.
            // For example, iNN = 20 gives 22 slots per array.
            Freq = isFreq;
            Time = isTime;
            FieldArray = new Complex[iNN + 2];
            FieldXArray = new Complex[iNN + 2];
            FieldYArray = new Complex[iNN + 2];
            FieldZArray = new Complex[iNN + 2];
            Xarray = new double[iNN + 2];
            Yarray = new double[iNN + 2];
            Zarray = new double[iNN + 2];
        }
        /// <summary>
        /// Valuta i limiti dei valori memorizzati in questo oggetto.
        /// </summary>
        /// <param name="iPpvLc">Dati risultati dell'analisi.</param>
        /// <param name="iAbMinMax">Scelta Analisi.</param>
        public void GetResultMinMax(in PpvLc iPpvLc, in bool[,] iAbMinMax)
        {
            // Multiplying by -1 leaves Magnitude unchanged and flips the sign of Real and
            // Imaginary. So the flip only shows in the real and imaginary branches.
            const double minus_one = -1;
            double emax = double.MinValue;
            double emin = double.MaxValue;
            // If no flag in iAbMinMax is set, these sentinels are returned as the result: -1E9 for
            // the maximum and +1E9 for the minimum.
            CurrentEmax = -1E9;
            CurrentEmin = +1E9;
            // This is the number of points along the line, counting both ends. For example,
            // lc_ef_len = 10 and lc_ef_step = 0.5 give 21 points, read from indices 0 to 20. Each
            // field array must therefore have at least maxIdx elements.
            int maxIdx = (int)(Math.Truncate(iPpvLc.lc_ef_len / iPpvLc.lc_ef_step)) + 1;
            // Each enabled flag scans one quantity over the first maxIdx points. Row 0 is the
            // total field, rows 1 to 3 are the X, Y and Z components. Column 0 is the magnitude,
            // column 1 the real part and column 2 the imaginary part.
            if (iAbMinMax[0, 0]) { // Vett. E abs. min/Max x,y; 
                for (int k = 1; k <= maxIdx; k++) {
                    double dMod = FieldArray[k - 1].Magnitude;
                    emax = Math.Max(emax, dMod);
                    emin = Math.Min(emin, dMod);
                }
                // The results are rounded to 3 decimals. For example, 1.23456 is stored as 1.235.
                CurrentEmax = Math.Round(emax, 3);
                CurrentEmin = Math.Round(emin, 3);
                // A magnitude of PositiveInfinity means the interface value was never assigned,
                // since that is its initial value. Only an assigned value is folded into the
                // limits.
                if (E2d_zInterfaceAirMod.Magnitude != double.PositiveInfinity) {
                    // The air-interface value counts only when lc_ef_beta is not zero.
                    if (iPpvLc.lc_ef_beta != 0) {
                        // This value is folded in after rounding, so it can carry more than 3
                        // decimals.
                        double dMinMaxMod = (minus_one * E2d_zInterfaceAirMod).Magnitude;
                        CurrentEmax = Math.Max(CurrentEmax, dMinMaxMod);
                        CurrentEmin = Math.Min(CurrentEmin, dMinMaxMod);
                    }
                }
            }
            if (iAbMinMax[0, 1]) { // Vett. E abs. min/Max x,y; 
                for (int k = 1; k <= maxIdx; k++) {
                    double dX = FieldArray[k - 1].Real;
                    emax = Math.Max(emax, dX);
                    emin = Math.Min(emin, dX);
                }
                CurrentEmax = Math.Round(emax, 3);
                CurrentEmin = Math.Round(emin, 3);
                if (E2d_zInterfaceAirMod.Magnitude != double.PositiveInfinity) {
                    if (iPpvLc.lc_ef_beta != 0) {
                        double dMinMaxMod = (minus_one * E2d_zInterfaceAirMod).Real;
                        CurrentEmax = Math.Max(CurrentEmax, dMinMaxMod);
                        CurrentEmin = Math.Min(CurrentEmin, dMinMaxMod);
                    }
                }
            }
            if (iAbMinMax[0, 2]) { // Vett. E abs. min/Max x,y; 
                for (int k = 1; k <= maxIdx; k++) {
                    double dX = FieldArray[k - 1].Imaginary;
                    emax = Math.Max(emax, dX);
                    emin = Math.Min(emin, dX);
                }
                CurrentEmax = Math.Round(emax, 3);
                CurrentEmin = Math.Round(emin, 3);
                if (E2d_zInterfaceAirMod.Magnitude != double.PositiveInfinity) {
                    if (iPpvLc.lc_ef_beta != 0) {
                        double dMinMaxMod = (minus_one * E2d_zInterfaceAirMod).Imaginary;
                        CurrentEmax = Math.Max(CurrentEmax, dMinMaxMod);
                        CurrentEmin = Math.Min(CurrentEmin, dMinMaxMod);
                    }
                }
            }
            if (iAbMinMax[1, 0]) { // Vett. E abs. min/Max x; 
                for (int k = 1; k <= maxIdx; k++) {
                    double dX = FieldXArray[k - 1].Magnitude;
                    emax = Math.Max(emax, dX);
                    emin = Math.Min(emin, dX);
                }
                CurrentEmax = Math.Round(emax, 3);
                CurrentEmin = Math.Round(emin, 3);
            }
            if (iAbMinMax[1, 1]) { // Vett. E abs. min/Max x; 
                for (int k = 1; k <= maxIdx; k++) {
                    double dX = FieldXArray[k - 1].Real;
                    emax = Math.Max(emax, dX);
                    emin = Math.Min(emin, dX);
                }
                CurrentEmax = Math.Round(emax, 3);
                CurrentEmin = Math.Round(emin, 3);
            }
            if (iAbMinMax[1, 2]) { // Vett. E abs. min/Max x; 
                for (int k = 1; k <= maxIdx; k++) {
                    double dX = FieldXArray[k - 1].Imaginary;
                    emax = Math.Max(emax, dX);
                    emin = Math.Min(emin, dX);
                }
                CurrentEmax = Math.Round(emax, 3);
                CurrentEmin = Math.Round(emin, 3);
            }
            if (iAbMinMax[2, 0]) { // Vett. E abs. min/Max y; 
                for (int k = 1; k <= maxIdx; k++) {
                    double dY = FieldYArray[k - 1].Magnitude;
                    emax = Math.Max(emax, dY);
                    emin = Math.Min(emin, dY);
                }
                CurrentEmax = Math.Round(emax, 3);
                CurrentEmin = Math.Round(emin, 3);
            }
            if (iAbMinMax[2, 1]) { // Vett. E abs. min/Max y; 
                for (int k = 1; k <= maxIdx; k++) {
                    double dY = FieldYArray[k - 1].Real;
                    emax = Math.Max(emax, dY);
                    emin = Math.Min(emin, dY);
                }
                CurrentEmax = Math.Round(emax, 3);
                CurrentEmin = Math.Round(emin, 3);
            }
            if (iAbMinMax[2, 2]) { // Vett. E abs. min/Max y; 
                for (int k = 1; k <= maxIdx; k++) {
                    double dY = FieldYArray[k - 1].Imaginary;
                    emax = Math.Max(emax, dY);
                    emin = Math.Min(emin, dY);
                }
                CurrentEmax = Math.Round(emax, 3);
                CurrentEmin = Math.Round(emin, 3);
            }
            if (iAbMinMax[3, 0]) { // Vett. E abs. min/Max z; 
                for (int k = 1; k <= maxIdx; k++) {
                    // The Z component is negated before it is compared. Its real and imaginary
                    // limits therefore have the opposite sign of the stored values.
                    double dZ = (minus_one * FieldZArray[k - 1]).Magnitude;
                    emax = Math.Max(emax, dZ);
                    emin = Math.Min(emin, dZ);
                }
                CurrentEmax = Math.Round(emax, 3);
                CurrentEmin = Math.Round(emin, 3);
                // The Z branches fold in E2d_zInterfaceAir, while the total-field branches use
                // E2d_zInterfaceAirMod.
                if (E2d_zInterfaceAir.Magnitude != double.PositiveInfinity) {
                    if (iPpvLc.lc_ef_beta != 0) {
                        double dMinMaxMod = (minus_one * E2d_zInterfaceAir).Magnitude;
                        CurrentEmax = Math.Max(CurrentEmax, dMinMaxMod);
                        CurrentEmin = Math.Min(CurrentEmin, dMinMaxMod);
                    }
                }
            }
            if (iAbMinMax[3, 1]) { // Vett. E abs. min/Max z; 
                for (int k = 1; k <= maxIdx; k++) {
                    double dZ = (minus_one * FieldZArray[k - 1]).Real;
                    emax = Math.Max(emax, dZ);
                    emin = Math.Min(emin, dZ);
                }
                CurrentEmax = Math.Round(emax, 3);
                CurrentEmin = Math.Round(emin, 3);
                if (E2d_zInterfaceAir.Magnitude != double.PositiveInfinity) {
                    if (iPpvLc.lc_ef_beta != 0) {
                        double dMinMaxMod = (minus_one * E2d_zInterfaceAir).Real;
                        CurrentEmax = Math.Max(CurrentEmax, dMinMaxMod);
                        CurrentEmin = Math.Min(CurrentEmin, dMinMaxMod);
                    }
                }
            }
            if (iAbMinMax[3, 2]) { // Vett. E abs. min/Max z; 
                for (int k = 1; k <= maxIdx; k++) {
                    double dZ = (minus_one * FieldZArray[k - 1]).Imaginary;
                    emax = Math.Max(emax, dZ);
                    emin = Math.Min(emin, dZ);
                }
                CurrentEmax = Math.Round(emax, 3);
                CurrentEmin = Math.Round(emin, 3);
                if (E2d_zInterfaceAir.Magnitude != double.PositiveInfinity) {
                    if (iPpvLc.lc_ef_beta != 0) {
                        double dMinMaxMod = (minus_one * E2d_zInterfaceAir).Imaginary;
                        CurrentEmax = Math.Max(CurrentEmax, dMinMaxMod);
                        CurrentEmin = Math.Min(CurrentEmin, dMinMaxMod);
                    }
                }
            }
        }
    }
}
