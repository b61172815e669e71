using System;

namespace PRIROBEXLibrary.Classes.Messages
{
    /// <summary>How the window shows a library message.</summary>
    public enum GUIMessageType
    {
        Separate,
        SemiOk,
        ForError,
        Block,
    }

    /// <summary>A message of the library: its code, text and how it is shown.</summary>
    public class MessageEventArgs : EventArgs
    {
        public string ErrorCode { get; set; }
        public string Content { get; set; }
        public GUIMessageType GUIMessage { get; set; }
    }

    /// <summary>Carries a library message to the window's message list.</summary>
    public class MessageEventArgsEx : EventArgs
    {
        public MessageEventArgs Item { get; set; }

        // The message as the program's message list takes it (kind, code, text, add only if new).
        public A.MessageKind Type { get; set; }

        public string Code { get; set; }

        public string Message { get; set; }

        public bool AddOnlyIfNew { get; set; }
    }
}
