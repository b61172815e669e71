using System;

namespace XGSLab.Controls
{
    /// <summary>
    /// The program's notifications, as the start page's notification button uses them: XN is the
    /// notification state the button hands back to AN once the user confirms. Where notifications
    /// come from and where their state is kept is in no file.
    /// </summary>
    public class TSN
    {
        /// <summary>The notifications' current state: its source is in no file.</summary>
        public object XN => throw new NotSupportedException("TSN.XN: the notification source is in no file");

        /// <summary>Stores the notifications' state: where it is kept is in no file.</summary>
        public void AN(object state)
        {
            throw new NotSupportedException("TSN.AN: where the notification state is kept is in no file");
        }
    }
}
