using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace A
{
    // The form members and helpers ProjectInfoForm's code calls under another naming, joined to this
    // version's: CD's context, translator, project rows and messages.
    public partial class ProjectInfoForm
    {
        private Project Project => diy.Project;

        private IApplication App => diy;

        private MainWindow MainWindow => diy.MainWindow;

        private void HandleException(Exception ex) => RN(ex);

        /// <summary>The message helpers ProjectInfoForm's code calls as VL.*.</summary>
        private static class VL
        {
            /// <summary>Shows an error hint in the main window's message list (MainWindow.Messages), as CD.RN(Exception) does.</summary>
            public static void StsErrorHint(string message)
            {
                MainWindow.Messages?.O(MessageKind.Error, HFX.ZF, message, false);
            }

            /// <summary>Shows the project's plan (ProjectInfoForm's plan button).</summary>
            public static void ShowPlan(object plan)
            {
                throw new NotSupportedException("ProjectInfoForm: what a project's plan is and how it is shown is in no file.");
            }
        }

        /// <summary>The translator (_ML.Text): the application's translator (MainApplication.O) for the text and its arguments.</summary>
        private static class _ML
        {
            public static string Text(string text, params object[] args)
            {
                return ((MainApplication)ApplicationHost.App).O.O(text, args);
            }
        }

        /// <summary>The form helpers ProjectInfoForm's code calls as _UI.*.</summary>
        private static class _UI
        {
            /// <summary>Shows the first page of every tab control of the form.</summary>
            public static void SwitchTab(Form form)
            {
                foreach (XtraTabControl tabs in All(form).OfType<XtraTabControl>())
                {
                    if (tabs.TabPages.Count > 0)
                    {
                        tabs.SelectedTabPage = tabs.TabPages[0];
                    }
                }
            }

            /// <summary>Enables or disables an editor together with its label.</summary>
            public static void ctlEnable(Control control, Control label, bool enabled)
            {
                control.Enabled = enabled;
                label.Enabled = enabled;
            }

            static IEnumerable<Control> All(Control parent)
            {
                foreach (Control child in parent.Controls)
                {
                    yield return child;
                    foreach (Control inner in All(child))
                    {
                        yield return inner;
                    }
                }
            }
        }

        /// <summary>The project record helpers ProjectInfoForm's code calls as ES.*.</summary>
        private static class ES
        {
            /// <summary>The project's information row (YB.krv), or null.</summary>
            public static XGSLabData.db.ProjectInfo FirstRecordDefault(IApplication app)
            {
                return YB.krv(app);
            }

            /// <summary>Sets whether the open project's working copy counts as changed (Project.WorkingDBChanged).</summary>
            public static void Modify(bool isModified)
            {
                if (ApplicationHost.App?.Project != null)
                {
                    ApplicationHost.App.Project.WorkingDBChanged = isModified;
                }
            }
        }

        /// <summary>The project builder ProjectInfoForm's code calls as BOL.*.</summary>
        private static class BOL
        {
            /// <summary>Creates the project's information row if it has none (UFX.O(context, name, id), which also saves it).</summary>
            public static void CreateDefaultProject(IApplication app)
            {
                UFX.O(app.Project.ctx, app.Project.ProjectName ?? "", 1);
            }
        }
    }
}
