/*
 * Pairs a reference vertex with a map from lines to vertices; Clear resets both, leaving the
 * reference null and emptying the same map instance.
 */
using System.Collections.Generic;

namespace XglLibrary.Classes.General
{
    public class XglJoinVertex
    {
        public XglVertex RefVertex { get; set; }
        public Dictionary<XglLine, XglVertex> List { get; set; } = new Dictionary<XglLine, XglVertex>();

        public XglJoinVertex()
        {
            this.RefVertex = null;
        }

        public XglJoinVertex(XglVertex joinVertex)
        {
            this.RefVertex = joinVertex;
        }

        public void Clear()
        {
            this.RefVertex = null;
            this.List.Clear();
        }
    }
}
