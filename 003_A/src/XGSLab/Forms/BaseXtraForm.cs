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

        public BaseXtraForm(IApplication app) : base(app) { }

        /// <summary>Shows an error (CD.RN(Exception)) under the name the import window uses.</summary>
        public void ShowException(Exception exception) => RN(exception);

        /// <summary>Saves the project context (CD.CN) under the name the import window uses.</summary>
        public void CommitData() => CN();

        /// <summary>Trims the texts of the form's grid rows before an import ("recortar todos campos de grid").</summary>
        protected void TrimGridFields()
        {
            // Which grid fields are trimmed, and how, is in no file.
            throw new NotSupportedException("BaseXtraForm.TrimGridFields: which grid fields are trimmed is in no file.");
        }

        /// <summary>Empties the conductors the form holds once an import ends ("vaciar conductores").</summary>
        protected void VaciarConductores()
        {
            // Which conductors are emptied is in no file.
            throw new NotSupportedException("BaseXtraForm.VaciarConductores: which conductors are emptied is in no file.");
        }

        /// <summary>Clears what depends on the project's data and moves to the first row after a read ("limpiamos y nos posicionamos en la primera fila").</summary>
        protected static void RefreshDepends(IApplication app)
        {
            // What depends on the read data, and how it is refreshed, is in no file.
            throw new NotSupportedException("BaseXtraForm.RefreshDepends: what is refreshed after a CAD read is in no file.");
        }
    }
}
