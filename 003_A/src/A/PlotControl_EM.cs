/*
 * Defines four containers derived from LKN that hold drawing and data state: Bitmap and Graphics
 * surfaces, complex and real arrays, lists, flags, and text fields filled by GDN.O lookups during
 * construction. CKN and UKN wrap some private fields in plain get/set properties. Apart from
 * property accessors, RKN is the only class with a method, an override of O that disposes the
 * bitmaps and Graphics objects it holds before handing over to base.O. UKN is the only class whose
 * constructor does work beyond field initializers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Numerics;
using ValvoZa.Classes.Support;

namespace A
{
    public class EKN : LKN
    {
        public Bitmap O;
        public Graphics fty;
        public UF fuc;
        public ComplexPart fug;
        public PhasorPart fuh;
        public int fui;
        public int fuj;

        /// <summary>
        /// Each text field is filled by GDN.O when an instance is constructed, so every new EKN
        /// repeats these lookups. The same keys reappear in CKN, sometimes under a different field
        /// name (310335 is FN here but EN in CKN).
        /// </summary>
        public string ftz = GDN.O(72796);
        public string AN = GDN.O(72807);
        public string NN = GDN.O(72818);
        public string XN = GDN.O(310318);
        public string FN = GDN.O(310335);
        public string JN = GDN.O(310354);
        public string EN = GDN.O(310375);
        public string CN = GDN.O(310396);
        public string UN = GDN.O(310415);
        public string RN = GDN.O(310436);
        public string VN = GDN.O(310457);
        public string IN = GDN.O(310476);
        public string QN = GDN.O(310497);
        public string BN = GDN.O(310518);
        public string PN = GDN.O(310537);
        public string GN = GDN.O(310558);
        public string ON = GDN.O(310579);
        public string ZN = GDN.O(310600);
        public string WN = GDN.O(310619);
        public string KN = GDN.O(310640);
        public string YN = GDN.O(310661);
        public string HN = GDN.O(310680);
        public string MN = GDN.O(310701);
        public string TN = GDN.O(310722);
        public string DN = GDN.O(310733);
        public string AX = GDN.O(310750);

        /// <summary>
        /// The matrices start as 1×1 instead of null, so reading [0,0] before a real matrix is
        /// assigned yields zero (Complex.Zero or 0.0) rather than a NullReferenceException. This
        /// class does not tie their sizes to each other.
        /// </summary>
        public Complex[,] fua = new Complex[1, 1];
        public double[,] fub = new double[1, 1];
        public double[,] fud = new double[1, 1];
        public double[,] fue = new double[1, 1];
        public double[,] fuf = new double[1, 1];

        public EKN(): base() { }
    }

    /// <summary>
    /// The property setters store the caller's array reference, not a copy, so later writes to that
    /// array by the caller are seen through the property.
    /// </summary>
    public class CKN : LKN
    {
        public Bitmap O;
        public Bitmap AN;
        public Graphics fuk;

        public string LX;
        public string EX;
        public double fun;
        public double fuo;

        private WUX lcParam;
        /// <summary>
        /// Every array starts with one default element, so Length is 1 and index 0 reads as zero
        /// until a setter replaces the array.
        /// </summary>
        private Complex[] vrif = new Complex[1];
        private Complex[] v2d = new Complex[1];
        private Complex[] ut = new Complex[1];
        private Complex[] us = new Complex[1];
        private Complex[] uss = new Complex[1];
        private Complex[] ust = new Complex[1];
        private Complex[] b2d = new Complex[1];
        private Complex[] b2dx = new Complex[1];
        private Complex[] b2dy = new Complex[1];
        private Complex[] b2dz = new Complex[1];
        private Complex[] e2d = new Complex[1];
        private Complex[] e2dx = new Complex[1];
        private Complex[] e2dy = new Complex[1];
        private Complex[] e2dz = new Complex[1];
        private double[] xl = new Double[1];
        private double[] yl = new Double[1];
        private double[] zl = new Double[1];
        private double norm;
        private double normV;
        private double yminAxis;
        private XGSLabGlobals.Enums.ShowLineRes utSelection;
        public int fvl;
        private bool showMod;
        private bool showReal;
        private bool showImaginary;
        /// <summary>
        /// lcComponents and lcParam have no initializer and stay null until their properties are
        /// set.
        /// </summary>
        private bool[,] lcComponents;
        private PlotArea screenSize;

        /// <summary>
        /// The keys differ from EKN's from FN onward (CKN.EN uses 310335, EKN.FN's key), so a field
        /// name shared by both classes need not hold the same text.
        /// </summary>
        public string ful = GDN.O(72796);
        public string fum = GDN.O(72807);
        public string NN = GDN.O(72818);
        public string XN = GDN.O(310318);
        public string FN = GDN.O(316290);
        public string JN = GDN.O(316309);
        public string EN = GDN.O(310335);
        public string CN = GDN.O(310354);
        public string UN = GDN.O(310375);
        public string RN = GDN.O(310396);
        public string VN = GDN.O(310415);
        public string IN = GDN.O(310436);
        public string QN = GDN.O(310457);
        public string BN = GDN.O(310476);
        public string PN = GDN.O(310497);
        public string GN = GDN.O(310518);
        public string ON = GDN.O(316328);
        public string ZN = GDN.O(316349);
        public string WN = GDN.O(310537);
        public string KN = GDN.O(316370);
        public string YN = GDN.O(316393);
        public string HN = GDN.O(316416);
        public string MN = GDN.O(316437);
        public string TN = GDN.O(316460);
        public string DN = GDN.O(316483);
        public string AX = GDN.O(316504);
        public string NX = GDN.O(316527);
        public string XX = GDN.O(310722);
        public string FX = GDN.O(310733);
        public string JX = GDN.O(310750);

        public CKN() : base() { }
        /// <summary>
        /// All properties below are plain pass-throughs with no validation; null arrays, or arrays
        /// of differing lengths, are stored as given.
        /// </summary>
        public WUX LcParam { get => lcParam; set => lcParam = value; }
        public Complex[] Vrif { get => vrif; set => vrif = value; }
        public Complex[] V2d { get => v2d; set => v2d = value; }
        public Complex[] Ut { get => ut; set => ut = value; }
        public Complex[] Us { get => us; set => us = value; }
        public Complex[] Uss { get => uss; set => uss = value; }
        public Complex[] Ust { get => ust; set => ust = value; }
        public Complex[] B2d { get => b2d; set => b2d = value; }
        public Complex[] B2dx { get => b2dx; set => b2dx = value; }
        public Complex[] B2dy { get => b2dy; set => b2dy = value; }
        public Complex[] B2dz { get => b2dz; set => b2dz = value; }
        public Complex[] E2d { get => e2d; set => e2d = value; }
        public Complex[] E2dx { get => e2dx; set => e2dx = value; }
        public Complex[] E2dy { get => e2dy; set => e2dy = value; }
        public Complex[] E2dz { get => e2dz; set => e2dz = value; }
        public double[] Xl { get => xl; set => xl = value; }
        public double[] Yl { get => yl; set => yl = value; }
        public double[] Zl { get => zl; set => zl = value; }
        public double Norm { get => norm; set => norm = value; }
        public double NormV { get => normV; set => normV = value; }
        public double YminAxis { get => yminAxis; set => yminAxis = value; }
        public XGSLabGlobals.Enums.ShowLineRes UTSelection { get => utSelection; set => utSelection = value; }
        public bool ShowMod { get => showMod; set => showMod = value; }
        public bool ShowReal { get => showReal; set => showReal = value; }
        public bool ShowImaginary { get => showImaginary; set => showImaginary = value; }
        public bool[,] LcComponents { get => lcComponents; set => lcComponents = value; }
        public PlotArea ScreenSize { get => screenSize; set => screenSize = value; }
    }

    public class UKN : LKN
    {
        /// <summary>
        /// O starts empty, while fwl–fwp and EN–QN start null.
        /// </summary>
        public string O = "";
        public int fvr;
        public int fvs;
        public Bitmap fvt;
        public double fvu;
        public double fvv;

        /// <summary>
        /// Like CKN's arrays, these start with one zero element rather than null.
        /// </summary>
        public double[] fvw = new double[1];
        public double[] fvx = new double[1];
        public double[] fvy = new double[1];
        private ERX<float> emagnForcesGraphVals;
        private List<string> toolTipsForcePlotString = new List<string>();
        /// <summary>
        /// fwb, fwd, fwe, fwf and fwg start null. fwc, fwh and the tool-tip list start empty, so
        /// only these can be appended to right after construction.
        /// </summary>
        public List<JLX> fwb;
        public List<Tuple<Color, double, double>> fwc = new List<Tuple<Color, double, double>>();
        public List<double> fwd;
        public List<string> fwe;
        public List<int> fwf;
        public List<string> fwg;
        public List<string> fwh = new List<string>();
        public bool fwi;
        public bool fwj;
        public bool fwk;

        public string fwl;
        public string fwm;
        public string fwn;
        public string fwo;
        public string fwp;

        public double NN;
        public double XN;
        public double FN;
        public double JN;
        public string EN;
        public string CN;
        public string UN;
        public string RN;
        public string VN;
        public string IN;
        public string QN;
        public int fwr;
        public int fws;
        public double fwt;
        public string[] fwu;
        public int fwv;
        /// <summary>
        /// Being readonly, this flag can be set only in the constructor.
        /// </summary>
        private readonly bool isFromEMEffectsForm;
        private List<TextBoxDistrib> textBoxes = new List<TextBoxDistrib>();

        public UKN()
        {
            // The graph-values object is built here from four GDN.O texts; the public setter can
            // still replace it later.
            EMagnForcesGraphVals = new ERX<float>(new List<string>() { GDN.O(128400), GDN.O(316550), GDN.O(316563), GDN.O(316576) });

            // The flag is copied once at construction, so later changes to DH.IsFromEMEffectsForm
            // do not reach an existing instance. When the source reads false, the field keeps its
            // default of false.
            if (DH.IsFromEMEffectsForm)
                isFromEMEffectsForm = true;
        }

        public ERX<float> EMagnForcesGraphVals { get => emagnForcesGraphVals; set => emagnForcesGraphVals = value; }
        public List<string> ToolTipsForcePlotString { get => toolTipsForcePlotString; set => toolTipsForcePlotString = value; }
        /// <summary>
        /// AN returns the private list itself, not a copy, so callers that add to it change this
        /// instance's list.
        /// </summary>
        public List<TextBoxDistrib> AN { get => textBoxes; set => textBoxes = value; }
        public bool IsFromEMEffectsForm => isFromEMEffectsForm;
    }

    public class RKN : LKN
    {
        public Graphics fwx;
        public Graphics AN;
        public Graphics NN;
        public Bitmap fwy;
        public Bitmap fwz;
        public Bitmap fxa;

        public List<CheckWarning> fxb;
        public List<ProjectCheckError> fxc;
        public List<List<int>> fxd;
        public bool fxe;

        public double fxf;
        public string fxg;
        public string fxh;
        public string fxi;
        public string XN;
        public string FN;
        public string JN;
        public string EN;

        public RKN() : base() { }

        /// <summary>
        /// Releases the six drawing objects held here, skipping any still null. The fields are not
        /// reset afterwards, so they keep referencing the disposed objects.
        /// </summary>
        public override void O()
        {
            if (fwy != null) fwy.Dispose();
            if (fwz != null) fwz.Dispose();
            if (fxa != null) fxa.Dispose();
            if (fwx != null) fwx.Dispose();
            // This is the Dispose call on AN.
            if (AN != null) AN.Dispose();
            if (NN != null) NN.Dispose();

            // The base cleanup runs last, after this class's own objects are released.
            base.O();
        }
    }
}
