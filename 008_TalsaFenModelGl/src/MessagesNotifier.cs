/*
 * Broadcasts text messages to subscribed handlers and keeps a log of them. Each public method tags
 * the text with a MessageType and passes it to one internal routine, which logs it and calls every
 * attached handler in turn. The question methods return the handlers' answer, while the others
 * discard it. Handlers also receive the caller's default answer.
 */
using System;
using System.Collections.Generic;

namespace TalsaFen.ModelGl
{
    public class MessagesNotifier
    {
        #region Dichiarazioni
        public enum MessageType
        {
            Info = 0,
            Warning = 1,
            Error = 2,
            QuestionYesNo = 3,
            QuestionYesNoCancel = 4,
            Debug = 5
        }
        public enum AnswerType
        {
            None = 0,
            Yes = 1,
            No = 2,
            Cancel = 3,
        }
        /// <summary>
        /// Log of notified messages; this class only appends to it.
        /// </summary>
        private List<MessageItem> _AllMessages;
        private MessagesNotify _onMessagesNotify;

        #endregion
        #region Delegates

        /// <summary>
        /// Handler receives the sender, text, type and the caller's default answer, and returns the
        /// answer it chose.
        /// </summary>
        public delegate AnswerType MessagesNotify(object sender, string txt, MessageType t, AnswerType defAna);
        #endregion
        #region Eventi
        public event MessagesNotify OnMessagesNotify
        {
            add
            {
                _onMessagesNotify += value;
            }

            remove
            {
                _onMessagesNotify -= value;
            }
        }
        #endregion
        #region Costruttori

        public MessagesNotifier()
        {
            AllMessages = new List<MessageItem>();
        }


        #endregion
        #region properties

        protected List<MessageItem> AllMessages
        {
            get
            {
                return _AllMessages;
            }

            private set
            {
                _AllMessages = value;
            }
        }

        #endregion
        #region metodi interni

        /// <summary>
        /// Logs every message except yes/no questions (yes/no/cancel questions are logged), then
        /// calls each handler in invocation order. The result is the last handler's answer, so two
        /// handlers answering Yes then No yield No. With no handler attached the result is None,
        /// even when a default answer was given.
        /// </summary>
        AnswerType NotifyMessage(string txt, MessageType t, AnswerType defAna = AnswerType.None)
        {
            var retA = AnswerType.None;
            if (t != MessageType.QuestionYesNo)
                AllMessages.Add(new MessageItem(txt, t));
            if (_onMessagesNotify != null)
            {
                foreach (var o in _onMessagesNotify.GetInvocationList())
                {
                    retA = ((MessagesNotify)o)(this, txt, t, defAna);
                }
            }
            return retA;
        }
        #endregion
        #region public methods
        /// <summary>
        /// Text and type of one message; MakerController reads these from makers' queues to forward
        /// them.
        /// </summary>
        public class MessageItem
        {
            #region Variabili private

            private string _txt;
            private MessageType _t;
            #endregion
            #region Costruttore

            public MessageItem(string txt, MessageType t)
            {
                Text = txt;
                Type = t;
            }
            #endregion
            #region Properties
            public string Text
            {
                get
                {
                    return _txt;
                }

                set
                {
                    _txt = value;
                }
            }
            public MessageType Type
            {
                get
                {
                    return _t;
                }

                set
                {
                    _t = value;
                }
            }
            #endregion
        }

        /// <summary>
        /// metodo per visualizzare un messaggio informativo
        /// </summary>
        /// <param name="txt">testo del messaggio</param>
        public void Info(string txt)
        {
            // The handlers' answer is ignored for plain messages.
            var r = NotifyMessage(txt, MessageType.Info);
        }
        /// <summary>
        /// metodo per visualizzare un messaggio di avvertenza
        /// </summary>
        /// <param name="txt">testo del messaggio</param>
        public void Warning(string txt)
        {
            var r = NotifyMessage(txt, MessageType.Warning);
        }
        /// <summary>
        /// metodo per visualizzare un messaggio di errore
        /// </summary>
        /// <param name="txt">testo del messaggio</param>
        public void Error(string txt)
        {
            var r = NotifyMessage(txt, MessageType.Error);
        }

        public void Debug(string txt)
        {
            var r = NotifyMessage(txt, MessageType.Debug);
        }
        /// <summary>
        /// metodo per visualizzare un messaggio di domanda che richiede una risposta SI/NO
        /// </summary>
        /// <param name="txt">testo del messaggio</param>
        /// <param name="defaultAnswer"></param>
        /// <returns>Risposta data <see cref="MessagesNotifier.AnswerType"/></returns>
        public AnswerType QuestionYesNo(string txt, AnswerType defaultAnswer)
        {
            // Not added to the log; the handlers' answer is returned.
            return NotifyMessage(txt, MessageType.QuestionYesNo, defaultAnswer);
        }
        /// <summary>
        /// metodo per visualizzare un messaggio di domanda che richiede una risposta SI/NO/ANNULLA
        /// </summary>
        /// <param name="txt">testo del messaggio</param>
        /// <param name="defaultAnswer"></param>
        /// <returns>Risposta data <see cref="MessagesNotifier.AnswerType"/></returns>
        public AnswerType QuestionYesNoCancel(string txt, AnswerType defaultAnswer)
        {
            // Unlike QuestionYesNo, this question is added to the log.
            return NotifyMessage(txt, MessageType.QuestionYesNoCancel, defaultAnswer);
        }
        #endregion
    }
}
