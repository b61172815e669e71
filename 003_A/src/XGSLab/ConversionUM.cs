using System;
using System.Collections.Generic;
using devDept.Geometry;

namespace XGSLab
{
    /// <summary>One drawing unit the import window offers: its text, the CAD unit and its coefficient.</summary>
    public class UnitConversion
    {
        public string Description { get; set; }
        public linearUnitsType UM { get; set; }
        public double Coefficient { get; set; }
    }

    /// <summary>The drawing units the import window offers for a CAD file's scale.</summary>
    public class ConversionUM
    {
        // The list of units, their texts and coefficients is in no file.
        public List<UnitConversion> listUM =>
            throw new NotSupportedException("ConversionUM.listUM: the list of drawing units and their coefficients is in no file.");
    }
}
