namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// XglNull is zero, the default for an unset field; new kinds belong at the end to keep
    /// numbers.
    /// </summary>
    public enum XglEntityType
    {
        XglNull,
        XglLine,
        XglLinearPath,
        XglRectangle,
        XglCircle,
        XglArc,
        XglShape,
        XglCatenary,
        XglCustom,
        XglSymbol,
        XglRod,
        XglConnection,

        // Kinds the CAD manager (CadManager) stores that have no value above.
        Image,
        Mesh,
        NotSupported,
        XglWall,
        XglDoor,
        XglOpening,
        XglPipe,
        XglPump,
        XglRailway,
        XglConveyorPipe,

        // The names the CAD manager uses for the kinds above. A conductor is stored as a line
        // (a rod conductor as XglRod), a cable as a catenary, a 3D shape as a shape and a
        // conductor join as a connection, which is how the loader reads them back.
        Line = XglLine, LinearPath = XglLinearPath, Rectangle = XglRectangle, Circle = XglCircle,
        Arc = XglArc, Shape = XglShape, Catenary = XglCatenary, Symbol = XglSymbol, Rod = XglRod,
        Connection = XglConnection, Conductor = XglLine, Cable = XglCatenary, Shape3D = XglShape,
        JoinConductors = XglConnection
    }
}
