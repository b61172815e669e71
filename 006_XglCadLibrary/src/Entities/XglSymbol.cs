/*
 * Defines Eyeshot entities that carry the IXglEntity identifiers. XglSymbol draws a symbol as a
 * single text character. Each constructor records the type, anchor, scaling and the XY and pitch
 * angles, either given directly or derived from a linked curve. SetSymbolProprietiesByUnicodeType
 * then sets height, character, alignment and an offset insertion point, and AdjustSymbolPlacement
 * rotates the text about the anchor; this order is required because each step reads values set
 * before it. An optional label Text is created on first request and kept beside the symbol, while
 * XglSymbol_VettorialeOLD is a block reference with a lazily built text, and XglSphere is a mesh
 * sphere whose identifiers round-trip through a newline-separated string carried by
 * XglSphereSurrogate.
 */
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Serialization;
using System;
using System.Linq;

namespace XglCadLibrary.Entities
{
    public class XglSymbol : Text, IXglEntity
    {
        /// <summary>
        /// Base text height at scaling 1; GetSymbolHeightBasedOnScale halves it for InfiniteLength
        /// and multiplies it by Scaling.
        /// </summary>
        const double DEFAULT_HEIGHT = 5;

        /// <summary>
        /// Only its Name is used, as the style name of the symbol text.
        /// </summary>
        private System.Drawing.Font _symbolFont =  XglGlobalVars.DefaultSymbolsFont;
        /// <summary>
        /// Stays null until GetLabel, ShowLabel, SetLabel or Clone creates it; the label is a
        /// separate Text entity, not part of this entity's geometry.
        /// </summary>
        Text? _label = null;
        /// <summary>
        /// Both angles feed AdjustSymbolPlacement once during construction, and RotationAngleXY is
        /// read again by GetTextAlignment whenever a default label is built.
        /// </summary>
        double _rotationAngleXYInRadians = 0;
        double _rotationPitchInRadians = 0;
        /// <summary>
        /// Starts null; the third constructor leaves it null when no curve is given, and the
        /// placement methods check for that.
        /// </summary>
        Point3D _anchor;
        double _scaling = 1;
        SymbolType _symbolType;
        /// <summary>
        /// Curve the symbol orients itself along; only the constructors set it, and IsSideStart
        /// falls back to it when called without an argument.
        /// </summary>
        ICurve? _linkedLine;
        int _id = 0;
        int _sourceId = 0;
        int _parentId = 0;
        int _groupId = 0;
        int _linkedIdCad = 0;
        int _linkedIdCondStatement = -1;

        /// <summary>
        /// The base call passes the symbol character, an empty style and height 1, all overwritten
        /// by SetSymbolProprietiesByUnicodeType. Scaling and Anchor must be assigned before that
        /// call because height and insertion point are computed from them, and the angles before
        /// AdjustSymbolPlacement, which rotates by them.
        /// </summary>
        public XglSymbol(SymbolType stype, Point3D insPoint, double scaling, double rotationXYInRadians = 0, double rotationPitch = 0, int id = 0) 
            : base(SymbolTypeExtensions.ToUnicode(stype), "", 1)
        {
            this.ID = id;
            this.SymbolType = stype;
            this._linkedLine = null;
            this.RotationAngleXY = rotationXYInRadians;
            this.RotationPitch = rotationPitch;
            this.Anchor = insPoint;
            this.Scaling = scaling;
            SetSymbolProprietiesByUnicodeType();
            AdjustSymbolPlacement();
        }

        /// <summary>
        /// Anchor is assigned before the angle helpers because they compare it with the curve's
        /// StartPoint to choose the line direction. The curve must implement IXglEntity, since its
        /// SourceID is read through that cast to fill LinkedIdCad.
        /// </summary>
        public XglSymbol(SymbolType stype, Point3D insPoint, ICurve linkedLine, double scaling, int id = 0)
               : base(SymbolTypeExtensions.ToUnicode(stype), "", 1)
        {
            this.ID = id;
            this.SymbolType = stype;
            this._linkedLine = linkedLine;
            this.Anchor = insPoint;
            LinkedIdCad = (linkedLine as IXglEntity).SourceID;
            RotationAngleXY = GetSymbolRotationAngleBasedOnLinkedLine();
            RotationPitch = GetSymbolRotationPitchBasedOnLinkedLine();
            this.Scaling = scaling;
            SetSymbolProprietiesByUnicodeType();
            AdjustSymbolPlacement();
        }
        /// <summary>
        /// Anchors at the curve's StartPoint, so the derived direction runs from start to end. With
        /// a null curve Anchor stays null, both angles come out 0, the insertion point falls back
        /// to the origin and no rotation is applied.
        /// </summary>
        public XglSymbol(SymbolType stype, ICurve linkedLine, double scaling, int id = 0)
              : base(SymbolTypeExtensions.ToUnicode(stype), "", 1)
        {
            this.ID = id;
            this.SymbolType = stype;
            this._linkedLine = linkedLine;
            if (linkedLine != null)
                this.Anchor = linkedLine.StartPoint;
            RotationAngleXY = GetSymbolRotationAngleBasedOnLinkedLine();
            RotationPitch = GetSymbolRotationPitchBasedOnLinkedLine();
            this.Scaling = scaling;
            SetSymbolProprietiesByUnicodeType();
            AdjustSymbolPlacement();
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="symbol">The symbol.</param>
        public XglSymbol(XglSymbol symbol)
            : this(symbol.SymbolType, symbol.Anchor, 
                  symbol.Scaling, symbol.RotationAngleXY, symbol.RotationPitch, 0)
        {
            // The geometry is rebuilt through the first constructor from type, anchor, scaling and
            // angles rather than copied, so the copy has no linked curve; only these two
            // identifiers are taken over here.
            this.SourceID = symbol.SourceID;
            this.ParentID = symbol.ParentID;
        }
        /// <summary>
        /// Gets or sets the rotation angle in radians.
        /// </summary>
        /// <value>
        /// The rotation.
        /// </value>
        public double RotationAngleXY
        {
            // The setter only stores the value; the text was already rotated in the constructor,
            // so a later change affects only labels built afterwards.
            get => _rotationAngleXYInRadians;
            set => _rotationAngleXYInRadians = value;
        }

        /// <summary>
        /// Radians about the horizontal axis perpendicular to the XY direction; like
        /// RotationAngleXY it reaches the geometry only during construction.
        /// </summary>
        public double RotationPitch 
        { 
            get => _rotationPitchInRadians; 
            set
            {
                _rotationPitchInRadians = value; 
            }
        }

        public Point3D Anchor
        {
            get => _anchor;
            set => _anchor = value;
        }

        /// <summary>
        /// Hides the base member of the same name; this value drives only
        /// GetSymbolHeightBasedOnScale and is set solely by the constructors.
        /// </summary>
        public new double Scaling 
        {
            get { return _scaling; }
            private set
            {
                _scaling = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the symbol.
        /// </summary>
        /// <value>
        /// The type of the symbol.
        /// </value>
        public SymbolType SymbolType 
        { 
            get => _symbolType;  
            set => _symbolType = value;
        }
        public int ID
        {
            get => _id;
            set => _id = value;
        }

        /// <summary>
        /// Gets or sets the source identifier.
        /// </summary>
        /// <value>
        /// The source identifier.
        /// </value>
        public int SourceID
        {
            get => _sourceId;
            set => _sourceId = value;
        }

        public int ParentID
        {
            get => _parentId;
            set => _parentId = value;
        }
        public int GroupID
        {
            get => _groupId;
            set => _groupId = value;
        }
        /// <summary>
        /// Gets or sets the source identifier of the linked CAD entity.
        /// </summary>
        /// <value>
        /// The linked cad identifier.
        /// </value>
        public int LinkedIdCad
        {
            get => _linkedIdCad;
            set => _linkedIdCad = value;
        }

        public int LinkedIdCond
        {
            get => _linkedIdCondStatement;
            set => _linkedIdCondStatement = value;
        }

        /// <summary>
        /// Reading it builds a default hidden label if none exists, so even a read changes the
        /// symbol's state.
        /// </summary>
        public Text Label
        {
            get => GetLabel();
        }

        /// <summary>
        /// Identifiers and display settings are set in the initializer after the copy constructor
        /// has run. Reading Label below creates a default label on this symbol if it had none, so
        /// both the source and the clone end up with a label.
        /// </summary>
        public override object Clone()
        {
            XglSymbol clone = 
                new XglSymbol(this) { 
                    ID = ID, 
                    SourceID = SourceID,
                    ParentID = ParentID,
                    GroupID = GroupID,
                    LayerName = this.LayerName,
                    Color = this.Color,
                    ColorMethod = this.ColorMethod
                };
            // Colour, colour method, layer and style are reassigned from the source label after
            // cloning so the copy matches them explicitly.
            clone._label = Label?.Clone() as Text;
            if (clone._label != null)
            {
                clone._label.Color = _label.Color;
                clone._label.ColorMethod = _label.ColorMethod;
                clone._label.LayerName = _label.LayerName;
                clone._label.StyleName = _label.StyleName;
            }
            return clone;
        }

        public void SetLabel(Text label)
        {
            // The passed label is cloned, so later edits to the caller's Text do not reach this
            // symbol; the same four display settings are then copied across as in Clone.
            _label = label.Clone() as Text;
            if (_label != null)
            {
                _label.Color = label.Color;
                _label.ColorMethod = label.ColorMethod;
                _label.LayerName = label.LayerName;
                _label.StyleName = label.StyleName;
            }
        }

        /// <summary>
        /// Placement reads the current Height, SymbolType and RotationAngleXY, so call it after
        /// construction. Label height is 0.3 of the symbol height, 1.5 at scaling 1. It starts
        /// hidden, faces the camera and is not selectable; with byLayer colouring the drawn colour
        /// comes from the layer while the given colour stays on the entity.
        /// </summary>
        public void SetLabel(string infos = "", System.Drawing.Color color = default)
        {
            // Omitting the colour argument gives black.
            if (color == default(System.Drawing.Color)) color = System.Drawing.Color.Black;
            string labelStyle = XglGlobalVars.XglTahomaFont.Name;
            Text.alignmentType alignment = GetTextAlignment();
            Point3D placementPoint = GetTextPlacementPoint(alignment);
            Plane textPlane = new Plane(placementPoint, Vector3D.AxisX, Vector3D.AxisY);
            _label = new Text(textPlane, placementPoint, infos, GetSymbolHeightBasedOnScale() * 0.3, alignment, labelStyle, false)
            { 
                Billboard = true,
                Selectable = false,
                ColorMethod = colorMethodType.byLayer,
                LayerName = LayerName,
                Visible = false,
                Color = color 
            };
        }

        /// <summary>
        /// Lazily builds the default label; after this call _label is set.
        /// </summary>
        public Text GetLabel()
        {
            if (_label == null)
                SetLabel();
            return _label;            
        }

        /// <summary>
        /// Builds a default label first if needed, so showing works without a prior SetLabel call.
        /// </summary>
        public void ShowLabel(bool show = true)
        {
            if (_label == null)
                SetLabel();
            _label.Visible = show;
        }

        /// <summary>
        /// Sets the symbols proprieties by Unicode type.
        /// </summary>
        void SetSymbolProprietiesByUnicodeType()
        {
            // Height is set first because GetSymbolPlacementPoint below offsets the insertion
            // point by fractions of it.
            Height = GetSymbolHeightBasedOnScale();
            TextString = GetSymbolUnicodeChar();
            Alignment = GetSymbolAlignment();
            // A null Anchor yields the origin here.
            InsertionPoint = GetSymbolPlacementPoint() ?? new Point3D();
            StyleName = _symbolFont.Name;
            // Only the two longitudinal types lose billboarding, so they stay turned along their
            // line while the other types face the camera.
            Billboard = BillboardIsEnabled();
            Selectable = true;
        }

        /// <summary>
        /// Gets the symbol height based on scale.
        /// </summary>
        /// <returns>The new symbol text height</returns>
        private double GetSymbolHeightBasedOnScale()
        {
            // Example: scaling 2 gives 10, or 5 for InfiniteLength.
            double text_size = (SymbolType == SymbolType.InfiniteLength)
                                        ? DEFAULT_HEIGHT * 0.5
                                        : DEFAULT_HEIGHT;
            return text_size * (Scaling / 1.0);
        }

        /// <summary>
        /// Gets the symbol Unicode char from the dictionary.
        /// </summary>
        /// <returns></returns>
        private string GetSymbolUnicodeChar()
        {
            // A type missing from the dictionary gives an empty text string.
            return (SymbolTypeExtensions.SymbolToUnicode.ContainsKey(SymbolType)) ? SymbolTypeExtensions.SymbolToUnicode[SymbolType] : "";
        }

        /// <summary>
        /// Gets the symbol alignment.
        /// </summary>
        /// <returns></returns>
        private Text.alignmentType GetSymbolAlignment()
        {
            Text.alignmentType alignment = Text.alignmentType.MiddleCenter;

            // Types not listed here, InfiniteLength among them, keep MiddleCenter.
            switch (SymbolType)
            {
                case SymbolType.ReferencePoint:
                    alignment = Text.alignmentType.BottomLeft;
                    break;
                case SymbolType.InjectionPoint:
                    alignment = Text.alignmentType.TopCenter;
                    break;
                case SymbolType.LongitudinalImpedance:
                    alignment = Text.alignmentType.MiddleLeft;
                    break;
                case SymbolType.TransverseImpedance:
                    alignment = Text.alignmentType.TopCenter;
                    break;
                case SymbolType.ExternalEMF:
                    alignment = Text.alignmentType.TopCenter;
                    break;
                case SymbolType.TransverseSPD:
                    alignment = Text.alignmentType.TopCenter;
                    break;
                case SymbolType.LongitudinalSPD:
                    alignment = Text.alignmentType.MiddleLeft;
                    break;
                case SymbolType.XSymbol:
                    alignment = Text.alignmentType.MiddleCenter;
                    break;
                default:
                    break;
            }

            return alignment;
        }

        /// <summary>
        /// Gets the text alignment.
        /// </summary>
        /// <returns></returns>
        private Text.alignmentType GetTextAlignment()
        {
            Text.alignmentType alignment = Text.alignmentType.MiddleCenter;

            switch (SymbolType)
            {
                case SymbolType.ReferencePoint:
                    alignment = Text.alignmentType.TopLeft;
                    break;
                case SymbolType.InjectionPoint:
                    alignment = Text.alignmentType.TopLeft;
                    break;
                case SymbolType.LongitudinalImpedance:
                    // Atan2 angles lie in (-π, π], so only directions turned past 90° toward the
                    // upper left flip the label to TopRight; lower-left directions keep TopLeft.
                    // Example: a line from (0,0) to (10,0) anchored at its end gives angle π and
                    // therefore TopRight.
                    alignment = (RotationAngleXY > Math.PI / 2)
                                    ? Text.alignmentType.TopRight
                                    : Text.alignmentType.TopLeft;
                    break;
                case SymbolType.TransverseImpedance:
                    alignment = Text.alignmentType.TopLeft;
                    break;
                case SymbolType.ExternalEMF:
                    alignment = Text.alignmentType.TopLeft;
                    break;
                case SymbolType.TransverseSPD:
                    alignment = Text.alignmentType.TopLeft;
                    break;
                case SymbolType.LongitudinalSPD:
                    alignment = (RotationAngleXY > Math.PI / 2)
                                    ? Text.alignmentType.TopRight
                                    : Text.alignmentType.TopLeft;
                    break;
                case SymbolType.XSymbol:
                    alignment = Text.alignmentType.TopLeft;
                    break;
                default:
                    break;
            }

            return alignment;
        }

        /// <summary>
        /// Gets the text placement point.
        /// </summary>
        /// <returns></returns>
        private Point3D GetTextPlacementPoint(Text.alignmentType alignment)
        {
            // Returns null when there is no anchor.
            if (Anchor == null) return null;

            Point3D label_point = new Point3D(Anchor.X, Anchor.Y, Anchor.Z);

            // TopRight labels get their X offset mirrored so the text sits on the other side of
            // the anchor. Offsets are added in world XY without rotation, matching the
            // axis-aligned, billboarded label plane.
            double rotation_sign = 1;
            if (alignment == Text.alignmentType.TopRight)
                rotation_sign = -1;

            switch (this.SymbolType)
            {
                case SymbolType.ReferencePoint:
                    label_point += new Point3D(0, - this.Height / 3, 0);
                    break;
                case SymbolType.InjectionPoint:
                    label_point += new Point3D(this.Height / 8, this.Height / 8, 0);
                    break;
                case SymbolType.LongitudinalImpedance:
                    // Example: Height 5 with TopRight gives an offset of (-5/6, 2.5, 0).
                    label_point += new Point3D(rotation_sign * this.Height / 6, this.Height / 2, 0);
                    break;
                case SymbolType.TransverseImpedance:
                    label_point += new Point3D(0, - this.Height / 1.25, 0);
                    break;
                case SymbolType.ExternalEMF:
                    label_point += new Point3D(0, this.Height / 3, 0);
                    break;
                case SymbolType.TransverseSPD:
                    label_point += new Point3D(0, -this.Height / 1.25, 0);
                    break;
                case SymbolType.LongitudinalSPD:
                    label_point += new Point3D(rotation_sign * this.Height / 6, this.Height / 1.5, 0);
                    break;
                case SymbolType.InfiniteLength:
                    break;
                case SymbolType.XSymbol:
                    break;
                default:
                    break;
            }

            return label_point;
        }

        /// <summary>
        /// Offsets are applied before AdjustSymbolPlacement rotates about the anchor, so they turn
        /// with the symbol. Example: a ReferencePoint at height 5 moves its insertion point by
        /// (-0.833, 0, -1.25).
        /// </summary>
        private Point3D GetSymbolPlacementPoint()
        {
            if (Anchor == null) return null;

            Point3D placement_point = new Point3D(Anchor.X, Anchor.Y, Anchor.Z);

            switch (this.SymbolType)
            {                
                case SymbolType.ReferencePoint:                    
                    placement_point += new Point3D(-this.Height / 6, 0, -this.Height / 4);
                    break;
                case SymbolType.InjectionPoint:
                    placement_point += new Point3D(0, this.Height / 2, 0);
                    break;
                case SymbolType.LongitudinalImpedance:
                    placement_point += new Point3D(0, this.Height / 50, 0);
                    break;
                case SymbolType.TransverseImpedance:
                    placement_point += new Point3D(-this.Height / 7, this.Height / 5, 0);
                    break;
                case SymbolType.ExternalEMF:
                    placement_point += new Point3D(this.Height / 8, this.Height / 5, 0);
                    break;
                case SymbolType.TransverseSPD:
                    placement_point += new Point3D(this.Height / 25, this.Height / 4, 0);
                    break;
                case SymbolType.LongitudinalSPD:
                    placement_point += new Point3D(-this.Height / 20, this.Height / 6.25, 0);
                    break;
                case SymbolType.XSymbol:
                    placement_point += new Point3D(0, this.Height / 4, 0);
                    break;
                default:
                    break;
            }

            return placement_point;
        }

        /// <summary>
        /// Gets whether the billboard is enabled.
        /// </summary>
        /// <returns></returns>
        private bool BillboardIsEnabled()
        {
            bool is_enabled = false;

            switch (this.SymbolType)
            {
                case SymbolType.LongitudinalImpedance:
                case SymbolType.LongitudinalSPD:
                    is_enabled = false;
                    break;
                default:
                    is_enabled = true;
                    break;
            }

            return is_enabled;
        }

        /// <summary>
        /// Adjusts the symbol placement.
        /// </summary>
        void AdjustSymbolPlacement()
        {            
            // With no anchor there is no pivot, so the text stays unrotated.
            if (Anchor == null) return;
            // Yaw comes first, and the pitch axis below is derived for the already yawed
            // direction. Applying the pitch first would tilt about an axis that the yaw then turns
            // away.
            this.Rotate(RotationAngleXY, Vector3D.AxisZ, Anchor);

            Vector3D rotationAxis = Vector3D.AxisX;
            rotationAxis.TransformBy(new Rotation(RotationAngleXY, Vector3D.AxisZ));
            // For yaw a, the X axis becomes (cos a, sin a, 0), and Z crossed with it gives (-sin
            // a, cos a, 0), the horizontal perpendicular; at a = 0 this is the Y axis.
            rotationAxis = Vector3D.Cross(Vector3D.AxisZ, rotationAxis);            
            this.Rotate(RotationPitch, rotationAxis, Anchor);
        }

        /// <summary>
        /// Only the longitudinal types take their angle from the curve; every other type stays at 0
        /// even when linked.
        /// </summary>
        double GetSymbolRotationAngleBasedOnLinkedLine()
        {
            switch (SymbolType)
            {
                case SymbolType.LongitudinalImpedance:
                case SymbolType.LongitudinalSPD:                     
                    return GetLinkRotationAngle(_linkedLine, Anchor);

                default: return 0;
            }
        }

        double GetSymbolRotationPitchBasedOnLinkedLine()
        {
            switch (SymbolType)
            {
                case SymbolType.LongitudinalImpedance:
                case SymbolType.LongitudinalSPD:
                    return GetLinkRotationPitch(_linkedLine, Anchor);

                default: return 0;
            }
        }

        /// <summary>
        /// Gets the link rotation angle.
        /// </summary>
        /// <param name="LinkedLine">The linked line.</param>
        /// <param name="basePoint">The base point.</param>
        /// <returns></returns>
        double GetLinkRotationAngle(ICurve LinkedLine, Point3D basePoint)
        {
            if (LinkedLine is null) return 0;

            Vector2D line_dir;
            Point2D[] line_points = new Point2D[2];

            // Returns 0 with no curve. The direction points from the end the anchor sits on toward
            // the other end, and any anchor not equal to StartPoint is treated as the end point.
            // Only X and Y enter Atan2. Example: start (0,0), end (10,0), anchor at the end gives
            // direction (-10,0) and angle π.
            if (basePoint == LinkedLine.StartPoint)
            {
                line_points[0] = LinkedLine.StartPoint;
                line_points[1] = LinkedLine.EndPoint;
            }
            else
            {
                line_points[0] = LinkedLine.EndPoint;
                line_points[1] = LinkedLine.StartPoint;
            }

            line_dir = new Vector2D(line_points[0], line_points[1]);
            return Math.Atan2(line_dir.Y, line_dir.X);
        }

        /// <summary>
        /// Gets the link rotation pitch.
        /// </summary>
        /// <param name="LinkedLine">The linked line.</param>
        /// <param name="basePoint">The base point.</param>
        /// <returns></returns>
        double GetLinkRotationPitch(ICurve? LinkedLine, Point3D basePoint)
        {
            if (LinkedLine is null) return 0;

            Point3D[] line_points = new Point3D[2];

            if (basePoint == LinkedLine.StartPoint)
            {
                line_points[0] = LinkedLine.StartPoint;
                line_points[1] = LinkedLine.EndPoint;
            }
            else
            {
                line_points[0] = LinkedLine.EndPoint;
                line_points[1] = LinkedLine.StartPoint;
            }
            // Uses the same direction choice as the angle but in 3D, and returns the negated
            // AngleFromXY, which AdjustSymbolPlacement applies about the horizontal perpendicular.
            return -new Vector3D(line_points[0], line_points[1]).AngleFromXY;
        }

        /// <summary>
        /// Returns true when there is neither a curve argument nor a linked curve; otherwise it
        /// tells whether Anchor equals that curve's StartPoint.
        /// </summary>
        public bool IsSideStart(ICurve? curve = null)
        {
            if (curve == null) curve = _linkedLine;

            if (curve == null) return true;
            return Anchor == curve?.StartPoint;
        }
    }


    /// <summary>
    /// Block reference named after the symbol type's ToString, with equal X, Y and Z scale and the
    /// given rotation; the name must match a block defined in the model for the reference to
    /// resolve.
    /// </summary>
    public class XglSymbol_VettorialeOLD : BlockReference, IXglEntity
    {
        private System.Drawing.Font _symbolFont =  XglGlobalVars.DefaultSymbolsFont;
        Text _text;
        Point3D _handle;
        double _rotationAngle;
        SymbolType _symbolType;
        int _id = 0;
        int _sourceId = 0;
        int _parentId = 0;
        int _groupId = 0;

        private string symbolDescription
        {
            get { return GetSymbolDescription(); }
        }

        public XglSymbol_VettorialeOLD(SymbolType stype, Point3D insPoint, double scale, double rotationAngleInRadians = 0, int id = 0) 
            : base(insPoint, stype.ToString(), scale, scale, scale, rotationAngleInRadians)
        {
            this.ID = id;
            this.SymbolType = stype;
            this.RotationAngle = rotationAngleInRadians;
            this.Handle = insPoint;
        }

        /// <summary>
        /// base(symbol, false) copies the block reference data only; the fields declared in this
        /// class are not set by it, and Clone copies the four identifiers afterwards.
        /// </summary>
        public XglSymbol_VettorialeOLD(XglSymbol_VettorialeOLD symbol): base(symbol, false) {}        

        public Text SymbolUnicode { get => GetSymbolUnicodeText(); }

        public Point3D Handle 
        {
            get => _handle;
            private set => _handle = value;
        }

        public double RotationAngle 
        { 
            get => _rotationAngle; 
            set => _rotationAngle = value;
        }

        public SymbolType SymbolType { get => _symbolType; set => _symbolType = value; }

        public int ID
        {
            get => _id;
            set => _id = value;
        }

        /// <summary>
        /// Gets or sets the source identifier.
        /// </summary>
        /// <value>
        /// The source identifier.
        /// </value>
        public int SourceID
        {
            get => _sourceId;
            set => _sourceId = value;
        }

        public int ParentID
        {
            get => _parentId;
            set => _parentId = value;
        }

        public int GroupID
        {
            get => _groupId;
            set => _groupId = value;
        }

        public override object Clone()
        {
            XglSymbol_VettorialeOLD clone = 
                new XglSymbol_VettorialeOLD(this) { 
                    ID = ID, 
                    SourceID = SourceID,
                    ParentID = ParentID,
                    GroupID = GroupID
                };

            return clone;
        }

        string GetSymbolDescription()
        {
            return "";
        }

        /// <summary>
        /// Gets the symbol unicode text.
        /// </summary>
        /// <returns></returns>
        Text GetSymbolUnicodeText()
        {
            // Built once and cached, so later changes to Handle, SymbolType or LayerName do not
            // reach the cached text.
            if(_text == null)
            {
                double textSize = 10;

                Plane plane = new Plane(new Point3D(0, 0, 0), Vector3D.AxisX, Vector3D.AxisY);
                Point3D pos = Handle;
                Text.alignmentType alignment = Text.alignmentType.MiddleCenter;
                if (this.SymbolType == SymbolType.ReferencePoint)
                {
                    alignment = Text.alignmentType.BottomLeft;
                    // With textSize 10 the offset is (1.25, 3.33, Handle.Z); subtracting it also
                    // brings the Z of the position to 0.
                    Point3D textOffset = new Point3D(textSize / 8.0, textSize / 3.0, Handle.Z);
                    pos -= textOffset;
                }

                _text = new Text(plane, pos, symbolDescription, textSize, alignment, _symbolFont.Name)
                {
                    Billboard = true,
                    Selectable = true,
                    LayerName = this.LayerName
                };
            }
            return _text;
        }
    }


    public class XglSphere : Mesh, IXglEntity
    {
        /// <summary>
        /// Subdivision count passed to CreateSphere in both directions.
        /// </summary>
        const int PARTS = 21;
        double _radius = 1;
        Point3D _center = Point3D.Origin;
        int _id;
        int _sourceId;
        int _parentId;
        int _groupId;
        int _linkedId;

        /// <summary>
        /// The mesh is generated about the origin and then translated by the center vector, so
        /// Center must be set before that translation. Radius and Center are stored values only;
        /// changing them later does not alter the mesh.
        /// </summary>
        public XglSphere(Point3D center, double radious, System.Drawing.Color color) : base(CreateSphere(radious, PARTS, PARTS), false)
        {            
            Center = center;
            Radius = radious;
            this.Color = color;
            this.Translate(new Vector3D(Center.X, Center.Y, Center.Z));
            this.ColorMethod = colorMethodType.byEntity;
        }

        /// <summary>
        /// Wraps an existing mesh without setting Radius, Center or identifiers; Clone fills those
        /// in.
        /// </summary>
        public XglSphere(Mesh sphere) : base(sphere, false) { }

        /// <summary>
        /// Used by XglSphereSurrogate.ConvertToObject; the identifiers arrive afterwards through
        /// CustomDataDescription.
        /// </summary>
        public XglSphere(XglSphereSurrogate surrogate) : base(surrogate) { }

        public double Radius
        {
            get => _radius;
            set => _radius = value;
        }

        public Point3D Center
        {
            get => _center; 
            set => _center = value;
        }

        public int ID
        {
            get => _id;
            set => _id = value;
        }

        public int SourceID
        {
            get => _sourceId;
            set => _sourceId = value;
        }

        public int ParentID
        {
            get => _parentId;
            set => _parentId = value;
        }

        public int GroupID
        {
            get => _groupId;
            set => _groupId = value;
        }

        public int LinkedID
        {
            get => _linkedId;
            set => _linkedId = value;
        }

        public override EntitySurrogate ConvertToSurrogate()
        {
            return new XglSphereSurrogate(this);
        }

        public override object Clone()
        {
           return new XglSphere((Mesh)this)
            {
                Radius = this.Radius,
                SourceID = this.SourceID,
                ParentID = this.ParentID,
                GroupID = this.GroupID,
                Center = this.Center,
                LinkedID = this.LinkedID
            };
        }

        //
        // XGSlab Custom data
        //
        public string CustomDataDescription
        {
            // Reading serializes the identifiers and writing parses them; the surrogate copies
            // only this property, so it is how they survive serialization.
            get => this.Dump();
            set => Load(value);
        }

        /// <summary>
        /// The four identifiers, one a line, in the order Load reads them.
        /// </summary>
        public string Dump()
        {
            // The trailing newline makes Split in Load yield five entries, the last one empty.
            // Example: identifiers 3, 7, 0, 2 become four lines, and Load reads them back in that
            // order. LinkedID, Radius and Center are not written.
            return string.Join(Environment.NewLine, ID, SourceID, ParentID, GroupID) + Environment.NewLine;
        }

        /// <summary>
        /// Load an Xglsphere from a CustomDataDescription file
        /// </summary>
        /// <param name="str">The string to load</param>
        public void Load(string str)
        {
            // A null string leaves the identifiers unchanged.
            if (str == null)
                return;
            // Fewer than four entries throws IndexOutOfRangeException, and a non-numeric entry
            // throws FormatException from int.Parse.
            string[] spheredata = str.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            ID = int.Parse(spheredata[0]);
            SourceID = int.Parse(spheredata[1]);
            ParentID = int.Parse(spheredata[2]);
            GroupID = int.Parse(spheredata[3]);
        }
    }

    //Serialization
    public class XglSphereSurrogate : MeshSurrogate
    {
        /// <summary>
        /// XGS Custom data description
        /// </summary>
        public string CustomDataDescription;

        /// <summary>
        /// CopyDataFromObject below adds the identifier string on top of the mesh data the base
        /// class handles.
        /// </summary>
        public XglSphereSurrogate(XglSphere sphere): base(sphere) { }

        protected override Entity ConvertToObject()
        {
            // The sphere is first built from the surrogate's mesh data, then CopyDataToObject sets
            // its identifiers.
            Entity entity = new XglSphere(this);
            CopyDataToObject(entity);

            return entity;
        }

        protected override void CopyDataToObject(Entity entity)
        {
            XglSphere c = (entity as XglSphere);
            if (c != null)
            {
                // Assigning this property calls Load, which parses the four identifiers.
                c.CustomDataDescription = this.CustomDataDescription;
            }

            // In both directions the base data is copied after the custom string; an entity that
            // is not an XglSphere gets only the base data.
            base.CopyDataToObject(entity);
        }

        protected override void CopyDataFromObject(Entity entity)
        {
            XglSphere c = (entity as XglSphere);
            if (c != null)
            {
                CustomDataDescription = c.CustomDataDescription;
            }

            base.CopyDataFromObject(entity);
        }
    }
}
