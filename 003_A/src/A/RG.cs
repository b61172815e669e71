using System;

namespace A
{
    /// <summary>A message a calculation reports: its text (mm) and code.</summary>
    public class RG : EventArgs
    {
        public RG(string message, string code)
        {
            mm = message;
            Code = code;
        }

        public string mm { get; }

        public string Code { get; }
    }
}
