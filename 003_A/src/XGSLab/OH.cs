/*
 * Pushes values edited on a cell-editing form into model objects, converts between reactance
 * values and inductance/capacitance values when tabs change, and handles grid shortcuts, image
 * export, input validation and disposal. The Validate methods copy an editor's value only when
 * that editor's Modified flag is set, and ResetModifiedFlags clears those flags afterwards. The
 * bsw and bsv flags are set when their pages are activated and decide whether link checkboxes are
 * copied. The bso field holds the tab index saved at the previous tab leave, so ValidateTabPage
 * must read it before TabControl_Leave overwrites it. Most per-cell lookups read bro[0], so bro
 * must hold at least one cell whenever those handlers run.
 */
using A;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid;
using PRIROBEXLibrary;
using PRIROBEXLibrary.Enums;
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa;

namespace XGSLab
{
    public partial class OH : CD
    {
        /// <summary>
        /// Copies each bwm field whose Modified flag is set into bse, parsing its text as a double.
        /// Text that does not parse leaves the target value unchanged.
        /// </summary>
        private void ValidateFullPhasor()
        {
            double value;

            
            if (bwm.ModifiedRe)
            {
                if (double.TryParse(bwm.NN, out value))
                {
                    bse.Ze_Re = value;
                }
            }

            if (bwm.ModifiedL)
                if (double.TryParse(bwm.XN, out value))
                {
                    bse.Le = value;
                }

            if (bwm.ModifiedC)
                if (double.TryParse(bwm.FN, out value))
                {
                    bse.Ce = value;
                }

            // This check runs after the direct L assignment. When both ModifiedL and ModifiedXl
            // are set, the inductance derived from the reactance text replaces the one typed for
            // L. The same holds for ModifiedXc over ModifiedC below.
            if (bwm.ModifiedXl)
                if (double.TryParse(bwm.EN, out value))
                {
                    // The stored inductance is not the typed number but the result of BVN.O
                    // applied to diy, diy.VN and the typed value. This is the same conversion
                    // UpdateInductancesAndCapacitances uses.
                    bse.Le = BVN.O(diy, diy.VN, value);
                }

            if (bwm.ModifiedXc)
                if (double.TryParse(bwm.CN, out value))
                {
                    bse.Ce = BVN.AN(diy, diy.VN, value);
                }

            // The RLC list is replaced only when bst holds at least one entry. An empty bst leaves
            // bse.RLC as it was.
            if (bst.RLC.Count() > 0)
            {
                bse.RLC = bst.O();
            }
        }

        /// <summary>
        /// Writes the overhead earth wire fields into bsh using the same flag-then-parse pattern. A
        /// null editor value becomes a null string, which TryParse rejects, so nothing is written.
        /// </summary>
        private void ValidateOverheadEarthWire()
        {
            double value;

            if (buw.Modified)
            {
                if (double.TryParse(buw.O?.ToString(), out value))
                {
                    bsh.L = value;
                }
            }

            if (bvj.Modified)
            {
                if (double.TryParse(bvj.O?.ToString(), out value))
                {
                    // The parsed value is rounded with Math.Round's default to-even rule before
                    // the cast. For example, 12.5 gives 12 and 13.5 gives 14.
                    bsh.Span = (int)Math.Round(value, 0);
                }
            }

            if (buv.Modified)
            {
                if (double.TryParse(buv.O?.ToString(), out value))
                {
                    bsh.Rho = value;
                }
            }

            if (but.Modified)
            {
                if (double.TryParse(but.O?.ToString(), out value))
                {
                    bsh.Eps = value;
                }
            }

            if (buu.Modified)
            {
                if (double.TryParse(buu.O?.ToString(), out value))
                {
                    bsh.Temp = value;
                }
            }

            // The link checkbox is copied only after OverheadEarthWire_Activated has set bsw. If
            // the page was never shown, its unchecked box does not overwrite the stored link.
            if (bsw)
            {
                bsh.OHEWLink = bwg.Checked;
            }
        }

        /// <summary>
        /// Writes the cable and line fields into bsn, copying an editor only when its Modified flag
        /// is set and its value parses.
        /// </summary>
        private void ValidateCablesLines()
        {
            double value;
            if (byo.Modified)
            {
                if (double.TryParse(byo.O?.ToString(), out value))
                {
                    bsn.L = value;
                }
            }

            if (byn.Modified)
            {
                if (double.TryParse(byn.O?.ToString(), out value))
                {
                    bsn.Rho = value;
                }
            }


            if (byl.Modified)
            {
                if (double.TryParse(byl.O?.ToString(), out value))
                {
                    bsn.Eps = value;
                }
            }

            if (bys.Modified)
            {
                if (double.TryParse(bys.O?.ToString(), out value))
                {
                    bsn.cabTemp = value;
                }
            }

            if (byt.Modified)
            {
                if (double.TryParse(byt.O?.ToString(), out value))
                {
                    bsn.linTemp = value;
                }
            }

            if (byr.Modified)
            {
                if (double.TryParse(byr.O?.ToString(), out value))
                {
                    bsn.conTemp = value;
                }
            }

            // Span is parsed directly as an int, unlike the earth-wire span, which is rounded.
            // Text such as "12.5" fails here and leaves bsn.Span unchanged.
            if (bym.Modified)
            {
                if (int.TryParse(bym.O?.ToString(), out int span))
                {
                    bsn.Span = span;
                }
            }

            // Guarded by bsv, which CablesLines_Activated sets, for the same reason as the
            // earth-wire link above.
            if (bsv)
            {
                bsn.linOHEWLink = byp.Checked;
            }
        }



        #region COMBOBOX SECUNDARY PARAMETERS & PORTS



        /// <summary>
        /// LX runs first, then RN receives the chosen value cast to NetsCellTypeMap.
        /// </summary>
        private void OperationPhaseType_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            LX();

            RN((NetsCellTypeMap)e.Value);
        }

        private void OperationPhaseType_Validating(object sender, EventArgs e)
        {

        }



        private void OperationPhaseType_EditValueChanged(object sender, EventArgs e)
        {
            LX();
        }

        /// <summary>
        /// Unticks every CheckEdit hosted directly in an item of this group. Controls of other
        /// kinds are left alone.
        /// </summary>
        private void ClearCheckEdits(LayoutControlGroup group)
        {
            foreach (LayoutControlItem item in group.Items)
            {
                if (item.Control is CheckEdit)
                {
                    ((CheckEdit)item.Control).Checked = false;
                }
            }
        }


        /// <summary>
        /// YN runs first, then VN and RN each receive the type number, the bro list and a null
        /// NetsCellType, in that order.
        /// </summary>
        private void LoadCellByType(int cellType)
        {
            YN();
            VN(cellType, bro, (NetsCellType)null);
            RN(cellType, bro, (NetsCellType)null);
        }

        private void ExportMenuItem_Click(object sender, EventArgs e)
        {
            EX();
        }

        private void ExportAltMenuItem_Click(object sender, EventArgs e)
        {
            CX();
        }

        private void CellType_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {

            // A value whose text is empty loads nothing. Any other value must be an int for the
            // cast to succeed.
            if (e.Value.ToString() != "")
            {
                LoadCellByType((int)e.Value);
            }

            // These checks run whether or not a new type was loaded, and they read bro[0], so bro
            // must not be empty.
            if (bro[0].IDType == 6)
            {
                VN(diy);
            }

            if (bro[0].IDType == 10)
            {
                RN(diy);
            }

        }

        /// <summary>
        /// Ignored until diy is set. Otherwise bvt's port count is resized to the number of entries
        /// in bry and its data refreshed.
        /// </summary>
        private void TransformerPorts_Changed(object sender, EventArgs e)
        {
            if (diy == null)
            {
                return;
            }
            bvt.SetNPorts(bry.Count());
            bvt.RefreshData();
        }

        /// <summary>
        /// Same pattern as the transformer handler, sizing byz to the number of entries in brz.
        /// </summary>
        private void HybridPorts_Changed(object sender, EventArgs e)
        {
            if (diy == null)
            {
                return;
            }

            byz.SetNPorts(brz.Count());
            byz.RefreshData();

        }


        private void ExportImage_Click(object sender, EventArgs e)
        {
            ShowImageForm();
        }

        /// <summary>
        /// Builds a CM form from buh's value, cast to ImageType, and bwd's text. The form is shown
        /// non-modally and brought to the front. Both image export handlers share this method.
        /// </summary>
        private void ShowImageForm()
        {
            CM frm = new CM((ImageType)buh.O, bwd.Text);
            frm.Show();
            frm.BringToFront();
        }


        private void ExportImageAlt_Click(object sender, EventArgs e)
        {
            ShowImageForm();
        }

        #endregion

        #region BUTTONS


        /// <summary>
        /// Marks the earth-wire page as visited so ValidateOverheadEarthWire copies its link
        /// checkbox.
        /// </summary>
        private void OverheadEarthWire_Activated(object sender, EventArgs e)
        {
            bsw = true;
        }

        private void CablesLines_Activated(object sender, EventArgs e)
        {
            bsv = true;
        }

        /// <summary>
        /// ValidateTabPage compares the current index with bso, so bso must be updated only after
        /// it returns.
        /// </summary>
        private void TabControl_Leave(object sender, EventArgs e)
        {
            ValidateTabPage();

            bso = bww.SelectedIndex;
        }

        /// <summary>
        /// Reconciles the two value representations depending on the page being entered and the
        /// page saved in bso. Entering page 0 or 1 after page 2 runs WN. Otherwise page 0
        /// recomputes L and C and page 1 recomputes reactances. Entering page 2 runs ON and ZN,
        /// then recomputes L and C if the previous page was 1, or reactances if it was not. For
        /// example, bso = 1 with index 0 runs RN(1) then UpdateInductancesAndCapacitances. PN runs
        /// before the switch and KN and BN after it in every case.
        /// </summary>
        private void ValidateTabPage()
        {
            var _index = bww.SelectedIndex;

            PN();

            switch (_index)
            {
                case 0:

                    RN(bso);

                    if (bso != 2)
                    {
                        UpdateInductancesAndCapacitances();
                    }

                    if (bso == 2)
                    {
                        WN();
                    }

                    break;

                case 1:

                    RN(bso);

                    if (bso != 2)
                    {
                        UpdateReactances();
                    }

                    if (bso == 2)
                    {
                        WN();
                    }

                    break;

                case 2:
                    ON();
                    ZN();
                    if (bso != 1)
                    {
                        UpdateReactances();
                    }

                    if (bso == 1)
                    {
                        UpdateInductancesAndCapacitances();
                    }

                    break;

                default:

                    // An unexpected index is handled like page 0, but RN receives 0 instead of
                    // bso.
                    RN(0);

                    if (bso != 2)
                    {
                        UpdateInductancesAndCapacitances();
                    }

                    if (bso == 2)
                    {
                        WN();
                    }

                    break;
            }

            KN();

            BN();
        }


        /// <summary>
        /// Chooses the row list from buh's value, read as a CellType, and recomputes each row's Xl
        /// and Xc from its L and C using BVN.RN and BVN.VN with HFX.NX and diy.VN. DValPq and
        /// TransImpCurrent rows use their Lt/Ct and Xlt/Xct fields. The listed other types and any
        /// unknown type return with nothing changed.
        /// </summary>
        private void UpdateReactances()
        {
            var _index = (CellType)buh.O;

            switch (_index)
            {
                case CellType.Load:
                    foreach (var load in brs)
                    {
                        load.Xl = BVN.RN(HFX.NX, diy.VN, load.L);
                        load.Xc = BVN.VN(HFX.NX, diy.VN, load.C);
                    }

                    break;

                case CellType.Adm:
                    foreach (var admitance in brv)
                    {
                        admitance.Xl = BVN.RN(HFX.NX, diy.VN, admitance.L);
                        admitance.Xc = BVN.VN(HFX.NX, diy.VN, admitance.C);
                    }

                    break;

                case CellType.DValPq:

                    foreach (var currPqLoad in brx)
                    {
                        currPqLoad.Xlt = BVN.RN(HFX.NX, diy.VN, currPqLoad.Lt);
                        currPqLoad.Xct = BVN.VN(HFX.NX, diy.VN, currPqLoad.Ct);
                    }

                    break;

                case CellType.Pq:

                    foreach (var previousStep in brw)
                    {
                        previousStep.Xl = BVN.RN(HFX.NX, diy.VN, previousStep.L);
                        previousStep.Xc = BVN.VN(HFX.NX, diy.VN, previousStep.C);
                    }

                    break;

                case CellType.TransImpCurrent:

                    foreach (var tram2W in brz)
                    {
                        tram2W.Xlt = BVN.RN(HFX.NX, diy.VN, tram2W.Lt);
                        tram2W.Xct = BVN.VN(HFX.NX, diy.VN, tram2W.Ct);
                    }

                    break;
                case CellType.Send:
                case CellType.Ohe:
                case CellType.Reg:
                case CellType.NOne:
                case CellType.Onside:
                case CellType.LongPi:
                    return;
                default:
                    return;

            }

        }

        /// <summary>
        /// Inverse of UpdateReactances: each row's L and C, or Lt and Ct, are rebuilt from its
        /// reactances with BVN.O and BVN.AN, passing diy and diy.VN. Cell types without a row list
        /// return unchanged.
        /// </summary>
        private void UpdateInductancesAndCapacitances()
        {
            var _index = (CellType)buh.O;

            switch (_index)
            {
                case CellType.Load:
                    foreach (var load in brs)
                    {

                        load.L = BVN.O(diy, diy.VN, load.Xl);
                        load.C = BVN.AN(diy, diy.VN, load.Xc);
                    }

                    break;

                case CellType.Adm:
                    foreach (var admitance in brv)
                    {
                        admitance.L = BVN.O(diy, diy.VN, admitance.Xl);
                        admitance.C = BVN.AN(diy, diy.VN, admitance.Xc);
                    }

                    break;

                case CellType.DValPq:

                    foreach (var currPqLoad in brx)
                    {
                        currPqLoad.Lt = BVN.O(diy, diy.VN, currPqLoad.Xlt);
                        currPqLoad.Ct = BVN.AN(diy, diy.VN, currPqLoad.Xct);
                    }

                    break;

                case CellType.Pq:

                    foreach (var previousStep in brw)
                    {
                        previousStep.L = BVN.O(diy, diy.VN, previousStep.Xl);
                        previousStep.C = BVN.AN(diy, diy.VN, previousStep.Xc);
                    }

                    break;

                case CellType.TransImpCurrent:

                    foreach (var tram2W in brz)
                    {
                        tram2W.Lt = BVN.O(diy, diy.VN, tram2W.Xlt);
                        tram2W.Ct = BVN.AN(diy, diy.VN, tram2W.Xct);
                    }

                    break;
                case CellType.Send:
                case CellType.Ohe:
                case CellType.Reg:
                case CellType.NOne:
                case CellType.Onside:
                case CellType.LongPi:
                    return;

                default:
                    return;
            }
        }

        #endregion

        #region Acciones Particulares On Cell Load

        #region MenuClick
        private void Owner_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Sets to positive infinity whichever of CValue, LValue or RValue matches the column's
        /// field name. A null row or any other column leaves the data untouched.
        /// </summary>
        private void SetInfinityValue(DevExpress.XtraGrid.Columns.GridColumn column, XGSLabData.Classes.Support.MutualRLC row)
        {
            if (column.FieldName == GDN.O(115881) && row != null)
            {
                row.CValue = double.PositiveInfinity;
            }

            if (column.FieldName == GDN.O(115894) && row != null)
            {
                row.LValue = double.PositiveInfinity;
            }

            if (column.FieldName == GDN.O(115907) && row != null)
            {
                row.RValue = double.PositiveInfinity;
            }
        }



        #endregion

        #region Export to Image

        /// <summary>
        /// Computes total reactance as inductive plus capacitive reactance and, when the values
        /// allow it, writes the impedance magnitude and converted phase into the phasor editor as
        /// text. Any exception is reported through VL.O instead of propagating. phasor.O() is
        /// called at the end even when the display block is skipped.
        /// </summary>
        private void UpdateImpedancePhasor(IApplication project, RlcEdit phasor, double resistance, double inductance, double capacitance, double frequency)
        {
            try
            {
                double inductiveReactance = BVN.RN(HFX.NX, frequency, inductance);
                double capacitiveReactance = BVN.VN(HFX.NX, frequency, capacitance);
                double reactance;

                // Under IEEE arithmetic, +∞ plus −∞ is NaN, so this case is set to zero reactance
                // instead.
                if (double.IsPositiveInfinity(inductiveReactance) && double.IsNegativeInfinity(capacitiveReactance))
                {
                    reactance = 0;
                }
                else
                {
                    reactance = inductiveReactance + capacitiveReactance;
                }


                // The display is updated only when resistance is not +∞ and inductive reactance is
                // finite. The capacitive term is not tested here.
                if (!double.IsPositiveInfinity(resistance) && !double.IsPositiveInfinity(inductiveReactance) && !double.IsNegativeInfinity(inductiveReactance))
                {
                    phasor.O = false;
                    phasor.NN = false;
                    phasor.AN = false;
                    phasor.FN = false;
                    phasor.XN = false;

                    // For example, resistance 3 and reactance 4 give magnitude 5 and phase
                    // atan2(4, 3) ≈ 0.927 rad before XL.O converts it.
                    Complex impedance = new Complex(resistance, reactance);
                    phasor.UN = impedance.Magnitude.ToString(HFX.CJ);
                    phasor.JN = true;
                    phasor.CN = true;
                    phasor.RN = XL.O(impedance.Phase).ToString(HFX.CJ);
                    phasor.EN = true;
                    phasor.UN = true;
                }

                phasor.O();
            }
            catch (Exception exception)
            {
                VL.O(GDN.O(115297), exception);
            }
        }

        private void CopyFirstImage_Click(object sender, EventArgs e)
        {
            Clipboard.SetImage(bzf.Image);
        }

        private void CopySecondImage_Click(object sender, EventArgs e)
        {
            Clipboard.SetImage(bwz.Image);
        }

        private void CopyThirdImage_Click(object sender, EventArgs e)
        {
            Clipboard.SetImage(bzb.Image);
        }



        /// <summary>
        /// Draws a gray scale bar with end ticks and a black length label near the top-left of the
        /// bitmap. In metric units, scale is used directly as pixels per unit. In other units,
        /// pixels per unit is 5/6 of the bitmap height, truncated to an int, divided by the
        /// converted larger of width and height. In both cases, the bar length comes from BVN.IN
        /// applied to 30 times that larger dimension.
        /// </summary>
        private void DrawScaleBar(IApplication project, Graphics graphics, Bitmap bitmap, double scale, double width, double height)
        {
            // Enum.Parse throws ArgumentException if the settings string names no ProjectUnits
            // member.
            ProjectUnits projectUnits = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), project.Settings.FN);
            string value;
            double pixelsPerUnit;
            double value2;
            Pen pen = new Pen(Color.Gray);
            SolidBrush brush = new SolidBrush(Color.Black);

            if (projectUnits == ProjectUnits.Metric)
            {
                pixelsPerUnit = scale;
                value2 = BVN.IN(30.0 * Math.Max(width, height));
                value = GDN.O(38730);
            }
            else
            {
                pixelsPerUnit = (int)((double)bitmap.Height * (5.0 / 6.0)) / ImperialConversion.XN(Math.Max(width, height), true);
                value2 = BVN.IN(30.0 * ImperialConversion.XN(Math.Max(width, height), true));
                value = GDN.O(115737);
            }

            // With a bitmap 240 pixels high, the bar lies at y = 20 and starts at x = 10. The end
            // ticks run from y = 10 to y = 30, and the label sits at y = 25, a quarter of the
            // bar's length in from the left end.
            graphics.DrawLine(pen, 10, (int)((double)bitmap.Height / 12.0), 10 + (int)(value2 * pixelsPerUnit), (int)((double)bitmap.Height / 12.0));
            graphics.DrawLine(pen, 10, (int)((double)bitmap.Height / 24.0), 10, (int)((double)bitmap.Height / 8.0));
            graphics.DrawLine(pen, 10 + (int)(value2 * pixelsPerUnit), (int)((double)bitmap.Height / 24.0), 10 + (int)(value2 * pixelsPerUnit), (int)((double)bitmap.Height / 8.0));
            graphics.DrawString(value2 + value, brf, brush, (float)(10 + (int)(pixelsPerUnit * value2 / 4.0)), (int)((double)bitmap.Height / 12.0) + 5);
        }
        #endregion

        #region Focus Element

        /// <summary>
        /// Reacts to any element gaining focus by calling VN(diy), ignoring the sender and the
        /// name.
        /// </summary>
        private void Element_Focused(object sender, string name)
        {
            VN(diy);
        }

        #endregion
        #region Validating Parameters

        /// <summary>
        /// Always accepts the value, so focus can leave the editor whatever it holds.
        /// </summary>
        private void AcceptValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = false;
        }

        private void Value_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = GDN.O(115744);
        }

        private void EquivalentComboBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The entry is rejected while its text contains the marker string taken from diy; this
            // requires diy to be a MainApplication.
            if (((TextEdit)sender).Text.Contains(((MainApplication)diy).O.O(GDN.O(115781))))
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Rejects text that does not parse as a double under the current culture. Valid text
        /// leaves Cancel at the value it arrived with.
        /// </summary>
        private void NumericValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!double.TryParse(((UnitTextEdit)sender).Text, out _))
            {
                e.Cancel = true;
            }
        }

        #endregion
        #region Check Controls Changed

        /// <summary>
        /// buf.AN is converted through its string form with int.Parse, which throws FormatException
        /// if that text is not an integer.
        /// </summary>
        private void FirstOption_CheckedChanged(object sender, EventArgs e)
        {
            VN(int.Parse(buf.AN.ToString()), bxu.Checked);
        }

        private void SecondOption_CheckedChanged(object sender, EventArgs e)
        {
            RN(int.Parse(buf.AN.ToString()), bxj.Checked);
        }

        /// <summary>
        /// Both button handlers call RN, passing a fixed cell type.
        /// </summary>
        private void DValPqButton_Click(object sender, EventArgs e)
        {
            RN(CellType.DValPq);
        }

        private void NOneButton_Click(object sender, EventArgs e)
        {
            RN(CellType.NOne);
        }

        private void FirstGrid_KeyDown(object sender, KeyEventArgs e)
        {
            HandleFirstGridKeyDown(sender, e);
        }

        private void SecondGrid_KeyDown(object sender, KeyEventArgs e)
        {
            HandleSecondGridKeyDown(sender, e);
        }

        private void ThirdGrid_KeyDown(object sender, KeyEventArgs e)
        {
            HandleThirdGridKeyDown(sender, e);
        }


        private void HandleFirstGridKeyDown(object sender, KeyEventArgs e)
        {
            XGSLabData.Classes.Support.MutualRLC focusedRow = null;

            focusedRow = (XGSLabData.Classes.Support.MutualRLC)byg.GetFocusedRow();
            var _selectedColum = byg.FocusedColumn;

            if (e.KeyCode == Keys.I && (e.Modifiers == Keys.Control))
            {
                SendKeys.Send(GDN.O(115866));
                SetInfinityValue(_selectedColum, focusedRow);
                byg.RefreshData();
            }
        }

        /// <summary>
        /// Same shortcut handling as the first grid, acting on bye.
        /// </summary>
        private void HandleSecondGridKeyDown(object sender, KeyEventArgs e)
        {
            XGSLabData.Classes.Support.MutualRLC focusedRow = null;
            focusedRow = (XGSLabData.Classes.Support.MutualRLC)bye.GetFocusedRow();
            var _selectedColum = bye.FocusedColumn;
            if (e.KeyCode == Keys.I && (e.Modifiers == Keys.Control))
            {
                SendKeys.Send(GDN.O(115866));
                SetInfinityValue(_selectedColum, focusedRow);
                bye.RefreshData();
            }
        }

        /// <summary>
        /// Same shortcut handling as the first grid, acting on byc.
        /// </summary>
        private void HandleThirdGridKeyDown(object sender, KeyEventArgs e)
        {
            XGSLabData.Classes.Support.MutualRLC focusedRow = null;
            focusedRow = (XGSLabData.Classes.Support.MutualRLC)byc.GetFocusedRow();
            var _selectedColum = byc.FocusedColumn;
            if (e.KeyCode == Keys.I && (e.Modifiers == Keys.Control))
            {
                SendKeys.Send(GDN.O(115866));
                SetInfinityValue(_selectedColum, focusedRow);
                byc.RefreshData();
            }
        }

        /// <summary>
        /// Sets bsu to record that some field was edited.
        /// </summary>
        private void Field_Modified(object sender, EventArgs e)
        {
            bsu = true;
        }

        private void ApplyOption(bool value)
        {
            RN(value);
        }

        /// <summary>
        /// Each grid sets its own flag: XN for the first, FN for the second and JN for the third.
        /// </summary>
        private void FirstGrid_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            XN = true;
        }

        private void SecondGrid_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            FN = true;
        }

        private void ThirdGrid_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            JN = true;
        }

        /// <summary>
        /// Mirrors the checkbox state straight into byx's mbHybridDescrFav field.
        /// </summary>
        private void ReuseFavorites_CheckedChanged(object sender, EventArgs e)
        {
            byx.mbHybridDescrFav = byv.Checked;
        }

        private void Empty_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }


        #endregion





        #region Paint Row Number

        /// <summary>
        /// Delegates row indicator painting for any grid wired to this handler to BVN.O.
        /// </summary>
        private void Grid_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            BVN.O(sender, e);
        }

        #endregion



        #endregion

        #region OTHERS METHODS

        /// <summary>
        /// Clears every Modified flag on the phasor, earth wire and cable editors. This must run
        /// after the Validate methods have read the flags. If the flags were left set, a later
        /// validation would copy the old editor text again.
        /// </summary>
        private void ResetModifiedFlags()
        {
            bwm.ModifiedRe = false;
            bwm.ModifiedXl = false;
            bwm.ModifiedXc = false;
            bwm.ModifiedL = false;
            bwm.ModifiedC = false;
            bwm.ModifiedPhi = false;
            bwo.ModifiedRe = false;
            bwo.ModifiedXl = false;
            bwo.ModifiedXc = false;
            bwo.ModifiedL = false;
            bwo.ModifiedC = false;
            bwo.ModifiedPhi = false;

            buw.Modified = false;
            bvj.Modified = false;
            buv.Modified = false;
            but.Modified = false;
            buu.Modified = false;
            bvo.Modified = false;
            bvn.Modified = false;
            bvm.Modified = false;
            bvl.Modified = false;
            bws.Modified = false;
            bwr.Modified = false;
            bwq.Modified = false;

            byo.Modified = false;
            byn.Modified = false;
            byl.Modified = false;
            bys.Modified = false;
            byt.Modified = false;
            byr.Modified = false;
            bym.Modified = false;
        }

        /// <summary>
        /// Disposes the images held by the three picture controls, skipping absent controls or
        /// images, then disposes the form through base.Dispose().
        /// </summary>
        public void BX()
        {
            if (bwz != null)
            {
                if (bwz.Image != null)
                {
                    bwz.Image.Dispose();
                }
            }

            if (bzb != null)
            {
                if (bzb.Image != null)
                {
                    bzb.Image.Dispose();
                }
            }

            if (bzf != null)
            {
                if (bzf.Image != null)
                {
                    bzf.Image.Dispose();
                }
            }

            base.Dispose();
        }

        /// <summary>
        /// Walks the whole control tree below parent, setting Polar on every ComplexEdit and
        /// RlcEdit. An exception while setting one control is swallowed so the walk continues to
        /// its children and siblings.
        /// </summary>
        private void SetPolar(Control parent, bool polar)
        {
            foreach (Control child in parent.Controls)
            {
                try
                {
                    if (child is ComplexEdit)
                    {
                        ((ComplexEdit)child).Polar = polar;
                    }

                    if (child is RlcEdit)
                    {
                        ((RlcEdit)child).Polar = polar;
                    }
                }
                catch (Exception)
                {
                }

                if (child.Controls.Count > 0)
                {
                    SetPolar(child, polar);
                }
            }
        }
        #endregion






        #region disposed

        /// <summary>
        /// bsz is released only on the managed disposal path, where disposing is true, before the
        /// base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && bsz != null)
            {
                bsz.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region LYN

        /// <summary>
        /// A line, cable or hybrid counts as belonging to the current cell when its IDCell equals
        /// bro[0].ID. bro must not be empty.
        /// </summary>
        private bool IsCurrentCell(NetsLine line)
        {
            return line.IDCell == bro[0].ID;
        }

        private bool IsCurrentCell(NetsCable cable)
        {
            return cable.IDCell == bro[0].ID;
        }

        private bool IsCurrentCell(NetsHybrid hybrid)
        {
            return hybrid.IDCell == bro[0].ID;
        }

        #endregion

        #region Transformer

        /// <summary>
        /// Matches a transformer by exact, case-sensitive equality of its Description with bvd.NN,
        /// or with bxt.NN for three-winding transformers.
        /// </summary>
        private bool IsSelectedTransformer(LibTransformers2W transformer)
        {
            return transformer.Description == bvd.NN;
        }

        private bool IsSelectedTransformer(LibTransformers3W transformer)
        {
            return transformer.Description == bxt.NN;
        }

        #endregion

    }
}
