using System.Windows;

namespace XglCadLibrary
{
    /// <summary>
    /// Toolbar buttons grouped by the section they appear in. The values come from declaration
    /// order, so inserting a member shifts every one after it.
    /// </summary>
    public enum DrawBoxButtons
    {
        // Option buttons

        btnLoad,

        btnSave,

        btnGoogleEarth,

        btnDwgExp,

        btnRefresh,

        // View buttons

        btnAreaZoomFit,

        btnAddView,

        btnDelView,

        btnCopyImage,

        btnCaptureImage,

        btnIdle,

        btnRemoveSelected,

        btnDistance,

        btnUndo,

        btnRedo,

        // Model buttons

        btnLineLink,

        btnLinegroup,

        btnRectangle,

        btnArc,

        btnCircle,

        btnRod,

        btnCatenary,

        btnConnection,

        // Entities manipulation buttons

        btnMove,

        btnCopy,

        btnRotate,

        btnScale,

        btnArray,

        // Symbols buttons

        btnSymReference,

        btnSymInjection,

        btnSymEmf,

        btnSymZl,

        btnSymZt,

        btnSymSPDl,

        btnSymSPDt,

        // Entity editing buttons

        btnTrim,

        btnAdjust,
        
        btnExtend,
        
        btnSplithalf,
        
        btnSplitIntersection,
        
        btnReverse,
        
        btnFillet,
        
        btnChamfer,

        btnOffset,

        // Analisys buttons

        btnAreaCalc,

        btnLineCalc,

        // 3D object buttons

        btn3DShape,

        btn3DShapeEdit,

        btn3DShapeDelete,

        btn3DShapeMove,

        btnPropertyGrid,

        itmShowArrows,

        itmShowGrid,

        btnPurgeLayer,

        btnCsvExp,

        btnLayersProp,
        // Names A/EJN, A/EPN, A/QJN.DrawBoxEvents, A/QJN use that match none above (own values).
        clsFigure, rpstFigure, clsShape, finshShape, sldmnuZoom, lyMngr, pbdvFigure, pbtrShape, pbdvConnections,
        pbdvSymbols, expDrawing, rldDrawing, imprimir, actualizar, exportar, exportar_amplia, PASTEIMG, AREACALC,
        LINECALC, CHGOPACITY, SHOWGRAD, INSPABS, PMOVE, POINTCALC, PERIMCALC, TEMPCALC, TYPPCALC, FACTORCALC,
        PASTERAW
    }

    /// <summary>
    /// Combo or edit items on the toolbar.
    /// </summary>
    public enum DrawBoxCombo
    {
        itmBackColor,

        itmAreaCalcTrasparency,

        itmViewsEx,

        itmLayers,
        // Names A/QJN use that match none above (own values).
        MOUSEPOS
    }

    public enum ViewMode
    {
        Cad,

        Viewer,

        // The editing mode under the names the draw box also uses for it.
        Editor = Cad,

        Design = Cad,

        Worker = Cad,
        // Names A/EJN, A/EPN, A/QJN.DrawBoxEvents, A/QJN use that match none above (own values).
        TopLeftIsom = Viewer + 1, Normal, ROVER, REMOTE
    }

    public enum ArrowStyle
    {
        NULL,

        Victim,

        Source,

        ScreenedCond,

        // EJN's names for the arrows of its main, source and screened conductor lines: the
        // default style (the one XglArrows starts with), Source and ScreenedCond.
        ArrowDefault = NULL,
        ArrowSource = Source,
        ArrowScreened = ScreenedCond

    }

    /// <summary>
    /// Kind of value asked for in the input box. Null (0) means no request is pending.
    /// </summary>
    public enum InputBoxValues
    {
        Null = 0,
        CatenaryA = 1,
        VerticalLenght = 2,
        Offset = 3
    }

    public enum XgEnhancedGraphic
    {
        Enabled,

        Disabled
    }

    public enum ColorAliasNames
    {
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

    #region Events

    public enum LayerProperty
    {
        Locked,

        Visible,

        Color,

        Name,

        Background,

        Hidden,

        Special
    }

    #endregion

    public enum ShapeTypes
    {
        Custom,

        Box,

        Cylinder,

        TriangularPrism,

        Cone,

        Pyramid,

        Sphere
    }

    /// <summary>
    /// Bit flags: Both is Surfaces and Edges combined, so test it with a bitwise AND and not with
    /// equality.
    /// </summary>
    public enum ShapeParts
    {
        Surfaces = 0b0001, Edges = 0b0010, Both = 0b0011,
        // DJX (005) draws its point-cloud spheres and cones as Plate: a part of its own, the next free bit.
        Plate = 0b0100
    }

    /// <summary>
    /// Setting named in EventCadPropertyChanged. Null means no particular property.
    /// </summary>
    public enum CadProperty
    {
        Null,

        BackColor,

        ArrowScale,

        SymbolScale,

        SphereScale,

        ShowGrid,

        Transparency,

        ShowArrows,

        Snap,

        LayerColor,

        Status,

        SelectedView,

        ShowInfos,

        SnapToGrid,

        AutoOrtho,

        TextScale,
        // Names A/EJN, A/EPN, A/QJN.DrawBoxEvents use that match none above (own values).
        ShowRullers, Conductors, Connections, Symbols, GridSize, EditMode, BackgroundColor, StoredView, WorldScale,
        Scale
    }

    public enum XglUnitsStandard
    {
        Metric,
        Imperial,
        /// <summary>Callers' other name for Imperial.</summary>
        Inch = Imperial
    }

    /// <summary>
    /// Mesh division from 1 (coarsest) to 5 (finest). The explicit values keep the order as a
    /// numeric scale.
    /// </summary>
    public enum Division
    {
        ExtraCoarse = 1,
        Coarse = 2,
        Medium = 3,
        Fine = 4,
        ExtraFine = 5,
        // DJX (005) meshes its point-cloud shapes at High: a division of its own, past ExtraFine.
        High
    }

    public enum LegendBoxShape
    {
        Line,

        Square,

        Rect,
        // Names A/JBN use that match none above (own values).
        NoneDiagonalLineEffect, DiagonalLine
    }

    public enum ObjectOperations
    {
        Added,

        Removed,

        Modified,

        New,

        Added_onEditor,

        // The same operations under the names the program's handlers use for them.
        Add = Added,

        Create = Added,

        Delete = Removed,

        Modify = Modified,

        Update = Modified
    }

    public enum PostProcessType
    {
        Rectangle,

        Line
    }

    /// <summary>
    /// NULL sits at 0, so every other member is one higher than in SymbolType_VettorialeOLD.
    /// Convert between the two by name, not by numeric value.
    /// </summary>
    public enum SymbolType
    {
        NULL,

        InjectionPoint,

        ReferencePoint,

        LongitudinalImpedance,

        TransverseImpedance,

        ExternalEMF,

        LongitudinalSPD,

        TransverseSPD,

        InfiniteLength,

        XSymbol,
        // Names A/EJN, A/CadManager.EntityEdits, A/CadManager.ConfirmCommands use that match none above (own values).
        Lec, Lpc, El, Gm, Cpc, Yaps, Yap, Merge, ConfiCC, İnjectionValve, Js, Je, DOT
    }

    public enum SymbolType_VettorialeOLD
    {
        InjectionPoint,

        ReferencePoint,

        LongitudinalImpedance,

        TransverseImpedance,

        ExternalEMF,

        LongitudinalSPD,

        TransverseSPD,

        InfiniteLength,

        XSymbol
    }

    /// <summary>
    /// Key in the pair that EventSynchItemBar sends. The value's type depends on which item it is.
    /// </summary>
    public enum SynchItems
    {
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
}
