using System.Collections.Generic;

namespace XGSLab
{
    /// <summary>The lists of blocks, one per kind, that the import window checks for overlaps and unused blocks.</summary>
    public partial class CADCollection
    {
        public List<BasicBlock> BlockRef { get; } = new List<BasicBlock>();
        public List<BasicBlock> BlockVI { get; } = new List<BasicBlock>();
        public List<BasicBlock> BlockJ { get; } = new List<BasicBlock>();
        public List<BasicBlock> BlockEmf { get; } = new List<BasicBlock>();
        public List<BasicBlock> BlockZl { get; } = new List<BasicBlock>();
        public List<BasicBlock> BlockZt { get; } = new List<BasicBlock>();
        public List<BasicBlock> Block_a { get; } = new List<BasicBlock>();
    }
}
