/*
 * Handles several mouse-driven editing modes of the drawing box and exposes its public events and
 * properties. The modes are zoom to a dragged rectangle, offsetting the selected lines (one line
 * or one group), extending selected lines to a reference line, and ending a template mode. Each
 * handler switches on the mouse action (Down, Move, Up) and on the EditPhase stored in _modes
 * under the mode's key. Down or Move advances the phase, and Move rebuilds preview geometry in
 * _temporary. Up commits the changes to _elements, raises events, records _history, calls
 * RTreeInit and removes the mode. Values carried between calls live in _vars: the press point, the
 * offset distance, the reference line ID and the hovered items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using XglLibrary.Classes;
using XglLibrary.Classes.General;
using XglLibrary.Classes.Scenes;
using XglLibrary.Classes.General.Parameters;
using XglLibrary.Classes.HelpersAndGlobals;
using GlmNet;
using DevExpress.Utils;
using SharpGL;

namespace XglLibrary.Controls {
    /// <summary>
    /// Clase XglDrawBox
    /// Hereda de DevExpress.XtraEditors.XtraUserControl
    /// con la finalidad de tener las características básicas
    /// de un objeto visual
    /// </summary>
    public partial class XglDrawBox : XtraUserControl {
        /// <summary>
        /// Evento de cálculo de area de limitación
        /// </summary>
        /// <param name="param">
        /// Parámetros del mouse
        /// </param>
        private void MouseZoomRegion(XglMouseDrawingParams param) {
            // Zoom flow: Down stores the press point and enters Phase1, Move draws the rubber-band
            // rectangle, and Up turns that rectangle into new view parameters.
            switch (param.MButton) {
                case MouseButtonType.Up:
                    // An Up with no preceding Down in this mode is ignored, and the mode stays
                    // registered.
                    if (param.Mode.Value == EditPhase.Idle) return;
                    // _temporary only holds the two preview objects after at least one Move in
                    // Phase1. A click without a drag skips the zoom and just ends the mode below.
                    if (_temporary.Count > 1) {
                        XglVertex v1 = _vars.GetVertex(DrawingInfo.Vertex1);
                        XglVertex pos = param.WorldPnt;
                        // Sorting the corners makes the result independent of drag direction. With
                        // a press at (5,8) and a release at (2,3), minx=2, maxx=5, miny=3, maxy=8,
                        // so the width is 3 and the height is 5.
                        float minx = Math.Min(v1.X, pos.X);
                        float maxx = Math.Max(v1.X, pos.X);
                        float miny = Math.Min(v1.Y, pos.Y);
                        float maxy = Math.Max(v1.Y, pos.Y);

                        float width = maxx - minx;
                        float height = maxy - miny;

                        XglViewPort viewport = _scene.ViewPorts[ViewPortNames.CadScreen];
                        // In viewer mode the viewer screen's frustum and aspect ratio are used
                        // instead of the CAD screen's.
                        if (_view_mode == ViewMode.Viewer) viewport = _scene.ViewPorts[ViewPortNames.ViewerScreen];

                        // Adjusts the dragged width and height to the viewport's aspect ratio, so
                        // the whole rectangle stays visible without distortion.
                        viewport.Frustum.GetWHKeepingAspectRatio(width, height, viewport.AspectRatio, out float neww, out float newh);

                        // Only the adjusted width becomes the new view size, after
                        // XglUtility.RoundOff with 10. The adjusted height is not used here.
                        _params.Size = XglUtility.RoundOff(neww, 10);
                        // Resetting the scale to 1 and translating by the negated minimum corner
                        // places the rectangle's lower-left corner at the origin of the new view.
                        _params.Transform.Scale = 1.0f;
                        _params.Transform.T.X = -minx;
                        _params.Transform.T.Y = -miny;

                        // Listeners apply the changed _params; nothing is redrawn directly here.
                        OnUpdateParams?.Invoke(this, EventArgs.Empty);
                    }
                    // Reached for every Up outside Idle, so the preview, the mode and the cross
                    // cursor are always cleared together.
                    _temporary.Clear();
                    _modes.Remove(param.Mode.Key);
                    Cursor = Cursors.Default;
                    break;
                case MouseButtonType.Down:
                    // A press starts a new zoom only from Idle. The point is cloned so that the
                    // stored corner is independent of the param instance.
                    if (param.Mode.Value == EditPhase.Idle) {
                        _vars.ClearInfos();
                        _temporary.Clear();

                        _vars.AddInfos(DrawingInfo.Vertex1, param.WorldPnt.CloneEx());
                        Cursor = Cursors.Cross;
                        // Phase1 is what lets the Move branch draw the preview.
                        _modes.Update(param.Mode.Key, EditPhase.Phase1);
                    } break;
                case MouseButtonType.Move:
                    if (param.Mode.Value == EditPhase.Phase1) {
                        // The preview is rebuilt from scratch on each move, so only the current
                        // rectangle is shown.
                        _temporary.Clear();

                        Color clr_sel = XglGlobalVars.UsedColors[ColorAliasNames.Selection1];

                        XglObject obj_sel = new XglObject() {
                            Mode = GLMode.GL_TRIANGLES,
                            LineStipple = false,

                            Marker = ElementsMarker.Temporary
                        };
                        obj_sel.Tag = "Zoom Area Highlighted";
                        // Filled rectangle spanning the stored press point and the current cursor
                        // point, drawn in the Selection1 color.
                        obj_sel.Append(XglHelper.DrawRectangle2T(_vars.GetVertex(DrawingInfo.Vertex1), param.WorldPnt, clr_sel, 0.4f), false);
                        _temporary.Add(obj_sel);

                        // Stippled outline drawn over the fill, in the AreaLine color.
                        XglObject obj_rct = new XglObject() {
                            Mode = GLMode.GL_LINE_STRIP,
                            LineStipple = true,
                            Marker = ElementsMarker.Temporary
                        };
                        obj_rct.Tag = "Zoom Area Edge not Highlighted";
                        obj_rct.Append(XglHelper.DrawRectangleL(_vars.GetVertex(DrawingInfo.Vertex1), param.WorldPnt, XglGlobalVars.UsedColors[ColorAliasNames.AreaLine], 1.0f), false);
                        _temporary.Add(obj_rct);
                    } break;
            }
        }
        /// <summary>
        /// Evento: Edición por medio de offset o desfase
        /// </summary>
        /// <param name="param">
        /// Parámetros del mouse
        /// </param>
        private void MouseOffsetSelection(XglMouseDrawingParams param) {
            // Offset flow: a Move in Idle stores the offset distance and enters Phase1, Move then
            // previews, Down enters Phase2, and Up creates the parallel lines. The side of the
            // offset follows the cursor.
            switch (param.MButton) {
                case MouseButtonType.Up:
                    if (param.Mode.Value == EditPhase.Phase2) {
                        // The exact type check excludes subclasses of XglLine. Ordering by
                        // GroupOrder keeps a group's lines in chain order, which the joining below
                        // relies on.
                        List<XglLine> l = _elements
                            .Where(i => i.GetType() == typeof(XglLine) && i.Selected)
                            .OrderBy(i => (i as XglLine).GroupOrder)
                            .ToList()
                            .ConvertAll(x => (XglLine)x);
                        bool group = l.Count(i => i.GroupId > 0) > 0;
                        int groups = l.Where(i => i.GroupId > 0).GroupBy(i => i.GroupId).Count();
                        // Because && binds tighter than ||, this proceeds for a single ungrouped
                        // line, or when all grouped lines in the selection share exactly one
                        // GroupId.
                        if (l.Count == 1 && !group || group && groups == 1) {
                            _temporary.Clear();

                            XglLine line = l[0];
                            // For a group, the reference line is the one closest to the cursor.
                            // The cursor is projected onto each line's own Z plane before
                            // measuring, and the out intersection is not used.
                            if (group) {
                                //Encontrar la linea más cercana en el grupo
                                double by, ar = double.MaxValue;

                                int id_ref_line = 0;
                                foreach (XglLine li in l) {
                                    XglVertex vertex_o = new XglVertex(_scene.GetPointOnPlaneZ(_mouse.ScreenPosition.X, _mouse.ScreenPosition.Y, li.Ps.Z, ViewPortNames.CadScreen));
                                    by = XglHelper.Distance3D(li, vertex_o, out XglVertex int3d);
                                    if (by < ar) {
                                        ar = by;
                                        id_ref_line = li.ID;
                                    }
                                }
                                line = l.FirstOrDefault(x => x.ID == id_ref_line);
                            }
                            // The distance comes from _vars, where the Idle Move stored it, not
                            // from the current mouse parameters.
                            param.Offset = (float)_vars.GetInfos(DrawingInfo.Offset);
                            XglVertex vertex = new XglVertex(_scene.GetPointOnPlaneZ(_mouse.ScreenPosition.X, _mouse.ScreenPosition.Y, line.Ps.Z, ViewPortNames.CadScreen));

                            XglVertex p = line.OrthoIntersection(vertex, true);
                            // With no intersection point the handler leaves immediately, so the
                            // mode stays in Phase2 and _vars is not cleared.
                            if (p == null) return;

                            XglLine ls = new XglLine(line.Ps, vertex);
                            // The axis is the cross product of (cursor minus Ps) with the line
                            // direction, so its sign encodes the cursor's side. For line
                            // (0,0)-(10,0) and cursor (5,3), axis = (0,0,-30).
                            vec3 axis = glm.cross(ls.Vec3(), line.Vec3());

                            XglObject obj_release_offset = new XglObject();
                            obj_release_offset.Marker = ElementsMarker.Temporary;
                            obj_release_offset.ViewPort = ViewPortNames.CadScreen;
                            obj_release_offset.Mode = GLMode.GL_LINES;

                            //Lista de lineas con nuevos datos
                            List<XglLine> ph2s = new List<XglLine>();

                            // New IDs continue after the highest existing ID, or start at 1 when
                            // there are no elements.
                            int last_id = _elements.Count > 0 ? _elements.Max(i => i.ID) + 1 : 1;

                            int idGroup = 0;
                            // Committed group offsets get a fresh group ID, separate from the
                            // source group.
                            if (group) idGroup = ++_group_counter;
                            foreach (XglLine ln in l) {
                                line = ln;
                                vec3 dir = glm.normalize(glm.cross(line.Vec3(), axis)) * param.Offset;
                                XglLine ph = new XglLine(new XglVertex(line.Ps.X + dir.x, line.Ps.Y + dir.y, line.Ps.Z, XglGlobalVars.UsedColors[ColorAliasNames.OffsetLines]) {
                                }, new XglVertex(line.Pe.X + dir.x, line.Pe.Y + dir.y, line.Pe.Z, XglGlobalVars.UsedColors[ColorAliasNames.OffsetLines]) {
                                }) {
                                    // The ID is post-incremented, so consecutive offset lines get
                                    // consecutive IDs. ParentID links each new line to its
                                    // source's SourceID.
                                    ID = last_id++,
                                    GroupId = idGroup,
                                    GroupOrder = line.GroupOrder,
                                    Layer = ln.Layer,
                                    Background = ln.Layer.Name == XglGlobalVars.LAYER_BACKGROUND_NAME,
                                    ParentID = ln.SourceID
                                };
                                ph2s.Add(ph);
                            }

                            bool closed = false;
                            // A group counts as closed when the first line's start equals the last
                            // line's end in GroupOrder.
                            if (group && l.Count>1) closed = l[0].Ps.Equals(l[l.Count - 1].Pe);
                            //Comprobar si hay intersecciones entre líneas de la colección
                            if (closed) {
                                // In a closed loop each line is joined with the next, and the last
                                // wraps to the first. Four lines give the pairs (0,1), (1,2),
                                // (2,3), (3,0).
                                int ini = 1;
                                for (int i = 0; i < ph2s.Count; i++) {
                                    ini = (i + 1) % ph2s.Count;
                                    JoinAndCut(ph2s[i], ph2s[ini], true, false);
                                }

                            } else {
                                // In an open chain only neighbours are joined, and the ends stay
                                // free.
                                for (int i = 0; i < ph2s.Count - 1; i++) {
                                    JoinAndCut(ph2s[i], ph2s[i + 1], true, false);
                                }

                                // If joining left any line invisible, those lines are dropped and
                                // the remaining neighbours are joined once more, closing the gaps
                                // they left.
                                if (ph2s.Any(i => !i.Visible)) {
                                    ph2s = ph2s.Where(i => i.Visible).ToList();
                                    for (int i = 0; i < ph2s.Count - 1; i++) {
                                        JoinAndCut(ph2s[i], ph2s[i + 1], true, false);
                                    }
                                }
                            }

                            // All history entries of this one offset share a single timestamp.
                            string date_time = DateTime.Now.ToString("HH:mm:ss");
                            // Only lines still visible after joining are added, and each is
                            // announced and recorded as Added.
                            foreach (XglLine li in ph2s) {
                                if (li.Visible) {
                                    _elements.Add(li);
                                    OnChangeLine?.Invoke(this, li, ObjectOperations.Added);
                                    _history.Append(li, ObjectOperations.Added, date_time);
                                }
                            }
                            if (ph2s.Count > 1) _group_counter++;
                            // Called after the element list has grown so that later lookups see
                            // the new lines.
                            RTreeInit();
                        }

                        // This cleanup runs on every Phase2 Up, even when the selection did not
                        // qualify for an offset.
                        _vars.ClearInfos();
                        _temporary.Clear();

                        _modes.Remove(param.Mode.Key);
                        Cursor = Cursors.Default;
                    } break;
                case MouseButtonType.Down:
                    if (param.Mode.Value == EditPhase.Phase1) {
                        // The press only arms the commit; the Up in Phase2 performs it.
                        _modes.Update(param.Mode.Key, EditPhase.Phase2);
                    } break;
                case MouseButtonType.Move:
                    if (param.Mode.Value == EditPhase.Idle) {
                        // A zero offset leaves the mode in Idle, so nothing is stored or previewed
                        // until a non-zero distance arrives.
                        if (param.Offset == 0.0f) return;
                        _vars.AddInfos(DrawingInfo.Offset, param.Offset);
                        _modes.Update(param.Mode.Key, EditPhase.Phase1);
                    } else {
                        // The preview uses the same selection rules as the commit, but it follows
                        // the hovered line instead of searching a group for the nearest line.
                        List<XglLine> l = _elements
                        .Where(i => i.GetType() == typeof(XglLine) && i.Selected)
                        .OrderBy(i => (i as XglLine).GroupOrder)
                        .ToList()
                        .ConvertAll(x => (XglLine)x);
                        bool group = l.Count(i => i.GroupId > 0) > 0;
                        int groups = l.Where(i => i.GroupId > 0).GroupBy(i => i.GroupId).Count();

                        if (l.Count == 1 && !group || group && groups == 1) {
                            _temporary.Clear();

                            // The preview follows the nearest hovered line, and nothing is drawn
                            // while no line is hovered.
                            if (_vars.Hovered.Count == 0) return;
                            // A hovered item flagged Nearest is preferred; otherwise the first
                            // hovered item is used. Its Item is cast to XglLine.
                            XglLine line = (XglLine)(_vars.Hovered.FirstOrDefault(i => i.Nearest) ?? _vars.Hovered[0]).Item;
                            param.Offset = (float)_vars.GetInfos(DrawingInfo.Offset);
                            XglVertex v1 = new XglVertex(_scene.GetPointOnPlaneZ(_mouse.ScreenPosition.X, _mouse.ScreenPosition.Y, line.Ps.Z, ViewPortNames.CadScreen));

                            // Unlike the commit, false is passed here as the second argument of
                            // OrthoIntersection.
                            XglVertex p = line.OrthoIntersection(v1, false);
                            if (p == null) return;


                            XglLine halfLine = new XglLine(line.Ps, v1);
                            // Same side-encoding axis as in the Up branch, built from the hovered
                            // line.
                            vec3 cross = glm.cross(halfLine.Vec3(), line.Vec3());
                            XglObject tmp_pre_view_mode = new XglObject() {
                                Marker = ElementsMarker.Temporary,
                                ViewPort = ViewPortNames.CadScreen,
                                Mode = GLMode.GL_LINES,
                            };

                            List<XglLine> ph2s = new List<XglLine>();
                            int last_id = _elements.Count > 0 ? _elements.Max(i => i.ID) + 1 : 1;
                            foreach (XglLine ln in l) {
                                XglLine lii = ln;
                                vec3 dc = glm.cross(lii.Vec3(), cross);
                                // A line parallel to the axis gives a zero cross product. It is
                                // skipped so that a zero vector is never normalized.
                                if (dc == new vec3(0)) continue;
                                vec3 dir = glm.normalize(dc) * param.Offset;
                                XglLine viewLine = new XglLine(new XglVertex(lii.Ps.X + dir.x, lii.Ps.Y + dir.y, lii.Ps.Z, XglGlobalVars.UsedColors[ColorAliasNames.OffsetLines]) {
                                }, new XglVertex(lii.Pe.X + dir.x, lii.Pe.Y + dir.y, lii.Pe.Z, XglGlobalVars.UsedColors[ColorAliasNames.OffsetLines]) {
                                });
                                viewLine.ID = last_id++;
                                // Preview lines keep the source GroupId. Only the committed lines
                                // get a new group.
                                viewLine.GroupId = lii.GroupId;
                                viewLine.GroupOrder = lii.GroupOrder;
                                viewLine.Layer = ln.Layer;
                                viewLine.ParentID = lii.SourceID;
                                viewLine.Background = ln.Layer.Name == XglGlobalVars.LAYER_BACKGROUND_NAME;
                                ph2s.Add(viewLine);
                            }

                            bool closed = false;
                            if (group && l.Count > 1) closed = l[0].Ps.Equals(l[l.Count - 1].Pe);
                            //Comprobar si hay intersecciones entre líneas de la colección
                            if (closed) {
                                int ini = 1;
                                for (int i = 0; i < ph2s.Count; i++) {
                                    ini = (i + 1) % ph2s.Count;
                                    JoinAndCut(ph2s[i], ph2s[ini], true, false);
                                }

                            } else {
                                for (int i = 0; i < ph2s.Count - 1; i++) {
                                    JoinAndCut(ph2s[i], ph2s[i + 1], true, false);
                                }

                                if (ph2s.Any(i => !i.Visible)) {
                                    ph2s = ph2s.Where(i => i.Visible).ToList();
                                    for (int i = 0; i < ph2s.Count - 1; i++) {
                                        JoinAndCut(ph2s[i], ph2s[i + 1], true, false);
                                    }
                                }
                            }


                            // Every visible preview line adds its two endpoints to one GL_LINES
                            // object, so each consecutive vertex pair draws one segment.
                            foreach (XglLine li in ph2s) {
                                if (li.Visible) {
                                    tmp_pre_view_mode.Vertices.Add(new XglVertex(li.Ps.X, li.Ps.Y, li.Ps.Z, li.Ps.Color));
                                    tmp_pre_view_mode.Vertices.Add(new XglVertex(li.Pe.X, li.Pe.Y, li.Pe.Z, li.Pe.Color));
                                }
                            }
                            _temporary.Add(tmp_pre_view_mode);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Evento: Extender línea seleccionada
        /// </summary>
        /// <param name="param">
        /// Parámetros del mouse
        /// </param>
        private void MouseExtendSelection(XglMouseDrawingParams param) {
            // Extend flow: a Down in Idle enters Phase1. The Up acts only in Phase2 and stretches
            // each selected line to the reference line whose ID is stored in _vars under LineID.
            switch (param.MButton) {
                case MouseButtonType.Up:
                    if (param.Mode.Value == EditPhase.Phase2) {

                        // The reference ID is read from _vars, where it must already be stored
                        // before the Up.
                        int idLineRef = (int)_vars.GetInfos(DrawingInfo.LineID);
                        XglLine lineRef = (XglLine)_elements.SingleOrDefault(i => i.ID == idLineRef);
                        //Obtener líneas seleccionadas
                        List<XglLine> l = _elements
                            .Where(i => i.GetType() == typeof(XglLine) && i.Selected && !(i.ID == idLineRef))
                            .ToList()
                            .ConvertAll(x => (XglLine)x);

                        string date_time = DateTime.Now.ToString("HH:mm:ss");
                        foreach (XglLine li in l) {
                            li.Intersection3D(lineRef, out XglVertex inter_point);
                            // A line changes only when the intersection point lies on the
                            // reference line, as judged by Contains.
                            if (lineRef.Contains(inter_point)) {
                                // History is recorded before the endpoint changes.
                                _history.Append(li, ObjectOperations.Modified, date_time);

                                double dist_ps = XglHelper.Distance3D(inter_point, li.Ps);
                                double dist_pe = XglHelper.Distance3D(inter_point, li.Pe);

                                // The endpoint nearer the intersection moves. For a line from
                                // (0,0) to (4,0) and an intersection at (6,0), dist_ps=6 and
                                // dist_pe=2, so Pe becomes (6,0). On a tie, Pe moves.
                                if (dist_ps < dist_pe) {
                                    li.Ps = new XglVertex(inter_point);
                                } else {
                                    li.Pe = new XglVertex(inter_point);
                                }

                                OnChangeLine?.Invoke(this, li, ObjectOperations.Modified);
                                // Extended lines are deselected, while selected lines that did not
                                // qualify stay selected.
                                li.Selected = false;
                            }
                        }

                        // Cleanup and mode removal happen only in Phase2. An Up in any other phase
                        // leaves the mode registered.
                        RTreeInit();
                        _temporary.Clear();
                        _modes.Remove(param.Mode.Key);
                        Cursor = Cursors.Default;
                    }
                    break;
                case MouseButtonType.Down:
                    if (param.Mode.Value == EditPhase.Idle) {
                        // The key is EditMode.ExtendSelection itself rather than param.Mode.Key.
                        _modes.Update(EditMode.ExtendSelection, EditPhase.Phase1);
                    } break;
            }
        }
        /// <summary>
        /// Evento: Plantilla de una línea punteada o borrable
        /// con un tamaño proporcional al tamaño del area
        /// de dibujo
        /// </summary>
        /// <param name="param">
        /// Parámetros del mouse
        /// </param>
        private void MouseTemplate(XglMouseDrawingParams param) {
            // Only the release is handled. Outside Idle it clears the template preview and ends
            // the mode.
            switch (param.MButton) {
                case MouseButtonType.Up:
                    if (param.Mode.Value == EditPhase.Idle) return;
                    _temporary.Clear();
                    _modes.Remove(param.Mode.Key);
                    Cursor = Cursors.Default;
                    break;
            }
        }

        /// <summary>
        /// Evento de cambio de línea
        /// </summary>
        public event EventChangedLine OnChangeLine;
        /// <summary>
        /// Evento de varios cambios en lineas
        /// </summary>
        public event EventChangedLines OnChangeLines;
        /// <summary>
        /// Evento de modificación de solidos
        /// </summary>
        public event EventChangeSolid OnChangeSolid;
        /// <summary>
        /// Evento de cambio para seleccionar linea
        /// desde la lista
        /// </summary>
        public event EventSelectLine OnHoverLine;
        /// <summary>
        /// Evento que sincroniza los botones de la barra
        /// de herramienta de edición cuando se ha
        /// pulsado dentro del area de dibujo
        /// </summary>
        public event EventSynchItemBar OnSynchItem;
        /// <summary>
        /// Evento que envia una colección con todas las líneas
        /// dibujadas o seleccionadas
        /// </summary>
        public event EventSelectLines OnEditPhysicalLines;
        /// <summary>
        /// Evento que obtiene la ruta del archivo en
        /// el evento de Onload
        /// </summary>
        public event EventFileLoad OnFileLoad;
        /// <summary>
        /// Obtiene el Screen actual del viewport
        /// </summary>
        public RectangleF Screen {
            // Read-only view of the _screen rectangle.
            get { return _screen; }
        }
        /// <summary>
        /// Representa el modo de interface de envío de mensaje
        /// a la clase que interactúa con el usuario
        /// </summary>
        public List<MenuMaps> ActivatedMenu {
            // Returns and replaces the list instance itself.
            get { return _activated_menu; }
            set { _activated_menu = value; }
        }
        /// <summary>
        /// Gets and Sets de Parámetros para la ventana gráfica
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public XglDrawBoxParameters Parameters {
            // Hidden from the designer and its serialization, so it is only set in code.
            get { return _params; }
            set { _params = value; }
        }
        /// <summary>
        /// Tooltip para las líneas
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DevExpress.Utils.ToolTipController ToolTip {
            // Exposes the control's own tooltip controller.
            get { return toolTipController1; }
        }
        /// <summary>
        /// Fuerza el repintado de la ventana grafica
        /// </summary>
        /// <param name="value">
        /// True para indicar
        /// </param>
        public void ForceRepaint(bool value = true) {
            // Only stores the flag; any repaint happens wherever _force_paint is read.
            _force_paint = value;
        }
        /// <summary>
        /// Habilita o deshabilita el hover del tooltip de líneas
        /// </summary>
        /// <param name="enable">True para activar el Hover Tooltip</param>
        private void EnableHover(bool enable) {
            // Only stores the flag that gates the line hover tooltip.
            _hover_enabled = enable;
        }
        // Ocultar o mostrar el cursor
        public bool CursonIn {
            // Returns the stored flag; the setter below also decides whether the system cursor is
            // shown.
            get {
                return _cursor_in;
            }
            set {
                _cursor_in = value;

                // Before _params exists, only the flag is stored.
                if (_params == null) return;
                // Moving the area, moving the selection, arc rotation, or any non-zero rotation
                // all keep the system cursor visible.
                bool with_other_mode = _modes.Exists(EditMode.MoveArea) ||
                    _modes.Exists(EditMode.MoveSelected) ||
                    _modes.Exists(EditMode.ArcRotate) ||
                    _params.Transform.R.X != 0 || _params.Transform.R.Y != 0 || _params.Transform.R.Z != 0;

                // When the parameters disable the custom cursor, the system cursor is always
                // shown.
                if (!_params.ShowCursor) {
                    ShowCursor();
                    return;
                }

                if (with_other_mode) {
                    ShowCursor();
                    return;
                }

                // Windows Forms hide calls stack, so _count_cursor_ide counts each Cursor.Hide
                // made here.
                if (_cursor_in) {
                    Cursor.Hide();
                    _count_cursor_ide++;
                } else {
                    ShowCursor();
                }
            }
        }
    }
}
