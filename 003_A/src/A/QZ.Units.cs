using PRIROBEXLibrary.Enums;

namespace A
{
    public partial class QZ
    {
        // Values stored in metric units shown in the project's units. FZ's headers show which
        // unit each one turns into for an imperial project: "(m)" -> "[ft]", "(mm)" -> "[in]",
        // "(mm2)" -> "[AWG/MCMil]" (thousands of circular mils, the section unit the conductor
        // editor uses for imperial projects, "in and kcmil").

        /// <summary>A length in metres (lengths, point coordinates) in the project's units: feet for an imperial project.</summary>
        protected double NN(double metres) => XGSLabData.UnitConverter.MetersToFeet(metres, yu == ProjectUnits.Metric);

        /// <summary>A length in millimetres (diameters, thicknesses) in the project's units: inches for an imperial project.</summary>
        protected double XN(double millimetres) => FromMilimitersEnglish(millimetres);

        /// <summary>A section in mm² in the project's units: kcmil (1 kcmil = 0.506707479 mm²) for an imperial project.</summary>
        protected double FN(double squareMillimetres) => yu == ProjectUnits.Metric ? squareMillimetres : squareMillimetres / 0.506707479;
    }
}
