/*
 * Holds one off-diagonal cell of the R, L and C matrices, as NetsMatrixRLC builds it, with 1-based
 * row and column.
 */
namespace XGSLabData.Classes.Support
{
    public class MutualRLC
    {
        public MutualRLC(int row, int column, double r, double l, double c)
        {
            this.Row = row;
            this.Column = column;
            this.RValue = r;
            this.LValue = l;
            this.CValue = c;
        }

        public int Row { get; set; }

        public int Column { get; set; }

        public double RValue { get; set; }

        public double LValue { get; set; }

        public double CValue { get; set; }
    }
}
