using System;
using System.ComponentModel;
using System.Data.Common;
using System.Xml.Serialization;
using XglLibrary.Classes;
using Vector3 = GlmNet.vec3;

namespace ValvoZa.Classes.Support
{
    #region XglShapePartsMapItem
    /// <summary>
    /// Holds mapping between description and value 
    /// used in the PropertyGrid control.
    /// </summary>
    public class XglShapePartsMapItem {

        /// <summary>
        /// The (GUI) description of the shape part
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The shape part expressed as an integer.
        /// </summary>
        public int Part { get; set; }

        /// <summary>
        /// Constructor: Initializes the bunch of properties composing the map item
        /// </summary>
        /// <param name="description">Holds the description of the shape part, if any</param>
        /// <param name="part">Shape part, enum</param>
        public XglShapePartsMapItem(string description, ShapeParts part)
        {
            // Description is stored as given, so a null or empty value shows as a blank entry in
            // the grid.
            Description = description;
            // The enum is stored as its underlying integer so the grid can bind to a plain int;
            // cast back to ShapeParts to recover the part.
            Part = (int)part;
        }
    }
    #endregion XglShapePartsMapItem

    #region XglShapeDivisionMapItem
    /// <summary>
    /// Holds mapping between description and value 
    /// used in the PropertyGrid control.
    /// </summary>
    public class XglShapeDivisionMapItem {
        /// <summary>
        /// The (GUI) description of the division
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The division expressed as an integer.
        /// </summary>
        public int Division { get; set; }

        /// <summary>
        /// Constructor: Initializes the bunch of properties composing the map item
        /// </summary>
        /// <param name="description">Holds the description of the division, if any</param>
        /// <param name="division">The division, expressed as a C# enum</param>
        public XglShapeDivisionMapItem(string description, Division division)
        {
            // Description is kept unchanged; no fallback to the enum name is applied here.
            Description = description;
            // Stored as the integer value of Division, so the grid binds to a plain int and any
            // change to the enum's numbering changes this value.
            Division = (int)division;
        }
    }
    #endregion XglShapeDivisionMapItem

    #region XglShapeTypesMapItem
    /// <summary>
    /// Holds mapping between description and value 
    /// used in the PropertyGrid control.
    /// </summary>
    public class XglShapeTypesMapItem {
        /// <summary>
        /// The (GUI) description of the shape type
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The shape type expressed as an integer.
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// Constructor: Initializes the bunch of properties composing the map item
        /// </summary>
        /// <param name="description">Holds the description of the shape type, if any</param>
        /// <param name="type">Shape type, C# enum</param>
        public XglShapeTypesMapItem(string description, ShapeTypes type) {
            // Description is kept as passed; unlike XglShapeTypeClass there is no default taken
            // from the enum name.
            Description = description;
            // The enum is stored as an int so the grid binds to a plain value; cast back to
            // ShapeTypes to read it.
            Type = (int)type;
        }
    }
    #endregion XglShapeTypesMapItem

    #region Xgl3DShapePartsOptions
    /// <summary>
    ///  The parts composing a 3D shape
    /// </summary>
    public class XglShapePartClass {
        /// <summary>
        /// The part number
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// The part, enum
        /// </summary>
        public ShapeParts Part { get; set; }

        /// <summary>
        /// State (true/false) of the shape part
        /// </summary>
        public bool Value { get; set; }

        /// <summary>
        /// The transitory description of the shape part
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Constructor initializing properties
        /// </summary>
        /// <param name="part">Shape part enum</param>
        /// <param name="value">True/False value of the shape part</param>
        public XglShapePartClass(ShapeParts part, bool value)
        {
            // ID always equals the integer value of Part, so two items for the same part share an
            // ID.
            ID = (int)part;
            Part = part;
            Value = value;
            // With no description given, the enum member name becomes the text, for example a
            // member named Top shows as "Top".
            Description = part.ToString();
        }

        /// <summary>
        /// Constructor initializing part, value and description of the shape part
        /// </summary>
        /// <param name="part">Shape part enum</param>
        /// <param name="description">Description string</param>
        /// <param name="value">True/False value of the shape part</param>
        public XglShapePartClass(ShapeParts part, string description, bool value)
        {
            // ID tracks Part here too; only the Description source differs between the two
            // constructors.
            ID = (int)part;
            Part = part;
            Value = value;
            Description = description;
        }
    }
    #endregion Xgl3DShapePartsOptions

    #region Xgl3DShapeTypesOptions
    /// <summary>
    /// On/off record for a shape type, built the same way as XglShapePartClass.
    /// </summary>
    public class XglShapeTypeClass {
        public int ID { get; set; }

        public ShapeTypes Type { get; set; }

        public bool Value { get; set; }

        public string Description { get; set; }

        public XglShapeTypeClass(ShapeTypes type, bool value) {
            // ID is the integer value of Type and must stay in step with it if either is set
            // later.
            ID = (int)type;
            Type = type;
            Value = value;
            // The enum member name is the default text when no description is passed.
            Description = type.ToString();
        }

        public XglShapeTypeClass(ShapeTypes type, string description, bool value) {
            ID = (int)type;
            Type = type;
            Value = value;
            // The caller's description replaces the enum name and may be null.
            Description = description;
        }
    }
    #endregion Xgl3DShapeTypesOptions
}
