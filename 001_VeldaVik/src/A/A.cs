/*
 * Gathers shared Windows Forms helpers: message dialogs titled by the static Caption, log and text
 * file I/O, XML DataSet loading, control colouring and lookup, numeric range checks, hex
 * conversions for strings and colours, and a modal input box built from code. Several file helpers
 * report failures through the error dialog instead of throwing. InputBox keeps its settings and
 * its result in static fields, so each Show overload rebuilds the form, copies its arguments into
 * that state and lets InitializeForm apply it; it then returns the one shared InputBoxResult that
 * the button handlers fill. ProgressNotifier raises ProgressEventArgs carrying its own group
 * counters, and ListViewItemComparer hands column 0 to ListViewImageComparer and other columns to
 * NumberCaseInsensitiveComparer. SimpleCrypt shifts each character by a repeating key byte modulo
 * 256, and LoginWrapperBase holds login state behind overridable hooks.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

namespace A
{
    /// <summary>
    /// Static helpers; the constructor does nothing, so members are called on the class itself.
    /// </summary>
    public class CommonUtility
    {
        #region DLL Import

        /// <summary>
        /// Win32 Beep plays a tone of dwFreq hertz for dwDuration milliseconds and blocks the
        /// caller until it ends.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern bool Beep(UInt32 dwFreq, UInt32 dwDuration);

        #endregion DLL Import

        /// <summary>
        /// Title used by Confirm, ShowInformation, ShowWarning and ShowError; assign it before the
        /// first dialog so every box carries the application's title.
        /// </summary>
        public static string Caption = "";

        public CommonUtility()
        {
        }

        /// <summary>
        /// Blocks the calling thread for duration milliseconds while the tone plays.
        /// </summary>
        public static void PlayBeep(uint frequency, uint duration)
        {
            bool result;

            result = Beep(frequency, duration);
        }

        /// <summary>
        /// Modal Yes/No question box; returns true only when Yes is chosen and false otherwise.
        /// </summary>
        public static bool Confirm(string message)
        {
            DialogResult answer;

            answer = MessageBox.Show(message, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (answer == DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// OK-only box with the information icon; ShowWarning and ShowError differ from it only in
        /// the icon.
        /// </summary>
        public static void ShowInformation(string message)
        {
            MessageBox.Show(message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        public static void ShowWarning(string message)
        {
            MessageBox.Show(message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        public static void ShowError(string message)
        {
            MessageBox.Show(message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Appends one line to path, creating the parent directory when it is missing.
        /// </summary>
        public static void AppendLog(string path, string text)
        {
            WriteLog(path, text, false);
        }

        /// <summary>
        /// Writes text plus a line break to path. With overwrite true an existing file is deleted
        /// first, so afterwards the file holds only this line; otherwise the line is appended. An
        /// empty path does nothing, and any exception is caught and shown as an error dialog, so
        /// callers never see it.
        /// </summary>
        public static void WriteLog(string path, string text, bool overwrite)
        {
            StreamWriter writer = null;

            if (path == "")
            {
                return;
            }

            try
            {
                // Creates the missing parent directory and its missing ancestors before opening,
                // because StreamWriter does not create directories.
                if (System.IO.Directory.Exists(Path.GetDirectoryName(path)) == false)
                {
                    DirectoryInfo di;

                    di = Directory.CreateDirectory(Path.GetDirectoryName(path));
                }

                // Deleting first and then opening in append mode is what gives overwrite its
                // meaning; with overwrite false the existing content is kept.
                if (File.Exists(path) & overwrite)
                {
                    File.Delete(path);
                }

                // Append mode also creates the file when it does not exist.
                writer = new StreamWriter(path, true);

                writer.WriteLine(text);
            }
            catch (Exception x)
            {
                CommonUtility.ShowError("ログファイルの出力に失敗しました。" + x.Message);
            }
            finally
            {
                // writer is still null when the failure happened before the file was opened, hence
                // the check.
                if (writer != null)
                {
                    writer.Close();
                    writer.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the first line of a text file, with the encoding detected from a byte order
        /// mark. Any failure, such as a missing file, yields an empty string. A file with no lines
        /// makes ReadLine return null, and that null is passed through.
        /// </summary>
        public static string ReadFirstLine(string path)
        {
            string line = "";

            try
            {
                StreamReader reader = new StreamReader(path, true);

                try
                {
                    line = reader.ReadLine();
                    reader.Close();
                }
                finally
                {
                    if (reader != null)
                    {
                        ((IDisposable)reader).Dispose();
                    }
                }
            }
            catch (Exception)
            {
                line = "";
            }

            return line;
        }

        /// <summary>
        /// lines is assigned before the try, so after a read error the caller still gets an empty
        /// collection, along with an error dialog.
        /// </summary>
        public static void ReadLines(string path, out StringCollection lines)
        {
            lines = new StringCollection();
            try
            {
                lines.AddRange(File.ReadAllLines(path));
            }
            catch (Exception x)
            {
                CommonUtility.ShowError("設定ファイルの読み込みに失敗しました。" + x.Message);
            }
        }

        /// <summary>
        /// Writes each string of lines as its own line and replaces any existing file; lines is
        /// passed by reference but never reassigned. An empty path writes nothing, and errors
        /// become an error dialog instead of an exception.
        /// </summary>
        public static void WriteLines(ref StringCollection lines, string path)
        {
            StreamWriter writer = null;

            if (path == "")
            {
                return;
            }

            try
            {
                if (Directory.Exists(Path.GetDirectoryName(path)) == false)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                }

                // false selects overwrite mode, so an existing file is truncated.
                writer = new StreamWriter(path, false);

                foreach (string line in lines)
                {
                    writer.WriteLine(line);
                }
            }
            catch (Exception x)
            {
                CommonUtility.ShowError("設定ファイルの保存に失敗しました。" + x.Message);
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                    writer.Dispose();
                }
            }
        }

        /// <summary>
        /// Loads XML data into an existing DataSet. When schemaPath is not empty its schema is read
        /// first, so tables and column types come from that schema rather than being inferred from
        /// the data. A null dataSet makes the call do nothing, and errors are shown as a dialog
        /// naming the schema file instead of being rethrown.
        /// </summary>
        public static void LoadDataSet(ref DataSet dataSet, string xmlPath, string schemaPath)
        {
            string fileName = "";
            FileStream schemaStream = null;
            XmlTextReader schemaReader = null;
            FileStream dataStream = null;
            XmlTextReader dataReader = null;
            try
            {
                if (dataSet != null)
                {
                    // Computed before any file is opened so that the error message can include it.
                    fileName = Path.GetFileName(schemaPath);

                    if (schemaPath != "")
                    {
                        schemaStream = new FileStream(schemaPath, FileMode.Open);
                        schemaReader = new XmlTextReader(schemaStream);
                        // Stops the reader from resolving external resources referenced by the
                        // document.
                        schemaReader.XmlResolver = null;
                        dataSet.ReadXmlSchema(schemaReader);
                    }

                    dataStream = new FileStream(xmlPath, FileMode.Open);
                    dataReader = new XmlTextReader(dataStream);
                    dataReader.XmlResolver = null;
                    dataSet.ReadXml(dataReader);
                }
            }
            catch (Exception x)
            {
                CommonUtility.ShowError("DataSetファイル読み込み時にエラーが発生しました。対象ファイル=" + fileName + "/詳細=" + x.Message);
            }
            finally
            {
                // Readers are closed before the streams beneath them; each one is checked for null
                // because the failure may have occurred before it was created.
                if (dataReader != null)
                {
                    dataReader.Close();
                }

                if (dataStream != null)
                {
                    dataStream.Close();
                }

                if (schemaReader != null)
                {
                    schemaReader.Close();
                }

                if (schemaStream != null)
                {
                    schemaStream.Close();
                }
            }
        }

        /// <summary>
        /// Directory of the file backing the first module of the executing assembly, which is the
        /// folder this code's assembly was loaded from.
        /// </summary>
        public static string GetAssemblyDirectory()
        {
            string path;
            string fileName;

            path = Assembly.GetExecutingAssembly().GetModules(false)[0].FullyQualifiedName;
            fileName = Path.GetFileName(path);

            return Path.GetDirectoryName(path);
        }

        public static string GetComputerName()
        {
            return SystemInformation.ComputerName;
        }

        /// <summary>
        /// The two-argument form sets the foreground colour.
        /// </summary>
        public static void SetColor(Control control, Color color)
        {
            SetColor(control, color, true);
        }

        /// <summary>
        /// foreground false sets BackColor instead of ForeColor.
        /// </summary>
        public static void SetColor(Control control, Color color, bool foreground)
        {
            if (foreground)
            {
                control.ForeColor = color;
            }
            else
            {
                control.BackColor = color;
            }
        }

        /// <summary>
        /// Walks the whole control tree under container and recolours each TextBox and ComboBox.
        /// Editable fields get black text on light yellow (255,255,192), and read-only ones get
        /// white text on the system control colour. Recursing into every child that has children
        /// reaches fields nested inside panels and group boxes.
        /// </summary>
        public static void SetInputColors(Control container, bool editable)
        {
            foreach (Control child in container.Controls)
            {
                // A failure on one control is swallowed so the rest of the tree is still
                // processed.
                try
                {
                    if ((child is ComboBox) || (child is TextBox))
                    {
                        if (editable)
                        {
                            CommonUtility.SetColor(child, Color.Black);
                            CommonUtility.SetColor(child, Color.FromArgb(255, 255, 192), false);
                        }
                        else
                        {
                            CommonUtility.SetColor(child, Color.White);
                            CommonUtility.SetColor(child, SystemColors.Control, false);
                        }
                    }
                }
                catch (Exception)
                {
                }

                if (child.Controls.Count > 0)
                {
                    CommonUtility.SetInputColors(child, editable);
                }
            }
        }

        /// <summary>
        /// Launches IEXPLORE.EXE with the arguments target, -Embedding, option1 and option2 joined
        /// by spaces. For example, target "page.htm" with options "a" and "b" gives "page.htm
        /// -Embedding a b". Start errors are not caught here.
        /// </summary>
        public static void StartBrowser(string target, string option1, string option2)
        {
            Process process = new Process();
            string command;

            command = string.Format("{0} -Embedding {1} {2}", target, option1, option2);

            process.StartInfo.FileName = "IEXPLORE.EXE";
            process.StartInfo.Arguments = command;
            bool started = process.Start();
        }

        /// <summary>
        /// Starts fileName and swallows every exception, so a missing program fails without any
        /// message.
        /// </summary>
        public static void StartProcess(string fileName)
        {
            try
            {
                Process process = new Process();
                process.StartInfo.FileName = fileName;
                bool started = process.Start();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes the files matching pattern directly in directory; subdirectories are not
        /// searched, and errors from listing or deleting propagate to the caller.
        /// </summary>
        public static void DeleteFiles(string directory, string pattern)
        {
            string[] files = Directory.GetFiles(directory, pattern);
            int index;

            for (index = 0; index < files.Length; index++)
            {
                File.Delete(files[index]);
            }
        }

        /// <summary>
        /// Recursively copies the files and subfolders of source into destination, creating folders
        /// as needed and overwriting existing files.
        /// </summary>
        public static void CopyDirectory(string source, string destination)
        {
            string[] entries;
            // Ensures a trailing separator so that entry names can be appended by plain
            // concatenation.
            if (destination[destination.Length - 1] != Path.DirectorySeparatorChar)
            {
                destination = destination + Path.DirectorySeparatorChar;
            }

            if (!Directory.Exists(destination))
            {
                DirectoryInfo dummy = Directory.CreateDirectory(destination);
            }
            entries = Directory.GetFileSystemEntries(source);

            foreach (string entry in entries)
            {
                // An entry that is a directory recurses into a subfolder of the same name under
                // destination.
                if (Directory.Exists(entry))
                {
                    CopyDirectory(entry,
                             destination + Path.GetFileName(entry));
                }
                else
                {
                    File.Copy(entry, destination + Path.GetFileName(entry), true);
                }
            }
        }
        /// <summary>
        /// Depth-first search for a control named name below parent. Each child's name is tested
        /// before its descendants are searched, and the first match wins. parent itself is never
        /// tested, and null is returned when nothing matches.
        /// </summary>
        public static Control FindControl(string name, Control parent)
        {
            Control found = null;
            foreach (Control child in parent.Controls)
            {
                if (child.Name == name)
                {
                    return child;
                }
                else
                {
                    if (child.Controls.Count > 0)
                    {
                        found = FindControl(name, child);
                        if (found != null)
                            return found;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Parses value. With reverse false it returns true when the number lies outside [minimum,
        /// maximum]; reverse true inverts this and returns true when the number is inside, bounds
        /// included. For the range 1 to 10, "12" gives true and "10" gives false, while with
        /// reverse "10" gives true. A non-numeric value makes double.Parse throw to the caller.
        /// </summary>
        public static bool CheckRange(string value, double minimum, double maximum, bool reverse)
        {
            double number = double.Parse(value);

            if (reverse == false)
            {
                if (number < minimum || number > maximum)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (number < minimum || number > maximum)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// With reverse false, returns true when value is below minimum; with reverse true, returns
        /// true when it is at or above minimum. For example, with minimum 5 and reverse false, "4"
        /// gives true and "5" gives false.
        /// </summary>
        public static bool CheckMinimum(string value, double minimum, bool reverse)
        {
            double number = double.Parse(value);

            if (reverse == false)
            {
                if (number >= minimum)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                if (number >= minimum)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// With reverse false, returns true when value exceeds maximum; with reverse true, returns
        /// true when it is at most maximum. For example, with maximum 5 and reverse false, "6"
        /// gives true and "5" gives false.
        /// </summary>
        public static bool CheckMaximum(string value, double maximum, bool reverse)
        {
            double number = double.Parse(value);

            if (reverse == false)
            {
                if (number <= maximum)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                if (number <= maximum)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// True only for a one-character string holding an ASCII digit from 0 to 9; longer strings
        /// such as "12", and null, give false.
        /// </summary>
        public static bool IsDigit(string text)
        {
            if ((text == "0") ||
                (text == "1") ||
                (text == "2") ||
                (text == "3") ||
                (text == "4") ||
                (text == "5") ||
                (text == "6") ||
                (text == "7") ||
                (text == "8") ||
                (text == "9")
                )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when double.Parse accepts text under the current culture, so inputs such as "1e3"
        /// or " 2.5 " count as numeric; null or non-numeric text gives false.
        /// </summary>
        public static bool IsNumeric(string text)
        {
            try
            {
                double number = double.Parse(text);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes each character's UTF-16 code as lowercase hex of at least two digits, separated
        /// by spaces, so "AB" gives "41 42". Trim removes the trailing space, and empty text gives
        /// an empty result.
        /// </summary>
        public static string ToHexString(string text)
        {
            string hex = "";
            int code = 0;

            for (int index = 0; index < text.Length; index++)
            {
                code = System.Convert.ToInt16(text[index]);
                hex = hex + code.ToString("x2") + " ";
            }

            return hex.Trim();
        }

        /// <summary>
        /// Inverse of ToHexString: splits on single spaces and turns each base-16 part into one
        /// character, so "41 42" gives "AB". A part that is not valid hex makes Convert.ToInt32
        /// throw.
        /// </summary>
        public static string FromHexString(string hex)
        {
            int code = 0;
            string text = "";

            char[] separators = { ' ' };
            string[] parts = hex.Split(separators);

            for (int index = 0; index < parts.Length; index++)
            {
                code = System.Convert.ToInt32(parts[index], 16);
                text += ((char)code).ToString();
            }

            return text;
        }

        /// <summary>
        /// 文字列中の最初の整数を取得する。
        /// 見つからなかったときは -1 を返す。
        /// </summary>
        public static int GetFirstInteger(string text)
        {
            // Collects the first run of consecutive digits and stops at the first non-digit after
            // it, so "ab12c3" yields 12. A minus sign is not recognised, so "x-5" yields 5.
            string digits = "";
            bool found = false;
            for (int index = 0; index < text.Length; index++)
            {
                if (IsDigit(text[index].ToString()))
                {
                    digits += text[index].ToString();
                    found = true;
                }
                else
                {
                    if (found)
                    {
                        break;
                    }
                }
            }

            if (digits == "")
                return -1;
            else
                return Int16.Parse(digits);
        }

    }

    // Color と 16進数文字列の相互変換を行います
    public class ColorHexConverter
    {
        // static 変数
        private static char[] hexChars = new char[]
                        {
                '0', '1', '2', '3', '4', '5', '6', '7',
                '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'
                        };

        // コンストラクタ
        public ColorHexConverter()
        {
        }

        // 色を 16進数文字列に変換します
        public static string ToHex(Color color)
        {
            // バイト配列に変換
            var bytes = new byte[3];
            // Alpha is dropped; only red, green and blue are encoded, with two hex digits each.
            bytes[0] = color.R;
            bytes[1] = color.G;
            bytes[2] = color.B;

            // 文字列に変換
            var chars = new char[bytes.Length * 2];
            for (int index = 0; index < bytes.Length; index++)
            {
                int value = bytes[index];
                // The high nibble picks the first digit and the low nibble the second, so 200
                // (0xC8) gives 'C' then '8'.
                chars[index * 2] = hexChars[value >> 4]; // シフト
                chars[index * 2 + 1] = hexChars[value & 0xF]; // マスク
            }

            // The result is six uppercase digits without '#'; for example, R255 G128 B0 gives
            // "FF8000".
            return new string(chars);
        }

        // 16進数文字列を Color に変換します
        public static Color FromHex(string hex)
        {
            // Non-hex characters are removed first, so both "#ff8000" and "ff-80-00" become
            // "ff8000".
            string filtered = ColorHexConverter.FilterHex(hex);

            // Any count other than exactly six remaining digits, such as a three-digit short form,
            // returns Color.Empty.
            if (filtered.Length != 6)
            {
                return Color.Empty;
            }

            // 分割
            string redText = filtered.Substring(0, 2);
            string greenText = filtered.Substring(2, 2);
            string blueText = filtered.Substring(4, 2);
            Color color = Color.Empty;

            // 文字列を数値 (整数) に変換
            try
            {
                int red = Int32.Parse(redText, System.Globalization.NumberStyles.HexNumber);
                int green = Int32.Parse(greenText, System.Globalization.NumberStyles.HexNumber);
                int blue = Int32.Parse(blueText, System.Globalization.NumberStyles.HexNumber);
                // FromArgb with three components yields a fully opaque colour.
                color = Color.FromArgb(red, green, blue);
            }
            catch
            {
                return Color.Empty;
            }

            return color;
        }

        // 文字列から16進数以外をすべて削除します
        public static string FilterHex(string text)
        {
            // null gives an empty string, which FromHex then rejects by its length check.
            if (text == null)
                return "";

            var regex = new System.Text.RegularExpressions.Regex("[0-9A-Fa-f]{1}",
                System.Text.RegularExpressions.RegexOptions.Compiled);

            // 文字列を一文字ずつ、Regex で正規表現を使用して判定します

            string result = "";
            foreach (char ch in text)
            {
                // Keeps each character that is one hex digit, upper or lower case, in its original
                // order.
                if (regex.IsMatch(ch.ToString()))
                    result += ch.ToString();
            }

            return result;
        }
    }

    /// <summary>
    /// ダイアログのパラメータ
    /// </summary>
    public class InputBoxResult
    {
        /// <summary>
        /// DialogResult stays Ignore when the box is closed without pressing OK or Cancel.
        /// </summary>
        public DialogResult DialogResult;
        public string Value;
        public InputBoxResult()
        {
        }
    }

    /// <summary>
    /// インプットボックス フォームクラス
    /// </summary>
    public class InputBox
    {
        /// <summary>
        /// All InputBox state is static and shared: each Show replaces the form and its controls,
        /// and settings persist from one call to the next.
        /// </summary>
        private static Form form;
        private static Label messageLabel;
        private static Button okButton;
        private static Button cancelButton;
        private static TextBox inputTextBox;

        // Constructor
        public InputBox()
        {
        }
        #region プロパティ
        /// <summary>
        /// caption, message and defaultValue persist, so an overload that does not take one of them
        /// reuses the value left by an earlier call.
        /// </summary>
        private static string caption = string.Empty;
        private static string message = string.Empty;
        /// <summary>
        /// Every Show returns this same instance after InitializeForm resets it, so a caller must
        /// copy its fields before the next Show.
        /// </summary>
        private static InputBoxResult result = new InputBoxResult();
        private static string defaultValue = string.Empty;
        /// <summary>
        /// -1 means no position is set. The setters ignore negative values, so once a valid
        /// position is stored it also applies to later calls of the shorter overloads.
        /// </summary>
        private static int positionX = -1;
        private static int positionY = -1;

        #region 書き込み専用
        private static string Caption
        {
            set { caption = value; }
        }

        private static string Message
        {
            set { message = value; }
        }

        private static InputBoxResult Result
        {
            get { return result; }
            set { result = value; }
        }

        private static string DefaultValue
        {
            set { defaultValue = value; }
        }

        private static int PositionX
        {
            set
            {
                if (!(value < 0))
                    positionX = value;
            }
        }

        private static int PositionY
        {
            set
            {
                if (!(value < 0))
                    positionY = value;
            }
        }
        #endregion
        #endregion

        #region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// Builds a new form and its four controls and wires up the button handlers. Each Show
        /// calls it first because a button handler disposes the previous form.
        /// </summary>
        private static void InitializeComponent()
        {
            //
            // InputBoxForm
            //
            form = new Form();
            messageLabel = new Label();
            okButton = new Button();
            cancelButton = new Button();
            inputTextBox = new TextBox();
            form.SuspendLayout();
            // 
            // label1
            // 
            messageLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            messageLabel.BackColor = System.Drawing.SystemColors.Control;
            messageLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            messageLabel.Location = new System.Drawing.Point(12, 9);
            messageLabel.Name = "label1";
            messageLabel.Size = new System.Drawing.Size(302, 82);
            messageLabel.TabIndex = 3;
            // 
            // btnOK
            // 
            okButton.DialogResult = DialogResult.OK;
            okButton.FlatStyle = FlatStyle.Popup;
            okButton.Location = new System.Drawing.Point(326, 8);
            okButton.Name = "btnOK";
            okButton.Size = new System.Drawing.Size(64, 24);
            okButton.TabIndex = 1;
            okButton.Text = "ＯＫ";
            okButton.Click += new System.EventHandler(OkButton_Click);
            // 
            // btnCancel
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.FlatStyle = FlatStyle.Popup;
            cancelButton.Location = new System.Drawing.Point(326, 40);
            cancelButton.Name = "btnCancel";
            cancelButton.Size = new System.Drawing.Size(64, 24);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "ｷｬﾝｾﾙ";
            cancelButton.Click += new System.EventHandler(CancelButton_Click);
            // 
            // textBox1
            // 
            inputTextBox.Location = new System.Drawing.Point(8, 100);
            inputTextBox.Name = "textBox1";
            inputTextBox.Size = new System.Drawing.Size(379, 20);
            inputTextBox.TabIndex = 0;
            inputTextBox.Text = "";

            // 
            // InputBoxForm
            // 
            form.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            form.ClientSize = new System.Drawing.Size(398, 128);
            form.Controls.Add(inputTextBox);
            form.Controls.Add(cancelButton);
            form.Controls.Add(okButton);
            form.Controls.Add(messageLabel);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.Name = "InputBoxForm";
            form.ResumeLayout(false);
        }
        #endregion

        #region イベントハンドラ 
        // フォームに対する処理 
        private static void InitializeForm()
        {
            // Reset to Ignore so that a close without either button can be told apart from OK and
            // Cancel.
            Result.DialogResult = DialogResult.Ignore;
            Result.Value = string.Empty;
            // フォーム初期化 
            inputTextBox.Text = defaultValue;
            messageLabel.Text = message;
            form.Text = caption;

            // inputboxの画面の開始位置をindicateXYで指定された位置にする
            Rectangle sb;
            sb = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            // The stored position is used only if both coordinates are non-negative and lie more
            // than 100 pixels inside the primary screen's working area; for example, with a
            // 1920-wide area X must be below 1820. Otherwise the box is centred on the screen.
            if (positionX >= 0 &&
                positionX < sb.Width - 100 &&
                positionY >= 0 &&
                positionY < sb.Height - 100)
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new System.Drawing.Point(positionX, positionY);
            }
            else
            {
                form.StartPosition = FormStartPosition.CenterScreen;
            }

            // メッセージの改行数を数えて、テキストボックスの位置とフォームサイズを調整する 
            string s = messageLabel.Text;
            int z = 0;
            int c = 0;
            // Counts the "\n" occurrences, resuming each search just past the previous match.
            while (s.IndexOf("\n", c) > -1)
            {
                c = s.IndexOf("\n", c) + 1;
                z++;
            }
            // At least one line is assumed, so even a one-line message shifts the layout.
            if (z == 0)
                z = 1;
            Point p = inputTextBox.Location;
            // Each counted line moves the text box 4 pixels down and makes the form 4 pixels
            // taller. For example, "a\nb\nc" counts 2, so Y goes from 100 to 108 and the height
            // grows by 8.
            p.Y = p.Y + (z * 4);
            inputTextBox.Location = p;
            Size ss = form.Size;
            ss.Height = ss.Height + (z * 4);
            form.Size = ss;

            // テキストが入っていたら、フォーカスをあてて、反転表示させる  
            inputTextBox.SelectionStart = 0;
            // Selecting the whole default value lets the first keystroke replace it.
            inputTextBox.SelectionLength = inputTextBox.Text.Length;
            inputTextBox.Focus();
        }

        /// <summary>
        /// Stores OK and the typed text in the shared result, then disposes the form, which ends
        /// ShowDialog.
        /// </summary>
        private static void OkButton_Click(object sender, EventArgs e)
        {
            InputBox.Result.DialogResult = DialogResult.OK;
            InputBox.Result.Value = inputTextBox.Text;
            form.Dispose();
        }
        /// <summary>
        /// Cancel clears Value, so callers get an empty string.
        /// </summary>
        private static void CancelButton_Click(object sender, EventArgs e)
        {
            InputBox.Result.DialogResult = DialogResult.Cancel;
            InputBox.Result.Value = string.Empty;
            form.Dispose();
        }

        #endregion

        #region Public入力ボックス
        /// <summary>
        /// 表示メッセージ
        /// </summary>
        public static InputBoxResult Show(string msg)
        {
            // Only the message is set here; caption and default value keep whatever earlier calls
            // left.
            InitializeComponent(); Message = msg;
            InitializeForm();
            // Blocks until a button disposes the form or the box is closed.
            DialogResult dialogResult = form.ShowDialog();

            return Result;
        }
        /// <summary>
        /// 表示メッセージ ダイアログタイトル
        /// </summary>
        public static InputBoxResult Show(string msg, string caption)
        {
            InitializeComponent();
            InputBox.Caption = caption; InputBox.Message = msg;
            InitializeForm();
            DialogResult dialogResult = form.ShowDialog();

            return InputBox.Result;
        }
        /// <summary>
        /// 表示メッセージ ダイアログタイトル デフォルト値
        /// </summary>
        public static InputBoxResult Show(string msg, string caption, string defaultValue)
        {
            InitializeComponent();
            InputBox.Caption = caption; InputBox.Message = msg; DefaultValue = defaultValue;
            InitializeForm();
            DialogResult dialogResult = form.ShowDialog();

            return InputBox.Result;
        }
        /// <summary>
        /// 表示メッセージ ダイアログタイトル デフォルト値 座標
        /// </summary>
        public static InputBoxResult Show(string msg, string caption, string defaultValue, int indicateX, int indicateY)
        {
            InitializeComponent();
            // Negative coordinates are ignored by the setters, so the earlier position stays in
            // effect.
            InputBox.Caption = caption; InputBox.Message = msg; DefaultValue = defaultValue; InputBox.PositionX = indicateX; InputBox.PositionY = indicateY;
            InitializeForm();
            form.ShowDialog();
            return InputBox.Result;
        }
        #endregion
    }

    /// <summary>
    /// The defaults, 0 total and -1 current group, mean that no progress has been made yet.
    /// </summary>
    public class ProgressEventArgs : System.EventArgs
    {
        public int TotalGroup = 0; // nrTotalGroup
        public int Group = -1;    // nrGroup
        public string Message = "";

        // The CAD import window reads the same three as Position, Max and Text.
        public int Position => Group;
        public int Max => TotalGroup;
        public string Text => Message;

        /// <summary>
        /// Clear restores the defaults first, and then the given values overwrite all three fields.
        /// </summary>
        public ProgressEventArgs(int totalGroup, int group, string message)
        {
            Clear();
            TotalGroup = totalGroup;
            this.Group = group;
            Message = message;
        }

        public ProgressEventArgs()
        {
            Clear();
        }

        public void Clear()
        {
            TotalGroup = 0;
            Group = -1;
            Message = "";
        }

    }

    /// <summary>
    /// Base class for work that reports progress: subclasses call the protected Raise methods, and
    /// listeners receive a snapshot of the counters in ProgressEventArgs.
    /// </summary>
    public class ProgressNotifier
    {
        public int TotalGroup = 0;      // nrTotalGroup
        public int Group = -1;    // nrGroup
        public string Message = "";

        #region Event

        public event EQX ProgressChanged;

        /// <summary>
        /// With no subscriber the method returns before storing anything, so TotalGroup, Group and
        /// Message change only while a handler is attached.
        /// </summary>
        protected void RaiseProgress(int totalGroup, int group, string message)
        {
            if (this.ProgressChanged == null)
                return;
            this.TotalGroup = totalGroup;
            this.Group = group;
            this.Message = message;
            this.ProgressChanged(this, new ProgressEventArgs(this.TotalGroup, this.Group, this.Message));
        }

        /// <summary>
        /// Sends cleared arguments (0, -1 and an empty message) but leaves this object's own
        /// counters unchanged.
        /// </summary>
        protected void RaiseReset()
        {
            if (this.ProgressChanged == null)
                return;
            this.ProgressChanged(this, new ProgressEventArgs());
        }

        /// <summary>
        /// Advances Group by step and resends it with the stored total and message; for example,
        /// Group 3 with step 2 becomes 5.
        /// </summary>
        protected void RaiseStep(int step)
        {
            if (this.ProgressChanged == null)
                return;
            this.Group += step;
            this.ProgressChanged(this, new ProgressEventArgs(this.TotalGroup, this.Group, this.Message));
        }
        #endregion Event
    }

    /// <summary>
    /// Sorts ListView items by SortColumn and Order. Column 0 compares image index and then item
    /// text; other columns compare sub-item text.
    /// </summary>
    public class ListViewItemComparer : System.Collections.IComparer
    {
        int column;
        private SortOrder order;
        private NumberCaseInsensitiveComparer valueComparer;
        private ListViewImageComparer imageComparer;

        public ListViewItemComparer()
        {
            column = 0;
            order = SortOrder.Ascending;
            valueComparer = new NumberCaseInsensitiveComparer();
            imageComparer = new ListViewImageComparer();
        }

        // Compareメソッドの実装
        public int Compare(Object x, Object y)
        {
            int result;
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;

            // 列クリックによる比較。
            if (column == 0)
            {
                result = imageComparer.Compare(x, y);
            }
            else
            {
                // SubItems[column] throws if an item has fewer than column+1 sub-items.
                result = valueComparer.CompareValues(itemX.SubItems[column].Text, itemY.SubItems[column].Text);
            }

            // 昇順でソートする時、比較値を返す。
            if (order == SortOrder.Ascending)
            {
                return result;
            }
            // 降順でソートする時、-1倍した比較値を返す。
            else if (order == SortOrder.Descending)
            {
                return (-result);
            }
            else
            {
                // Any other SortOrder, such as None, makes every pair compare equal.
                return 0;
            }
        }
        public int SortColumn
        {
            set { column = value; }
            get { return column; }
        }
        public SortOrder Order
        {
            set { order = value; }
            get { return order; }
        }
    }

    public class ListViewImageComparer : System.Collections.IComparer
    {
        private NumberCaseInsensitiveComparer comparer;
        public ListViewImageComparer()
        {
            comparer = new NumberCaseInsensitiveComparer();
        }

        /// <summary>
        /// Orders items by ImageIndex first; items with the same image are ordered by their text,
        /// numerically when both texts are digit strings.
        /// </summary>
        public int Compare(object x, object y)
        {
            int imageX, imageY;
            ListViewItem itemX = (ListViewItem)x;
            imageX = itemX.ImageIndex;
            ListViewItem itemY = (ListViewItem)y;
            imageY = itemY.ImageIndex;

            if (imageX < imageY)
            {
                return -1;
            }
            else if (imageX == imageY)
            {
                return this.comparer.CompareValues(itemX.Text, itemY.Text);
            }
            else
            {
                return 1;
            }
        }
    }

    /// <summary>
    /// Compares two digit-only strings as integers and everything else case-insensitively, so "9"
    /// sorts before "10" rather than after it.
    /// </summary>
    public class NumberCaseInsensitiveComparer : System.Collections.CaseInsensitiveComparer
    {
        public NumberCaseInsensitiveComparer() { }
        public int CompareValues(Object x, Object y)
        {
            if ((x is string) && (this.IsNumber((string)x)) &&
                (y is string) && (this.IsNumber((string)y)))
            {
                // Both strings are converted to ints, which the base Compare then orders
                // numerically.
                return Compare(System.Convert.ToInt32(x), System.Convert.ToInt32(y));
            }
            else
            {
                return Compare(x, y);
            }
        }

        private bool IsNumber(string text)
        {
            // Matches one or more ASCII digits only: "007" matches, while "-1" and "1.5" do not.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^[0-9]+$");
            return regex.IsMatch(text);
        }
    }

    #region IBXCrypt 簡易暗号化クラス
    /// <summary>
    /// Reversible character shift: each character is added to the next key byte modulo 256, cycling
    /// through the key.
    /// </summary>
    public class SimpleCrypt
    {
        // 暗号化キーのバイト配列の長さ
        private const int KeyLength = 256;

        // 内部的な文字列長
        private const int InternalLength = 32;

        // バイト配列形式の暗号化キー
        private byte[] key = System.Text.Encoding.ASCII.GetBytes("ENCRYPTION_KEY_PLACEHOLDER");

        // 前回の暗号化データ
        private string lastEncrypted = "";

        #region コンストラクタ

        /// <summary>
        /// A non-empty keyText replaces the default key with its UTF-16 bytes, two per character,
        /// so "ab" gives 97, 0, 98, 0; an empty keyText keeps the default key.
        /// </summary>
        public SimpleCrypt(string keyText)
        {
            if (keyText != "") key = System.Text.Encoding.Unicode.GetBytes(keyText);
        }

        #endregion コンストラクタ

        #region Publicメソッド

        /// <summary>文字列の暗号化を行う。</summary>
        /// <remarks>暗号化は暗号化キーの値を1文字ずつ加算し256の剰余を取る</remarks>
        /// <param name="text">暗号化する文字列</param>
        /// <returns>暗号化された文字列</returns>
        public string Encrypt(string text)
        {
            int code,
                encoded;
            int keyIndex = 0;
            int keyValue;
            string result = "";
            int length = text.Length;
            for (int index = 0; index < length; index++)
            {
                // keyIndex wraps to 0 after the last key byte, so the key repeats over longer
                // text; each call starts again at the first byte.
                keyValue = key[keyIndex];
                keyIndex++;
                if (keyIndex == (key.Length)) keyIndex = 0;
                code = (int)text[index];
                // For example, code 65 with key byte 200 gives 265 % 256 = 9. Characters above 255
                // lose their high bits here, so round-tripping requires codes from 0 to 255.
                encoded = (code + keyValue) % 256;
                result += ((char)encoded).ToString();
            }
            lastEncrypted = result;
            return result;
        }

        /// <summary>文字列の暗号化を解くを行う。</summary>
        /// <remarks>暗号化解除は暗号化キーの値を1文字ずつ減算し256の剰余を取る</remarks>
        /// <param name="text">暗号化を解く文字列</param>
        /// <returns>暗号化解除された文字列</returns>
        public string Decrypt(string text)
        {
            int length,
                code,
                decoded;
            int keyIndex = 0;
            int keyValue;
            string result = "";
            length = text.Length;
            for (int index = 0; index < length; index++)
            {
                // Decrypt walks the key from its first byte, just as Encrypt does, so each
                // ciphertext character meets the same key byte that produced it.
                keyValue = key[keyIndex];
                keyIndex++;
                if (keyIndex == (key.Length)) keyIndex = 0;
                code = (int)text[index];
                // デクリメントの際は0～255の範囲を下回るので256を足して0～255に納める
                decoded = (256 + code - keyValue) % 256;
                // Continuing the example, (256 + 9 - 200) % 256 = 65, which restores 'A'.
                result += ((char)decoded).ToString();
            }
            return result;
        }

        #endregion Publicメソッド
    }
    #endregion IBXCrypt 簡易暗号化クラス

    // JaltalorWrapper で共通に
    public class LoginWrapperBase
    {
        #region JaltalorLibrary の変数

        // 暗号化/複合化 クラス
        protected SimpleCrypt crypt = new SimpleCrypt("");

        // swSyainLoginOk
        protected bool loginOk = false;

        // swSyainLoginStatus
        protected bool loginStatus = false;

        // vstrLocalLoginID
        protected string localLoginId = "";

        // vstrLocalLoginName
        protected string localLoginName = "";

        // vintErrStatus
        protected short errStatus = 0;

        // strServerName
        protected string serverName = "";

        // strClientErrMsg
        protected string clientErrMsg = "";

        // strMenuTitle
        protected string menuTitle = "";

        // VsmkLibrary, VsmkLibraryTest
        protected string libraryName = "";

        // bAutoLogin
        protected bool autoLogin = false;

        #endregion
        #region プロパティ

        /// <summary>
        /// Exposes the SimpleCrypt built with an empty key text, which therefore uses the default
        /// key.
        /// </summary>
        public SimpleCrypt Crypt
        {
            get
            {
                return crypt;
            }
        }

        public bool LoginOk
        {
            get
            {
                return loginOk;
            }

            set
            {
                loginOk = value;
            }
        }

        /// <summary>
        /// Read-only from outside; only subclasses change it, through the protected field.
        /// </summary>
        public bool LoginStatus
        {
            get
            {
                return loginStatus;
            }
        }

        public string LocalLoginID
        {
            get
            {
                return localLoginId;
            }
        }

        public string LocalLoginName
        {
            get
            {
                return localLoginName;
            }
        }

        public short ErrStatus
        {
            get
            {
                return errStatus;
            }
            set
            {
                errStatus = value;
            }
        }

        /// <summary>
        /// Assigns value to serverName.
        /// </summary>
        public string ServerName
        {
            get
            {
                return serverName;
            }
            set
            {
                serverName = "";
                serverName = value;  // strServerName
            }
        }

        public string ClientErrMsg
        {
            get
            {
                return clientErrMsg;
            }
            set
            {
                clientErrMsg = "";
                clientErrMsg = value;  // strClientErrMsg
            }
        }

        public string MenuTitle
        {
            get
            {
                return menuTitle;
            }
            set
            {
                menuTitle = value;  // strMenuTitle
            }
        }

        public string LibraryName
        {
            get
            {
                return libraryName;
            }
            set
            {
                libraryName = value;  // VsmkLibrary, VsmkLibraryTest
            }
        }

        public bool AutoLogin
        {
            get
            {
                return autoLogin;
            }
            set
            {
                autoLogin = value;  // bAutoLogin
            }
        }

        #endregion


        #region JaltalorLibrary メソッド

        /// <summary>
        /// The base constructor does not use either argument; subclasses receive them through their
        /// base call.
        /// </summary>
        public LoginWrapperBase(string loginId, string password)
        {
        }

        /// <summary>
        /// Clears only loginOk; the base implementation does not use message.
        /// </summary>
        public virtual void ResetLogin(string message = "")
        {
            loginOk = false;
        }

        /// <summary>
        /// Overridable hooks; the base versions of Initialize, Open, Close, Login, Load and Save do
        /// nothing.
        /// </summary>
        public virtual void Initialize()
        {

        }

        public virtual void Open()
        {

        }

        public virtual void Close()
        {

        }

        public virtual void Login(bool automatic = false)
        {

        }

        public virtual void Load()
        {

        }

        public virtual void Save()
        {

        }

        /// <summary>
        /// Non-virtual with an empty body, so subclasses cannot override it and calls have no
        /// effect.
        /// </summary>
        public void SetMessage(string message)
        {

        }

        #endregion

    }

}
