/*
 * Part of the drawing control that loads and saves the element list as XML, splits, cuts,
 * reverses, scales and rotates lines, keeps undo/redo button captions current and fills the status
 * bar on each timer tick. Geometry edits follow one order: append the line to _history, change its
 * vertices, then raise OnChangeLine or OnChangeLines so listeners see the final state. _elements
 * is the shared list that every edit, the R-tree rebuild in RTreeInit and the status text read.
 * GetHint turns the active edit modes into a localized prompt and adapts its list separator to the
 * current culture's decimal separator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SharpGL;
using GlmNet;
using XglLibrary.Classes.General;
using XglLibrary.Classes;
using System.Xml.Serialization;
using XglLibrary.Classes.HelpersAndGlobals;
using DevExpress.XtraEditors.Repository;

namespace XglLibrary.Controls
{
    public partial class XglDrawBox : DevExpress.XtraEditors.XtraUserControl
    {

        #region LOAD & SAVE
        /// <summary>
        /// open dialog to load data
        /// </summary>
        private void LoadFile()
        {
            // The using block disposes the dialog when loading finishes, whether or not the user
            // confirmed it.
            using (var openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.InitialDirectory = "c:\\";
                openFileDialog1.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = true;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;

                        // OnFileLoad is raised with the chosen path before anything is read, so
                        // subscribers run even when the load then fails.
                        OnFileLoad?.Invoke(this, openFileDialog1.FileName);

                        // The whole element list is replaced, not merged. If Load throws, the
                        // assignment never happens and the previous list stays in place.
                        _elements = XglUtility.Load<List<XglDrawObject>>(openFileDialog1.FileName);
                        // The spatial index is rebuilt from the new list right after loading; it
                        // is skipped when loading throws.
                        RTreeInit();
                    }
                    catch (Exception)
                    {
                        Cursor = Cursors.Default;
                        XglMessages.ShowWarning(XglGlobalVars.Strings["WRN_01"]);
                    }

                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// open dialog to save data
        /// </summary>
        private void SaveFile()
        {
            // The whole _elements list is written to the chosen file; nothing is saved if the user
            // cancels the dialog.
            var saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    XglUtility.Save<List<XglDrawObject>>(saveFileDialog1.FileName, _elements);
                    XglMessages.ShowInfo(XglGlobalVars.Strings["INF_01"]);
                }
                catch (Exception e)
                {
                    Exception inner = e.InnerException;
                    while (inner != null)
                    {
                        inner = inner.InnerException;
                    }
                    // GetBaseException returns the innermost exception, so the warning shows the
                    // root cause rather than a wrapper message.
                    XglMessages.ShowWarning(e.GetBaseException().Message);
                }
            }
        }
        #endregion

        #region PARAMS

        /// <summary>
        /// Detaches OnEventLineUpdateParams from every XglLine in _elements; other element types
        /// are skipped. Removing a handler that was never attached has no effect in C#.
        /// </summary>
        private void RemoveLineEvents()
        {
            foreach (var item in _elements)
            {
                var line = item as XglLine;
                if (line != null)
                {
                    line.OnParamChanged -= OnEventLineUpdateParams;
                }
            }
        }
        /// <summary>
        /// Counterpart of RemoveLineEvents. Because C# events allow duplicate subscriptions,
        /// calling this twice without a removal in between makes the handler run twice per
        /// parameter change.
        /// </summary>
        private void RestoreLineEvents()
        {
            foreach (var item in _elements)
            {
                var line = item as XglLine;
                if (line != null )
                {
                    line.OnParamChanged += OnEventLineUpdateParams;
                }
            }
        }

        /// <summary>
        /// change font color
        /// </summary>
        private void ChangeFontColor()
        {
            // Returns without work while there is no background list.
            if (_background == null) return;
            foreach (var obj in _background)
            {
                // Only objects marked as text are recolored; each of their vertices gets a fresh
                // XglColor built from _params.FontColor with alpha 1.
                if (obj.Marker == ElementsMarker.Text)
                {
                    foreach (var item in obj.Vertices)
                    {
                        item.Color = new XglColor(_params.FontColor, 1f);
                    }
                }
            }
        }

        #endregion

        #region UNDO AND REDO

        /// <summary>
        /// History callback for a removed item. The R-tree is rebuilt before listeners are told, so
        /// they see an index without the removed line; non-line items are ignored.
        /// </summary>
        private void RemovedHistoryItem(object sender, XglDrawObject item)
        {
            var ln = item as XglLine;
            if (ln != null)
            {
                RTreeInit();
                OnChangeLine?.Invoke(this, ln, ObjectOperations.Removed);
            }
        }

        /// <summary>
        /// Forwards an added history item to OnChangeLine only when it is an XglLine; unlike
        /// removal, the R-tree is not rebuilt here.
        /// </summary>
        private void AddedHistoryItem(object sender, XglDrawObject item)
        {
            var ln = item as XglLine;
            if (ln != null)
            {
                OnChangeLine?.Invoke(this, ln, ObjectOperations.Added);
            }
        }
        private void UpdateHistoryItem(object sender, XglDrawObject item)
        {
            var ln = item as XglLine;
            if (ln != null)
            {
                OnChangeLine?.Invoke(this, ln, ObjectOperations.Modified);
            }
        }

        /// <summary>
        /// Any history change refreshes the Undo and Redo captions.
        /// </summary>
        private void ChangeHistory(object sender, EventArgs e)
        {
            RefreshHintDoUndo();
        }

        /// <summary>
        /// Shows the entry counts in captions and super tips; for example, three undo entries and
        /// none to redo give Undo (3) and Redo (0). Does nothing until _history exists.
        /// </summary>
        private void RefreshHintDoUndo()
        {
            if (_history == null) return;

            btnUndo.Caption = string.Format("Undo ({0})", _history.List.Count);
            btnUndo.SuperTip.Items.Clear();
            btnUndo.SuperTip.Items.Add(string.Format("Undo ({0})", _history.List.Count));
            btnUndo.Refresh();

            btnRedo.Caption = string.Format("Redo ({0})", _history.ListRedo.Count);
            btnRedo.SuperTip.Items.Clear();
            btnRedo.SuperTip.Items.Add(string.Format("Redo ({0})", _history.ListRedo.Count));
            btnRedo.Refresh();
        }

        #endregion

        #region SCALE, ROTATE, SPLIT

        /// <summary>
        /// Cuts the line at its midpoint through CutLine, so the original object keeps the first
        /// half and a new line takes the second.
        /// </summary>
        private void SplitLine(XglLine ln, string mark = "")
        {
            var middle = XglHelper.MiddlePoint(ln);
            CutLine(ln, middle, mark);
        }


        /// <summary>
        /// Shortens ln to end at v and adds a new line from v to the old end. For example,
        /// (0,0)-(10,0) cut at (4,0) leaves ln as (0,0)-(4,0) and adds (4,0)-(10,0). The new ID is
        /// the highest ID plus one, so _elements must not be empty, because Max throws on an empty
        /// sequence.
        /// </summary>
        private void CutLine(XglLine ln, XglVertex v, string mark = "")
        {
            var p2 = new XglVertex(ln.Pe);

            //create new line from cutting
            //set new line p2 for Line 1
            _history.Append(ln, ObjectOperations.Modified, mark);
            // The history entry is appended before this change; placing it afterwards would hand
            // Append the already moved line.
            ln.Pe = new XglVertex(v);
            OnChangeLine?.Invoke(this, ln, ObjectOperations.Modified);

            //Create new line
            var ln2 = new XglLine(_elements.Max(i => i.ID) + 1)
            {
                Ps = v,
                Pe = p2,
                Layer = ln.Layer,
                Selected = ln.Selected,

                StartArrow = ln.StartArrow,
                EndArrow = ln.EndArrow,
                ParentID = ln.SourceID
            };

            // When v equals the old end point the second part has zero length and is neither added
            // nor recorded.
            if (ln2.Length > 0)
            {
                _elements.Add(ln2);
                _history.Append(ln2, ObjectOperations.Added, mark);
                OnChangeLine?.Invoke(this, ln2, ObjectOperations.Added);
            }

            // The index is rebuilt once, after both the shortened and the new line are final.
            RTreeInit();
        }

        /// <summary>
        /// Replaces ln with two new lines, p1 to v and v to p2, then removes ln. Unlike CutLine,
        /// the original object does not survive. For example, with a highest ID of 7 the parts get
        /// IDs 8 and 9, and either part is dropped if its length is zero.
        /// </summary>
        private void SplitLine(XglLine ln, XglVertex v, string mark = "")
        {
            // Both end points are copied up front so the new lines do not share vertex objects
            // with ln.
            var p1 = new XglVertex(ln.Ps);
            var p2 = new XglVertex(ln.Pe);

            //new line
            int nextID = _elements.Count > 0 ? _elements.Max(i => i.ID) + 1 : 1;

            // nextID++ hands this line the computed ID and leaves the next value for the second
            // part, so the two IDs never collide.
            var ln1 = new XglLine(nextID++)
            {
                Ps = p1,
                Pe = v,
                Layer = ln.Layer,
                Selected = ln.Selected,

                StartArrow = ln.StartArrow,
                EndArrow = ln.EndArrow,
                ParentID = ln.SourceID
            };

            //add
            if (ln1.Length > 0)
            {
                // New parts go into _elements and the history before the original is removed, so
                // listeners see the additions first.
                _elements.Add(ln1);
                _history.Append(ln1, ObjectOperations.Added, mark);
                OnChangeLine?.Invoke(this, ln1, ObjectOperations.Added);
            }

            //new line 2
            var ln2 = new XglLine(nextID++)
            {
                Ps = v,
                Pe = p2,
                Layer = ln.Layer,
                Selected = ln.Selected,

                StartArrow = ln.StartArrow,
                EndArrow = ln.EndArrow,
                ParentID = ln.SourceID
            };

            //add
            if (ln2.Length > 0)
            {
                _elements.Add(ln2);
                _history.Append(ln2, ObjectOperations.Added, mark);
                OnChangeLine?.Invoke(this, ln2, ObjectOperations.Added);
            }

            //delete actual line
            _elements.Remove(ln);
            // The removal is recorded after both additions under the same mark as them.
            _history.Append(ln, ObjectOperations.Removed, mark);
            OnChangeLine?.Invoke(this, ln, ObjectOperations.Removed);
        }

        private void ReverseLine(XglLine ln, string mark = "")
        {
            _history.Append(ln, ObjectOperations.Modified, mark);
            var v = new XglVertex(ln.Pe);
            ln.Pe = new XglVertex(ln.Ps);
            ln.Ps = v;
            OnChangeLine?.Invoke(this, ln, ObjectOperations.Modified);
        }

        /// <summary>
        /// Scales every selected line about point. Selected elements that are not lines are
        /// skipped.
        /// </summary>
        private void ScaleSelection(XglVertex point, float scale)
        {
            // ToList takes a snapshot, so changes made while scaling do not affect which items are
            // visited.
            var selected = _elements.Where(i => i.Selected).ToList();
            // All history entries from one call share this time-of-day string as their mark.
            var now = DateTime.Now.ToString("HH:mm:ss");
            foreach (var item in selected)
            {
                var ln = item as XglLine;
                if (ln != null)
                {
                    ScaleLine(point, scale, ln, now);
                }
            }
        }

        /// <summary>
        /// Each end point becomes pt + (p - pt) * scale on all three axes. For example, pt (0,0,0),
        /// Ps (2,4,0) and scale 0.5 give (1,2,0); a scale of 1 leaves the line unchanged and a
        /// scale of 0 collapses it onto pt.
        /// </summary>
        private void ScaleLine(XglVertex pt, float scale, XglLine ln, string mark = "")
        {
            _history.Append(ln, ObjectOperations.Modified, mark);
            //compute with p1
            var v1 = new XglVertex(pt.X + (ln.Ps.X - pt.X) * scale, pt.Y + (ln.Ps.Y - pt.Y) * scale, pt.Z + (ln.Ps.Z - pt.Z) * scale);
            //compute with p2
            var v2 = new XglVertex(pt.X + (ln.Pe.X - pt.X) * scale, pt.Y + (ln.Pe.Y - pt.Y) * scale, pt.Z + (ln.Pe.Z - pt.Z) * scale);

            // Both new vertices are applied in one CloneVertex call after both have been computed
            // from the old coordinates, so the second calculation still reads the original Pe.
            ln.CloneVertex(v1, v2);
            OnChangeLine?.Invoke(this, ln, ObjectOperations.Modified);
        }

        /// <summary>
        /// The angle is negated before reaching RotateLine, whose formula turns the opposite way,
        /// so the net rotation follows the sign of angle. One OnChangeLines call reports the whole
        /// selected list after every line has been rotated.
        /// </summary>
        private void RotateSelection(XglVertex point, float angle)
        {
            var selected = _elements.Where(i => i.Selected).ToList();
            var now = DateTime.Now.ToString("HH:mm:ss");
            foreach (var item in selected)
            {
                var ln = item as XglLine;
                if (ln != null)
                {
                    // Each line is rotated with the shared time-of-day mark, like ScaleSelection.
                    RotateLine(point, -angle, ln, now);
                }
            }

            OnChangeLines?.Invoke(this, selected, ObjectOperations.Modified);
        }

        private void RotateLine(XglVertex pt, float angle, XglLine ln, string mark = "")
        {
            // _history.EnableEvents is off only around Append and is switched back on right after.
            _history.EnableEvents = false;
            _history.Append(ln, ObjectOperations.Modified, mark);
            _history.EnableEvents = true;

            //compute with p1
            var x1 = pt.X + (ln.Ps.X - pt.X) * Math.Cos(XglHelper.Rad(angle)) + (ln.Ps.Y - pt.Y) * Math.Sin(XglHelper.Rad(angle));
            // Standard 2D rotation in the XY plane about pt, turning by the negative of the given
            // angle. With a net quarter turn (cos 0, sin -1 after negation), Ps (1,0) about the
            // origin goes to (0,1).
            var y1 = pt.Y - (ln.Ps.X - pt.X) * Math.Sin(XglHelper.Rad(angle)) + (ln.Ps.Y - pt.Y) * Math.Cos(XglHelper.Rad(angle));
            // Z is kept unchanged, so rotation happens only in the XY plane.
            var v1 = new XglVertex((float)x1, y1, ln.Ps.Z);

            //compute with p2
            var x2 = pt.X + (ln.Pe.X - pt.X) * Math.Cos(XglHelper.Rad(angle)) + (ln.Pe.Y - pt.Y) * Math.Sin(XglHelper.Rad(angle));
            var y2 = pt.Y - (ln.Pe.X - pt.X) * Math.Sin(XglHelper.Rad(angle)) + (ln.Pe.Y - pt.Y) * Math.Cos(XglHelper.Rad(angle));
            var v2 = new XglVertex((float)x2, y2, ln.Pe.Z);
            // RotateLine raises no OnChangeLine; RotateSelection reports all lines together at the
            // end.
            ln.CloneVertex(v1, v2);
        }


        #endregion


        #region VIEW RELATED FUNCTIONS
        /// <summary>
        /// The name is stored even when no view matches it. SingleOrDefault throws when two views
        /// share the name and returns null when none does, which leaves the transform untouched.
        /// </summary>
        private void SetView(string view_name)
        {
            _last_view_name = view_name;
            var view = XglGlobalVars.Views.Items.SingleOrDefault(i => i.Name == view_name);
            if (view == null) return;
            // Only the rotation angles come from the view; scale and other transform parts keep
            // their values.
            _params.Transform.R.X = view.AngleX;
            _params.Transform.R.Y = view.AngleY;
            _params.Transform.R.Z = view.AngleZ;
            OnUpdateParams?.Invoke(this, EventArgs.Empty);
        }
        #endregion
        /// <summary>
        /// Picks a separator that does not clash with the decimal separator: ',' when the culture
        /// uses '.', otherwise ';'. For example, an en-US culture yields ',' and de-DE yields ';'.
        /// </summary>
        private char UsedSeparator()
        {
            char vSeparator = ';';
            if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ".")
            {
                vSeparator = ','; // Dot as decimal separator
            }
            return vSeparator;
        }

        #region TIMER TICK
        /// <summary>
        /// Status refresh run on each timer tick. All exceptions, both from Invoke and from the
        /// body, are swallowed, so a failing refresh leaves the bar stale without stopping the
        /// timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // No call-back func if the window is closed
                if (!Visible) return;

                // Invoke runs the delegate on the thread that owns the control, where the bar
                // items can be touched.
                Invoke(new MethodInvoker
                (
                    delegate ()
                    {
                        char vSeparator = this.UsedSeparator();

                        try
                        {
                            // to blink not draw hor vert line when move input box
                            if (DateTime.Now.Second % 1 == 0 && txtCmd.Visible)
                            {
                                // When the input box is visible and its screen position differs
                                // from the mouse's, ShowInputBox is called again with empty text.
                                if (txtCmd.ScreenPosition.X != _mouse.ScreenPosition.X || txtCmd.ScreenPosition.Y != _mouse.ScreenPosition.Y)
                                {
                                    ShowInputBox("");
                                }
                            }

                            if (_modes.Idle)
                            {
                                txtStatus.Caption = EditMode.Idle.ToString();
                            }
                            else
                            {
                                // The status shows the mode at the end of the collection's
                                // enumeration plus the number of active modes; for example, two
                                // active modes ending in DrawLine give DrawLine (2).
                                var lastMode = _modes.Items.ElementAt(_modes.Items.Count - 1);   // retrive last key in List
                                var lastStatus = string.Format("{0} ({1})", lastMode.Key.ToString(), _modes.Items.Count);
                                txtStatus.Caption = lastStatus;
                            }

                            // The phase shown is that of the first mode in enumeration order,
                            // which can differ from the mode in the status caption.
                            txtPhase.Caption = _modes.Idle ? EditMode.Idle.ToString() : _modes.Items.ElementAt(0).Value.ToString();

                            // Undo and Redo are enabled only when a history exists and the
                            // matching list has entries.
                            btnUndo.Enabled = _history != null;
                            if (_history != null) btnUndo.Enabled = _history.List.Count > 0;

                            btnRedo.Enabled = _history != null;
                            if (_history != null) btnRedo.Enabled = _history.ListRedo.Count > 0;

                            if (_mouse.WorldPosition != null)
                                txtCoords.Caption = string.Format("x = {0:n3}, y = {1:n3}, z = {2:n3}", _mouse.WorldPosition.X, _mouse.WorldPosition.Y, _mouse.WorldPosition.Z);
                            else
                                txtCoords.Caption = "";

                            txtDrawInfo.Caption = "";
                            txtDrawInfo.Caption += "Hovered: " + (_vars.Hovered == null ? "0" : _vars.Hovered.Count.ToString());
                            // Hovered and selected counts fall back to 0 when their lists are
                            // null.
                            txtDrawInfo.Caption += " - Selected: " + (_elements == null ? "0" : _elements.Count(i => i.Selected).ToString());

                            if (_view_mode == ViewMode.Cad)
                            {
                                // The doubled braces of the interpolated string become single
                                // ones, leaving {0:n2} for string.Format; a scale of 1.5 shows as
                                // Scale Factor 1.50 under a culture with a dot separator.
                                txtInfo.Caption = string.Format($"Scale Factor {{0:n2}}", _params.Transform.Scale);

                                if (_drawHV)
                                {
                                    txtInfo.Caption += " - F8";
                                }
                            }

                            var anyAnchor = false;
                            if (_vars.Hovered.Count > 0)
                            {
                                // The notification icon shows only when a hovered entry has an
                                // item with an anchor point; image index -1 shows no image.
                                anyAnchor = _vars.Hovered.Any(i => i.Item != null && i.Item.AnchorPoint != null);
                            }
                            txtNotification.ImageIndex = anyAnchor ? 0 : -1;
                            txtCmdHint.Caption = GetHint(_modes);
                            RefreshHintDoUndo();
                        }
                        catch (Exception)
                        {
                        }

                        return;
                    }
                ));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the command-line prompt for the active modes. The else-if chain picks the first
        /// mode in code order that exists, not in collection order. Phases with no case leave the
        /// hint empty.
        /// </summary>
        public string GetHint(XglModesCollection modes)
        {
            char vSeparator = this.UsedSeparator();

            string hint = "";

            string cmdStart = _params.Lang.RetString("ID_LBL_0491");
            string strSeparator = _params.Lang.RetString("ID_MSG_0271");
            string strParallel = _params.Lang.RetString("ID_MSG_0272");
            string strLength = _params.Lang.RetString("ID_MSG_0186");

            //chamfer
            if (modes.Exists(EditMode.Chamfer))
            {
                // Chamfer is checked first, so it wins over any other mode active at the same
                // time.
                hint = cmdStart + " [" + strSeparator + "1;" + strSeparator + "2]";
            }
            //offset
            else if (modes.Exists(EditMode.OffsetSelection) && modes.Items[EditMode.OffsetSelection] == EditPhase.Idle)
            {
                // Offset at Idle is handled here; offset in Phase1 is handled near the end of the
                // chain, after every other mode has been ruled out.
                hint = cmdStart + " [" + strSeparator + "]";
            }
            //circle
            else if (modes.Exists(EditMode.DrawCircle))
            {
                switch (modes.Items[EditMode.DrawCircle])
                {
                    case EditPhase.Idle:
                        hint = _params.Lang.RetString("ID_LBL_0489");
                        break;
                    case EditPhase.Phase1:
                    case EditPhase.Phase2:
                        hint = _params.Lang.RetString("ID_LBL_0492");
                        break;
                    default:
                        break;
                }
            }
            //rettangle
            else if (modes.Exists(EditMode.DrawRectangle))
            {
                switch (modes.Items[EditMode.DrawRectangle])
                {
                    case EditPhase.Idle:
                        hint = _params.Lang.RetString("ID_LBL_0489");
                        break;
                    default:
                        // In phases after Idle, the rectangle prompt joins three localized labels
                        // and strips their " [m]" unit suffix.
                        hint = cmdStart + " " + _params.Lang.RetString("ID_LBL_0252").Replace(" [m]", "") + " " + _params.Lang.RetString("ID_LBL_0554") + " " + _params.Lang.RetString("ID_LBL_0250").Replace(" [m]", "");
                        break;
                }
            }
            else if (modes.Exists(EditMode.MoveLineAnchor))
            {
                hint = _params.Lang.RetString("ID_LBL_0584");
            }
            //line
            else if (modes.Exists(EditMode.DrawLine))
            {
                switch (modes.Items[EditMode.DrawLine])
                {
                    case EditPhase.Idle:
                        hint = _params.Lang.RetString("ID_LBL_0489");
                        break;
                    default:
                        hint = _params.Lang.RetString("ID_LBL_0489") + " " + _params.Lang.RetString("ID_LBL_0493") + " [" + strLength.ToLower() + ";" + strParallel + "]";
                        break;
                }
            }
            //polyline
            else if (modes.Exists(EditMode.DrawPolyline))
            {
                hint = _params.Lang.RetString("ID_LBL_0489");
            }
            //rod
            else if (modes.Exists(EditMode.DrawRod))
            {
                switch (modes.Items[EditMode.DrawRod])
                {
                    case EditPhase.Idle:
                        hint = _params.Lang.RetString("ID_LBL_0489");
                        break;
                    case EditPhase.Phase1:
                        // The length label is lowercased for every culture except de-DE.
                        if (_params.Lang.Culture != "de-DE")
                            strLength = strLength.ToLower();
                        hint = cmdStart + " " + strLength;
                        break;
                    default:
                        break;
                }
            }
            //Arc
            else if (modes.Exists(EditMode.DrawArc))
            {
                switch (modes.Items[EditMode.DrawArc])
                {
                    case EditPhase.Idle:
                        // Arc prompts are fixed English text and are not localized.
                        hint = "Edit center [x;y;z] coordinate";
                        break;
                    case EditPhase.Phase1:
                        hint = "Edit begin arc [x;y;z] coordinate";
                        break;
                    case EditPhase.Phase2:
                        hint = "Edit end arc [x;y;z] coordinate";
                        break;
                }
            }
            //spostamento oggetti
            else if (modes.Exists(EditMode.MoveSelected) || modes.Exists(EditMode.MoveCopied))
            {
                // MoveSelected takes priority when both move modes are active; Phase1 has no hint
                // for either.
                var mde = modes.Exists(EditMode.MoveSelected) ? EditMode.MoveSelected : EditMode.MoveCopied;
                switch (modes.Items[mde])
                {
                    case EditPhase.Idle:
                        hint = "Click the point to link";
                        break;
                    case EditPhase.Phase2:
                        hint = _params.Lang.RetString("ID_LBL_0502");
                        break;
                    case EditPhase.Phase3:
                        hint = _params.Lang.RetString("ID_LBL_0503");
                        break;
                    default:
                        break;
                }
            }
            //scala
            else if (modes.Exists(EditMode.ScaleSelection))
            {
                switch (modes.Items[EditMode.ScaleSelection])
                {
                    case EditPhase.Phase1:
                        hint = _params.Lang.RetString("ID_LBL_0504");
                        break;
                    case EditPhase.Phase2:
                        hint = _params.Lang.RetString("ID_LBL_0597");
                        break;
                    default:
                        break;
                }
            }
            //Split
            else if (modes.Exists(EditMode.CutToIntersection))
            {
                // Phase1 and Phase2 show the same prompt.
                var phase = modes.GetPhase(EditMode.CutToIntersection);
                switch (phase)
                {
                    case EditPhase.Idle:
                        hint = _params.Lang.RetString("ID_LBL_0494");
                        break;
                    case EditPhase.Phase1:
                        hint = _params.Lang.RetString("ID_LBL_0495");
                        break;
                    case EditPhase.Phase2:
                        hint = _params.Lang.RetString("ID_LBL_0495");
                        break;
                    default:
                        break;
                }
            }
            //Rotazione
            else if (modes.Exists(EditMode.RotateSelection))
            {
                var phase = modes.GetPhase(EditMode.RotateSelection);
                switch (phase)
                {
                    case EditPhase.Phase1:
                        hint = _params.Lang.RetString("ID_LBL_0496");
                        break;
                    case EditPhase.Phase2:
                        hint = _params.Lang.RetString("ID_LBL_0505");
                        break;
                    default:
                        break;
                }
            }
            //Join with arc
            else if (modes.Exists(EditMode.JoinWithArc))
            {
                switch (modes.Items[EditMode.JoinWithArc])
                {
                    case EditPhase.Idle:
                        hint = _params.Lang.RetString("ID_LBL_0492");
                        break;
                    default:
                        break;
                }
            }
            //Selection 3D shape
            else if (modes.Exists(EditMode.Selection3DShape))
            {
                hint = "Select menu Move Shape";
            }
            //Move 3D shape
            else if (modes.Exists(EditMode.Move3DShape))
            {
                switch (modes.Items[EditMode.Move3DShape])
                {
                    case EditPhase.Idle:
                        hint = _params.Lang.RetString("ID_LBL_0490");
                        break;
                    case EditPhase.Phase2:
                        hint = _params.Lang.RetString("ID_LBL_0489");
                        break;
                    default:
                        break;
                }
            }
            else if (modes.Exists(EditMode.OffsetSelection))
            {
                switch (modes.Items[EditMode.OffsetSelection])
                {
                    case EditPhase.Phase1:
                        hint = _params.Lang.RetString("ID_LBL_0488");
                        break;
                    default:
                        break;
                }
            }
            else if (modes.Exists(EditMode.ExtendSelection))
            {
                switch (modes.Items[EditMode.ExtendSelection])
                {
                    case EditPhase.Idle:
                        hint = _params.Lang.RetString("ID_LBL_0486");
                        break;
                    case EditPhase.Phase1:
                        hint = _params.Lang.RetString("ID_LBL_0487");
                        break;
                    default:
                        break;
                }
            }

            // Every ';' in the hint, including any from localized text, becomes the
            // culture-dependent separator; for example, under a dot-decimal culture [a;b] becomes
            // [a,b].
            hint = hint.Replace(';', vSeparator);
            return hint;
        }
        #endregion
        #region TEXTBOX CMD KEY DOWN
        private void txtCmd2_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void txtCmd_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape hides and detaches the input box and returns the control to idle without
            // parsing the text.
            if (e.KeyCode == Keys.Escape)
            {
                HideInputBox();
                txtCmd.Parent = null;
                CmdIdle();
                return;
            }
            else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // Return detaches the box, parses its text, clears it for the next command and
                // gives focus back to the drawing surface.
                txtCmd.Parent = null;
                ParseInput(txtCmd.Text);
                txtCmd.Text = "";
                _gclCurrent.Focus();
                return;
            }

            // Any other key keeps the box visible while typing.
            txtCmd.Visible = true;
        }
        #endregion
        #region BUTTONS
        private void btnLoad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadFile();
        }
        private void btnSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveFile();
        }
        private void BtnDrawLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }
        private void BtnLineLink_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Subscribers of OnDrawButton get an EventArgsFeedback; if one sets Cancel, the
            // command does not start. The same pattern guards the group, circle and rectangle
            // buttons.
            var args = new EventArgsFeedback();
            OnDrawButton?.Invoke(this, args);
            if (args.Cancel) return;
            CmdLine();
        }
        private void BtnGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var args = new EventArgsFeedback();
            OnDrawButton?.Invoke(this, args);
            if (args.Cancel) return;
            CmdCreateGroup();
        }

        private void BtnCircle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var args = new EventArgsFeedback();
            OnDrawButton?.Invoke(this, args);
            if (args.Cancel) return;
            CmdCircle();
        }

        private void BtnRectangle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var args = new EventArgsFeedback();
            OnDrawButton?.Invoke(this, args);
            if (args.Cancel) return;
            CmdRectangle();
        }
        #endregion
    }
}
