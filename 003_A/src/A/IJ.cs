namespace A
{
    /// <summary>Numeric unit edit (UJ) of the edit forms, which the form turns on and off and whose edits it tracks.</summary>
    public class IJ : UJ
    {
        /// <summary>Set when the user changed the value since the form was filled.</summary>
        public bool Modified { get => IsModified; set => IsModified = value; }

        /// <summary>Turns the edit on or off.</summary>
        public void NN(bool enabled) => Enabled = enabled;
    }
}
