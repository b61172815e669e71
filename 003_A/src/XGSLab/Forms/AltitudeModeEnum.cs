/*
 * Lists three altitude modes: clamp to ground, relative to ground, and absolute.
 */
namespace XGSLab.Forms
{
    #region Enumerations

    public enum AltitudeModeEnum
    {
        ClampToGround,
        RelativeToGround,
        Absolute
    }

    #endregion
}
