/*
 * Fills a set of editors from one EMEffects database record and clears them when there is no
 * record. A close-up handler looks up the record matching kvj in the project context, calls WN,
 * and loads it. ClearPopOut removes the record matching VN, calls YB.O, rebuilds the chi item list
 * from the remaining records' distinct codes and blanks the form. The loader and a second close-up
 * handler switch cem on and off through SET_ENABLE, disabling it when ResEMaF results are missing
 * or cdz has no usable selection.
 */
namespace A
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO.Compression;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraNavBar;

    using DevExpress.XtraEditors.Controls;

    /// <summary>
    /// Emme Input form.
    /// </summary>
    public partial class DH : CD
    {
        #region Private POM

        private void LoadRecordB(XGSLabData.db.EMEffects f)
        {
            // A null record resets the editors: text to empty, combos to index -1 (no selection)
            // and value editors to null.
            if (f == null)
            {
                this.cge.Text = "";
                // A positive diy.VN pre-fills cge; zero or negative leaves it empty.
                if (diy.VN > 0)
                {
                    this.cge.Text = diy.VN.ToString();
                }

                this.cdh.SelectedIndex = -1;
                this.cdg.Text = "";
                this.bzv.Value = null;
                this.cfm.SelectedIndex = -1;
                this.cdi.Checked = false;
                this.cdl.Text = "";
                this.cdp.SelectedIndex = -1;
                this.cdr.SelectedIndex = -1;
                this.caa.Value = null;
                this.cgf.Checked = false;
                this.cdx.Text = "";
                this.bzx.Value = null;
                this.cdz.SelectedIndex = -1;
                this.bzy.Value = null;

                this.cfh.Text = "";
                this.cfk.Text = "";
                this.cae.Value = null;
                this.caf.Value = null;
                this.cai.Value = null;
                this.cak.Value = null;
                this.caj.Value = null;
                return;
            }

            // Enabling first means a disabled state left by an earlier load does not carry over;
            // the ResEMaF check below can disable it again.
            this.SET_ENABLE(true);

            this.cge.Text = f.Freq.ToString();
            this.cdh.SelectedIndex = f.SCType;
            this.cdg.Text = f.SCCurrent.ToString();
            this.bzv.Value = f.MainCondDist;
            this.cfm.SelectedIndex = f.InputEMFSel;
            this.cdi.Checked = f.AutoReClose;
            this.cdl.Text = f.RoverX.ToString();
            this.cdp.SelectedIndex = f.BusbarSelect;
            this.cdr.SelectedIndex = f.SpanType;
            this.caa.Value = f.SupportsDist;
            this.cgf.Checked = f.DLEnable;

            // Connection-piece editors are written only when the count is positive; with zero they
            // keep whatever they showed before, because nothing in this path clears them.
            if (f.ConnectPieceNum > 0)
            {
                this.cdx.Text = f.ConnectPieceNum.ToString();
                this.bzx.Value = f.ConnectPiecesDist;
                this.cdz.SelectedIndex = f.ConnectPieceAim;
                this.bzy.Value = f.ConnectPieceMass;
            }

            if (f.InputEMFSel == 1)
            {

                // With InputEMFSel 1 the record depends on ResEMaF results; without them a message
                // is shown, cem stays disabled, and the XGSA fields below are not loaded.
                if (diy.PostPro.ResEMaF == null)
                {
                    VL.NN(((MainApplication)diy).O.O(GDN.O(121728)));
                    this.SET_ENABLE(false);
                    return;
                }
            }

            if (f.InputEMFSel == 1)
            {
                this.chg.Text = f.TagCondSelected;
                this.cfh.Text = f.IDCondSelected.ToString();
                this.cfk.Text = f.CondCurrXGSA.ToString();
                this.cae.Value = f.FnFromXGSA;
                this.caf.Value = f.FpFromXGSA;

                // The two force components are kept both as a Vector2 and as a two-element
                // nullable array, and bzz shows the vector's length: Fn 3 and Fp 4 give 5.
                XGSA_FD_Ik = f.CondCurrXGSA;
                SectionForce = new System.Numerics.Vector2((float)f.FnFromXGSA, (float)f.FpFromXGSA);
                XGSA_FD_Force = new System.Nullable<double>[2];
                XGSA_FD_Force[0] = SectionForce.Value.X;
                XGSA_FD_Force[1] = SectionForce.Value.Y;
                bzz.Value = SectionForce.Value.Length();

                // selectedFstruct_EMEff is created on demand so the stored mean direction has
                // somewhere to go.
                if (selectedFstruct_EMEff == null) selectedFstruct_EMEff = new TW();
                selectedFstruct_EMEff.MeanDir3D = new System.Numerics.Vector3((float)f.MeanDirX, (float)f.MeanDirY, (float)f.MeanDirZ);
                this.cai.Value = f.SuppVersorX;
                this.cak.Value = f.SuppVersorY;
                this.caj.Value = f.SuppVersorZ;
                // The support versor is scaled to unit length, so (0, 3, 4) becomes (0, 0.6, 0.8).
                SupportVersor = System.Numerics.Vector3.Normalize(new System.Numerics.Vector3((float)f.SuppVersorX, (float)f.SuppVersorY, (float)f.SuppVersorZ));
            }
            this.SET_ENABLE(true);
        }
        #endregion


        #region Events
        /// <summary>
        /// Returns at once without diy. Otherwise it reads every EMEffects row into memory and
        /// picks the match for kvj; SingleOrDefault gives null when nothing matches and throws when
        /// several do.
        /// </summary>
        private void AsyncView_Card_Changed(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            if (diy == null)
            {
                return;
            }

            System.Collections.Generic.List<XGSLabData.db.EMEffects> lEq = null;
            XGSLabData.db.EMEffects Card = null;

            if (diy.Project.ctx != null)

                lEq =

                             diy.Project.ctx.EMEffects.ToList();

            if (lEq != null)
            {
                if (lEq.Count() > 0)
                {
                    Card = lEq.SingleOrDefault(kvj);

                }
            }

            // WN runs only when a record is found, and always before the editors are filled.
            if (Card != null)
            {
                WN();

                this.LoadRecordB(Card);
            }
        }
        #endregion

        private void ClearPopOut(object sender, EventArgs e)
        {

            System.Collections.Generic.List<XGSLabData.db.EMEffects> lEq = null;
            XGSLabData.db.EMEffects Card = null;

            // Without a context nothing is removed and the combo is not rebuilt.
            if (diy.Project.ctx == null)
                return;

            lEq =
                             diy.Project.ctx.EMEffects.ToList();
            if (lEq.Count() > 0)
                Card =
                    lEq.SingleOrDefault(VN);
            if (Card != null)
            {

                // YB.O(diy, false) is called only when a matching record was removed.
                XGSLabData.db.EMEffects entity = diy.Project.ctx.EMEffects.Remove(Card);
                YB.O(diy, false);
            }


            // The list is read again after the removal step, so the combo is built from what the
            // context now returns.
            lEq =
                    diy.Project.ctx.EMEffects.ToList();

            List<string> l1 = lEq.Select(j => j.Code).Distinct().ToList();

            this.chi.Properties.Items.Clear();
            // The empty first item lets index 0 mean no code; selecting it and loading null leaves
            // the form blank.
            var re1 = this.chi.Properties.Items.Add("");
            foreach (var x in l1)
            {
                this.chi.Properties.Items.Add(x);
            }


            chi.Refresh();

            this.chi.SelectedIndex = 0;
            LoadRecordB(null);

        }

        /// <summary>
        /// Enable or disable button
        /// </summary>
        private void SET_ENABLE(bool v = true)
        {
            // Only cem is affected; the other editors stay enabled.
            this.cem.Enabled = v;
        }
        #region Methods

        private void comboBoxEdit6_TextChanged(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            this.SET_ENABLE(true);
            // IndexOf gives -1 for text that is not an item and 0 for the first item; both show a
            // message prefixed with cdy's text and disable cem.
            int i = cdz.Properties.Items.IndexOf(cdz.Text);

            if (i < 1)
            {
                VL.NN(this.cdy.Text + ((MainApplication)diy).O.O(GDN.O(121551)));
                this.SET_ENABLE(false);
                return;
            }
        }

        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // bzr is released only on explicit disposal, and base.Dispose runs in every case.
                if (this.bzr != null)
                {
                    this.bzr.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
