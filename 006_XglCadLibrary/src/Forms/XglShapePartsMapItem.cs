/*
 * Pairs a description string with a ShapeParts value, kept as its underlying integer behind
 * settable properties.
 */
namespace XglCadLibrary.Forms
{
    public class XglShapePartsMapItem
    {
        string _description;
        int _part;
        
        public XglShapePartsMapItem(string description, ShapeParts part)
        {
            Description = description;
            // After the cast, Part holds a plain int, and its setter accepts any integer whether
            // or not ShapeParts names it.
            Part = (int)part;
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
        
        public int Part
        {
            get
            {
                return _part;
            }
            set
            {
                _part = value;
            }
        }
    }
}
