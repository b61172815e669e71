using A;

namespace XGSLab.Forms
{
    /// <summary>
    /// The base form the CAD import window is written against: the program's base form CD
    /// (its app object diy, registered with the translator) under the name ImportForm uses.
    /// </summary>
    public class BaseXtraForm : CD
    {
        public BaseXtraForm() { }

        public BaseXtraForm(IG app) : base(app) { }
    }
}
