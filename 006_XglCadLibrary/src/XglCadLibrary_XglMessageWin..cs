/*
 * Static helpers that show DevExpress XtraMessageBox dialogs: plain, warning, error, yes/no
 * confirmation and yes/no/cancel. Each primary overload first activates the application's first
 * open form, substitutes an optional value into the text through InsertValue, and titles the box
 * with ApplicationProductName. Overloads that take an owner Form call the matching owner-less
 * overload and then activate the owner again once the dialog closes. GetErrMsg turns an exception
 * and its chain of inner exceptions into one message, which Error(Exception) displays.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Diagnostics;
namespace XglCadLibrary
{
    public class XglMessageWin
    {
        /// <summary>
        /// Two placeholder markers that InsertValue accepts in the text: the printf-style one and
        /// the String.Format-style one.
        /// </summary>
        private const string INSERT_VALUE_STRING = "%s";
        private const string INSERT_VALUE_PARAMETER = "{0}";

        public XglMessageWin()
        {
        } // XglMessageWin

        /// <summary>
        /// Brings the first open form forward before a dialog opens; any exception from this is
        /// swallowed, so a failure here never prevents the message from being shown.
        /// </summary>
        static private void ActivateOMform()
        {
            try
            {
                if (Application.OpenForms.Count > 0)
                {
                    Application.OpenForms[0].Activate();
                }
            }
            catch
            {
            }
        } // ActivateOMform

        /// <summary>
        /// Replaces only the first occurrence of each marker with val. For example, "File %s
        /// missing" with "a.txt" gives "File a.txt missing". When val is null, empty or whitespace
        /// the text comes back unchanged, and a null txt gives an empty string.
        /// </summary>
        static public string InsertValue(string txt, string val)
        {
            StringBuilder s = txt != null ? new StringBuilder(txt) : new StringBuilder();
            if (txt != null && !string.IsNullOrWhiteSpace(val))
            {
                int i;
                if ((i = txt.IndexOf(INSERT_VALUE_STRING)) != -1)
                {
                    s.Remove(i, INSERT_VALUE_STRING.Length);
                    s.Insert(i, val);
                }
                if ((i = txt.IndexOf(INSERT_VALUE_PARAMETER )) != -1)
                {
                    s.Remove(i, INSERT_VALUE_PARAMETER.Length);
                    s.Insert(i, val);
                }
            }
            return s.ToString();
        } // InsertValue

        /// <summary>
        /// Takes the first open form's caption, cuts it at the last " - " and trims the remainder.
        /// With no open form, or when the result is empty, it falls back to
        /// Application.ProductName.
        /// </summary>
        static public string ApplicationProductName()
        {
            string s = "";
            if (Application.OpenForms.Count > 0)
            {
                s = Application.OpenForms[0].Text;
                int i = s.LastIndexOf(" - ");
                if (i >= 0)
                {
                    s = s.Substring(i+1).Trim();
                }
            }
            if (s != "")
            {
                return s;
            }
            return Application.ProductName;
        } // ApplicationProductName

        /// <summary>
        /// Shows the message with just an OK button and no icon.
        /// </summary>
        static public void Simple(string txt, string val)
        {
            ActivateOMform();
            var dialogResult = XtraMessageBox.Show(InsertValue(txt, val), ApplicationProductName(), MessageBoxButtons.OK);
        } // Simple

        static public void Simple(Form owner, string txt, string val)
        {
            XglMessageWin.Simple(txt, val);
            owner.Activate();
        } // Simple

        static public void Simple(string txt)
        {
            XglMessageWin.Simple(txt, "");
        } // Simple

        static public void Simple(Form owner, string txt)
        {
            XglMessageWin.Simple(txt);
            owner.Activate();
        } // Simple

        static public void Warning(string txt, string val)
        {
            ActivateOMform();
            XtraMessageBox.Show(InsertValue(txt, val), ApplicationProductName(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        } // Warning

        static public void Warning(Form owner, string txt, string val)
        {
            XglMessageWin.Warning(txt, val);
            owner.Activate();
        } // Warning

        static public void Warning(string txt)
        {
            XglMessageWin.Warning(txt, "");
        } // Warning

        /// <summary>
        /// Calls the two-argument Warning directly with an empty value rather than going through
        /// Warning(string).
        /// </summary>
        static public void Warning(Form owner, string txt)
        {
            XglMessageWin.Warning(txt, "");
            owner.Activate();
        } // Warning

        static public void Error(string txt, string val)
        {
            ActivateOMform();
            XtraMessageBox.Show(InsertValue(txt, val), ApplicationProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        } // Error

        static public void Error(Form owner, string txt, string val)
        {
            XglMessageWin.Error(txt, val);
            owner.Activate();
        } // Error

        static public void Error(string txt)
        {
            XglMessageWin.Error(txt, "");
        } // Error

        static public void Error(Form owner, string txt)
        {
            XglMessageWin.Error(txt, "");
            owner.Activate();
        } // Error

        /// <summary>
        /// Shows the text built by GetErrMsg with an empty caption, so no caption prefix is added.
        /// </summary>
        static public void Error(Exception ex)
        {
            XglMessageWin.Error(GetErrMsg("", ex), "");
        }

        /// <summary>
        /// Returns true only when the user clicks Yes; No or closing the box gives false.
        /// </summary>
        static public bool Confirm(string txt, string val)
        {
            bool b = false;
            ActivateOMform();
            if (XtraMessageBox.Show(InsertValue(txt, val), ApplicationProductName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                b = true;
            }
            return b;
        } // Confirm

        static public bool Confirm(Form owner, string txt, string val)
        {
            bool b = XglMessageWin.Confirm(txt, val);
            owner.Activate();
            return b;
        } // Confirm

        static public bool Confirm(string txt)
        {
            return XglMessageWin.Confirm(txt, "");
        } // Confirm

        static public bool Confirm(Form owner, string txt)
        {
            bool b = XglMessageWin.Confirm(txt);
            owner.Activate();
            return b;
        } // Confirm

        /// <summary>
        /// Returns the raw DialogResult so callers can tell Yes, No and Cancel apart; no icon is
        /// shown.
        /// </summary>
        static public DialogResult YesNoCancel(string txt, string val)
        {
            ActivateOMform();
            return XtraMessageBox.Show(InsertValue(txt, val), ApplicationProductName(), MessageBoxButtons.YesNoCancel);
        } // YesNoCancel

        static public DialogResult YesNoCancel(Form owner, string txt, string val)
        {
            DialogResult r = XglMessageWin.YesNoCancel(txt, val);
            owner.Activate();
            return r;

        } // YesNoCancel

        static public DialogResult YesNoCancel(string txt)
        {
            return XglMessageWin.YesNoCancel(txt, "");
        } // YesNoCancel

        static public DialogResult YesNoCancel(Form owner, string txt)
        {
            DialogResult r = XglMessageWin.YesNoCancel(txt);
            owner.Activate();
            return r;
        } // YesNoCancel

        /// <summary>
        /// Starts with the last line of the stack trace (or an empty string when there is none),
        /// adds ": " and the message, then appends the message of each inner exception on its own
        /// line. For example, caption "Load", message "Bad" and one inner "Missing" give "Load:
        /// &lt;last frame&gt;: Bad", a newline and "Missing". The caption prefix is added only when
        /// the caption is non-empty.
        /// </summary>
        static public string GetErrMsg(string sCaption, Exception ex)
        {
            string[] a = (ex.StackTrace ?? "").Split('\n');
            string errmsg = a[a.Length - 1] + ": " + ex.Message; 
            Exception inner = ex.InnerException;
            while (inner != null)
            {
                errmsg += Environment.NewLine + inner.Message;
                inner = inner.InnerException;
            }
            if (sCaption != "")
            {
                return sCaption + ": " + errmsg;
            }
            return errmsg;
        }

    } // XglMessageWin
} // XglCadLibrary
