using System;

namespace A
{
    /// <summary>
    /// How HTN writes one column of a result file: the column name and caption, the property path
    /// read from the source (PropertyName, then IndexedPropertyName on each element, or the real /
    /// imaginary marker of a complex value), and the conversions (absolute value, metres to feet).
    /// </summary>
    public class ResultFileField
    {
        public string FieldName { get; set; }
        public string PropertyName { get; set; }
        public string IndexedPropertyName { get; set; }
        public string Caption { get; set; }
        public Type Type { get; set; } = typeof(object);
        public bool AbsValue { get; set; }
        public bool MeterToFoot { get; set; }

        public ResultFileField(string fieldName, string propertyName, string indexedPropertyName, string caption)
        {
            FieldName = fieldName;
            PropertyName = propertyName;
            IndexedPropertyName = indexedPropertyName;
            Caption = caption;
        }
    }
}
