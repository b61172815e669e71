using System;

namespace XGSLab.BaseClasses
{
    /// <summary>One entry of a selection combo: the shown label and the enum value it stands for.</summary>
    public class EnumMapItem
    {
        public EnumMapItem(string description, Enum value)
        {
            Description = description;
            Value = value;
        }

        public string Description { get; set; }
        public Enum Value { get; set; }

        /// <summary>The enum value as its number (the key lookups bind to).</summary>
        public int MyEnum2Int => Convert.ToInt32(Value);
    }
}
