/*
 * Builds a dialog of checkboxes and inputs whose state is read back through properties. Apply
 * leaves the form open and only raises OnApply, so a handler reads ChangeZ/Z,
 * ChangeLayer/LayerName and the group flags. PopulateLayers must be called before showing the
 * dialog, or the layer list stays empty.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using XglLibrary.Classes;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Forms
{
    /// <summary>
    /// Dialog for editing the selected elements: a new Z, a new layer, grouping or ungrouping.
    /// Apply raises OnApply with the choices read from the form.
    /// </summary>
    public class XglEditSelectionForm : XglBaseForm
    {
        private readonly CheckBox _chkZ = new CheckBox { Text = "Z", Dock = DockStyle.Top };
        private readonly TextBox _txtZ = new TextBox { Text = "0", Dock = DockStyle.Top };
        private readonly CheckBox _chkLayer = new CheckBox { Text = "Layer", Dock = DockStyle.Top };
        private readonly ComboBox _cmbLayer = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly CheckBox _chkGroup = new CheckBox { Text = "Group", Dock = DockStyle.Top };
        private readonly CheckBox _chkUngroup = new CheckBox { Text = "Ungroup", Dock = DockStyle.Top };

        public EventHandler OnApply;

        public bool ChangeZ => _chkZ.Checked;
        /// <summary>
        /// Parsed on every read with the current culture, so non-numeric text, or a decimal
        /// separator the culture rejects, throws.
        /// </summary>
        public float Z => float.Parse(_txtZ.Text, CultureInfo.CurrentCulture);
        public bool ChangeLayer => _chkLayer.Checked;
        /// <summary>
        /// Null when no layer is selected, for example after PopulateLayers received an empty
        /// collection.
        /// </summary>
        public string LayerName => _cmbLayer.SelectedItem as string;
        public bool GroupElements => _chkGroup.Checked;
        public bool UngroupElements => _chkUngroup.Checked;

        public XglEditSelectionForm(string caption, XglLanguageManager lang) : base(caption, lang)
        {
            var apply = new Button { Text = "Apply", Dock = DockStyle.Bottom };
            apply.Click += (s, e) => OnApply?.Invoke(this, EventArgs.Empty);
            var close = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            // Docked controls added later sit nearer the edge, so listing the Top controls in
            // reverse shows Z first and Ungroup last, with Close below Apply.
            Controls.AddRange(new Control[] { _chkUngroup, _chkGroup, _cmbLayer, _chkLayer, _txtZ, _chkZ, apply, close });
            // Escape triggers Close, which ends a modal dialog with DialogResult.Cancel.
            CancelButton = close;
        }

        public void PopulateLayers(XglLayerCollection layers)
        {
            _cmbLayer.Items.Clear();
            _cmbLayer.Items.AddRange(layers.Select(l => (object)l.Name).ToArray());
            // Selecting the first layer keeps LayerName from being null whenever any layer exists.
            if (_cmbLayer.Items.Count > 0) _cmbLayer.SelectedIndex = 0;
        }
    }
}
