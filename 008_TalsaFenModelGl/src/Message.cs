/*
 * Wraps a numeric result code and its parameters, turns the code into localized text and sends
 * that text to a shared notifier at information, warning or error level. The codes are grouped by
 * range: 1–2 for success, 1001–1007 for errors and 2001–2002 for warnings. The warning and error
 * subclasses put the localized word for warning or error in front of the text and route Show to
 * the matching level. The method or subclass used sets the reported level, not the code's group.
 */
using System.Collections.Generic;
using System.Linq;

namespace TalsaFen.ModelGl
{
    public class MessageResult
    {
        #region Dichiarazioni

        public const int OK_LOAD3DMODEL = 1;
        public const int OK_SAVE3DMODEL = 2;

        public const int ERROR_LOAD3DMODEL = 1001;
        public const int ERROR_UNKNOWFORMAT = 1002;
        public const int ERROR_OPENFILENOTFOUND = 1003;
        public const int ERROR_OPENFILEUNLOADED = 1004;
        public const int ERROR_SAVE3DMODEL = 1005;
        public const int ERROR_SAVEFILEUNSAVED = 1006;

        public const int ERROR_BLOCKEDBYUSER = 1007;

        public const int WARNING_NOTCARRIEDOUT = 2001;
        public const int WARNING_WORKLAYERNOTDELETED = 2002;

        private int _Code;
        /// <summary>
        /// Description uses the parameters only when there is exactly one.
        /// </summary>
        private List<object> _Parameters;
        #endregion

        #region Costruttore
        /// <summary>
        /// Costruttore MessageResult
        /// </summary>
        /// <param name="code">codice messaggio</param>
        public MessageResult(int code, params object[] parameters)
        {
            Code = code;
            Parameters = new List<object>();
            // Items are copied into a new list, so later changes to the caller's array don't reach
            // the message.
            foreach (var p in parameters)
            {
                Parameters.Add(p);
            }
        }

        #endregion
        #region Proprietà
        /// <summary>
        /// Identificativo del messaggio
        /// </summary>
        public int Code
        {
            get
            {
                return _Code;
            }

            private set
            {
                _Code = value;
            }
        }

        public List<object> Parameters
        {
            get
            {
                return _Parameters;
            }

            private set
            {
                _Parameters = value;
            }
        }

        /// <summary>
        /// Shared notifier that Show, Warning and Error deliver to; handlers attach to its
        /// OnMessagesNotify.
        /// </summary>
        public static MessagesNotifier Notifier { get; } = new MessagesNotifier();

        private string FormatMessage(string format)
        {
            string s = format;
            if (Parameters.Count > 0)
            {
                object[] vp = Parameters.ToArray();
                for(int i=0; i<vp.Length; i++)
                {
                    if (vp[i] == null)
                        vp[i] = "";
                }
                s = string.Format(format, vp);
            }
            return s;
        }

        /// <summary>
        /// Descrizione del messaggio
        /// </summary>
        public virtual string Description
        {
            get
            {
                string msg = "";

                // The codes for a failed load, a missing or unloaded file and a failed save fill
                // their placeholder with the single parameter. With zero or several parameters
                // they use an empty string instead: ERROR_OPENFILENOTFOUND with one path inserts
                // it, with two it inserts "". A code missing from the switch gives an empty
                // string.
                switch (Code)
                {
                    case OK_LOAD3DMODEL:
                        msg = Localization.Texts.Ok_LOAD3DMODEL;
                        break;

                    case OK_SAVE3DMODEL:
                        msg = Localization.Texts.Ok_SAVE3DMODEL;
                        break;

                    case ERROR_LOAD3DMODEL:
                        msg = string.Format(Localization.Texts.Error_LOAD3DMODEL, (Parameters.Count == 1 ? Parameters[0] : ""));
                        break;

                    case ERROR_OPENFILENOTFOUND:
                        msg = string.Format(Localization.Texts.Error_OPENFILENOTFOUND, (Parameters.Count == 1 ? Parameters[0] : ""));
                        break;

                    case ERROR_OPENFILEUNLOADED:
                        msg = string.Format(Localization.Texts.Error_OPENFILEUNLOADED, (Parameters.Count == 1 ? Parameters[0] : ""));
                        break;

                    case ERROR_UNKNOWFORMAT:
                        msg = Localization.Texts.Error_UNKNOWFORMAT;
                        break;

                    case ERROR_SAVE3DMODEL:
                        msg = string.Format(Localization.Texts.Error_SAVE3DMODEL, (Parameters.Count == 1 ? Parameters[0] : ""));
                        break;

                    case ERROR_SAVEFILEUNSAVED:
                        msg = string.Format(Localization.Texts.Error_SAVEFILEUNSAVED, (Parameters.Count == 1 ? Parameters[0] : ""));
                        break;


                    case ERROR_BLOCKEDBYUSER:
                        msg = Localization.Texts.Error_BLOCKEDBYUSER;
                        break;

                    case WARNING_NOTCARRIEDOUT:
                        msg = Localization.Texts.Warning_NotCarriedOut;
                        break;

                    case WARNING_WORKLAYERNOTDELETED:
                        msg = Localization.Texts.Warning_LayerWorkNotDeleted;
                        break;
                }

                return msg;
            }
        }
        #endregion
        #region methods

        /// <summary>
        /// Nothing is shown when the code has no text. The text goes to the handlers attached to
        /// Notifier.
        /// </summary>
        public virtual void Show()
        {
            if (!string.IsNullOrEmpty(Description))
                Notifier.Info(Description);
        }

        /// <summary>
        /// Same as Show but at warning level.
        /// </summary>
        public virtual void Warning()
        {
            if (!string.IsNullOrEmpty(Description))
                Notifier.Warning(Description);
        }
        /// <summary>
        /// Same as Show but at error level.
        /// </summary>
        public virtual void Error()
        {
            if (!string.IsNullOrEmpty(Description))
                Notifier.Error(Description);
        }
        #endregion
    }

    public class WarningMessageResult : MessageResult
    {
        public WarningMessageResult(int code, params object[] parameters) : base(code, parameters)
        {
        }

        public override string Description
        {
            get
            {
                return Localization.Texts.Warning + "! " + base.Description;
            }
        }

        /// <summary>
        /// Show goes through Warning, so a warning result is reported at warning level with the
        /// prefixed text.
        /// </summary>
        public override void Show()
        {
            if (!string.IsNullOrEmpty(Description))
                Warning();
        }
    }

    public class ErrorMessageResult : MessageResult
    {
        public ErrorMessageResult(int code, params object[] parameters) : base(code,parameters)
        {
        }

        public override string Description
        {
            get
            {
                return Localization.Texts.Error + "! " + base.Description;
            }
        }

        /// <summary>
        /// Show goes through Error, so an error result is reported at error level with the prefixed
        /// text.
        /// </summary>
        public override void Show()
        {
            if (!string.IsNullOrEmpty(Description))
                Error();
        }
    }
}
