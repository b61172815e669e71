using System;

namespace XGSLabData
{
    /// <summary>The log an entry goes to.</summary>
    public enum LogFile
    {
        Error
    }

    /// <summary>Failures that were caught and not shown go to the log trail, tagged with their log.</summary>
    public static class SystemLog
    {
        public static void Error(LogFile file, Exception ex)
        {
            XGSLabData.db.StaticLogTrail.AddLog(file + ": " + ex);
        }
    }
}
