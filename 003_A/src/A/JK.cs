using System;
using System.Windows.Forms;
using XGSLabData.db;

namespace A
{
    /// <summary>
    /// Editor of one overhead line of the lines library (CXN's edit and new buttons). RN is raised
    /// when the user confirms, so the library grid reloads the row.
    /// </summary>
    public class JK : OkCancelForm
    {
        public event EventHandler RN;

        public JK(IApplication owner, LibLines line, bool isNew) : base(Editor(line))
        {
            FormClosed += (s, e) =>
            {
                if (DialogResult == DialogResult.OK)
                    RN?.Invoke(this, EventArgs.Empty);
            };
        }
    }
}
