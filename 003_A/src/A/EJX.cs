namespace A
{
    /// <summary>One cell of the R, X, L, C grid derived from the impedance matrix: 1-based row and column and the four values.</summary>
    public class EJX
    {
        public EJX(int row, int column, double rValue, double xValue, double lValue, double cValue)
        {
            Row = row;
            Column = column;
            RValue = rValue;
            XValue = xValue;
            LValue = lValue;
            CValue = cValue;
        }

        public int Row { get; set; }

        public int Column { get; set; }

        public double RValue { get; set; }

        public double XValue { get; set; }

        public double LValue { get; set; }

        public double CValue { get; set; }
    }
}
