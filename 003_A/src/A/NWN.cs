namespace A
{
    /// <summary>
    /// One scheduled run: the on and off tags and the values (frequency, energisation, striking
    /// distance, uniform soil resistivity, impedance, multilayer soil) it varies, as text; empty
    /// text leaves the value as the project has it.
    /// </summary>
    public class NWN
    {
        public NWN()
        {
        }

        public NWN(string onTag, string offTag, string frequency, string energisation, string strikingDistance, string uniformSoilRho, string impedance, string multilayer)
        {
            OnTag = onTag;
            OffTag = offTag;
            Frequency = frequency;
            Energisation = energisation;
            StrikingDistance = strikingDistance;
            UniformSoilRho = uniformSoilRho;
            Impedance = impedance;
            Multilayer = multilayer;
        }

        public string OnTag { get; set; }

        public string OffTag { get; set; }

        public string Frequency { get; set; }

        public string Energisation { get; set; }

        public string StrikingDistance { get; set; }

        public string UniformSoilRho { get; set; }

        public string Impedance { get; set; }

        public string Multilayer { get; set; }
    }
}
