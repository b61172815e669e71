namespace A
{
    /// <summary>Numeric unit edit (UnitTextEdit) of the edit forms, which the form turns on and off and whose edits it tracks.</summary>
    public class IJ : UnitTextEdit
    {
        /// <summary>Set when the user changed the value since the form was filled.</summary>
        public bool Modified { get => IsModified; set => IsModified = value; }

        /// <summary>
        /// The edit's text (FNN reads it against its mixed-value text and parses it; OH writes the
        /// values into it), as HF's NN. Turning the edit on and off, called NN(bool) too, is the
        /// extension IJEnabling.NN.
        /// </summary>
        public string NN { get => Text; set => EditValue = value; }
    }

    /// <summary>Turning an IJ on and off (its callers write edit.NN(false)); a property holds IJ's NN text.</summary>
    public static class IJEnabling
    {
        /// <summary>Turns the edit on or off.</summary>
        public static void NN(this IJ edit, bool enabled) => edit.Enabled = enabled;
    }
}
