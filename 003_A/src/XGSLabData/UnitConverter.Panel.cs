namespace XGSLabData
{
    /// <summary>
    /// The two conversions the project panel calls. Unlike FeetToMeters/MetersToFeet, their flag
    /// asks for the conversion: true converts, false leaves the value as it is.
    /// </summary>
    public static partial class UnitConverter
    {
        /// <summary>
        /// A length given in feet, in metres. The panel's imperial choice lists (steps, spacings,
        /// reach distances) are round feet values of the same size as the metric lists beside them.
        /// </summary>
        public static double Convert(double feet, bool convert)
        {
            return FeetToMeters(feet, !convert);
        }

        /// <summary>
        /// A length kept in metres, in feet: the shield's height grids written for a project in
        /// English units, and the snap step (MainWindow.PostProc converts the same snap with ImperialConversion,
        /// whose lengths go from metres to feet).
        /// </summary>
        public static float ConvertLength(float meters, bool convert)
        {
            return (float)MetersToFeet(meters, !convert);
        }
    }
}
