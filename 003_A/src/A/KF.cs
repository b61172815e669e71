using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Edit control named only by designer fields of FNN (customControl1) and OH (kfEdit1).
    /// </summary>
    public class KF : Control
    {
        /// <summary>The cell type the edit holds (OH reads it as a CellType when no cell type is given).</summary>
        public int O { get; set; }
    }
}
