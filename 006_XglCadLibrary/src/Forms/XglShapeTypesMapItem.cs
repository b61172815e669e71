/*
 * Pairs a description string with a ShapeTypes value, kept as its underlying integer behind
 * settable properties.
 */
using System;

namespace XglCadLibrary.Forms
{
    public class XglShapeTypesMapItem
    {
        string _description;
        int _type;
        
        public XglShapeTypesMapItem(string description, ShapeTypes type)
        {
            Description = description;
            // The cast stores only the integer, so Type reads back as an int and its setter
            // accepts values outside ShapeTypes.
            Type = (int)type;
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
        
        public int Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
    }
}
