/*
 * Edit commands for the drawing control, working on the lines and 3D shapes in _elements: joining
 * line ends at one vertex, splitting and trimming lines at intersections, chamfering corners, and
 * creating or replacing shapes through dialogs. Most commands read the current selection, stamp
 * their history entries with one shared HH:mm:ss string, and then either change geometry at once
 * or replace the active modes in _modes with an edit mode that later input completes. Commands
 * that change geometry rebuild the spatial index with RTreeInit and force a repaint. They raise
 * OnChangeLine, OnChangeLines or OnChangeSolid so listeners see the edits. Several commands return
 * at once in viewer mode.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraVerticalGrid.Events;
using GlmNet;
using SharpGL;
using PRIROBEXLibrary.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XglLibrary.Classes;
using XglLibrary.Classes.General;
using XglLibrary.Classes.HelpersAndGlobals;
using XglLibrary.Forms;

namespace XglLibrary.Controls
{
    public partial class XglDrawBox : XtraUserControl
    {
        /// <summary>
        /// Collects one end of each selected line into _vars.JoinVertex and brings those ends onto
        /// a single reference vertex, then enters MoveJoin with that list left in _vars.
        /// </summary>
        private void CmdJoinLinesAndMove() 
        {
            // Viewer mode allows no edits, so the command leaves selection, history and modes
            // untouched.
            if (_view_mode == ViewMode.Viewer) return;
            
            // One timestamp is reused for every history entry this command appends.
            string NOW = System.DateTime.Now.ToString("HH:mm:ss");

            // An existing JoinVertex is reused but cleared, so lines from an earlier join are not
            // carried into this one.
            if (_vars.JoinVertex == null)
                _vars.JoinVertex = new XglJoinVertex();
            else
                _vars.JoinVertex.Clear();

            // No match gives null when no selected line has an anchor point, so the null branch
            // below falls back to the mouse position.
            XglLine firstln = (XglLine)_elements.FirstOrDefault(i => i.Selected && (i.GetType() == typeof(XglLine)) && (i.AnchorPoint != null));

            // When several selected lines have anchors, their order in _elements decides which
            // anchor becomes the reference.
            if (firstln == null)
                _vars.JoinVertex.RefVertex = _mouse.WorldPosition;
            else
                _vars.JoinVertex.RefVertex =
                                XglUtility.CloneEx<XglVertex>(firstln.AnchorPoint);




            // The exact type comparison skips subclasses of XglLine. Each line contributes only
            // the end nearest the reference vertex, so a line whose start is closer has its start
            // moved.
            foreach (XglLine ln in _elements.Where(i => i.Selected && (i.GetType() == typeof(XglLine))).ToList())               
                if (ln != null)
                {
                    XglVertex NearVertex = ln.GetNearestEnd(_vars.JoinVertex.RefVertex);

                    // A dictionary Add throws on an existing key, so a line that is already
                    // recorded keeps its first chosen end.
                    if (!_vars.JoinVertex.List.ContainsKey(ln))
                        _vars.JoinVertex.List.Add(ln, NearVertex);

                    // History entries are appended here, before the Assign loop below moves any
                    // end.
                    _history.Append(ln, ObjectOperations.Modified, NOW);
                }


            // Assign is called on every stored end with the reference. For example, ends at
            // (0,0,0) and (1,0,0) with reference (0.5,0,0) both end up at the reference point.
            foreach(KeyValuePair<XglLine, XglVertex> p in _vars.JoinVertex.List)
                p.Value.Assign(_vars.JoinVertex.RefVertex);


            // Any active modes are dropped in favour of MoveJoin.
            _modes.ClearAndAppend(EditMode.MoveJoin);
        }

        /// <summary>
        /// Unlike CmdJoinLinesAndMove, no end is moved here. The lines whose start or end equals
        /// the anchor point of the first anchored selected line are gathered and selected, and then
        /// MoveJoin is entered.
        /// </summary>
        private void CmdMoveJoinedLines()
        {
            if (_view_mode == ViewMode.Viewer) return;


            string NOW = System.DateTime.Now.ToString("HH:mm:ss");

            // The existing list is not cleared here, so entries from an earlier join stay in
            // JoinVertex.List alongside the new ones.
            if(_vars.JoinVertex == null) 
                _vars.JoinVertex = new XglJoinVertex();


            // First throws InvalidOperationException when no selected line has an anchor point, so
            // callers need at least one such line.
            XglLine firstln = (XglLine)_elements.First(i => i.Selected && (i.GetType() == typeof(XglLine)) && (i.AnchorPoint != null));

            // RefVertex becomes the line's own Ps or Pe, picked by which one equals the anchor. If
            // the anchor equals neither, Pe is used.
            _vars.JoinVertex.RefVertex = firstln.AnchorPoint.Equals(firstln.Ps) ? firstln.Ps : firstln.Pe;



            // Lines in the same group are candidates even when they are not selected, so connected
            // members of a group are pulled into the move.
            List<XglDrawObject> lines = _elements.Where(i => (i.GetType() == typeof(XglLine)) && (((XglLine)i).GroupId == firstln.GroupId)).ToList();

            // GroupId 0 is handled as ungrouped. The candidates shrink to the selected lines
            // rather than every line whose group id is 0.
            if(firstln.GroupId == 0)
                lines = _elements.Where(i => i.Selected && (i.GetType() == typeof(XglLine))).ToList();



            foreach (XglLine ln in lines)
            {
                // A zero-length line matches on both ends, and its Ps is the one recorded.
                bool pnmatch = firstln.AnchorPoint.Equals(ln.Ps),
                     penmatch = firstln.AnchorPoint.Equals(ln.Pe);

                if (pnmatch || penmatch)
                {
                    // Matching lines are selected so they belong to the selection while MoveJoin
                    // is active.
                    ln.Selected = true;
                    if (!_vars.JoinVertex.List.ContainsKey(ln))
                        _vars.JoinVertex.List.Add(ln, pnmatch ? ln.Ps : ln.Pe);

                    _history.Append(ln, ObjectOperations.Modified, NOW);
                }


            }




            _modes.ClearAndAppend(EditMode.MoveJoin);
        }

        /// <summary>
        /// No geometry changes here; the command only replaces the active modes with ZoomRegion.
        /// </summary>
        private void CmdZoomRegion()
        {
            _modes.ClearAndAppend(EditMode.ZoomRegion);
        }

        /// <summary>
        /// The command needs exactly two selected lines that are also visible and on visible
        /// layers. Otherwise it returns and the current modes stay unchanged.
        /// </summary>
        private void CmdJoinWithArc()
        {
            string NOW = System.DateTime.Now.ToString("HH:mm:ss");

            List<XglLine> _selected_lines = _elements.Where(i => i.Layer.Visible && (i.GetType() == typeof(XglLine) && i.Visible && i.Selected)).Cast<XglLine>().ToList();
            if (_selected_lines.Count != 2)
                return;

            _modes.ClearAndAppend(EditMode.JoinWithArc);
        }

        /// <summary>
        /// Splits the selected lines at their crossings. Each split breaks out of both loops, and a
        /// new pass starts with a freshly queried selection and an empty pair list. The outer loop
        /// ends after a full pass makes no split.
        /// </summary>
        private void CmdSplitIntersection()
        {
            string NOW = System.DateTime.Now.ToString("HH:mm:ss");

            bool done = false;
            while (!done)
            {
                bool restart = false;
                // Holds ID pairs already tested in this pass, unordered, so (a,b) and (b,a) are
                // tested once. Pairs are recorded even when they turn out parallel or disjoint.
                List<Tuple<int, int>> lines_check = new List<Tuple<int, int>>();

                List<XglDrawObject> _selected_lines = _elements.Where(i => i.GetType() == typeof(XglLine) && i.Selected).ToList();
                foreach (XglLine ln1 in _selected_lines)
                {
                    // Lines are told apart by ID rather than by reference, so the pair skips the
                    // line itself.
                    foreach (XglLine ln2 in _selected_lines.Where(i => i.Selected && i.ID != ln1.ID).ToList())
                        if (!lines_check.Any(i => (i.Item1 == ln1.ID && i.Item2 == ln2.ID) || (i.Item1 == ln2.ID && i.Item2 == ln1.ID)))
                        {
                            if (ln1.Slope() != ln2.Slope())                                                                                 // if not in parallel
                            {
                                ln1.Intersection3D(ln2, out XglVertex int_pnt);                                                     // find intersection point
                                // Requiring both segments to contain the point rejects crossings
                                // that lie only on the lines' extensions.
                                if ((int_pnt != null) && (ln1.Contains(int_pnt)) && (ln2.Contains(int_pnt)))                        // if intersection exists && both of two segments contains it
                                {
                                    // if it is not on the extremities
                                    bool cut_mln = (!ln1.Ps.Equals(int_pnt) && !ln1.Pe.Equals(int_pnt));
                                    // A line is split only where the point is interior to it. In a
                                    // T-junction where the crossing equals ln2.Pe, only ln1 is
                                    // cut.
                                    if (cut_mln)
                                        SplitLine(ln1, int_pnt, NOW);

                                    // if it is not on the extremities
                                    bool cut_mln2 = (!ln2.Ps.Equals(int_pnt) && !ln2.Pe.Equals(int_pnt));
                                    if (cut_mln2)
                                        SplitLine(ln2, int_pnt, NOW);

                                    // When the crossing is an end of both lines, nothing is cut
                                    // and the pair is recorded. This keeps shared corners from
                                    // restarting the loop forever.
                                    if (cut_mln || cut_mln2)
                                    {
                                        restart = true;
                                        break;
                                    }
                                }
                            }
                            lines_check.Add(new Tuple<int, int>(ln1.ID, ln2.ID));
                        }

                    if (restart)
                        break;
                }

                // check done
                done = !restart;
            }

            // The spatial index is rebuilt once after all passes rather than after each split.
            RTreeInit();
            ForceRepaint(true);
        }

        /// <summary>
        /// Desenha a selecao da intercessao entre duas linhas
        /// </summary>
        private void CmdCutToIntersection()
        {

            // Exactly two selected lines are required. The trim itself runs later in
            // CutToIntersetion with the point picked in CutToIntersection mode; any other count
            // only shows warning WRN_07.
            if (_elements.Count(i => i.Selected && (i.GetType() == typeof(XglLine))) == 2)
            {
                _modes.ClearAndAppend(EditMode.CutToIntersection);
                return;
            }

            XglMessages.ShowWarning(XglGlobalVars.Strings["WRN_07"]);
        }

        /// <summary>
        /// Execulta o corte para a intercessao entre duas linhas
        /// </summary>
        /// <param name="pnt"></param>
        private void CutToIntersetion(XglPoint3D pnt)
        {
            // Trims one of the two selected lines back to their intersection and discards the part
            // on the side of the picked point pnt.
            string NOW = System.DateTime.Now.ToString("HH:mm:ss");

            List<XglLine> _selected_lines = _elements.Where(i => (i.GetType() == typeof(XglLine) && i.Selected)).Cast<XglLine>().ToList();
            if (_selected_lines.Count != 2)
                return;

            XglLine ln1 = _selected_lines[0];
            XglLine ln2 = _selected_lines[1];

            if (ln1.Slope() != ln2.Slope())                                                                                 // if not in parallel
            {
                ln1.Intersection3D(ln2, out XglVertex int_pnt);                                                     // find intersection point
                // The line whose ID matches DrawingInfo.LineID in _vars is trimmed, and ln2 is
                // used when neither matches.
                XglLine selected = ln1.ID == (Int32)_vars.GetInfos(DrawingInfo.LineID) ? ln1 : ln2;
                // If the intersection is already an end of the chosen line, there is nothing to
                // trim.
                bool not_on_extremities = (!selected.Ps.Equals(int_pnt)) && (!selected.Pe.Equals(int_pnt));

                if (not_on_extremities)
                {
                    // This temporary line spans from the start to the intersection. It is used
                    // only to test which side pnt is on and is never added to _elements.
                    XglLine ln_c = new XglLine(selected.Ps, int_pnt, true);

                    _history.Append(selected, ObjectOperations.Modified, NOW);
                    // Example: for a line (0,0)-(10,0) crossed at x=4, a pick at x=2 lies on
                    // (0,0)-(4,0), so Ps becomes (4,0) and (4,0)-(10,0) remains. A pick at x=7
                    // moves Pe instead, leaving (0,0)-(4,0).
                    if (ln_c.Contains(pnt))
                        selected.Ps = int_pnt;
                    else
                        selected.Pe = int_pnt;

                    OnChangeLine?.Invoke(this, selected, ObjectOperations.Modified);
                }

            }


            RTreeInit();
            ForceRepaint(true);
        }

        /// <summary>
        /// Extends or trims both lines to their common intersection by moving, on each line, the
        /// end nearer the intersection onto it. cutmore controls whether a line that already
        /// contains the intersection is trimmed. The two flags let batch callers suppress events
        /// and history.
        /// </summary>
        private bool JoinAndCut(XglLine ln1, XglLine ln2, bool cutmore = true, bool enable_notification = true, bool enable_history = true)
        {
            string NOW = System.DateTime.Now.ToString("HH:mm:ss");

            // The intersection is computed before the parallel test. For parallel lines it is
            // discarded and nothing is changed or recorded.
            ln1.Intersection3D(ln2, out var intersection);
            if (ln1.Slope() == ln2.Slope())                                                                                     // if in parallel
                return false;

            if (enable_history)
            {
                _history.Append(ln1, ObjectOperations.Modified, NOW);
                _history.Append(ln2, ObjectOperations.Modified, NOW);
            }

            // Example: for ln1 (0,0)-(10,0) and a crossing at (12,0), dist_FL is 12 and dist_LL is
            // 2; the point is outside, so Pe extends to (12,0). For a crossing at (3,0) inside the
            // line, cutmore moves Ps to (3,0). Ties go to Pe.
            double dist_FL = XglHelper.Distance3D(ln1.Ps, intersection),
                   dist_LL = XglHelper.Distance3D(ln1.Pe, intersection);
            if (!ln1.Contains(intersection))
            {
                // Each replacement vertex copies the colour of the end it replaces.
                if (dist_FL < dist_LL)
                    ln1.Ps = new XglVertex(intersection) { Color = ln1.Ps.Color };
                else
                    ln1.Pe = new XglVertex(intersection) { Color = ln1.Pe.Color };

                if (enable_notification)
                    OnChangeLine?.Invoke(this, ln1, ObjectOperations.Modified);
            }
            else if (cutmore)
            {
                if (dist_FL < dist_LL) ln1.Ps = new XglVertex(intersection) { Color = ln1.Ps.Color };
                else ln1.Pe = new XglVertex(intersection) { Color = ln1.Pe.Color };

                if (enable_notification)
                    OnChangeLine?.Invoke(this, ln1, ObjectOperations.Modified);
            }


            // The distances are recomputed for ln2 and the same rules apply independently of what
            // happened to ln1.
            dist_FL = XglHelper.Distance3D(ln2.Ps, intersection);
            dist_LL = XglHelper.Distance3D(ln2.Pe, intersection);
            if (!ln2.Contains(intersection))
            {
                if (dist_FL < dist_LL)
                    ln2.Ps = new XglVertex(intersection) { Color = ln2.Ps.Color };
                else
                    ln2.Pe = new XglVertex(intersection) { Color = ln2.Pe.Color };

                if (enable_notification)
                    OnChangeLine?.Invoke(this, ln2, ObjectOperations.Modified);
            }
            else if (cutmore)
            {
                if (dist_FL < dist_LL) ln2.Ps = new XglVertex(intersection) { Color = ln2.Ps.Color };
                else ln2.Pe = new XglVertex(intersection) { Color = ln2.Pe.Color };

                if (enable_notification)
                    OnChangeLine?.Invoke(this, ln2, ObjectOperations.Modified);
            }

            // True means only that the lines were not parallel. The result is still true when
            // cutmore is false and both lines already contain the point, so no end moved.
            return true;
        }

        /// <summary>
        /// Junta ou estende o corte das duas linhas escolhadas que se cruzam
        /// </summary>
        /// <returns></returns>
        private bool CmdJoinAndCut()
        {
            // The result is false when the count is not two or when JoinAndCut finds the lines
            // parallel.
            bool result = true;
            List<XglDrawObject> selected_lines = _elements.Where(i => (i.GetType() == typeof(XglLine) && i.Selected)).ToList();
            if (selected_lines.Count != 2)
                return false;

            XglLine ln1 = (XglLine)selected_lines[0];
            XglLine ln2 = (XglLine)selected_lines[1];

            // Lines that share no end are joined or cut at once. Lines that meet at an end form a
            // corner, so Chamfer mode is entered and the input box asks for the chamfer distances.
            bool extremities_not_connected = (!ln1.Ps.Equals(ln2.Ps)) && (!ln1.Ps.Equals(ln2.Pe)) && (!ln1.Pe.Equals(ln2.Ps)) && (!ln1.Pe.Equals(ln2.Pe));

            if (extremities_not_connected)
            {
                result = JoinAndCut(ln1, ln2);
                RTreeInit();
                ForceRepaint(true);
            }
            else
            {
                _modes.ClearAndAppend(EditMode.Chamfer);
                ShowInputBox("");
                result = true;
            }


            return result;
        }

        

        /// <summary>
        /// Execulta o comando de chanfro
        /// </summary>
        /// <param name="d1">Distancia do chanfro para a linha 1</param>
        /// <param name="d2">Distancia do chanfro para a linha 2</param>
        private void CmdChamfer(float d1, float d2)
        {
            List<XglLine> _selected_lines = _elements.Where(i => (i.GetType() == typeof(XglLine)) && i.Selected).Cast<XglLine>().ToList();
            if (_selected_lines.Count != 2)
                return;

            // ln1 is the line with the lower GroupOrder. On equal orders, ln1 takes the second
            // list entry and ln2 the first.
            XglLine ln1 = _selected_lines[0].GroupOrder < _selected_lines[1].GroupOrder ? _selected_lines[0] : _selected_lines[1];
            XglLine ln2 = _selected_lines[0].GroupOrder < _selected_lines[1].GroupOrder ? _selected_lines[1] : _selected_lines[0];

            // The four tests are checked in order below, and the first true one decides which ends
            // are moved.
            bool ps_eq_ps = ln1.Ps.Equals(ln2.Ps),
                 ps_eq_pe = ln1.Ps.Equals(ln2.Pe),
                 pe_eq_ps = ln1.Pe.Equals(ln2.Ps),
                 pe_eq_pe = ln1.Pe.Equals(ln2.Pe);

            bool optimizer_conditions = (ln1.GroupId > 0) && (ln1.GroupId == ln2.GroupId) && (Math.Abs(ln1.GroupOrder - ln2.GroupOrder) == 1);   // se for do mesmo grupo e se for distanciado segmentos um do outro

            // For example orders 3 and 4 give 4: later members move up by one and the
            // chamfer line takes order 4.
            Int32 reorder_positions = (ln1.GroupOrder > ln2.GroupOrder) ? ln1.GroupOrder : ln2.GroupOrder;
            if (optimizer_conditions)
            {
                // reorder new lines
                var reorder = _elements.Where(i => (i.GetType() == typeof(XglLine)) && (((XglLine)i).GroupId == ln1.GroupId) && (((XglLine)i).GroupOrder > reorder_positions)).ToList();
                for (Int32 li = 0; li < reorder.Count; li++)
                    ((XglLine)reorder[li]).GroupOrder++;

                OnChangeLines?.Invoke(this, reorder, ObjectOperations.Modified);
            }


            XglVertex pnt_line_1 = new XglVertex();
            XglVertex pnt_line_2 = new XglVertex();

            string NOW = System.DateTime.Now.ToString("HH:mm:ss");
            _history.Append(ln1, ObjectOperations.Modified, NOW);
            _history.Append(ln2, ObjectOperations.Modified, NOW);
            // In each branch the shared end is moved to lie d from the corner. It is placed from
            // the far end at distance Length - d, and adding 180 to AngleX points back from Pe
            // toward Ps. Example: for Ps (0,0), Pe (10,0) and d1 2, the point placed 8 back from
            // Pe is (2,0).
            if (ps_eq_ps)
            {
                pnt_line_1 = XglHelper.GetPointEx(ln1.Pe, 180 + (float)ln1.AngleX, (float)ln1.Length - d1);
                pnt_line_2 = XglHelper.GetPointEx(ln2.Pe, 180 + (float)ln2.AngleX, (float)ln2.Length - d2);
                ln1.Ps = pnt_line_1;
                ln2.Ps = pnt_line_2;
            }
            else if (ps_eq_pe)
            {
                pnt_line_1 = XglHelper.GetPointEx(ln1.Pe, 180 + (float)ln1.AngleX, (float)ln1.Length - d1);
                pnt_line_2 = XglHelper.GetPointEx(ln2.Ps, (float)ln2.AngleX, (float)ln2.Length - d2);
                ln1.Ps = pnt_line_1;
                ln2.Pe = pnt_line_2;
            }
            else if (pe_eq_ps)
            {
                pnt_line_1 = XglHelper.GetPointEx(ln1.Ps, (float)ln1.AngleX, (float)ln1.Length - d1);
                pnt_line_2 = XglHelper.GetPointEx(ln2.Pe, 180 + (float)ln2.AngleX, (float)ln2.Length - d2);
                ln1.Pe = pnt_line_1;
                ln2.Ps = pnt_line_2;
            }
            else if (pe_eq_pe)
            {
                pnt_line_1 = XglHelper.GetPointEx(ln1.Ps, (float)ln1.AngleX, (float)ln1.Length - d1);
                pnt_line_2 = XglHelper.GetPointEx(ln2.Ps, (float)ln2.AngleX, (float)ln2.Length - d2);
                ln1.Pe = pnt_line_1;
                ln2.Pe = pnt_line_2;
            }

            // ln2 moves up one place in the group order here even when optimizer_conditions is
            // false, and the chamfer line takes reorder_positions.
            ln2.GroupOrder++;
            // The chamfer line copies ln1's layer and group and stays selected. It joins the two
            // moved ends, and events and history are raised before it is added to _elements.
            XglLine ln3 = new XglLine(new XglVertex(pnt_line_1), new XglVertex(pnt_line_2), true) { Layer = new XglLayer(ln1.Layer), Selected = true, GroupId = ln1.GroupId, GroupOrder = reorder_positions };


            OnChangeLine?.Invoke(this, ln1, ObjectOperations.Modified);
            OnChangeLine?.Invoke(this, ln2, ObjectOperations.Modified);
            OnChangeLine?.Invoke(this, ln3, ObjectOperations.Added);
            _history.Append(ln3, ObjectOperations.Added, NOW);
            _elements.Add(ln3);
            // Clearing the modes ends Chamfer mode once the corner is built.
            _modes.Clear();
            RTreeInit();
            ForceRepaint(true);
        }

        

        /// <summary>
        /// Comando de deslocamento
        /// </summary>
        private void CmdOffset()
        {
            // Viewer mode leaves everything untouched.
            if (_view_mode == ViewMode.Viewer)
                return;

            // The warning does not stop the command. OffsetSelection mode and the input box open
            // even when no line is selected.
            if (!_elements.Any(i => i.Selected && (i.GetType() == typeof(XglLine))))
            {
                XglMessages.ShowWarning(XglGlobalVars.Strings["WRN_02"]);
            }

            _modes.ClearAndAppend(EditMode.OffsetSelection);
            ShowInputBox("");
        }

        /// <summary>
        /// Hands the selected lines to OnEditPhysicalLines, or the hovered lines when none are
        /// selected, and returns without action if neither exists. It then rebuilds the index and
        /// turns hover back on.
        /// </summary>
        private void CmdEditLY()
        {
            HideMenus();
            List<XglLine> list = _elements.Where(i => (i.Selected) && (i.GetType() == typeof(XglLine))).Cast<XglLine>().ToList();
            if (list.Count == 0)
            {
                list = _vars.Hovered.Where(j => j.Item is XglLine).Select(k => k.Item).Cast<XglLine>().ToList();
                if (list.Count == 0)
                    return;
            }

            OnEditPhysicalLines?.Invoke(this, list);
            RTreeInit();
            EnableHover(true);
        }

        /// <summary>
        /// Processa o comando de adicionar shape
        /// </summary>
        private void Cmd3DCreate()
        {
            if (_view_mode == ViewMode.Viewer)
                return;

            this.HideMenus();
            string NOW = System.DateTime.Now.ToString("HH:mm:ss");

            // A new language manager is built from the current one's assembly, culture and prefix
            // before the form gets its title and strings.
            _params.Lang = new XglLanguageManager(_params.Lang.Assembly, _params.Lang.Culture, _params.Lang.ResPrefix);
            XglShape3DForm properties = new XglShape3DForm(_params.Lang.RetString("XglShape3DForm.Text"), ShapeTypes.Box, _params.Units, _params.Lang);

            // The shape location defaults to the mouse world position. When a line is hovered, the
            // location snaps to that line's nearest end through PeekPoint with LineEndNearest.
            XglVertex vert = _mouse.WorldPosition;
            XglDrawObject dbo = _elements.FirstOrDefault(i => i.Hovered && (i.GetType() == typeof(XglLine)));
            XglLine ln = (dbo == null) ? null : (XglLine)dbo;
            if (ln != null)
                vert = this.PeekPoint(new XglVertex(_mouse.WorldPosition), ln, null, LinkType.LineEndNearest);

            properties.SetLocation(vert.X, vert.Y, vert.Z);
            properties.ShowDialog();
            // A shape is created only on OK, while the repaint below runs either way.
            if (properties.DialogResult == DialogResult.OK)
            {
                XglShape3D bshape = new XglShape3D(properties.Properties.ShapeType);
                bshape.Properties.ShapeType = properties.Properties.ShapeType;
                bshape.Properties.ShapeParts = properties.Properties.ShapeParts;
                bshape.Properties.Location = properties.Properties.Location;
                bshape.Properties.Name = properties.Properties.Name;
                bshape.Properties.Length = properties.Properties.Length;
                bshape.Properties.Width = properties.Properties.Width;
                bshape.Properties.Height = properties.Properties.Height;
                bshape.Properties.Radius = properties.Properties.Radius;
                bshape.Properties.Color = properties.Properties.Color;
                bshape.Properties.EdgeColor = properties.Properties.EdgeColor;
                bshape.Properties.Alpha = properties.Properties.Alpha;
                bshape.Properties.Beta = properties.Properties.Beta;
                bshape.Properties.Gamma = properties.Properties.Gamma;
                bshape.Properties.X1 = properties.Properties.X1;
                bshape.Properties.X2 = properties.Properties.X2;
                bshape.Properties.Visible = properties.Properties.Visible;
                bshape.Properties.Division = properties.Properties.Division;

                // Geometry is generated from the copied properties before the shape is added,
                // announced and recorded.
                bshape.Generate(ViewPortNames.CadScreen, true);

                _elements.Add(bshape);
                OnChangeSolid?.Invoke(this, bshape, ObjectOperations.Added);

                _history.Append(bshape, ObjectOperations.Added, NOW);
            }

            this.ForceRepaint(true);
        }

        /// <summary>
        /// Processa o comando de editar shape
        /// </summary>
        private void Cmd3DEdit()
        {
            // Lets the user pick any 3D shape in _elements, not only selected ones, with the first
            // shape preselected. It edits the shape's properties and swaps in a new object built
            // from them.
            if (_view_mode == ViewMode.Viewer)
                return;

            List<XglShape3D> list = _elements.Where(i => (i.GetType() == typeof(XglShape3D))).Cast<XglShape3D>().ToList();
            if (list.Count > 0)
            {
                HideMenus();

                XglSelect3DForm select = new XglSelect3DForm("Edit Shape", list, list[0]);
                if (select.ShowDialog() == DialogResult.OK)
                {
                    XglShape3DForm properties = new XglShape3DForm("Draw Box", select.Shape.Properties, _params.Units, _params.Lang);
                    properties.ShowDialog();

                    if (properties.DialogResult == DialogResult.OK)
                    {
                        XglShape3D bshape = new XglShape3D(properties.Properties.ShapeType);
                        // The new shape keeps the old ID and SourceID, so listeners receive it as
                        // a modification of the same object.
                        bshape.ID = select.Shape.ID;
                        bshape.SourceID = select.Shape.SourceID;
                        bshape.Properties.ShapeType = properties.Properties.ShapeType;
                        bshape.Properties.ShapeParts = properties.Properties.ShapeParts;
                        bshape.Properties.Location = properties.Properties.Location;
                        bshape.Properties.Name = properties.Properties.Name;
                        bshape.Properties.Length = properties.Properties.Length;
                        bshape.Properties.Width = properties.Properties.Width;
                        bshape.Properties.Height = properties.Properties.Height;
                        bshape.Properties.Radius = properties.Properties.Radius;
                        bshape.Properties.Color = properties.Properties.Color;
                        bshape.Properties.EdgeColor = properties.Properties.EdgeColor;
                        bshape.Properties.Alpha = properties.Properties.Alpha;
                        bshape.Properties.Beta = properties.Properties.Beta;
                        bshape.Properties.Gamma = properties.Properties.Gamma;
                        bshape.Properties.X1 = properties.Properties.X1;
                        bshape.Properties.X2 = properties.Properties.X2;
                        bshape.Properties.Visible = properties.Properties.Visible;
                        bshape.Properties.Division = properties.Properties.Division;
                        bshape.Properties.IsSoilPart = properties.Properties.IsSoilPart;
                        bshape.Generate(ViewPortNames.CadScreen, true);
                        // History records the swap as a removal of the old shape followed by an
                        // addition of the new one, both under this one timestamp.
                        string time = System.DateTime.Now.ToString("HH:mm:ss");


                        _history.Append(select.Shape, ObjectOperations.Removed, time);
                        _elements.Remove(select.Shape);


                        _history.Append(bshape, ObjectOperations.Added, time);
                        _elements.Add(bshape);
                        OnChangeSolid?.Invoke(this, bshape, ObjectOperations.Modified);

                    }
                }

                // The repaint runs whenever any shape exists, even if either dialog was cancelled.
                ForceRepaint(true);
            }
        }



    }
}
