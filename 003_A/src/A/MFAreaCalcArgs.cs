using System;
using System.Collections.Generic;
using System.Numerics;
using System.ComponentModel;
using XGSLabData.db;
using XGSLabGlobals.Enums;


namespace A
{

  /// <summary>
  /// Argument bundle for an area magnetic field calculation, mirroring EFAreaCalcArgs without the
  /// soil, current and interference fields, plus jErz.
  /// </summary>
  public class MFAreaCalcArgs : WorkRange
    {
        /// <summary>
        /// a stringa per gli errori. 
        /// </summary>
        public List<string> ErrorString = new List<string>();

        /// <summary>
        /// Kind of field. OwnSupport type.
        /// </summary>
        public ValvoZa.Classes.Support.FD_AC_MF Ec;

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

        public Complex In;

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
        public DBCalcType TypMF;


        public Complex jErz;

        /// <summary>
        /// BackgroundWork. Globals type: external named libraby. Keep current. No other choice
        /// </summary>
        public BackgroundWorker backgroundWorker;

        /// <summary>
        /// Only module and number vary; the base receives 0 and an empty string for the rest.
        /// </summary>
        public MFAreaCalcArgs(int module, int numbero) : base(module, numbero, 0, "") { }
    }

}
