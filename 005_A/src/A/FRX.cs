using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// Groups the soil layers of one cell.
    /// </summary>
    public class FRX
    {
        #region Properties

        public int cellID;
        
        public double thick;
        
        public List<SoilLayer> laysL = new List<SoilLayer>();
        public List<SoilLayer> ni { get => laysL; set => laysL = value; }

        /// <summary>
        /// Both depths start at -1e9 to mark them as not yet set.
        /// </summary>
        public double minDepth = -1e9;
        public double maxDepth = -1e9;

        /// <summary>
        /// The model's fit error as a fraction (SoilChart prints it times 100 under the user model's layers;
        /// the soil chart (XEX.SoilChart) reads it too). Nothing in the files sets it yet.
        /// </summary>
        public double NN;

        #endregion

        #region Constructors

        public FRX() { }

        #endregion
    }
}
