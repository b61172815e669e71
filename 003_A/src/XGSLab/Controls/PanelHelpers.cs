using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using A;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace XGSLab.Controls
{
    /// <summary>The panel's string table: the same numbered texts as GDN.</summary>
    internal static class ResStrings
    {
        public static string Get(int n) => GDN.O(n);
    }

    /// <summary>Fills the panel's combo boxes.</summary>
    internal static class ComboHelper
    {
        /// <summary>Replaces the combo's entries with the given ones.</summary>
        public static void Fill(ComboBoxEdit combo, params object[] items)
        {
            combo.Properties.Items.Clear();
            foreach (var item in items)
                combo.Properties.Items.Add(item);
        }

        public static void FillItems(ComboBoxEdit combo, string[] items) => Fill(combo, items);
    }

    /// <summary>Fills combo boxes of the panel.</summary>
    internal static class WindowsFormsHelper
    {
        /// <summary>Replaces the combo's entries with the given texts.</summary>
        public static void FillLookUpCombo(ComboBoxEdit combo, string[] items) => ComboHelper.Fill(combo, items);
    }

    /// <summary>Enables the panel's input boxes together with their labels.</summary>
    internal static class ControlHelper
    {
        /// <summary>Enables or disables a box and the label that names it (if any).</summary>
        public static void SetEnabled(Control control, Control label, bool enabled)
        {
            control.Enabled = enabled;
            if (label != null)
                label.Enabled = enabled;
        }

        public static void ActivateEditor(Control control, Control label, bool enabled) => SetEnabled(control, label, enabled);

        /// <summary>Enables or disables a text box and its label; a disabled box is read only.</summary>
        public static void ActivateTextBox(TextEdit textBox, Control label, bool enabled)
        {
            SetEnabled(textBox, label, enabled);
            textBox.Properties.ReadOnly = !enabled;
        }

        /// <summary>Lists the items in the checked combo, all checked or all unchecked.</summary>
        public static void FillCheckedItems(CheckedComboBoxEdit combo, IEnumerable items, bool check)
        {
            combo.Properties.Items.Clear();
            if (items == null)
                return;
            foreach (var item in items)
                combo.Properties.Items.Add(item, check);
        }
    }

    /// <summary>Messages and layout changes of the panel.</summary>
    internal static class UiHelper
    {
        public static void ShowWarning(string message) => VL.AN(message);

        public static void ShowError(Exception ex) => VL.ShowError(VL.O(ex));

        public static void ShowError(string message, Exception ex, object source) => VL.ShowError(VL.O(message, ex, source));

        /// <summary>Shows or hides the layout item that holds the control.</summary>
        public static void SetLayoutItemVisible(Control control, bool visible)
        {
            var layout = control.Parent as LayoutControl;
            if (layout == null)
                return;
            foreach (var item in layout.Items.OfType<LayoutControlItem>().Where(i => i.Control == control))
                item.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }
    }

    /// <summary>Questions and notices to the user.</summary>
    internal static class UserMessages
    {
        public static bool Confirm(string question, string caption) => VL.O(question, caption);

        public static void ShowWarning(string message) => VL.AN(message);

        public static void ShowInfo(string message) => VL.NN(message);

        /// <summary>Tells the user where a file was written.</summary>
        public static void ReportFileWritten(string fileName) => VL.NN(fileName);
    }

    /// <summary>Files the panel exports.</summary>
    internal static class FileUtils
    {
        /// <summary>Writes the matrix as text, one row a line, values separated by tabs (invariant culture).</summary>
        public static void WriteMatrix<T>(T[,] matrix, string fileName) where T : IFormattable
        {
            using (var writer = new System.IO.StreamWriter(fileName))
            {
                for (int r = 0; r < matrix.GetLength(0); r++)
                {
                    var cells = new string[matrix.GetLength(1)];
                    for (int c = 0; c < cells.Length; c++)
                        cells[c] = matrix[r, c].ToString(null, System.Globalization.CultureInfo.InvariantCulture);
                    writer.WriteLine(string.Join("\t", cells));
                }
            }
        }

        /// <summary>
        /// True when the file exists and cannot be opened (for writing when forWriting is set); the
        /// message is then written to the trace log (the caller tells the user).
        /// </summary>
        public static bool IsFileLocked(string fileName, string message, bool forWriting)
        {
            if (!System.IO.File.Exists(fileName))
                return false;
            try
            {
                var access = forWriting ? System.IO.FileAccess.ReadWrite : System.IO.FileAccess.Read;
                using (new System.IO.FileStream(fileName, System.IO.FileMode.Open, access, System.IO.FileShare.None)) { }
                return false;
            }
            catch (System.IO.IOException)
            {
                Trace.TraceWarning(message + ": " + fileName);
                return true;
            }
        }
    }

    /// <summary>The program's trace log.</summary>
    internal static class AppLog
    {
        public static void Warning(string message) => Trace.TraceWarning(message);

        public static void Exception(Exception ex) => Trace.TraceError(ex.ToString());
    }
}

namespace XGSLab.Controls
{
    /// <summary>Source of a notice (the 3D view).</summary>
    public enum eMessageType
    {
        XT3D
    }

    /// <summary>Level of a notice.</summary>
    public enum eNotifLVL
    {
        Info
    }

    /// <summary>Notices of the panel, listed in the main window's Messages panel.</summary>
    internal static class AppNotifier
    {
        public static readonly Notices Messages = new Notices();

        internal class Notices
        {
            /// <summary>Lists a notice under its source; with onlyIfNew an equal notice already listed is not added again.</summary>
            public void Show(eMessageType type, eNotifLVL level, string message, bool onlyIfNew)
            {
                A.MainWindow.Messages?.O(A.MessageKind.Info, type.ToString(), message, onlyIfNew);
            }
        }
    }
}
