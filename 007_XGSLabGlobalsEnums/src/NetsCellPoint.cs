namespace XGSLabGlobals.Enums
{
    public enum NetsCellPoint
    {
        Start,
        End,
        End1,
        End2,
        // XEX.ZoneOutlines's names for the same four points (its switch takes them in this order): P1 and P2
        // lie on opposite sides of the cell centre, P3 and P4 a third of a turn either way.
        P1 = Start, P2 = End, P3 = End1, P4 = End2
    }
}
