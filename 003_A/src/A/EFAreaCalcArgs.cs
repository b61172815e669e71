using System;
using System.Collections.Generic;
using System.Numerics;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using System.ComponentModel;
using ValvoZa.Classes.Support;

namespace A
{

    /// <summary>
    /// Argument bundle for an area electric field calculation, built on WorkRange with the third and
    /// fourth base arguments fixed to 0 and an empty string.
    /// </summary>
    public class EFAreaCalcArgs : WorkRange
    {
        /// <summary>
        /// a stringa per gli errori.
        /// </summary>
        public List<string> ErrorString = new List<string>();

        /// <summary>
        /// Type of soil layer. Keep current. OwnEnum type. 
        /// </summary>
        public XGSLabGlobals.Enums.EnumSoilLayers Layer;

        /// <summary>
        /// Type of soil layers. Keep current. Avalable in the simulation DB. OwnDB type.
        /// </summary>
        public XGSLabData.db.SoilParameter iSoil;

        /// <summary>
        /// Complex currents used by the calculation.
        /// </summary>
        public Complex[] correnti;

        public int[,] InterfMat;

        /// <summary>
        /// Complex scaling current for the calculation.
        /// </summary>
        public Complex In;

        /// <summary>
        /// Kind of field. OwnSupport type.
        /// </summary>
        public FD_AC_EF Ec;

        /// <summary>
        /// OwnType: of Elementos for U.
        /// </summary>
        public Complex[,] ElU;


        /// <summary>
        /// OwnType: Elementos for Jx.
        /// </summary>
        public Complex[,] ElJx;

        /// <summary>
        /// Own Type: Elementos for Jy.
        /// </summary>
        public Complex[,] ElJy;

        /// <summary>
        /// Element values for the z component, alongside ElJx and ElJy.
        /// </summary>
        public Complex[,] ElJz;

        public Complex InterfjErz;

        public Complex InterfjErzMod;

        public PpvAc RicAc;

        public PpvLc RicLc;

        public List<JLX> ErrList;

        public TCX StdMultiResTable;

        /// <summary>
        /// tx and ty carry X/Y translation values for the calculation.
        /// </summary>
        public double tx;

        public double ty;

        public double z;


        /// <summary>
        /// Type of FD calculation: freq, time, first, second.
        /// </summary>
        public DBCalcType TypFD;

        /// <summary>
        /// BackgroundWork. Globals type: external named libraby. Keep current. No other choice
        /// </summary>
        public BackgroundWorker backgroundWorker;

        /// <summary>
        /// Only module and number vary; other base values are fixed.
        /// </summary>
        public EFAreaCalcArgs(int module, int number) : base(module, number, 0, "") { }
    }

}
