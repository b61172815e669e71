using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Message boxes, questions, error texts, and the small shell helpers the windows share.
    /// </summary>
    public static class VL
    {
        /// <summary>Shows an information message.</summary>
        public static void NN(string message)
        {
            MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Shows a warning.</summary>
        public static void AN(string message)
        {
            MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Writes a line to the trace log: the calculation's progress lines, which its range workers
        /// also write from their own threads.
        /// </summary>
        public static void RN(string message)
        {
            Trace.TraceInformation(message);
        }

        /// <summary>Shows an error.</summary>
        public static void ShowError(string message)
        {
            MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Asks a yes/no question; true for yes.</summary>
        public static bool O(string question)
        {
            return O(question, "");
        }

        /// <summary>Asks a yes/no question under the given caption (the program's name if empty).</summary>
        public static bool O(string question, string caption)
        {
            return MessageBox.Show(question, caption == "" ? Application.ProductName : caption,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>The text of an error: the message followed by the exception's.</summary>
        public static string O(string message, Exception ex)
        {
            return message + " " + ex.Message;
        }

        /// <summary>Writes an error to the trace log and returns its text.</summary>
        public static string O(string message, Exception ex, object source)
        {
            string text = O(message, ex);
            Trace.TraceError(source == null ? text : source + ": " + text);
            return text;
        }

        /// <summary>Writes an exception to the trace log and returns its message.</summary>
        public static string O(Exception ex)
        {
            Trace.TraceError(ex.ToString());
            return ex.Message;
        }

        /// <summary>When the assembly was built: the time its file was written.</summary>
        public static DateTime O(Assembly assembly, TimeZoneInfo zone)
        {
            DateTime written = File.GetLastWriteTimeUtc(assembly.Location);
            return TimeZoneInfo.ConvertTimeFromUtc(written, zone ?? TimeZoneInfo.Local);
        }

        /// <summary>The handle of the open window with the given title, or zero.</summary>
        public static IntPtr O(IntPtr parent, string title)
        {
            foreach (Form form in Application.OpenForms)
            {
                if ((parent == IntPtr.Zero || (form.Owner != null && form.Owner.Handle == parent)) && form.Text == title)
                {
                    return form.Handle;
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>Brings the window with the given handle to the front; false if there is none.</summary>
        public static bool O(IntPtr handle)
        {
            Form form = Control.FromHandle(handle) as Form;
            if (form == null)
            {
                return false;
            }
            form.Invoke(new MethodInvoker(form.Activate));
            return true;
        }

        /// <summary>The folder the program runs from.</summary>
        public static string FN()
        {
            return Application.StartupPath;
        }

        /// <summary>Opens a file or folder with the program the system associates with it.</summary>
        public static void JN(string path)
        {
            Process.Start(path);
        }

        /// <summary>Opens a folder in the system's file browser.</summary>
        public static void EN(string folder)
        {
            Process.Start(folder);
        }

        /// <summary>A line break.</summary>
        public static string UN()
        {
            return Environment.NewLine;
        }

        /// <summary>The control of the given name among a control's children, at any depth, or null.</summary>
        public static Control CN(string name, Control parent)
        {
            Control[] found = parent.Controls.Find(name, true);
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>
        /// A number text with its decimal separator made the current culture's, so it parses here
        /// ("1.5" becomes "1,5" under a comma culture): XglUtility.RetOSNumber.
        /// </summary>
        public static string XN(string value)
        {
            return XglLibrary.Classes.XglUtility.RetOSNumber(value);
        }

        /// <summary>
        /// Packs a folder, with everything in it, into a zip file at the given path (JDN's export
        /// zips its TEMP folder of result files so before removing the folder).
        /// </summary>
        public static void XN(string folder, string zipFile)
        {
            System.IO.Compression.ZipFile.CreateFromDirectory(folder, zipFile);
        }

        /// <summary>
        /// 005's colour level of a map value (XEX_B: (int)VL.AN(offset / step, 1.0) + 1): a ratio
        /// brought to whole steps of the second argument, but whether it rounds, floors or truncates
        /// is shown nowhere, so it is not supported.
        /// </summary>
        public static double AN(double value, double step)
        {
            throw new NotSupportedException("VL.AN(double, double): the rounding of the colour level is shown nowhere.");
        }

        /// <summary>
        /// Shows or hides a layout group (FNN: under SPGR and GSA "the electrical and coefficient
        /// groups are hidden", VL.AN(group, false); the termination mode shows one of two groups).
        /// </summary>
        public static void AN(DevExpress.XtraLayout.LayoutControlGroup group, bool visible)
        {
            group.Visibility = visible ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// FNN's termination mode calls it on a group beside VL.AN(group, true) when the terminal
        /// impedance is not infinite; what it changes on the group is shown nowhere.
        /// </summary>
        public static void O(DevExpress.XtraLayout.LayoutControlGroup group, bool value)
        {
            throw new NotSupportedException("VL.O(LayoutControlGroup, bool): what it sets on the group is shown nowhere.");
        }

        /// <summary>
        /// FNN's termination mode passes a group and the text GDN.O(458) before filling the group's
        /// edits with infinity; what it does with the text is shown nowhere.
        /// </summary>
        public static void O(DevExpress.XtraLayout.LayoutControlGroup group, string text)
        {
            throw new NotSupportedException("VL.O(LayoutControlGroup, string): what it does with the text is shown nowhere.");
        }

        /// <summary>
        /// A text split into lines of at most width characters (JBN: the legend caption
        /// "upper-cased and split into lines of at most 25 characters"): with wordWrap the lines
        /// break between words where a word fits, otherwise every width characters.
        /// </summary>
        public static System.Collections.Generic.List<string> O(string text, int width, bool wordWrap)
        {
            var lines = new System.Collections.Generic.List<string>();
            if (string.IsNullOrEmpty(text) || width <= 0)
            {
                return lines;
            }
            if (!wordWrap)
            {
                for (int i = 0; i < text.Length; i += width)
                {
                    lines.Add(text.Substring(i, Math.Min(width, text.Length - i)));
                }
                return lines;
            }
            string line = "";
            foreach (string word in text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string rest = word;
                while (rest.Length > width)
                {
                    if (line.Length > 0) { lines.Add(line); line = ""; }
                    lines.Add(rest.Substring(0, width));
                    rest = rest.Substring(width);
                }
                if (line.Length == 0) line = rest;
                else if (line.Length + 1 + rest.Length <= width) line += " " + rest;
                else { lines.Add(line); line = rest; }
            }
            if (line.Length > 0) lines.Add(line);
            return lines;
        }

        /// <summary>An SVG image drawn as a bitmap for a look and feel (the start page's notification
        /// button image); the drawing is the SVG image's own (DevExpress). No image gives null.</summary>
        public static System.Drawing.Bitmap O(DevExpress.Utils.Svg.SvgImage svg, DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel)
        {
            System.Drawing.Image image = svg?.Render(null);
            return image == null ? null : new System.Drawing.Bitmap(image);
        }
        /// <summary>
        /// Whether a network is available: the licence form syncs the licence server's start files
        /// only then (PJX.SyncStartFiles).
        /// </summary>
        public static bool NN()
        {
            return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
        }
        /// <summary>
        /// Opens the user's mail program on a new message to the address with the subject and body
        /// (ZZ's e-mail link), through the shell as ZZ opens its web link.
        /// </summary>
        public static void FN(string address, string subject, string body)
        {
            string link = "mailto:" + address + "?subject=" + Uri.EscapeDataString(subject ?? "") + "&body=" + Uri.EscapeDataString(body ?? "");
            Process.Start(new ProcessStartInfo { FileName = link, UseShellExecute = true });
        }

        /// <summary>
        /// The code of a library row's bytes (UFX.CrcCodes's LibSC, line and cable checksums): the project's
        /// row code hash (64-bit FNV-1a as 16 hex digits, as XGSLabData.Utils.Crc), so the same values
        /// give the same code.
        /// </summary>
        public static string O(byte[] data) => XGSLabData.Utils.Crc.HashCode64(data);

        /// <summary>
        /// A status log line (XGSLab.Utilities.BVN.IsTSUSTUSSActive logs the warning it shows): kept
        /// in the trail of messages for later reading, with its level and source.
        /// </summary>
        public static void O(XGSLab.Utilities.StatusLogLevel level, string message, string source)
        {
            XGSLabData.db.StaticLogTrail.AddLog(level + " " + message + (string.IsNullOrEmpty(source) ? "" : " (" + source + ")"));
        }

        /// <summary>
        /// The legend's division value for a value span (IBN.UpdateLabelLimits, GraphLimits.cs), also the
        /// label step of EPN's reference box axis; how the span is divided is shown nowhere, so it is not supported.
        /// </summary>
        public static double O(double span)
        {
            throw new NotSupportedException("VL.O(double): the legend's division value rule is shown nowhere.");
        }

        /// <summary>
        /// The legend's label limits from the division value and the filtered range, exponential
        /// or not (IBN.UpdateLabelLimits); the grading rule is shown nowhere, so it is not supported.
        /// </summary>
        public static (double max, double min) O(double division, double max, double min, bool exponential)
        {
            throw new NotSupportedException("VL.O(division, max, min, exp): the legend's label grading rule is shown nowhere.");
        }
        /// <summary>
        /// Enables or disables an edit with its background, as TT's SetControlEnabled (the same call
        /// with false as the last flag, whose role is not shown) hands on to BVN.O(control, label, enabled).
        /// </summary>
        public static void AN(Control control, bool enabled, bool flag) => BVN.O(control, (DevExpress.XtraEditors.LabelControl)null, enabled);
    }
}
