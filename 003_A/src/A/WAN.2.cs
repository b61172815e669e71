using System;

namespace A
{
    // The form members WAN's code calls under the other naming, joined to CD's.
    public partial class WAN
    {
        private QAX Project => diy.Project;

        private IG App => diy;

        private XW MainWindow => diy.MainWindow;

        private void HandleException(Exception ex) => RN(ex);

        /// <summary>The message helpers WAN's code calls as VL.*.</summary>
        private static class VL
        {
            /// <summary>Shows an error hint in the main window's message list (XW.Messages), as CD.RN(Exception) does.</summary>
            public static void StsErrorHint(string message)
            {
                XW.Messages?.O(OF.Error, HFX.ZF, message, false);
            }

            /// <summary>Shows the project's plan (WAN's plan button).</summary>
            public static void ShowPlan(object plan)
            {
                throw new NotSupportedException("WAN: what a project's plan is and how it is shown is in no file.");
            }
        }
    }
}
