using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TalsaFen.ModelGl.Makers;
using XglCadLibrary.Helper;

namespace XglCadLibrary.Forms
{
    /// <summary>
    /// Asks the running command for a number (a length, a height, an offset); it opens with the
    /// default value and closes with OK only when the text is a number.
    /// </summary>
    public class XglRequestValueForm : XtraForm
    {
        private readonly TextBox txtValue = new TextBox();

        public XglRequestValueForm(Maker maker, XglLanguageManager language, double defaultValue)
        {
            Text = maker?.Description ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(260, 100);

            var lblRequest = new Label { Text = maker?.InfoRequest ?? "", AutoSize = false };
            lblRequest.SetBounds(8, 8, 244, 20);
            txtValue.SetBounds(8, 32, 244, 22);
            txtValue.Text = defaultValue.ToString(CultureInfo.CurrentCulture);

            var btnOk = new Button { Text = "OK" };
            var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnOk.SetBounds(96, 66, 75, 26);
            btnCancel.SetBounds(177, 66, 75, 26);
            btnOk.Click += (o, e) =>
            {
                if (double.TryParse(txtValue.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out _))
                    DialogResult = DialogResult.OK;
                else
                    txtValue.Focus();
            };
            Controls.AddRange(new Control[] { lblRequest, txtValue, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>The number entered; 0 when the text is not a number.</summary>
        public double GetValue()
            => double.TryParse(txtValue.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out double value) ? value : 0;
    }
}
