using System.Collections.Generic;
using System.ComponentModel;

namespace XglLibrary.Classes
{
    /// <summary>
    /// Offers the library names of the shared list (set by the draw box when it loads its CAD
    /// variables) as the values to choose from in a property grid.
    /// </summary>
    public class LibraryConverter : TypeConverter
    {
        public static List<string> Libraries { get; set; }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => Libraries != null;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(Libraries);
        }
    }
}
