using System.ComponentModel;
using DevExpress.XtraEditors;

namespace A
{
    /// <summary>Text edit of the edit forms: its text (NN), whether the user changed it (Modified), and its validation (O).</summary>
    public class HF : TextEdit
    {
        public string NN { get => Text; set => EditValue = value; }

        public bool Modified { get => IsModified; set => IsModified = value; }

        /// <summary>Raised when the edit is validated (a handler may cancel).</summary>
        public event CancelEventHandler O { add => Validating += value; remove => Validating -= value; }
    }
}
