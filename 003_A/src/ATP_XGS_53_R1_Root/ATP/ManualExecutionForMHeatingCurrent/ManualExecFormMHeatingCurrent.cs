/*
 * Computes the short-circuit electromagnetic forces and the resulting bending stresses on rigid
 * conductors, whether single or split into sub-conductors, and shows the results on the form.
 * DataExecution runs the whole chain: it reads the selections, then derives the peak factor, the
 * applied forces, the frequency ratios and the response factors, then the stresses, the withstand
 * verdict and the support loads. The private properties below are the shared state of that chain.
 * Helpers such as Fst, Vtfc and Fe read SCpeakFactor, SubCond_ns and the bundle values, so they
 * give meaningful results only after DataExecution has set those values. LoadDataGraphicSupport
 * then copies the results into the display controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Numerics;


using devDept.Eyeshot;

using PRIROBEXLibrary;

using XglCadLibrary;

using XGSLabData;

using XGSLabGlobals;
using XGSLabGlobals.Enums;

using ValvoZa;

using VeldaVik;




namespace ATP_XGS_53_R1_Root.ATP.ManualExecutionForMHeatingCurrent
{
    public partial class ManualExecFormMHeatingCurrent
    {
        /// <summary>
        /// The selections start at their "no selection" values. DataExecution relies on its
        /// selection handlers to set them before any formula uses them.
        /// </summary>
        private ShortCircuitType SCTypeSelected { get; set; } = ShortCircuitType.NoSelected;
        private SwitchGearSpanArrangType SpanTypeSelected { get; set; } = SwitchGearSpanArrangType.NoSelection;
        private BlodlePiecesAim BundlePiecesAimSelected { get; set; } = BlodlePiecesAim.NoSelection;
        /// <summary>
        /// Stored as a vector but not read anywhere in this file.
        /// </summary>
        private Vector3 SupportVersor { get; set; }

        /// <summary>
        /// Per-span-type coefficient table. Each row is looked up by the span type's integer value
        /// minus one, and d_k, delta_j, V1 and V2 are read from it.
        /// </summary>
        private DataTable Table3IEC { get; set; }

        private bool IsThereXGSAfreq { get; set; } = false;
        private Vector2? SectionForce { get; set; } = null;
        private bool IsBundle { get; set; } = false;

        private double SCcurrent { get; set; } = 0;
        /// <summary>
        /// Optional externally supplied forces, one per axis. Both entries must hold a value before
        /// they replace the built-in force formula.
        /// </summary>
        private double? XGSA_FD_Ik { get; set; } = null;
        private double?[] XGSA_FD_Force { get; set; } = new double?[] { null, null };
        private double IEC60865_Force_m { get; set; }
        private double SubCondForce_s { get; set; } = 0;
        /// <summary>
        /// Applied peak force for each axis: index 0 feeds the Jyy stress and the Fxx support
        /// loads, and index 1 feeds the Jxx stress and the Fyy support loads.
        /// </summary>
        private double[] Fapplied_xx_yy { get; set; } = new double[] { 0, 0 };

        private double RoverX { get; set; } = 0;
        private double SCpeakFactor { get; set; }
        private double DistSupports_lm { get; set; } = 0;
        private double DistMainCond_a { get; set; } = 0;

        /// <summary>
        /// Number of sub-conductors. Every branch tests it with "&gt; 1", so 0 and 1 both mean a
        /// single conductor.
        /// </summary>
        private double SubCond_ns { get; set; } = 0;
        private double BundleLeng_ls { get; set; } = 0;
        private double BundlePieces_k { get; set; } = 0;
        private double BundlePiecesMass_mz { get; set; } = 0;

        private bool AutoReclose { get; set; } = false;

        /// <summary>
        /// Dead-load force for each axis, in the same index order as Fapplied_xx_yy. DLStress is
        /// derived from it.
        /// </summary>
        private double[] DLforce  { get; set; } = new double[] { 0, 0 };
        private double DLStress { get; set; }
        private double DLLoad_A { get; set; }
        private double DLLoad_B { get; set; }

        /// <summary>
        /// Ratio of the conductor's natural frequency about each axis to EMFrequency. Multiplying
        /// back by EMFrequency gives the frequency shown in the results.
        /// </summary>
        private double Fcm_over_f_Jxx { get; set; }
        private double Fcm_over_f_Jyy { get; set; }
        private double EMFrequency { get; set; }

        /// <summary>
        /// The same ratio for a sub-conductor between bundle pieces. It stays 0 for a single
        /// conductor.
        /// </summary>
        private double Fcs_over_f { get; set; }
        private double Factor_q { get; set; }
        private double TotalCondStress { get; set; }
        private double MainCondStress { get; set; }
        private double SubCondStress { get; set; }
        private bool ConductorWithstand { get; set; }

        private double FxxTot_A { get; set; }
        private double FxxTot_B { get; set; }
        private double FyyTot_A { get; set; }
        private double FyyTot_B { get; set; }

        /// <summary>
        /// Runs the full calculation and display. It returns early, leaving earlier results
        /// untouched, if any required selection is missing.
        /// </summary>
        private void DataExecution()
        {
            PickConductorTypeSelected(null, null);
            // Stops unless the first combo holds a valid item index.
            if (cdp.SelectedIndex > cdp.Properties.Items.Count - 1
                || cdp.SelectedIndex < 0) { return; }

            PickMechDataSelected(null, null);
            // For the next two combos, index 0 is treated as "nothing chosen", so at least index 1
            // is required.
            if (cdr.SelectedIndex < 1) { return; }

            ASCCurrentSelected(null, null);
            if (cdh.SelectedIndex < 1) { return; }

            SelectFaultTypeSelected();

            // The peak factor falls as RoverX grows. For example, RoverX = 0.1 gives 1.02 +
            // 0.98·e^-0.3 ≈ 1.746, and RoverX = 0 gives the upper bound 2.0.
            SCpeakFactor = 1.02 + 0.98 * Math.Exp(-3 * RoverX);

            // Beta scales the force by fault type: √3/2 for two-phase, 1 for three-phase, and 0
            // otherwise, which makes the IEC force zero.
            double Beta = 0;
            if (SCTypeSelected == ShortCircuitType.Bifase) { Beta = Math.Sqrt(3) / 2; }
            else if (SCTypeSelected == ShortCircuitType.Trifase) { Beta = 1; }
            else { Beta = 0; }

            // Force over one support span, built from the squared peak of the symmetrical current.
            // For example, I = 10000, Beta = 1, lm = 1 and a = 0.5 give 2E-7·2E8·1/0.5 = 80.
            IEC60865_Force_m = 2E-7 / 1 * Beta * Math.Pow((SCcurrent * Math.Sqrt(2)), 2)
                * DistSupports_lm / DistMainCond_a;

            // Correction factor for the spacing of the main conductors. It is computed from the
            // section shape only for rectangular and angular sections and is 1 for the others.
            double FAC_a;
            if (MechDataDbSelected.CrossSecTypeSelected.Equals(MechDBC.CrossSectionType.Rectangle)
                || MechDataDbSelected.CrossSecTypeSelected.Equals(MechDBC.CrossSectionType.Angular))
            {
                FAC_a = FactorPrDe(DistMainCond_a,
                    (double)MechDataDbSelected.RectH.Value, (double)MechDataDbSelected.RectB.Value);
                // The force between sub-conductors uses the current shared among ns
                // sub-conductors, the bundle piece length, and the effective spacing from
                // FactorPrDw.
                if (SubCond_ns > 1)
                {
                    var Favg_pr_m_a = FactorPrDw(true, MechDataDbSelected);
                    SubCondForce_s = 2E-7 / 1 * Math.Pow(SCpeakFactor * SCcurrent * Math.Sqrt(2) / SubCond_ns, 2)
                        * BundleLeng_ls / Favg_pr_m_a;
                }
                else
                {
                    SubCondForce_s = 0;
                }
            }
            else
            {
                FAC_a = 1;
                if (SubCond_ns > 1)
                {
                    var Favg_pr_m_a = FactorPrDw(false, MechDataDbSelected);
                    SubCondForce_s = 2E-7 / 1 * Math.Pow(SCpeakFactor * SCcurrent * Math.Sqrt(2) / SubCond_ns, 2)
                        * BundleLeng_ls / Favg_pr_m_a;
                }
                else
                {
                    SubCondForce_s = 0;
                }
            }

            // Span-type coefficient used in the natural frequency about both axes.
            double d_k = (double)Table3IEC.Rows[(int)SpanTypeSelected - 1][EJF.d_k];
            double v = Fst(MechDataDbSelected);

            // Natural frequency about each axis comes from the stiffness-to-mass ratio E·1E6·J/m
            // and is divided by EMFrequency to give a ratio. The factor v from Fst lowers it when
            // bundle pieces add mass.
            Fcm_over_f_Jxx = v * (d_k / Math.Pow(DistSupports_lm, 2)
                * Math.Sqrt(MechDataDbSelected.E * 1E6 * MechDataDbSelected.Jm_xx / MechDataDbSelected.Mm)) / EMFrequency;
            Fcm_over_f_Jyy = v * (d_k / Math.Pow(DistSupports_lm, 2)
                * Math.Sqrt(MechDataDbSelected.E * 1E6 * MechDataDbSelected.Jm_yy / MechDataDbSelected.Mm)) / EMFrequency;


            if (SubCond_ns > 1)
            {
                // Sub-conductor natural frequency uses the bundle piece length ls in place of the
                // support span.
                Fcs_over_f = 3.56 / Math.Pow(BundleLeng_ls, 2) * Math.Sqrt(MechDataDbSelected.E * 1E6 * MechDataDbSelected.Js
                    / MechDataDbSelected.Mm) / EMFrequency;
            }
            else
            {
                Fcs_over_f = 0;
            }

            // Plasticity factor q, chosen by section shape. Fco throws for any shape it does not
            // list.
            Factor_q = Fco(MechDataDbSelected);

            // XGSA_FD_Force is always set to an array, so the IEC branch is taken when either
            // element holds no value.
            if (XGSA_FD_Force != null && XGSA_FD_Force[0].HasValue && XGSA_FD_Force[1].HasValue)
            {
                // External per-length forces are scaled by the span, the spacing factor and the
                // square of the peak factor, since force goes with the square of current.
                Fapplied_xx_yy[0] = (double)XGSA_FD_Force[0].Value * DistSupports_lm * FAC_a * Math.Pow(SCpeakFactor, 2);
                Fapplied_xx_yy[1] = (double)XGSA_FD_Force[1].Value * DistSupports_lm * FAC_a * Math.Pow(SCpeakFactor, 2);
            }
            else
            {
                // Without external forces, only the x-x entry is loaded, from the formula result.
                // The y-y entry is forced to 0.
                Fapplied_xx_yy[0] = IEC60865_Force_m * FAC_a * Math.Pow(SCpeakFactor, 2);
                Fapplied_xx_yy[1] = 0;
            }

            if (SubCond_ns > 1)
            {
                // Passes the piece count and the piece orientation to the mechanical data before
                // the stress terms read Ws and the other section values.
                MechDataDbSelected.MechDataBundlePieceSet((int)BundlePieces_k, BundlePiecesAimSelected == BlodlePiecesAim.Equal);
            }

            // The reclosing multipliers default to 1 and are raised through Fcb only when
            // auto-reclose is selected.
            double f_mc_jxx = 1;
            double f_mc_jyy = 1;
            double f_mc_s = 1;

            if (AutoReclose)
            {
                f_mc_jxx = Fcb((double)Fcm_over_f_Jxx);
                f_mc_jyy = Fcb((double)Fcm_over_f_Jyy);
                if (SubCond_ns > 1)
                {
                    f_mc_s = Fcb(Fcs_over_f);
                }
            }

            // Stress response factors from the frequency ratios. The sub-conductor factor stays 0
            // when there is no bundle.
            double s_k_jxx = Fe((double)Fcm_over_f_Jxx);
            double s_k_jyy = Fe((double)Fcm_over_f_Jyy);
            double s_k_s;
            if (SubCond_ns > 1)
            {
                s_k_s = Fe(Fcs_over_f);
            }
            else
            {
                s_k_s = 0;
            }

            double delta_j = (double)Table3IEC.Rows[(int)SpanTypeSelected - 1][EJF.delta_j];

            // Dead-load bending stress for a span, F·l/(8·W), scaled by 1E-6. The force index
            // pairs with the modulus of the other axis name.
            double sigma_g_jyy = 1E-6 * DLforce[0] * DistSupports_lm / (8 * MechDataDbSelected.Wm_yy);
            double sigma_g_jxx = 1E-6 * DLforce[1] * DistSupports_lm / (8 * MechDataDbSelected.Wm_xx);

            // Short-circuit stress per axis combines the response factor, the reclosing factor,
            // the span coefficient and the applied force, using the same F·l/(8·W) form.
            double sigma_k_jyy = 1E-6 * s_k_jxx * f_mc_jxx * delta_j
                * Fapplied_xx_yy[0] * DistSupports_lm / (8 * MechDataDbSelected.Wm_yy);
            double sigma_k_jxx = 1E-6 * s_k_jyy * f_mc_jyy * delta_j
                * Fapplied_xx_yy[1] * DistSupports_lm / (8 * MechDataDbSelected.Wm_xx);

            // The dead-load stress is added, so every later total includes gravity.
            sigma_k_jyy = sigma_k_jyy + sigma_g_jyy;
            sigma_k_jxx = sigma_k_jxx + sigma_g_jxx;

            MainCondStress = 0;

            double sigma_j_s;
            if (SubCond_ns > 1)
            {
                // Sub-conductor stress uses ls/(16·Ws). It is added to the axis that matches the
                // bundle direction, and MainCondStress temporarily holds that combined axis
                // stress.
                sigma_j_s = 1E-6 * s_k_s * f_mc_s * SubCondForce_s * BundleLeng_ls / (16 * MechDataDbSelected.Ws);
                if (MechDataDbSelected.BundleSectionDirSelected == MechDataBundleArrang.IEC60865_parallel)
                {
                    sigma_k_jxx = sigma_k_jxx + sigma_j_s;
                    MainCondStress = sigma_k_jxx;
                }
                else
                {
                    sigma_k_jyy = sigma_k_jyy + sigma_j_s;
                    MainCondStress = sigma_k_jyy;
                }
            }
            else
            {
                sigma_j_s = 0;
            }
            SubCondStress = sigma_j_s;

            TotalCondStress = 0;
            // For tubes the two axes are combined as a vector magnitude. For other shapes they are
            // summed.
            if (MechDataDbSelected.CrossSecTypeSelected.Equals(MechDBC.CrossSectionType.Tube)
                || MechDataDbSelected.CrossSecTypeSelected.Equals(MechDBC.CrossSectionType.TubeAlum))
            {
                TotalCondStress = Math.Sqrt(Math.Pow(sigma_k_jyy, 2) + Math.Pow(sigma_k_jxx, 2));
                DLStress = Math.Sqrt(Math.Pow(sigma_g_jyy, 2) + Math.Pow(sigma_g_jxx, 2));
                // Removes the sub-conductor share from the vector total. It relies on
                // MainCondStress still holding the combined axis value from above, or 0 for a
                // single conductor.
                MainCondStress = Math.Sqrt(Math.Pow(sigma_k_jyy, 2) + Math.Pow(sigma_k_jxx, 2) - Math.Pow(SubCondStress, 2)
                    - 2 * SubCondStress * (MainCondStress - SubCondStress));
            }
            else
            {
                TotalCondStress = sigma_k_jxx + sigma_k_jyy;
                DLStress = sigma_g_jyy + sigma_g_jxx;
                // The main stress is the total minus the sub-conductor stress, which is 0 for a
                // single conductor.
                MainCondStress = TotalCondStress - sigma_j_s;
            }

            // Must run after TotalCondStress, SubCondStress and Factor_q are set, because it reads
            // them.
            ConductorWithstand = IsThereConductorResistance((SubCond_ns > 1), MechDataDbSelected);

            double V1 = (double)Table3IEC.Rows[(int)SpanTypeSelected - 1][EJF.V1];
            double V2 = (double)Table3IEC.Rows[(int)SpanTypeSelected - 1][EJF.V2];

            // Support loads at the two span ends: the span coefficients V1 and V2 times the
            // reclosing factor, the frequency response factor and the applied force. Each axis
            // uses the frequency of its perpendicular axis.
            FxxTot_A = V1 * (f_mc_jyy)
                * Vtfc(Fcm_over_f_Jyy, SCTypeSelected == ShortCircuitType.Trifase) * Fapplied_xx_yy[0];
            FxxTot_B = V2 * (f_mc_jyy) * Vtfc(Fcm_over_f_Jyy, SCTypeSelected == ShortCircuitType.Trifase)
                * Fapplied_xx_yy[0];
            FyyTot_A = V1 * (f_mc_jxx) * Vtfc(Fcm_over_f_Jxx, SCTypeSelected == ShortCircuitType.Trifase)
                * Fapplied_xx_yy[1];
            FyyTot_B = V2 * (f_mc_jxx) * Vtfc(Fcm_over_f_Jxx, SCTypeSelected == ShortCircuitType.Trifase)
                * Fapplied_xx_yy[1];

            cfo.Expanded = true;
            cbc.Expanded = true;
            cbl.Expanded = true;

            // Results are pushed to the controls only after every value above is computed.
            LoadDataGraphicSupport(MechDataDbSelected);
            LoadDrawing(PictureSignalA_Data());
        }

        /// <summary>
        /// Switches the form to the load view: expands and enables the result groups, collapses the
        /// input groups, and disables the short-circuit inputs, which clears them.
        /// </summary>
        private void DrawConductorLoad()
        {
            caz.Expanded = true;
            caz.Enabled = true;

            DrawDataCalculationResults(false);

            cgb.Expanded = true;
            cbb.Expanded = true;
            cfo.Expanded = false;
            cbc.Expanded = false;
            cbl.Expanded = false;
            cce.Expanded = false;

            EnableSCInputs(false);
        }

        /// <summary>
        /// When disabling, the short-circuit inputs are cleared first, so a disabled form never
        /// shows stale values.
        /// </summary>
        private void EnableSCInputs(bool enabled)
        {
            if (!enabled)
            {
                bzx.Value = null;
                cdx.Text = "";
                bzy.Value = null;
                cdz.SelectedIndex = 0;
            }

            ControlEnabler.EnableLabelTextBoxWhole(bzx, cdv, enabled);
            ControlEnabler.EnableLabelTextBoxWhole(cdx, cdw, enabled);
            ControlEnabler.EnableLabelTextBoxWhole(bzy, cea, enabled);

            ControlEnabler.EnableLowerLabelTextBoxWhole(cah, ceb, enabled);

            ControlEnabler.EnableLabelComboBoxWhole(cdz, cdy, enabled);

            ControlEnabler.EnableLabelComboBoxWhole(null, cgo, enabled);
            ControlEnabler.EnableLabelComboBoxWhole(null, cgp, enabled);
            ControlEnabler.EnableLabelTextBoxWhole(null, cgw, enabled);
        }

        /// <summary>
        /// Always hides the first pair of result controls and their layout items. The dead-load
        /// result boxes follow the enabled argument.
        /// </summary>
        private void DrawDataCalculationResults(bool enabled)
        {
            cgf.Enabled = true;
            cgg.Enabled = true;

            cbo.Visible = false;
            cbr.Visible = false;

            cbs.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            cbp.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            ControlEnabler.EnableLabelTextBoxWhole(cbo, cbr, false);
            ControlEnabler.EnableLowerLabelTextBoxWhole(EN, cbq, enabled);
            ControlEnabler.EnableLowerLabelTextBoxWhole(bzu, caw, enabled);
            ControlEnabler.EnableLowerLabelTextBoxWhole(FN, cej, enabled);

            ControlEnabler.EnableLabelTextBoxWhole(null, cgt, enabled);
            ControlEnabler.EnableLabelTextBoxWhole(null, cgr, enabled);
            ControlEnabler.EnableLabelTextBoxWhole(null, cgs, enabled);
        }

        /// <summary>
        /// Force per unit length from the fault current, without the peak factor or the span. It
        /// returns -1 as an "unavailable" marker when no fault type is chosen or when the spacing
        /// or the current is not positive.
        /// </summary>
        private double ConductorReqWithst()
        {
            if (SCTypeSelected != ShortCircuitType.NoSelected && DistMainCond_a > 0)
            {
                if (SCcurrent > 0)
                {
                    double auxCoef = 0;
                    if (SCTypeSelected == ShortCircuitType.Bifase) { auxCoef = Math.Sqrt(3) / 2; }
                    else if (SCTypeSelected == ShortCircuitType.Trifase) { auxCoef = 1; }
                    else { auxCoef = -1; }

                    return (double)2E-7 / 1 * auxCoef * Math.Pow(SCcurrent * Math.Sqrt(2), 2) / DistMainCond_a;
                }
            }
            return -1;
        }

        /// <summary>
        /// Plasticity factor q by section shape. Tube and angular shapes also apply a
        /// wall-thickness correction through the two-argument Fst.
        /// </summary>
        private double Fco(MechDBC mechData)
        {
            switch (mechData.CrossSecTypeSelected)
            {
                case MechDBC.CrossSectionType.Tube:
                {
                    return 1.70;
                }
                case MechDBC.CrossSectionType.TubeAlum:
                {
                    return 1.70 * Fst((double)mechData.Dext.Value, (double)mechData.Thickn.Value);
                }
                case MechDBC.CrossSectionType.Rectangle:
                {
                    return 1.50;
                }
                case MechDBC.CrossSectionType.Angular:
                {
                    return 1.50 * Fst((double)mechData.RectB.Value, (double)mechData.Thickn.Value);
                }
                default:
                {
                    throw new Exception(XglOutput(29085));
                }
            }
        }

        /// <summary>
        /// Frequency factor for bundles. It returns 1 for a single conductor; otherwise the piece
        /// orientation flag is inverted when the bundle direction is not parallel.
        /// </summary>
        private double Fst(MechDBC mechData)
        {
            if (SubCond_ns < 2) { return 1; }

            var IsBundleParallSection = BundlePiecesAimSelected.Equals(BlodlePiecesAim.Equal);
            if (mechData.BundleSectionDirSelected == MechDataBundleArrang.IEC60865_parallel)
            {
                return Fst(IsBundleParallSection, mechData.Mm);
            }
            return Fst(!IsBundleParallSection, mechData.Mm);
        }

        /// <summary>
        /// Returns Phi/√(1+Et·mz), where mz is the piece mass relative to the conductor mass over
        /// the span. For example, k = 3, parallel, mz = 0.5 gives 1.75/√3 ≈ 1.010.
        /// </summary>
        private double Fst(bool IsBundleParallSection, double legthMPrDst)
        {
            var mz = BundlePiecesMass_mz / (SubCond_ns * legthMPrDst * DistSupports_lm);
            double Phi_var;
            double Et_var;
            // Both tables are indexed directly by the piece count k, so k selects entries 0 to 6.
            double[] Et = new double[]
                 { 0.0, 2.5, 3.0, 4.0, 5.00, 6.00, 7.00};
            double[] Kbb = new double[]
                 { 1.0, 1.0, 1.48, 1.75, 2.14, 2.46, 2.77};

            if (IsBundleParallSection)
            {
                Et_var = Et[(int)BundlePieces_k];
                Phi_var = Kbb[(int)BundlePieces_k];
                // With two pieces and ls/lm above 0.33, Et drops to 1.5, and in the parallel case
                // Phi becomes 1.75.
                if ((int)BundlePieces_k == 2)
                {
                    if (BundleLeng_ls / DistSupports_lm > 0.33)
                    {
                        Et_var = 1.5; Phi_var = 1.75;
                    }
                }
            }
            else
            {
                Et_var = Et[(int)BundlePieces_k];
                Phi_var = 1;
                if ((int)BundlePieces_k == 2)
                {
                    if (BundleLeng_ls / DistSupports_lm > 0.33)
                    {
                        Et_var = 1.5;
                    }
                }
            }

            return Phi_var / Math.Sqrt(1 + Et_var * mz);
        }

        /// <summary>
        /// Support-load response factor by frequency ratio band. The peak factor used is capped at
        /// 1.6. In bands from 1.2 up to 2.74 a three-phase fault is held at 1.8; otherwise the
        /// two-phase curve applies.
        /// </summary>
        private double Vtfc(double frequencyRatio, bool IsTrifase = false)
        {
            double v_mf_o;

            if (SCpeakFactor < 1.6) { v_mf_o = SCpeakFactor; }
            else { v_mf_o = 1.6; }

            // Below 0.04 a logarithmic curve is used. The ratio must be positive, since Math.Log
            // of 0 gives -infinity.
            if (frequencyRatio < 0.04)
            {
                return 0.232 + 3.52 * Math.Exp(-1.45 * v_mf_o) + 0.166 * Math.Log(frequencyRatio, 10);
            }
            else if (frequencyRatio >= 0.04 && frequencyRatio < 0.8)
            {
                // Between 0.04 and 0.8 the larger of two logarithmic curves is used.
                double a = 0.839 + 3.52 * Math.Exp(-1.45 * v_mf_o) + 0.6 * Math.Log(frequencyRatio, 10);
                double b = 2.38 + 6 * Math.Log(frequencyRatio, 10);

                return Math.Max(a, b);
            }
            else if (frequencyRatio >= 0.8 && frequencyRatio < 1.2)
            {
                return 1.8;
            }
            else if (frequencyRatio >= 1.2 && frequencyRatio < 1.6)
            {
                if (IsTrifase) { return 1.8; }
                else { return 1.23 + 7.2 * Math.Log(frequencyRatio, 10); }
            }
            else if (frequencyRatio >= 1.6 && frequencyRatio < 2.4)
            {
                if (IsTrifase) { return 1.8; }
                else { return 2.7; }
            }
            else if (frequencyRatio >= 2.4 && frequencyRatio < 2.74)
            {
                if (IsTrifase) { return 1.8; }
                else { return 8.59 - 15.5 * Math.Log(frequencyRatio, 10); }
            }
            else if (frequencyRatio >= 2.74 && frequencyRatio < 3.0)
            {
                return 8.59 - 15.5 * Math.Log(frequencyRatio, 10);
            }
            else if (frequencyRatio >= 3.0 && frequencyRatio < 6.0)
            {
                return 1.50 - 0.646 * Math.Log(frequencyRatio, 10);
            }
            else { return 1; }
        }

        /// <summary>
        /// Stress response factor. Below 0.04 a logarithmic curve applies, from 0.04 up to 0.8 the
        /// curve is capped at 1, and above that it returns 1. The peak factor is capped at 1.6 as
        /// in Vtfc.
        /// </summary>
        private double Fe(double frequencyRatio)
        {
            double v_mf_o;

            if (SCpeakFactor < 1.6) { v_mf_o = SCpeakFactor; }
            else { v_mf_o = 1.6; }

            if (frequencyRatio < 0.04)
            {
                return 0.0929 + 4.49 * Math.Exp(-1.68 * v_mf_o) + 0.0664 * Math.Log(frequencyRatio, 10);
            }
            else
            {
                if (frequencyRatio >= 0.04)
                {
                    if (frequencyRatio < 0.8)
                    {
                        return Math.Min(0.756 + 4.49 * Math.Exp(-1.68 * v_mf_o) + 0.54 * Math.Log(frequencyRatio, 10), 1);
                    }
                }
                return 1;
            }
        }

        /// <summary>
        /// Reclosing multiplier: 1.8 up to 0.05, a falling log curve below 1 (0.1 gives 1 + 0.615 =
        /// 1.615), and 1 from 1 upward.
        /// </summary>
        private double Fcb(double frequencyRatio)
        {
            if (frequencyRatio <= 0.05) { return 1.8; }
            else if (frequencyRatio > 0.05 && frequencyRatio < 1) { return 1 - 0.615 * Math.Log(frequencyRatio, 10); }
            else { return 1; }
        }

        /// <summary>
        /// Closed-form spacing factor for rectangular sections, using the spacing and height each
        /// divided by the base (gamma, epsilon). The terms with gamma-1 need gamma ≠ 1 to stay
        /// finite.
        /// </summary>
        private double FactorPrDe(double dist_a, double altez_H, double base_a)
        {
            double gamma = dist_a / base_a;
            double epsilon = altez_H / base_a;
            double kappa = gamma * epsilon / 6;
            double chi = -Math.Log(((gamma + 1) * (gamma + 1) + epsilon * epsilon) / ((gamma + 1) * (gamma + 1)))
                        * Math.Pow((((gamma + 1) / epsilon)), 3);
            double chi_delta = 2 * Math.Log((gamma * gamma + epsilon * epsilon) / (gamma * gamma)) * Math.Pow((gamma / epsilon), 3);
            double chi_beta = -Math.Log(((gamma - 1) * (gamma - 1) + epsilon * epsilon) / ((gamma - 1) * (gamma - 1)))
                        * Math.Pow((gamma - 1) / epsilon, 3);
            double eta = gamma / epsilon * Math.Log(((gamma + 1) * (gamma + 1) + epsilon * epsilon)
                        / (gamma * gamma + epsilon * epsilon));
            double eta_delta = 1 / epsilon * Math.Log(((gamma + 1) * (gamma + 1) + epsilon * epsilon)
                        / ((gamma - 1) * (gamma - 1) + epsilon * epsilon));
            double eta_beta = -gamma / epsilon * Math.Log((gamma * gamma + epsilon * epsilon)
                        / ((gamma - 1) * (gamma - 1) + epsilon * epsilon));
            double phi = Math.Atan(epsilon / (gamma + 1)) * Math.Pow((gamma + 1) / epsilon, 2);
            double phi_delta = -2 * Math.Atan(epsilon / gamma) * Math.Pow(gamma / epsilon, 2);
            double phi_beta = Math.Atan(epsilon / (gamma - 1)) * Math.Pow((gamma - 1) / epsilon, 2);
            double omega = Math.Atan((gamma + 1) / epsilon);
            double omega_delta = -2 * Math.Atan(gamma / epsilon);
            double omega_beta = Math.Atan((gamma - 1) / epsilon);
            return kappa * (chi + chi_delta + chi_beta + 3 * (eta + eta_delta + eta_beta)
                        + 6 * (phi + phi_delta + phi_beta) + 2 * (omega + omega_delta + omega_beta));
        }

        /// <summary>
        /// Effective sub-conductor spacing as 1/Σ(k/x) over sub-conductors 2 to ns. For example,
        /// tubes with Dext = 0.1, clearance 0.05 and ns = 3 give x = 0.15 and 0.30, sum = 10,
        /// result 0.1. Callers use it only when ns &gt; 1, because with no terms the sum is 0.
        /// </summary>
        private double FactorPrDw(bool IsVertRectInBundle, MechDBC db)
        {
            double sum = 0;
            double x = 0;
            for (int i = 2; i <= SubCond_ns; i++)
            {
                if (IsVertRectInBundle)
                {
                    // Rectangular pieces weight each pitch by their own spacing factor. Round
                    // sections use 1/x alone.
                    x = (i - 1) * ((double)db.RectB.Value + (double)db.Clearance.Value);
                    sum = sum + FactorPrDe(x, (double)db.RectH.Value, (double)db.RectB.Value) / x;
                }
                else
                {
                    x = (i - 1) * ((double)db.Dext.Value + (double)db.Clearance.Value);
                    sum = sum + 1 / x;
                }
            }
            return 1 / sum;
        }

        /// <summary>
        /// Withstand check: the total stress must stay below q times the yield stress, and for
        /// bundles the sub-conductor stress must also stay below the plain yield stress.
        /// </summary>
        private bool IsThereConductorResistance(bool IsEveryConductorOk, MechDBC mechData)
        {
            if (IsEveryConductorOk)
            {
                if (TotalCondStress < Factor_q * mechData.YieldPointStress)
                {
                    return SubCondStress < mechData.YieldPointStress;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return TotalCondStress < Factor_q * mechData.YieldPointStress;
            }
        }

        private void LoadDataGraphicSupport(MechDBC mechData)
        {
            // Shows the unscaled per-length force, which can be -1 when the inputs are incomplete.
            bzw.Value = ConductorReqWithst();
            cdm.Text = SCpeakFactor.ToString(NumberFormats.Real);
            cdt.Text = SubCond_ns.ToString(NumberFormats.Integer);

            CN.Value = Fapplied_xx_yy[0];
            cag.Value = Fapplied_xx_yy[1];

            if (SubCond_ns > 1)
            {
                cah.Value = SubCondForce_s;
            }

            // The lower of the two natural frequencies is shown and tested. Below 2.75 the
            // indicator turns orange; otherwise it turns lime.
            cas.Text = (Math.Min(Fcm_over_f_Jxx, Fcm_over_f_Jyy) * EMFrequency).ToString(NumberFormats.Real);
            cat.Text = Factor_q.ToString(NumberFormats.Real);

            cab.Value = (mechData.YieldPointStress * Factor_q);
            AN.Value = MainCondStress;
            bzt.Value = SubCondStress;
            XN.Value = TotalCondStress;
            UN.Value = FxxTot_A;
            cad.Value = FxxTot_B;
            NN.Value = FyyTot_A;
            cac.Value = FyyTot_B;

            if (Math.Min(Fcm_over_f_Jxx, Fcm_over_f_Jyy) * EMFrequency < 2.75)
            {
                cgh.Properties.Appearance.BackColor = Color.Orange;
                cgh.Text = LO(29142) + Environment.NewLine + LO(29167);
            }
            else
            {
                cgh.Properties.Appearance.BackColor = Color.Lime;
                cgh.Text = LO(29198) + Environment.NewLine + LO(29223);
            }

            // The withstand result is shown as lime for pass and red for fail.
            if (ConductorWithstand)
            {
                cbx.Properties.Appearance.BackColor = Color.Lime;
                cbx.Text = LO(29142);
            }
            else
            {
                cbx.Properties.Appearance.BackColor = Color.Red;
                cbx.Text = LO(29198);
            }

            // Dead-load totals are multiplied by the number of sub-conductors and are shown only
            // when that option is checked.
            if (cgf.Checked)
            {
                bzu.Value = SubCond_ns * DLforce[0];
                FN.Value = SubCond_ns * DLforce[1];
                EN.Value = DLStress;
            }
        }

        /// <summary>
        /// Clears every result field and turns both status indicators back to light gray.
        /// </summary>
        private void ResetDrawingInputs()
        {
            cdm.Text = "";
            FN.Text = "";
            bzu.Text = "";
            EN.Text = "";
            CN.Text = "";
            cag.Text = "";
            cah.Text = "";
            cas.Text = "";
            cgh.Text = "";
            cgh.Properties.Appearance.BackColor = Color.LightGray;
            cat.Text = "";
            cab.Text = "";
            AN.Text = "";
            bzt.Text = "";
            XN.Text = "";
            cbx.Text = "";
            cbx.Properties.Appearance.BackColor = Color.LightGray;
            UN.Text = "";
            cad.Text = "";
            NN.Text = "";
            cac.Text = "";
        }
    }
}
