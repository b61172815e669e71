using XGSLabData;

namespace A
{
    /// <summary>
    /// Lengths for display: a value kept in metres is shown in feet when the flag asks for the
    /// imperial units, and left as it is otherwise.
    /// </summary>
    public static class ImperialConversion
    {
        public static double XN(double value, bool displayInImperialForImperial = true)
        {
            return UnitConverter.MetersToFeet(value, !displayInImperialForImperial);
        }

        public static double O(double value, bool displayInImperial = true)
        {
            return XN(value, displayInImperial);
        }

        /// <summary>
        /// A force factor shown in imperial units when the project is not metric (MMN's and BVN.ColourRange's
        /// force arrows, NBN's force tooltip, each called with 1): the same conversion DH.ForcesAndDrawing's force
        /// factor calls as UN.
        /// </summary>
        public static float CN(float value) => UN(value);

        /// <summary>
        /// A value shown in imperial units when the project is not metric (BEX's value line, with a
        /// unit text other than the length's; JBN's hole size; DH.ForcesAndDrawing's length factor). Which unit it
        /// converts is a hidden text, so it is not supported.
        /// </summary>
        public static double AN(double value)
        {
            throw new System.NotSupportedException("ImperialConversion.AN: the unit converted is a hidden text.");
        }

        /// <summary>
        /// A length kept in metres, shown in feet when the flag asks for the imperial units (O under
        /// the name CadManager.EntityInfoAndInit's shape sizes and the post-processing's snap step use, with the same
        /// flag: convert, or the project is not metric).
        /// </summary>
        public static double AN(double value, bool displayInImperial)
        {
            return O(value, displayInImperial);
        }

        /// <summary>
        /// Weights per length in imperial units (kg/m to lb/ft) when the flag asks for them: the
        /// same export factor as XGSLabData.db.Scaler.EN, of which ImperialConversion's XN/O are the twins (DH.ForcesAndDrawing's
        /// density factor).
        /// </summary>
        public static double EN(double value, bool imperial = true)
        {
            return XGSLabData.db.Scaler.EN(value, imperial);
        }

        /// <summary>
        /// Stresses in imperial units (MPa to psi) when the flag asks for them: XGSLabData.db.Scaler.JN
        /// (DH.ForcesAndDrawing's stress factor, UYN's short-circuit stress).
        /// </summary>
        public static double JN(double value, bool imperial = true)
        {
            return XGSLabData.db.Scaler.JN(value, imperial);
        }

        /// <summary>
        /// A force in pounds-force (DH.ForcesAndDrawing's section force for English projects): newtons divided
        /// by the N per lbf that UnitTextEdit/XglTextBoxUM use for EJ.Force.
        /// </summary>
        public static float UN(float value)
        {
            return (float)(value / UnitTextEdit.FactorOf(EJ.Force));
        }

        /// <summary>
        /// DH.ForcesAndDrawing's cross-section area factor for English projects. Its unit is a hidden text (the
        /// English area label is named DE_sect_mm2), so it is not supported.
        /// </summary>
        public static double NN(double value)
        {
            throw new System.NotSupportedException("ImperialConversion.NN(double): the English area unit is a hidden text.");
        }
    }
}
