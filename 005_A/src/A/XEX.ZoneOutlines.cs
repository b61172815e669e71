/*
 * Builds the outline segments of zones around a set of soil-zone points, where each zone is the
 * area nearer to one point than to any other, and draws overlay text, lines and chart curves with
 * System.Drawing. The pair-list O overload makes one perpendicular bisector per pair of points.
 * The outline overload takes those bisectors and traces each one across the VolumeVisualization
 * rectangle with the single-bisector tracer, keeping the stretch where that pair are the two
 * nearest points. It then adds runs along the rectangle border, grouped by nearest point, so the
 * bisector list must come from the same points. The remaining methods keep no state between calls:
 * they map coordinates through projection helpers, place text boxes and a repeated label, and draw
 * one segment of each load curve per call.
 */
using XGSLabData.db;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Numerics;
using ValvoZa.Classes.Graphic;
using System.Linq;
using ValvoZa.Classes.Support;

namespace A
{
    //Clase para manejar los análisis del Volume Visualization
    public static partial class XEX
    {
        
        //Dada la lista de balances de application/situations las convierte en objetos tipo RRX para poder trabajar con ellos
        public static List<RRX> O(List<SoilZonePoint> O)
        {
            // Pairs every point with each later one, so n points give n·(n−1)/2 bisectors; for
            // example, 4 points give 6. An empty or single-point list gives an empty list, and
            // passing that as AN to the outline overload makes it return the plain rectangle
            // border. Each bisector keeps both point IDs, the earlier point's first, for the later
            // nearest-pair test.
            List<RRX> _result1 = new List<RRX>();

            LLX _pt1, _pt2;

            if (O.Count() > 0)
            {
                int _i;

                for (_i = 0; _i < O.Count(); _i++)
                {
                   for (int _j = _i + 1; _j < O.Count(); _j++)
                    {
                        // Z is forced to 0, so only the X/Y plane counts for the bisector.
                        _pt1 = new LLX(O[_i].X, O[_i].Y, 0);
                        _pt2 = new LLX(O[_j].X, O[_j].Y, 0);
                        _result1.Add(XEX.O(_pt1, _pt2, O[_i].ID, O[_j].ID));
                    }
                }
            }

            return _result1;
        }

        public static List<JLX> O(List<SoilZonePoint> O, List<RRX> AN, VolumeVisualization NN, PlotArea XN, double FN)
        {
            // A bisector segment longer than FN is kept twice, once tagged with each of its two
            // point IDs, so each zone can collect its own edges by ID. Border runs are then tagged
            // with the ID of the nearest point.
            double _yStep = 5000;
            int _idTmp = 0, _idTmpOld = 0;
            bool _isSLdefined = false;
            double _xStart = 0, _yStart = 0, _xEnd = 0, _yEnd = 0;
            double _distTmp, _minDist, _xOld, _yOld, _x, _y, _xMed, _yMed;

            List<JLX> _resultTmp = new List<JLX>();

            JLX _result1;

            foreach (RRX _bisectriz in AN)
            {
                _isSLdefined = false;

                // Traces the stretch of this bisector that separates its two zones. If no stretch
                // was found, start and end stay as constructed, and only a length above FN,
                // measured by FieldGeometry.O on both 3D endpoints, is kept.
                _result1 = XEX.O(O, _bisectriz, NN, XN, FN);

                if (FieldGeometry.O(_result1.Start.X, _result1.Start.Y, _result1.Start.Z, _result1.End.X, _result1.End.Y, _result1.End.Z) > FN)
                {
                    _resultTmp.Add(new JLX(_result1.Start, _result1.End, 0, 0, "", "", _bisectriz.Idx1, 0,0,0,0,false,false,false,false));
                    _resultTmp.Add(new JLX(_result1.Start, _result1.End, 0, 0, "", "", _bisectriz.Idx2, 0,0,0,0,false,false,false,false));
                }
            }

            if (AN.Count() > 0)
            {
                _isSLdefined = false;

                // _ax 0 walks the xd1 edge and then the yd1 edge of the NN rectangle, and _ax 1
                // walks the xd2 edge and then the yd2 edge, each split into 5000 equal steps.
                for (int _ax = 0; _ax < 2; _ax++)
                {
                    _yStep = (NN.yd2 - NN.yd1) / 5000;

                    for (int _y_loop = 1; _y_loop <= 5000; _y_loop++)
                    {
                        // Each step is labelled with the point nearest its midpoint; the 1.0E+10
                        // start must exceed any real distance.
                        _minDist = 1.0E+10;

                        _y = NN.yd1 + ((_y_loop - 1) * _yStep);
                        _x = NN.xd1 + ((NN.xd2 - NN.xd1) * _ax);

                        _yOld = NN.yd1 + (_y_loop * _yStep);
                        _xOld = NN.xd1 + ((NN.xd2 - NN.xd1) * _ax);

                        _xMed = (_x + _xOld) / 2;
                        _yMed = (_y + _yOld) / 2;

                        _distTmp = 0;

                        foreach (SoilZonePoint _elem in O)
                        {
                            _distTmp = FieldGeometry.O(_xMed, _yMed, 0, _elem.X, _elem.Y, 0);

                            if (_distTmp < _minDist)
                            {
                                _minDist = _distTmp;
                                _idTmp = _elem.ID;
                            }
                        }

                        // A run is a series of consecutive steps with the same nearest ID. Step 1
                        // always opens one, and each matching step moves the run's end to the far
                        // end of the step. For example, yd1 = 0 and yd2 = 5000 give 1-unit steps,
                        // and a run over steps 1–10 spans y 0 to 10.
                        if (_idTmp == _idTmpOld || _y_loop == 1)
                        {
                            if (_isSLdefined == false)
                            {
                                _isSLdefined = true;
                                _xStart = _x;
                                _yStart = _y;
                                _idTmpOld = _idTmp;
                            }

                            _xEnd = _xOld;
                            _yEnd = _yOld;
                        }

                        // && binds before ||. When the nearest ID changes, the open run is emitted
                        // with the previous ID, and the next step with an unchanged ID opens the
                        // new run at its own start. Step 5000 closes the open run, so no run
                        // crosses onto the next edge.
                        if (_isSLdefined && _idTmp != _idTmpOld || _y_loop == 5000)
                        {
                            _isSLdefined = false;
                            _result1 = new JLX(new LLX(_xStart, _yStart, 0), new LLX(_xEnd, _yEnd, 0), 0, 0, "", "", _idTmpOld, 0,0,0,0, false, false, false, false);
                            _resultTmp.Add(_result1);
                        }

                        // Updated after both checks so the next step compares against this step's
                        // ID.
                        _idTmpOld = _idTmp;

                    }

                    // _yStep is reused here as the x step length for the edges along x.
                    _yStep = (NN.xd2 - NN.xd1) / 5000;

                    for (int _x_loop = 1; _x_loop <= 5000; _x_loop++)
                    {
                        _minDist = 1.0E+10;

                        _x = NN.xd1 + ((_x_loop - 1) * _yStep);
                        _y = NN.yd1 + ((NN.yd2 - NN.yd1) * _ax);

                        _xOld = NN.xd1 + (_x_loop * _yStep);
                        _yOld = NN.yd1 + ((NN.yd2 - NN.yd1) * _ax);

                        _xMed = (_x + _xOld) / 2;
                        _yMed = (_y + _yOld) / 2;

                        _distTmp = 0;

                        foreach (SoilZonePoint _elem in O)
                        {
                            _distTmp = FieldGeometry.O(_xMed, _yMed, 0, _elem.X, _elem.Y, 0);

                            if (_distTmp < _minDist)
                            {
                                _minDist = _distTmp;
                                _idTmp = _elem.ID;
                            }
                        }

                        if (_idTmp == _idTmpOld || _x_loop == 1)
                        {
                            if (_isSLdefined == false)
                            {
                                _isSLdefined = true;
                                _xStart = _x;
                                _yStart = _y;
                                _idTmpOld = _idTmp;
                            }

                            _xEnd = _xOld;
                            _yEnd = _yOld;
                        }

                        if (_isSLdefined && _idTmp != _idTmpOld || _x_loop == 5000)
                        {
                            _isSLdefined = false;
                            _result1 = new JLX(new LLX(_xStart, _yStart, 0), new LLX(_xEnd, _yEnd, 0), 0, 0, "", "", _idTmpOld, 0,0,0,0, false, false, false, false); 
                            _resultTmp.Add(_result1);
                        }

                        _idTmpOld = _idTmp;

                    }
                    
                }
            }
            else //Si no se ha definido ninguna bisectriz las líneas son las limitadoras del dibujo
            {
                // With no bisectors, the outline is the NN rectangle itself: four edges from
                // (xd1,yd1) to (xd1,yd2) to (xd2,yd2) to (xd2,yd1) and back, each tagged with −1.
                _result1 = new JLX(new LLX(NN.xd1, NN.yd1, 0), new LLX(NN.xd1, NN.yd2, 0), 0, 0, "", "", -1, 0,0,0,0, false, false, false, false);
                _resultTmp.Add(_result1);

                _result1 = new JLX(new LLX(NN.xd1, NN.yd2, 0), new LLX(NN.xd2, NN.yd2, 0), 0, 0, "", "", -1, 0, 0, 0, 0, false, false, false, false);
                _resultTmp.Add(_result1);

                _result1 = new JLX(new LLX(NN.xd2, NN.yd2, 0), new LLX(NN.xd2, NN.yd1, 0), 0, 0, "", "", -1, 0, 0, 0, 0, false, false, false, false);
                _resultTmp.Add(_result1);

                _result1 = new JLX(new LLX(NN.xd2, NN.yd1, 0), new LLX(NN.xd1, NN.yd1, 0), 0, 0, "", "", -1, 0, 0, 0, 0, false, false, false, false);
                _resultTmp.Add(_result1);
            }

            return _resultTmp;
        }


        //Dos puntos -> Recta
        public static RRX O(LLX O, LLX AN, int NN, int XN)
        {
            // Builds the perpendicular bisector of O and AN as a = ΔX, b = ΔY and c = −a·mx −
            // b·my, where (mx, my) is the midpoint, so a·x + b·y + c = 0 holds on points
            // equidistant from both. For example, (0,0) and (4,2) give midpoint (2,1) and 4x + 2y
            // − 10 = 0. NN and XN are passed through as the pair's IDs.
            double _result1 = 0, _result2 = 0;

            LLX _semi = new LLX((O.X + AN.X) /2 , (O.Y + AN.Y)/2, (O.Z + AN.Z)/2);

            double _inter = AN.X - O.X;

            _result1 = AN.Y - O.Y;
            _result2 = (_inter * (-_semi.X)) - (_result1 * _semi.Y);
            
            RRX _result = new RRX(_inter, _result1, _result2, NN, XN);

            return _result;
        }


        //Dada la lista de balances de application/situations, la bisectriz y el volume visualization define todas la rectas necesarias.
        public static JLX O(List<SoilZonePoint> O, RRX AN, VolumeVisualization NN, PlotArea XN, double FN)
        {
            // Uses one step per 5 units of the larger of XN.NN − XN.O and |XN.XN − XN.AN|, rounded
            // up; for example, 1000 and 600 give 200 steps. A zero span gives zero steps and an
            // untouched result.
            int _numStep = System.Convert.ToInt32(Math.Ceiling(System.Convert.ToDouble(Math.Max(XN.NN - XN.O, Math.Abs(XN.XN - XN.AN)) / 5)));

            double _minDist, _distTmp, _x, _y, _xOld, _yOld, _xMed, _yMed;
            int _id = 0;

            bool _isInterSec = false, _is_X_2_Y = false;

            // Start and End are filled in place as matches are found; Z is never set here.
            JLX _result1 = new JLX(new LLX(),new LLX(),0,0,"","",0,0,0,0,0, false, false, false, false);

            //este if define si la linea que hay que pasar es paralela al eje x o al eje y
            if (Math.Abs(AN.fRes / AN.bestZfi) > 1)
            {
                // Reads AN as fRes·x + bestZfi·y + MaxAbsGRegion = 0. Steep lines (|fRes/bestZfi|
                // > 1) are sampled along y and solved for x, and flat ones along x, so a step
                // never moves further along the other axis than along the sampled one.
                double _yStep = (NN.yd2 - NN.yd1) / _numStep;

                for (int _y_loop = 1; _y_loop <= _numStep; _y_loop++)
                {
                    _minDist = 1.0E+10;

                    _y = NN.yd1 + ((_y_loop - 1) * _yStep);
                    _x = -(AN.bestZfi / AN.fRes) * _y - (AN.MaxAbsGRegion / AN.fRes);

                    _yOld = NN.yd1 + (_y_loop * _yStep);
                    _xOld = -(AN.bestZfi / AN.fRes) * _yOld - (AN.MaxAbsGRegion / AN.fRes);

                    _xMed = (_x + _xOld) / 2;
                    _yMed = (_y + _yOld) / 2;

                    // Midpoints for which this XEX.O check returns true are skipped entirely: they
                    // neither extend nor end a run.
                    if (!XEX.O(NN, _xMed, _yMed, 0, FN, false, 0, 0, 0))
                    {
                        _distTmp = 0;

                        // Finds the nearest point to the midpoint. On equal distances the earlier
                        // point in the list wins, because only a strictly smaller distance
                        // replaces it.
                        foreach (SoilZonePoint _elem in O)
                        {
                            _distTmp = FieldGeometry.O(_xMed, _yMed, 0, _elem.X, _elem.Y, 0);

                            if (_distTmp < _minDist)
                            {
                                _minDist = _distTmp;
                                _id = _elem.ID;
                            }
                        }

                        int _id2 = 0;
                        _minDist = 1.0E+10;
                        double _dist2;

                        // Finds the second-nearest point, leaving out every point with the nearest
                        // one's ID; if no other ID exists, _id2 stays 0.
                        foreach (SoilZonePoint _elem in O.Where(x => x.ID != _id))
                        {
                            _dist2 = FieldGeometry.O(_xMed, _yMed, 0, _elem.X, _elem.Y, 0);

                            if (_dist2 < _minDist)
                            {
                                _minDist = _dist2;
                                _id2 = _elem.ID;
                            }
                        }

                        // A midpoint on the bisector is equidistant from both of its points, but
                        // it lies on their shared zone edge only when those two are also the
                        // nearest two. Only such steps extend the segment: the first match fixes
                        // Start, and each later match moves End.
                        if (_id == AN.Idx1 && _id2 == AN.Idx2 || _id == AN.Idx2 && _id2 == AN.Idx1)
                        {
                            if (!_isInterSec)
                            {
                                _isInterSec = true;
                                _result1.Start.X = _x;
                                _result1.Start.Y = _y;
                            }

                            _is_X_2_Y = true;

                            _result1.End.X = _xOld;
                            _result1.End.Y = _yOld;
                        }
                        else
                        {
                            // After the first run of matches, the first non-matching step ends the
                            // trace, so only the first connected stretch along the sampled axis is
                            // returned.
                            if (_is_X_2_Y)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            else if (Math.Abs(AN.fRes / AN.bestZfi) <= 1)
            {
                // Same trace with x as the sampled axis; y comes from the line equation divided by
                // bestZfi.
                double _xStep = (NN.xd2 - NN.xd1) / _numStep;

                for (int _x_loop = 1; _x_loop <= _numStep; _x_loop++)
                {
                    _minDist = 1.0E+10;

                    _x = NN.xd1 + ((_x_loop - 1) * _xStep);
                    _y = -(AN.fRes / AN.bestZfi) * _x - (AN.MaxAbsGRegion / AN.bestZfi);

                    _xOld = NN.xd1 + (_x_loop * _xStep);
                    _yOld = -(AN.fRes / AN.bestZfi) * _xOld - (AN.MaxAbsGRegion / AN.bestZfi);

                    _xMed = (_x + _xOld) / 2;
                    _yMed = (_y + _yOld) / 2;

                    if (!XEX.O(NN, _xMed, _yMed, 0, FN, false, 0, 0, 0))
                    {
                        _distTmp = 0;

                        foreach (SoilZonePoint _elem in O)
                        {
                            _distTmp = FieldGeometry.O(_xMed, _yMed, 0, _elem.X, _elem.Y, 0);

                            if (_distTmp < _minDist)
                            {
                                _minDist = _distTmp;
                                _id = _elem.ID;
                            }
                        }

                        int _id2 = 0;
                        _minDist = 1.0E+10;
                        double _dist2;

                        foreach (SoilZonePoint _elem in O.Where(x => x.ID != _id))
                        {
                            _dist2 = FieldGeometry.O(_xMed, _yMed, 0, _elem.X, _elem.Y, 0);

                            if (_dist2 < _minDist)
                            {
                                _minDist = _dist2;
                                _id2 = _elem.ID;
                            }
                        }

                        if (_id == AN.Idx1 && _id2 == AN.Idx2 || _id == AN.Idx2 && _id2 == AN.Idx1)
                        {
                            if (!_isInterSec)
                            {
                                _isInterSec = true;

                                _result1.Start.X = _x;
                                _result1.Start.Y = _y;
                            }

                            _is_X_2_Y = true;

                            _result1.End.X = _xOld;
                            _result1.End.Y = _yOld;
                        }
                        else
                        {
                            if (_is_X_2_Y)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            // If fRes and bestZfi are both zero, the ratio is NaN, both tests fail, and the
            // segment comes back as constructed. The same happens when no step matched the pair.
            return _result1;
        }

        public static void O(StringFormat O, Graphics AN, PlotArea NN, string XN, string FN,
            string JN, string EN, string CN)
        {
            // Draws the concatenation CN + XN + FN + JN + EN sixteen times in a 4×4 grid, in
            // translucent grey (alpha 120), with the font family named by SIX.O(5951) at size 30.
            Font _font = new Font(SIX.O(5951), 30, FontStyle.Regular);
            // Grid spacing is a quarter of each span, truncated: _dif2 from |NN.XN − NN.AN| steps
            // x, and _dif1 from |NN.NN − NN.O| steps y. For example, 1200 and 800 give x = 40,
            // 340, 640, 940 and y = 40, 240, 440, 640.
            int _dif1 = Convert.ToInt32(Math.Truncate(Math.Abs((NN.NN - NN.O)) / 4D));
            int _dif2 = Convert.ToInt32(Math.Truncate(Math.Abs((NN.XN - NN.AN)) / 4D));

            int _i = 0, _j = 0;

            SolidBrush _solidBrush = new SolidBrush(Color.FromArgb(120, 220, 220, 220));

            string _msg1 = $"{CN}" + $"{XN}" + $"{FN}" + $"{JN}" + $"{EN}";

            for (int _i1 = 0; _i1 < 4; _i1++)
            {
                for (int _j1 = 0; _j1 < 4; _j1++)
                {
                    AN.DrawString(_msg1, _font, _solidBrush, _i + 40, _j + 40, O);
                    _i += _dif2;
                }

                // x restarts at the 40 offset for every row.
                _i = 0;
                _j += _dif1;
            }
        }

        /// <summary>
        /// Esta función dibuja los textBox que van orientados al polígono
        /// </summary>
        public static void O(double O, double AN, string NN, int XN, List<ValvoZa.Classes.Support.TextBoxDistrib> FN,
            Font JN, Font EN, StringFormat CN, Graphics UN, bool RN = false)
        {
            // Draws each text box whose InVolViz is set: a background fill, a frame or marker
            // chosen by the NN style string, a bold title and its lines. Font sizes and vertical
            // offsets are scaled by O/AN; for example, a 9 pt font with O/AN = 2 becomes 18 pt.
            int _yOfst = 3;
            string[] _lista;
            string _num="", _tipo="";

            SolidBrush _blackBrush;
            SolidBrush _brush;
            Pen _pen = new Pen(Color.Black);
            SolidBrush _airBorder = new SolidBrush(Color.Magenta);

            _blackBrush = new SolidBrush(Color.Black);

            Font _font1, _font2;

            // Scaled sizes are rounded to whole points.
            _font1 = new Font(JN.FontFamily, Convert.ToInt32(Math.Round(JN.Size * O / AN)));
            _font2 = new Font(EN.FontFamily, Convert.ToInt32(Math.Round(EN.Size * O / AN)), FontStyle.Bold);

            // RN selects the alternate look: a pale yellow fill and a pink pen. Otherwise the fill
            // is white, and more opaque (alpha 200) for the SIX.O(5972) style.
            if (RN == false)
            {
                if (NN == SIX.O(5972))
                {
                    _brush = new SolidBrush(Color.FromArgb(200, 255, 255, 255)); 
                }
                else
                {
                    _brush = new SolidBrush(Color.FromArgb(180, 255, 255, 255));
                }
            }
            else
            {
                _brush = new SolidBrush(Color.FromArgb(180, 255, 235, 160));
                _pen.Color = Color.FromArgb(255, 179, 236);
            }

            foreach (var _txtBox in FN)
            {
                if (_txtBox.InVolViz)
                {
                    UN.FillRectangle(_brush, _txtBox.R);

                    // This style frames the box with a 2-pixel magenta pen and draws a dashed
                    // vertical guide at the anchor's X between y = (int)O and y = 0. The new pen
                    // replaces _pen for the rest of the loop, so later boxes also draw with it.
                    if (NN == SIX.O(5972))
                    {
                        _pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        _pen = new Pen(Color.Magenta);
                        _pen.Width = 2;
                        UN.DrawRectangle(_pen, _txtBox.R);

                        _pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                        UN.DrawLine(_pen, (float)_txtBox.X, (int)O, (float)_txtBox.X, 0);
                    }
                    else if (NN == SIX.O(5977) || NN == SIX.O(5982))
                    {
                        // These two styles mark the anchor (X, Y) with a 10-pixel magenta dot
                        // centred on it. With RN set, they also frame the box and draw a leader
                        // chosen by Orientation: TopRight to the box's bottom-left, TopLeft to
                        // bottom-right, BottomLeft to top-right, and BottomRight to top-left.
                        UN.FillEllipse(_airBorder, (float)_txtBox.X - 5, (float)_txtBox.Y - 5, 10, 10);

                        if (RN == true)
                        {
                            UN.DrawRectangle(_pen, _txtBox.R);

                            switch (_txtBox.Orientation)
                            {
                                case XGSLabGlobals.Enums.OrientationTxtBox.None:
                                    break;
                                case XGSLabGlobals.Enums.OrientationTxtBox.TopRight:
                                    UN.DrawLine(_pen, (float)_txtBox.X, (float)_txtBox.Y, _txtBox.R.X, _txtBox.R.Y + _txtBox.R.Height);
                                    break;
                                case XGSLabGlobals.Enums.OrientationTxtBox.TopLeft:
                                    UN.DrawLine(_pen, (float)_txtBox.X, (float)_txtBox.Y, _txtBox.R.X + _txtBox.R.Width, _txtBox.R.Y + _txtBox.R.Height);
                                    break;
                                case XGSLabGlobals.Enums.OrientationTxtBox.BottomLeft:
                                    UN.DrawLine(_pen, (float)_txtBox.X, (float)_txtBox.Y, _txtBox.R.X + _txtBox.R.Width, _txtBox.R.Y);
                                    break;
                                case XGSLabGlobals.Enums.OrientationTxtBox.BottomRight:
                                    UN.DrawLine(_pen, (float)_txtBox.X, (float)_txtBox.Y, _txtBox.R.X, _txtBox.R.Y);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else if (NN == SIX.O(5987))
                    {
                        _pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        UN.DrawRectangle(_pen, _txtBox.R);
                    }

                    //Mostrar Titulo
                    UN.DrawString(_txtBox.Title, _font2, _blackBrush,
                        _txtBox.R.X + 5, _txtBox.R.Y + (int)Math.Round(_yOfst * O / AN), CN);

                    if (RN == false)
                    {
                        for (int _i = 0; _i < _txtBox.Lines.GetLength(0); _i++)
                        {
                            _num = "";
                            _tipo = "";

                            // Each line is split on tabs. The first field, trimmed at the end and
                            // passed through XL.AN with 15, is drawn followed by the second field;
                            // the length check keeps tab-free lines from failing, and fields past
                            // the second are not drawn.
                            _lista = _txtBox.Lines[_i].Split('\t');

                            _num = _txtBox.Lines[_i].Split('\t')[0].TrimEnd();
                            if (_lista.Length > 1)
                            {
                                _tipo = _txtBox.Lines[_i].Split('\t')[1];
                            }
                            UN.DrawString(XL.AN(_num, 15) + _tipo,
                                _font1, _blackBrush, _txtBox.R.X + 5, _txtBox.R.Y + (int)Math.Round((_yOfst + (_i + 1) * XN) * O / AN), CN);
                        }
                    }

                    else
                    {
                        // With RN set, lines are drawn as stored, tabs included.
                        for (int _i = 0; _i < _txtBox.Lines.GetLength(0); _i++)
                        {
                            UN.DrawString(_txtBox.Lines[_i],
                                _font1, _blackBrush, _txtBox.R.X + 5, _txtBox.R.Y + (int)Math.Round((_yOfst + (_i + 1) * XN) * O / AN), CN);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Esta función dibuja una línea con los parámetros dados y la muestra en el PictureBox
        /// </summary>
        public static void O(double O, double AN, double NN, double XN, double FN, double JN,
            double EN, double CN, Bitmap UN, Pen RN, SolidBrush VN, VolumeVisualization IN, PlotArea QN, Graphics BN, PictureBox PN)
        {
            // Builds a segment from the six coordinates and draws it through ChartBase.O with the
            // given pens, views and graphics. It then assigns UN to PN.Image so the PictureBox
            // shows that bitmap.
            JLX _result = new JLX(O, AN, NN, XN, FN, JN);

            ChartBase.O(RN, VN, false, _result, IN, EN, QN, BN, CN);

            PN.Image = UN;
        }

        public static void O(double O, double AN, double NN, double XN, double FN, double JN,
            AxonometricParams EN, Pen CN, VolumeVisualization UN, PlotArea RN, Graphics VN)
        {
            LLX _result1;

            LLX _result2;

            double _yDelta_2_L3 = 0;
            double _xDelta_3_L5 = 0;
            double _yDelta_1_L3 = 0;
            double _yDelta_2_M1 = 0;

            // Projects the points (O, AN, NN) and (XN, FN, JN) with UN.alfa, RN.NN and EN, and
            // joins them with pen CN. The offsets must be filled from UN first, because both
            // projections read _yDelta_1_L3 and _xDelta_3_L5.
            XEX.O(UN, ref _yDelta_1_L3, ref _xDelta_3_L5, ref _yDelta_2_L3, ref _yDelta_2_M1);

            _result1 = XEX.O(O, AN, NN, UN.alfa, _yDelta_1_L3, _xDelta_3_L5, RN.NN, EN);

            _result2 = XEX.O(XN, FN, JN, UN.alfa, _yDelta_1_L3, _xDelta_3_L5, RN.NN, EN);

            VN.DrawLine(CN, Convert.ToSingle(_result1.X), Convert.ToSingle(_result1.Y), Convert.ToSingle(_result2.X),
                Convert.ToSingle(_result2.Y));

        }

        public static void O(ref double O, ref double AN, ref double NN, double[,] XN, double[,] FN, double[,] JN,
            int EN, int CN, int UN, int RN, double VN, TCX IN)
        {
            // Reads entry [EN, CN] from the three grids. The first two values go through XEX.O and
            // XEX.NN with UN, RN, VN (passed twice) and IN; the third is copied unchanged.
            O = XEX.O(UN, RN, XN[EN, CN], VN, VN, IN);

            AN = XEX.NN(UN, RN, FN[EN, CN], VN, VN, IN);

            NN = JN[EN, CN];
        }

        public static void O(ref float O, ref float AN, ref float NN, float[,] XN, float[,] FN, float[,] JN,
            int EN, int CN, int UN, int RN, float VN, TCX IN)
        {
            // Float twin of the overload above, using XEX.AN and XEX.XN for the first two values.
            O = XEX.AN(UN, RN, XN[EN, CN], VN, VN, IN);

            AN = XEX.XN(UN, RN, FN[EN, CN], VN, VN, IN);

            NN = JN[EN, CN];
        }

        /// <summary>
        /// Esta función lo que hace es localizar cada uno de los puntos de ménsula que tenía una celda.
        /// </summary>
        public static double[] O(NetsCell O,
            ref FLX AN, double NN, AreaVisualization XN, double FN, PlotArea JN, XGSLabGlobals.Enums.NetsCellPoint EN)
        {
            // Sets AN to one of four points at distance NN from the cell centre (Xc, Yc), chosen
            // by EN, then returns ProjectToArea of it. With rotation 0, P1 is (Xc, Yc + NN) and P2
            // is (Xc, Yc − NN), and P2 is always P1 reflected through the centre. P3 and P4 use
            // P1's formula with the rotation shifted by plus and minus the same constant. Any
            // other EN leaves AN as passed in.
            FLX _webCenter = new FLX(O.Xc, O.Yc);
            double _rotation = O.Rotation;

            switch (EN)
            {
                case XGSLabGlobals.Enums.NetsCellPoint.P1:
                    AN = new FLX(_webCenter.X - NN * Math.Sin(_rotation), _webCenter.Y + NN * Math.Cos(_rotation));
                    break;
                case XGSLabGlobals.Enums.NetsCellPoint.P2:
                    AN = new FLX(_webCenter.X + NN * Math.Sin(_rotation), _webCenter.Y - NN * Math.Cos(_rotation));
                    break;
                case XGSLabGlobals.Enums.NetsCellPoint.P3:
                    AN = new FLX(_webCenter.X - NN * Math.Sin(_rotation + 2.0943951023931953), _webCenter.Y + NN * Math.Cos(_rotation + 2.0943951023931953));
                    break;
                case XGSLabGlobals.Enums.NetsCellPoint.P4:
                    AN = new FLX(_webCenter.X - NN * Math.Sin(_rotation - 2.0943951023931953), _webCenter.Y + NN * Math.Cos(_rotation - 2.0943951023931953));
                    break;
            }

            return XEX.ProjectToArea(AN, XN, FN, JN);
        }

        public static void O(
            ref double O, ref double AN, ref double NN, double XN, double FN, double JN, double EN, double CN, double UN, TCX RN)
        {
            // Offsets (XN, FN) by CN·RN.IN/UN along angle RN.EN + π/2, which is (−sin, cos) of
            // RN.EN. With RN.EN = 0, O stays XN and AN becomes FN + CN·RN.IN/UN. NN is JN lowered
            // by EN·RN.VN/UN.
            O = XN + (CN * (RN.IN / UN)) * Math.Cos(RN.EN + Convert.ToDouble(Math.PI / 2));

            AN = FN + (CN * RN.IN / UN) * Math.Sin(RN.EN + Convert.ToDouble(Math.PI / 2));

            NN = JN - (EN * RN.VN / UN);
        }

        public static void O(ref double O, ref double AN, double NN, double XN, double FN, double JN, double EN, TCX CN)
        {
            // O is NN plus JN scaled by CN.IN/EN, and AN is XN minus FN scaled by CN.VN/EN, so a
            // growing FN lowers AN. For example, NN = 100, JN = 5, CN.IN = 2 and EN = 1 give O =
            // 110.
            O = NN + ((JN * CN.IN) / EN);

            AN = XN - ((FN * CN.VN) / EN);
        }

        public static void LCResultsTSV(int iLim, int i, double norm, double normv, double yMinAxis, WUX oLcParam, ValvoZa.Classes.Support.FD_LC_TSV LcResTSV, PlotArea oScr, XGSLabGlobals.Enums.XGSLabModule oModule, bool bCalculatedLim, ComplexPart oPart, System.Drawing.Graphics objGraph, ChartSettings moParam)
        {
            System.Drawing.Pen dashDashPen, dashPen, objPen1;
            // Draws the piece between samples i and i + 1 of each load curve, so it is called once
            // per i, and both i and i + 1 must be valid in every array read. Sample k sits at x =
            // round(k·oLcParam.EN·norm) and y = oScr.NN − round(value·normv − yMinAxis); for
            // example, i = 3, EN = 2 and norm = 10 give x from 60 to 80.
            objPen1 = new System.Drawing.Pen(System.Drawing.Color.Black);

            dashDashPen = new System.Drawing.Pen(System.Drawing.Color.Black);
            dashPen = new System.Drawing.Pen(System.Drawing.Color.Black);

            double _hMin, _hGroundMin;
            _hMin = -1000000.0;
            _hGroundMin = -1000000.0;

            objPen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            dashPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;

            double _yMin_0;
            double _yMin_1;

            // The main curve uses the part chosen by oPart; any other value falls back to
            // Magnitude.
            switch ((int)oPart)
            {
                case (int)ComplexPart.Magnitude:
                    _yMin_0 = LcResTSV.FieldArray[i].Magnitude * normv;
                    _yMin_1 = LcResTSV.FieldArray[i + 1].Magnitude * normv;

                    break;
                case (int)ComplexPart.Real:
                    _yMin_0 = LcResTSV.FieldArray[i].Real * normv;
                    _yMin_1 = LcResTSV.FieldArray[i + 1].Real * normv;

                    break;
                case (int)ComplexPart.Imaginary:
                    _yMin_0 = LcResTSV.FieldArray[i].Imaginary * normv;
                    _yMin_1 = LcResTSV.FieldArray[i + 1].Imaginary * normv;

                    break;

                default:
                    _yMin_0 = LcResTSV.FieldArray[i].Magnitude * normv;
                    _yMin_1 = LcResTSV.FieldArray[i + 1].Magnitude * normv;

                    break;
            }

            // Colours come from moParam.NN by fixed index: 18 for the main curve, 11 for Vrif, 12
            // for Ut, 15 for Us, 13 for Ust and 16 for Uss.
            objPen1.Color = moParam.NN[18];

            objGraph.DrawLine(objPen1, Convert.ToInt32(Math.Round((i) * oLcParam.EN * norm, 0)),
                oScr.NN - Convert.ToInt32(Math.Round(_yMin_0 - yMinAxis, 0)), Convert.ToInt32(Math.Round((i + 1) * oLcParam.EN * norm, 0)),
                oScr.NN - Convert.ToInt32(Math.Round(_yMin_1 - yMinAxis, 0)));

            // Real and Imaginary draw only the main curve; the reference and limit curves below
            // are drawn for Magnitude and any other part.
            switch (oPart)
            {
                case ComplexPart.Real:
                    break;

                case ComplexPart.Imaginary:
                    break;

                default:

                    double _y1 = Complex.Abs(LcResTSV.Ust[i]) * normv;
                    double _y2 = Complex.Abs(LcResTSV.Ust[i + 1]) * normv;

                    // If either end of the Ust piece is zero, both become zero, which also stops
                    // the Ut and Ust pieces below from drawing.
                    if (_y1 == 0 || _y2 == 0)
                    {
                        _y1 = 0;
                        _y2 = 0;
                    }

                    if (_y1 > _hMin)
                    {
                        _hMin = _y1;
                    }
                    if (_y2 > _hMin)
                    {
                        _hMin = _y2;
                    }

                    double _y3 = Complex.Abs(LcResTSV.Uss[i]) * normv;

                    if (_y3 > _hGroundMin)
                    {
                        _hGroundMin = _y3;
                    }

                    double _y4 = Complex.Abs(LcResTSV.Uss[i + 1]) * normv;

                    if (_y4 > _hGroundMin)
                    {
                        _hGroundMin = _y4;
                    }

                    dashPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    dashPen.Color = moParam.NN[11];

                    // The Vrif piece is drawn only when both ends are nonzero and their scaled
                    // magnitudes stay under 1.0E+9. FieldCalculation plots the real part; other
                    // modules plot the magnitude.
                    if (Complex.Abs(LcResTSV.Vrif[i]) * normv < 1.0E+9)
                    {
                        if (Complex.Abs(LcResTSV.Vrif[i + 1]) * normv < 1.0E+9)
                        {
                            if (LcResTSV.Vrif[i] != 0)
                            {
                                if (LcResTSV.Vrif[i + 1] != 0)
                                {
                                    if (oModule == XGSLabGlobals.Enums.XGSLabModule.FieldCalculation)
                                    {
                                        objGraph.DrawLine(dashPen, Convert.ToInt32(Math.Round((i) * oLcParam.EN * norm, 0)),
                                            oScr.NN - Convert.ToInt32(Math.Round(LcResTSV.Vrif[i].Real * normv - yMinAxis, 0)), Convert.ToInt32(Math.Round((i + 1) * oLcParam.EN * norm, 0)),
                                            oScr.NN - Convert.ToInt32(Math.Round(LcResTSV.Vrif[i + 1].Real * normv - yMinAxis, 0)));
                                    }
                                    else
                                    {
                                        objGraph.DrawLine(dashPen, Convert.ToInt32(Math.Round((i) * oLcParam.EN * norm, 0)),
                                            oScr.NN - Convert.ToInt32(Math.Round(Complex.Abs(LcResTSV.Vrif[i]) * normv - yMinAxis, 0)), Convert.ToInt32(Math.Round((i + 1) * oLcParam.EN * norm, 0)),
                                            oScr.NN - Convert.ToInt32(Math.Round(Complex.Abs(LcResTSV.Vrif[i + 1]) * normv - yMinAxis, 0)));
                                    }
                                }
                            }
                        }
                    }

                    // Limit curves appear when bCalculatedLim is set or in FieldCalculation: iLim
                    // 1 draws Ut and Us, 3 draws Ust and Uss, and 2 draws all four. Ut and Ust are
                    // skipped when the Ust ends were zeroed, Ut and Us also need scaled magnitudes
                    // under 1.0E+9, and Uss has no check.
                    if (bCalculatedLim || oModule == XGSLabGlobals.Enums.XGSLabModule.FieldCalculation)
                    {
                        if (iLim == 1 || iLim == 2)
                        {
                            if (_y1 != 0 && _y2 != 0)
                            {
                                dashDashPen.Color = moParam.NN[12];
                                if (Complex.Abs(LcResTSV.Ut[i]) * normv < 1.0E+9)
                                {
                                    if (Complex.Abs(LcResTSV.Ut[i + 1]) * normv < 1.0E+9)
                                    {
                                        objGraph.DrawLine(dashDashPen, Convert.ToInt32(Math.Round((i) * oLcParam.EN * norm, 0)),
                                            oScr.NN - Convert.ToInt32(Math.Round(Complex.Abs(LcResTSV.Ut[i]) * normv - yMinAxis, 0)), Convert.ToInt32(Math.Round((i + 1) * oLcParam.EN * norm, 0)),
                                            oScr.NN - Convert.ToInt32(Math.Round(Complex.Abs(LcResTSV.Ut[i + 1]) * normv - yMinAxis, 0)));
                                    }
                                }
                            }
                            dashDashPen.Color = moParam.NN[15];
                            if (Complex.Abs(LcResTSV.Us[i]) * normv < 1.0E+9)
                            {
                                if (Complex.Abs(LcResTSV.Us[i + 1]) * normv < 1.0E+9)
                                {
                                    objGraph.DrawLine(dashDashPen, Convert.ToInt32(Math.Round((i) * oLcParam.EN * norm, 0)),
                                        oScr.NN - Convert.ToInt32(Math.Round(Complex.Abs(LcResTSV.Us[i]) * normv - yMinAxis, 0)), Convert.ToInt32(Math.Round((i + 1) * oLcParam.EN * norm, 0)),
                                        oScr.NN - Convert.ToInt32(Math.Round(Complex.Abs(LcResTSV.Us[i + 1]) * normv - yMinAxis, 0)));
                                }
                            }
                        }

                        if (iLim == 3 || iLim == 2)
                        {
                            if (_y1 != 0 && _y2 != 0)
                            {
                                dashDashPen.Color = moParam.NN[13];
                                objGraph.DrawLine(dashDashPen, Convert.ToInt32(Math.Round((i) * oLcParam.EN * norm, 0)),
                                    oScr.NN - Convert.ToInt32(Math.Round(_y1 - yMinAxis, 0)), Convert.ToInt32(Math.Round((i + 1) * oLcParam.EN * norm, 0)),
                                    oScr.NN - Convert.ToInt32(Math.Round(_y2 - yMinAxis, 0)));
                            }
                            dashDashPen.Color = moParam.NN[16];
                            objGraph.DrawLine(dashDashPen, Convert.ToInt32(Math.Round((i) * oLcParam.EN * norm, 0)),
                                oScr.NN - Convert.ToInt32(Math.Round(_y3 - yMinAxis, 0)), Convert.ToInt32(Math.Round((i + 1) * oLcParam.EN * norm, 0)),
                                oScr.NN - Convert.ToInt32(Math.Round(_y4 - yMinAxis, 0)));
                        }
                    }
                    break;
            }
        }
    }
}
