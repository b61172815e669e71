namespace XglCadLibrary
{
    // The part's resource table under the other names its callers use; every member is the
    // one of Properties.Resources.

    /// <summary>Texts of the draw box status bar.</summary>
    internal class Labels : Properties.Resources
    {
    }

    /// <summary>File dialog filters of the draw box.</summary>
    internal class XglFileFilters : Properties.Resources
    {
    }

    /// <summary>Messages of the 3D shape form.</summary>
    internal class XglMessages : Properties.Resources
    {
    }
}
