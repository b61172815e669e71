using System;
using System.Globalization;

namespace A
{
    /// <summary>
    /// The unit edit under the names ProjectInfoForm's designer uses: UnitTextEdit (value in project units, shown in the
    /// input unit) with its unit as Unit, its factor (UnitTextEdit.AN) as Factor and the value as a double.
    /// </summary>
    public class UnitEdit : UnitTextEdit
    {
        EJ unit;

        /// <summary>The input unit (UnitTextEdit.O set with an EJ).</summary>
        public EJ Unit { get => unit; set { unit = value; O = value; } }

        /// <summary>The factor stored values are multiplied by (UnitTextEdit.AN).</summary>
        public double Factor { get => AN; set => AN = value; }

        /// <summary>Whether the unit is shown beside the value (kept; UnitTextEdit shows no unit text).</summary>
        public bool ShowUnit { get; set; }

        /// <summary>The value as a double (0 when empty).</summary>
        public double DoubleValue
        {
            get => Value == null ? 0.0 : Convert.ToDouble(Value, CultureInfo.CurrentCulture);
            set => Value = value;
        }
    }
}
