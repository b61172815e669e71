/*
 * Description attribute whose text can change after construction: SetValue writes the inherited
 * DescriptionValue, which the Description override reads back.
 */
using System.ComponentModel;

namespace XglLibrary.Classes.Format
{
    public class XglDescriptionAttribute : DescriptionAttribute
    {
        public override string Description  {  get { return DescriptionValue; } }
        public XglDescriptionAttribute() : base(string.Empty)
        {
        }
        public XglDescriptionAttribute(string description)
            : base(description)
        {
        }
        public void SetValue(string description)
        {
            DescriptionValue = description;
        }
    }
}
