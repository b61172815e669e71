using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace XglLibrary.Classes.HelpersAndGlobals
{
    /// <summary>
    /// Title is shared static state: ShowQuestion overwrites it, and later boxes reuse that title.
    /// </summary>
    public static class XglMessages // - Message Manager class
    {
        public static string Title { get; set; }

        public static bool ShowQuestion(string aMessage, string sTitle = "")
        {
            // Called without sTitle, this clears the title for every later message box.
            Title = sTitle;

            DialogResult res = XtraMessageBox.Show(aMessage, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            return res == DialogResult.Yes;
        }

        public static DialogResult ShowQuestionCancel(string aMessage)
        {
            DialogResult res = XtraMessageBox.Show(aMessage, Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            return res;
        }

        public static void ShowInfo(string aMessage)
        {
            XtraMessageBox.Show(aMessage, Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowMsg(string aMessage)
        {
            // Uses no title or icon, so it does not follow Title.
            XtraMessageBox.Show(aMessage);
        }

        public static void ShowWarning(string aMessage)
        {
            XtraMessageBox.Show(aMessage, Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowError(string aMessage)
        {
            XtraMessageBox.Show(aMessage, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowError(Exception ex)
        {
            XtraMessageBox.Show(GetErrMsg("", ex), Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// ex.StackTrace is null for an exception that was never thrown, and Split would then throw
        /// NullReferenceException.
        /// </summary>
        public static string GetErrMsg(string sCaption, Exception ex)
        {
            // We want the first scope and function (=StackTrace last element); example: DataBase.ConnectToNotesDataBase:

            string[] ex_scope_str = ex.StackTrace.Split('\n');

            // StackTrace is available the non LIFO list of scopes, LIFO order is given by the trailing scope in that trace;
            // Best can be described this way:
            // Namespace1.Class1.Function1 was called by Namespace1.Class2.Function2 ... which was called by Namespace2.Class3.Function3, etc...
            // If you are inside of Namespace1.Class1 when an exception is thrown the Exception stack trace will look like:
            // at Namespace1 -> Class3 -> Function3 ->
            //    at Namespace1 -> Class2 -> Function2 ->
            //       at Namespace1 -> Class1 -> Function1 -> Currently in here...

            string sExStr = ex_scope_str[ex_scope_str.Length - 1] + ": " + ex.Message;

            // inner exception

            Exception in_ex = ex.InnerException;

            // Inner messages are added from outermost to innermost, one per line.
            while (in_ex != null)
            {
                sExStr += Environment.NewLine + in_ex.Message;
                in_ex = in_ex.InnerException;
            }

            // Return error message

            if (sCaption != "")

                return sCaption + ": " + sExStr;

            else

                return sExStr;
        }

    } // class XglMessages
}
