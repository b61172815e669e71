using System;
using System.Numerics;

namespace ValvoZa.Classes.Support {
    /// <summary>
    /// Definisce una classe derivata PostProBaseLC.
    /// Questa classe è usata per descrivere il modello TSV nel db di progetto
    /// </summary>
    [Serializable]
    public class FD_LC_TSV : PostProBaseLC {
        /// <summary>
        /// Tensione rif. (su altro linea) per il calcolo della tensione fault media.
        /// </summary>
        public Complex[] Vrif { get; set; }
        /// <summary>
        /// IdZone and the voltage arrays are sized in Setting to match Xarray, one entry per point.
        /// </summary>
        public int[] IdZone;
        public Complex[] Us { get; set; }
        public Complex[] Ut { get; set; }
        public Complex[] Ust { get; set; }
        public Complex[] Uss { get; set; }
        /// <summary>
        /// These members hide the inherited component arrays with a two-dimensional type. Any get
        /// or set through FD_LC_TSV throws NotSupportedException. Access through a PostProBaseLC
        /// reference still reaches the base members.
        /// </summary>
        public new Complex[,] FieldXArray { get => throw new NotSupportedException("La proprietà 'FieldArray' non è supportata nella classe 'FD_LC_TSV'."); set => throw new NotSupportedException("La proprietà 'FieldArray' non è supportata nella classe 'FD_LC_TSV'."); }
        public new Complex[,] FieldYArray { get => throw new NotSupportedException("La proprietà 'FieldArray' non è supportata nella classe 'FD_LC_TSV'."); set => throw new NotSupportedException("La proprietà 'FieldArray' non è supportata nella classe 'FD_LC_TSV'."); }
        public new Complex[,] FieldZArray { get => throw new NotSupportedException("La proprietà 'FieldArray' non è supportata nella classe 'FD_LC_TSV'."); set => throw new NotSupportedException("La proprietà 'FieldArray' non è supportata nella classe 'FD_LC_TSV'."); }
        /// <summary>
        /// Inizializza una nuova istanza della classe FD_LC_TSV.
        /// </summary>
        public FD_LC_TSV() { }

        /// <summary>
        /// Inizializza una nuova istanza della classe FD_LC_TSV con i valori specificati.
        /// </summary>
        /// <param name="isFreq">Frequenza</param>
        /// <param name="isTime">Tempo</param>
        /// <param name="iNN">Numero di punti</param>
        public FD_LC_TSV(double isFreq, double isTime, int iNN) { Setting(isFreq, isTime, iNN); }

        /// <summary>
        /// Assegna valori alle proprietà della classe FD_LC_TSV.
        /// </summary>
        /// <param name="isFreq">Frequenza</param>
        /// <param name="isTime">Tempo</param>
        /// <param name="iNN">Numero di punti</param>
        public override void Setting(double isFreq, double isTime, int iNN) {
            Freq = isFreq;
            Time = isTime;
            // All per-point arrays share the length iNN + 2, so one index addresses the same point
            // in each of them. The component arrays are not allocated here.
            Vrif = new Complex[iNN + 2];//Tensione rif. (su altro linea) per il calcolo della tensione fault media.
            FieldArray = new Complex[iNN + 2];//Correnti sui tralicci nodali.
            Ut = new Complex[iNN + 2];//Tens LT sui tralicci nodali.
            Us = new Complex[iNN + 2];//Tens Fault sui tralicci nodali.
            Ust = new Complex[iNN + 2];
            Uss = new Complex[iNN + 2];
            IdZone = new int[iNN + 2];
            Xarray = new double[iNN + 2];
            Yarray = new double[iNN + 2];
            Zarray = new double[iNN + 2];
        }
    }
}
