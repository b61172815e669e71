/*
 * Turns one line of typed input into the drawing step of whichever edit mode is active, as if the
 * user had used the mouse. ParseInput reads up to three numbers from the line, or a scale
 * assignment, then checks the active modes in a fixed order and handles only the first one it
 * finds. Most modes are driven by building XglMouseDrawingParams and calling the same Mouse*
 * handlers used for real mouse events, with _modes phases changed around those calls. The
 * JoinWithArc branch instead builds new XglLine objects itself, adds them to _elements and
 * _history, and rebuilds and repaints the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace XglLibrary.Controls {
    public partial class XglDrawBox : DevExpress.XtraEditors.XtraUserControl {
        
        /// <summary>
        /// Handles one submitted input line. Numbers are split on the control's current separator,
        /// so with a comma separator "10,20,5" gives _pos=10, _ypos=20, _zpos=5. What happens next
        /// depends on the first active mode found in _modes and on that mode's phase. A blank or
        /// whitespace-only line does nothing.
        /// </summary>
        private void ParseInput(string line) {
            // The separator comes from UsedSeparator() on each call, so a change to that setting
            // applies to the next line parsed.
            char _separator = this.UsedSeparator();
            string _link = "";
            // Blank input returns before any parsing or mode handling, so no phase changes.
            if ((line.Trim() == "")) {
                return;
            }
            // Any '@' in the line marks the input as relative. Only the Move3DShape branch reads
            // this flag, and there the numbers are added to an existing vertex.
            if (line.Contains("@")) {
                _link = "@";
            }
            // Replace removes every '@', not only a leading one, so "@5,5" and "5@,5" both leave
            // "5,5" for the split.
            if ((_link != "")) {
                line = line.Replace(_link, "");
            }
            // Only the whole line is trimmed, so fields keep inner spaces. Split always returns at
            // least one element, so reading _datas[0] below is always in range.
            string[] _datas = line.Trim().Split(_separator);
            // Every exception thrown inside this block is caught and ignored by the empty catch at
            // the end. A bad cast, an empty list or a failing handler therefore just stops
            // processing of this line with no message.
            try {
                // Missing coordinates stay 0. For example, a single "15" gives the vertex (15, 0,
                // 0) in modes that build a point.
                float _ypos = 0;
                float _zpos = 0;
                float _prev = 0;
                // _uselength ends up true only when exactly two numbers were given: it is set for
                // two or more fields and cleared again when a third is present. DrawLine then
                // reads the pair as values for GetPointEx instead of as X and Y.
                bool _uselength = false;
                float _pos;
                // Each field passes through XglUtility.RetOSNumber before float.TryParse. If the
                // first field does not parse, TryParse leaves _pos at 0 and the scale-command
                // branch is tried instead.
                if (float.TryParse(XglLibrary.Classes.XglUtility.RetOSNumber(_datas[0]), out _pos)) {
                    // The TryParse results for the second and third fields are ignored. An
                    // unparsable field leaves that coordinate at 0 and does not reject the line.
                    if ((_datas.Length >= 2)) {
                        float.TryParse(XglLibrary.Classes.XglUtility.RetOSNumber(_datas[1]), out _ypos);
                        _prev = _ypos;
                        _uselength = true;
                    }
                    // A third field switches off _uselength, so a 3-number entry is always treated
                    // as a plain X,Y,Z point.
                    if ((_datas.Length >= 3)) {
                        float.TryParse(XglLibrary.Classes.XglUtility.RetOSNumber(_datas[2]), out _zpos);
                        _uselength = false;
                    }
                }
                else {
                    // The test is a case-insensitive "contains" on the first field against the
                    // lowercase text of CmdStrings.Scale. The command word therefore may appear
                    // anywhere in that field.
                    if (_datas[0].ToLower().Contains(XglLibrary.Classes.CmdStrings.Scale.ToString().ToLower())) {
                        // The command must have exactly one '=' giving two parts; anything else
                        // returns without changing the scale and without dispatching to a mode.
                        string[] _scaledat = _datas[0].Split('=');
                        if ((_scaledat.Length != 2)) {
                            return;
                        }
                        // This parse does not go through RetOSNumber. If the value fails to parse,
                        // the current Transform.Scale is kept and _pos is set to 0, which is the
                        // value the mode dispatch below then receives.
                        float _scalew = (float.TryParse(_scaledat[1], out _pos) ? _pos : this._params.Transform.Scale);
                        // Values outside SCALE_FACTOR_MIN..SCALE_FACTOR_MAX return without
                        // changing anything. A value inside the range is applied, and execution
                        // then continues into the mode dispatch below.
                        if (((_scalew > XglLibrary.Classes.XglGlobalVars.SCALE_FACTOR_MAX) 
                                    || (_scalew < XglLibrary.Classes.XglGlobalVars.SCALE_FACTOR_MIN))) {
                            return;
                        }
                        // Writes the new scale straight into _params.Transform.
                        this._params.Transform.Scale = _scalew;
                    }
                }
                // The dispatch below checks modes in this order: DrawLine, DrawRod, DrawCircle,
                // then, only when neither DrawPolyline nor DrawArc is active, DrawRectangle,
                // MoveSelected, MoveCopied, MoveJoin, OffsetSelection, ScaleSelection,
                // RotateSelection, Move3DShape, Chamfer and JoinWithArc. Only the first active
                // mode is handled.
                XglLibrary.Classes.EditMode _mode = XglLibrary.Classes.EditMode.Idle;
                XglLibrary.Classes.EditPhase _stat = XglLibrary.Classes.EditPhase.Idle;
                // DrawLine: the first entry gives the start point; each later entry ends a segment
                // through a simulated mouse-up.
                if (this._modes.Exists(XglLibrary.Classes.EditMode.DrawLine)) {
                    _mode = XglLibrary.Classes.EditMode.DrawLine;
                    _stat = this._modes.GetPhase(_mode);
                    // Comparing with 0 uses C#'s implicit conversion of the literal 0 to an enum,
                    // so this matches the EditPhase member whose underlying value is zero.
                    if ((_stat == 0)) {
                        this.MouseDrawLine(new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Down, 
                                            new XglLibrary.Classes.XglVertex(_pos, _ypos, _zpos), 
                                            this._modes.Items.SingleOrDefault(p => p.Key == XglLibrary.Classes.EditMode.DrawLine),
                                            this._drawHV, XglLibrary.Classes.LinkType.Free));
                        // After the start point, the phase moves straight to Phase2, so the next
                        // line of input is taken as the end point.
                        this._modes.Update(_mode, XglLibrary.Classes.EditPhase.Phase2);
                    }
                    else {
                        // Phase1 and Phase2 are handled the same way, and the phase is set to
                        // Phase2 before MouseDrawLine runs.
                        if (((_stat == XglLibrary.Classes.EditPhase.Phase1) 
                                    || (_stat == XglLibrary.Classes.EditPhase.Phase2))) {
                            this._modes.Update(_mode, XglLibrary.Classes.EditPhase.Phase2);
                            XglLibrary.Classes.XglVertex _to = new XglLibrary.Classes.XglVertex(_pos, _ypos, _zpos);
                            // Exactly two numbers: the end point comes from GetPointEx, based on
                            // the start point Ps of the last element. It is not built as (X, Y,
                            // 0).
                            if (_uselength) {
                                // The last item of _elements is cast straight to XglLine. If the
                                // list is empty or the last item is not a line, an exception is
                                // thrown, the outer catch ends the call and no segment is drawn.
                                XglLibrary.Classes.XglLine _fl = (XglLibrary.Classes.XglLine)(this._elements[(this._elements.Count - 1)]);
                                if ((_fl != null)) {
                                    // GetPointEx gets Ps, then the second number (replaced by 0
                                    // while _drawHV is set), then the first number. For example,
                                    // "50,30" with _drawHV false passes (Ps, 30, 50).
                                    _to = XglLibrary.Classes.HelpersAndGlobals.XglHelper.GetPointEx(_fl.Ps, (this._drawHV ? 0 : _prev), _pos);
                                }
                            }
                            this.MouseDrawLine(new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Up, 
                                                _to, this._modes.Items.SingleOrDefault(p => p.Key == XglLibrary.Classes.EditMode.DrawLine), 
                                                this._drawHV, XglLibrary.Classes.LinkType.Free));
                        }
                    }
                }
                else {
                    // DrawRod takes a base point in the first step and a length in the second.
                    if (this._modes.Exists(XglLibrary.Classes.EditMode.DrawRod)) {
                        _mode = XglLibrary.Classes.EditMode.DrawRod;
                        _stat = this._modes.GetPhase(_mode);
                        // Unlike the other drawing modes, the phase is not updated here after the
                        // mouse-down, so any phase change is left to MouseDrawRod. The synthetic
                        // MouseEventArgs reports a left-button press at (0,0).
                        if ((_stat == 0)) {
                            this.MouseDrawRod(new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Down, 
                                                new XglLibrary.Classes.XglVertex(_pos, _ypos, _zpos), 
                                                this._modes.Get(XglLibrary.Classes.EditMode.DrawRod)) {MouseInfo = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 0, 0, 0, 0)});
                        }
                        else {
                            // Only Phase1 accepts the length. In any other non-zero phase the
                            // input is ignored.
                            if ((_stat == XglLibrary.Classes.EditPhase.Phase1)) {
                                // The typed number is stored as DrawingInfo.LineLength, negated
                                // when ReverseZ is set. For example, 100 is stored as -100 with
                                // ReverseZ on.
                                this._vars.AddInfos(XglLibrary.Classes.DrawingInfo.LineLength, (this._params.ReverseZ ? (-1 * _pos) : _pos));
                                this._modes.Update(_mode, XglLibrary.Classes.EditPhase.Phase2);
                                // The mouse-up uses the current mouse world X and Y with
                                // _params.Zdraw, not the typed numbers. The typed value reaches
                                // the handler only through the LineLength stored just above.
                                this.MouseDrawRod(new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Up, 
                                        new XglLibrary.Classes.XglVertex(this._mouse.WorldPosition.X, this._mouse.WorldPosition.Y, this._params.Zdraw), 
                                        this._modes.Items.SingleOrDefault(p => p.Key == XglLibrary.Classes.EditMode.DrawRod)));
                            }
                        }
                    }
                    else {
                        // DrawCircle: the first entry is the centre and the second is the radius.
                        if (this._modes.Exists(XglLibrary.Classes.EditMode.DrawCircle)) {
                            _mode = XglLibrary.Classes.EditMode.DrawCircle;
                            _stat = this._modes.GetPhase(_mode);
                            // A centre is given as up to three numbers. The phase then moves to
                            // Phase2 so the next entry is read as a radius.
                            if ((_stat == 0)) {
                                this.MouseDrawCircle(new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Down, 
                                                    new XglLibrary.Classes.XglVertex(_pos, _ypos, _zpos), 
                                                    this._modes.Items.SingleOrDefault(p => p.Key == XglLibrary.Classes.EditMode.DrawCircle)));
                                this._modes.Update(_mode, XglLibrary.Classes.EditPhase.Phase2);
                            }
                            else {
                                // In Phase1 or Phase2, the first number alone is taken as the
                                // radius.
                                if (((_stat == XglLibrary.Classes.EditPhase.Phase1) 
                                            || (_stat == XglLibrary.Classes.EditPhase.Phase2))) {
                                    this._modes.Update(_mode, XglLibrary.Classes.EditPhase.Phase2);
                                    // An empty vertex is passed because the handler gets the size
                                    // through Radius. Entering "25" gives Radius = 25.
                                    this.MouseDrawCircle(new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Up, 
                                                new XglLibrary.Classes.XglVertex(), 
                                                this._modes.Items.SingleOrDefault(p => p.Key == XglLibrary.Classes.EditMode.DrawCircle)) {Radius = _pos});
                                }
                            }
                        }
                        else {
                            // While DrawPolyline or DrawArc is active, none of the modes from
                            // DrawRectangle onward are reached, so the input has no effect here.
                            if (!this._modes.Exists(XglLibrary.Classes.EditMode.DrawPolyline) 
                                        && !this._modes.Exists(XglLibrary.Classes.EditMode.DrawArc)) {
                                // DrawRectangle: the first entry is a corner; the second gives two
                                // sizes.
                                if (this._modes.Exists(XglLibrary.Classes.EditMode.DrawRectangle)) {
                                    _mode = XglLibrary.Classes.EditMode.DrawRectangle;
                                    _stat = this._modes.GetPhase(_mode);
                                    // The first corner is sent as a mouse-down and the phase moves
                                    // to Phase2.
                                    if ((_stat == 0)) {
                                        XglLibrary.Classes.General.Parameters.XglMouseDrawingParams _inf = new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Down, 
                                                 new XglLibrary.Classes.XglVertex(_pos, _ypos, _zpos), 
                                                 this._modes.Items.SingleOrDefault(p => p.Key == XglLibrary.Classes.EditMode.DrawRectangle));
                                        this.MouseDrawRectangle(_inf);
                                        this._modes.Update(_mode, XglLibrary.Classes.EditPhase.Phase2);
                                    }
                                    else {
                                        // In Phase1 or Phase2 the entry is read as two dimensions,
                                        // not as a point.
                                        if (((_stat == XglLibrary.Classes.EditPhase.Phase1) 
                                                    || (_stat == XglLibrary.Classes.EditPhase.Phase2))) {
                                            this._modes.Update(_mode, XglLibrary.Classes.EditPhase.Phase2);
                                            // Size1 and Size2 are the first and second numbers, so
                                            // "20,10" gives Size1 = 20 and Size2 = 10. A single
                                            // number leaves Size2 at 0.
                                            XglLibrary.Classes.General.Parameters.XglMouseDrawingParams _inf = new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Up, 
                                                new XglLibrary.Classes.XglVertex(), 
                                                this._modes.Items.SingleOrDefault(p => p.Key == XglLibrary.Classes.EditMode.DrawRectangle)) {Size1 = _pos,
                                                                Size2 = _ypos};
                                            this.MouseDrawRectangle(_inf);
                                        }
                                    }
                                }
                                else {
                                    // MoveSelected reads typed input in three ways, depending on
                                    // phase: a full move at phase zero, a value for GetPointEx in
                                    // Phase2, or a distance along a direction in Phase3.
                                    if (this._modes.Exists(XglLibrary.Classes.EditMode.MoveSelected)) {
                                        _mode = XglLibrary.Classes.EditMode.MoveSelected;
                                        _stat = this._modes.GetPhase(_mode);
                                        // _md is the mode/phase pair passed on to every
                                        // MouseMoveSelected call in this branch.
                                        KeyValuePair<XglLibrary.Classes.EditMode, XglLibrary.Classes.EditPhase> _md = this._modes.Items.SingleOrDefault(p => p.Key == _mode);
                                        // At phase zero the whole move is replayed in one go: down
                                        // at the base point, move to the typed point, then up.
                                        if ((_stat == 0)) {
                                            // The base point is the minimum corner of the bounding
                                            // volume of all selected elements.
                                            XglLibrary.Classes.General.XglVolumeSize _ofs = XglLibrary.Classes.HelpersAndGlobals.XglHelper.GetVolumeSize(this._elements.Where(i => (i.Selected)).ToList(), null);
                                            // Z is set to 0, so the base point lies on the Z = 0
                                            // plane whatever the selection's minimum Z is.
                                            XglLibrary.Classes.XglVertex _vrt = new XglLibrary.Classes.XglVertex(_ofs.Min.X, _ofs.Min.Y, 0);
                                            XglLibrary.Classes.General.Parameters.XglMouseDrawingParams _inf = new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Down, _vrt, _md);
                                            // The same _inf object is changed and sent three
                                            // times. The Up call therefore carries the typed point
                                            // and LinkType.Free set on the lines before it.
                                            this.MouseMoveSelected(_inf);
                                            // The phase is set to Phase1 between the down and the
                                            // move, so MouseMoveSelected sees the move as part of
                                            // an active drag.
                                            this._modes.Update(_md.Key, XglLibrary.Classes.EditPhase.Phase1);
                                            // The second call reports a move to the typed point,
                                            // (_pos, _ypos, _zpos).
                                            _inf.MButton = XglLibrary.Classes.MouseButtonType.Move;
                                            _inf.WorldPnt = new XglLibrary.Classes.XglVertex(_pos, _ypos, _zpos);
                                            this.MouseMoveSelected(_inf);
                                            // The third call reports the release, with LinkType
                                            // forced to Free.
                                            _inf.MButton = XglLibrary.Classes.MouseButtonType.Up;
                                            _inf.Link = XglLibrary.Classes.LinkType.Free;
                                            this.MouseMoveSelected(_inf);
                                            // Clear removes every active mode, not only
                                            // MoveSelected, which ends the operation after one
                                            // typed entry.
                                            this._modes.Clear();
                                        }
                                        else {
                                            // In Phase2 the target comes from GetPointEx using the
                                            // stored Vertex1, the first number and the constant 1.
                                            // It is then sent as a move and then a release.
                                            if (_stat == XglLibrary.Classes.EditPhase.Phase2) {
                                                XglLibrary.Classes.XglVertex _inf = XglLibrary.Classes.HelpersAndGlobals.XglHelper.GetPointEx(this._vars.GetVertex(XglLibrary.Classes.DrawingInfo.Vertex1), _pos, 1);
                                                this.MouseMoveSelected(new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Move, _inf, _md, this._drawHV, XglLibrary.Classes.LinkType.Free));
                                                this.MouseMoveSelected(new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Up, _inf, _md, this._drawHV, XglLibrary.Classes.LinkType.Free));
                                            }
                                            else {
                                                // Phase3 accepts only a single number and moves that
                                                // distance from Vertex1 toward Vertex2.
                                                if ((_stat == XglLibrary.Classes.EditPhase.Phase3) 
                                                            && (_datas.Length == 1)) {
                                                    // vdir is the vector from Vertex1 to Vertex2; its
                                                    // Euclidean length is then used to make it a unit
                                                    // vector.
                                                    GlmNet.vec3 vstart = this._vars.GetVertex(XglLibrary.Classes.DrawingInfo.Vertex1).Vec3();
                                                    GlmNet.vec3 vdir = (this._vars.GetVertex(XglLibrary.Classes.DrawingInfo.Vertex2).Vec3() - vstart);
                                                    // For example, Vertex1 (0,0,0), Vertex2 (3,4,0) and
                                                    // input 10 give _len = 5, a unit vector of (0.6,
                                                    // 0.8, 0) and a result of (6, 8, 0).
                                                    float _len = (float)(System.Math.Sqrt(((vdir.x * vdir.x) + ((vdir.y * vdir.y) + (vdir.z * vdir.z)))));
                                                    // If Vertex1 and Vertex2 coincide, _len is 0. The
                                                    // float divisions then give NaN components and do
                                                    // not throw.
                                                    GlmNet.vec3 _normdir = new GlmNet.vec3((vdir.x / _len), (vdir.y / _len), (vdir.z / _len));
                                                    // A negative input moves from Vertex1 away from
                                                    // Vertex2.
                                                    GlmNet.vec3 _result = (vstart + (_normdir * _pos));
                                                    this.MouseMoveSelected(new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Up, 
                                                                new XglLibrary.Classes.XglVertex(_result), 
                                                                _md, this._drawHV, XglLibrary.Classes.LinkType.Free));
                                                }
                                            }
                                        }
                                    }
                                    else {
                                        // MoveCopied follows the same three phase cases as
                                        // MoveSelected, but sends every event to MouseMoveCopied.
                                        if (_modes.Exists(XglLibrary.Classes.EditMode.MoveCopied)) {
                                            _mode = XglLibrary.Classes.EditMode.MoveCopied;
                                            _stat = this._modes.GetPhase(_mode);
                                            KeyValuePair<XglLibrary.Classes.EditMode, XglLibrary.Classes.EditPhase> _md = this._modes.Items.SingleOrDefault(p => p.Key == _mode);
                                            // At phase zero the copy is replayed as down, move and
                                            // up from the selection's minimum corner at Z = 0 to
                                            // the typed point, and then every mode is cleared.
                                            if ((_stat == 0)) {
                                                XglLibrary.Classes.General.XglVolumeSize _ofs = XglLibrary.Classes.HelpersAndGlobals.XglHelper.GetVolumeSize(this._elements.Where(i => (i.Selected)).ToList(), null);
                                                XglLibrary.Classes.XglVertex _vrt = new XglLibrary.Classes.XglVertex(_ofs.Min.X, _ofs.Min.Y, 0);
                                                XglLibrary.Classes.General.Parameters.XglMouseDrawingParams _inf = new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Down, _vrt, _md);
                                                this.MouseMoveCopied(_inf);
                                                this._modes.Update(_md.Key, XglLibrary.Classes.EditPhase.Phase1);
                                                _inf.MButton = XglLibrary.Classes.MouseButtonType.Move;
                                                _inf.WorldPnt = new XglLibrary.Classes.XglVertex(_pos, _ypos, _zpos);
                                                this.MouseMoveCopied(_inf);
                                                _inf.MButton = XglLibrary.Classes.MouseButtonType.Up;
                                                _inf.Link = XglLibrary.Classes.LinkType.Free;
                                                this.MouseMoveCopied(_inf);
                                                this._modes.Clear();
                                            }
                                            else {
                                                // In Phase2 the target comes from
                                                // GetPointEx(Vertex1, first number, 1) and is sent
                                                // as a move and then a release.
                                                if (_stat == XglLibrary.Classes.EditPhase.Phase2) {
                                                    XglLibrary.Classes.XglVertex _inf = XglLibrary.Classes.HelpersAndGlobals.XglHelper.GetPointEx(this._vars.GetVertex(XglLibrary.Classes.DrawingInfo.Vertex1), _pos, 1);
                                                    this.MouseMoveCopied(new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Move, _inf, _md, this._drawHV, XglLibrary.Classes.LinkType.Free));
                                                    this.MouseMoveCopied(new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Up, _inf, _md, this._drawHV, XglLibrary.Classes.LinkType.Free));
                                                }
                                                else {
                                                    // In Phase3 a single number is a distance from
                                                    // Vertex1 toward Vertex2; coinciding vertices give
                                                    // NaN components, as in MoveSelected.
                                                    if ((_stat == XglLibrary.Classes.EditPhase.Phase3) 
                                                                && (_datas.Length == 1)) {
                                                        GlmNet.vec3 vstart = this._vars.GetVertex(XglLibrary.Classes.DrawingInfo.Vertex1).Vec3();
                                                        GlmNet.vec3 vdir = (this._vars.GetVertex(XglLibrary.Classes.DrawingInfo.Vertex2).Vec3() - vstart);
                                                        float _len = (float)(System.Math.Sqrt(((vdir.x * vdir.x) + ((vdir.y * vdir.y) + (vdir.z * vdir.z)))));
                                                        GlmNet.vec3 _normdir = new GlmNet.vec3((vdir.x / _len), (vdir.y / _len), (vdir.z / _len));
                                                        GlmNet.vec3 _result = (vstart + (_normdir * _pos));
                                                        this.MouseMoveCopied(new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Up, 
                                                                    new XglLibrary.Classes.XglVertex(_result), 
                                                                    _md, this._drawHV, XglLibrary.Classes.LinkType.Free));
                                                    }
                                                }
                                            }
                                        }
                                        else {
                                            // MoveJoin only acts at phase zero. In any other phase
                                            // the input is ignored.
                                            if (this._modes.Exists(XglLibrary.Classes.EditMode.MoveJoin)) {
                                                _mode = XglLibrary.Classes.EditMode.MoveJoin;
                                                _stat = this._modes.GetPhase(_mode);
                                                if ((_stat == 0)) {
                                                    KeyValuePair<XglLibrary.Classes.EditMode, XglLibrary.Classes.EditPhase> _ed = this._modes.Items.SingleOrDefault(p => p.Key == _mode);
                                                    // The user's LinkType is saved so it can be put back
                                                    // after the two synthetic events.
                                                    XglLibrary.Classes.LinkType _k = this._params.LinkType;
                                                    // Setting LinkType to Free means both handler calls
                                                    // run with link type Free instead of the user's
                                                    // current setting.
                                                    this._params.LinkType = XglLibrary.Classes.LinkType.Free;
                                                    this.MouseMoveJoin(new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Down, 
                                                                        new XglLibrary.Classes.XglVertex(_pos, _ypos, _zpos), _ed));
                                                    this.MouseMoveJoin(new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Up, 
                                                                        new XglLibrary.Classes.XglVertex(_pos, _ypos, _zpos), _ed));
                                                    // The saved LinkType is restored only if both
                                                    // MouseMoveJoin calls return normally. An exception
                                                    // goes straight to the outer catch and skips this
                                                    // line.
                                                    this._params.LinkType = _k;
                                                    this._modes.Clear();
                                                }
                                            }
                                            else {
                                                // OffsetSelection uses only the first number, as the
                                                // offset, and only at phase zero.
                                                if (this._modes.Exists(XglLibrary.Classes.EditMode.OffsetSelection)) {
                                                    _mode = XglLibrary.Classes.EditMode.OffsetSelection;
                                                    _stat = this._modes.GetPhase(_mode);
                                                    if ((_stat == 0)) {
                                                        KeyValuePair<XglLibrary.Classes.EditMode, XglLibrary.Classes.EditPhase> _ed = this._modes.Items.SingleOrDefault(p => p.Key == _mode);
                                                        // The position passed is the current mouse world
                                                        // position; the typed value travels in Offset.
                                                        this.MouseOffsetSelection(new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Move, this._mouse.WorldPosition, _ed) {Offset = _pos});
                                                        // The input box is hidden right after the offset is
                                                        // applied.
                                                        this.HideInputBox();
                                                    }
                                                }
                                                else {
                                                    // ScaleSelection applies the typed factor in one
                                                    // step.
                                                    if (this._modes.Exists(XglLibrary.Classes.EditMode.ScaleSelection)) {
                                                        // The phase is forced to Phase3 before _ed is read,
                                                        // so MouseScaleSelection always gets a Phase3 pair
                                                        // whatever the previous phase was.
                                                        this._modes.Update(XglLibrary.Classes.EditMode.ScaleSelection, XglLibrary.Classes.EditPhase.Phase3);
                                                        _mode = XglLibrary.Classes.EditMode.ScaleSelection;
                                                        _stat = this._modes.GetPhase(_mode);
                                                        KeyValuePair<XglLibrary.Classes.EditMode, XglLibrary.Classes.EditPhase> _ed = this._modes.Items.SingleOrDefault(p => p.Key == _mode);
                                                        // The first number is the scale factor, sent as a
                                                        // release at the current mouse world position.
                                                        this.MouseScaleSelection(new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Up, this._mouse.WorldPosition, _ed) {Scale = _pos});
                                                    }
                                                    else {
                                                        // RotateSelection also forces Phase3 and sends the
                                                        // first number as Rotation, in a release at the
                                                        // mouse world position.
                                                        if (this._modes.Exists(XglLibrary.Classes.EditMode.RotateSelection)) {
                                                            this._modes.Update(XglLibrary.Classes.EditMode.RotateSelection, XglLibrary.Classes.EditPhase.Phase3);
                                                            _mode = XglLibrary.Classes.EditMode.RotateSelection;
                                                            _stat = this._modes.GetPhase(_mode);
                                                            KeyValuePair<XglLibrary.Classes.EditMode, XglLibrary.Classes.EditPhase> _ed = this._modes.Items.SingleOrDefault(p => p.Key == _mode);
                                                            // No range check is made here on the typed rotation
                                                            // value.
                                                            this.MouseRotateSelection(new XglLibrary.Classes.General.Parameters.XglMouseDrawingParams(XglLibrary.Classes.MouseButtonType.Up, this._mouse.WorldPosition, _ed) {Rotation = _pos});
                                                        }
                                                        else {
                                                            // Move3DShape uses the typed point only in Phase2.
                                                            // In other phases the input is ignored.
                                                            if (this._modes.Exists(XglLibrary.Classes.EditMode.Move3DShape)) {
                                                                _mode = XglLibrary.Classes.EditMode.Move3DShape;
                                                                _stat = this._modes.GetPhase(_mode);
                                                                // In Phase2 the line gives the new location of the
                                                                // 3D shape.
                                                                if ((_stat == XglLibrary.Classes.EditPhase.Phase2)) {
                                                                    // With '@' the numbers are offsets from the first
                                                                    // vertex of _temporary[1]. For example, base (10, 5,
                                                                    // 0) and "@2,3" give (12, 8, 0).
                                                                    if ((_link == "@")) {
                                                                        // This needs at least two items in _temporary, with
                                                                        // a vertex in the second; otherwise the access
                                                                        // throws and the outer catch ends the call.
                                                                        XglLibrary.Classes.XglVertex _avrt = this._temporary[1].Vertices[0];
                                                                        _avrt.X = (_avrt.X + _pos);
                                                                        _avrt.Y = (_avrt.Y + _ypos);
                                                                        _avrt.Z = (_avrt.Z + _zpos);
                                                                        _pos = _avrt.X;
                                                                        _ypos = _avrt.Y;
                                                                        _zpos = _avrt.Z;
                                                                    }
                                                                    // The point, absolute or rebuilt from the offsets,
                                                                    // is passed to Cmd3DNewLocation.
                                                                    this.Cmd3DNewLocation(new XglLibrary.Classes.XglPoint3D(_pos, _ypos, _zpos));
                                                                }
                                                            }
                                                            else {
                                                                // Chamfer takes one or two distances.
                                                                if (this._modes.Exists(XglLibrary.Classes.EditMode.Chamfer)) {
                                                                    // A single number is used for both distances, so "5"
                                                                    // calls CmdChamfer(5, 5). With two or more fields
                                                                    // the second number is used as typed.
                                                                    if ((_datas.Length == 1)) {
                                                                        _ypos = _pos;
                                                                    }
                                                                    this.CmdChamfer(_pos, _ypos);
                                                                }
                                                                else {
                                                                    // JoinWithArc: the first number goes to
                                                                    // XglHelper.JoinWithArc with the selected lines. The
                                                                    // returned vertices are then turned into a chain of
                                                                    // new lines.
                                                                    if (this._modes.Exists(XglLibrary.Classes.EditMode.JoinWithArc)) {
                                                                        // One time-of-day string tags every history entry
                                                                        // written by this operation, so the modifications
                                                                        // and additions share one tag.
                                                                        string _now = DateTime.Now.ToString("HH:mm:ss");
                                                                        // Only elements whose exact runtime type is XglLine
                                                                        // are used, since GetType() is compared with typeof,
                                                                        // so subclasses are left out. They must also be
                                                                        // visible, selected and on a visible layer.
                                                                        List<XglLibrary.Classes.XglDrawObject> _selected = this._elements.Where(i => (i.Layer.Visible 
                                                                                            && ((i.GetType() == typeof(XglLibrary.Classes.XglLine)) 
                                                                                            && (i.Visible && i.Selected)))).ToList();

                                                                        // The selected lines are logged as Modified before
                                                                        // the helper runs. These entries stay in history
                                                                        // even when the helper returns no vertices.
                                                                        foreach (XglLibrary.Classes.XglDrawObject _i in _selected) {
                                                                            this._history.Append(_i, XglLibrary.Classes.ObjectOperations.Modified, _now);
                                                                        }
                                                                        // The helper returns a flat list of vertices. Each
                                                                        // pair of consecutive vertices becomes one new line
                                                                        // below.
                                                                        List<XglLibrary.Classes.XglVertex> segments= XglLibrary.Classes.HelpersAndGlobals.XglHelper.JoinWithArc(_selected, _pos);
                                                                        // A null or empty result ends the operation. No
                                                                        // change events fire, nothing is added, and the
                                                                        // JoinWithArc mode stays active.
                                                                        if ((segments==null || segments.Count==0)) { return;}
                                                                        // Listeners are told the selected lines changed
                                                                        // before the new lines exist.
                                                                        OnChangeLines?.Invoke(this, _selected, XglLibrary.Classes.ObjectOperations.Modified);
                                                                        List<XglLibrary.Classes.XglDrawObject> _addobjs = new List<XglLibrary.Classes.XglDrawObject>();
                                                                        // GroupOrder restarts at 1 for this batch and
                                                                        // increases by 1 for each new line, giving the order
                                                                        // within the group.
                                                                        this._group_order = 1;
                                                                        XglLibrary.Classes.XglLine _templine = null;
                                                                        int _id = ((this._elements.Count > 0) 
                                                                                        ? (this._elements.Max(i => i.ID) + 1) : 1);
                                                                        // Even and odd indexes share one rule: close the
                                                                        // pending line at segments[i], add it, and open a
                                                                        // new zero-length line there. The first index only
                                                                        // opens a line, and the last odd index only closes
                                                                        // one.
                                                                        for (int i = 0; (i < segments.Count); i++) {
                                                                            // For 4 vertices p0..p3 this adds (p0,p1), (p1,p2)
                                                                            // and (p2,p3). With an odd count, the line opened at
                                                                            // the final vertex is never added.
                                                                            if (((i % 2) == 0)) {
                                                                                // The first vertex has no pending line yet, so a
                                                                                // line is only opened here.
                                                                                if ((_templine == null)) {
                                                                                    // Each new line starts with the same point as its
                                                                                    // start and end; its end point Pe is filled in when
                                                                                    // the next vertex is processed.
                                                                                    XglLibrary.Classes.XglLine _xl = new XglLibrary.Classes.XglLine(segments[i], segments[i], true);
                                                                                    _xl.ID = _id++;
                                                                                    _xl.GroupId = this._group_counter;
                                                                                    _xl.GroupOrder = this._group_order++;
                                                                                    _xl.Layer = _params.Layer;
                                                                                    // Background is set when the current drawing layer's
                                                                                    // name equals LAYER_BACKGROUND_NAME.
                                                                                    _xl.Background = (this._params.Layer.Name == XglLibrary.Classes.XglGlobalVars.LAYER_BACKGROUND_NAME);
                                                                                    // Every new line records the SourceID of the first
                                                                                    // selected line as its ParentID.
                                                                                    _xl.ParentID = _selected[0].SourceID;
                                                                                    _xl.OnParamChanged += OnEventLineUpdateParams;
                                                                                    _templine = _xl;
                                                                                }
                                                                                else {
                                                                                    // Closes the pending line at this vertex, adds it,
                                                                                    // and starts the next line from the same vertex, so
                                                                                    // the lines stay joined end to end.
                                                                                    _templine.Pe = segments[i];
                                                                                    _addobjs.Add(_templine);
                                                                                    XglLibrary.Classes.XglLine _xl = new XglLibrary.Classes.XglLine(segments[i], segments[i], true);
                                                                                    _xl.ID = _id++;
                                                                                    _xl.GroupId = this._group_counter;
                                                                                    _xl.GroupOrder = this._group_order++;
                                                                                    _xl.Layer = _params.Layer;
                                                                                    _xl.Background = (this._params.Layer.Name == XglLibrary.Classes.XglGlobalVars.LAYER_BACKGROUND_NAME);
                                                                                    _xl.ParentID = _selected[0].SourceID;
                                                                                    _xl.OnParamChanged += OnEventLineUpdateParams;
                                                                                    _templine = _xl; }
                                                                            }
                                                                            else {
                                                                                // An odd index that is not the last one closes the
                                                                                // pending line and opens the next, just as the even
                                                                                // case does.
                                                                                if ((i < (segments.Count - 1))) {
                                                                                    _templine.Pe = segments[i];
                                                                                    _addobjs.Add(_templine);
                                                                                    XglLibrary.Classes.XglLine _xl = new XglLibrary.Classes.XglLine(segments[i], segments[i], true);
                                                                                    _xl.ID = _id++;
                                                                                    _xl.GroupId = this._group_counter;
                                                                                    _xl.GroupOrder = this._group_order++;
                                                                                    _xl.Layer = _params.Layer;
                                                                                    _xl.Background = (this._params.Layer.Name == XglLibrary.Classes.XglGlobalVars.LAYER_BACKGROUND_NAME);
                                                                                    _xl.ParentID = _selected[0].SourceID;
                                                                                    _xl.OnParamChanged += OnEventLineUpdateParams;
                                                                                    _templine = _xl; }
                                                                                else {
                                                                                    // The last vertex at an odd index closes the chain
                                                                                    // and clears _templine, so no extra line is opened.
                                                                                    _templine.Pe = segments[i];
                                                                                    _addobjs.Add(_templine);
                                                                                    _templine = null; }
                                                                            }
                                                                        }
                                                                        // All lines from this call share the same GroupId.
                                                                        // The counter is raised afterwards so the next group
                                                                        // gets a new id.
                                                                        this._group_counter++;
                                                                        // The Added event fires before the lines are put
                                                                        // into _elements, so listeners see the list before
                                                                        // _elements contains it.
                                                                        OnChangeLines?.Invoke(this, _addobjs, XglLibrary.Classes.ObjectOperations.Added);
                                                                        // Each new line is added to _elements and logged in
                                                                        // history as Added, with the same time tag as the
                                                                        // Modified entries.
                                                                        foreach(XglLibrary.Classes.XglDrawObject i in _addobjs) {
                                                                            this._elements.Add(i);
                                                                            this._history.Append(i, XglLibrary.Classes.ObjectOperations.Added, _now);
                                                                        }
                                                                        // RTreeInit is called after _elements changes, and
                                                                        // ForceRepaint(true) then redraws the view with the
                                                                        // new lines.
                                                                        this.RTreeInit();
                                                                        this.ForceRepaint(true);
                                                                        // Only JoinWithArc is removed; any other active
                                                                        // modes stay in _modes.
                                                                        this._modes.Remove(XglLibrary.Classes.EditMode.JoinWithArc);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception) {
            }
        }
    }
}
