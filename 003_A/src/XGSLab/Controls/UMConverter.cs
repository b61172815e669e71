using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using PRIROBEXLibrary.Enums;

namespace XGSLab.Controls
{
    /// <summary>Kind of quantity an input box holds, for the unit it is shown in.</summary>
    public enum EnumUnitMeasures
    {
        None,
        Length,
        Density,
        Resistivity
    }

    /// <summary>
    /// An input box registered for unit conversion: its layout group, the quantity it holds, the
    /// offset subtracted from shown values (project translation) and the factor stored values are
    /// multiplied by (-1 for depths shown as heights).
    /// </summary>
    public class UMControlMap
    {
        public UMControlMap(LayoutControlGroup group, Control control, EnumUnitMeasures measure, double translation = 0d, double multiply = 1d)
        {
            Group = group;
            Control = control;
            Measure = measure;
            Translation = translation;
            Multiply = multiply;
        }

        public LayoutControlGroup Group { get; }
        public Control Control { get; }
        public EnumUnitMeasures Measure { get; }
        public double Translation { get; }
        public double Multiply { get; }
    }

    /// <summary>Shows registered input boxes in the project's unit system.</summary>
    public static class UMConverter
    {
        const double Foot = XGSLabData.UnitConverter.MetersPerFoot;

        /// <summary>Project (SI) units per shown unit of a quantity in a unit system.</summary>
        public static double Factor(ProjectUnits units, EnumUnitMeasures measure)
        {
            if (units != ProjectUnits.English)
                return 1d;
            switch (measure)
            {
                case EnumUnitMeasures.Length: return Foot;
                case EnumUnitMeasures.Density: return 1d / Foot;
                default: return 1d;
            }
        }

        /// <summary>
        /// Sets each box's unit factor, offset and multiplier, and renames the length unit in the
        /// captions of the given groups' items ("[m]" or "[ft]").
        /// </summary>
        public static void Apply(ProjectUnits units, List<UMControlMap> maps, List<LayoutControlGroup> groups)
        {
            foreach (var map in maps)
            {
                double factor = Factor(units, map.Measure);
                if (map.Control is NumericEdit numeric)
                    numeric.SetUnit(factor, map.Translation, map.Multiply);
                else if (map.Control is StepComboEdit combo)
                    combo.SetUnit(factor, map.Translation, map.Multiply);
            }
            string from = units == ProjectUnits.English ? "[m]" : "[ft]";
            string to = units == ProjectUnits.English ? "[ft]" : "[m]";
            foreach (var group in groups.Where(g => g != null))
                foreach (var item in group.Items.OfType<BaseLayoutItem>())
                    if (item.Text != null && item.Text.Contains(from))
                        item.Text = item.Text.Replace(from, to);
        }

        /// <summary>A stored (project unit) value as shown: (value / multiply + translation) / factor.</summary>
        internal static object Show(object value, double factor, double translation, double multiply)
        {
            if (factor == 1d && translation == 0d && multiply == 1d) return value;
            double d;
            if (value == null || !double.TryParse(System.Convert.ToString(value), out d)) return value;
            return (d / multiply + translation) / factor;
        }

        /// <summary>A shown value in project units: (shown * factor - translation) * multiply.</summary>
        internal static object Store(object shown, double factor, double translation, double multiply)
        {
            if (factor == 1d && translation == 0d && multiply == 1d) return shown;
            double d;
            if (shown == null || !double.TryParse(System.Convert.ToString(shown), out d)) return shown;
            return (d * factor - translation) * multiply;
        }
    }
}
