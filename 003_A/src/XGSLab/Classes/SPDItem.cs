using System;

namespace XGSLab.Classes
{
    /// <summary>
    /// A surge protection device at one element of a conductor: its kind (electrode or tower
    /// end), trigger threshold, and during a transient run the last voltage-to-threshold ratio and
    /// whether it has triggered.
    /// </summary>
    [Serializable]
    public class SPDItem
    {
        public SPDItem(int idElement, int idConductor, string type, double vth, bool triggered)
        {
            IDElement = idElement;
            IDConductor = idConductor;
            Type = type;
            Vth = vth;
            Triggered = triggered;
        }

        public int IDElement { get; set; }
        public int IDConductor { get; set; }
        public string Type { get; set; }
        public string Name { get; set; }
        public double Vth { get; set; }
        public double V_VthRatio { get; set; }
        public bool Triggered { get; set; }
    }
}
