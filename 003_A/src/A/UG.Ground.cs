using System;
using System.Collections.Generic;
using System.Numerics;
using XGSLabData.Classes.Support;
using XGSLabData.db;

namespace A
{
    // The conductor, coating and ground formulas the element builder (HG) calls. Each formula is in
    // no file, so each throws.
    public static partial class UG
    {
        /// <summary>A conductor value from the frequency, its resistivity and relative permeability (HG's num, handed to the ground impedances).</summary>
        public static double O(double frequency, double rho, double mur, IApplication project)
        {
            throw new NotSupportedException("UG.O(f, rho, mur, project): the conductor's frequency term is in no file");
        }

        /// <summary>The shunt admittance per unit length of a coated conductor (diameter, coating thickness, resistivity, permittivity; HG).</summary>
        public static Complex AN(IApplication project, double diameter, double thickness, double rhoCoating, double epsrCoating)
        {
            throw new NotSupportedException("UG.AN(project, d, t, rho, epsr): the coating admittance is in no file");
        }

        /// <summary>The internal impedance per unit length of a conductor from its link properties (HG).</summary>
        public static Complex O(LinkProperties link, IApplication project)
        {
            throw new NotSupportedException("UG.O(link, project): the conductor impedance is in no file");
        }

        /// <summary>The coating impedance per unit length of a conductor (diameter, coating thickness; HG).</summary>
        public static Complex O(IApplication project, double diameter, double thickness)
        {
            throw new NotSupportedException("UG.O(project, d, t): the coating impedance is in no file");
        }

        /// <summary>The ground impedance of an element at or above depth 0 (self when the flag is true, mutual when false; HG).</summary>
        public static Complex O(IApplication project, List<SoilLayerItems> layers, XGSLab.ElementEx element, SoilParameter soil, double value, double z, bool self)
        {
            throw new NotSupportedException("UG.O(project, layers, element, soil, value, z, self): the ground impedance is in no file");
        }

        /// <summary>The ground impedance of a buried element from the wave and propagation terms (self when the flag is true, mutual when false; HG).</summary>
        public static Complex O(Complex wave, Complex propagation, IApplication project, int bundle, XGSLab.ElementEx element, SoilParameter soil, List<SoilLayerItems> layers, double depth, double frequency, double value, bool self)
        {
            throw new NotSupportedException("UG.O(wave, gamma, project, ...): the buried ground impedance is in no file");
        }

        /// <summary>The earthing impedances at a conductor end (HG reads the first as the end's Ze).</summary>
        public static Complex[] O(IApplication project, List<SoilLayerItems> layers, LinkProperties link, XGSLab.ElementEx element, SoilParameter soil, List<SoilZoneItems> zones)
        {
            throw new NotSupportedException("UG.O(project, layers, link, element, soil, zones): the end earthing impedance is in no file");
        }
    }
}
