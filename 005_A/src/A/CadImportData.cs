using System.Collections.Generic;


namespace A {
    /// <summary>
    /// Holds twelve lists of imported items and an error message, which code elsewhere fills and
    /// reads.
    /// </summary>
    public class CadImportData {

        /// <summary>
        /// Creates every list up front, so Add, Clear and CopyFrom work on a fresh instance without
        /// null checks.
        /// </summary>
        public CadImportData() {
            BackLines = new List<OEX>();
            Lines = new List<OEX>();
            BlockSw = new List<SEX>();
            BlockRod = new List<WEX>();
            BlockRef = new List<KEX>();
            BlockZl = new List<YEX>();
            BlockZt = new List<HEX>();
            BlockJ = new List<MEX>();
            BlockEmf = new List<TEX>();
            Block_a = new List<DEX>();
            BlockVI = new List<ACX>();
            Layers = new List<NCX>();

            _ImportError = "";
        }

        public List<OEX> BackLines { get; set; }
        public List<OEX> Lines { get; set; }
        public List<SEX> BlockSw { get; set; }
        public List<WEX> BlockRod { get; set; }
        public List<KEX> BlockRef { get; set; }
        public List<YEX> BlockZl { get; set; }
        public List<HEX> BlockZt { get; set; }
        public List<MEX> BlockJ { get; set; }
        public List<TEX> BlockEmf { get; set; }
        public List<DEX> Block_a { get; set; }
        public List<ACX> BlockVI { get; set; }
        public List<NCX> Layers { get; set; }
        private string _ImportError = "";

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        public string ImportError { get => _ImportError; set => _ImportError = value; }

        /// <summary>
        /// Empties each list in place and leaves ImportError as it is. Any instance that took these
        /// lists through CopyFrom sees them emptied too.
        /// </summary>
        public void ClearAll() {
            BackLines.Clear();
            Lines.Clear();
            BlockSw.Clear();
            BlockRod.Clear();
            BlockRef.Clear();
            BlockZl.Clear();
            BlockZt.Clear();
            BlockJ.Clear();
            BlockEmf.Clear();
            Block_a.Clear();
            BlockVI.Clear();
            Layers.Clear();
        }

        /// <summary>
        /// Shares the source's twelve list references instead of copying their items, so later
        /// changes through either instance show in both. ImportError is not taken over, and a null
        /// source throws at the first assignment.
        /// </summary>
        public void CopyFrom(CadImportData source) {
            BackLines = source.BackLines;
            Lines = source.Lines;
            BlockSw = source.BlockSw;
            BlockRod = source.BlockRod;
            BlockRef = source.BlockRef;
            BlockZl = source.BlockZl;
            BlockZt = source.BlockZt;
            BlockJ = source.BlockJ;
            BlockEmf = source.BlockEmf;
            Block_a = source.Block_a;
            BlockVI = source.BlockVI;
            Layers = source.Layers;
        }
    }
}
