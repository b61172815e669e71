/*
 * A DevExpress TextEdit that shows a number in a unit the user picks, while Value holds the same
 * quantity in the matching international unit. Typed text goes through OnEditValueChanged: it is
 * parsed, multiplied by the unit's factor from the conversion table, reduced by TranslationValue,
 * multiplied by MultiplyValue and stored in Value. Setting Value or InputUnitType runs the inverse
 * in NumericConvert and writes the result back to EditValue. Both directions share the table and
 * the two scaling fields, and changing those fields does not redraw the text until Value is set or
 * the text is edited.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PrirobexLanguageManager;

namespace XglCadLibrary.Controls
{
    /// <summary>
    /// Text box with unit of measure management.
    /// User Input and International unit could be set
    /// using values in Meter and Newton/m^2.
    /// </summary>
    public class XglTextBoxUM : TextEdit
    {
        #region [Costants]

        /// <summary>
        /// Each factor turns one user unit into its international unit by multiplication, and the
        /// table below pairs them; poundFootValue equals poundValue / footValue (0.45359237 /
        /// 0.3048), and the lbf_foot row uses lbfValue / footValue.
        /// </summary>
        const double footValue = 0.3048;       // 1 foot in meter
        const double inchValue = 25.4;         // 1 inch in mm
        const double inch2Value = 645.16;      // 1 inch^2 in mm^2 (25.4^2)
        const double poundValue = 0.45359237;  // in Kg
        const double poundFootValue = 1.4881639435695537;  // in Kg/m
        const double kpsiValue = 6.894757;     // in N/mm2 ---> 1000 pounds per square inch
        const double lbfValue = 4.448222;      // in N

        #endregion

        #region [Private variables]

        /// <summary>
        /// The selectors that search the table read this field, not a method argument, so it must
        /// hold the new unit before any conversion runs.
        /// </summary>
        InputUnitType _inputUnitType;
        /// <summary>
        /// Held in the international unit, after translation and multiplier; it may be any object,
        /// since readers parse its ToString text.
        /// </summary>
        object _value;
        double _translationValue;

        // Lista dei valori da convertire
        List<Tuple<InputUnitType, OutputUnitType, double>> _tupleUnitValue =
            new List<Tuple<InputUnitType, OutputUnitType, double>>()
        {
            new Tuple<InputUnitType, OutputUnitType, double>(InputUnitType.ND,       OutputUnitType.ND,     1),
            new Tuple<InputUnitType, OutputUnitType, double>(InputUnitType.Foot,     OutputUnitType.Meter,  footValue),
            new Tuple<InputUnitType, OutputUnitType, double>(InputUnitType.Inch,     OutputUnitType.mm,     inchValue),
            new Tuple<InputUnitType, OutputUnitType, double>(InputUnitType.Inch2,    OutputUnitType.mm2,    inch2Value),
            new Tuple<InputUnitType, OutputUnitType, double>(InputUnitType.pound,    OutputUnitType.kg,     poundValue),
            new Tuple<InputUnitType, OutputUnitType, double>(InputUnitType.pound_foot,OutputUnitType.kg_m,  poundFootValue),
            new Tuple<InputUnitType, OutputUnitType, double>(InputUnitType.kpsi,     OutputUnitType.N_mm2,  kpsiValue),
            new Tuple<InputUnitType, OutputUnitType, double>(InputUnitType.lbf,      OutputUnitType.N,      lbfValue),
            new Tuple<InputUnitType, OutputUnitType, double>(InputUnitType.lbf_foot, OutputUnitType.N_m,    lbfValue / footValue),
        };

        /// <summary>
        /// A zero here makes the division in NumericConvert produce infinity or NaN in the shown
        /// text.
        /// </summary>
        private double _multipliplyValue = 1;

        #endregion

        #region [Ctor]

        public XglTextBoxUM() : base()
        {
            Properties.DisplayFormat.FormatType = FormatType.Numeric;
            // The numeric display format string is read from the language manager resources.
            Properties.DisplayFormat.FormatString = TM.GetString("StringResource", "numericFormat");
            Properties.Appearance.ForeColor = SystemColors.ControlText;
            KeyUp += XglTextBoxUM_KeyUp;
        }

        #endregion

        #region [Properties]

        /// <summary>
        /// Type of measure unit showed
        /// </summary>
        [Category("PRIROBEX")]
        [Browsable(true)]
        [Description("Type of measure unit showed (User Input)")]
        public InputUnitType InputUnitType
        {
            get { return _inputUnitType; }
            set
            {
                // The text is redrawn only on a real change, and the field is assigned first
                // because the table selectors read InputUnitType.
                bool changed = _inputUnitType != value;

                // Set value
                _inputUnitType = value;

                if (changed)
                {
                    NumericConvert(value);
                }
            }
        }

        /// <summary>
        /// Value in International Equivalent unit (eg meters)
        /// </summary>
        [Category("PRIROBEX")]
        [Browsable(true)]
        [Description("Value in International Equivalent unit (eg meters)")]
        [Bindable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public object Value
        {
            get { return _value; }
            set
            {
                _value = value;
                // Redraws the text in the current unit so that EditValue follows Value.
                NumericConvert(InputUnitType);
            }
        }

        /// <summary>
        /// double values are reduced by this value ( Value Translated = Value - Translation Value)
        /// </summary>
        [Category("PRIROBEX")]
        [Browsable(true)]
        [Description("Translation value (huge coordinates managment)")]
        public double TranslationValue
        {
            get { return _translationValue; }
            set { _translationValue = value; }
        }

        /// <summary>
        /// double values are multiplied for this value (could be std value)
        /// </summary>
        [Category("PRIROBEX")]
        [Browsable(true)]
        [Description("multiply value in international um ( Value <> 0)")]
        public double MultiplyValue
        {
            get { return _multipliplyValue; }
            set { _multipliplyValue = value; }
        }

        #endregion

        #region [Private function]

        /// <summary>
        /// Restituisce il valore in unità di misura internazionali
        /// </summary>
        private object ConvertToInternational(object pValue)
        {
            if (pValue == null) return null;

            // A boxed double is used directly; anything else is parsed from its ToString text in
            // the current culture.
            bool isdouble = true;
            double dValue = 0;
            if (pValue.GetType() == typeof(double))
                dValue = (double)pValue;
            else
                isdouble = double.TryParse(pValue.ToString(), out dValue);

            if (!isdouble) return null;

            // Each input unit appears in exactly one table row, so SingleOrDefault finds at most
            // one; a unit with no row yields null.
            var result = _tupleUnitValue.SingleOrDefault(InputUnitTypeSelector);
            if (result == null) return null;

            // Example: Inch with 2 gives 2 * 25.4 = 50.8 (mm).
            return dValue * result.Item3; // e il coefficente di conversione
        }

        /// <summary>
        /// Returns value in Measure unit in order to shown on user interface.
        /// </summary>
        private object ConvertToInputMeasureUnit(object pValue)
        {
            if (pValue == null) return null;

            // Check if numeric
            double dOutputValue;
            if (!double.TryParse(pValue.ToString(), out dOutputValue)) return null;

            var isdouble = true;
            var dValue = 0d;
            if (pValue.GetType() == typeof(double))
                dValue = (double)pValue;
            else
                isdouble = double.TryParse(pValue.ToString(), out dValue);

            if (!isdouble) return null;

            // Matches Item1 against InputUnitType, the same test as InputUnitTypeSelector, so both
            // directions use the same row.
            var result = _tupleUnitValue.SingleOrDefault(OutputUnitTypeSelector);
            if (result == null) return null;

            // Example: Inch with 50.8 gives 50.8 / 25.4 = 2.
            return dValue / result.Item3; // e il coefficente di conversione
        }

        #endregion

        #region [override events function]

        /// <summary>
        /// Raises the value changed event.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            // While the control is hidden, edits neither update Value nor raise the base event.
            if (!Visible) { return; }

            try
            {
                string stringValue = EditValue == null ? "" : EditValue.ToString();
                double result;
                // Unparsable text, empty included, leaves Value unchanged and the base event
                // unraised.
                if (!double.TryParse(stringValue, out result))
                {
                    return;
                }

                // ND skips the table; other units multiply by their factor, and if no row matches
                // the null result fails the double cast, the catch below swallows the exception
                // and the base event is not raised.
                double dValue = InputUnitType == InputUnitType.ND ?
                    result : (double)ConvertToInternational(stringValue);

                // Example with ND, translation 1000 and multiplier 2: typed 1500 becomes (1500 -
                // 1000) * 2 = 1000.
                dValue = dValue - _translationValue;

                dValue *= _multipliplyValue;

                // The Value setter calls NumericConvert, which writes the text back through the
                // inverse path.
                Value = (object)dValue;

                base.OnEditValueChanged();
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region[Function]
        private void XglTextBoxUM_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Convert and show value in measure unit on user interface.
        /// </summary>
        private void NumericConvert(InputUnitType inputUnitType)
        {
            // With no numeric Value the current text is left as it is.
            if(   Value == null)     
                return;

            double valueNumeric;
            if (!double.TryParse(Value.ToString(), out valueNumeric))
                return;

            // Undoes the multiplier, then the translation, the reverse order of
            // OnEditValueChanged: with multiplier 2 and translation 1000, Value 1000 becomes 1000
            // / 2 + 1000 = 1500.
            double originalValue = valueNumeric;

            originalValue = originalValue / _multipliplyValue;

            // ND shows this number as is; other units divide by the table factor, and a unit with
            // no row puts null into EditValue.
            originalValue = originalValue + _translationValue;

            // Show value
            EditValue = inputUnitType == InputUnitType.ND ?
                (object)originalValue :
                ConvertToInputMeasureUnit(originalValue);
        }
        #endregion

        #region [Private function with lamda expression]

        private bool InputUnitTypeSelector(Tuple<InputUnitType, OutputUnitType, double> pTuple)
        {
            // Used with SingleOrDefault to pick the row of the current input unit.
            return pTuple.Item1 == this.InputUnitType;
        }

        private bool OutputUnitTypeSelector(Tuple<InputUnitType, OutputUnitType, double> pTuple)
        {
            return pTuple.Item1 == this.InputUnitType;
        }

        #endregion
    }
}
