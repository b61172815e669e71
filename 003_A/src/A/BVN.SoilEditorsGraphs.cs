/*
 * Works on soil data and on the application's result windows through static helpers on BVN. One
 * group derives numbers from the soil model: a complex value for a field point, chosen by the
 * signs of the point and source heights; default reference resistivity and permittivity when none
 * are stored; and 2π divided by the imaginary part of a complex value taken at the working
 * frequency. A second group sets enabled, read-only and colour state on DevExpress editors and
 * layout items. The rest copies import rows into the project context, renumbers conductors, shifts
 * stored coordinates, and finds or closes chart windows by graph type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using PRIROBEXLibrary.Classes;
using XGSLab.Forms;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;
using FD_IPosInt = System.Numerics.Complex;

namespace A
{
    public static partial class BVN
    {
        /// <summary>
        /// Picks one of six helper calls from the signs of z and sourceZ. A point at z &gt;= 0
        /// branches on whether sourceZ is zero, positive or negative, and so does a point below
        /// zero. Each branch builds its own value with FieldGeometry.O from the source and field
        /// coordinates, mirroring or scaling the heights differently, and passes it on. A NaN z
        /// takes the z &lt; 0 side. If sourceZ is NaN, none of the sourceZ comparisons hold and
        /// Complex.Zero is returned.
        /// </summary>
        public static Complex O(IApplication Ig, HUX medium, double x, double y, double z, double sourceX, double sourceY, double sourceZ, double frequency)
        {
            // These keep their defaults when a branch does not need them. zero is what comes back
            // when no branch runs.
            double value = 0.0;
            double value2 = 0.0;
            Complex zero = Complex.Zero;
            if (z >= 0.0)
            {
                // The source and field heights are scaled by FieldGeometry.FN for this medium and frequency
                // before the distance is taken. The field height is mirrored with -z.
                value = FieldGeometry.O(sourceX, sourceY, FieldGeometry.FN(frequency, medium.O, 0.0, 0.0) * sourceZ, x, y, FieldGeometry.FN(frequency, medium.O, 0.0, 0.0) * -z);
                // value is computed before this split but is read only by the sourceZ == 0 and
                // sourceZ > 0 branches; the negative-source branch builds its own.
                if (sourceZ == 0.0)
                {
                    zero = BVN.AN(medium, frequency, value, z);
                }
                else if (sourceZ > 0.0)
                {
                    // value2 uses the unscaled source height and the mirrored field height, so NN
                    // receives both this value and the scaled one from above.
                    value2 = FieldGeometry.O(sourceX, sourceY, sourceZ, x, y, -z);
                    zero = BVN.NN(medium, frequency, value2, value, z, sourceZ);
                }
                else if (sourceZ < 0.0)
                {
                    // Here the field height is scaled but not mirrored, and sourceZ is passed as
                    // it is.
                    double value3 = FieldGeometry.O(sourceX, sourceY, sourceZ, x, y, FieldGeometry.FN(frequency, medium.O, 0.0, 0.0) * z);
                    zero = BVN.XN(medium, frequency, value3, z);
                }
            }
            else if (sourceZ == 0.0)
            {
                // With the point below zero and the source at zero, only medium.AN and the
                // frequency are passed, so the coordinates play no part.
                zero = BVN.AN(medium.AN, frequency);
            }
            else if (sourceZ > 0.0)
            {
                // Reverses the z >= 0 pattern: here the source height is scaled and the field
                // height is kept as given.
                double value3 = FieldGeometry.O(sourceX, sourceY, FieldGeometry.FN(frequency, medium.O, 0.0, 0.0) * sourceZ, x, y, z);
                zero = BVN.O(medium, frequency, value3, sourceZ);
            }
            else if (sourceZ < 0.0)
            {
                // Uses the raw sourceZ with -z, and this is the only branch that passes Ig on.
                double value3 = FieldGeometry.O(sourceX, sourceY, sourceZ, x, y, -z);
                zero = BVN.O(Ig, medium, frequency, value3);
            }
            return zero;
        }

        /// <summary>
        /// Fills the stored reference resistivity and permittivity only when either of them is
        /// zero; otherwise the stored values are kept. The resistivity becomes the lowest
        /// low-frequency value of the active soil model, searched from HFX.ON downward, and the
        /// permittivity reference is set to 10. Example: layers with Rho_lf 120, 40 and 300 give
        /// 40, provided HFX.ON is larger. YB.O(Ig, false) runs whether or not anything changed.
        /// </summary>
        public static void AN(IApplication Ig)
        {
            double num = HFX.ON;
            double num2 = 10.0;
            ProjectVariable projectVariable = YB.krx(Ig);
            SoilParameter soilParameter = YB.ksg(Ig);
            List<SoilLayerItems> list = YB.ksh(Ig);
            if (projectVariable.ly_rho_lf_ref == 0.0 || projectVariable.ly_epsr_hf_ref == 0.0)
            {
                // A uniform model needs both counts equal to 1. For a combination that none of the
                // three branches covers, num stays HFX.ON. SoilModelLayer 2 is tested before
                // SoilModelZone 2, so layers win when both are set.
                if (soilParameter.SoilModelLayer == 1 && soilParameter.SoilModelZone == 1)
                {
                    num = soilParameter.rhoe_lf;
                }
                else if (soilParameter.SoilModelLayer == 2)
                {
                    foreach (SoilLayerItems soilLayerItems in list)
                    {
                        // Keeps the smallest Rho_lf; an empty layer list leaves num at HFX.ON.
                        num = Math.Min(num, soilLayerItems.Rho_lf);
                    }
                }
                else if (soilParameter.SoilModelZone == 2)
                {
                    foreach (SoilZoneItems soilZoneItems in YB.ksm(Ig))
                    {
                        // Same minimum rule for zones, written as an explicit comparison; an empty
                        // zone list also leaves HFX.ON.
                        if (soilZoneItems.Rhoe_lf < num)
                        {
                            num = soilZoneItems.Rhoe_lf;
                        }
                    }
                }
                projectVariable.ly_rho_lf_ref = num;
                projectVariable.ly_epsr_hf_ref = num2;
                YB.O(Ig, false);
            }
            YB.O(Ig, false);
        }

        /// <summary>
        /// Returns 2π divided by the imaginary part of UG.O, evaluated for the soil at one
        /// frequency, or positive infinity when that frequency is not above zero. In the transient
        /// module the frequency comes from the transient samples, and effective resistivity and
        /// permittivity are recomputed at it with VQN.O on cloned soil and layer objects. Other
        /// modules use the project frequency od_Fq and the inputs as given. Example: an imaginary
        /// part of 0.5 gives 2π / 0.5 ≈ 12.566.
        /// </summary>
        public static double O(IApplication Ig, List<SoilLayerItems> layers, ProjectVariable variable, SoilParameter soil)
        {
            double result = 0.0;
            double num = 0.0;
            List<SoilLayerItems> list = new List<SoilLayerItems>();
            SoilParameter soilParameter = new SoilParameter();
            if (Ig.Module == XGSLabModule.TransientModel)
            {
                // With no transient samples num stays 0 and the method ends with positive
                // infinity, although the soil objects are still cloned.
                num = 0.0;
                if (Ig.ot.Count > 0)
                {
                    // The first sample's magnitude is the reference. The loop starts at that same
                    // sample, whose ratio is 1, so it stops there only if HFX.NX exceeds 1.
                    // Otherwise the first later sample whose magnitude falls below HFX.NX times
                    // the reference sets num. If the reference magnitude is 0, every ratio is
                    // infinity or NaN, no sample qualifies, and the largest F is used.
                    FD_IPosInt pd_IPosInt = new FD_IPosInt((double)Ig.ot[0].Pu_Re, (double)Ig.ot[0].Pu_Im);
                    double num2 = pd_IPosInt.Magnitude;
                    foreach (TransientData transientData in Ig.ot)
                    {
                        pd_IPosInt = new FD_IPosInt((double)transientData.Pu_Re, (double)transientData.Pu_Im);
                        double num3 = pd_IPosInt.Magnitude;
                        if (num3 / num2 < HFX.NX)
                        {
                            num = transientData.F;
                            break;
                        }
                    }
                    // Also reached when the qualifying sample itself has F equal to 0, since that
                    // cannot be told apart from no match.
                    if (num == 0.0)
                    {
                        num = Ig.ot.Max((TransientData xxs) => xxs.F);
                    }
                }
                // The effective values are written on the objects returned by EntityHelper.Clone,
                // and only those clones go to UG.O. Each of the two properties calls VQN.O
                // separately with the same arguments.
                soilParameter = EntityHelper.Clone<SoilParameter>(soil);
                soilParameter.rhoe_eff = VQN.O(Ig, soil.rhoe_lf, soil.epsre_hf, (SoilFreqDep)soil.CalcModel, num).Rho;
                soilParameter.epsre_eff = VQN.O(Ig, soil.rhoe_lf, soil.epsre_hf, (SoilFreqDep)soil.CalcModel, num).Eps;
                foreach (SoilLayerItems soilLayerItems in layers)
                {
                    SoilLayerItems soilLayerItems2 = new SoilLayerItems();
                    soilLayerItems2 = EntityHelper.Clone<SoilLayerItems>(soilLayerItems);
                    soilLayerItems2.Rho_eff = VQN.O(Ig, soilLayerItems2.Rho_lf, soilLayerItems2.Epsr_hf, (SoilFreqDep)soil.CalcModel, num).Rho;
                    soilLayerItems2.Epsr_eff = VQN.O(Ig, soilLayerItems2.Rho_lf, soilLayerItems2.Epsr_hf, (SoilFreqDep)soil.CalcModel, num).Eps;
                    list.Add(soilLayerItems2);
                }
            }
            else
            {
                num = variable.od_Fq;
                list = layers;
                soilParameter = soil;
            }
            // A zero or negative frequency, including od_Fq left at 0, gives positive infinity
            // without calling UG.O. An imaginary part of 0 also yields an infinity from the
            // division.
            if (num > 0.0)
            {
                Complex value = UG.O(soilParameter, list, num, Ig.nk.O, HFX.OX, HFX.ZX, HFX.TX);
                result = 6.283185307179586 / value.Imaginary;
            }
            else
            {
                result = double.PositiveInfinity;
            }
            return result;
        }

        /// <summary>
        /// Gives the same 2π / Im result as the soil-aware overload above, but from a closed-form
        /// complex value instead of UG.O. That value is the square root of Ig.nk.O squared times ω
        /// squared times HFX.ZX times HFX.OX, where ω = 2πf. In the transient module f is the
        /// largest sample F, or 0 when there are none; elsewhere it is od_Fq. Example: f = 50 gives
        /// ω ≈ 314.16. Complex.Sqrt returns the principal root, whose real part is never negative.
        /// </summary>
        public static double O(IApplication Ig, ProjectVariable variable)
        {
            double result = 0.0;
            double num = 0.0;
            if (Ig.Module == XGSLabModule.TransientModel)
            {
                num = 0.0;
                if (Ig.ot.Count > 0)
                {
                    num = Ig.ot.Max((TransientData xxs) => xxs.F);
                }
            }
            else
            {
                num = variable.od_Fq;
            }
            double num2 = 6.283185307179586 * num;
            // Frequencies at or below zero skip the root and return positive infinity.
            if (num > 0.0)
            {
                Complex value = Complex.Sqrt(Ig.nk.O * num2 * HFX.ZX * Ig.nk.O * num2 * HFX.OX);
                result = 6.283185307179586 / value.Imaginary;
            }
            else
            {
                result = double.PositiveInfinity;
            }
            return result;
        }

        /// <summary>
        /// Enables or disables an editor and its caption together; either argument may be null and
        /// is then skipped. An enabled control gets a light yellow background (255, 255, 192) and a
        /// disabled one light grey (224, 224, 224). The label only has Enabled changed.
        /// </summary>
        public static void O(Control control, LabelControl label, bool enabled)
        {
            if (label != null)
            {
                label.Enabled = enabled;
            }
            if (control != null)
            {
                control.Enabled = enabled;
                if (enabled)
                {
                    control.BackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
                    return;
                }
                control.BackColor = Color.FromArgb(224, 224, 224);
            }
        }

        /// <summary>
        /// Extension form with the same body as the overload above, so both give the same colours;
        /// a change to one colour scheme needs the same edit here.
        /// </summary>
        public static void AN(this Control control, LabelControl label, bool enabled)
        {
            if (label != null)
            {
                label.Enabled = enabled;
            }
            if (control != null)
            {
                control.Enabled = enabled;
                if (enabled)
                {
                    control.BackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
                    return;
                }
                control.BackColor = Color.FromArgb(224, 224, 224);
            }
        }

        /// <summary>
        /// Keeps the editor enabled and toggles only ReadOnly. Read-only gets a white background,
        /// and editable gets the same light yellow used for enabled controls. By default the call
        /// makes the editor read-only, and a null edit is ignored.
        /// </summary>
        public static void O(this BaseEdit edit, bool readOnly = true)
        {
            if (edit != null)
            {
                edit.Enabled = true;
                edit.ReadOnly = readOnly;
                if (readOnly)
                {
                    edit.BackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue);
                    return;
                }
                edit.BackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
            }
        }

        /// <summary>
        /// Same colour scheme as the LabelControl overload, but paired with a layout EmptySpaceItem
        /// whose Enabled is set along with the control.
        /// </summary>
        public static void O(Control control, EmptySpaceItem space, bool enabled)
        {
            if (space != null)
            {
                space.Enabled = enabled;
            }
            if (control != null)
            {
                control.Enabled = enabled;
                if (enabled)
                {
                    control.BackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
                    return;
                }
                control.BackColor = Color.FromArgb(224, 224, 224);
            }
        }

        /// <summary>
        /// Unlike the other helpers, edit is used without a null check, so callers must pass an
        /// editor; space may be null. Besides the background, this also sets the text colour: black
        /// when enabled, grey when disabled.
        /// </summary>
        public static void O(TextEdit edit, EmptySpaceItem space, bool enabled)
        {
            if (space != null)
            {
                space.Enabled = enabled;
            }
            edit.Enabled = enabled;
            if (enabled)
            {
                edit.BackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, 192);
                edit.ForeColor = Color.Black;
                return;
            }
            edit.BackColor = Color.FromArgb(224, 224, 224);
            edit.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Variant whose enabled state uses a white background instead of light yellow; disabled
        /// stays light grey.
        /// </summary>
        public static void NN(Control control, LabelControl label, bool enabled)
        {
            if (label != null)
            {
                label.Enabled = enabled;
            }
            if (control != null)
            {
                control.Enabled = enabled;
                if (enabled)
                {
                    control.BackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue);
                    return;
                }
                control.BackColor = Color.FromArgb(224, 224, 224);
            }
        }

        /// <summary>
        /// White-when-enabled variant with an EmptySpaceItem partner; both arguments may be null.
        /// </summary>
        public static void AN(Control control, EmptySpaceItem space, bool enabled)
        {
            if (space != null)
            {
                space.Enabled = enabled;
            }
            if (control != null)
            {
                control.Enabled = enabled;
                if (enabled)
                {
                    control.BackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue);
                    return;
                }
                control.BackColor = Color.FromArgb(224, 224, 224);
            }
        }

        /// <summary>
        /// Creates one new ImportData per GSAImportData and adds it to the project context's
        /// ImportData set; nothing here saves the context. Fields are copied one to one, except
        /// that MinLen goes into MinLength and Tag is trimmed, so Tag must not be null. An empty
        /// list adds nothing.
        /// </summary>
        public static void O(IApplication Ig, List<GSAImportData> imports)
        {
            foreach (GSAImportData gsaimportData in imports)
            {
                ImportData importData = new ImportData();
                importData.Background = gsaimportData.Background;
                importData.Enabled = gsaimportData.Enabled;
                importData.Conductor = gsaimportData.Conductor;
                importData.Cover = gsaimportData.Cover;
                importData.Deltaz = gsaimportData.Deltaz;
                importData.MinLength = gsaimportData.MinLen;
                importData.Electrode = gsaimportData.Electrode;
                importData.Ksi = gsaimportData.Ksi;
                importData.Ksr = gsaimportData.Ksr;
                importData.Kui = gsaimportData.Kui;
                importData.Kur = gsaimportData.Kur;
                importData.Layer = gsaimportData.Layer;
                importData.Lr = gsaimportData.Lr;
                importData.IdCondLib = gsaimportData.IdCondLib;
                importData.IdCondType = gsaimportData.IdCondType;
                importData.IdCond = gsaimportData.IdCond;
                importData.RodBlockName = gsaimportData.RodBlockName;
                importData.RodL = gsaimportData.RodL;
                importData.Tag = gsaimportData.Tag.Trim();
                ImportData importData2 = Ig.Project.ctx.ImportData.Add(importData);
            }
        }

        /// <summary>
        /// Numbers the selected conductors 1..n in idx, then calls YB.O(Ig, false). The filter is
        /// the predicate avn.O on the context's local Conductors set, with Ig stored in avn.jml for
        /// it. The second OrderBy replaces the first as the main key; because LINQ sorting is
        /// stable, IsVertical only decides ties in Length.
        /// </summary>
        public static void NN(IApplication Ig)
        {
            BVN.AVN avn = new BVN.AVN();
            avn.jml = Ig;
            List<Conductors> list = new List<Conductors>();
            list = avn.jml.Project.ctx.Conductors.Local.Where(new Func<Conductors, bool>(avn.O)).OrderBy(delegate (Conductors x)
            {
                return x.IsVertical;
            }).OrderBy(delegate (Conductors x)
            {
                return x.Length;
            }).ToList<Conductors>();
            int num = 0;
            while (num < list.Count<Conductors>())
            {
                // Example: lengths 5 (vertical), 3, and 5 (not vertical) get idx 1 for the 3, idx
                // 2 for the non-vertical 5 and idx 3 for the vertical 5, since false sorts before
                // true.
                list[num].idx = num + 1;
                num++;
            }
            YB.O(avn.jml, false);
        }

        /// <summary>
        /// Shifts ly_vv_x1/x2 and ly_vv_y1/y2 by width or height, rounds each result to two
        /// decimals, and returns the same object it changed. Only a rotation of exactly 0 or 180
        /// uses width for x and height for y; every other angle swaps them. When variable is null,
        /// it is loaded with YB.krx(Ig) first.
        /// </summary>
        public static ProjectVariable O(IApplication Ig, int currentColumn, int previousColumn, int currentRow, int previousRow, double rotation, double width, double height, ProjectVariable variable = null, bool invertRows = false)
        {
            if (variable == null)
            {
                variable = YB.krx(Ig);
            }
            // A larger current column subtracts, and an equal or smaller one adds, so a call with
            // equal columns still moves x. Example: x1 = 10, width 2.5, column 3 after column 2 at
            // rotation 0 gives 7.5.
            if (currentColumn > previousColumn)
            {
                if (rotation == 0.0 || rotation == 180.0)
                {
                    variable.ly_vv_x1 = Math.Round(variable.ly_vv_x1 - width, 2);
                    variable.ly_vv_x2 = Math.Round(variable.ly_vv_x2 - width, 2);
                }
                else
                {
                    variable.ly_vv_x1 = Math.Round(variable.ly_vv_x1 - height, 2);
                    variable.ly_vv_x2 = Math.Round(variable.ly_vv_x2 - height, 2);
                }
            }
            else if (rotation == 0.0 || rotation == 180.0)
            {
                variable.ly_vv_x1 = Math.Round(variable.ly_vv_x1 + width, 2);
                variable.ly_vv_x2 = Math.Round(variable.ly_vv_x2 + width, 2);
            }
            else
            {
                variable.ly_vv_x1 = Math.Round(variable.ly_vv_x1 + height, 2);
                variable.ly_vv_x2 = Math.Round(variable.ly_vv_x2 + height, 2);
            }
            // invertRows reverses the row direction: a larger current row subtracts here but adds
            // in the normal case below. Equal rows count as not larger in both cases.
            if (invertRows)
            {
                if (currentRow > previousRow)
                {
                    if (rotation == 0.0 || rotation == 180.0)
                    {
                        variable.ly_vv_y1 = Math.Round(variable.ly_vv_y1 - height, 2);
                        variable.ly_vv_y2 = Math.Round(variable.ly_vv_y2 - height, 2);
                    }
                    else
                    {
                        variable.ly_vv_y1 = Math.Round(variable.ly_vv_y1 - width, 2);
                        variable.ly_vv_y2 = Math.Round(variable.ly_vv_y2 - width, 2);
                    }
                }
                else if (rotation == 0.0 || rotation == 180.0)
                {
                    variable.ly_vv_y1 = Math.Round(variable.ly_vv_y1 + height, 2);
                    variable.ly_vv_y2 = Math.Round(variable.ly_vv_y2 + height, 2);
                }
                else
                {
                    variable.ly_vv_y1 = Math.Round(variable.ly_vv_y1 + width, 2);
                    variable.ly_vv_y2 = Math.Round(variable.ly_vv_y2 + width, 2);
                }
            }
            else if (currentRow > previousRow)
            {
                if (rotation == 0.0 || rotation == 180.0)
                {
                    variable.ly_vv_y1 = Math.Round(variable.ly_vv_y1 + height, 2);
                    variable.ly_vv_y2 = Math.Round(variable.ly_vv_y2 + height, 2);
                }
                else
                {
                    variable.ly_vv_y1 = Math.Round(variable.ly_vv_y1 + width, 2);
                    variable.ly_vv_y2 = Math.Round(variable.ly_vv_y2 + width, 2);
                }
            }
            else if (rotation == 0.0 || rotation == 180.0)
            {
                variable.ly_vv_y1 = Math.Round(variable.ly_vv_y1 - height, 2);
                variable.ly_vv_y2 = Math.Round(variable.ly_vv_y2 - height, 2);
            }
            else
            {
                variable.ly_vv_y1 = Math.Round(variable.ly_vv_y1 - width, 2);
                variable.ly_vv_y2 = Math.Round(variable.ly_vv_y2 - width, 2);
            }
            return variable;
        }

        /// <summary>
        /// Returns the chart window that shows the given graph, or null. For the listed subsurface
        /// and leakage-ratio types, a window matches when its dwx has the same FN and AN as graph;
        /// for the TCC type it must match XN and AN. The loop does not stop on a hit, so with
        /// several matches the last listed window is returned.
        /// </summary>
        public static GraphForm O(IApplication Ig, LKN graph)
        {
            GraphForm zan = null;
            foreach (Form form in FormsHelper.GetForms<GraphForm>(Ig.MainWindow))
            {
                GraphForm zan2 = (GraphForm)form;
                if (graph.fsb == EnumerationGraph.GraphIleSubsurroland_Values || graph.fsb == EnumerationGraph.GraphIleSubsurroland_Rho || graph.fsb == EnumerationGraph.GraphIleSubsurroland_Eps || graph.fsb == EnumerationGraph.GraphIleSubsurroland_LI || graph.fsb == EnumerationGraph.GraphIleSubsurroland_CC || graph.fsb == EnumerationGraph.GraphMagneticFieldSubsurroland || graph.fsb == EnumerationGraph.GraphIleSubsurroland_IOL || graph.fsb == EnumerationGraph.GraphIleSubsurroland_Ratio || graph.fsb == EnumerationGraph.GraphIleSubsurroland_Values_Kr || graph.fsb == EnumerationGraph.GraphIleSubsurroland_Rho_Kr || graph.fsb == EnumerationGraph.GraphIleSubsurroland_Eps_Kr || graph.fsb == EnumerationGraph.GraphIleSubsurroland_LI_Kr || graph.fsb == EnumerationGraph.GraphIleSubsurroland_CC_Kr || graph.fsb == EnumerationGraph.GraphMagneticFieldSubsurroland_Kr || graph.fsb == EnumerationGraph.GraphIleSubsurroland_IOL_Kr || graph.fsb == EnumerationGraph.GraphIleSubsurroland_IOL_Im || graph.fsb == EnumerationGraph.GraphIleSubsurroland_Ratio_Kr || graph.fsb == EnumerationGraph.GraphIleSubsurroland_Values_MA || graph.fsb == EnumerationGraph.GraphIleSubsurroland_Rho_MA || graph.fsb == EnumerationGraph.GraphIleSubsurroland_Eps_MA || graph.fsb == EnumerationGraph.GraphIleSubsurroland_LI_MA || graph.fsb == EnumerationGraph.GraphIleSubsurroland_CC_MA || graph.fsb == EnumerationGraph.GraphMagneticFieldSubsurroland_MA || graph.fsb == EnumerationGraph.GraphIleSubsurroland_IOL_MA || graph.fsb == EnumerationGraph.GraphIleSubsurroland_Ratio_MA || graph.fsb == EnumerationGraph.GraphIleSubsurroland_Values_Re || graph.fsb == EnumerationGraph.GraphIleSubsurroland_Rho_Re || graph.fsb == EnumerationGraph.GraphIleSubsurroland_Eps_Re || graph.fsb == EnumerationGraph.GraphIleSubsurroland_LI_Re || graph.fsb == EnumerationGraph.GraphIleSubsurroland_CC_Re || graph.fsb == EnumerationGraph.GraphMagneticFieldSubsurroland_Re || graph.fsb == EnumerationGraph.GraphIleSubsurroland_IOL_Re || graph.fsb == EnumerationGraph.GraphIleSubsurroland_Ratio_Re || graph.fsb == EnumerationGraph.GraphLeakageCurrentAspectRatio_Absolute || graph.fsb == EnumerationGraph.GraphLeakageCurrentAspectRatio_Kr || graph.fsb == EnumerationGraph.GraphLeakageCurrentAspectRatio_MA || graph.fsb == EnumerationGraph.GraphLeakageCurrentAspectRatio_Re || graph.fsb == EnumerationGraph.GraphLeakageCurrentAspectRatio_Im || graph.fsb == EnumerationGraph.GraphLeakageCurrentAspectRatio_Ratio)
                {
                    if (graph.FN == zan2.dwx.FN && graph.AN == zan2.dwx.AN)
                    {
                        zan = zan2;
                    }
                }
                if (graph.fsb == EnumerationGraph.GraphLeakageCurrentAspectRatio_TCC && zan2.dwx.XN == graph.XN)
                {
                    if (graph.AN == zan2.dwx.AN)
                    {
                        zan = zan2;
                    }
                }
            }
            return zan;
        }

        /// <summary>
        /// Only GraphVAbsolute and GraphVRatio graphs can match, both by the RN and AN of the
        /// window's coz; any other fnk gives null. As above, the last match wins.
        /// </summary>
        public static LT O(IApplication Ig, AKN graph)
        {
            LT lt = null;
            foreach (Form form in FormsHelper.GetForms<LT>(Ig.MainWindow))
            {
                LT lt2 = (LT)form;
                if (graph.fnk == EnumerationGraph.GraphVAbsolute && lt2.coz.RN == graph.RN && lt2.coz.AN == graph.AN)
                {
                    lt = lt2;
                }
                if (graph.fnk == EnumerationGraph.GraphVRatio && lt2.coz.RN == graph.RN && lt2.coz.AN == graph.AN)
                {
                    lt = lt2;
                }
            }
            return lt;
        }

        /// <summary>
        /// Matches on AN alone. When the main window owns no LT forms, the search falls back to
        /// FormsHelper.ReturnAppForm&lt;LT&gt;(). If some exist, only those are searched, even when
        /// none of them matches.
        /// </summary>
        public static LT AN(IApplication Ig, AKN graph)
        {
            LT lt = null;
            List<Form> forms = FormsHelper.GetForms<LT>(Ig.MainWindow);
            if (forms.Count == 0)
            {
                forms = FormsHelper.ReturnAppForm<LT>();
            }
            foreach (Form form in forms)
            {
                LT lt2 = (LT)form;
                if (lt2.coz.AN == graph.AN)
                {
                    lt = lt2;
                }
            }
            return lt;
        }

        /// <summary>
        /// Searches only FormsHelper.ReturnAppForm&lt;LT&gt;() by AN, without looking at the main
        /// window; the last match wins.
        /// </summary>
        public static LT O(AKN graph)
        {
            LT lt = null;
            foreach (Form form in FormsHelper.ReturnAppForm<LT>())
            {
                LT lt2 = (LT)form;
                if (lt2.coz.AN == graph.AN)
                {
                    lt = lt2;
                }
            }
            return lt;
        }

        public static void O(IApplication Ig, EnumerationGraph graphType)
        {
            // Chart windows of both kinds whose graph type (fsb) equals graphType are closed.
            List<Form> forms = FormsHelper.GetForms<GraphForm>(Ig.MainWindow);
            foreach (Form form in forms)
            {
                if (((GraphForm)form).dwx.fsb == graphType)
                {
                    form.Close();
                }
            }
            forms.Clear();
            // For LT windows graphType is compared with coz.AN, whereas GraphForm windows above
            // were compared on dwx.fsb.
            forms = FormsHelper.GetForms<LT>(Ig.MainWindow);
            foreach (Form form in forms)
            {
                if (((LT)form).coz.AN == graphType)
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Returns the main window's LT windows whose coz.AN equals graphType; an empty list means
        /// none match. It collects the non-matching windows first and removes them afterwards from
        /// the list FormsHelper returned, because removing inside the index loop would skip
        /// entries.
        /// </summary>
        public static List<Form> kxf(IApplication Ig, EnumerationGraph graphType)
        {
            List<Form> forms = FormsHelper.GetForms<LT>(Ig.MainWindow);
            List<Form> list = new List<Form>();
            for (int i = 0; i < forms.Count<Form>(); i++)
            {
                LT lt = forms[i] as LT;
                if (lt.coz.AN != graphType)
                {
                    list.Add(lt);
                }
            }
            foreach (Form item in list)
            {
                forms.Remove(item);
            }
            return forms;
        }

        /// <summary>
        /// Closes only LT windows of that type; GraphForm windows stay open, unlike with O(Ig,
        /// graphType).
        /// </summary>
        public static void AN(IApplication Ig, EnumerationGraph graphType)
        {
            foreach (Form form in FormsHelper.GetForms<LT>(Ig.MainWindow))
            {
                if (((LT)form).coz.AN == graphType)
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Closes one window each of NetsResForm, GPRForm, LD and MW. Each is closed only after
        /// FormsHelper.Exists reports it for the main window.
        /// </summary>
        public static void XN(IApplication Ig)
        {
            if (FormsHelper.Exists<NetsResForm>(Ig.MainWindow))
            {
                FormsHelper.GetForm<NetsResForm>(Ig.MainWindow).Close();
            }
            if (FormsHelper.Exists<GPRForm>(Ig.MainWindow))
            {
                FormsHelper.GetForm<GPRForm>(Ig.MainWindow).Close();
            }
            if (FormsHelper.Exists<LD>(Ig.MainWindow))
            {
                FormsHelper.GetForm<LD>(Ig.MainWindow).Close();
            }
            if (FormsHelper.Exists<MW>(Ig.MainWindow))
            {
                FormsHelper.GetForm<MW>(Ig.MainWindow).Close();
            }
        }

        /// <summary>
        /// Returns the last open GraphForm window only when graphType is GraphXYZBox; for any other type
        /// it returns null. Errors are logged and also give null.
        /// </summary>
        public static GraphForm kxg(IApplication Ig, EnumerationGraph graphType)
        {
            try
            {
                GraphForm zan = null;
                foreach (Form form in FormsHelper.GetForms<GraphForm>(Ig.MainWindow))
                {
                    GraphForm zan2 = (GraphForm)form;
                    if (graphType == EnumerationGraph.GraphXYZBox)
                    {
                        zan = zan2;
                    }
                }
                return zan;
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(302689), ex, null);
            }
            return null;
        }

        /// <summary>
        /// Builds one JLX per connection through BVN.O(connections, conductors) and drops
        /// connections for which that returns null. A null connectionsList is replaced by
        /// YB.kss(Ig), and an empty one gives an empty list. Any exception is logged through VL.O
        /// and the method then returns null, so callers must tell null apart from an empty result.
        /// </summary>
        public static List<JLX> O(IApplication Ig, List<Conductors> conductors, List<Connections> connectionsList)
        {
            try
            {
                if (connectionsList == null)
                {
                    connectionsList = YB.kss(Ig);
                }
                List<JLX> list = new List<JLX>();
                foreach (Connections connections in connectionsList)
                {
                    JLX jlx = BVN.O(connections, conductors);
                    if (jlx != null)
                    {
                        list.Add(jlx);
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(302732), ex, null);
            }
            return null;
        }
    }
}
