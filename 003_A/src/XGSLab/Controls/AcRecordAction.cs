namespace XGSLab.Controls
{
    /// <summary>What a button of the area-name list does with the area records.</summary>
    public enum AcRecordAction
    {
        Add,
        Remove,
        Clear
    }
}
