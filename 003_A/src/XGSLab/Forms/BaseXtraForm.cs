using System;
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

        /// <summary>Shows an error (CD.RN(Exception)) under the name the import window uses.</summary>
        public void ShowException(Exception exception) => RN(exception);

        /// <summary>Saves the project context (CD.CN) under the name the import window uses.</summary>
        public void CommitData() => CN();
    }
}
