namespace PRIROBEXLibrary.Enums
{
    /// <summary>
    /// Unit system of a project. The callers name the two systems in many ways; every name of the
    /// metric system has the value of <see cref="Metric"/>, every name of the imperial system the
    /// value of <see cref="English"/>, so that a value parsed under one name compares equal to the
    /// other names of the same system.
    /// </summary>
    public enum ProjectUnits
    {
        Metric = 0,
        English = 1,

        metric = Metric, Metri = Metric, Metrical = Metric, eMetric = Metric, Meter = Metric,
        meters = Metric, M = Metric, Md = Metric, MW = Metric, MKS = Metric, Mksa = Metric,
        SI = Metric, e_SI = Metric, International = Metric, Sistema_M = Metric, SYSTEM = Metric,
        mm = Metric, Millimeters = Metric, CentiMeters = Metric, cMeters = Metric,
        meters_MN_m = Metric, metric_imperial = Metric, Normative = Metric, U1 = Metric,
        Sistema_Métrico = Metric,

        ENGLISH = English, eEnlgish = English, Imperial = English, FreedomUnits = English,
        US_UNITS = English, inches = English, U = English, U2 = English,
    }
}
