using System.Windows.Forms;

namespace A
{
    // The message console of another naming that the XGSLab half's OnMessageEx calls (XYh, v31,
    // ConstantsArchives), joined to this version's plain windows and named texts in the fewest lines.
    public partial class MainWindow
    {
        /// <summary>The message windows of a project (OnMessageEx's ForError and Block messages).</summary>
        private static class XYh
        {
            internal static MessageWindow NN(Project project) => new MessageWindow();
        }

        /// <summary>A message window: the text under the title, as an error box.</summary>
        private sealed class MessageWindow
        {
            /// <summary>Shows the text under the title. The image named beside them is not drawn (plain window).</summary>
            internal void O(string title, string text, string image)
            {
                MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The texts of a project by name (OnMessageEx's ForError text).</summary>
        private static class v31
        {
            internal static class XS
            {
                internal static ProjectTexts Ca(Project project) => new ProjectTexts();
            }
        }

        /// <summary>A named text table that is in no file: each entry is # and its name, as the other named tables.</summary>
        private sealed class ProjectTexts
        {
            internal string AA(string name) => "#" + name;
        }

        /// <summary>The archive names OnMessageEx hands the message window (a hidden text under its name).</summary>
        private static class ConstantsArchives
        {
            internal static string Avg4 => "#" + nameof(Avg4);
        }

        /// <summary>
        /// The follow-up when the calculation worker has ended (PostproResults hooks it to the worker's end).
        /// It is the half's end-of-run handler that nothing else hooks, WaitAndEnableRibbon (the ribbon's
        /// calculation options refreshed for the runs of this half, Tt_compute among them).
        /// </summary>
        private void OnTt_computeFinished(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            WaitAndEnableRibbon(sender, e);
        }
    }
}
