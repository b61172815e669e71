using System.Collections.Generic;
using System.Numerics;
using XL3MathCs;

namespace ValvoZa.Classes.Support
{
    /// <summary>
    /// Classe di supporto che facilita la gestione della Lista nei file Csv in fase di post pro.
    /// </summary>
    public class WrapperPPCsvInfo : WrapperPPBase
    {
        /// <summary>
        /// Moduli dei fasori.
        /// </summary>
        public List<double> PhasorModList { get; set; }
        /// <summary>
        /// Parti reali dei fasori.
        /// </summary>
        public List<double> PhasorReList { get; set; }
        /// <summary>
        /// Parti immaginarie dei fasori.
        /// </summary>
        public List<double> PhasorImList { get; set; }
        /// <summary>
        /// Componenti della forza elettromotrice.
        /// </summary>
        public FieldComponents<float> EMagnForceOfLinPar { get; set; }

        /// <summary>
        /// Primo valore.
        /// </summary>
        public double If;
        /// <summary>
        /// Primo vettore.
        /// </summary>
        public PPVector VectorA;
        /// <summary>
        /// Secondo valore.
        /// </summary>
        public double If_f2ff;
        /// <summary>
        /// Secondo vettore.
        /// </summary>
        public PPVector VectorB;
        /// <summary>
        /// Terzo valore.
        /// </summary>
        public double Ig;
        /// <summary>
        /// Quarto valore.
        /// </summary>
        public double Fdelta;


        /// <summary>
        /// Costruttore della classe WrapperPPCsvInfo con le liste dei fasori.
        /// </summary>
        /// <param name="PhasorModList">Moduli dei fasori.</param>
        /// <param name="PhasorReList">Parti reali dei fasori.</param>
        /// <param name="PhasorImList">Parti immaginarie dei fasori.</param>
        /// <param name="If">Primo valore.</param>
        /// <param name="If_f2ff">Secondo valore.</param>
        /// <param name="Ig">Terzo valore.</param>
        /// <param name="Fdelta">Quarto valore.</param>
        /// <param name="VectorA">Primo vettore.</param>
        /// <param name="VectorB">Secondo vettore.</param>
        public WrapperPPCsvInfo(List<double> PhasorModList, List<double> PhasorReList, List<double> PhasorImList, double If, double If_f2ff, double Ig, double Fdelta, PPVector VectorA, PPVector VectorB) : base(0, 0, 0, 0, null)
        {
            // The lists are stored by reference, so later changes by the caller show through here.
            // The base object is given zeros and a null value.
            this.PhasorModList = PhasorModList;
            this.PhasorReList = PhasorReList;
            this.PhasorImList = PhasorImList;
            this.If = If;
            this.If_f2ff= If_f2ff;
            this.Ig = Ig;
            this.Fdelta = Fdelta;
            this.VectorA = VectorA;
            this.VectorB = VectorB;
        }

        /// <summary>
        /// Costruttore della classe WrapperPPCsvInfo con le componenti della forza elettromotrice.
        /// </summary>
        /// <param name="EMagnForceOfLinPar">Componenti della forza elettromotrice, copiate.</param>
        /// <param name="If">Primo valore.</param>
        /// <param name="If_f2ff">Secondo valore.</param>
        /// <param name="Ig">Terzo valore.</param>
        /// <param name="Fdelta">Quarto valore.</param>
        /// <param name="VectorA">Primo vettore.</param>
        /// <param name="VectorB">Secondo vettore.</param>
        public WrapperPPCsvInfo(FieldComponents<float> EMagnForceOfLinPar, double If, double If_f2ff, double Ig, double Fdelta, PPVector VectorA, PPVector VectorB) : base(0, 0, 0, 0, null)
        {
            // A new FieldComponents is allocated with the same component count and filled through
            // Setting, so this object does not keep the caller's instance. A null argument throws
            // before any field is set.
            this.EMagnForceOfLinPar = new FieldComponents<float>(EMagnForceOfLinPar.ComponentsCount);
            this.EMagnForceOfLinPar.Setting(EMagnForceOfLinPar);
            this.If = If;
            this.If_f2ff= If_f2ff;
            this.Ig = Ig;
            this.Fdelta = Fdelta;
            this.VectorA = VectorA;
            this.VectorB = VectorB;
        }

        /// <summary>
        /// Costruttore della classe WrapperPPCsvInfo con quattro valori e un valore complesso.
        /// </summary>
        public WrapperPPCsvInfo(double ipdA, double ipdB, double ipdC, double ipdD, Complex iVal) : base(ipdA, ipdB, ipdC, ipdD, iVal)
        {
        }

        /// <summary>
        /// Costruttore della classe WrapperPPCsvInfo con un array di valori.
        /// </summary>
        public WrapperPPCsvInfo(float[] iValues) : base(iValues)
        {
        }
    }
}
