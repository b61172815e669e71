using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// Handler of events that hand over a list of items (picked points, custom views).
    /// </summary>
    public delegate void TFX<T>(object sender, List<T> items);
}
