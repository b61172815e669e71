namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Base of the controllers (edit, selection, snap, input, maker, construction aid) that work on
    /// a ModelDesign. A controller is enabled until it is switched off.
    /// </summary>
    public class BaseController
    {
        private bool enable = true;

        public BaseController(ModelDesign md)
        {
            Model = md;
        }

        /// <summary>
        /// Model the controller works on.
        /// </summary>
        public ModelDesign Model { get; }

        /// <summary>
        /// Gets or sets whether the controller acts.
        /// </summary>
        public virtual bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }
    }
}
