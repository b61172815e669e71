using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValvoZa.Classes.Graphic;
using ValvoZa.Classes.Support;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// Graph document window: shows the graph bitmap built for an area and a graph type (coz).
    /// </summary>
    public class LT : XGSLab.Controls.BasePanelEx
    {
        public AKN coz;
        public AreaVisualization area;
        public List<TextBoxDistrib> textBoxes;
        public bool nets;
        public Bitmap trendImage;
        private readonly PictureBox picture = new PictureBox();
        private readonly Label status = new Label();

        public LT(IApplication app, AreaVisualization area, EnumerationGraph graphType) : base(app)
        {
            this.area = area;
            // Callers read node and conductor lists (XKN) from touch-voltage and network graphs.
            this.coz = new XKN(graphType);
            this.picture.Dock = DockStyle.Fill;
            this.picture.SizeMode = PictureBoxSizeMode.Zoom;
            this.status.Dock = DockStyle.Bottom;
            this.Controls.Add(this.picture);
            this.Controls.Add(this.status);
        }

        public Color StatusColor
        {
            get { return this.status.BackColor; }
            set { this.status.BackColor = value; }
        }

        /// <summary>Sets the graph number, source and text boxes for the graph type and redraws.</summary>
        public void RN(int number, bool fromNets, List<TextBoxDistrib> boxes, EnumerationGraph graphType)
        {
            this.coz.RN = number;
            this.coz.fnk = graphType;
            this.nets = fromNets;
            this.textBoxes = boxes;
            this.QN(false);
        }

        /// <summary>Shows the graph bitmap for the value, keeping the trend bitmap, inside owner.</summary>
        public void RN(ref Bitmap graphImage, ref Bitmap trend, double value, Form owner, EnumerationGraph graphType)
        {
            this.coz.fnk = graphType;
            this.picture.Image = graphImage;
            this.trendImage = trend;
            this.status.Text = value.ToString();
            if (owner != null && owner.IsMdiContainer && this.MdiParent == null && this.TopLevel)
                this.MdiParent = owner;
            this.QN(false);
        }
    }
}
