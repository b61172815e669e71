/*
 * Fills a drop-down list with the given shapes, shows each by its name or by its ID when the name
 * is null, and preselects the given shape. Shape reads the list's current selection back once the
 * dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using XglLibrary.Classes;

namespace XglLibrary.Forms
{
    /// <summary>
    /// Dialog that lets the user pick one of the 3D shapes of the drawing; OK returns the chosen
    /// one in Shape.
    /// </summary>
    public class XglSelect3DForm : XglBaseForm
    {
        private readonly ComboBox _cmbShapes = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };

        /// <summary>
        /// Null while no item is selected.
        /// </summary>
        public XglShape3D Shape => _cmbShapes.SelectedItem as XglShape3D;

        public XglSelect3DForm(string title, List<XglShape3D> shapes, XglShape3D selected)
        {
            Text = title;
            // Only a null name falls back to the ID, so an empty name shows as blank text.
            _cmbShapes.Format += (s, e) => e.Value = ((XglShape3D)e.ListItem).Properties.Name ?? ((XglShape3D)e.ListItem).ID.ToString();
            _cmbShapes.Items.AddRange(shapes.ToArray());
            _cmbShapes.SelectedItem = selected;

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.AddRange(new Control[] { _cmbShapes, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
