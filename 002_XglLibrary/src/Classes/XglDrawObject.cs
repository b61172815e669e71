/*
 * Base type for drawable scene objects, carrying identity, selection and visibility flags, anchor
 * points and a layer. XmlInclude names XglLine, XglNote and XglShape3D, so XmlSerializer can write
 * and read those subclasses where an XglDrawObject is expected. IDs come from one static counter
 * shared by every instance and subclass. The id constructor moves that counter past the given id,
 * so that later IncrementID calls do not hand out an id that is already taken. Assigning Layer
 * calls the virtual OnChangeLayer hook, which lets subclasses react to the change.
 */
using System;
using System.ComponentModel;
using XglLibrary.Classes.HelpersAndGlobals;
using XglLibrary.Classes.Format;
using DevExpress.XtraBars;
using SharpGL.SceneGraph;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Runtime;
using System.Drawing;
using DevExpress.Utils;

namespace XglLibrary.Classes
{
    [XmlInclude(typeof(XglLine)), XmlInclude(typeof(XglNote)), XmlInclude(typeof(XglShape3D)), Serializable]
    public class XglDrawObject
    {      
        // Identification
        [Description("Id"), ReadOnly(true), Browsable(true), Bindable(true), Category("Identification")]
        [Display(Order = 1)]
        public int ID { get; set; }

        /// <summary>
        /// ReadOnly(true) lets the grid show the value but not edit it. Browsable(false) on
        /// ParentID and the members below keeps them out of the grid entirely.
        /// </summary>
        [Description("Source Id"), ReadOnly(true), Browsable(true), Bindable(true), Category("Identification")]
        [Display(Order = 2)]
        public int SourceID { get; set; }

        [Description("ParentId"), Browsable(false), Bindable(true), Category("Identification")]
        [Display(Order = 3)]
        public int ParentID { get; set; }

        [Description("SourceID refer to many Sources"), Browsable(false)]
        public Boolean MultiSource { get; set; }

        /// <summary>
        // General
        /// </summary>
        [Description("Tag"), Browsable(true), Bindable(true), Category("General")]
        public string Tag { get; set; }       
        
        [Description("Description"), Browsable(true), Bindable(true), Category("General")]
        public string Description { get; set; } = "";

        [Description("Selected"), Browsable(false)]
        public Boolean Selected { get; set; }

        [Description("Hovered"), Browsable(false)]
        public Boolean Hovered { get; set; }

        [Description("Visible"), Browsable(false)]
        public Boolean Visible { get; set; } = true;

        [Browsable(false)]
        public Boolean Editable { get; set; } = true;

        // Point created whit the anchor
        private XglVertex _anchor_point;

        /// <summary>
        /// Plain wrapper over _anchor_point with no extra logic.
        /// </summary>
        [Browsable(false)]
        public XglVertex AnchorPoint
        {
            get => _anchor_point;
            set => _anchor_point = value;
        }

        [Browsable(false)]
        public XglVertex MovePoint { get; set; }

        /// <summary>
        // Appearance
        /// </summary>       
        
        [Description("Layer"), Category("Appearance"), Browsable(true), TypeConverter(typeof(LayerConverter))]
        public XglLayer Layer
        {
            get
            {
                return _layer;
            }
            set
            {
                // The field is stored before the hook runs, so an override of OnChangeLayer reads
                // the new layer. XmlSerializer also assigns through this setter, so the hook fires
                // on load as well.
                _layer = value;
                
                OnChangeLayer();
            }
        }

        /// <summary>
        /// Initialised so that Layer is never null on a newly built object.
        /// </summary>
        [Browsable(false)]
        protected XglLayer _layer = new XglLayer();

        /// <summary>
        /// Methods
        /// </summary>
        public XglDrawObject() { }

        /// <summary>
        /// Example: new XglDrawObject(7) while the counter is 3 sets the counter to 8. If the
        /// counter is already 10, it is left unchanged.
        /// </summary>
        public XglDrawObject(int id)
        {
            ID = id;
            if (_counter <= id)
                _counter = id + 1;        
        }
        
        /// <summary>
        /// Post-increment assigns the current counter value, then advances it. With the counter at
        /// 1, ID becomes 1 and the counter becomes 2.
        /// </summary>
        public void IncrementID()
        {
            ID = _counter++;
        }

        /// <summary>
        /// Sets the GroupId of the line that is passed in, not of this object. The caller owns the
        /// group counter and sees it advance through ref.
        /// </summary>
        public void IncrementGroupID(XglLine line, ref int counterGroupID)
        {
            line.GroupId = counterGroupID++;
        }

        /// <summary>
        /// Overwrites the shared counter without checks. A value below existing IDs lets
        /// IncrementID hand them out again.
        /// </summary>
        public void SetCounter(int value)
        {
            _counter = value;
        }

      
        #region Events

        /// <summary>
        /// Empty by default. It runs on every Layer assignment, even when the same layer is
        /// assigned again.
        /// </summary>
        protected virtual void OnChangeLayer() { }

        #endregion

        // Static        
        protected static int _counter = 1;  // From 1, because 0 is the same id as originding line1.id and return false into UsedPoints()
    }
}
