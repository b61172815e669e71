using System;

namespace PRIROBEXLibrary.Ext
{
    /// <summary>The format string (for example "n3") a property's value is shown with.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FormatAttribute : Attribute
    {
        public string Format { get; }

        public FormatAttribute(string format)
        {
            Format = format;
        }
    }
}
