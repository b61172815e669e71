using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection.Emit;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Classes
{
    /// <summary>Wrapper class for creating XY grid</summary>
    public class XglGrid
    {
        #region " Fields "
        private RectangleF _prev_grid_area;
        /// <summary>
        /// Grid spacing used by both CreateXY overloads and by NearestXY; zero or negative gives a
        /// zero or negative line count or a modulo by zero, so it must stay positive.
        /// </summary>
        private float _stepxy = 1f;
        private float _zPlan;
        public RectangleF _grid_area;
        #endregion

        #region " Properties "
        /// <summary>Gets or sets the previous grid area</summary>
        public RectangleF PrevGridArea { get => _prev_grid_area; set => _prev_grid_area = value; }
        /// <summary>Gets the previous grid area</summary>
        public RectangleF PrevGridAreaXY  { get => _prev_grid_area; }
        /// <summary>Gets or sets the grid area</summary>
        public RectangleF GridAreaXY
        {
            get => _grid_area;
            set
            {
                // The old area is saved before the new value lands, so PrevGridArea always holds
                // the area from the assignment before this one.
                _prev_grid_area = _grid_area.CloneEx();
                _grid_area = value;
            }
        }
        /// <summary>Gets or sets the stepxy</summary>
        public float StepXY { get => _stepxy; set => _stepxy = value; }
        /// <summary>Gets the ZPlan</summary>
        public float ZPlan { get => _zPlan; }
        /// <summary>Gets or set the object that define XY grid</summary>
        public List<XglObject> XY { get; set; } = new List<XglObject>();
        /// <summary>Gets or sets the grid color</summary>
        public Color Color { get; set; } = Color.Azure;
        /// <summary>Gets or sets whether the XY grid is enabled</summary>
        public bool EnableXY { get; set; } = true;
        /// <summary>Gets or sets the view port where to show the grid</summary>
        public ViewPortNames ViewPort { get; set; } = ViewPortNames.CadScreen;
        #endregion

        #region " Constructors "
        public XglGrid()
        {
        }
        #endregion

        #region " Methods "
        /// <summary>Creates XY grid to be shown in camera view port</summary>
        /// <param name="stepXY">Gets the distance between XY grid according to camera controller</param>
        public void CreateXY(float stepXY, float zPlan = 0)
        {
            this._zPlan = zPlan;
            this._stepxy = stepXY;
            XY.Clear();
            float w = _grid_area.Size.Width;
            float h = _grid_area.Size.Height;
            // Ceiling adds one more line when the step doesn't divide evenly, e.g. a width of 10
            // with a step of 3 gives 4 steps and 5 vertical lines.
            int wf = (int)Math.Ceiling(w / _stepxy);
            int hf = (int)Math.Ceiling(h / _stepxy);

            XglObject lines = new XglObject { Mode = GLMode.GL_LINES, Marker = ElementsMarker.Grid, ViewPort = ViewPort };

            float cAlpha = 1;
            for (int i = 0; i <= hf; i++)
            {
                #region " Horizontal Lines "
                // Every fifth line from the area origin is drawn at 0.30 alpha and the rest at
                // 0.10, so the major lines fall at 0, 5 and 10 steps.
                cAlpha = (i % 5 == 0) ? 0.30f : 0.10f;  // Only mod every 5th line  
                float yy = _grid_area.Location.Y + (i * _stepxy);
                // Each line adds two vertices because GL_LINES draws a segment for each pair; an
                // odd count would leave the last vertex unused.
                lines.Append(new XglVertex(_grid_area.Location.X, yy, zPlan), Color, cAlpha);   //Start point of grid line
                lines.Append(new XglVertex(_grid_area.Location.X + w, yy, zPlan), Color, cAlpha);   //End point
                #endregion
            }

            for (int i = 0; i <= wf; i++)
            {
                #region " Vertical Lines "
                cAlpha = (i % 5 == 0) ? 0.30f : 0.10f;  // Only mod every 5th line  
                float xx = _grid_area.Location.X + (i * _stepxy);
                lines.Append(new XglVertex(xx, _grid_area.Location.Y, zPlan), Color, cAlpha);   //Start point of grid line
                lines.Append(new XglVertex(xx, _grid_area.Location.Y + h, zPlan), Color, cAlpha);
                #endregion
            }
            // All the lines go into a single XglObject, so the grid is drawn as one primitive
            // batch.
            XY.Add(lines);
        }

        /// <summary>Creates XY grid to be shown in camera view port</summary>
        /// <param name="zPlan">Gets the z plane where the grid lies</param>
        public void CreateXY(float zPlan, float move_x = 0, float move_y = 0)
        {
            this._zPlan = zPlan;
            XY.Clear();

            // The origin is snapped to the nearest grid point, so panning moves the grid in whole
            // steps and the lines stay on round coordinates.
            XglVertex offset = NearestXY(move_x, move_y);
            // Here Size is treated as a far corner, not a width: the extent is Size minus
            // Location, so an area at (2,3) with size (10,8) gives ww 8 and hh 5.
            float ww = _grid_area.Size.Width - _grid_area.Location.X;
            float hh = _grid_area.Size.Height - _grid_area.Location.Y;

            // Abs keeps the count positive when Size is below Location, while ww and hh keep their
            // sign, so the lines then run in the negative direction.
            int wf = (int)Math.Ceiling(Math.Abs(ww) / _stepxy);
            int hf = (int)Math.Ceiling(Math.Abs(hh) / _stepxy);

            // avoid extended iteration
            if (wf> 1000000 || hf > 100000) { return; }

            XglObject lines = new XglObject { Mode = GLMode.GL_LINES, Marker = ElementsMarker.Grid, ViewPort = ViewPort };

            float cAlpha;
            for (int i = 0; i <= hf; i++)
            {
                #region " Horizontal Lines "
                cAlpha = (i % 5 == 0) ? 0.30f : 0.10f;  // Only mod every 5th line  

                lines.Append(new XglVertex(_grid_area.Location.X + offset.X, _grid_area.Location.Y + offset.Y + (i * _stepxy), zPlan), Color, cAlpha);   //Start point of grid line
                lines.Append(new XglVertex(_grid_area.Location.X + offset.X + ww, _grid_area.Location.Y + offset.Y + (i * _stepxy), zPlan), Color, cAlpha);   //End point
                #endregion
            }

            for (int i = 0; i <= wf; i++)
            {
                #region " Vertical Lines "
                cAlpha = (i % 5 == 0) ? 0.30f : 0.10f;  // Only mod every 5th line  

                lines.Append(new XglVertex(_grid_area.Location.X + offset.X + (i * _stepxy), _grid_area.Location.Y + offset.Y, zPlan), Color, cAlpha);   //Start point of grid line
                lines.Append(new XglVertex(_grid_area.Location.X + offset.X + (i * _stepxy), _grid_area.Location.Y + offset.Y + hh, zPlan), Color, cAlpha);   //End point
                #endregion
            }

            XY.Add(lines);
        }

        /// <summary>Gets the nearest point on grid axes</summary>
        public XglVertex NearestXY(float x, float y)
        {
            // Rounds each axis separately to the nearest multiple of the step; a point exactly
            // half a step off goes toward zero because the test is strictly greater than.
            float factor = 0;
            float half_step = _stepxy / 2;
            XglVertex result = new XglVertex(x, y, 0);

            // C# % keeps the sign of x, so Abs gives the distance from the multiple on the zero
            // side; with step 1, -2.7 gives px 0.7 and snaps to -3.
            var px = Math.Abs(x % _stepxy);
            // A remainder of zero means the point is already on a grid line and is kept as it is.
            if (px != 0)
            {
                factor = _stepxy - px;
                if (x >= 0)
                    result.X = ((px > half_step) ? x + factor : x - px);
                else
                    result.X = ((px > half_step) ? x - factor : x + px);
            }

            var py = Math.Abs(y % _stepxy);
            if (py != 0)
            {
                factor = _stepxy - py;
                if (y >= 0)
                    result.Y = ((py > half_step) ? y + factor : y - py);
                else
                    result.Y = ((py > half_step) ? y - factor : y + py);
            }

            return result;
        }
        #endregion
    }
}
