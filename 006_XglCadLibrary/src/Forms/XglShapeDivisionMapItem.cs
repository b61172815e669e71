/*
 * Pairs a description string with a Division value, kept as its underlying integer behind settable
 * properties.
 */
namespace XglCadLibrary.Forms
{
    public class XglShapeDivisionMapItem
    {
        string _description;
        int _division;
        
        public XglShapeDivisionMapItem(string description, Division division)
        {
            Description = description;
            // The cast drops the enum type, so Division reports a plain int and its setter accepts
            // any integer, named or not.
            Division = (int)division;
        }
        
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }
        
        public int Division
        {
            get
            {
                return _division;
            }
            set
            {
                _division = value;
            }
        }
    }
}
