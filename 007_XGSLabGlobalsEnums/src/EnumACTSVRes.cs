namespace XGSLabGlobals.Enums
{
    public enum EnumACTSVRes
    {
        SafeHaz,
        TV,
        SV,
        // The names 005's ForcesData uses for the touch and step voltage maps.
        touch = TV, step = SV,
    }
}
