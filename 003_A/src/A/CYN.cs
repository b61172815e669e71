/*
 * Keeps the two indices passed to WorkRange together with many public arrays, scalars and
 * references that other code fills and reads. The only logic is O, which checks column 1 of XN and
 * reports the label through VL.AN when it had to replace zeros.
 */
using System.Collections.Generic;
using ValvoZa.Classes.Support;
using XGSLabGlobals.Enums;
using System.Numerics;
using XGSLabData.db;


namespace A
{
    /// <summary>
    /// Per-pair data keyed by the two indices passed to WorkRange. label is reported through VL.AN when O
    /// replaces any zero entries.
    /// </summary>
    public class CYN : WorkRange
    {
        #region FIELDS
        public ValvoZa.Classes.Support.FD_MF_EF_Forces fzk;

        public CYN(int firstIndex,int secondIndex,string label="")
            : base(firstIndex,secondIndex,0,"")
        {
            // The base gets an empty string, so this label is held only in the private field that
            // O reports.
            this.label = label;
        }


        public System.Numerics.Complex[,] fzl;
        public System.Numerics.Complex[,] AN;
        public System.Numerics.Complex[,] NN;
        public System.Numerics.Complex[,] XN;        
        public System.Numerics.Complex fzm;
        public System.Numerics.Complex fzn;
        public System.Numerics.Complex fzo;


        public void O()
        {
            int count = 0;

            // The scan starts at row 1, so row 0 is never checked. XN needs at least two columns
            // for index 1 to exist, and a null XN throws at GetLength.
            for (int i = 1; i < this.XN.GetLength(0); i++)
            {
                if (this.XN[i, 1] == 0)
                {
                    // Example: for a 4x2 XN with zeros in rows 0 and 2, only row 2 becomes 1e-10
                    // and count ends at 1.
                    this.XN[i, 1]= 0.0000000001;
                    count++;
                }
            }

            // The label is reported once per call, however many entries were replaced.
            if (count > 0) { VL.AN(this.label); }
        }

        public List<JLX> fzp;     
        public double fzq;
        public double fzr;
        public double fzs;
        public XGSLabGlobals.Enums.DBCalcType fzt;
        public XGSLabGlobals.Enums.EnumSoilLayers fzu;
        public XGSLabData.db.SoilParameter fzv;
        public List<string> fzz = new List<string>();
        public System.Numerics.Complex[] fzw;
        public int[,] fzx;
        public System.Numerics.Complex fzy;
        public System.ComponentModel.BackgroundWorker gaa;
        private string label;
        #endregion
    }
}
