using System;
using System.Collections.Generic;
using System.Numerics;
using XGSLabData.db;

namespace A
{
    public partial class LTN
    {
        // The steps CalculationManager's transient run asks of its calculation data; how each assembles its
        // part from the project is in no file.

        /// <summary>Data PIN hands to UG.O with the layers (gii) for a soil that is neither four-layer nor multi-zone; no file shows its type or sets it.</summary>
        public object gim;

        /// <summary>What PIN's public XN() asks of the data it holds (no caller of that XN is in the files).</summary>
        public void O()
        {
            // What this step does is in no file.
            throw new NotSupportedException("LTN.O(): what it does is in no file.");
        }

        /// <summary>The soil data of the elements at the current frequency (CalculationManager's transient steps, after the layers' effective values are set).</summary>
        public void O(IApplication app, List<SoilLayerItems> layers, SoilParameter soil)
        {
            // How the soil values of the elements (ghw, gia, gij ...) are assembled is in no file.
            throw new NotSupportedException("LTN.O(app, layers, soil): the assembly of the elements' soil data is in no file.");
        }

        /// <summary>The element geometry of the conductors and their library data (CalculationManager's transient steps): fills the gir/gis element sets.</summary>
        public void O(IApplication app, int firstSet, int secondSet, List<Conductors> conductors, List<LibConductors> libConductors, List<LibLines> libLines, List<LibCables> libCables, List<LibSC> libSC, List<LibMaterials> libMaterials)
        {
            // How the conductors are cut into elements (ghl ... ghs, gir, gis, git) is in no file.
            throw new NotSupportedException("LTN.O(app, sets, conductors, libraries): the assembly of the element geometry is in no file.");
        }

        /// <summary>The right-hand side of the step for the per-unit injection pu (CalculationManager's transient steps).</summary>
        public void O(Complex pu, IApplication app, int elements)
        {
            // How the injection vector is built from the project is in no file.
            throw new NotSupportedException("LTN.O(pu, app, n): the assembly of the right-hand side is in no file.");
        }

        /// <summary>Starts a pass of CalculationManager's trigger loop anew (before the data is rebuilt for the devices triggered so far).</summary>
        public void AN()
        {
            // What a pass resets (and what it keeps of the triggered devices) is in no file.
            throw new NotSupportedException("LTN.AN(): the reset of a trigger pass is in no file.");
        }
    }
}
