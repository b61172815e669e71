using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace A
{
    /// <summary>
    /// Edit of an RLC element (OH: source and impedance cells): the texts of its resistance (NN),
    /// inductance (XN) and capacitance (FN) and of the reactances worked out from them, inductive
    /// (EN) and capacitive (CN), with the two texts the form sets for the chosen notation (O, AN).
    /// </summary>
    public class RlcEdit : XtraUserControl
    {
        readonly LabelControl caption = new LabelControl { Dock = DockStyle.Top };
        readonly LabelControl unit = new LabelControl { Dock = DockStyle.Top };
        readonly TextEdit r = new TextEdit { Dock = DockStyle.Top };
        readonly TextEdit l = new TextEdit { Dock = DockStyle.Top };
        readonly TextEdit c = new TextEdit { Dock = DockStyle.Top };
        readonly TextEdit xl = new TextEdit { Dock = DockStyle.Top };
        readonly TextEdit xc = new TextEdit { Dock = DockStyle.Top };

        public RlcEdit()
        {
            Controls.AddRange(new Control[] { xc, xl, c, l, r, unit, caption });
            Height = 160;
        }

        /// <summary>Text of the resistance.</summary>
        public string NN { get => r.Text; set => r.EditValue = value; }

        /// <summary>Text of the inductance.</summary>
        public string XN { get => l.Text; set => l.EditValue = value; }

        /// <summary>Text of the capacitance.</summary>
        public string FN { get => c.Text; set => c.EditValue = value; }

        /// <summary>Text of the inductive reactance.</summary>
        public string EN { get => xl.Text; set => xl.EditValue = value; }

        /// <summary>Text of the capacitive reactance.</summary>
        public string CN { get => xc.Text; set => xc.EditValue = value; }

        /// <summary>First text shown for the chosen notation.</summary>
        public string O { get => caption.Text; set => caption.Text = value; }

        /// <summary>Second text shown for the chosen notation.</summary>
        public string AN { get => unit.Text; set => unit.Text = value; }
    }
}
