/*
 * Builds the HTML tooltip text for result graphs: one public method formats a conductor element's
 * results and another formats a single point or node value with its coordinates. The element path
 * reads the element, its enabled conductor and the project soil data, and derives several complex
 * quantities from them. A label helper then fills a UKN with captions for the graph type, and a
 * selector picks which quantity to print. Both paths join fields with "; " and "<br>". When the
 * units are not SI, length units inside captions are rewritten by a private string helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text.RegularExpressions;
using devDept.Geometry;
using XGSLab;
using XGSLabData.db;
using PRIROBEXLibrary.Enums;
using XGSLabGlobals.Enums;
using EG = XGSLabGlobals.Enums.EnumerationGraph;

namespace A
{
    /// <summary>
    /// All members are static, and the only shared state is the label strings below, which no
    /// method writes.
    /// </summary>
    public class NBN
    {
        //Coordinates Labels
        static string _strEX = "X = ";
        static string _strEY = "Y = ";
        static string _strEZ = "Z = ";
        //Nodes Graph Labels
        static string _strNodeEssAlt = "Essmax";
        static string _strNodeEPRAlt = "EPR";
        static string _strNodeRefVAlt = "Node Reference Voltage";
        static string _strNodeRefVModAlt = "Node Reference Voltage Modulus";
        static string _strNodeEgsAlt = "Egs";
        static string _strNodeRefVAngleAlt = "Node Reference Voltage Angle";
        static string _strNodeVModAlt = "Node Voltage Modulus";
        static string _strNodeTouchVAlt = "Touch Voltage";
        static string _strNodeVAlt = "Node Voltage";
        static string _strNodeGsMinAlt = "GsMin";
        static string _strNodeEss = "Essmax";
        static string _strNodeEPR = "EPR";
        static string _strNodeRefV = "Node Reference Voltage";
        static string _strNodeRefVMod = "Node Reference Voltage Modulus";
        static string _strNodeEgs = "Egs";
        static string _strNodeRefVAngle = "Node Reference Voltage Angle";
        static string _strNodeVMod = "Node Voltage Modulus";
        static string _strNodeTouchV = "Touch Voltage";
        static string _strNodeV = "Node Voltage";
        static string _strNodeGsMin = "GsMin";
        /// <summary>
        /// Prefixes for the three parts of the three-part EPR and GPR plots, chosen by NumParts.
        /// </summary>
        static string _strEPoint1V = "V1 = ";
        static string _strEPoint2V = "V2 = ";
        static string _strEPoint3V = "V3 = ";
        /// <summary>
        /// The Old variants are chosen when the limits type is Minimal.
        /// </summary>
        static string _strNodeVTOld = "Touch Voltage Old";
        static string _strNodeVT = "Touch Voltage";
        static string _strNodeETOld = "Ut Old";
        static string _strNodeET = "Ut";
        static string _strNodeETUDischarge = "Utdc"; // Touch on Capacitor 

        /// <summary>
        /// Builds the tooltip for element AN. It starts with a header holding the element index C,
        /// the centre coordinates and Tag. Unless the module is MarineObstruction, values chosen by
        /// graph type JN follow. NN is an optional reference element. The XN argument is replaced
        /// by a lookup before it is used.
        /// </summary>
        public static string O(IApplication O, ElementEx AN, ElementEx NN, Conductors XN, ProjectUnits FN, EnumerationGraph JN)
        {
            // Resolved once so the branches below compare plain ints; the label helper and the
            // selector read the same map again.
            int GraphType = (int)AJX.GraphResMap[JN];
            string d = "";
            string e = "";
            string f = "";
            string i = "";
            string k = "";
            string b = "";
            string s = "; ";
            string co = "<br>";
            // Fixed captions that only the GPR branch reads, each passed through XL.O with 20 and
            // then suffixed with "; ".
            string x = XL.O("GPR = ", 20) + s;
            string y = XL.O("GPR Real = ", 20) + s;
            string z = XL.O("GPR Imag. = ", 20) + s;
            string elemMod = XL.O("Element = ", 20) + s;
            string elemRe = XL.O("Element Real = ", 20) + s;
            string elemIm = XL.O("Element Imag. = ", 20) + s;
            // The element length and cs_d_m, passed through ImperialConversion.O with the flag set
            // for English units; t divides most per-length values below, so a zero length yields
            // infinite or NaN results.
            double t = ImperialConversion.O(AN.dv_l, FN == ProjectUnits.English);
            double yy = ImperialConversion.O(AN.cs_d_m, FN == ProjectUnits.English);
            // SmallHoli scaled by 0.001; it is only used as a divisor in complex11.
            double vo = O.GResults.SmallHoli * 0.001;
            SoilParameter materialSV = YB.ksg(O);
            List<SoilLayerItems> items1 = YB.ksh(O);
            List<SoilZoneItems> list = YB.ksm(O);
            ProjectInfo pri = YB.krv(O);
            // Centre of the element is the midpoint of start and end plus the project translation,
            // e.g. xs 0, xe 10 and TranslationX 100 give 105; Z is the negated midpoint, so zs 1
            // and ze 3 give -2.
            double num1 = (AN.ly_xs + AN.ly_xe) / 2.0 + pri.TranslationX;//X center position
            double num2 = (AN.ly_ys + AN.ly_ye) / 2.0 + pri.TranslationY;//Y center position
            double num3 = -1.0 * (AN.ly_zs + AN.ly_ze) / 2.0;//Z center position
            Complex complex1 = new Complex(AN.el_V_Re, AN.el_V_Im);//Formarttable voltage
            Complex complex2 = new Complex(AN.el_I_Re, AN.el_I_Im);//Formarttable current
            Complex complex3 = new Complex(AN.el_E_Re, AN.el_E_Im) / t;//Formarttable Electric Field
            // Replaces the XN argument with the enabled conductor whose idx equals AN.C;
            // SingleOrDefault throws if two enabled conductors share that idx, and it yields null
            // if none does.
            XN = O.Project.ctx.Conductors.Where(w => w.Enabled == true).ToList().SingleOrDefault(w => w.idx == AN.C);
            Complex complex4 = new Complex(XN.el_yc_Re, XN.el_yc_Im);//Branch Y
            // complex6 is the element's J minus the Zt value returned by BVN.O; complex7 divides
            // it by t, and complex8 divides it by t times pi times yy.
            Complex complex5 = BVN.O(AN, O, AN.el_Zt_Re, AN.el_Zt_Im);//Zt
            Complex complex6 = new Complex(AN.el_J_Re - complex5.Real, AN.el_J_Im - complex5.Imaginary);//J in complex
            Complex complex7 = complex6 / t;//Formarttable density current 
            Complex complex8 = complex6 / (t * 3.141592653589793 * yy);//Formarttable current density 
            // Divides by the unconverted dv_l and then by the conductor's branch Y.
            Complex complex9 = complex6 / AN.dv_l / complex4;
            Complex complex10 = BVN.O(O, materialSV, AN, items1, list);// Impedance at node
            // Ratio of complex9 to the node impedance times vo, scaled by a fixed constant.
            Complex complex11 = 2.5464790894703255 * complex9 / (complex10 * vo);
            double num4 = (AN.el_Z_Re - AN.el_Zl_Re);//Resistenace Factor to calculating Ib
            double num5 = (AN.el_Z_Im - AN.el_Zl_Im);//Reactence  Factor to calculating Ib
            // The squared current magnitude times the resistance or reactance difference, per
            // length t; e.g. I = 3+4i gives 25, and with Z_Re - Zl_Re = 2 and t = 10 the real part
            // is 5.
            double num6 = (Math.Pow(AN.el_I_Re, 2.0) + Math.Pow(AN.el_I_Im, 2.0)) * num4 / t;//Ib Real Part
            double num7 = (Math.Pow(AN.el_I_Re, 2.0) + Math.Pow(AN.el_I_Im, 2.0)) * num5 / t;//Ib Imaginary Part
            Complex complex12 = new Complex(num6, num7);//Formarttable Ib
            // These stay zero without a reference element; the GPR branch, their only reader, also
            // requires NN.
            Complex complex13 = new Complex();
            Complex complex14 = new Complex();
            if (NN != null)
            {
                complex13 = new Complex(NN.el_V_Re, NN.el_V_Im);//Formarttable voltage reference
                complex14 = new Complex(AN.el_V_Re, AN.el_V_Im) - new Complex(NN.el_V_Re, NN.el_V_Im);
            }

            // ToolTips
            UKN toolTips = new UKN();
            NBN.O(toolTips, O, JN);
            // Header captions are looked up through ((MainApplication)O).O.O, so the IApplication
            // must actually be a MainApplication or the cast throws; each caption is stored on the
            // UKN and also used in the text.
            d = XL.O(((MainApplication)O).O.O("Element"), 15) + s;
            toolTips.UN = d;
            e = XL.O(((MainApplication)O).O.O("X"), 20) + s;
            toolTips.VN = e;
            f = XL.O(((MainApplication)O).O.O("Y"), 20) + s;
            toolTips.IN = f;
            i = XL.O(((MainApplication)O).O.O("Z"), 20) + s;
            toolTips.QN = i;
            k = XL.O(((MainApplication)O).O.O("Tag"), 15) + s;
            toolTips.CN = k;

            // Argument order must match the selector's parameter order, since the selector returns
            // one of them by position.
            Complex complex15 = NBN.O(JN, complex7, complex8, complex1, complex2, complex3, complex9, complex12, complex11);

            // Coordinate captions go through the unit-replacement helper; the values go through
            // ImperialConversion.O with the English flag and then through XL.O with 4.
            b = d + AN.C.ToString() + co +
                NBN.O(e, FN) + XL.O(ImperialConversion.O(num1, FN == ProjectUnits.English), 4) + co +
                NBN.O(f, FN) + XL.O(ImperialConversion.O(num2, FN == ProjectUnits.English), 4) + co +
                NBN.O(i, FN) + XL.O(ImperialConversion.O(num3, FN == ProjectUnits.English), 4) + co +
                k + AN.Tag;
            // For MarineObstruction the tooltip ends after the header and tag.
            if (O.Module != XGSLabModule.MarineObstruction)
            {
                // GPR needs a reference element; with NN null the graph falls to the last branch
                // and prints only the selected quantity.
                if (GraphType == (int)ResultsGraphType.GPR && NN != null)
                {
                    b = b + co + toolTips.fwo + XL.O(complex15.Magnitude, 4) +
                        co + toolTips.fwp + XL.O(complex15.Real, 4) +
                        co + toolTips.EN + XL.O(complex15.Imaginary, 4) +
                        "<br><br>" + x + XL.O(complex13.Magnitude, 4) +
                        co + y + XL.O(complex13.Real, 4) +
                        co + z + XL.O(complex13.Imaginary, 4) +
                        co + elemMod + XL.O(complex14.Magnitude, 4) +
                        co + elemRe + XL.O(complex14.Real, 4) +
                        co + elemIm + XL.O(complex14.Imaginary, 4);
                }
                else if (GraphType == (int)ResultsGraphType.EMagForces)
                {
                    // Every force row is read at this position, so ElemIdx order must match the
                    // rows; an element missing from ElemIdx gives -1 here and the indexing below
                    // throws.
                    int index = O.PostPro.ResEMaF.ElemIdx.IndexOf(AN.idx);
                    // Non-SI output converts through ImperialConversion.CN(1f), applied as a single multiplier.
                    float factor = FN == ProjectUnits.SI ? 1f : ImperialConversion.CN(1f);
                    List<List<float>> maxForces = O.PostPro.ResEMaF.EMagnForces4Arrows_MAX.Values;
                    List<List<float>> sumForces = O.PostPro.ResEMaF.EMagnForcesSum.Values;
                    // Rows 0 to 3 of the max forces and rows 1 to 3 of the sums are scaled by
                    // factor and divided by t, and row 3 is negated in both; the seven values line
                    // up with captions 0 to 6.
                    double force0 = factor * maxForces[0][index] / t;
                    double force1 = factor * maxForces[1][index] / t;
                    double force2 = factor * maxForces[2][index] / t;
                    double force3 = -1.0 * factor * maxForces[3][index] / t;
                    double sum1 = factor * sumForces[1][index] / t;
                    double sum2 = factor * sumForces[2][index] / t;
                    double sum3 = -1.0 * factor * sumForces[3][index] / t;
                    b = b + co + toolTips.ToolTipsForcePlotString[0] + XL.O(force0, 4) +
                        co + toolTips.ToolTipsForcePlotString[1] + XL.O(force1, 4) +
                        co + toolTips.ToolTipsForcePlotString[2] + XL.O(force2, 4) +
                        co + toolTips.ToolTipsForcePlotString[3] + XL.O(force3, 4) +
                        co + toolTips.ToolTipsForcePlotString[4] + XL.O(sum1, 4) +
                        co + toolTips.ToolTipsForcePlotString[5] + XL.O(sum2, 4) +
                        co + toolTips.ToolTipsForcePlotString[6] + XL.O(sum3, 4);
                    toolTips.fwv = AN.C;
                }
                else
                {
                    b = b + co + toolTips.fwo + XL.O(complex15.Magnitude, 4) +
                        co + toolTips.fwp + XL.O(complex15.Real, 4) +
                        co + toolTips.EN + XL.O(complex15.Imaginary, 4);
                    toolTips.fwv = AN.C;
                }
            }
            return b;
        }
        /// <summary>
        /// Fills the three value captions fwo, fwp and EN for the graph type, or appends seven
        /// force captions for EMagForces. Units come from parsing AN.Settings.FN as ProjectUnits,
        /// so a name outside the enum makes Enum.Parse throw. SI gives [V] and [kA]; any other unit
        /// system gives [mV] and [A].
        /// </summary>
        private static void O(UKN O, IApplication AN, EnumerationGraph NN)
        {
            string sa = "; ";
            ProjectUnits pr = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), AN.Settings.FN);
            string sl1 = pr == ProjectUnits.SI ? "[V]" : "[mV]";
            string sl0 = pr == ProjectUnits.SI ? "[kA]" : "[A]";
            switch ((int)AJX.GraphResMap[NN])
            {
                case (int)ResultsGraphType.Network:
                    O.fwo = XL.O("Reference Voltage " + sl1 + " = ", 15) + sa;
                    O.fwp = XL.O("U.V. " + sl1 + " = ", 15) + sa;
                    O.EN = XL.O("Ang. U.V. " + sl1 + " = ", 15) + sa;
                    break;
                // Same captions as Network.
                case (int)ResultsGraphType.NetworkEMagn:
                    O.fwo = XL.O("Reference Voltage " + sl1 + " = ", 15) + sa;
                    O.fwp = XL.O("U.V. " + sl1 + " = ", 15) + sa;
                    O.EN = XL.O("Ang. U.V. " + sl1 + " = ", 15) + sa;
                    break;
                case (int)ResultsGraphType.Densitycurrent:
                    O.fwo = XL.O("J Modulus [A/m<sup>2</sup>] = ", 15) + sa;
                    O.fwp = XL.O("J Real [A/m<sup>2</sup>] = ", 15) + sa;
                    O.EN = XL.O("J Imag. [A/m<sup>2</sup>] = ", 15) + sa;
                    break;
                case (int)ResultsGraphType.GPR:
                    O.fwo = XL.O("Element.Voltage = ", 15) + sa;
                    O.fwp = XL.O("Element.U.V. = ", 15) + sa;
                    O.EN = XL.O("Element.Ang. U.V. = ", 15) + sa;
                    break;
                case (int)ResultsGraphType.Faults_Ife_max:
                    O.fwo = XL.O("[Ife] Modulus Max [rms/kA] = ", 15) + sa;
                    O.fwp = XL.O("[Ife] Real Max [rms/kA] = ", 15) + sa;
                    O.EN = XL.O("[Ife] Imag. Max [rms/kA] = ", 15) + sa;
                    break;
                // Unlike the GPR captions, these end without " = ".
                case (int)ResultsGraphType.GPREMagn:
                    O.fwo = XL.O("Element.Voltage ", 15) + sa;
                    O.fwp = XL.O("Element.U.V. ", 15) + sa;
                    O.EN = XL.O("Element.Ang. U.V. ", 15) + sa;
                    break;
                case (int)ResultsGraphType.Voltages:
                    O.fwo = XL.O("Node.Voltage " + sl1 + " = ", 15) + sa;
                    O.fwp = XL.O("Node.U.V. " + sl1 + " = ", 15) + sa;
                    O.EN = XL.O("Node.Ang. U.V. " + sl1 + " = ", 15) + sa;
                    break;
                case (int)ResultsGraphType.VoltagesEMagn:
                    O.fwo = XL.O("V Modulus = ", 15) + sa;
                    O.fwp = XL.O("V Real = ", 15) + sa;
                    O.EN = XL.O("V Imag. = ", 15) + sa;
                    break;
                case (int)ResultsGraphType.Points:
                    O.fwo = XL.O("Node.Voltage " + sl1 + " = ", 15) + sa;
                    O.fwp = XL.O("Node.U.V. " + sl1 + " = ", 15) + sa;
                    O.EN = XL.O("Node.Ang. U.V " + sl1 + " = ", 15) + sa;
                    break;
                // Entry 0 is value name 0, entries 1 to 3 are the real, imaginary and angle parts,
                // and entries 4 to 6 are value names 1 to 3. The element method reads them by
                // these indices. EMagnForcesGraphVals must be a CRX with at least four names, or
                // the cast or the indexing throws.
                case (int)ResultsGraphType.EMagForces:
                    List<string> EvNames = ((CRX)O.EMagnForcesGraphVals).ValuesNames;
                    O.ToolTipsForcePlotString.Add(XL.O(EvNames[0] + sa + sl0, 15) + sa);
                    O.ToolTipsForcePlotString.Add(XL.O(FieldPart.Real.ToString() + sa + sl0, 15) + sa);
                    O.ToolTipsForcePlotString.Add(XL.O(FieldPart.Imaginary.ToString() + sa + sl0, 15) + sa);
                    O.ToolTipsForcePlotString.Add(XL.O(FieldPart.Angle.ToString() + sa + sl0, 15) + sa);
                    O.ToolTipsForcePlotString.Add(XL.O(EvNames[1] + sa + sl0, 15) + sa);
                    O.ToolTipsForcePlotString.Add(XL.O(EvNames[2] + sa + sl0, 15) + sa);
                    O.ToolTipsForcePlotString.Add(XL.O(EvNames[3] + sa + sl0, 15) + sa);
                    break;
                // No captions are set, and the element method then prints whatever fwo, fwp and EN
                // already hold.
                case (int)ResultsGraphType.None:
                default:
                    break;
            }
        }
        /// <summary>
        /// Returns the argument matching the graph type: Network gives AN, NetworkEMagn NN, GPR and
        /// Faults_Ife_max XN, GPREMagn FN, Voltages JN, VoltagesEMagn EN, Points CN and
        /// Densitycurrent UN. Any other type gives zero. In the element method these are complex7,
        /// complex8, complex1, complex2, complex3, complex9, complex12 and complex11.
        /// </summary>
        private static Complex O(EnumerationGraph O, Complex AN, Complex NN, Complex XN, Complex FN, Complex JN, Complex EN, Complex CN, Complex UN)
        {
            Complex d = new Complex();
            switch (AJX.GraphResMap[O])
            {
                case ResultsGraphType.Network:
                    d = AN;
                    break;
                case ResultsGraphType.NetworkEMagn:
                    d = NN;
                    break;
                case ResultsGraphType.GPR:
                    d = XN;
                    break;
                case ResultsGraphType.Faults_Ife_max:
                    d = XN;
                    break;
                case ResultsGraphType.GPREMagn:
                    d = FN;
                    break;
                case ResultsGraphType.Voltages:
                    d = JN;
                    break;
                case ResultsGraphType.VoltagesEMagn:
                    d = EN;
                    break;
                case ResultsGraphType.Points:
                    d = CN;
                    break;
                case ResultsGraphType.Densitycurrent:
                    d = UN;
                    break;
                default:
                    break;
            }
            return d;
        }
        /// <summary>
        /// Builds the tooltip for point JN with value EN: X, Y and usually Z, then a label picked
        /// from phasor part NN and graph XN. The Points graph returns an empty string, and
        /// Plot3_Points_Utdc leaves out Z.
        /// </summary>
        public static string O(NumParts O, LimitsType AN, PhasorPart NN, EnumerationGraph XN, ProjectUnits FN, Point3D JN, double EN, ResultAreaFrame CN)
        {
            // With BetaDeg 0, the Z that is shown comes from the frame origin rather than from the
            // point.
            if (CN.BetaDeg == 0) JN.Z = CN.OriginAsAbsRef.Z;
            //Nodes Graph Labels
            string a = "";
            string d = "";
            bool isRef = XN.ToString().Contains("Ref");
            // Part values 4 and 8, and any value not listed, leave the label empty.
            switch ((int)NN)
            {
                // -1 means no phasor part, so the label depends on the graph: three-part EPR or
                // GPR plots choose by O, and point touch-voltage plots choose by AN.
                case -1:
                    switch (XN)
                    {
                        case EG.Plot3EPR:
                        case EG.Plot3GPR:
                        case EG.Plot3GPRModulus:
                            if (O == NumParts.Part1)
                            { a = _strEPoint1V; }
                            else if (O == NumParts.Part2)
                            { a = _strEPoint2V; }
                            else if (O == NumParts.Part3)
                            { a = _strEPoint3V; }
                            break;
                        case EG.Points:
                        case EG.Points_Vt:
                            if (AN == LimitsType.Minimal)
                            { a = _strNodeVTOld; }
                            else
                            { a = _strNodeVT; }
                            break;
                        case EG.Points_Ut:
                            if (AN == LimitsType.Minimal)
                            { a = _strNodeETOld; }
                            else
                            { a = _strNodeET; }
                            break;
                    }
                    break;

                case 0:
                    a = isRef ? _strNodeEssAlt : _strNodeEss;
                    break;
                case 1:
                    a = isRef ? _strNodeEPRAlt : _strNodeEPR;
                    break;
                case 2:
                    a = isRef ? _strNodeEgsAlt : _strNodeEgs;
                    break;
                case 3:
                    a = isRef ? _strNodeTouchVAlt : _strNodeTouchV;
                    break;
                case 5:
                    a = isRef ? _strNodeRefVAlt : _strNodeRefV;
                    break;
                case 6:
                    a = isRef ? _strNodeRefVAngleAlt : _strNodeRefVAngle;
                    break;
                case 7:
                    a = isRef ? _strNodeVAlt : _strNodeV;
                    break;
                case 9:
                    a = isRef ? _strNodeRefVModAlt : _strNodeRefVMod;
                    break;
                case 10:
                    a = isRef ? _strNodeVModAlt : _strNodeVMod;
                    break;
                case 11:
                    a = isRef ? _strNodeGsMinAlt : _strNodeGsMin;
                    break;
            }

            // Checked after the switch, so it overrides any label chosen above.
            if (XN == EG.Plot3_Points_Utdc)
            { a = _strNodeETUDischarge; }
            // The label goes through XL.O with 25 and then the unit helper; coordinates are
            // rounded to two places before XL.O with 4, e.g. 12.3456 becomes 12.35.
            a = NBN.O(XL.O(a, 25), FN);
            double X = JN.X;
            double Y = JN.Y;
            double Z = JN.Z;
            string s = "; ";
            string co = "<br>";
            if (XN == EG.Plot3_Points_Utdc)
            {
                d = NBN.O(XL.O(_strEX, 25), FN) + s + XL.O(Math.Round(X, 2), 4) + co;
                d = d + NBN.O(XL.O(_strEY, 25), FN) + s + XL.O(Math.Round(Y, 2), 4) + co;
                // The value is rounded to two places and written with ToString, so it uses the
                // current culture's decimal separator.
                d = d + a + s + Math.Round(EN, 2).ToString();
            }
            else if (XN != EG.Points)
            {
                d = NBN.O(XL.O(_strEX, 25), FN) + s + XL.O(Math.Round(X, 2), 4) + co;
                d = d + NBN.O(XL.O(_strEY, 25), FN) + s + XL.O(Math.Round(Y, 2), 4) + co;
                d = d + NBN.O(XL.O(_strEZ, 25), FN) + s + XL.O(Math.Round(Z, 2), 4) + co;
                d = d + a + s + Math.Round(EN, 2).ToString();
            }
            return d;
        }
        /// <summary>
        /// For non-SI units, e.g. "J [A/m&lt;sup&gt;2&lt;/sup&gt;]" becomes "J
        /// [A/yd&lt;sup&gt;2&lt;/sup&gt;]" because word boundaries sit on both sides of that m,
        /// while "Element" keeps its inner m.
        /// </summary>
        private static string O(string O, ProjectUnits AN)
        {
            if (AN == ProjectUnits.SI)
            { return O; }
            else
            {
                // The "m&deg;C" pattern is replaced first; then only a standalone "m" is replaced,
                // leaving letters inside words untouched.
                O = O.Replace("m&deg;C", "ft<sup>3</sup>&deg;F");
                O = Regex.Replace(O, @"\bm\b", "yd");
                return O;
            }
        }
    }
}
