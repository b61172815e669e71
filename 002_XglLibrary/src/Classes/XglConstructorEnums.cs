namespace XglLibrary.Classes
{
    /// <summary>
    /// Camera movement directions
    /// </summary>
    public enum CameraMovement
    {
        Forward = 0,
        Backward = 1,
        Left = 2,
        Right = 3
    }

    /// <summary>
    /// Used for entity reading from file
    /// </summary>
    public enum CmdStrings
    {
        /// <summary>
        /// Only member, with value 0.
        /// </summary>
        Scale
    }

    /// <summary>
    /// Used to name the most important colors in drawing
    /// </summary>
    public enum ColorAliasNames
    {
        /// <summary>
        /// Implicit values start at 0. Inserting a member shifts every later value.
        /// </summary>
        AreaLine,
        Edges,
        MarkerBegin,
        MarkerEnd,
        MarkerMiddle,
        MarkerOrtho,
        MarkerHighlight1,
        MarkerHighlight2,
        MarkerHighlight3,
        Selection1,
        Selection2,
        Distance,
        RefPoint,
        AreaCorner,
        OffsetLines
    }

    /// <summary>
    /// Layers used by xgl
    /// </summary>
    public enum DefaultLayers
    {
        /// <summary>
        /// LayersCollectionEditor compares layer names with the names of Default and Background.
        /// Renaming either member changes which layers cannot be removed.
        /// </summary>
        Default = 1,
        Background = 2,
        Aereo = 3,
        Ground = 4,
        Underground = 5
    }

    /// <summary>
    /// Required for DropDown list
    /// </summary>
    public enum Division
    {
        /// <summary>
        /// Starts at 1, so default(Division), which is 0, is not a named member.
        /// </summary>
        ExtraCoarse = 1,
        Coarse = 2,
        Medium = 3,
        Fine = 4,
        ExtraFine = 5
    }

    /// <summary>
    /// Identifier of information properties for displaying on informations window
    /// </summary>
    public enum DrawingInfo
    {
        /// <summary>
        /// Implicit values from 0. Order sets the numbers.
        /// </summary>
        LineLength,
        LineAngle1,
        LineAngle2,
        Radius,
        LineID,
        Offset,
        CursorLocation,
        VertexIndex,
        Shape3DVertex,
        Shape3DLocation,
        Vertex1,
        Vertex2,
        ZPlane,
        Scale,
        Rotation
    }

    /// <summary>
    /// Editing modes
    /// </summary>
    public enum EditMode
    {
        /// <summary>
        /// Idle is 0, so default(EditMode) is Idle.
        /// </summary>
        Idle = 0,
        ArcRotate = 1,
        MoveArea = 2,
        DrawRod = 3,
        DrawLine = 4,
        DrawPolyline = 5,
        DrawCircle = 6,
        DrawRectangle = 7,
        DrawArc = 8,
        SelectFromLayer = 9,
        SelectAll = 10,
        MoveSelected = 11,
        MoveCopied = 12,
        MoveJoin = 13,
        Distance = 14,
        ScaleSelection = 15,
        RotateSelection = 16,
        MoveLineAnchor = 17,
        ZoomRegion = 18,
        LinesSelection = 19,
        OffsetSelection = 20,
        Selection3DShape = 21,
        Move3DShape = 22,
        Chamfer = 23,
        CutToIntersection = 24,
        MouseZoom = 25,
        ZoomIn = 26,
        ZoomOut = 27,
        MouseRotX = 28,
        MouseRotY = 29,
        MouseRotZ = 30,
        AutoRotX = 31,
        AutoRotY = 32,
        AutoRotZ = 33,
        JoinWithArc = 34,
        ExtendSelection = 35
    }

    /// <summary>
    /// Phases of an editing operation
    /// </summary>
    public enum EditPhase
    {
        /// <summary>
        /// Idle is 0, so default(EditPhase) is Idle.
        /// </summary>
        Idle = 0,
        Phase1 = 1,
        Phase2 = 2,
        Phase3 = 3,
        Phase4 = 4
    }

    public enum ElementsMarker
    {
        /// <summary>
        /// Null is 0, so default(ElementsMarker) is Null.
        /// </summary>
        Null = 0,
        SnapPoints = 1,
        Cursor = 2,
        Lines = 3,
        LineHovered = 4,
        LineSelected = 5,
        Temporary = 6,
        Text = 7,
        Legend = 8,
        LineMarkers = 9,
        LineMarkersFill = 10,
        Flag = 11,
        Rod = 12,
        Grid = 13,
        Axe = 14,
        Background = 15,
        Mesh = 16,
        Plant = 17,
        AreaCalc = 18,
        AreaCalcShield = 19,
        GraduatedScale = 20,
        GradScaleText = 21,
        Shape3D = 22,
        NormalLine = 23,
        SphereContainer = 24,
        Edges = 25,
        Arrows = 26
    }

    /// <summary>
    /// Depth test functions
    /// </summary>
    public enum GLDepthFunc : uint
    {
        /// <summary>
        /// Values are the OpenGL depth function constants, so a member cast to uint can go straight
        /// to the GL call. Do not renumber.
        /// </summary>
        GL_LESS = 513,
        GL_ALWAYS = 519,
        GL_GREATER = 516,
        GL_NOTEQUAL = 517
    }

    /// <summary>
    /// Primitive drawing modes
    /// </summary>
    public enum GLMode : uint
    {
        /// <summary>
        /// Values are the OpenGL primitive mode constants, usable directly as the GL mode argument.
        /// Do not renumber.
        /// </summary>
        GL_POINTS = 0,
        GL_LINES = 1,
        GL_LINE_LOOP = 2,
        GL_LINE_STRIP = 3,
        GL_TRIANGLES = 4,
        GL_TRIANGLE_STRIP = 5,
        GL_TRIANGLE_FAN = 6,
        GL_QUADS = 7,
        GL_QUAD_STRIP = 8,
        GL_POLYGON = 9,
        None = 0xFFFF
    }

    /// <summary>
    /// Link types of a point to the lines
    /// </summary>
    public enum LinkType
    {
        Free = 0,
        LineEndNearest = 1,
        LineEndFarther = 2,
        LineMiddle = 3,
        LineOrtho = 4,
        LineIntersection = 5,
        Snap = 6
    }

    /// <summary>
    /// Marker fill types
    /// </summary>
    public enum MarkerFill
    {
        None = 0,
        Solid = 1
    }

    /// <summary>
    /// Marker types
    /// </summary>
    public enum MarkerType
    {
        None = 0,
        LineStart = 1,
        LineEnd = 2,
        LineMiddle = 3,
        LineOrthogonal = 4,
        LineIntersection = 5,
        Cross = 6
    }

    /// <summary>
    /// Menu maps
    /// </summary>
    public enum MenuMaps
    {
        ManageSelected = 0,
        Shape3D = 1,
        Drawing = 2
    }

    /// <summary>
    /// Mouse button states
    /// </summary>
    public enum MouseButtonType
    {
        Up = 0,
        Down = 1,
        Move = 2,
        Stop = 3
    }

    /// <summary>
    /// Inspection table orders
    /// </summary>
    public enum ObjectOperations
    {
        /// <summary>
        /// Passed with the change events to say what happened to the object.
        /// </summary>
        Added,
        Removed,
        Modified
    }

    /// <summary>
    /// Visualizzation Planes
    /// </summary>
    public enum Planes
    {
        /// <summary>
        /// Implicit values from 0. XYZ is the default.
        /// </summary>
        XYZ,    // Isometric
        XYt,    // Z+
        XYd,    // Z-
        YZr,    // X+
        YZl,    // X-
        XZf,    // Y+
        XZb,    // Y-
    }

    /// <summary>
    /// Used for axes mode in properties form
    /// </summary>
    public enum PropertyNames
    {
        Description,
        Size,
        GridSnap,
        ScaleFactor,
        Color,
        Visible,
        Layer,
        Zdraw,
        ReverseZ,
        ShowGrid,
        BackgroundSearch
    }

    /// <summary>
    /// Draw types for 3D solids
    /// </summary>
    public enum ShapeParts
    {
        /// <summary>
        /// Starts at 1, so 0 is not a member. Both is 3, the same number as Surfaces | Edges.
        /// </summary>
        Surfaces = 1,
        Edges,
        Both
    }

    /// <summary>
    /// Types of 3D solids
    /// </summary>
    public enum ShapeTypes
    {
        Custom = 0,
        Box = 1,
        Cylinder = 2,
        TriangularPrism = 3,
        Cone = 4,
        Pyramid = 5,
        Sphere = 6
    }

    /// <summary>
    /// Sphere radiuses types used for graduated scale calculation
    /// </summary>
    public enum SphereRadius
    {
        Min,
        Avg,
        Max
    }

    /// <summary>
    /// Used for controls synch
    /// </summary>
    public enum SynchItems
    {
        /// <summary>
        /// Used as the key of the pair sent by EventSynchItemBar.
        /// </summary>
        ZNormPerc,
        ShowGradation,
        ShowMesh,
        ShowAxes,
        ShowAreaCalc,
        Resolution,
        ShowSysPlant,
        ShowBackground,
        BackColor,
        FontSize
    }

    /// <summary>
    /// View modes
    /// </summary>
    public enum ViewMode
    {
        /// <summary>
        /// Null is 0, so default(ViewMode) is Null.
        /// </summary>
        Null = 0,
        Cad = 1,
        Viewer = 2
    }

    /// <summary>
    /// Viewport names
    /// </summary>
    public enum ViewPortNames
    {
        Default = 0,
        CadScreen = 1,
        CadAxes = 2,
        ViewerScreen = 3,
        ViewerLegend = 4
    }

    /// <summary>
    /// View types
    /// </summary>
    public enum ViewType
    {
        /// <summary>
        /// Leading underscore is needed because an identifier cannot start with a digit.
        /// </summary>
        _2D = 0,
        _3D = 1
    }

    /// <summary>
    /// Destination buffers
    /// </summary>
    public enum XglDestBuffer
    {
        /// <summary>
        /// None is -1, so default(XglDestBuffer) is Dynamic, not None.
        /// </summary>
        None = -1,
        Dynamic = 0,
        Static = 1
    }

    /// <summary>
    /// Units standards
    /// </summary>
    public enum XglUnitsStandard
    {
        Metric = 0,
        Imperial = 1
    }
}
