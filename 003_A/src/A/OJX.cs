using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;

namespace A
{
    /// <summary>
    /// Places the windows of the program in the main window: forms and drawings as documents
    /// (children of the main window, one tab each), panels docked at one side.
    /// </summary>
    public class OJX
    {
        private readonly Form owner;

        public OJX(Form owner)
        {
            this.owner = owner;
        }

        /// <summary>Shows a form as a document of the main window and brings it to the front.</summary>
        public void O(Form form)
        {
            if (form == null)
            {
                return;
            }
            if (owner.IsMdiContainer && form.MdiParent == null)
            {
                form.MdiParent = owner;
            }
            form.Show();
            form.Activate();
        }

        /// <summary>Shows a control as a document under the caption given; a form keeps its own window.</summary>
        public void O(Control control, string caption)
        {
            if (control is Form form)
            {
                form.Text = caption;
                O(form);
                return;
            }
            Form host = owner.MdiChildren.FirstOrDefault(f => f.Controls.Contains(control));
            if (host == null)
            {
                host = new Form { Text = caption };
                control.Dock = DockStyle.Fill;
                host.Controls.Add(control);
            }
            host.Text = caption;
            O(host);
        }

        /// <summary>Brings the document with this caption to the front, if one is open.</summary>
        public void O(string caption)
        {
            Form form = owner.MdiChildren.FirstOrDefault(f => f.Text == caption);
            if (form != null)
            {
                form.Activate();
            }
        }

        /// <summary>
        /// Docks a panel at one side of the main window under the caption and name given; a
        /// width or height of 0 keeps the panel's own size.
        /// </summary>
        public void O(Control control, int index, string caption, string name, DockingStyle dock, int width, int height)
        {
            Panel panel = owner.Controls.OfType<Panel>().FirstOrDefault(p => p.Name == name);
            if (panel == null)
            {
                panel = new Panel { Name = name, Text = caption };
                owner.Controls.Add(panel);
            }
            panel.Dock = ToDockStyle(dock);
            if (width > 0)
            {
                panel.Width = width;
            }
            if (height > 0)
            {
                panel.Height = height;
            }
            control.Dock = DockStyle.Fill;
            if (!panel.Controls.Contains(control))
            {
                panel.Controls.Add(control);
                panel.Controls.SetChildIndex(control, index);
            }
            panel.Visible = true;
        }

        /// <summary>
        /// The open documents of type T under the caption given (an empty caption: under any
        /// caption), oldest first: the document forms themselves, or the controls of type T they
        /// host (see O(Control, string)).
        /// </summary>
        public List<T> O<T>(string caption) where T : Control
        {
            List<T> found = new List<T>();
            foreach (Form form in owner.MdiChildren)
            {
                if (!string.IsNullOrEmpty(caption) && form.Text != caption)
                {
                    continue;
                }
                if (form is T document)
                {
                    found.Add(document);
                }
                else
                {
                    found.AddRange(form.Controls.OfType<T>());
                }
            }
            return found;
        }

        private static DockStyle ToDockStyle(DockingStyle dock)
        {
            switch (dock)
            {
                case DockingStyle.Top: return DockStyle.Top;
                case DockingStyle.Bottom: return DockStyle.Bottom;
                case DockingStyle.Left: return DockStyle.Left;
                case DockingStyle.Right: return DockStyle.Right;
                case DockingStyle.Fill: return DockStyle.Fill;
                default: return DockStyle.None;
            }
        }
    }
}
