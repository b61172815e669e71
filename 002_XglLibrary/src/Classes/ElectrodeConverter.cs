using System.Collections.Generic;
using System.ComponentModel;

namespace XglLibrary.Classes
{
    /// <summary>
    /// Offers the electrode numbers of the shared list (set by the draw box when it loads its CAD
    /// variables) as the values to choose from in a property grid.
    /// </summary>
    public class ElectrodeConverter : TypeConverter
    {
        public static List<int> Electrodes { get; set; }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => Electrodes != null;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(Electrodes);
        }
    }
}
