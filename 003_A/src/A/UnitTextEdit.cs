using System;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.XtraEditors;

namespace A
{
    /// <summary>
    /// Numeric edit with a unit of measure: Value is kept in the project's units, the edit shows it
    /// in the input unit (O = an EJ), less the offset (O = a double) and divided by the factor (AN),
    /// as XglCadLibrary.Controls.XglTextBoxUM does.
    /// </summary>
    public class UnitTextEdit : TextEdit
    {
        // Project unit per input unit, as in XglTextBoxUM (foot in m, inch in mm, inch^2 in mm^2, lbf in N, kpsi in N/mm^2, pound in kg).
        static readonly Dictionary<EJ, double> factors = new Dictionary<EJ, double>
        {
            { EJ.Length, 0.3048 }, { EJ.Inch_, 25.4 }, { EJ.inches, 25.4 }, { EJ.Inch_2, 645.16 }, { EJ.Area, 645.16 },
            { EJ.Force, 4.448222 }, { EJ.Stress, 6.894757 }, { EJ.Mass, 0.45359237 }
        };

        EJ unit;
        object value;
        double translation;
        double multiply = 1;
        bool showing;

        /// <summary>Set with an EJ: the input unit; with a double: the offset subtracted from stored values; with a bool: the flag the form reads back.</summary>
        public object O
        {
            set
            {
                if (value is EJ u) { unit = u; Show(); }
                else if (value is bool b) Flag = b;
                else translation = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
        }

        public bool Flag { get; set; }

        /// <summary>The offset set through O.</summary>
        public double Translation => translation;

        /// <summary>Factor stored values are multiplied by (not 0).</summary>
        public double AN { get => multiply; set => multiply = value; }

        /// <summary>The value in project units (null when empty).</summary>
        public object Value
        {
            get => value;
            set { this.value = value; Show(); }
        }

        double Factor => FactorOf(unit);

        /// <summary>Project unit per input unit (1 for a unit with no conversion).</summary>
        internal static double FactorOf(EJ unit) => factors.TryGetValue(unit, out var f) ? f : 1;

        void Show()
        {
            double d;
            if (value == null || !double.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), out d)) { if (value == null) { showing = true; try { EditValue = null; } finally { showing = false; } } return; }
            showing = true;
            try { EditValue = (d / multiply + translation) / Factor; } finally { showing = false; }
        }

        protected override void OnEditValueChanged()
        {
            if (!showing)
            {
                double d;
                if (EditValue == null || Convert.ToString(EditValue, CultureInfo.CurrentCulture).Length == 0) value = null;
                else if (double.TryParse(Convert.ToString(EditValue, CultureInfo.CurrentCulture), out d)) value = (d * Factor - translation) * multiply;
                else return;
            }
            base.OnEditValueChanged();
        }
    }
}
