using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Edit control named only by designer fields of FNN (customControl1) and OH (kfEdit1) that
    /// nothing creates or calls; it has no members of its own.
    /// </summary>
    public class KF : Control
    {
    }
}
