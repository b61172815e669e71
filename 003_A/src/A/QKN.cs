using System;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// The tool of a GraphForm graph window: bound to the graph's type (O), active or not (AN); fxt is
    /// raised when it is activated.
    /// </summary>
    public class QKN
    {
        private readonly IApplication owner;
        private EnumerationGraph graphType;

        public bool AN;

        public event EventHandler fxt;

        public QKN(IApplication owner)
        {
            this.owner = owner;
        }

        public void O(EnumerationGraph graphType)
        {
            this.graphType = graphType;
        }
    }
}
