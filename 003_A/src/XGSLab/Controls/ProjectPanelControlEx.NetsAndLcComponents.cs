/*
 * Event handlers for the NETS and Lc result pages of the project panel. They read editor values,
 * write them into result settings held on _app (NETSResults, GResults, PrjVar, and the qc and qd
 * flag tables), then ask the main window or the panel to refresh ranges and bindings. Many
 * handlers return early when _app, its Project or the project's ctx is null, so no setting is
 * written before a project is open. Button clicks mostly forward to NotifyButtonClick and leave
 * the work to its listeners. _xl and _yl carry state between handlers: they are captured on Enter
 * and consumed on Leave of the first-corner coordinate editors.
 */
using A;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XGSLab.Properties;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using ValvoZa;

namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// Enables the phase editor only when the modulus editor's value parses as a double in the
        /// current culture. A null Value is turned into "0", which parses, so an empty modulus
        /// editor still leaves the phase editor enabled.
        /// </summary>
        private void txtRefValMod_TextChanged(object sender, EventArgs e)
        {
            double result;   // Declare a variable to store the converted value

            // Try to convert the value of txtRefValMod to a double and store it in result
            if (double.TryParse(txtRefValMod.Value == null ? "0" : txtRefValMod.Value.ToString(), out result))
            {
                txtRefValPhi.Enabled = true;
            }
            else
            {
                txtRefValPhi.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule as txtRefValMod_TextChanged, applied to the Lc pair of editors. A null Value
        /// becomes "0" and enables txtRefValPhiLc; only text that is present and unparsable
        /// disables it.
        /// </summary>
        private void txtRefValModLc_TextChanged(object sender, EventArgs e)
        {
            double result;   // Declare a variable to store the converted value

            // Try to convert the value of txtRefValModLc to a double and store it in result
            if (double.TryParse(txtRefValModLc.Value == null ? "0" : txtRefValModLc.Value.ToString(), out result))
            {
                txtRefValPhiLc.Enabled = true;
            }
            else
            {
                txtRefValPhiLc.Enabled = false;
            }
        }


        private void btnExpDxfContPot_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnNETSViewResults_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        private void btnPhasorDiag_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        /// <summary>
        /// Keeps the polar and Cartesian boxes opposite. Setting chkCartesian raises its own
        /// handler, which writes back the negation of the new value; that equals chkPolar's current
        /// state, so the exchange settles after one round.
        /// </summary>
        private void chkPolar_CheckedChanged(object sender, EventArgs e)
        {
            chkCartesian.Checked = !chkPolar.Checked;
            // _app.qe is chosen from the Cartesian box in both handlers, so the result is the same
            // whichever box the user clicks.
            if (chkCartesian.Checked)
            {
                _app.qe = A.GF.O0;
            }
            else
            {
                _app.qe = A.GF.ON;
            }
        }

        private void chkCartesian_CheckedChanged(object sender, EventArgs e)
        {
            chkPolar.Checked = !chkCartesian.Checked;
            if (chkCartesian.Checked)
            {
                _app.qe = A.GF.O0;
            }
            else
            {
                _app.qe = A.GF.ON;
            }
        }

        /// <summary>
        /// Commits the combo's selection into _app.of when focus leaves. Exceptions are swallowed,
        /// so a failed update leaves the previous selection in place.
        /// </summary>
        private void cmbNetsTypeValues_Leave(object sender, EventArgs e)
        {
            try
            {
                if (_app?.Project?.ctx == null) return;
                this.UpdateSelectedMag(_app.of, cmbNetsTypeValues);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same pattern as cmbNetsTypeValues_Leave, but goes through UpdateSelectedSide into
        /// _app.og.
        /// </summary>
        private void cmbNetsSidePhDiag_Leave(object sender, EventArgs e)
        {
            try
            {
                if (_app?.Project?.ctx == null) return;
                this.UpdateSelectedSide(_app.og, cmbNetsSidePhDiag);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The combo's SelectedIndex is cast directly to EnumLYColBy, so the order of the combo
        /// items must match the enum's order. An index of -1 (no selection) is cast unchanged.
        /// </summary>
        private void cmbColBy_TextChanged(object sender, EventArgs e)
        {
            var z = this.cmbColBy.Properties.Items.IndexOf((sender as DevExpress.XtraEditors.ComboBoxEdit).Text);
            _app.Properties.Gui.SystColBy = (EnumLYColBy)this.cmbColBy.SelectedIndex;
            _app.Lines.O();

        }
        /// <summary>
        /// Records the first x coordinate as it is before editing, so txtxl_Leave can tell how far
        /// the user moved it.
        /// </summary>
        private void txtxl_Enter(object sender, EventArgs e)
        {
            try
            {
                _xl = PrjVar.ly_vv_x1;
            }
            catch (Exception)
            {

                throw;
            }
        }

        private void txtyl_Enter(object sender, EventArgs e)
        {
            try
            {
                _yl = PrjVar.ly_vv_y1;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Moves the second x coordinate by the same amount the first one was edited, keeping the
        /// span x2 - x1 unchanged. Text that does not parse leaves x2 untouched, and a null Value
        /// counts as 0.
        /// </summary>
        private void txtxl_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;
            try
            {
                if (this._app != null && this._app.Project != null && this._app.Project.ctx != null)
                {
                    double result;   // Declare a variable to store the converted value

                    // Try to convert the value of txtxl to a double and store it in result
                    if (double.TryParse(txtxl.Value == null ? "0" : txtxl.Value.ToString(), out result))
                    {
                        // Example: _xl = 10 and the user types 12, so delta = -2 and ly_vv_x2 -=
                        // -2 raises x2 by 2.
                        double delta = _xl - result;
                        PrjVar.ly_vv_x2 -= delta;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Passes false so the port tag the user chose is kept rather than reset to the first item.
        /// The ctx check happens inside RefreshDistribParams.
        /// </summary>
        private void cmbPortTagRes_Leave(object sender, EventArgs e)
        {
            this.RefreshDistribParams(false);
        }

        private void CmbPortNumRes_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;
            this.RefreshDistribParams(false);
        }

        /// <summary>
        /// Chooses the port by number when cmbProfileCrit is at index 0, or by tag when it is at
        /// index 1. Each branch clears the other key (PortTag = null or PortNum = 0), so only one
        /// criterion is active. With refreshSource true the first item is selected before reading.
        /// After the key is written, the NETS ranges are recomputed and then the distribution
        /// ranges. Any exception is swallowed.
        /// </summary>
        private void RefreshDistribParams(bool refreshSource = true)
        {
            try
            {
                if (this._app != null)
                {
                    if (_app?.Project?.ctx == null) return;
                    if (cmbProfileCrit.SelectedIndex == 0)
                    {
                        // An empty port list makes the combo editable (BVN.O) and leaves the previous port setting
                        // as it was.
                        if (this.cmbPortNumRes.Properties.Items.Count == 0)
                        {
                            this.cmbPortNumRes.O(false);
                            return;
                        }
                        // When refreshSource is false, the combo's current choice is used as is.
                        if (refreshSource) this.cmbPortNumRes.SelectedIndex = 0;
                        // Example: text "3" gives PortNum 3. Non-numeric text makes int.Parse
                        // throw, which skips the lines below; PortNum and PortTag stay as they
                        // were.
                        _app.NETSResults.PortNum = int.Parse(this.cmbPortNumRes.Text);
                        _app.NETSResults.PortTag = null;
                        this.RefreshMaxrMinrNets(true);
                        this.RefreshMaxrMinrDistrib();
                    }
                    // A second independent test rather than else. Indexes other than 0 and 1
                    // change nothing.
                    if (cmbProfileCrit.SelectedIndex == 1)
                    {

                        if (this.cmbPortTagRes.Properties.Items.Count == 0)
                        {
                            cmbPortTagRes.O(false);
                            return;
                        }
                        if (refreshSource) this.cmbPortTagRes.SelectedIndex = 0;
                        _app.NETSResults.PortTag = this.cmbPortTagRes.Text;
                        _app.NETSResults.PortNum = 0;
                        this.RefreshMaxrMinrNets(true);
                        this.RefreshMaxrMinrDistrib();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Stores the result type index and then recomputes the NETS and distribution ranges. Any
        /// exception is swallowed.
        /// </summary>
        private void CmbTypeRes_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this._app != null)
                {
                    if (_app?.Project?.ctx == null) return;
                    _app.NETSResults.ResType = cmbResTypeNets.SelectedIndex;
                    this.RefreshMaxrMinrNets(true);
                    this.RefreshMaxrMinrDistrib();
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads the editor's Text rather than its Value. Unparsable text leaves MaxRNets
        /// unchanged. The value is rounded to two decimals before narrowing to float, e.g. 12.3456
        /// becomes 12.35.
        /// </summary>
        private void txtResMaxNets_Leave(object sender, EventArgs e)
        {
            try
            {
                if (_app != null)
                {
                    if (_app?.Project?.ctx == null) return;
                    double result;   // Declare a variable to store the converted value

                    // Try to convert the text of txtResMaxNets to a double and store it in result
                    if (double.TryParse(txtResMaxNets.Text, out result))
                    {
                        _app.NETSResults.MaxRNets = (float)Math.Round(result, 2);
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Unlike the maximum, this reads Value, so a null editor stores MinRNets = 0. Rounding
        /// works the same way, e.g. 0.005 rounds to even as 0.
        /// </summary>
        private void txtResMinNets_Leave(object sender, EventArgs e)
        {
            try
            {
                if (_app != null)
                {
                    if (_app?.Project?.ctx == null) return;

                    double result;   // Declare a variable to store the converted value

                    // Try to convert the value of txtResMinNets to a double and store it in result
                    if (double.TryParse(txtResMinNets.Value == null ? "0" : txtResMinNets.Value.ToString(), out result))
                    {
                        _app.NETSResults.MinRNets = (float)Math.Round(result, 2);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Does nothing while no line, cable or hybrid is chosen. Otherwise the ranges are
        /// refreshed before NotifyButtonClick, so listeners work with recomputed values.
        /// </summary>
        private void btn1DYNetsfitting_Click(object sender, EventArgs e)
        {
            if (cmbChkLinesCablesHybrid.Text == "") return;
            this.RefreshMaxrMinrNets(true);
            this.RefreshMaxrMinrDistrib();
            NotifyButtonClick(sender);
        }

        /// <summary>
        /// Runs on every text change and passes the current index on, which is -1 when the text
        /// matches no item.
        /// </summary>
        private void cmbResTypeNets_TextChanged(object sender, EventArgs e)
        {
            this.RefreshResUMNets(cmbResTypeNets.SelectedIndex);
        }


        /// <summary>
        /// Same pattern as the other Leave handlers, writing the port filter selection into _app.UN
        /// through UpdateSelectedMag.
        /// </summary>
        private void cmbNetsPortFilter_Leave(object sender, EventArgs e)
        {
            try
            {
                if (_app?.Project?.ctx == null) return;
                this.UpdateSelectedMag(_app.UN, cmbNetsPortFilter);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the ordered list of lines, cables and hybrids when the checked-items combo
        /// loses focus. Failures are swallowed.
        /// </summary>
        private void cmbLinesCablesHybrid_Leave(object sender, EventArgs e)
        {
            try
            {
                if (_app?.Project?.ctx == null) return;
                this.UpdadateLinesCablesAndPorts();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Collects the checked items into a new list and stores that list instance in
        /// NETSResults.lLineOrCableOrHybrid. It then refills the ordering combo from the same list
        /// and repopulates the ports, so the combo order and the stored order start out equal.
        /// </summary>
        private void UpdadateLinesCablesAndPorts()
        {
            var w = new List<string>();
            UpdateSelectedLinOrCabOrHyb(ref w, cmbChkLinesCablesHybrid);
            _app.NETSResults.lLineOrCableOrHybrid = w;
            this.cmbLinesCablesHybrid.Properties.Items.Clear();
            this.cmbLinesCablesHybrid.Properties.Items.AddRange(w);
            this.PopulatePortsLinesCablesHybrid();
        }

        /// <summary>
        /// Moves the selected item one place toward the end by building a new list in which it
        /// swaps with its successor. Example: [A, B, C] with k = 0 gives [B, A, C]. The last item
        /// returns early. With no selection (k = -1) no index matches, so the list is copied
        /// unchanged.
        /// </summary>
        private void btnTowardEnd_Click(object sender, EventArgs e)
        {
            var k = cmbLinesCablesHybrid.SelectedIndex;                                    // Indice dell'elemento selezionato
            if (k == _app.NETSResults.lLineOrCableOrHybrid.Count - 1) return;
            var z = new List<string>();
            var j = 0;
            while (j < _app.NETSResults.lLineOrCableOrHybrid.Count)
            {
                if (j == k)
                {
                    // Faccio la sostituzione con successivo
                    z.Add(_app.NETSResults.lLineOrCableOrHybrid[j + 1]);
                    z.Add(_app.NETSResults.lLineOrCableOrHybrid[j]);
                    // Extra step past j + 1, which was already added ahead of j.
                    j++;
                }
                else
                {
                    z.Add(_app.NETSResults.lLineOrCableOrHybrid[j]);
                }
                j++;
            }
            // The old list instance is emptied before being replaced, so any other holder of that
            // instance sees an empty list.
            _app.NETSResults.lLineOrCableOrHybrid.Clear();
            _app.NETSResults.lLineOrCableOrHybrid = z;
            this.cmbLinesCablesHybrid.Properties.Items.Clear();
            this.cmbLinesCablesHybrid.Properties.Items.AddRange(z);
            // Reopens the dropdown so the user can keep moving the same item.
            cmbLinesCablesHybrid.ShowPopup();
        }

        /// <summary>
        /// Mirror of btnTowardEnd_Click: swaps the selected item with its predecessor. Example: [A,
        /// B, C] with k = 2 matches at j = 1 and gives [A, C, B]. The first item returns early, and
        /// k = -1 copies the list unchanged.
        /// </summary>
        private void btnTowardBeg_Click(object sender, EventArgs e)
        {
            var k = cmbLinesCablesHybrid.SelectedIndex;                                    // Indice dell'elemento selezionato
            if (k == 0) return;
            var z = new List<string>();
            var j = 0;
            while (j < _app.NETSResults.lLineOrCableOrHybrid.Count)
            {
                if (j == k - 1)
                {
                    // Faccio la sostituzione 
                    z.Add(_app.NETSResults.lLineOrCableOrHybrid[j + 1]);
                    z.Add(_app.NETSResults.lLineOrCableOrHybrid[j]);
                    j++;
                }
                else
                {
                    z.Add(_app.NETSResults.lLineOrCableOrHybrid[j]);
                }
                j++;
            }
            _app.NETSResults.lLineOrCableOrHybrid.Clear();
            _app.NETSResults.lLineOrCableOrHybrid = z;
            this.cmbLinesCablesHybrid.Properties.Items.Clear();
            this.cmbLinesCablesHybrid.Properties.Items.AddRange(z);
            cmbLinesCablesHybrid.ShowPopup();
        }
        /// <summary>
        /// Uses the caller's number directly as the combo index, so it must lie within the combo's
        /// item range.
        /// </summary>
        public void DefaultFragLevel(int iOpen0New3)
        {
            this.cmbFragLevel.SelectedIndex = iOpen0New3;
        }

        /// <summary>
        /// Resets the shield A combos to their defaults: index 1 for fragmentation, and index 0 for
        /// the soil and solid options.
        /// </summary>
        public void DefaultFragLevelShieldA()
        {
            this.cmbShieldAFragm.SelectedIndex = 1;
            this.cmbShieldASoil.SelectedIndex = 0;
            this.cmbShieldAsolid.SelectedIndex = 0;
        }




        /// <summary>
        /// Keeps at least one of module, real and imaginary checked. Unchecking module while the
        /// other two are off re-checks it, which raises this handler again. All three flags are
        /// then copied to GResults, and the distribution is refreshed if a result type is selected.
        /// </summary>
        private void chkResOnlyModule_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkResOnlyModule.Checked)
            {
                if (!chkResOnlyReal.Checked && !chkResOnlyImag.Checked)
                {
                    chkResOnlyModule.Checked = true;
                }
            }
            if (_app != null && _app.Project != null && _app.Project.ctx != null)
            {
                _app.GResults.Modulus = chkResOnlyModule.Checked;
                _app.GResults.Real = chkResOnlyReal.Checked;
                _app.GResults.Imaginary = chkResOnlyImag.Checked;

                // SelectedIndex -1 means no result type is chosen, so there is nothing to refresh.
                // The value returned by RefreshDistribData is fed straight into RefreshResUM.
                if (cmbResType.SelectedIndex == -1) return;
                this.RefreshResUM(this.RefreshDistribData(false, false, ""));
            }
        }

        /// <summary>
        /// Copies all three flags, not only the real one, so GResults always matches the three
        /// boxes together.
        /// </summary>
        private void chkResOnlyReal_CheckedChanged(object sender, EventArgs e)
        {
            if (_app != null && _app.Project != null && _app.Project.ctx != null)
            {
                _app.GResults.Modulus = chkResOnlyModule.Checked;
                _app.GResults.Real = chkResOnlyReal.Checked;
                _app.GResults.Imaginary = chkResOnlyImag.Checked;

                if (cmbResType.SelectedIndex == -1) return;
                this.RefreshResUM(this.RefreshDistribData(false, false, ""));
            }
        }

        /// <summary>
        /// Same copy-and-refresh as the real handler, with the ctx check written as an early
        /// return.
        /// </summary>
        private void chkResOnlyImag_CheckedChanged(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;
            _app.GResults.Modulus = chkResOnlyModule.Checked;
            _app.GResults.Real = chkResOnlyReal.Checked;
            _app.GResults.Imaginary = chkResOnlyImag.Checked;

            if (cmbResType.SelectedIndex == -1) return;
            this.RefreshResUM(this.RefreshDistribData(false, false, ""));
        }



        /// <summary>
        /// Hands the qc flag table to the main window and then rebinds the LineMF page. Every qc
        /// check box handler ends here.
        /// </summary>
        private void RefreshMaxrMinrMF_LC()
        {
            _app.MainWindow.O(_app.qc, false);
            RefreshBinds(PanelPages.LineMF);
        }
        /// <summary>
        /// Counterpart for the qd flag table and the LineEF page.
        /// </summary>
        private void RefreshMaxrMinrEF_LC()
        {
            _app.MainWindow.AN(_app.qd, false);
            RefreshBinds(PanelPages.LineEF);
        }

        private void chkLcMfMod_CheckedChanged(object sender, EventArgs e)
        {
            _app.qc[0, 0] = chkLcMfRis.Checked;
            this.RefreshMaxrMinrMF_LC();
        }

        private void chkLcMfRisRe_CheckedChanged(object sender, EventArgs e)
        {
            _app.qc[0, 1] = chkLcMfRisRe.Checked;
            this.RefreshMaxrMinrMF_LC();
        }

        private void chkLcMfRisIm_CheckedChanged(object sender, EventArgs e)
        {
            _app.qc[0, 2] = chkLcMfRisIm.Checked;
            this.RefreshMaxrMinrMF_LC();
        }

        /// <summary>
        /// qc is indexed [row, column]. The x, y and z boxes fill rows 1, 2 and 3, and columns 0, 1
        /// and 2 take the Mod, Re and Im boxes, e.g. chkLcMfImy sets qc[2, 2].
        /// </summary>
        private void chkLcMfModx_CheckedChanged(object sender, EventArgs e)
        {
            _app.qc[1, 0] = chkLcMfModx.Checked;
            this.RefreshMaxrMinrMF_LC();
        }

        private void ChkLcMfRex_CheckedChanged(object sender, EventArgs e)
        {
            _app.qc[1, 1] = chkLcMfRex.Checked;
            this.RefreshMaxrMinrMF_LC();
        }

        private void chkLcMfImx_CheckedChanged(object sender, EventArgs e)
        {
            _app.qc[1, 2] = chkLcMfImx.Checked;
            this.RefreshMaxrMinrMF_LC();
        }

        private void chkLcMfMody_CheckedChanged(object sender, EventArgs e)
        {
            _app.qc[2, 0] = chkLcMfMody.Checked;
            this.RefreshMaxrMinrMF_LC();
        }

        private void chkLcMfRey_CheckedChanged(object sender, EventArgs e)
        {
            _app.qc[2, 1] = chkLcMfRey.Checked;
            this.RefreshMaxrMinrMF_LC();
        }

        private void chkLcMfImy_CheckedChanged(object sender, EventArgs e)
        {
            _app.qc[2, 2] = chkLcMfImy.Checked;
            this.RefreshMaxrMinrMF_LC();
        }

        private void chkLcMfModz_CheckedChanged(object sender, EventArgs e)
        {
            _app.qc[3, 0] = chkLcMfModz.Checked;
            this.RefreshMaxrMinrMF_LC();
        }

        private void chkLcMfRez_CheckedChanged(object sender, EventArgs e)
        {
            _app.qc[3, 1] = chkLcMfRez.Checked;
            this.RefreshMaxrMinrMF_LC();
        }

        private void chkLcMfImz_CheckedChanged(object sender, EventArgs e)
        {
            _app.qc[3, 2] = chkLcMfImz.Checked;
            this.RefreshMaxrMinrMF_LC();
        }

        /// <summary>
        /// qd follows the same layout as qc: row 0 for the unsuffixed boxes, rows 1 to 3 for x, y
        /// and z, and columns 0 to 2 for Mod, Re and Im.
        /// </summary>
        private void chkLcEfMod_CheckedChanged(object sender, EventArgs e)
        {
            _app.qd[0, 0] = chkLcEfMod.Checked;
            this.RefreshMaxrMinrEF_LC();
        }

        private void chkLcEfRe_CheckedChanged(object sender, EventArgs e)
        {
            _app.qd[0, 1] = chkLcEfRe.Checked;
            this.RefreshMaxrMinrEF_LC();
        }

        private void chkLcEfIm_CheckedChanged(object sender, EventArgs e)
        {
            _app.qd[0, 2] = chkLcEfIm.Checked;
            this.RefreshMaxrMinrEF_LC();
        }

        private void chkLcEfModx_CheckedChanged(object sender, EventArgs e)
        {
            _app.qd[1, 0] = chkLcEfModx.Checked;
            this.RefreshMaxrMinrEF_LC();
        }

        private void chkLcEfRex_CheckedChanged(object sender, EventArgs e)
        {
            _app.qd[1, 1] = chkLcEfRex.Checked;
            this.RefreshMaxrMinrEF_LC();
        }

        private void chkLcEfImx_CheckedChanged(object sender, EventArgs e)
        {
            _app.qd[1, 2] = chkLcEfImx.Checked;
            this.RefreshMaxrMinrEF_LC();
        }

        private void chkLcEfMody_CheckedChanged(object sender, EventArgs e)
        {
            _app.qd[2, 0] = chkLcEfMody.Checked;
            this.RefreshMaxrMinrEF_LC();
        }

        private void chkLcEfRey_CheckedChanged(object sender, EventArgs e)
        {
            _app.qd[2, 1] = chkLcEfRey.Checked;
            this.RefreshMaxrMinrEF_LC();
        }

        private void chkLcEfImy_CheckedChanged(object sender, EventArgs e)
        {
            _app.qd[2, 2] = chkLcEfImy.Checked;
            this.RefreshMaxrMinrEF_LC();
        }

        private void chkLcEfModz_CheckedChanged(object sender, EventArgs e)
        {
            _app.qd[3, 0] = chkLcEfModz.Checked;
            this.RefreshMaxrMinrEF_LC();
        }

        private void chkLcEfRez_CheckedChanged(object sender, EventArgs e)
        {
            _app.qd[3, 1] = chkLcEfRez.Checked;
            this.RefreshMaxrMinrEF_LC();
        }

        private void chkLcEfImz_CheckedChanged(object sender, EventArgs e)
        {
            _app.qd[3, 2] = chkLcEfImz.Checked;
            this.RefreshMaxrMinrEF_LC();
        }


        /// <summary>
        /// Finds the plot range of the Lc TSV samples. It scans the first nind entries of
        /// FieldArray and uses magnitude, real or imaginary part as _app.pw is 0, 1 or 2. It then
        /// widens the range to include the reference node's V, lowers the minimum to at most 0, and
        /// saves. If FieldArray is null, the -1e9 and 1e9 starting values stay in p and nothing is
        /// saved.
        /// </summary>
        private void MaxMinTsvLc(GPRItems oGPRPtRif = null)
        {
            var p = A.YB.kse(_app);
            // The opposite extreme starting values let the first sample replace both bounds.
            p.lc_p_Vmax = -1e9;
            p.lc_p_Vmin = 1e9;
            // Counts the sampling points including both ends, e.g. len 10 and step 0.5 give
            // trunc(20) + 1 = 21 points.
            var nind = (int)Math.Truncate(p.lc_p_len / p.lc_p_step) + 1;
            if (_app.PostPro.FD_LC_TSV.FieldArray != null)
            {
                // Attenzione se ci sono due esperimenti che hanno lungezze diverse non c'è più corrispondenza di indici quindi è un problema
                for (int i = 1; i <= nind; i++)
                {
                    if (_app.pw == 0)
                    {
                        if (_app.PostPro.FD_LC_TSV.FieldArray[i - 1].Magnitude > p.lc_p_Vmax)
                        {
                            p.lc_p_Vmax = _app.PostPro.FD_LC_TSV.FieldArray[i - 1].Magnitude;
                        }
                        if (_app.PostPro.FD_LC_TSV.FieldArray[i - 1].Magnitude < p.lc_p_Vmin)
                        {
                            p.lc_p_Vmin = _app.PostPro.FD_LC_TSV.FieldArray[i - 1].Magnitude;
                        }
                    }
                    else if (_app.pw == (A.ComplexPart)1)
                    {
                        if (_app.PostPro.FD_LC_TSV.FieldArray[i - 1].Real > p.lc_p_Vmax)
                        {
                            p.lc_p_Vmax = _app.PostPro.FD_LC_TSV.FieldArray[i - 1].Real;
                        }
                        if (_app.PostPro.FD_LC_TSV.FieldArray[i - 1].Real < p.lc_p_Vmin)
                        {
                            p.lc_p_Vmin = _app.PostPro.FD_LC_TSV.FieldArray[i - 1].Real;
                        }
                    }
                    else if (_app.pw == (A.ComplexPart)2)
                    {
                        if (_app.PostPro.FD_LC_TSV.FieldArray[i - 1].Imaginary > p.lc_p_Vmax)
                        {
                            p.lc_p_Vmax = _app.PostPro.FD_LC_TSV.FieldArray[i - 1].Imaginary;
                        }
                        if (_app.PostPro.FD_LC_TSV.FieldArray[i - 1].Imaginary < p.lc_p_Vmin)
                        {
                            p.lc_p_Vmin = _app.PostPro.FD_LC_TSV.FieldArray[i - 1].Imaginary;
                        }
                    }
                }
                var nodes = _app.Results.gef;
                if (nodes != null)
                {
                    // A node supplied by the caller skips the lookup. SingleOrDefault throws if
                    // more than one node matches the label and reference point.
                    if (oGPRPtRif == null) oGPRPtRif = nodes.SingleOrDefault(x => x.LabelName == _app.NumInjRif && x.RefPt == _app.GetRefPtForRc());
                    if (oGPRPtRif != null)
                    {
                        p.lc_p_Vmax = Math.Max(oGPRPtRif.V, p.lc_p_Vmax);
                        // The minimum is also capped at 0, so the range always includes zero, e.g.
                        // V = 5 with samples from 2 to 8 gives Vmin 0 and Vmax 8.
                        p.lc_p_Vmin = Math.Min(Math.Min(oGPRPtRif.V, p.lc_p_Vmin), 0);
                    }
                }
                SaveChanges();
            }
        }


        /// <summary>
        /// The radio index becomes _app.pw, using the same 0, 1 and 2 meanings as MaxMinTsvLc, and
        /// the range is recomputed right after. The reference and scaling items are enabled only
        /// for index 0 and disabled for the other parts.
        /// </summary>
        private void rdGrpTsvLc_SelectedIndexChanged(object sender, EventArgs e)
        {
            _app.pw = (A.ComplexPart)this.rdGrpTsvLc.SelectedIndex;
            MaxMinTsvLc(null);
            if (_app.pw == (A.ComplexPart)0)
            {
                this.eslblLcUtUs.Enabled = true;
                this.lciChLC1.Enabled = true;
                this.eslblLcUtsUss.Enabled = true;
                this.lciChLC2.Enabled = true; ;
                this.eslblLcScl.Enabled = true;
                this.lciChLcovering.Enabled = true;
                this.eslblRefLc.Enabled = true;
                this.eslblLcRefPt.Enabled = true;
                this.lciNumInjRif.Enabled = true;
                this.eslblLcRefVal.Enabled = true;
                this.eslblLcRefValMod.Enabled = true;
                this.eslblLcRefValPhi.Enabled = true;
                this.lciTxtRefValModLc.Enabled = true;
                this.lciTxtRefValPhiLc.Enabled = true;
                this.eslblLcAllElTagFilter.Enabled = true;
                this.lciAllElTagRefLc.Enabled = true;
            }
            else
            {
                this.eslblLcUtUs.Enabled = false;
                this.lciChLC1.Enabled = false;
                this.eslblLcUtsUss.Enabled = false;
                this.lciChLC2.Enabled = false; ;
                this.eslblLcScl.Enabled = false;
                this.lciChLcovering.Enabled = false;
                this.eslblRefLc.Enabled = false;
                this.eslblLcRefPt.Enabled = false;
                this.lciNumInjRif.Enabled = false;
                this.eslblLcRefVal.Enabled = false;
                this.eslblLcRefValMod.Enabled = false;
                this.eslblLcRefValPhi.Enabled = false;
                this.lciTxtRefValModLc.Enabled = false;
                this.lciTxtRefValPhiLc.Enabled = false;
                this.eslblLcAllElTagFilter.Enabled = false;
                this.lciAllElTagRefLc.Enabled = false;
            }
            // Refresh of the main window first, then the LineTSV bindings of this panel.
            _app.MainWindow.QN(false);
            RefreshBinds(PanelPages.LineTSV);
        }



        private void btnTDExpAllRef_Click(object sender, EventArgs e)
        {
            NotifyButtonClick(sender);
        }

        /// <summary>
        /// Stores the order type from the combo index, whose order must match OrderType. Choosing
        /// Physics also posts a message built from a resource string.
        /// </summary>
        private void cmbOrderTyp_TextChanged(object sender, EventArgs e)
        {
            _app.px = (OrderType)this.cmbOrderTyp.SelectedIndex;
            if (_app.px == OrderType.Physics)
            {
                A.MainWindow.Messages.O((A.MessageKind)1, A.HFX.HF, ((A.MainApplication)this._app).O.O(A.GDN.O(239346)), false);
            }
        }

        /// <summary>
        /// Stores -1 when the sort is inverted and 1 otherwise.
        /// </summary>
        private void chkInvertSort_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkInvertSort.Checked)
            {
                _app.py = -1;
            }
            else
            {
                _app.py = 1;
            }
        }





        /// <summary>
        /// The debug filter call is wrapped between JJ and LJ on the main window, in that order.
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            _app.MainWindow.JJ();
            var z = _app.MainWindow.O((DebugFilter)this.cmbDebugFilter.SelectedIndex, false);
            _app.MainWindow.LJ();
        }

        /// <summary>
        /// Counterpart of txtxl_Leave for y. Example: _yl = 4 and new value 1 give delta = 3, so
        /// ly_vv_y2 drops by 3.
        /// </summary>
        private void txtyl_Leave(object sender, EventArgs e)
        {
            if (_app?.Project?.ctx == null) return;
            try
            {
                if (this._app != null && this._app.Project != null && this._app.Project.ctx != null)
                {
                    double result;   // Declare a variable to store the converted value

                    // Try to convert the value of txtyl to a double and store it in result
                    if (double.TryParse(txtyl.Value == null ? "0" : txtyl.Value.ToString(), out result))
                    {
                        double delta = _yl - result;
                        PrjVar.ly_vv_y2 -= delta;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The selected index is cast to EnumSafeRefType, and the point, tag, distance and
        /// multiple-reference layout items of the Lc page are passed on for RefTypeChoiceTSV to
        /// adjust.
        /// </summary>
        private void cmbRefTypLc_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefTypeChoiceTSV((EnumSafeRefType)this.cmbRefTypLc.SelectedIndex,
                this.eslblLcRefPt, this.lciNumInjRif, this.eslblLcAllElTagFilter,
                this.lciAllElTagRefLc, this.eslblReachDistLc, this.lciTxtReachDistLc,
                this.eslblLcMultRef, this.lciMultRefCmbLc, false);
        }

        /// <summary>
        /// Builds the validation message for the reach distance editor from resource strings.
        /// </summary>
        private void txtReachDistPot_InvalidValue(object sender,
            DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = ((A.MainApplication)_app).O.O(A.GDN.O(65893), A.GDN.O(65916), A.GDN.O(239369),
                A.GDN.O(65919), A.GDN.O(239380));
        }

        /// <summary>
        /// Stores any parsed value in GResults.ReachDist, but refreshes only for values from 1 to
        /// 10 inclusive. For example, 12 is stored without a refresh, and a null editor stores 0
        /// without a refresh. Unparsable text returns before anything is stored.
        /// </summary>
        private void txtReachDistPot_Leave(object sender, EventArgs e)
        {
            if (_app != null && _app.Project != null && _app.Project.ctx != null)
            {
                float result;   // Declare a variable to store the converted value
                // Try to convert the value of txtReachDistPot to a float and store it in result
                if (!float.TryParse(txtReachDistPot.Value == null ? "0" : txtReachDistPot.Value.ToString(), out result)) return;
                this._app.GResults.ReachDist = result;
                if (1 <= result && result <= 10)
                {
                    this.RefreshResUM(this.RefreshDistribData(false, false, ""));
                }
            }
        }

        private void txtDSH_InvalidValue(object sender,
            DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = ((A.MainApplication)_app).O.O(A.GDN.O(65893), A.GDN.O(65916), A.GDN.O(239393),
                A.GDN.O(65919), A.GDN.O(239406));
        }

        /// <summary>
        /// Stores the parsed diameter both in GResults and in the application settings as
        /// SmallHoliDiam, then always refreshes the distribution. Unparsable text returns with
        /// neither updated.
        /// </summary>
        private void txtDSH_Leave(object sender, EventArgs e)
        {
            if (_app != null && _app.Project != null && _app.Project.ctx != null)
            {
                float result;   // Declare a variable to store the converted value
                // Try to convert the value of txtDSH to a float and store it in result
                if (!float.TryParse(txtDSH.Value == null ? "0" : txtDSH.Value.ToString(), out result)) return;
                this._app.GResults.SmallHoli = result;
                Settings.Default.SmallHoliDiam = result;
                this.RefreshResUM(this.RefreshDistribData(false, false, ""));
            }
        }

        /// <summary>
        /// Turns off the conductor and text options, and their settings, only while
        /// NotifyButtonClick runs, so listeners see both as off. Afterwards both check boxes and
        /// settings are put back to the values saved at the start.
        /// </summary>
        private void btnLayoutDbg3D_Click(object sender, EventArgs e)
        {
            var cond = chkOffConductor.Checked;
            chkOffConductor.Checked = false;
            Settings.Default.OffConductors = chkOffConductor.Checked;
            var tx = chkBtnText.Checked;
            chkBtnText.Checked = false;
            Settings.Default.LYTexts = chkBtnText.Checked;
            NotifyButtonClick(sender);
            chkOffConductor.Checked = cond;
            Settings.Default.OffConductors = chkOffConductor.Checked;
            chkBtnText.Checked = tx;
            Settings.Default.LYTexts = chkBtnText.Checked;
        }
    }
}
