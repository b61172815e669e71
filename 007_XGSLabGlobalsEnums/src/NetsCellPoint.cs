namespace XGSLabGlobals.Enums
{
    public enum NetsCellPoint
    {
        Start,
        End,
        End1,
        End2
    }
}
