using System.Windows.Forms;

namespace XglLibrary.Forms
{
    /// <summary>
    /// Dialog showing one object in a property grid, where its values are edited in place.
    /// </summary>
    public class XglPropertyForm : XglBaseForm
    {
        private readonly PropertyGrid _grid = new PropertyGrid { Dock = DockStyle.Fill };

        public object SelectedObject
        {
            get => _grid.SelectedObject;
            set => _grid.SelectedObject = value;
        }

        public XglPropertyForm()
        {
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.AddRange(new Control[] { _grid, ok });
            AcceptButton = ok;
        }
    }
}
