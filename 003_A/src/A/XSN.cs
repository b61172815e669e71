namespace A
{
    /// <summary>
    /// CAD manager settings (CadManager.Settings). Nothing in the files reads or writes a member of it.
    /// </summary>
    public class XSN
    {
    }
}
