using System;

namespace ValvoZa.Classes.Support {
    /// <summary>
    /// Questa classe rappresenta un tipo di dato speciale derivato dalla classe base PostProBaseLC.
    /// Ogni elemento definisce una serie di array che rappresentano il campo magnetico complesso e le sue componenti singole.
    /// Queste sono delineate dalle proprietà `FieldArray`, `FieldXArray`, `FieldYArray`, `FieldZArray` e dalle coordinate 
    /// `Xarray`, `Yarray`, `Zarray` rispettivamente.
    /// 
    /// La classe contiene due costruttori. Il primo è un costruttore predefinito che non assegna alcun valore. 
    /// 
    /// Il secondo costruttore accetta tre argomenti: la frequenza, il tempo e il numero 'iNN', 
    /// e dimensiona gli array in base ai parametri quando l'oggetto della classe viene costruito.
    /// </summary>   
    [Serializable]
    public class FD_LC_MF : PostProBaseLC {
        /// <summary>
        /// Inizializza una nuova istanza della classe FD_LC_MF.
        /// </summary>
        public FD_LC_MF() { }

        /// <summary>
        /// Inizializza una nuova istanza della classe FD_LC_MF con i valori specificati.
        /// </summary>
        /// <param name="isFreq">Frequenza</param>
        /// <param name="isTime">Tempo</param>
        /// <param name="iNN">Numero di punti</param>
        public FD_LC_MF(double isFreq, double isTime, int iNN) { Setting(isFreq, isTime, iNN); }

        /// <summary>
        /// Assegna valori alle proprietà della classe FD_LC_MF.
        /// </summary>
        /// <param name="isFreq">Frequenza</param>
        /// <param name="isTime">Tempo</param>
        /// <param name="iNN">Numero di punti</param>
        public override void Setting(double isFreq, double isTime, int iNN) {
            // The arrays are sized iNN + 2, the same as in FD_LC_EF, so that code reading both
            // profiles can share the same indices.
            Freq = isFreq;
            Time = isTime;
            FieldArray = new System.Numerics.Complex[iNN + 2];
            FieldXArray = new System.Numerics.Complex[iNN + 2];
            FieldYArray = new System.Numerics.Complex[iNN + 2];
            FieldZArray = new System.Numerics.Complex[iNN + 2];
            Xarray = new double[iNN + 2];
            Yarray = new double[iNN + 2];
            Zarray = new double[iNN + 2];
        }
    }
}
