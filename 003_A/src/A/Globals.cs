using System;
using System.Linq;
using System.Windows.Forms;
using A;
using DevExpress.XtraTab;

namespace Globals
{
    /// <summary>
    /// The translator under the name WAN's code uses (_ML.Text): the application's translator
    /// (BL.O) for the text and its arguments.
    /// </summary>
    public static class _ML
    {
        public static string Text(string text, params object[] args)
        {
            return ((BL)ApplicationHost.App).O.O(text, args);
        }
    }

    /// <summary>The form helpers WAN's code calls.</summary>
    public static class _UI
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

        static System.Collections.Generic.IEnumerable<Control> All(Control parent)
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

    /// <summary>The project record helpers WAN's code calls.</summary>
    public static class ES
    {
        /// <summary>The project's information row (YB.krv), or null.</summary>
        public static XGSLabData.db.ProjectInfo FirstRecordDefault(IG app)
        {
            return YB.krv(app);
        }

        /// <summary>Sets whether the open project's working copy counts as changed (QAX.WorkingDBChanged).</summary>
        public static void Modify(bool isModified)
        {
            if (ApplicationHost.App?.Project != null)
            {
                ApplicationHost.App.Project.WorkingDBChanged = isModified;
            }
        }
    }

    /// <summary>The project builder WAN's code calls.</summary>
    public static class BOL
    {
        /// <summary>Creates the project's information row if it has none (UFX.O(context, name), which also saves it).</summary>
        public static void CreateDefaultProject(IG app)
        {
            A.UFX.O(app.Project.ctx, app.Project.ProjectName ?? "", 1);
        }
    }
}
