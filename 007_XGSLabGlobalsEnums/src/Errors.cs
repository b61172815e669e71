namespace XGSLabGlobals.Enums
{
    public enum Errors
    {
        NoError = 0,
        NoLineBlock = 1,
        MultiBlockLine = 2,
        // The names the CAD import window uses: None is NoError; a block to be erased and a
        // block on another at the same point get values of their own.
        None = NoError,
        MustBeErased = 3,
        InOverlappedLayers = 4
    }
}
