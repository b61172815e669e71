using System;
using System.Numerics;

namespace ValvoZa.Classes.Support
{
    /// <summary>
    /// Classe di supporto che raccoglie valori di calcolo in fase di post pro.
    /// </summary>
    public class WrapperPPData
    {
        /// <summary>
        /// Primo array di fasori.
        /// </summary>
        public Complex[] PhasorsA;
        /// <summary>
        /// Array di valori.
        /// </summary>
        public double[] Values;
        /// <summary>
        /// Primo valore.
        /// </summary>
        public double ValueA;
        /// <summary>
        /// Secondo valore.
        /// </summary>
        public double ValueB;
        /// <summary>
        /// Terzo valore, diviso per 1000.
        /// </summary>
        public double ValueC;
        /// <summary>
        /// Quarto valore.
        /// </summary>
        public double ValueD;
        /// <summary>
        /// Quinto valore.
        /// </summary>
        public double ValueE;
        /// <summary>
        /// Secondo array di fasori.
        /// </summary>
        public Complex[] PhasorsB;
        /// <summary>
        /// Primo valore complesso.
        /// </summary>
        public Complex ComplexA;
        /// <summary>
        /// Secondo valore complesso.
        /// </summary>
        public Complex ComplexB;
        /// <summary>
        /// Flag.
        /// </summary>
        public bool Flag;
        /// <summary>
        /// Primo indice.
        /// </summary>
        public int IndexA = -1;
        /// <summary>
        /// Secondo indice.
        /// </summary>
        public int IndexB = -1;

        /// <summary>
        /// Costruttore della classe WrapperPPData.
        /// </summary>
        /// <param name="iIndexA">Primo indice.</param>
        /// <param name="iIndexB">Secondo indice.</param>
        /// <param name="iPhasorsA">Primo array di fasori.</param>
        /// <param name="iValues">Array di valori.</param>
        /// <param name="ipdValueA">Primo valore.</param>
        /// <param name="ipdValueB">Secondo valore.</param>
        /// <param name="ipdValueC">Terzo valore, memorizzato diviso per 1000.</param>
        /// <param name="ipdValueD">Quarto valore.</param>
        /// <param name="ipdValueE">Quinto valore.</param>
        /// <param name="iPhasorsB">Secondo array di fasori.</param>
        /// <param name="iComplexA">Primo valore complesso.</param>
        /// <param name="iComplexB">Secondo valore complesso.</param>
        /// <param name="ibFlag">Flag.</param>
        public WrapperPPData(int iIndexA, int iIndexB, Complex[] iPhasorsA, double[] iValues, double ipdValueA, double ipdValueB, double ipdValueC, double ipdValueD, double ipdValueE, Complex[] iPhasorsB, Complex iComplexA, Complex iComplexB, bool ibFlag)
        {
            // The arrays are stored by reference, not copied. IndexA and IndexB keep -1 only when
            // the default initializers are not overwritten, which this constructor always does.
            IndexA = iIndexA;
            IndexB = iIndexB;
            PhasorsA = iPhasorsA;
            Values = iValues;
            ValueA = ipdValueA;
            ValueB = ipdValueB;
            // ValueC is kept scaled down by 1000. For example, 2500 is stored as 2.5.
            ValueC = ipdValueC / 1000d;
            ValueD = ipdValueD;
            ValueE = ipdValueE;
            PhasorsB = iPhasorsB;
            ComplexA = iComplexA;
            ComplexB = iComplexB;
            Flag = ibFlag;
        }
    }
}
