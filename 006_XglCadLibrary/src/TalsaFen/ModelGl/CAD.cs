using TalsaFen.ModelGl.Makers;
using TalsaFen.ModelGl.Makers.Modify;

namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Starts the drawing and editing commands of a model: each command installs a new maker
    /// on the model's maker controller, which then takes the user's input.
    /// </summary>
    public class CAD
    {
        protected ModelDesign model;

        public CAD(ModelDesign model)
        {
            this.model = model;
        }

        /// <summary>
        /// Drops the running command and its input, so the model is idle again.
        /// </summary>
        public virtual void Escape()
        {
            model.Maker.Reset();
            model.Invalidate();
        }

        public virtual void Delete(bool repeat)
        {
            model.Maker.SetMaker(new DeleteMaker(repeat));
        }

        public virtual void TrimPart(bool repeat)
        {
            model.Maker.SetMaker(new TrimPartMaker(repeat));
        }

        public virtual void Extend(bool repeat)
        {
            model.Maker.SetMaker(new ExtendMaker(repeat));
        }

        public virtual void Offset(bool repeat)
        {
            model.Maker.SetMaker(new OffsetMaker(repeat));
        }

        /// <summary>
        /// Moves, or with copy copies, the selected entities; without a selection the maker asks
        /// for the entities first.
        /// </summary>
        public virtual void XglCopyMove(bool repeat, bool copy)
        {
            model.Maker.SetMaker(new TranslationMaker(repeat, copy, model.GetSelected().Count > 0));
        }

        public virtual void Chamfer(bool repeat, double length = 0.0)
        {
            model.Maker.SetMaker(new ChamferMaker(repeat, length));
        }

        public virtual void Fillet(bool repeat, double radius = 0.0)
        {
            model.Maker.SetMaker(new FilletMaker(repeat, radius));
        }

        public virtual void Adjust(bool repeat)
        {
            model.Maker.SetMaker(new AdjustMaker(repeat));
        }
    }
}
