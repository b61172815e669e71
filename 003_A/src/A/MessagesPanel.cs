using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// The Messages panel of the main window: lists the entries (time, kind, code, text) the
    /// program reports, newest last.
    /// </summary>
    public class MessagesPanel : UserControl
    {
        private readonly ListView list;
        private IApplication application;

        public MessagesPanel()
        {
            list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            list.Columns.Add("", 120);
            list.Columns.Add("", 80);
            list.Columns.Add("", 120);
            list.Columns.Add("", 600);
            Controls.Add(list);
        }

        /// <summary>The entries listed so far.</summary>
        public List<MessageEntry> Entries { get; } = new List<MessageEntry>();

        /// <summary>Ties the panel to the application object, whose translator names the columns.</summary>
        public void O(IApplication app)
        {
            application = app;
            if (app is MainApplication bl)
            {
                list.Columns[0].Text = bl.O.O("Time");
                list.Columns[1].Text = bl.O.O("Type");
                list.Columns[2].Text = bl.O.O("Code");
                list.Columns[3].Text = bl.O.O("Message");
            }
        }

        /// <summary>Lists an entry. With CloseItAfter set, an entry equal to one already listed is not added again.</summary>
        public void O(MessageKind type, string code, string message, bool CloseItAfter)
        {
            O(new MessageEntry(type, code, message) { AddOnlyIfNew = CloseItAfter });
        }

        /// <summary>O under the name the XGSLab main window uses.</summary>
        public void Add(MessageKind type, string code, string message, bool CloseItAfter) => O(type, code, message, CloseItAfter);

        public void O(MessageEntry entry)
        {
            if (entry == null)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action<MessageEntry>(O), entry);
                return;
            }
            if (entry.AddOnlyIfNew && Entries.Any(e => e.Type == entry.Type && e.Code == entry.Code && e.Message == entry.Message))
            {
                return;
            }
            Entries.Add(entry);
            ListViewItem item = new ListViewItem(new[] { entry.Time.ToString("G"), KindName(entry.Type), entry.Code ?? "", entry.Message ?? "" });
            list.Items.Add(item);
            // Scrolled to only when shown: Mono's list view can't scroll while it has no size.
            if (list.Visible)
            {
                item.EnsureVisible();
            }
        }

        private static string KindName(MessageKind type)
        {
            switch (type)
            {
                case MessageKind.Warning: return "Warning";
                case MessageKind.Error: return "Error";
                case MessageKind.Question: return "Question";
                case MessageKind.Success: return "Success";
                default: return "Info";
            }
        }

        /// <summary>Clears the list (the main window does so before each model check).</summary>
        public void O()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(O));
                return;
            }
            Entries.Clear();
            list.Items.Clear();
        }

        /// <summary>Lists an entry another list handed on.</summary>
        public void NN(MessageEntry entry)
        {
            O(entry);
        }

        /// <summary>The text put before an error's message when the main window reports a failure
        /// (MainWindow.ModelCheck's catch blocks: Messages.oe + ex.Message); a hidden text under its name, as the
        /// named tables give.</summary>
        public string oe => "#" + nameof(oe);
        /// <summary>Lists a message (O) under the name the mechanical data library calls it by.</summary>
        public void ShowText(MessageKind type, string code, string message, bool CloseItAfter) => O(type, code, message, CloseItAfter);
    }
}
