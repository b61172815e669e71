using System;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Builders of the context menus the result map windows (EPN) attach to their drawing boxes: a menu
    /// item with its click handler, image and text, and a menu holding items.
    /// </summary>
    public static class AR
    {
        /// <summary>A menu item that runs onClick, shown with the image and text, enabled as given, named name.</summary>
        public static ToolStripMenuItem O(EventHandler onClick, Image image, string text, bool enabled, string name)
        {
            return new ToolStripMenuItem(text, image, onClick) { Enabled = enabled, Name = name };
        }

        /// <summary>A context menu holding the items, named name.</summary>
        public static ContextMenuStrip O(ToolStripItem[] items, string name)
        {
            ContextMenuStrip menu = new ContextMenuStrip { Name = name };
            menu.Items.AddRange(items);
            return menu;
        }
    }
}
