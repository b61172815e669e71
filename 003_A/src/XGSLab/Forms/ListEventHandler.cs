using System.Collections.Generic;

namespace XGSLab.Forms
{
    /// <summary>Event that hands on a list of items (for example the IDs of the conductors to focus).</summary>
    public delegate void ListEventHandler<T>(object sender, List<T> list);
}
