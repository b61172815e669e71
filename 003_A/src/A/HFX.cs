namespace A
{
    /// <summary>
    /// Constants of the program: message codes, number formats, names of standards and new
    /// library records, file and folder names, bitmap sizes, limits, tolerances and physical
    /// constants. Only the members the parts read are here; each value follows from its
    /// callers' names, comments and use.
    /// </summary>
    public static class HFX
    {
        // Message codes: the second argument of a Messages entry (kind, code, text).
        public const string CF = "Info";
        public const string DF = "SimulationWarning";
        public const string HF = "Warning";
        public const string IF = "Error";
        public const string KF = "SimulationError";
        public const string OF = "Error";
        public const string PF = "Debug";
        public const string QF = "Control";
        public const string RF = "Info";
        public const string SF = "Error";
        public const string TF = "Question";
        public const string UF = "Success";
        public const string WF = "Information";
        public const string ZF = "Error";
        public const string InfoColor = "Info";
        public const string WarningColor = "Warning";

        // Number formats for ToString: CJ edited values, EJ shown values, JJ whole numbers.
        public const string CJ = "0.####";
        public const string EJ = "0.###";
        public const string JJ = "0";

        // Names of the safety standards, as the standard panels show and compare them.
        public const string RL = "IEEE 80-2013";
        public const string MJ = "IEC 61936-1:2010";
        public const string TJ = "UNE-EN 50522:2011";
        public const string AL = "UNE-HD 61936-1:2014";
        public const string NL = "ITU-T 61936-2:2021";
        public const string XL = "User";
        public const string FL = "UNE 20448:2011";
        public const string DJ = "DIN VDE 0141";
        public const string CL = "UK 6674";
        public const string UL = "ATC";
        // Shield standards 1 and 2, looked for in the chosen shield standard text.
        public const string JL = "IEC";
        public const string EL = "IEEE";

        // Descriptions of new library records; a number and a closing mark follow them.
        public const string KJ = "New conductor (";
        public const string HJ = "New cable";
        public const string YJ = "New line";
        public const string NewConductorName = "New conductor";

        // The two CAD layers whose name and id stay fixed.
        public const string QL = "0";
        public const string BL = "Background";

        // Result views: the key of the drawn view (GJ) and the two others of the view list.
        public const string GJ = "2D";
        public const string OJ = "3D";
        public const string SJ = "1D";
        // The single title marker of the frequency legend.
        public const string VN = "*";
        // Names of the debug checks on conductor steps above and below ground.
        public const string BJ = "Conductor step";
        public const string PJ = "Element length";
        // Calculation region names: shield regions (type 4) and line calculations.
        public const string IL = "SHIELD";
        public const string SL = "LINE";

        // Translator: resource base name (JN) and application prefix (NN).
        public const string JN = "A.Properties.Resources";
        public const string NN = "XGSLab";

        // Files under the application folder, and the file the shell opens.
        public const string AF = "Example.sdf";
        public const string NF = "UserManual.pdf";
        public const string DX = "Examples.pdf";
        public const string WX = "Validation.pdf";
        public const string KX = "Document1.pdf";
        public const string YX = "Document2.pdf";
        public const string HX = "Document3.pdf";
        public const string MX = "Document4.pdf";
        public const string ZL = "ReleaseNotes.pdf";

        // Project storage: folders under the user's folders, and the lock file extension.
        public const string EX = "\\Config";
        public const string UX = "\\UserFiles";
        public const string VX = "\\Shared";
        public const string GX = "lock";

        // Calculation server settings: ini file, project id, section and key, process name.
        public const string AN = "Server.ini";
        public const string FF = "Server.ini";
        public const int O = 1;
        public const string PL = "Server";
        public const string GL = "Port";
        public const string FN = "CalcServer";

        // Bitmap of result pictures and scales: width UN, height CN + 1.
        public const int UN = 100;
        public const int CN = 299;

        // Counts and limits.
        public const int IN = 10;           // levels of a distribution picture
        public const int KN = 100;          // points of a graph
        public const int WN = 200;          // points of a line drawn as single spheres
        public const int YN = 100;          // integration points
        public const int ZN = 1000;         // points of a calculation line
        public const int BN = 10;           // upper frequency limit, MHz
        public const int PN = 1;            // lower frequency limit, MHz
        public const int RN = 100000;       // elements calculated without asking
        public const int ON = 10000;        // start of the minimum search; zone count warning
        public const int QN = 100000;       // distance bound, m
        public const int GN = 1000000;      // catenary parameter at and above which a conductor is straight

        // Tolerances and factors.
        public const double NX = 0.001;     // geometric tolerance, mm-to-m factor, area margin
        public const double KSkinCoef = 0.001;
        public const double TN = 1.0E-6;    // relative error, pipe diameter below which there is no pipe
        public const double TX = 1.0E-6;    // lowest frequency
        public const double HN = 1.0E-9;    // rounding noise of R and X
        public const double MN = 0.01;      // size of a marker box, distance from Z = 0
        public const double AX = 0.01;      // distance margin
        public const double CX = 50.0;      // shortest element, in conductor diameters
        public const double RX = 10.0;      // margin, in outer diameters
        public const double IX = 1.0E7;     // impedance of an untriggered device
        public const double XN = 5.0;       // far/near split, in filament lengths
        public const double XX = 1.0;       // segment size
        public const double QX = 1.0;       // horizontal fragment length at level 3
        public const double BX = 1.0;       // vertical fragment length at level 3

        // Physical constants.
        public const double OX = 8.854187817E-12;             // permittivity of vacuum, F/m
        public const double ZX = 4.0E-7 * System.Math.PI;     // permeability of vacuum, H/m
        public const double PX = 1.7810724179901979;          // exp(Euler's constant)
    }
}
