using System.Windows.Forms;
using XGSLabData.db;

namespace A
{
    /// <summary>
    /// Conductor dialog of the conductors library (ConductorsLibraryForm's calculate and new buttons): edits the
    /// selected conductor in place, or, given none, a new conductor that is added to the library
    /// when the user confirms. ConductorsLibraryForm refreshes its grid after the dialog closes.
    /// </summary>
    public class KK : OkCancelForm
    {
        public KK(IApplication owner, LibConductors conductor) : this(owner, conductor ?? new LibConductors(), conductor == null)
        {
        }

        private KK(IApplication owner, LibConductors conductor, bool isNew) : base(Editor(conductor))
        {
            if (isNew)
            {
                FormClosed += (s, e) =>
                {
                    if (DialogResult == DialogResult.OK)
                        owner.Project.ctx.LibConductors.Add(conductor);
                };
            }
        }
    }
}
