/*
 * Two data holders: PhasorData keeps a phasor either as double magnitude, real part, imaginary
 * part, angle and a complex value, or as four float values read from an array. DebugErrorItem
 * records a debug error type together with two indices, a layer id, a limit, a cell flag and a
 * name.
 */
using System;
using System.Numerics;
using XGSLabData.db;

using XGSLabGlobals.Enums;


namespace A
{
    public class PhasorData
    {
        public double PhasorMod {  get; set; }
        public double PhasorRe {  get; set; }
        public double PhasorIm {  get; set; }
        public double Fi {  get; set; }
        public Complex Roel {  get; set; }
        public float FmodVal {  get; set; }
        public float FxVal {  get; set; }
        public float FyVal {  get; set; }
        public float FzVal {  get; set; }

        public PhasorData(double Phasor_Mod = 0, double Phasor_Re = 0, double Phasor_Im = 0, double Fi = 0, Complex? roel = null)
        {
            PhasorMod = Phasor_Mod;
            PhasorRe = Phasor_Re;
            PhasorIm = Phasor_Im;
            this.Fi = Fi;
            // A null roel leaves Roel at zero instead of failing the cast to Complex.
            Roel = roel is null ? new Complex(0, 0) : (Complex)roel;

        }

        /// <summary>
        /// Reads only the first four entries, in the order modulus, x, y, z; an array shorter than
        /// four throws IndexOutOfRangeException, and the double-valued properties stay zero.
        /// </summary>
        public PhasorData(float[] initArray)
        {
            FmodVal = initArray[0];
            FxVal = initArray[1];
            FyVal = initArray[2];
            FzVal = initArray[3];

        }
    }



    public class DebugErrorItem
    {
        public XGSLabDebugErr Type { get; set; }
        public int Index1 { get; set; }
        public int Index2 { get; set; }
        public int LayerId { get; set; }
        public double Limit { get; set; }
        public bool CellOk { get; set; }
        public string Name { get; set; }
       

        public DebugErrorItem(XGSLabDebugErr _type, int _idx1, int _idx2, int _layerId, double _limit, bool _cellOk)
        {
            Type = _type;
            Index1 = _idx1;
            Index2 = _idx2;
            LayerId = _layerId;
            Limit = _limit;
            CellOk = _cellOk;
            // Name is set to an empty string so that it is not null when this shorter constructor
            // is used.
            Name = "";
        }

        public DebugErrorItem(XGSLabDebugErr _type, int _idx1, int _idx2, int _layerId, double _limit, bool _cellOk, string _name) 
        {
            Type = _type;
            Index1 = _idx1;
            Index2 = _idx2;
            LayerId = _layerId;
            Limit = _limit;
            CellOk = _cellOk;
            Name = _name;
        }



    }


}
