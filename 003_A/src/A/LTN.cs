using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// Calculation data of a grounding simulation. Only the message lists are written here: the
    /// matrices, element geometry and the methods that fill them are used by NHN, PIN and YVN,
    /// whose assembling logic exists nowhere in the files.
    /// </summary>
    public class LTN
    {
        /// <summary>Error texts logged while the coefficients are built.</summary>
        public List<string> gjc = new List<string>();

        /// <summary>Simulation warnings.</summary>
        public List<string> gjd = new List<string>();

        /// <summary>Simulation errors.</summary>
        public List<string> gje = new List<string>();

        /// <summary>Simulation faults, each shown as a warning message.</summary>
        public List<string> gjf = new List<string>();
    }
}
