/*
 * Handles hover detection for the drawing control and the helpers it needs: grid rebuild, axes
 * viewport setup, cursor restore and parameter-change handling. HoverLine is the core. It gathers
 * candidate lines near the mouse into _vars.Hovered and flags one as Nearest, using either the
 * R-tree ray search narrowed by Select2DNearest or a scan of every line through IsNear3DSpace. It
 * then rebuilds _markers for the nearest line and sets that line's AnchorPoint and MovePoint from
 * whichever point is closest on screen. In line-drawing modes it can override these with an
 * orthogonal or intersection point. Parameter and layer events route back into grid, axes, R-tree
 * and repaint calls on the same shared fields.
 */
using DevExpress.XtraGrid.Columns;
using SharpGL;
using SharpGL.SceneGraph;
using SharpGL.Shaders;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using XglLibrary.Classes;
using XglLibrary.Classes.ArcBall;
using XglLibrary.Classes.General;
using XglLibrary.Classes.HelpersAndGlobals;
using XglLibrary.Classes.Rtree;
using XglLibrary.Classes.Scenes;
using DevExpress.XtraBars;
using GlmNet;
using System.Data.Common;
using System.Runtime.CompilerServices;

namespace XglLibrary.Controls
{
    public partial class XglDrawBox : DevExpress.XtraEditors.XtraUserControl
    {
        #region Controls
        #endregion

        #region Main objects

        #endregion

        #region Stencil & Planes
        #endregion

        #region Grips
        #endregion

        #region Scene objects
        #endregion

        #region Fields
        #endregion

        #region Events
        #endregion

        #region Variables

        #endregion

        #region Properties
        public ViewMode ViewMode { get; set; }
        #endregion

        #region Grid

        /// <summary>
        /// Rebuilds the XY grid only when forceRefresh is set and the control has a current GL
        /// control, parameters and ShowGrid enabled; otherwise it returns false. The grid is
        /// created lazily on the first call, even when it later returns false.
        /// </summary>
        private bool RefreshGrid(bool forceRefresh = false)
        {
            bool refreshOtherView = false;
            if (_grid == null)
            {
                _grid = new XglGrid();
            }

            if (_gclCurrent == null)
            {
                return false;
            }

            if (_params == null)
            {
                return false;
            }

            if (_params.ShowGrid == false)
            {
                return false;
            }

            // The snap step is copied to the grid before the early-refresh test, so it updates
            // even when CreateXY is not run.
            _grid.StepXY = _params.GridSnap;
            // The grid area is a square centred on the origin with side 2 * Size; for example,
            // Size 100 gives corner (-100, -100) and size 200 x 200.
            RectangleF gridArea = new RectangleF()
            {
                Location = new PointF(-_params.Size, -_params.Size),
                Size = new SizeF(2 * _params.Size, 2 * _params.Size)
            };

            bool gridChanged = false;

            if (refreshOtherView || forceRefresh)
            {
                _grid.GridAreaXY = gridArea;
                // Grid lines are generated at the drawing height Zdraw and offset by the current
                // transform's X and Y translation.
                _grid.CreateXY(_params.Zdraw, _params.Transform.T.X, _params.Transform.T.Y);
            }

            // When the method gets this far, the result equals forceRefresh, because gridChanged
            // is never set to true above.
            return gridChanged | forceRefresh;
        }

        #endregion

        #region Treatment of elements

        /// <summary>
        /// Empties the element collection only; markers, hovered items and the R-tree are not
        /// touched here.
        /// </summary>
        private void RemoveLines()
        {
            _elements.Clear();
        }
        #endregion

        #region Init

        /// <summary>
        /// Load textures
        /// </summary>
        void LoadTextures()
        {
        }

        /// <summary>
        /// Resets the view: stores the plane to rotate to, applies the 2D angles, replaces the
        /// arc-ball with a fresh instance and drops every active edit mode.
        /// </summary>
        void RestoreAngles(Planes planes)
        {
            _applyRotation = planes;
            SetAngles2D();
            _arc_ball = new XglArcBall();
            _modes.Clear();
        }

        /// <summary>
        /// WinForms keeps a show/hide counter for the cursor, so Show is called once for each
        /// recorded hide before the counter is reset to zero.
        /// </summary>
        void ShowCursor()
        {
            for (int i = 0; i < _count_cursor_ide; i++)
            {
                Cursor.Show();
            }
            _count_cursor_ide = 0;
        }


        /// <summary>
        /// Builds the CAD cursor from the screen corners converted to world coordinates: (0, 0) and
        /// (Width, Height) of the current GL control at depth 0.
        /// </summary>
        void InitCursor()
        {
            _cursor = new XglCursor(ViewPortNames.CadScreen);
            var ll_pos = _scene.GetWorldCoords(0, 0, 0, ViewPortNames.CadScreen);
            var ur_pos = _scene.GetWorldCoords(_gclCurrent.Width, _gclCurrent.Height, 0, ViewPortNames.CadScreen);
            RectangleF viewPort = new RectangleF(ll_pos.X, ur_pos.Y, ur_pos.X, ll_pos.Y);
            _cursor.Create(viewPort, _mouse.WorldPosition);
        }


        /// <summary>
        /// The axes are only built in CAD mode; in any other view mode the call does nothing.
        /// </summary>
        void InitAxes(bool changeVieport = false)
        {
            if (_view_mode != ViewMode.Cad)
            {
                return;
            }

            //Set the axes to the coordinate system beginning
            _axes = new XglAxes(ViewPortNames.CadAxes);
            // The axes start at the world origin with a length argument of 10, drawn in their own
            // CadAxes viewport.
            _axes.Create(new XglVertex(0, 0, 0), 10);


            //Set position and size of the viewport
            float n = 14; 
            XglViewPort vpFixed = _scene.ViewPorts[ViewPortNames.CadAxes];
            // After the first layout the viewport is marked Fixed, so later calls only rebuild the
            // axes object unless changeVieport forces the size and position to be set again.
            if (vpFixed.Fixed == false || changeVieport)
            {
                // The viewport is 200 x 200, with Left 0 and Bottom equal to the control height
                // minus 200. It only rotates with the scene; translation and scaling are disabled.
                vpFixed.Index = 1;
                vpFixed.Height = 200;
                vpFixed.Width = 200;
                vpFixed.Bottom = _gclCurrent.Height - 200;
                vpFixed.Left = 0;
                vpFixed.EnableTranslation = false;
                vpFixed.EnableRotation = true;
                vpFixed.EnableScaling = false;

                if (vpFixed.Frustum.Fixed == false)
                {
                    // Sets the orthogonal volume with n = 14: ±14 on the first two axes and ±28 in
                    // depth, so the axes of length 10 fit with margin. An already fixed frustum is
                    // kept.
                    vpFixed.SetFrustum(-n, -n, n, n, -2 * n, 2 * n);  //Ortogonal
                }
                vpFixed.Fixed = true;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Each handled property triggers its own refresh and then a forced repaint at the end. A
        /// hidden control ignores every change, including the repaint.
        /// </summary>
        private void OnEventParamChanged(object sender, PropertyChangedEventArgs e) 
        {
            if (Visible == false)
            {
                return;
            }

            // A null property name becomes empty and falls through to the layer branch, which only
            // acts when the sender is an XglLayer.
            string propName = e.PropertyName ?? "";

            if (propName == PropertyNames.Size.ToString())  //Tamanho da area de desenho
            {
                OnUpdateParams?.Invoke(this, new EventArgs());
                // A new drawing size moves the axes and recalculates the near distance after
                // listeners have been told the parameters changed.
                InitAxes();
                InitNearDistance();
            }
            else if (propName == PropertyNames.ShowGrid.ToString())  //Grid
            {
                if (Visible)
                {
                    RefreshGrid(true);
                }
            }
            else if (propName == PropertyNames.GridSnap.ToString())  //Grid
            {
                if (Visible)
                {
                    RefreshGrid(true);
                }
            }
            else if (propName == PropertyNames.Zdraw.ToString())  //Zdraw
            {
                if (Visible)
                {
                    RefreshGrid(true);
                }
            }
            else if (propName == PropertyNames.ReverseZ.ToString())  //Reverse Z
            {
            }
            else if (propName == PropertyNames.ScaleFactor.ToString())  //Escala
            {
                OnUpdateParams?.Invoke(this, new EventArgs());

            }
            else if (propName == PropertyNames.Layer.ToString())  //Layer
            {
                // The layer editor in the bar shows the name of the current layer.
                itmCurrLayer.EditValue = _params.Layer.Name;

            }
            else if (propName == PropertyNames.BackgroundSearch.ToString())  //Enable background search
            {
                // Switching background search rebuilds the R-tree.
                RTreeInit();
            }
            else  //Layer's editors
            {
                XglLayer layer = sender as XglLayer;

                if (layer != null)
                {
                    // Works on a snapshot of the elements so the loop is not iterating the live
                    // collection while layers are reassigned.
                    var list = _elements.ToList();

                    if (propName == PropertyNames.Color.ToString())  //Color
                    {
                        foreach (var item in list)
                        {
                            if (item.Layer.Name == layer.Name)
                            {
                                // Each element whose layer name matches gets its own new XglLayer
                                // built from the changed one. Elements on other layers are left as
                                // they are.
                                item.Layer = new XglLayer(layer);
                            }
                        }
                    }
                    else if (propName == PropertyNames.Visible.ToString())  //Visible
                    {
                        foreach (var item in list)
                        {
                            if (item.Layer.Name == layer.Name)
                            {
                                item.Layer = new XglLayer(layer);
                            }
                        }
                        // A visibility change also rebuilds the R-tree, since the set of
                        // searchable lines can depend on which layers are visible.
                        RTreeInit();
                    }
                }
            }

            ForceRepaint(true);
        }


        /// <summary>
        /// Handles property changes raised by a single line. Every change is forwarded through
        /// OnChangeLine as a modification, and a layer change is first spread to the line's group.
        /// </summary>
        private void OnEventLineUpdateParams(object sender, string propertyName)
        {
            XglLine line = (XglLine)sender;

            if (propertyName == PropertyNames.Layer.ToString())  //Camada
            {
                XglLayer layer = line.Layer;
                // One timestamp string is shared by all history entries recorded for this group
                // change.
                string currtime = DateTime.Now.ToString("HH:mm:ss");
                // Selects elements whose exact type is XglLine and that share the sender's
                // GroupId; the sender itself is in this set.
                var lines = _elements.Where(i => i.GetType() == typeof(XglLine)).ToList().Where(i => ((XglLine)i).GroupId == line.GroupId).ToList();
                foreach (XglLine item in lines)
                {
                    if (item.Layer != layer)
                    {
                        // The history entry is appended before the layer is replaced. Lines that
                        // already hold this layer get no entry.
                        _history.Append(item, ObjectOperations.Modified, currtime);
                        item.Layer = layer;
                    }
                }
            }

            OnChangeLine?.Invoke(this, line, ObjectOperations.Modified);


        }

        #endregion

        #region Virtual methods

        /// <summary>
        /// Picks a rounded size of 1.5 times the input, with a rounding step that grows with the
        /// input. For example, 40 gives 60 rounded with step 10, 200 gives 300 with step 20, and
        /// 6000 gives 9000 with step 500.
        /// </summary>
        private float GetAutoSize(float dime)
        {
            float n = 1.5f;
            float aux = dime * n;
            if (dime < 50)
            {
                return XglUtility.RoundOff(aux, 10f);
            }
            else if (dime < 100)
            {
                return XglUtility.RoundOff(aux, 15f);
            }
            else if (dime < 350)
            {
                return XglUtility.RoundOff(aux, 20f);
            }
            else if (dime < 500)
            {
                return XglUtility.RoundOff(aux, 50f);
            }
            else if (dime < 1000)
            {
                return XglUtility.RoundOff(aux, 100f);
            }
            else if (dime < 2000)
            {
                return XglUtility.RoundOff(aux, 150f);
            }
            else if (dime < 3000)
            {
                return XglUtility.RoundOff(aux, 200f);
            }
            else if (dime < 5000)
            {
                return XglUtility.RoundOff(aux, 250f);
            }
            return XglUtility.RoundOff(aux, 500f);
        }
        #endregion

        #region Mouse Actions

        /// <summary>
        /// Tests whether a screen point lies near a line in 3D by casting the mouse onto horizontal
        /// planes at several heights of the line and measuring each world point's 3D distance to
        /// the line. It returns true if any sample is inside the threshold.
        /// </summary>
        private bool IsNear3DSpace(XglLine line, XglVertex mouse, float distance_threshold, out double measured_dist_min)
        {
            // The minimum only takes distances that pass the threshold, so it stays at 1e9 when
            // the method returns false.
            measured_dist_min = 1e9;
            double dist;
            var vp = _view_mode == ViewMode.Cad ? ViewPortNames.CadScreen : ViewPortNames.ViewerScreen;
            if (line == null)
            {
                return false;
            }

            //Ponto inferior
            vec3 wrl_pt = _scene.GetPointOnPlaneZ((float)mouse.X, (float)mouse.Y, (float)line.Ps.Z, vp);
            dist = XglHelper.Distance3D(line, new XglVertex(wrl_pt), out XglVertex m);
            bool tst1 = dist < distance_threshold;
            measured_dist_min = tst1 ? Math.Min(measured_dist_min, dist) : measured_dist_min;

            //Ponto superior
            wrl_pt = _scene.GetPointOnPlaneZ((float)mouse.X, (float)mouse.Y, (float)line.Pe.Z, vp);
            dist = XglHelper.Distance3D(line, new XglVertex(wrl_pt), out m);
            bool tst2 = dist < distance_threshold;
            measured_dist_min = tst2 ? Math.Min(measured_dist_min, dist) : measured_dist_min;

            //Ponto medio
            wrl_pt = _scene.GetPointOnPlaneZ((float)mouse.X, (float)mouse.Y, (float)XglHelper.MiddlePoint(line).Z, vp);
            dist = XglHelper.Distance3D(line, new XglVertex(wrl_pt), out m);
            bool tst3 = dist < distance_threshold;
            measured_dist_min = tst3 ? Math.Min(measured_dist_min, dist) : measured_dist_min;

            //Verifica se linha é vertical e faz as demais detecções

            bool tst4 = false;
            bool tst5 = false;
            // A vertical line projects to almost a point at its own heights, so two more planes
            // are sampled at one quarter and three quarters of its length below the top. For
            // example, Z from 0 to 8 gives dim 2, max 8, and planes at 6 and 2.
            if (line.IsVertical)
            {
                float dim = (float)line.Length / 4;
                float max = (float)Math.Max(line.Ps.Z, line.Pe.Z);
                float z1 = max - dim;
                float z2 = max - 3 * dim;

                //Ponto superior
                wrl_pt = _scene.GetPointOnPlaneZ((float)mouse.X, (float)mouse.Y, z1, vp);
                dist = XglHelper.Distance3D(line, new XglVertex(wrl_pt), out m);
                tst4 = dist < distance_threshold;
                measured_dist_min = tst4 ? Math.Min(measured_dist_min, dist) : measured_dist_min;

                //Ponto inferior
                wrl_pt = _scene.GetPointOnPlaneZ((float)mouse.X, (float)mouse.Y, z2, vp);
                dist = XglHelper.Distance3D(line, new XglVertex(wrl_pt), out m);
                tst5 = dist < distance_threshold;
                measured_dist_min = tst5 ? Math.Min(measured_dist_min, dist) : measured_dist_min;
            }

            return tst1 || tst2 || tst3 || tst4 || tst5;

        }

        /// <summary>
        /// Turns an R-tree hit into a hovered item when an element with that ID and exact type
        /// XglLine exists. Hits without such an element are skipped silently.
        /// </summary>
        private void AppendHovered(XglRTreeSearchItem row, bool nearest)
        {
            var item = _elements.FirstOrDefault(i => i.ID == row.IDLine && i.GetType() == typeof(XglLine));
            if (item != null)
            {
                XglLine line = (XglLine)item;
                var item2 = new XglHoveredItem()
                {
                    Item = line,
                    Distance = row.Distance,
                    Point = row.Point,
                    D1 = row.D1,
                    D2 = row.D2,
                    D3 = row.D3,
                    Nearest = nearest,
                };
                _vars.Hovered.Add(item2);
            }
        }

        /// <summary>
        /// Reduces the R-tree hits to the single one whose projected screen segment is closest to
        /// the mouse, and fills its D1, D2 and D3 screen distances. With an empty list it does
        /// nothing.
        /// </summary>
        private void Select2DNearest(ref List<XglRTreeSearchItem> hovered)
        {
            //Segmento mais próximo
            if (hovered.Count <= 0)
            {
                return;
            }

            ViewPortNames vp = _view_mode == ViewMode.Cad ? ViewPortNames.CadScreen : ViewPortNames.ViewerScreen;

            //Elabora segmentos temporários para testes 2D
            List<XglLine> lines = new List<XglLine>();
            foreach (XglRTreeSearchItem hvl in hovered)
            {
                var line = (XglLine)_elements.FirstOrDefault(i => i.ID == hvl.IDLine && i.GetType() == typeof(XglLine));

                if (line == null)
                {
                    // If any hit has no matching line, the method leaves the list untouched. All
                    // hits then remain, with their D values unchanged.
                    return;
                }

                var ps = _scene.GetScreenCoords(line.Ps.X, line.Ps.Y, line.Ps.Z, vp);
                var pe = _scene.GetScreenCoords(line.Pe.X, line.Pe.Y, line.Pe.Z, vp);
                // Screen-space copies keep the original IDs, and lines[k] corresponds to
                // hovered[k] because both are built in the same order.
                XglLine line_scrn = new XglLine(ps, pe) { ID = line.ID, ParentID = line.ParentID, SourceID = line.SourceID };
                lines.Add(line_scrn);
            }

            //Acha o mais próximo
            int idx_min = -1;
            double dist_min = Double.MaxValue;
            var pt_curr = new vec3(_mouse.ScreenPosition.X, (float)_mouse.ScreenPosition.Y, 0);
            int cont = 0;
            foreach (XglLine line in lines)
            {
                // Uses a strict less-than, so on equal distances the earliest hit in the search
                // order wins.
                double d = XglHelper.DistancePntLine2D(pt_curr, line.Ps.Vec3(), line.Pe.Vec3());
                if (d < dist_min)
                {
                    dist_min = d;
                    idx_min = cont;
                }
                cont++;
            }

            //Remove os demais
            for (int i = hovered.Count - 1; i >= 0; i--)
            {
                if (i != idx_min)
                {
                    hovered.Remove(hovered[i]);
                }
                else
                {
                    XglRTreeSearchItem hvl = hovered[i];
                    var line = (XglLine)_elements.FirstOrDefault(x => x.ID == hvl.IDLine && x.GetType() == typeof(XglLine));
                    XglLine line_scrn = lines[i];
                    // D1, D2 and D3 are pixel distances from the mouse to the start, end and
                    // midpoint of the screen segment. The marker logic in HoverLine compares them
                    // with a 10-pixel threshold.
                    hvl.D1 = (float)XglHelper.Distance2D(line_scrn.Ps, new XglVertex(pt_curr));
                    hvl.D2 = (float)XglHelper.Distance2D(line_scrn.Pe, new XglVertex(pt_curr));
                    hvl.D3 = (float)XglHelper.Distance2D(XglHelper.MiddlePoint(line_scrn), new XglVertex(pt_curr));
                }
            }
        }

        /// <summary>
        /// Called with the current point to refresh hover state and markers. Returns early when
        /// hover is disabled, when the viewer has hover turned off, or when there are no elements.
        /// </summary>
        private void HoverLine(XglVertex pt_curr)
        {
            if (_view_mode == ViewMode.Viewer && _params.Viewer.EnableHoverLine == false)
            {
                return;
            }

            if (_hover_enabled == false)
            {
                return;
            }

            if (_elements == null)
            {
                return;
            }

            XglVertex anchor = null;
            
            if (_rtree != null)
            {
                // The threshold used by the search is refreshed from the current view before each
                // search.
                InitNearDistance();
                ViewPortNames vp = _view_mode == ViewMode.Cad ? ViewPortNames.CadScreen : ViewPortNames.ViewerScreen;
                XglLine sel = null;
                double dist = 0.0;
                int selPar = 0;
                List<XglRTreeSearchItem> hovered = new List<XglRTreeSearchItem>();
                List<XglRTreeSearchItem> all_hits = new List<XglRTreeSearchItem>();
                int layer = 5;
                if (selPar != 0)
                {
                    hovered.Add(new XglRTreeSearchItem(sel.ID, (float)dist, 0));
                }
                else
                {
                    float dif_min = Math.Abs(_params.Near - _params.Far); //(100 - (-100)) = 200
                    // The ray is sampled with at least 10000 points; the count grows as 200 *
                    // Scale, so it only rises above the floor once Scale exceeds 50.
                    int nearpt = (int)Math.Max(200 * _params.Transform.Scale, 10000);  //Number of Points to be tested
                    // The limit is the drawing size at the current scale divided by the near-far
                    // depth range, capped at 1. For example, Size 50 at Scale 1 over a range of
                    // 200 gives 0.25.
                    float limit = (float)Math.Min((_params.Size * _params.Transform.Scale) / dif_min, 1);  //Limit 2D
                    var raypts = _scene.GetPointsOnRay(_mouse.ScreenPosition.X, _mouse.ScreenPosition.Y, vp, limit, nearpt);
                    bool sorted = true;
                    // The layer argument is 5 and the results are requested sorted. The overflow
                    // output is not used here.
                    hovered = _rtree.Search(raypts, layer, _distance_threshold, sorted, out float overflow);
                    
                    // A copy of every hit is kept before narrowing, so the non-nearest hits can
                    // still be added for intersection checks.
                    all_hits = hovered.ToList();
                    //Se for 2D acha o mais proximo
                    Select2DNearest(ref hovered);
                }

                // Hover results are rebuilt from scratch on each call; with no hit, the markers
                // are cleared and the method ends before any mode handling.
                _vars.Hovered.Clear();
                if (hovered.Count == 0)
                {
                    ClearMarkers();
                    return;
                }

                if (hovered.Count > 0)
                {
                    // Records the screen position at which the current hover was found.
                    _mouse.Hover.Position = _mouse.ScreenPosition;
                    // A single remaining hit is added as nearest, followed by the other hits. If
                    // Select2DNearest returned early and left several hits, nothing is added and
                    // no marker is drawn.
                    if (hovered.Count == 1)
                    {
                        AppendHovered(hovered[0], true);
                        foreach (var other in all_hits)
                        {
                            if (!ReferenceEquals(other, hovered[0]))
                            {
                                AppendHovered(other, false);
                            }
                        }
                    }
                }
            }

            // Without an R-tree every line is tested directly, and the resulting items are only
            // marked Nearest after the scan.
            if (_rtree == null)
            {
                InitNearDistance();
                // The two corner projections are computed but not used by the rest of this branch.
                var olp = _scene.GetWorldCoords(0, 0, 0, ViewPortNames.CadScreen);
                var orp = _scene.GetWorldCoords(_gclCurrent.Width, _gclCurrent.Height, 1, ViewPortNames.CadScreen);
                ClearMarkers();
                _vars.Hovered.Clear();
                foreach (XglDrawObject entry in from i in _elements where i is XglLine select i)
                {
                    XglLine line = entry as XglLine;
                    if (line != null && line.Ps != null && line.Pe != null)
                    {
                        XglVertex pt = new XglVertex((float)_mouse.ScreenPosition.X, (float)_mouse.ScreenPosition.Y, 0);
                        double dist;
                        if (IsNear3DSpace(line, pt, _distance_threshold, out dist))
                        {
                            ViewPortNames vp = _view_mode == ViewMode.Cad ? ViewPortNames.CadScreen : ViewPortNames.ViewerScreen;
                            var ps = _scene.GetScreenCoords(line.Ps.X, line.Ps.Y, line.Ps.Z, vp);
                            var pe = _scene.GetScreenCoords(line.Pe.X, line.Pe.Y, line.Pe.Z, vp);
                            XglLine line_scrn = new XglLine(ps, pe);
                            // Every line inside the threshold is kept, with screen distances from
                            // the mouse to its start (D1), end (D2) and midpoint (D3).
                            _vars.Hovered.Add(new XglHoveredItem()
                            {
                                Item = line,
                                Distance = (float)dist,
                                D1 = (float)XglHelper.Distance2D(line_scrn.Ps, pt),
                                D2 = (float)XglHelper.Distance2D(line_scrn.Pe, pt),
                                D3 = (float)XglHelper.Distance2D(XglHelper.MiddlePoint(line_scrn), pt)
                            });
                        }
                    }
                }

                //Marca o nearest
                if (_vars.Hovered.Count > 0)
                {
                    // The first item with the smallest 3D distance becomes the nearest one; on
                    // ties, earlier lines win.
                    var min_dist = _vars.Hovered.Min(i=>i.Distance);
                    _vars.Hovered.First(x => x.Distance == min_dist).Nearest = true;
                }

            }


            if (_modes.Exists(EditMode.LinesSelection)
                || _modes.Exists(EditMode.DrawLine)
                || _modes.Exists(EditMode.DrawPolyline)
                || _modes.Exists(EditMode.DrawRectangle)
                || _modes.Exists(EditMode.DrawCircle)
                || _modes.Exists(EditMode.DrawRod)
                || _modes.Exists(EditMode.MoveLineAnchor)
                || _modes.Exists(EditMode.Distance)
                || _modes.Exists(EditMode.DrawArc)
                || _modes.Exists(EditMode.MoveJoin)
                || _modes.Exists(EditMode.MoveSelected)
                || _modes.Exists(EditMode.MoveCopied)
                || _modes.Exists(EditMode.ScaleSelection)
                || _modes.Exists(EditMode.RotateSelection)
                || _modes.Idle
                )
            {
                // These flags choose which markers are drawn; endpoint and midpoint grips are
                // always drawn, and intersection grips here are off.
                bool useGrip = true;  //Grip de extremidade
                bool useJoin = true;  //Juntas no meio
                bool useIntr = false; //Grips de interseção
                bool useUR = false;
                bool useOrth = false;
                bool useLLg = false;
                bool useOn = false;
                try
                {

                    if (_vars.Hovered.Count == 0)
                    {
                        ClearMarkers();
                    }
                    else
                    {
                        // Only the item flagged Nearest drives the markers. If none is flagged,
                        // dItem is null and the markers from earlier are left as they are.
                        var hoveredItem = _vars.Hovered?.FirstOrDefault(i => i.Nearest == true);
                        var dItem = hoveredItem?.Item;

                        if (dItem != null)
                        {
                            if (!(dItem is XglLine))
                            {
                                // A nearest item that is not a line ends the method without
                                // clearing the markers.
                                return;
                            }

                            var hovered = (XglLine)dItem;
                            ClearMarkers();

                            float dist_ps = hoveredItem.D1;
                            float dist_pe = hoveredItem.D2;
                            float dist_mid = hoveredItem.D3;

                            // Pixel radius within which a line's start, end or midpoint counts as
                            // grabbed.
                            float dth = 10; //Distance threshold

                            bool isHovered = dist_ps < dth || dist_pe < dth || dist_mid < dth;

                            // Both points are reset so a line that is hovered but not near any
                            // grip carries no anchor.
                            hovered.AnchorPoint = null;
                            hovered.MovePoint = null;

                            bool fillLL = false;
                            bool fillUR = false;
                            bool fillOn = false;

                            if (isHovered)
                            {
                                // Strict comparisons pick one grip; for example, D1 3, D2 20, D3 8
                                // fills the start grip. If two distances are equal and smallest,
                                // no grip is filled.
                                if (dist_ps < dist_pe && dist_ps < dist_mid)
                                {
                                    fillLL = true;
                                }
                                else if (dist_mid < dist_ps && dist_mid < dist_pe)
                                {
                                    fillOn = true;
                                }
                                else if (dist_pe < dist_ps && dist_pe < dist_mid)
                                {
                                    fillUR = true;
                                }
                            }

                            if (fillLL)
                            {
                                hoveredItem.Item.AnchorPoint = new XglVertex(hovered.Ps);
                            }

                            if (fillUR)
                            {
                                hoveredItem.Item.AnchorPoint = new XglVertex(hovered.Pe);
                            }

                            // Only the midpoint grip sets MovePoint as well as AnchorPoint.
                            if (fillOn)
                            {
                                hoveredItem.Item.AnchorPoint = new XglVertex(XglHelper.MiddlePoint(hovered));
                                hoveredItem.Item.MovePoint = new XglVertex(XglHelper.MiddlePoint(hovered));
                            }


                            useLLg = fillLL;
                            useJoin = true;  //Pontos Extremos e mediano
                            useUR = fillUR;
                            useOn = fillOn;
                            useGrip = true;  //Pontos Extremos
                            useIntr = false;

                            if (useGrip)
                            {
                                // Start, end and middle markers are always created; only the
                                // hovered grip is drawn solid.
                                XglMarkerProp mp_ll = new XglMarkerProp(MarkerType.LineStart, useLLg ? MarkerFill.Solid : MarkerFill.None, _mrk_size);
                                _markers.AddRange(mp_ll.CreateLineMarker(hovered));
                            }

                            if (useJoin)
                            {
                                XglMarkerProp mp_ur = new XglMarkerProp(MarkerType.LineEnd, useUR ? MarkerFill.Solid : MarkerFill.None, _mrk_size);
                                _markers.AddRange(mp_ur.CreateLineMarker(hovered));
                            }

                            if (useJoin)
                            {
                                XglMarkerProp mp_on = new XglMarkerProp(MarkerType.LineMiddle, useOn ? MarkerFill.Solid : MarkerFill.None, _mrk_size);
                                _markers.AddRange(mp_on.CreateLineMarker(hovered));
                            }

                            if (useIntr)
                            {
                                XglMarkerProp mp_it = new XglMarkerProp(MarkerType.LineIntersection, MarkerFill.None, _mrk_size)
                                {
                                    RefPoint = anchor
                                };
                                _markers.AddRange(mp_it.CreateLineMarker(hovered));
                            }

                            // The orthogonal grip is only considered while the second point of a
                            // line is being placed, or while a line anchor is being moved.
                            if ((_modes.GetPhase(EditMode.DrawLine) == EditPhase.Phase2) || _modes.GetPhase(EditMode.MoveLineAnchor) == EditPhase.Phase1)
                            {
                                // No orthogonal point is offered when the point already placed
                                // lies on an endpoint of the hovered line.
                                if (_temporary[0].Vertices[0].Equals(hovered.Ps) || _temporary[0].Vertices[0].Equals(hovered.Pe))
                                {
                                    return;
                                }

                                //Desenha o grip de ortogonalidade
                                if (_modes.Idle)
                                {
                                    return;
                                }
                                // Finds the point on the hovered line that forms a right angle
                                // with the first temporary vertex. A null result means no marker
                                // is drawn.
                                var pt_up = XglHelper.OrthoIntersection(hovered, _temporary[0].Vertices[0]);

                                if (pt_up != null)
                                {
                                    //Teste de proximidade do grip
                                    ViewPortNames vp = _view_mode == ViewMode.Cad ? ViewPortNames.CadScreen : ViewPortNames.ViewerScreen;
                                    vec3 scrn_pt = _scene.GetScreenCoords(pt_up.X, pt_up.Y, pt_up.Z, vp);
                                    // The orthogonal grip is active only within 4 pixels of the
                                    // mouse, and it then becomes the line's anchor. MovePoint is
                                    // cleared whenever the orthogonal point exists.
                                    useOrth = XglHelper.Distance2D(new vec3((float)_mouse.ScreenPosition.X, (float)_mouse.ScreenPosition.Y, 0), scrn_pt) <= 4 && (_modes.Exists(EditMode.DrawLine) || _modes.Exists(EditMode.MoveLineAnchor));
                                    XglMarkerProp mp = new XglMarkerProp(MarkerType.LineOrthogonal, useOrth ? MarkerFill.Solid : MarkerFill.None, _mrk_size)
                                    {
                                        RefPoint = pt_up
                                    };
                                    _markers.AddRange(mp.CreateLineMarker(hovered));
                                    if (useOrth)
                                    {
                                        hovered.AnchorPoint = pt_up;
                                    }
                                    hovered.MovePoint = null;
                                }
                            }

                            //Pontos de intereseção
                            if (_modes.Exists(EditMode.DrawLine) || _modes.Exists(EditMode.MoveLineAnchor) || _modes.Exists(EditMode.DrawPolyline))
                            {
                                // Intersection snapping needs at least one other hovered line, and
                                // the other lines are walked in order of increasing distance.
                                if (_vars.Hovered != null && _vars.Hovered.Count > 1)
                                {
                                    var first = _vars.Hovered.First(i => i.Nearest == true);
                                    var Hlines = _vars.Hovered.Where(i => i != first).OrderBy(i => i.Distance);
                                    var lines = Hlines.ToList();
                                    foreach (var item in lines)
                                    {
                                        var hLine = (XglLine)item.Item;
                                        // Lines with equal slopes are skipped, since no single
                                        // crossing point is expected between them.
                                        if (hovered.Slope() != hLine.Slope())
                                        {
                                            hovered.Intersection3D(hLine, out XglVertex pt_intersec);
                                            if (pt_intersec != null)
                                            {
                                                // A crossing counts only when it lies on both
                                                // segments. It then replaces all markers with one
                                                // intersection marker, so when several lines
                                                // qualify, the last and farthest one decides the
                                                // anchor.
                                                if (hovered.Contains(pt_intersec) && hLine.Contains(pt_intersec))
                                                {
                                                    XglMarkerProp mp = new XglMarkerProp(MarkerType.LineIntersection, MarkerFill.None, _mrk_size)
                                                    {
                                                        RefPoint = pt_intersec
                                                    };
                                                    ClearMarkers();
                                                    _markers.AddRange(mp.CreateLineMarker(hovered));
                                                    hovered.AnchorPoint = pt_intersec;
                                                    hovered.MovePoint = null;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception raised while building markers is shown to the user and does
                    // not propagate.
                    XglMessages.ShowError(ex);
                }
            }
        }
        /// <summary>
        /// Drops all markers currently shown for hover; the next HoverLine pass builds them again.
        /// </summary>
        private void ClearMarkers()
        {
            _markers.Clear();
        }
        #endregion

    }
}
