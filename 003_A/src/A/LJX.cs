namespace A
{
    /// <summary>One cell of the impedance matrix grid: 1-based row and column, the impedance in rectangular (Zre, Zim) and polar (Zmod, Zphase in degrees) form.</summary>
    public class LJX
    {
        public LJX(int row, int column, double zre, double zim, double zmod, double zphase)
        {
            Row = row;
            Column = column;
            Zre = zre;
            Zim = zim;
            Zmod = zmod;
            Zphase = zphase;
        }

        public int Row { get; set; }

        public int Column { get; set; }

        public double Zre { get; set; }

        public double Zim { get; set; }

        public double Zmod { get; set; }

        public double Zphase { get; set; }
    }
}
