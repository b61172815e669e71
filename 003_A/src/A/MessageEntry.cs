using System;

namespace A
{
    /// <summary>
    /// One entry of the Messages panel: its kind, code and text, when it was made, and whether
    /// it is listed only when no equal entry is there yet.
    /// </summary>
    public class MessageEntry
    {
        public MessageEntry(MessageKind type, string code, string message)
        {
            Type = type;
            Code = code;
            Message = message;
            Time = DateTime.Now;
        }

        public MessageKind Type { get; set; }

        public string Code { get; set; }

        public string Message { get; set; }

        public DateTime Time { get; set; }

        public bool AddOnlyIfNew { get; set; }

        public bool IsError => Type == MessageKind.Error;

        public bool IsWarning => Type == MessageKind.Warning;

        /// <summary>True for a warning: the job went through, with something to look at.</summary>
        public bool CF => IsWarning;

        /// <summary>An information entry.</summary>
        public static MessageEntry O(string message, string code)
        {
            return new MessageEntry(MessageKind.Info, code, message);
        }

        /// <summary>An error entry.</summary>
        public static MessageEntry NN(string message, string code)
        {
            return new MessageEntry(MessageKind.Error, code, message);
        }

        /// <summary>A warning entry.</summary>
        public static MessageEntry AN(string message, string code)
        {
            return new MessageEntry(MessageKind.Warning, code, message);
        }
    }
}
