/*
 * Display-name attribute whose text can change after construction: SetValue writes the inherited
 * DisplayNameValue, which the DisplayName override reads back.
 */
using System.ComponentModel;

namespace XglLibrary.Classes.Format
{
    public class XglDisplayNameAttribute : DisplayNameAttribute
    {
        public override string DisplayName  {  get { return DisplayNameValue; } }
        public XglDisplayNameAttribute() : base(string.Empty)
        {
        }
        public XglDisplayNameAttribute(string displayName)
            : base(displayName)
        {
        }
        public void SetValue(string displayname)
        {
            DisplayNameValue = displayname;
        }
    }
}
