using System.Collections.Generic;

namespace XglCadLibrary
{
    /// <summary>
    /// Raised with the values the draw box picked, e.g. the clicked point.
    /// </summary>
    public delegate void EventValue<T>(object sender, List<T> values);

    /// <summary>
    /// Raised with the values the draw box picked while hovering, e.g. the vertex index and
    /// point of a mesh.
    /// </summary>
    public delegate void Act<T>(object sender, List<T> values);
}
