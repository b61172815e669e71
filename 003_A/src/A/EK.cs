using XGSLabData.db;

namespace A
{
    /// <summary>
    /// Editor of one conductor of the conductors library (ConductorsLibraryForm's edit and new buttons; ConductorsLibraryForm adds a
    /// new conductor to the library when the dialog returns OK).
    /// </summary>
    public class EK : OkCancelForm
    {
        public EK(IApplication owner, LibConductors conductor, bool addOnNotExisting) : base(Editor(conductor))
        {
        }
    }
}
