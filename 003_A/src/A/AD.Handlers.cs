using System;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace A
{
    /// <summary>
    /// AD's event handlers, which the designer part (AD.cs) wires and no file holds. Each overload
    /// answers the delegate its control's event takes. The number boxes' checks follow the
    /// program's other windows; the buttons', lookups' and text handlers' steps are in no file.
    /// </summary>
    public partial class AD : CD
    {
        /// <summary>
        /// Load: the three zone lookups (dcb, des, dds) list the project's soil zones through their
        /// shared binding source daz, whose item type the designer sets to SoilZoneItems.
        /// </summary>
        private void RN(object sender, EventArgs e)
        {
            if (diy?.Project?.ctx == null)
            {
                return;
            }
            daz.DataSource = diy.GetSoilZones();
        }

        /// <summary>The rejected-value text of a number box, as the program's other windows give it (CableEditForm, EMEffectForm).</summary>
        private void RN(object sender, InvalidValueExceptionEventArgs e) => SetInvalidText(e);

        /// <summary>A number box keeps the focus while its text is not empty and not a number (as the panel's CustomValidating).</summary>
        private void RN(object sender, CancelEventArgs e) => CheckNumber(sender, e);

        private void BN(object sender, InvalidValueExceptionEventArgs e) => SetInvalidText(e);

        private void BN(object sender, CancelEventArgs e) => CheckNumber(sender, e);

        private void QN(object sender, InvalidValueExceptionEventArgs e) => SetInvalidText(e);

        private void QN(object sender, CancelEventArgs e) => CheckNumber(sender, e);

        private void IN(object sender, InvalidValueExceptionEventArgs e) => SetInvalidText(e);

        private void IN(object sender, CancelEventArgs e) => CheckNumber(sender, e);

        private void PN(object sender, InvalidValueExceptionEventArgs e) => SetInvalidText(e);

        private void PN(object sender, CancelEventArgs e) => CheckNumber(sender, e);

        private void VN(object sender, InvalidValueExceptionEventArgs e) => SetInvalidText(e);

        private void VN(object sender, CancelEventArgs e) => CheckNumber(sender, e);

        private void GN(object sender, InvalidValueExceptionEventArgs e) => SetInvalidText(e);

        private void GN(object sender, CancelEventArgs e) => CheckNumber(sender, e);

        private void SetInvalidText(InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = ((MainApplication)diy).O.O(GDN.O(62640));
        }

        private static void CheckNumber(object sender, CancelEventArgs e)
        {
            string text = (sender as System.Windows.Forms.Control)?.Text;
            if (!string.IsNullOrEmpty(text) && !double.TryParse(text, out _))
            {
                e.Cancel = true;
            }
        }

        // The steps below are in no file: no file and no twin window shows what the soil-parameter
        // window's buttons, zone lookups, text changes and focus loss do.

        /// <summary>Zone lookups' close-up (dcb, des, dds): the step is in no file.</summary>
        private void RN(object sender, CloseUpEventArgs e) => throw Missing(nameof(RN) + " (zone close-up)");

        /// <summary>Input boxes' text change: the step is in no file.</summary>
        private void ON(object sender, EventArgs e) => throw Missing(nameof(ON) + " (text change)");

        /// <summary>Form Leave: the step is in no file.</summary>
        private void TN(object sender, EventArgs e) => throw Missing(nameof(TN) + " (leave)");

        /// <summary>Input tab preview button (dbe).</summary>
        private void AX(object sender, EventArgs e) => throw Missing(nameof(AX));

        /// <summary>The three "Modifica" buttons (dbr, dfd, dfe).</summary>
        private void XX(object sender, EventArgs e) => throw Missing(nameof(XX));

        /// <summary>Input tab "Reset" button (dcj).</summary>
        private void BN(object sender, EventArgs e) => throw Missing(nameof(BN));

        /// <summary>"Confronta" button (dcw).</summary>
        private void QN(object sender, EventArgs e) => throw Missing(nameof(QN));

        /// <summary>"Debug" button (dbf).</summary>
        private void HN(object sender, EventArgs e) => throw Missing(nameof(HN));

        /// <summary>Preview button of the drawing panel (dbi).</summary>
        private void ZN(object sender, EventArgs e) => throw Missing(nameof(ZN));

        /// <summary>Charts tab preview button (deg).</summary>
        private void NX(object sender, EventArgs e) => throw Missing(nameof(NX));

        /// <summary>Charts tab "Reset" button (dew).</summary>
        private void IN(object sender, EventArgs e) => throw Missing(nameof(IN));

        private void VN(object sender, EventArgs e) => throw Missing(nameof(VN));

        private void MN(object sender, EventArgs e) => throw Missing(nameof(MN));

        private void WN(object sender, EventArgs e) => throw Missing(nameof(WN));

        private void DN(object sender, EventArgs e) => throw Missing(nameof(DN));

        private void PN(object sender, EventArgs e) => throw Missing(nameof(PN));

        private void GN(object sender, EventArgs e) => throw Missing(nameof(GN));

        private void YN(object sender, EventArgs e) => throw Missing(nameof(YN));

        private void KN(object sender, EventArgs e) => throw Missing(nameof(KN));

        private static NotSupportedException Missing(string handler)
        {
            return new NotSupportedException("AD." + handler + ": the soil-parameter window's step is in no file.");
        }
    }
}
