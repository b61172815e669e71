namespace ATP_XGS_53_R1_Root.ATP.ManualExecutionForMHeatingCurrent
{
    /// <summary>How the bundle spacers are placed: not chosen yet, or at equal spacing.</summary>
    public enum BlodlePiecesAim
    {
        NoSelection,
        Equal
    }
}
