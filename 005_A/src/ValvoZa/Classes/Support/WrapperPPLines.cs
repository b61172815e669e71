using System;
using System.Numerics;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using XL3MathCs;

namespace ValvoZa.Classes.Support
{
    /// <summary>
    /// Classe di supporto che facilita la gestione delle linee in fase di post pro.
    /// </summary>
    public class WrapperPPLines
    {
        /// <summary>
        /// Distanza tra punto finale della prima linea e punto finale della seconda linea.
        /// </summary>
        public double dAinter { get; set; }
        /// <summary>
        /// Distanza tra punto start della prima linea e punto finale della seconda linea.
        /// </summary>
        public double dBinter { get; set; }
        /// <summary>
        /// Distanza tra punto finale della prima linea e partenza della seconda linea.
        /// </summary>
        public double dCinter { get; set; }
        /// <summary>
        /// Distanza tra punto partenza della prima linea e del punto di partenza della seconda linea.
        /// </summary>
        public double dDinter { get; set; }

        /// <summary>
        /// Costruttore della classe WrapperPPLines.
        /// </summary>
        /// <param name="ipdA">Distanza tra punto finale della prima linea e punto finale della seconda linea.</param>
        /// <param name="ipdB">Distanza tra punto start della prima linea e punto finale della seconda linea.</param>
        /// <param name="ipdC">Distanza tra punto finale della prima linea e partenza della seconda linea.</param>
        /// <param name="ipdD">Distanza tra punto partenza della prima linea e del punto di partenza della seconda linea.</param>
        public WrapperPPLines(double ipdA, double ipdB, double ipdC, double ipdD)
        {
            dAinter = ipdA;
            dBinter = ipdB;
            dCinter = ipdC;
            dDinter = ipdD;
        }

    }

    /// <summary>
    /// Classe di supporto che facilita la gestione delle linee in fase di post pro.
    /// </summary>
    public class WrapperPPLine
    {
        /// <summary>
        /// Coordinate del punto di partenza e angoli della linea (in radianti).
        /// </summary>
        public double X2d, Y2d, Z2d, Alfa, Beta;
        /// <summary>
        /// Lunghezza della linea e passo di avanzamento.
        /// </summary>
        public double Len, Step;
        /// <summary>
        /// Tipo della linea.
        /// </summary>
        public int BlType;
        /// <summary>
        /// Label della linea.
        /// </summary>
        public string Line;
        /// <summary>
        /// Valore complesso associato alla linea.
        /// </summary>
        public Complex Val;

        /// <summary>
        /// Flag di lancio dei calcoli EF, MF e TSV.
        /// </summary>
        public bool lanciaEF, lanciaMF, lanciaTsv;

        #region Costruttore
        /// <summary>
        /// Costruttore della classe WrapperPPLine.
        /// </summary>
        /// <param name="ipdX2d">Coordinata x del punto di partenza.</param>
        /// <param name="ipdY2d">Coordinata y del punto di partenza.</param>
        /// <param name="ipdZ2d">Coordinata z del punto di partenza.</param>
        /// <param name="ipdAlfa">Angolo Alfa in gradi.</param>
        /// <param name="ipdBeta">Angolo Beta in gradi.</param>
        /// <param name="ipdLen">Lunghezza della linea.</param>
        /// <param name="ipdStep">Passo di avanzamento.</param>
        /// <param name="iichType">Tipo di linea.</param>
        /// <param name="isLine">Nome della linea.</param>
        /// <param name="iI">Valore complesso associato.</param>
        /// <param name="ilanciaEF">Flag di lancio del calcolo EF.</param>
        /// <param name="ilanciaMF">Flag di lancio del calcolo MF.</param>
        /// <param name="ilanciaTsv">Flag di lancio del calcolo TSV.</param>
        public WrapperPPLine(double ipdX2d, double ipdY2d, double ipdZ2d, double ipdAlfa, double ipdBeta, double ipdLen, double ipdStep, int iichType, string isLine, Complex iI,bool ilanciaEF,bool ilanciaMF,bool ilanciaTsv)
        {
            X2d = ipdX2d;
            Y2d = ipdY2d;
            Z2d = ipdZ2d;
            Alfa = ipdAlfa;
            Beta = ipdBeta;
            // Alfa is brought into the range -360 to 360 degrees before it is converted. For
            // example, 725 becomes 365 and then 5. Beta is converted without this reduction.
            while (Alfa > 360d)
            {
                Alfa -= 360d;
            }
            while (Alfa < -360d)
            {
                Alfa += 360d;
            }
            // The angles are stored in radians from here on, while the parameters arrive in
            // degrees.
            Alfa = XL.Rad(Alfa);
            Beta = XL.Rad(Beta);
            Len = ipdLen;
            Step = ipdStep;
            BlType = iichType;
            Line = isLine;
            Val = iI;
            lanciaEF = ilanciaEF;
            lanciaMF = ilanciaMF;
            lanciaTsv = ilanciaTsv;
        }

        /// <summary>
        /// Costruttore della classe WrapperPPLine.
        /// </summary>
        /// <param name="iLc">PpvLc.</param>
        /// <param name="iENumEnumPPRes">Tipo di risultato.</param>
        public WrapperPPLine(PpvLc iLc,EnumPPRes iENumEnumPPRes)
        {
            // Each result type reads its own set of PpvLc fields. An unlisted value leaves every
            // field at its default of zero. BlType, Line, Val and the launch flags are never set
            // by this constructor.
            switch (iENumEnumPPRes)
            {
                case EnumPPRes.enumPPRes_plot:
                    X2d = iLc.lc_p_x2d;
                    Y2d = iLc.lc_p_y2d;
                    Z2d = iLc.lc_p_z2d;
                    Alfa = XL.Rad(iLc.lc_p_alfa); //argument still in degrees 
                    // The plot line always has Beta = 0, whatever the fields of iLc hold.
                    Beta = XL.Rad(0);
                    Alfa = AngleHelper.Normalize(Alfa, Math.PI);
                    Beta = AngleHelper.Normalize(Beta, Math.PI);
                    Len = iLc.lc_p_len;
                    Step = iLc.lc_p_step;
                    break;
                case EnumPPRes.enumPPRes_mag:
                    X2d = iLc.lc_mf_x2d;
                    Y2d = iLc.lc_mf_y2d;
                    Z2d =iLc.lc_mf_z2d;
                    Alfa = XL.Rad(iLc.lc_mf_alfa);  //argument still in degrees 
                    Beta = XL.Rad(iLc.lc_mf_beta);
                    Alfa = AngleHelper.Normalize(Alfa, Math.PI);
                    Beta = AngleHelper.Normalize(Beta, Math.PI);
                    Len =iLc.lc_mf_len;
                    Step = iLc.lc_mf_step;
                    break;
                case EnumPPRes.enumPPRes_el:
                    X2d = iLc.lc_ef_x2d;
                    Y2d = iLc.lc_ef_y2d;
                    Z2d = iLc.lc_ef_z2d;
                    Alfa = XL.Rad(iLc.lc_ef_alfa);  //argument still in degrees 
                    Beta = XL.Rad(iLc.lc_ef_beta);
                    Alfa = AngleHelper.Normalize(Alfa, Math.PI);
                    Beta = AngleHelper.Normalize(Beta, Math.PI);
                    Len = iLc.lc_ef_len;
                    Step = iLc.lc_ef_step;
                    break;
            }
        }
        #endregion
    }
}
