/*
 * Collects the inputs for an electromagnetic short-circuit force calculation on busbars or
 * conductors, checks them, draws a two-conductor sketch and exports or stores the results. Edit
 * and combo change handlers parse values into shared fields such as SCcurrent, RoverX,
 * DistMainCond_a, EMFrequency and MechDataDbSelected, which ReadInputs, CalcMainConductorForce and
 * Calculate then read. The Calculate button runs a fixed sequence: it reads any imported forces,
 * rebuilds the selected busbar data, validates the inputs, calculates, and then redraws the
 * illustration. The busbar, span-type and bundle-aim combos each hold one empty entry that marks
 * "nothing selected": the busbar combo has it last, the other two have it at index 0. Saved
 * records are keyed by Code in the data context's local EMEffects set.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using PRIROBEXLibrary.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using XGSLabData.db;

namespace A
{
    public partial class EMEffectForm : EMFormBase
    {
        /// <summary>
        /// Paints a two-conductor sketch into the bitmap on a percent grid, where stepX and stepY
        /// are one hundredth of the drawable width and height. It assigns the Graphics to the Gfx
        /// field first, because the drawing helpers take no Graphics argument. Any exception is
        /// logged rather than rethrown, so a failure leaves the bitmap partly painted.
        /// </summary>
        private void DrawIllustration(Bitmap bitmap, bool isBundle = false)
        {
            try
            {
                Gfx = Graphics.FromImage(bitmap);
                SolidBrush brush = new SolidBrush(App.Settings.Colors[21]);
                StringFormat format = new StringFormat();
                Pen pen = new Pen(Color.Black);
                pen.Width = 1f;
                pen.DashStyle = DashStyle.Dash;

                // Example: a bitmap 401 pixels wide gives stepX 4, a centre x of 200, a halfOffset
                // of 100, and conductor x positions of 100 and 300.
                double stepX = (bitmap.Width - 1) / 100d;
                double stepY = (bitmap.Height - 1) / 100d;
                int[] center = new int[] { (int)(50d * stepX), (int)(50d * stepY) };
                int halfOffset = center[0] / 2;
                int posX = center[0] - halfOffset;
                string[] labels = new string[]
                {
                    string.Concat(App.Localizer.Translate(StringPool.Get(120760)), StringPool.Get(120783)),
                    string.Concat(App.Localizer.Translate(StringPool.Get(120760)), StringPool.Get(120788))
                };

                brush.Color = App.Settings.Colors[21];
                Gfx.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
                // The supports run from the left conductor position to the right one, at the
                // vertical centre.
                DrawSupports(posX, center[1], center[0] + halfOffset, stepY);

                int bandMargin = 25;
                // Example: with a height of 301, stepY is 3, so the band starts at 301 - 30 -
                // ConductorSpacing - 25 and is 30 + ConductorSpacing + 25 high. It therefore
                // reaches exactly the bottom edge and covers the labels of both conductors.
                int bandTop = bitmap.Height - (int)(10d * stepY) - ConductorSpacing - bandMargin;
                int bandHeight = (int)(0.1 * bitmap.Height) + ConductorSpacing + bandMargin;
                FillLegendBand(brush, 0, bandTop, bitmap.Width, bandHeight);

                int labelY = bitmap.Height - (int)(10d * stepY);
                // Draws exactly two conductors. Pass 0 is at the left; pass 1 moves to the right
                // and is raised by ConductorSpacing, in both its centre and its label line.
                for (int i = 0; i < 2; i++)
                {
                    if (i > 0)
                    {
                        posX = center[0] + halfOffset;
                    }
                    labelY -= i * ConductorSpacing;
                    int posY = center[1] - ConductorSpacing * i;

                    // The sketch for each conductor is placed between a DrawConductor call with
                    // true and one with false.
                    DrawConductor(pen, posX, posY, stepX, stepY, true);
                    DrawDimension(brush, pen, posX, posY, labelY, stepX, stepY);
                    if (isBundle)
                    {
                        DrawSubConductors(brush, pen, posX, posY, stepX, stepY);
                    }
                    else
                    {
                        DrawSingleConductor(brush, pen, posX, posY, stepY);
                    }
                    DrawConductor(pen, posX, posY, stepX, stepY, false);

                    // Force arrows are drawn in red and are one sixth of the bitmap height long.
                    // The bundle variant receives i == 0, which tells the left conductor apart
                    // from the right one.
                    pen.Color = Color.Red;
                    if (isBundle)
                    {
                        DrawForceArrows(brush, pen, posX, posY, bitmap.Height / 6d, i == 0);
                    }
                    else
                    {
                        DrawForceArrow(brush, pen, posX, posY, bitmap.Height / 6d);
                    }

                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    // Centres the label horizontally on the conductor, 10 pixels below labelY.
                    Gfx.DrawString(labels[i], EMEffFont, brush, posX, labelY + 10, format);
                }

                string title;
                // The title for a single conductor appends two more text parts to the base text;
                // the bundle title is the base text alone.
                if (!isBundle)
                {
                    title = string.Concat(App.Localizer.Translate(StringPool.Get(120793)), StringPool.Get(120816));
                    title += App.Localizer.Translate(StringPool.Get(120823));
                }
                else
                {
                    title = App.Localizer.Translate(StringPool.Get(120793));
                }
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                Gfx.DrawString(title, EMEffFont, brush, center[0], (int)(5d * stepY), format);

                // The frame is drawn at Width-1 and Height-1 so the one-pixel border stays inside
                // the bitmap.
                pen = new Pen(Color.Black);
                Gfx.DrawRectangle(pen, 0, 0, bitmap.Width - 1, bitmap.Height - 1);
            }
            catch (Exception ex)
            {
                Ui.LogException(ex);
            }
        }

        /// <summary>
        /// Reads busbar names only from entities already in the context's local set, without
        /// querying the database. When that set is empty it warns and disables the inputs, but it
        /// still fills the combo. An empty string is added as the last item, and other code treats
        /// that last index as "no busbar".
        /// </summary>
        public void FillBusbarCombo()
        {
            List<string> names = App.Project.ctx.LibMechanicalData.Local.Select(m => m.Name).ToList();
            if (names.Count == 0)
            {
                Ui.ShowMessage(App.Localizer.Translate(StringPool.Get(120846)));
                SetInputState(false);
            }
            names.Add("");
            busbarCombo.Properties.Items.Clear();
            busbarCombo.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            busbarCombo.Properties.Items.AddRange(names);
            busbarCombo.SelectedIndex = names.Count;
            busbarCombo.Properties.DisplayFormat.FormatString = StringPool.Get(458);
        }

        /// <summary>
        /// EMEffects must be loaded into the context before FillCodeCombo reads its local set. A
        /// license value of 8 selects the full title. The second input source is offered only when
        /// ResEMaF results exist, and index 1 is the imported source that ReadXgsaForces and
        /// CreateEMEffectsRecord test for. Localization runs after all combos are filled.
        /// </summary>
        private void EMEffectForm_Load(object sender, EventArgs e)
        {
            SetInputState(true);
            App.Project.ctx.EMEffects.Load();
            FillCodeCombo();
            if (Licensing.Get(App).EMEffects == 8)
            {
                mainLayoutGroup.Text = Texts.TitleFull;
            }
            else
            {
                mainLayoutGroup.Text = Texts.TitleBase;
            }
            FillBusbarCombo();
            ComboHelper.Fill(scTypeCombo, new string[] { StringPool.Get(5807), App.Localizer.Translate(StringPool.Get(120869)), App.Localizer.Translate(StringPool.Get(120892)) });
            if (App.PostPro.ResEMaF != null)
            {
                ComboHelper.Fill(inputSourceCombo, new string[] { App.Localizer.Translate(StringPool.Get(120915)), App.Localizer.Translate(StringPool.Get(120938)) });
            }
            else
            {
                ComboHelper.Fill(inputSourceCombo, new string[] { App.Localizer.Translate(StringPool.Get(120915)) });
            }
            // The leading empty entries put real choices at index 1 and up, so ReadInputs can cast
            // the index straight to SpanType or BundlePiecesAim and index 0 means "unset".
            ComboHelper.Fill(spanTypeCombo, new string[] { "", StringPool.Get(120961), StringPool.Get(120984), StringPool.Get(121019), StringPool.Get(121040), StringPool.Get(121059) });
            ComboHelper.Fill(bundleAimCombo, new string[] { "", StringPool.Get(121098), StringPool.Get(121113) });
            // An imported frequency above zero fills the edit. Otherwise IsThereXGSAfreq is
            // cleared, which makes FrequencyEdit_Validating reject negative values.
            if (App.XgsaFrequency > 0d)
            {
                EMFrequency = App.XgsaFrequency;
                frequencyEdit.Text = EMFrequency.ToString(StringPool.Get(4300));
            }
            else
            {
                IsThereXGSAfreq = false;
            }
            App.Localizer.Localize(this);
            App.Localizer.Localize(layoutControl);
            RefreshIllustration(false);
        }

        private void CopyImageButton_Click(object sender, EventArgs e)
        {
            if (illustrationPicture.Image == null)
            {
                return;
            }
            Clipboard.SetImage(illustrationPicture.Image);
        }

        /// <summary>
        /// The order matters. ReadXgsaForces sets or clears the imported current first, then the
        /// busbar handler rebuilds MechDataDbSelected, which AreInputsValid reads for SubCondNum.
        /// The results are expanded and redrawn only after a successful calculation.
        /// </summary>
        private void CalculateButton_Click(object sender, EventArgs e)
        {
            ReadXgsaForces(sender, e);
            BusbarCombo_SelectedIndexChanged(null, null);
            if (AreInputsValid())
            {
                Calculate();
            }
            else
            {
                Ui.ShowMessage(App.Localizer.Translate(StringPool.Get(121134)));
                return;
            }
            resultsLayoutGroup.Expanded = true;
            RefreshIllustration(true);
        }

        /// <summary>
        /// Returns true only when every needed field parses as a double. It also sets SubCond_ns
        /// and IsBundle as a side effect. The busbar index must lie between 0 and Count-2, because
        /// the last item is the empty entry. A null UnitEdit value is replaced by a fixed fallback
        /// text before parsing. Ranges are not checked here; the Validating handlers check them.
        /// </summary>
        private bool AreInputsValid()
        {
            if (busbarCombo.SelectedIndex < 0 || busbarCombo.SelectedIndex >= busbarCombo.Properties.Items.Count - 1)
            {
                return false;
            }
            SubCond_ns = MechDataDbSelected.SubCondNum;
            IsBundle = SubCond_ns > 1d;

            bool bundleValid = true;
            double value;
            if (IsBundle)
            {
                bundleValid = double.TryParse((bundleLengthEdit.Value ?? StringPool.Get(121157)).ToString(), out value)
                    && double.TryParse(bundlePiecesEdit.Text, out value)
                    && double.TryParse((bundlePiecesMassEdit.Value ?? StringPool.Get(121157)).ToString(), out value);
            }
            // For a bundle, the aim combo at index 0 (empty) makes the inputs invalid even when
            // every number parses.
            if (IsBundle && bundleAimCombo.SelectedIndex < 1)
            {
                return false;
            }
            return bundleValid
                && double.TryParse(scCurrentEdit.Text, out value)
                && double.TryParse((mainCondDistEdit.Value ?? StringPool.Get(121157)).ToString(), out value)
                && double.TryParse(xOverREdit.Text, out value)
                && double.TryParse((supportsDistEdit.Value ?? StringPool.Get(121157)).ToString(), out value)
                && double.TryParse(frequencyEdit.Text, out value);
        }

        /// <summary>
        /// Casts the combo indexes straight to enums. When an imported current exists, it replaces
        /// the typed current, and the main-conductor distance is then not read from its edit.
        /// ParseValue failures are caught and logged, so fields parsed before the failure keep
        /// their new values and later fields keep their old ones.
        /// </summary>
        private void ReadInputs()
        {
            SCTypeSelected = (ShortCircuitType)scTypeCombo.SelectedIndex;
            SpanTypeSelected = (SpanType)spanTypeCombo.SelectedIndex;
            BundlePiecesAimSelected = (BundlePiecesAim)bundleAimCombo.SelectedIndex;
            try
            {
                SubCond_ns = MechDataDbSelected.SubCondNum;
                if (!AreInputsValid())
                {
                    throw new Exception(App.Localizer.Translate(StringPool.Get(121134)));
                }
                if (XGSA_FD_Ik.HasValue)
                {
                    SCcurrent = XGSA_FD_Ik.Value;
                }
                else
                {
                    SCcurrent = ParseValue(scCurrentEdit.Text);
                    DistMainCond_a = ParseValue(mainCondDistEdit.Value);
                }
                // Stores the reciprocal of the entered X/R. Example: an X/R of 10 gives a RoverX
                // of 0.1.
                RoverX = 1d / ParseValue(xOverREdit.Text);
                DistSupports_lm = ParseValue(supportsDistEdit.Value);
                IsBundle = SubCond_ns > 1d;
                if (IsBundle)
                {
                    BundleLeng_ls = ParseValue(bundleLengthEdit.Value);
                    BundlePieces_k = ParseValue(bundlePiecesEdit.Text);
                    BundlePiecesMass_mz = ParseValue(bundlePiecesMassEdit.Value);
                }
                // Dead load is recalculated only when its box is checked.
                if (deadLoadCheck.Checked)
                {
                    CalcDeadLoad();
                }
            }
            catch (Exception ex)
            {
                Ui.LogException(ex);
            }
        }

        /// <summary>
        /// Checks the text with float.TryParse and then parses it as a double. Failure throws an
        /// exception with a localized message, which ReadInputs catches.
        /// </summary>
        private double ParseValue(string text)
        {
            float check;
            if (!float.TryParse(text, out check))
            {
                throw new Exception(App.Localizer.Translate(StringPool.Get(106600)));
            }
            return double.Parse(text);
        }

        /// <summary>
        /// Same check as the string overload, but a null value is treated as 0 and parses to 0.
        /// </summary>
        private double ParseValue(object value)
        {
            float check;
            if (!float.TryParse((value ?? 0).ToString(), out check))
            {
                throw new Exception(App.Localizer.Translate(StringPool.Get(106600)));
            }
            return double.Parse((value ?? 0).ToString());
        }

        /// <summary>
        /// Checks only edits whose Name is in the list. For those, validation is cancelled, and the
        /// user stays in the edit, when Validator.IsBelow(edit, 0) returns true.
        /// </summary>
        private void TextEdit_Validating(object sender, CancelEventArgs e)
        {
            List<string> names = new List<string>() { StringPool.Get(121160), StringPool.Get(121209), StringPool.Get(121246), StringPool.Get(121289), StringPool.Get(121320), StringPool.Get(121363) };
            if (sender is TextEdit)
            {
                TextEdit edit = sender as TextEdit;
                if (names.Exists(name => name == edit.Name))
                {
                    e.Cancel = Validator.IsBelow(edit, 0d);
                }
            }
        }

        /// <summary>
        /// Checks run in sequence, and each later check applies only when the earlier ones have not
        /// cancelled. Listed names must not be below 0, one named edit also has an upper limit of
        /// 6, and another must not exceed the supports distance. That last limit applies only when
        /// the supports distance parses.
        /// </summary>
        private void LengthEdit_Validating(object sender, CancelEventArgs e)
        {
            List<string> names = new List<string>() { StringPool.Get(121398), StringPool.Get(121451), StringPool.Get(121500) };
            if (sender is TextEdit || sender is UnitEdit)
            {
                TextEdit edit = sender as TextEdit;
                if (names.Exists(name => name == edit.Name))
                {
                    e.Cancel = Validator.IsBelow(edit, 0d);
                }
                if (edit.Name == StringPool.Get(121451) && !e.Cancel)
                {
                    e.Cancel = Validator.IsAbove(edit, 6d);
                }
                double supportsDist;
                bool hasSupportsDist = double.TryParse((supportsDistEdit.Value ?? StringPool.Get(121157)).ToString(), out supportsDist);
                if (edit.Name == StringPool.Get(121398) && !e.Cancel && hasSupportsDist)
                {
                    e.Cancel = Validator.IsAbove(edit, supportsDist);
                }
            }
        }

        private void AutoRecloseCheck_CheckedChanged(object sender, EventArgs e)
        {
            AutoReclose = autoRecloseCheck.Checked;
        }

        /// <summary>
        /// Recomputes the peak factor as 1.02 + 0.98·exp(-3·RoverX). Example: an X/R of 10 gives a
        /// RoverX of 0.1 and a factor of about 1.746. When the text does not parse, the previous
        /// RoverX is used.
        /// </summary>
        private void XOverREdit_EditValueChanged(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(xOverREdit.Text, out value))
            {
                RoverX = 1d / ParseValue(xOverREdit.Text);
            }
            SCpeakFactor = 1.02 + 0.98 * Math.Exp(-3d * RoverX);
            peakFactorEdit.Text = SCpeakFactor.ToString(Texts.FactorFormat);
        }

        /// <summary>
        /// For a real entry, meaning neither -1 nor the trailing empty item, it builds
        /// MechanicalData from the context using the selected index and BundlePieces_k truncated to
        /// int. It then shows the sub-conductor count and shows the bundle inputs only when
        /// SubCondNum is above 1. Otherwise it warns, using the busbar label text as a prefix.
        /// </summary>
        private void BusbarCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetInputState(true);
            if (busbarCombo.SelectedIndex < busbarCombo.Properties.Items.Count - 1 && busbarCombo.SelectedIndex > -1)
            {
                MechDataDbSelected = new MechanicalData(App.Project.ctx, busbarCombo.SelectedIndex, (int)BundlePieces_k);
                subCondNumEdit.Text = MechDataDbSelected.SubCondNum.ToString(Texts.CountFormat);
                ShowMechanicalData();
                ShowBundleInputs(MechDataDbSelected.SubCondNum > 1d);
                return;
            }
            Ui.ShowMessage(busbarLabel.Text + App.Localizer.Translate(StringPool.Get(121551)));
        }

        /// <summary>
        /// Lets the user override the computed peak factor; text that does not parse leaves
        /// SCpeakFactor unchanged.
        /// </summary>
        private void PeakFactorEdit_EditValueChanged(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(peakFactorEdit.Text, out value))
            {
                SCpeakFactor = ParseValue(peakFactorEdit.Text);
            }
        }

        /// <summary>
        /// Index 0 counts as "not selected", so it warns and disables the inputs. The
        /// main-conductor force is recomputed in either case but written only when positive, so
        /// incomplete inputs leave the previous value on display.
        /// </summary>
        private void SCTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetInputState(true);
            if (scTypeCombo.SelectedIndex > 0)
            {
                SCTypeSelected = (ShortCircuitType)scTypeCombo.SelectedIndex;
            }
            else
            {
                Ui.ShowMessage(scTypeLabel.Text + App.Localizer.Translate(StringPool.Get(121551)));
                SetInputState(false);
            }
            double force = CalcMainConductorForce();
            if (force > 0d)
            {
                mainCondForceEdit.Value = force;
            }
        }

        /// <summary>
        /// Updates SCcurrent only from parsable text, then refreshes the displayed force when the
        /// new force is positive.
        /// </summary>
        private void SCCurrentEdit_EditValueChanged(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(scCurrentEdit.Text, out value))
            {
                SCcurrent = ParseValue(scCurrentEdit.Text);
            }
            double force = CalcMainConductorForce();
            if (force > 0d)
            {
                mainCondForceEdit.Value = force;
            }
        }

        /// <summary>
        /// A null value is replaced by the fallback text before the check. The force is refreshed
        /// only when positive.
        /// </summary>
        private void MainCondDistEdit_EditValueChanged(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse((mainCondDistEdit.Value ?? StringPool.Get(121157)).ToString(), out value))
            {
                DistMainCond_a = ParseValue(mainCondDistEdit.Value);
            }
            double force = CalcMainConductorForce();
            if (force > 0d)
            {
                mainCondForceEdit.Value = force;
            }
        }

        /// <summary>
        /// Chooses the error text: a specific message when the value is above 6, and the generic
        /// invalid-number message otherwise.
        /// </summary>
        private void UpperLimitEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            if (Validator.IsAbove((TextEdit)sender, 6d))
            {
                e.ErrorText = App.Localizer.Translate(StringPool.Get(121574));
                return;
            }
            e.ErrorText = App.Localizer.Translate(StringPool.Get(62640));
        }

        /// <summary>
        /// A null supports distance counts as 0. The error text is set only when the edit exceeds
        /// that distance; otherwise it is left unchanged.
        /// </summary>
        private void SupportsBoundEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            TextEdit edit = (TextEdit)sender;
            object supportsDist = supportsDistEdit.Value ?? 0;
            if (Validator.IsAbove(edit, double.Parse(supportsDist.ToString())))
            {
                e.ErrorText = App.Localizer.Translate(StringPool.Get(121597));
            }
        }

        /// <summary>
        /// Stores the lower conductor bound on the shared results object and refreshes the detail
        /// panel. Text that is not an integer makes int.Parse throw, and the empty catch leaves
        /// everything unchanged.
        /// </summary>
        private void FromConductorEdit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (App != null && App.Project != null && App.Project.ctx != null)
                {
                    App.EMagnForcesResults.FromConductor = int.Parse(fromConductorEdit.Text);
                    Views.DetailPanel.RefreshResUM(Views.DetailPanel.RefreshDistribDataEMagnForces(false, false, ""));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as the lower bound, for the upper conductor bound.
        /// </summary>
        private void ToConductorEdit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (App != null && App.Project != null && App.Project.ctx != null)
                {
                    App.EMagnForcesResults.ToConductor = int.Parse(toConductorEdit.Text);
                    Views.DetailPanel.RefreshResUM(Views.DetailPanel.RefreshDistribDataEMagnForces(false, false, ""));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps at least one component selected by re-checking the modulus box. In vector-field
        /// mode only the modulus is plotted, whatever is ticked; otherwise the four check boxes map
        /// one to one onto the plot flags.
        /// </summary>
        private void ForceComponentCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (!fmodCheck.Checked && !fxCheck.Checked && !fyCheck.Checked && !fzCheck.Checked)
            {
                fmodCheck.Checked = true;
            }
            if (PlotFlags == null)
            {
                PlotFlags = new List<bool>() { true, false, false, false };
            }
            if (App != null && App.Project != null && App.Project.ctx != null)
            {
                if (vectorFieldCheck.Checked)
                {
                    App.EMagnForcesResults.Fmod2Plot = true;
                    App.EMagnForcesResults.Fx2Plot = false;
                    App.EMagnForcesResults.Fy2Plot = false;
                    App.EMagnForcesResults.Fz2Plot = false;
                    App.EMagnForcesResults.VectorFieldPlot = vectorFieldCheck.Checked;
                }
                else
                {
                    App.EMagnForcesResults.Fmod2Plot = fmodCheck.Checked;
                    App.EMagnForcesResults.Fx2Plot = fxCheck.Checked;
                    App.EMagnForcesResults.Fy2Plot = fyCheck.Checked;
                    App.EMagnForcesResults.Fz2Plot = fzCheck.Checked;
                    App.EMagnForcesResults.VectorFieldPlot = vectorFieldCheck.Checked;
                }
                Views.DetailPanel.RefreshResUM(Views.DetailPanel.RefreshDistribDataEMagnForces(false, false, ""));
            }
        }

        /// <summary>
        /// Applies the same component rules as ForceComponentCheck_CheckedChanged when the
        /// vector-field box changes.
        /// </summary>
        private void VectorFieldCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (!fmodCheck.Checked && !fxCheck.Checked && !fyCheck.Checked && !fzCheck.Checked)
            {
                fmodCheck.Checked = true;
            }
            if (PlotFlags == null)
            {
                PlotFlags = new List<bool>() { true, false, false, false };
            }
            if (App != null && App.Project != null && App.Project.ctx != null)
            {
                if (vectorFieldCheck.Checked)
                {
                    App.EMagnForcesResults.Fmod2Plot = true;
                    App.EMagnForcesResults.Fx2Plot = false;
                    App.EMagnForcesResults.Fy2Plot = false;
                    App.EMagnForcesResults.Fz2Plot = false;
                    App.EMagnForcesResults.VectorFieldPlot = vectorFieldCheck.Checked;
                }
                else
                {
                    App.EMagnForcesResults.Fmod2Plot = fmodCheck.Checked;
                    App.EMagnForcesResults.Fx2Plot = fxCheck.Checked;
                    App.EMagnForcesResults.Fy2Plot = fyCheck.Checked;
                    App.EMagnForcesResults.Fz2Plot = fzCheck.Checked;
                    App.EMagnForcesResults.VectorFieldPlot = vectorFieldCheck.Checked;
                }
                Views.DetailPanel.RefreshResUM(Views.DetailPanel.RefreshDistribDataEMagnForces(false, false, ""));
            }
        }

        /// <summary>
        /// Suspends main-window redraw around the reset, turns off the max/min display setting, and
        /// sets IsFromEMEffectsForm before raising ShowForcesRequested. The view always opens on
        /// the modulus alone.
        /// </summary>
        private void ShowForcesButton_Click(object sender, EventArgs e)
        {
            App.MainWindow.SuspendRedraw();
            XGSLab.Properties.Settings.Default.ShowDistribMaxMin = false;
            IsFromEMEffectsForm = true;
            fmodCheck.Checked = true;
            fxCheck.Checked = false;
            fyCheck.Checked = false;
            fzCheck.Checked = false;
            App.EMagnForcesResults.Fmod2Plot = fmodCheck.Checked;
            App.EMagnForcesResults.Fx2Plot = fxCheck.Checked;
            App.EMagnForcesResults.Fy2Plot = fyCheck.Checked;
            App.EMagnForcesResults.Fz2Plot = fzCheck.Checked;
            App.EMagnForcesResults.VectorFieldPlot = vectorFieldCheck.Checked;
            ShowForcesRequested?.Invoke(sender, EventArgs.Empty);
            App.MainWindow.ResumeRedraw();
        }

        /// <summary>
        /// Lets other code re-run the support-direction update without a UI event.
        /// </summary>
        public void UpdateSupportVersor()
        {
            SupportVersorEdit_EditValueChanged(null, null);
        }

        /// <summary>
        /// Applies only when all three components parse and a structure is selected. The vector is
        /// normalised to unit length; for example, (3, 0, 4) becomes (0.6, 0, 0.8).
        /// </summary>
        private void SupportVersorEdit_EditValueChanged(object sender, EventArgs e)
        {
            float x, y, z;
            if (float.TryParse((supportVersorXEdit.Value ?? StringPool.Get(121157)).ToString(), out x)
                && float.TryParse((supportVersorYEdit.Value ?? StringPool.Get(121157)).ToString(), out y)
                && float.TryParse((supportVersorZEdit.Value ?? StringPool.Get(121157)).ToString(), out z)
                && selectedFstruct_EMEff != null)
            {
                SupportVersor = Vector3.Normalize(new Vector3(x, y, z));
                UpdateSupportForces();
            }
        }

        /// <summary>
        /// With source index 1, the current, Fn, Fp and SectionForce must all be present. Fn and Fp
        /// are only checked here, and only the current and the section force's X and Y are stored.
        /// On failure it shows an error and keeps the earlier imported values. Any other source
        /// clears them, so ReadInputs falls back to the typed current.
        /// </summary>
        private void ReadXgsaForces(object sender, EventArgs e)
        {
            if (inputSourceCombo.SelectedIndex == 1)
            {
                double current, value;
                if (double.TryParse(condCurrentEdit.Text, out current)
                    && double.TryParse((fnEdit.Value ?? StringPool.Get(121157)).ToString(), out value)
                    && double.TryParse((fpEdit.Value ?? StringPool.Get(121157)).ToString(), out value)
                    && SectionForce.HasValue)
                {
                    XGSA_FD_Ik = current;
                    XGSA_FD_Force = new double?[] { SectionForce.Value.X, SectionForce.Value.Y };
                    return;
                }
                Ui.ShowError(App.Localizer.Translate(StringPool.Get(121667)));
                return;
            }
            XGSA_FD_Ik = null;
            XGSA_FD_Force = null;
        }

        /// <summary>
        /// A null value is replaced by the fallback text before the number check, and validation is
        /// cancelled if the check fails.
        /// </summary>
        private void UnitEdit_Validating(object sender, CancelEventArgs e)
        {
            object value = (sender as UnitEdit).Value ?? StringPool.Get(121157);
            e.Cancel = !Validator.IsNumber(value.ToString());
        }

        /// <summary>
        /// Replaces the editor's error with the generic invalid-number message.
        /// </summary>
        private void NumberEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = App.Localizer.Translate(StringPool.Get(62640));
        }

        /// <summary>
        /// Uses the same generic message for unit editors.
        /// </summary>
        private void UnitEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = App.Localizer.Translate(StringPool.Get(62640));
        }

        /// <summary>
        /// Validates first. The export lines are built before the dialog opens, inside the try, so
        /// a failure while building them also shows the generic failure message. A locked target
        /// file cancels the export silently; otherwise the CSV is written and then opened.
        /// </summary>
        private void ExportButton_Click(object sender, EventArgs e)
        {
            if (!AreInputsValid())
            {
                Ui.ShowMessage(App.Localizer.Translate(StringPool.Get(121134)));
                return;
            }
            Enum.Parse(typeof(ProjectUnits), App.Settings.UnitsName);
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = StringPool.Get(32879);
            dialog.RestoreDirectory = true;
            try
            {
                string header = string.Concat(Text, StringPool.Get(121690), Ui.NewLine(), StringPool.Get(5807), Ui.NewLine());
                List<string> lines = GetExportLines();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = dialog.FileName;
                    if (CsvExport.IsFileLocked(fileName, App.Localizer.Translate(StringPool.Get(32976)), true))
                    {
                        return;
                    }
                    CsvExport.Write(fileName, header, lines);
                    Ui.OpenFile(fileName);
                }
            }
            catch
            {
                Ui.ShowMessage(App.Localizer.Translate(StringPool.Get(121705)));
            }
        }

        /// <summary>
        /// Updates EMFrequency only from parsable text.
        /// </summary>
        private void FrequencyEdit_EditValueChanged(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(frequencyEdit.Text, out value))
            {
                EMFrequency = ParseValue(frequencyEdit.Text);
            }
        }

        /// <summary>
        /// A negative frequency is rejected only when IsThereXGSAfreq is false.
        /// </summary>
        private void FrequencyEdit_Validating(object sender, CancelEventArgs e)
        {
            if (!IsThereXGSAfreq)
            {
                e.Cancel = Validator.IsBelow((TextEdit)sender, 0d);
            }
        }

        private void IllustrationPicture_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the three dead-load outputs before recalculating. When checked, CalcDeadLoad
        /// runs; when unchecked, DLforce[0] is zeroed. DLforce[1] is set to 0 after either branch,
        /// which is after CalcDeadLoad has run.
        /// </summary>
        private void DeadLoadCheck_CheckedChanged(object sender, EventArgs e)
        {
            deadLoadWeightEdit.Text = "";
            deadLoadForceEdit.Text = "";
            deadLoadFactorEdit.Text = "";
            EnableDeadLoad(deadLoadCheck.Checked);
            if (deadLoadCheck.Checked)
            {
                CalcDeadLoad();
            }
            else
            {
                DLforce[0] = 0d;
            }
            DLforce[1] = 0d;
        }

        /// <summary>
        /// An empty span type only warns; the inputs stay enabled.
        /// </summary>
        private void SpanTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetInputState(true);
            if (spanTypeCombo.SelectedIndex < 1)
            {
                Ui.ShowMessage(spanTypeLabel.Text + App.Localizer.Translate(StringPool.Get(121551)));
            }
        }

        /// <summary>
        /// Unlike the span type, an empty bundle aim also disables the inputs.
        /// </summary>
        private void BundleAimCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetInputState(true);
            if (bundleAimCombo.SelectedIndex < 1)
            {
                Ui.ShowMessage(bundleAimLabel.Text + App.Localizer.Translate(StringPool.Get(121551)));
                SetInputState(false);
            }
        }

        /// <summary>
        /// Replaces any record with the same Code and then saves. The local set is copied to a list
        /// before searching. If more than one record shares the code, SingleOrDefault throws. The
        /// code combo is refilled so it shows the new code.
        /// </summary>
        private void StoreEMEffects(EMEffects effects)
        {
            EMEffects existing = App.Project.ctx.EMEffects.Local.ToList().SingleOrDefault(x => x.Code == effects.Code);
            if (existing != null)
            {
                App.Project.ctx.EMEffects.Local.Remove(existing);
            }
            App.Project.ctx.EMEffects.Local.Add(effects);
            SaveEMEffects();
            FillCodeCombo();
        }

        /// <summary>
        /// The combo always starts with an empty item, followed by the distinct codes. Projects
        /// created before a fixed cut-off date get an empty list unless a debugger is attached.
        /// Errors are logged, and an error before the Clear leaves the old items in place.
        /// </summary>
        private void FillCodeCombo()
        {
            try
            {
                List<EMEffects> effects = App.Project.ctx.EMEffects.Local.ToList();
                List<string> codes = effects.Select(x => x.Code).Distinct().ToList();
                DateTime? creationDate = ProjectInfo.Get(App.Project.ctx, App.Project.ProjectKey, 1).CreationDate;
                DateTime firstSupportedDate = new DateTime(2023, 7, 10);
                if (creationDate.HasValue && creationDate.Value < firstSupportedDate && !Debugger.IsAttached)
                {
                    codes.Clear();
                }
                codeCombo.Properties.Items.Clear();
                codeCombo.Properties.Items.Add("");
                foreach (string code in codes)
                {
                    codeCombo.Properties.Items.Add(code);
                }
            }
            catch (Exception ex)
            {
                Ui.LogException(ex);
            }
        }

        /// <summary>
        /// Builds a record from the current controls using double.Parse and int.Parse, which throw
        /// on text that does not parse or on a null value. Callers should therefore validate
        /// beforehand, for example with AreInputsValid. DeadLoadDesFact is always written as -1.
        /// </summary>
        private EMEffects CreateEMEffectsRecord()
        {
            EMEffects record = new EMEffects()
            {
                Code = codeCombo.Text,
                Freq = double.Parse(frequencyEdit.Text),
                SCType = scTypeCombo.SelectedIndex,
                SCCurrent = double.Parse(scCurrentEdit.Text),
                MainCondDist = double.Parse(mainCondDistEdit.Value.ToString()),
                InputEMFSel = inputSourceCombo.SelectedIndex,
                AutoReClose = autoRecloseCheck.Checked,
                RoverX = double.Parse(xOverREdit.Text),
                BusbarSelect = busbarCombo.SelectedIndex,
                SpanType = spanTypeCombo.SelectedIndex,
                SupportsDist = double.Parse(supportsDistEdit.Value.ToString()),
                DLEnable = deadLoadCheck.Checked,
                DeadLoadDesFact = -1d
            };
            // Imported-source fields are filled only for input source 1, and they need
            // selectedFstruct_EMEff to be non-null.
            if (record.InputEMFSel == 1)
            {
                record.TagCondSelected = condTagEdit.Text;
                record.IDCondSelected = int.Parse(condIdEdit.Text);
                record.CondCurrXGSA = double.Parse(condCurrentEdit.Text);
                record.FnFromXGSA = double.Parse(fnEdit.Value.ToString());
                record.FpFromXGSA = double.Parse(fpEdit.Value.ToString());
                record.MeanDirX = selectedFstruct_EMEff.MeanDir3D.X;
                record.MeanDirY = selectedFstruct_EMEff.MeanDir3D.Y;
                record.MeanDirZ = selectedFstruct_EMEff.MeanDir3D.Z;
                record.SuppVersorX = double.Parse(supportVersorXEdit.Value.ToString());
                record.SuppVersorY = double.Parse(supportVersorYEdit.Value.ToString());
                record.SuppVersorZ = double.Parse(supportVersorZEdit.Value.ToString());
            }
            // For a single conductor, where SubCond_ns is 1 or less, all four connecting-piece
            // fields are written as -1 instead of being read.
            if (SubCond_ns > 1d)
            {
                record.ConnectPieceNum = double.Parse(bundlePiecesEdit.Text);
                record.ConnectPiecesDist = double.Parse(bundleLengthEdit.Value.ToString());
                record.ConnectPieceAim = bundleAimCombo.SelectedIndex;
                record.ConnectPieceMass = double.Parse(bundlePiecesMassEdit.Value.ToString());
            }
            else
            {
                record.ConnectPieceNum = -1d;
                record.ConnectPiecesDist = -1d;
                record.ConnectPieceAim = -1;
                record.ConnectPieceMass = -1d;
            }
            return record;
        }
    }
}
