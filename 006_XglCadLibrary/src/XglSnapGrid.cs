using TalsaFen.ModelGl;
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Geometry;
using devDept.Graphics;
using System.Drawing;

namespace XglCadLibrary
{
    /// <summary>
    /// Classe che implementa una griglia snap
    /// </summary>
    public class XglSnapGrid
    {
        private Color _col = Color.DarkGray;
        private Color _lineCol = Color.LightGreen;
        private double _step = 10;
        private int _majorLine = 10;
        private Point2D _max = new Point2D(1000, 1000);
        private Point2D _min = new Point2D(0, 0);
        private bool _autosize;
        private double _z;
        private ModelDesign _model;
        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="md">Model design</param>
        public XglSnapGrid(ModelDesign md)
        {
            _model = md;
        }
        /// <summary>
        /// Colore griglia
        /// </summary>
        public Color Color
        {
            get { return _lineCol; }
            set
            {
                _lineCol = value;
                // The major-line colour is the chosen colour with each RGB channel scaled to 80%
                // and alpha kept. For example, LightGreen (144,238,144) becomes (115,190,115).
                // Until Color is set, the major lines keep the DarkGray default.
                _col = Color.FromArgb(value.A, (int)(value.R * 0.8), (int)(value.G * 0.8), (int)(value.B * 0.8));
            }
        }
        /// <summary>
        /// Passo griglia
        /// </summary>
        public double Step
        {
            get { return _step; }
            set { _step = value; }
        }
        /// <summary>
        /// Posizione max griglia asse x,y
        /// </summary>
        public Point2D Max
        {
            get { return _max; }
            set { _max = value; }
        }

        /// <summary>
        /// Posizione min griglia asse x,y
        /// </summary>
        public Point2D Min
        {
            get { return _min; }
            set { _min = value; }
        }

        /// <summary>
        /// Automatica
        /// </summary>
        public bool AutoSize
        {
            get { return _autosize; }
            set { _autosize = value; }
        }
        /// <summary>
        /// Posizione Z griglia
        /// </summary>
        public double Z
        {
            get { return _z; }
            set { _z = value; }
        }
        /// <summary>
        /// Mostra griglia
        /// </summary>
        /// <param name="visible">Visibile</param>
        public void Show(bool visible = true)
        {
            Grid g = _model.ActiveViewport.Grid;
            g.Visible = visible;
            // The origin symbol follows the grid's visibility, and its label is always blanked.
            _model.ActiveViewport.OriginSymbol.Visible = visible;
            _model.ActiveViewport.OriginSymbol.LabelOrigin = "";
            // When the grid is hidden, none of the settings below are pushed to the viewport; they
            // are applied on the next Show(true).
            if (!g.Visible) return;
            // to hide it completely, independently to the BorderColor
            g.BorderColor = Color.Transparent;
            g.Lighting = true;
            g.Step = _step;
            g.MajorLinesEvery = _majorLine;
            g.AutoSize = _autosize;
            g.MajorLineColor = _col;
            g.LineColor = _lineCol;
            g.Max = _max;
            g.Min = _min;
            // Only the plane's Z moves; its X and Y origin is always kept at 0.
            g.Plane.Origin = new Point3D(0, 0, _z);
        }

    }
}
