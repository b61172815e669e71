namespace A
{
    /// <summary>
    /// The part's resource table under the name its makers and draw box call it by; every
    /// member is the one of XglCadLibrary.Properties.Resources.
    /// </summary>
    internal class II : XglCadLibrary.Properties.Resources
    {
    }
}
