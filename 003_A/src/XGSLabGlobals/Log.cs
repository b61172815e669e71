using System;
using A;

namespace XGSLabGlobals
{
    /// <summary>The error log NetsPortEdit writes to: E writes the error to the trace log, as VL.O(message, ex, source).</summary>
    public static class Log
    {
        public static void E(string message, Exception ex) => VL.O(message, ex, null);
    }
}
