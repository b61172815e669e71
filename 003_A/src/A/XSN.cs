namespace A
{
    /// <summary>
    /// CAD manager settings (KZN.Settings). Nothing in the files reads or writes a member of it.
    /// </summary>
    public class XSN
    {
    }
}
