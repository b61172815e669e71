using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace A
{
    /// <summary>Edit of a complex value: two numeric texts (real part NN, imaginary part FN) whose edits are tracked apart.</summary>
    public class ComplexEdit : XtraUserControl
    {
        readonly TextEdit re = new TextEdit { Dock = DockStyle.Left };
        readonly TextEdit im = new TextEdit { Dock = DockStyle.Fill };
        bool filling;

        public ComplexEdit()
        {
            Controls.Add(im);
            Controls.Add(re);
            re.EditValueChanged += (s, e) => { if (!filling) ModifiedRe = true; };
            im.EditValueChanged += (s, e) => { if (!filling) ModifiedIm = true; };
        }

        public bool ModifiedRe { get; set; }
        public bool ModifiedIm { get; set; }

        /// <summary>Text of the real part.</summary>
        public string NN { get => re.Text; set => Fill(re, value); }

        /// <summary>Text of the imaginary part.</summary>
        public string FN { get => im.Text; set => Fill(im, value); }

        /// <summary>Whether the two texts are a modulus and a phase (FNN's polar format) rather than real and imaginary parts.</summary>
        public bool Polar { get; set; }

        /// <summary>Turns the edit on or off.</summary>
        public void AN(bool enabled) => Enabled = enabled;

        void Fill(TextEdit edit, string text)
        {
            filling = true;
            try { edit.EditValue = text; } finally { filling = false; }
        }
    }
}
