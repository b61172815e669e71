using System;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// The soil results window TT refreshes after it applies the rebuilt layers (when one is
    /// open). No file opens it.
    /// </summary>
    public class ResultForm : Form
    {
        /// <summary>Fills the window's grid with the current results.</summary>
        public void PopulateGrid()
        {
            // What this window's grid lists is in no file.
            throw new NotSupportedException();
        }
    }
}
