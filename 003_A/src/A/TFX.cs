using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// Handler of events that hand over a list of items (picked points, custom views). The same
    /// delegate stands in 007's NJX.cs, which stays out of the build with the resource decoder.
    /// </summary>
    public delegate void TFX<T>(object sender, List<T> items);
}
