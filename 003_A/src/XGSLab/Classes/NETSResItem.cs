namespace XGSLab.Classes
{
    /// <summary>
    /// One NETS result row: a cell port and phase with its current I, voltage U and power P + jQ
    /// split into real and imaginary parts.
    /// </summary>
    public class NETSResItem
    {
        public int CellNum { get; set; }
        public int PortNum { get; set; }
        public string Phase { get; set; }
        public string CablePart { get; set; }
        public int InOut { get; set; }
        public string CellTag { get; set; }
        public string CellName { get; set; }
        public double I_Re { get; set; }
        public double I_Im { get; set; }
        public double U_Re { get; set; }
        public double U_Im { get; set; }
        public double P { get; set; }
        public double Q { get; set; }
        public double Vth { get; set; }
        public bool Triggered { get; set; }
        /// <summary>Marks the rows shown in the filtered result window.</summary>
        public bool aurh { get; set; }
    }
}
