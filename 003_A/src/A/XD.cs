using System;
using System.Linq;
using System.Windows.Forms;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// The soil analysis window: the layer model the user chooses (SoilModelLayer), which the main
    /// window reads when the analysis it sends ends (MainWindow.EN). GN commits the pending choice when
    /// the main window loses focus (XGSLab MainWindow.DN), as the other data windows do.
    /// </summary>
    public class XD : CD
    {
        private readonly ComboBox layerBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };

        public XD(IApplication app) : base(app)
        {
            layerBox.Items.AddRange(Enum.GetValues(typeof(EnumSoilLayers)).Cast<object>().Distinct().ToArray());
            layerBox.SelectedItem = app.SoilModelLayer;
            Controls.Add(layerBox);
        }

        /// <summary>The layer model chosen.</summary>
        public EnumSoilLayers SoilModelLayer
        {
            get => layerBox.SelectedItem is EnumSoilLayers layer ? layer : default(EnumSoilLayers);
            set => layerBox.SelectedItem = value;
        }

        /// <summary>Commits the focused editor's value.</summary>
        public void GN()
        {
            Validate();
        }
    }
}
