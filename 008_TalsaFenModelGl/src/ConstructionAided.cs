/*
 * Provides on-screen coordinate entry while drawing in an Eyeshot model. Mouse moves set a live
 * end point, and Draw shows its measures in Point, Incremental or Polar form. Typed keys fill an
 * edit box whose value overrides and locks one of two slots in _PolarDim. Those slots hold X and
 * Y, X and Y offsets, or length and angle in degrees, and _AreaCursor picks the slot being edited.
 * Return or an edit-box commit runs InputValues, which builds the work-plane point from locked and
 * live values, raises OnInput3DPoint and resets while keeping the start point. The relative modes
 * draw and switch only once StartPoint is set.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Geometry;
using devDept.Graphics;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;


namespace TalsaFen.ModelGl
{
    public class ConstructionAided: BaseController
    {
        /// <summary>
        /// Point uses the values as work-plane X and Y, Incremental adds them to the start point,
        /// and Polar treats them as length and angle from it; Default is never stored in ActiveType
        /// but resolves to DefaultType in SetActiveType.
        /// </summary>
        public enum ContructionType
        {
            // 绝对坐标输入
            Point,
            // 相对坐标输入
            Polar,
            // 相对坐标输入
            Incremental,
            // 默认方式
            Default
        }
        /// <summary>
        /// One input slot. IsLocked marks a typed Value, which live mouse measurements must not
        /// overwrite; an unlocked Value is refreshed from the measurement when a point is
        /// committed.
        /// </summary>
        private class ConstructionArgument
        {
            public double Value;
            public bool IsLocked;
            public ConstructionArgument() {Reset();}
            public void Reset()
            {
                Value = 0;
                IsLocked = false;
            }
        }

        public ContructionType ActiveType { get; private set; }
        /// <summary>
        /// What SetActiveType(Default) resolves to; SwitchActiveType replaces it with the user's
        /// latest choice.
        /// </summary>
        ContructionType DefaultType { get; set; } = ContructionType.Polar;
        /// <summary>
        /// Setting it also caches its projection onto the current work plane, which the relative
        /// modes measure from; null clears both and turns off Incremental and Polar drawing and
        /// type switching.
        /// </summary>
        public Point3D StartPoint
        {
            get { return _StartPoint; }
            set 
            {
                _StartPoint = value;
                if (value != null)
                    _StartPoint2D = Model.WorkPlane.Project(value);
                else
                    _StartPoint2D = null;
            }
        }
        /// <summary>
        /// Follows the mouse; _GetPolarParams measures its cached 2D projection, and Draw does
        /// nothing while it is still null.
        /// </summary>
        private Point3D _EndPoint3D 
        { 
            get { return _EndPoint; } 
            set
            {
                _EndPoint = value;
                _EndPoint2D = Model.WorkPlane.Project(value);
            }
        }
        /// <summary>
        /// Only a real change touches the edit box and refreshes the model, so repeated mouse moves
        /// with the same result do not trigger redraws.
        /// </summary>
        public bool Visible
        {
            get { return _Visible; }
            set 
            { 
                if(_Visible != value)
                {
                    _Visible = value;
                    if (editBox != null)
                        editBox.Visible = value;
                    Model?.Refresh();
                }
            }
        }
        /// <summary>
        /// LockMouseMoveEvent freezes the end point against mouse moves, LockType blocks Up/Down
        /// switching and LockTab blocks Tab cycling; Reset clears the first two and recomputes
        /// LockTab.
        /// </summary>
        public bool LockMouseMoveEvent { get; set; } = false;
        public bool LockType { get; set; } = false;
        public bool LockTab { get; set; } = false;
        /// <summary>
        /// Turning length entry off puts the cursor on field 1, the angle, and blocks Tab so field
        /// 0 cannot be reached; turning it on moves back to field 0 and frees Tab.
        /// </summary>
        public bool EnableLinear 
        { 
            get => _EnableLinear;
            set
            {
                _EnableLinear = value;
                _AreaCursor = (!value)?1:0;
                LockTab = !value;
            }
        }
        /// <summary>
        /// Turning the angle off moves the cursor to field 0 and blocks Tab, as EnableLinear does
        /// with field 1; turning it on frees Tab. Whichever of the two setters runs last decides
        /// the outcome.
        /// </summary>
        public bool EnableAngle
        {
            get => _EnableAngle;
            set
            {
                _EnableAngle = value;
                _AreaCursor = 0;
                LockTab = !value;
            }
        }
        /// <summary>
        /// Offset added to the absolute coordinates shown in Point mode and subtracted again from
        /// values typed there, so the model keeps its local coordinates. AutoOrtho snaps the polar
        /// angle to a quarter turn and forces Polar once a start point exists.
        /// </summary>
        public Point3D GeorefTranslation { get; set; } = Point3D.Origin;
        public bool AutoOrtho { get; set; } = false;

        const int PolarDimCount = 2;
        private static Color _allInputColor = Color.Green;
        private static Color _allInputBackColor = Color.White;

        Point2D _StartPoint2D = null;
        Point2D _EndPoint2D = null;

        /// <summary>
        /// Not a point: X holds a length typed under AutoOrtho and Y the snapped angle from the
        /// latest draw, both read by InputValues in Polar mode.
        /// </summary>
        Point2D _fixedAngleEndPoint = new Point2D();
        Font font = new Font(StringTable.Get(139), 8);
        /// <summary>
        /// Slot 0 is X, X offset or length; slot 1 is Y, Y offset or angle.
        /// </summary>
        ConstructionArgument[] _PolarDim = new ConstructionArgument[PolarDimCount];
        Point3D _StartPoint;
        Point3D _EndPoint;
        /// <summary>
        /// Viewport and mouse event from the latest visible mouse move, handed on unchanged to
        /// OnInput3DPoint subscribers.
        /// </summary>
        ModelViewport _modelViewport;
        MouseEvent _mouseEvent;
        EditBox editBox;
        /// <summary>
        /// Index of the slot the edit box currently edits; the other slot is drawn as plain text.
        /// </summary>
        int _AreaCursor = 0;
        const ushort _ushortLineStipple = 0xAAAA; 
        InputMouseClick _onInput3DPoint;
        bool _Visible = false;
        bool _EnableLinear = true;
        bool _EnableAngle = true;

        /// <summary>
        /// A commit in the edit box inputs the point, losing focus does not commit, and Tab in the
        /// box commits and moves on. The slots must exist before Reset, which resets each of them.
        /// </summary>
        public ConstructionAided(ModelDesign md):base(md)
        {
            editBox = new EditBox(Model, this, font);
            editBox.OnBoxInput += new EventHandler(NextX_CoordBox);
            editBox.OnLoseFocus += new EventHandler(NextY_CoordBox);
            editBox.OnTabPressed += new EventHandler(UltimaAction_Console);
            Model.OnModelKeyDown += new KeyEventHandler(Model_OnKeyDown);
            Model.OnMouseMove3D += new MouseEvent3D(Model_MouseMove3D);
            Model.CameraMoveBegin += new Workspace.CameraMoveEventHandler(Model_CameraMoveBegin);
            Model.CameraMoveEnd += new Workspace.CameraMoveEventHandler(Model_CameraMoveEnd);
            for (int i = 0; i < _PolarDim.Length; i++)
                _PolarDim[i] = new ConstructionArgument();
            Reset();
        }

        /// <summary>
        /// Raised by InputValues with the work-plane point built from the typed or measured values.
        /// </summary>
        public event InputMouseClick OnInput3DPoint
        {
            add
            {
                _onInput3DPoint += value;
            }
            remove
            {
                _onInput3DPoint -= value;
            }
        }
        #region Action methods
        /// <summary>
        /// 重置；该方法应该在每次点击结束被调用以便下一次正常输入
        /// </summary>
        public void Reset(bool visible = false, bool resetStart = true)
        {
            if (Enable == false)
                return;
            foreach (var item in _PolarDim)
                item.Reset();
            // With length disabled the cursor starts on the angle field, and Tab stays blocked if
            // either field is disabled so the cursor cannot reach it.
            _AreaCursor = (!_EnableLinear) ? 1 : 0;
            if (resetStart)
                StartPoint = null;
            // Each reset returns to Point mode; with AutoOrtho, _MeasureDim switches to Polar
            // again on the next draw once a start point exists.
            SetActiveType(ContructionType.Point);
            LockType = false;
            LockTab = !_EnableLinear || !_EnableAngle;
            Visible = visible;
            LockMouseMoveEvent = false;
            // Hiding also disables the edit box, and the model takes keyboard focus back so
            // Model_OnKeyDown sees the next keys.
            if (!visible)
                editBox.Disable();
            Model.Focus();
            return;
        }

        private int NextArea()
        {
            // With two slots this just toggles 0 → 1 → 0.
            _AreaCursor = (_AreaCursor == (PolarDimCount - 1)) ? 0 : (_AreaCursor + 1);
            Model.Refresh();
            return _AreaCursor;
        }

        private void InputValues()
        {
            // Unlocked slots take the live measurement at commit time, and locked ones keep their
            // typed value. Example in Incremental mode with start (1,1), mouse at (4,5) and 2
            // typed into slot 1: the slots become 3 and 2, giving the point (4,3).
            var polarParams = _GetPolarParams();
            _PolarDim[0].Value = !_PolarDim[0].IsLocked ? polarParams.Item1 : _PolarDim[0].Value;
            _PolarDim[1].Value = !_PolarDim[1].IsLocked ? polarParams.Item2 : _PolarDim[1].Value;

            Point2D point = new Point2D();
            switch (ActiveType)
            {
                case ContructionType.Point:
                    point.X = _PolarDim[0].Value;
                    point.Y = _PolarDim[1].Value;
                    break;
                case ContructionType.Incremental:
                    point.X = _StartPoint2D.X + _PolarDim[0].Value;
                    point.Y = _StartPoint2D.Y + _PolarDim[1].Value;
                    break;
                case ContructionType.Polar:
                    if (AutoOrtho)
                    {
                        // With AutoOrtho on, the snapped angle takes the place of the angle slot,
                        // and a length typed for this point that of the length slot.
                        _PolarDim[0].Value = _PolarDim[0].IsLocked ? _fixedAngleEndPoint.X : _PolarDim[0].Value;
                        _PolarDim[1].Value = _fixedAngleEndPoint.Y;
                    }
                    // Angles are degrees from the work-plane X axis; with start (0,0), length 5
                    // and angle 90 the point is (0,5) up to rounding of the cosine.
                    point.X = _StartPoint2D.X + _PolarDim[0].Value * Math.Cos(Math.PI * _PolarDim[1].Value / 180);
                    point.Y = _StartPoint2D.Y + _PolarDim[0].Value * Math.Sin(Math.PI * _PolarDim[1].Value / 180);
                    break;
                default:
                    break;
            }

            // The 2D result is lifted back onto the work plane before it is raised.
            var ptemp = Model.WorkPlane.PointAt(point);
            // Read before Reset, which always sets the type back to Point.
            var wasPointType = ActiveType == ContructionType.Point;
            _onInput3DPoint?.Invoke(this, _modelViewport, ptemp, _mouseEvent);
            Reset(true, false);
            var mSession = Model.Maker.CurrentMaker?.InSession;
            if(mSession == null)
                return;
            // The committed point becomes the new start in two cases: a Point-mode entry that
            // completes the first parameter of a single-click session, or a session whose next
            // input takes multiple clicks. Otherwise Reset has kept the previous start point, and
            // without a session nothing changes.
            if((wasPointType && (mSession.CurrentParams == InputSession.InputParamsType.SingleClickPoint && mSession.NExecutedParams == 1))
                || mSession.NextParams == InputSession.InputParamsType.MultipleClickPoint)
            {
                StartPoint = ptemp;
            }
        }

        public void SwitchActiveType(bool up)
        {
            // Relative modes need a start point, so switching is ignored without one.
            if (StartPoint == null)
                return;
            // Up moves Point → Incremental → Polar → Point and Down goes the reverse way; the
            // choice also becomes DefaultType.
            ContructionType[] index = new ContructionType[] { ContructionType.Point, ContructionType.Incremental, ContructionType.Polar };
            int i = Array.IndexOf(index, ActiveType);
            if (up)
                i = (i == 2) ? 0 : i + 1;
            else
                i = (i == 0) ? 2 : i - 1;
            SetActiveType(index[i]);
            DefaultType = index[i];
            Model.Refresh();
        }
        public void SetActiveType(ContructionType type)
        {
            ActiveType = (type == ContructionType.Default) ? DefaultType : type;
            return;
        }
        public void SetActiveType(ContructionType type, Point3D pt)
        {
            SetActiveType(type);
            StartPoint = pt;
        }
        #endregion

        #region Event handler
        /// <summary>
        /// Commits the edit-box text into the active slot and locks it. Text that does not parse
        /// leaves the slot as it was.
        /// </summary>
        private void Unlocked_LostFocus()
        {
            double value;
            if (!Double.TryParse(editBox.Text, out value))
                return;
            // Absolute boxes show georeferenced values, so the offset for the edited axis is
            // removed: with GeorefTranslation.X at 1000, typing 1250 in the X field stores 250.
            // _MeasureDim sets GeorefX to true for field 0.
            if(editBox.isAbsoluteBox)
            {
                double refPtOrd = editBox.GeorefX ? GeorefTranslation.X : GeorefTranslation.Y;
                value -= refPtOrd;
            }
            // Under AutoOrtho in Polar mode the typed number is also kept in _fixedAngleEndPoint,
            // where InputValues reads it.
            if (AutoOrtho && ActiveType == ContructionType.Polar)
            {
                if (_AreaCursor == 0)
                    _fixedAngleEndPoint.X = value;
                else
                    _fixedAngleEndPoint.Y = value;
            }
            _PolarDim[_AreaCursor].Value = value;
            // A committed value always locks the field, also one already locked; Tab in the
            // model and Reset unlock it.
            _PolarDim[_AreaCursor].IsLocked = true;
        }
        /// <summary>
        /// Measures the mouse end point in the active mode: absolute X and Y, offsets from the
        /// start point, or length and an angle from 0 up to below 360 degrees. It needs the end
        /// point, and for relative modes the start point, to be set.
        /// </summary>
        private (double, double) _GetPolarParams()
        {
            (double, double) consArgu = (0, 0);
            switch (ActiveType)
            {
                case ContructionType.Point:
                    consArgu.Item1 = _EndPoint2D.X;
                    consArgu.Item2 = _EndPoint2D.Y;
                    break;
                case ContructionType.Incremental:
                    consArgu.Item1 = _EndPoint2D.X - _StartPoint2D.X;
                    consArgu.Item2 = _EndPoint2D.Y - _StartPoint2D.Y;
                    break;
                case ContructionType.Polar:
                    var vector = new Vector2D(_StartPoint2D, _EndPoint2D);
                    consArgu.Item1 = vector.Length;
                    vector.Normalize();
                    var value = vector.X;
                    // Acos yields only 0 to 180, so a downward vector is mirrored: start (0,0) to
                    // (3,4) gives length 5 and about 53.13°, and to (3,-4) about 306.87°.
                    consArgu.Item2 = 180 * Math.Acos(value) / Math.PI;
                    if (vector.Y < 0)
                        consArgu.Item2 = 360 - consArgu.Item2;
                    break;
                default:
                    break;
            }
            return consArgu;
        }
        // Key down event
        private void Model_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (Enable == false)
                return;
            if (Visible == false)
                return;
            // The culture's decimal separator is compared with table strings to choose which OEM
            // key counts as the decimal point. If neither matches, localDecimalSeparator stays
            // Keys.None and no separator key is accepted.
            string separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            Keys localDecimalSeparator = Keys.None;
            if (separator == StringTable.Get(1)) localDecimalSeparator = Keys.Oemcomma;
            else if (separator == StringTable.Get(4)) localDecimalSeparator = Keys.OemPeriod;
            // Tab unlocks the field it leaves, so that field follows the mouse again, and moves
            // the cursor to the other field.
            if (!LockTab)
            {
                if (e.KeyCode == Keys.Tab)
                {
                    if(_PolarDim[_AreaCursor].IsLocked)
                        _PolarDim[_AreaCursor].IsLocked = false;
                    int answer = NextArea();
                    e.Handled = true;
                    return;
                }
            }
            if(!LockType)
            {
                if(e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    SwitchActiveType(e.KeyCode == Keys.Up);
                    e.Handled = true;
                    return;
                }
            }
            // Tab and Up/Down are checked first, so they are consumed before any Return or digit
            // handling.
            if (e.KeyCode == Keys.Return)
            {
                InputValues();
                e.Handled = true;
                return;
            }
            else if ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) ||
              e.KeyCode == Keys.Subtract ||
              e.KeyCode == Keys.Add ||
              e.KeyCode == localDecimalSeparator)
            {
                // Sign keys, the accepted separator key and top-row digits become text appended to
                // the edit box; TryParse later reads it with the current culture.
                string loLoad = "";
                if (e.KeyCode == Keys.Subtract) loLoad = StringTable.Get(7);
                else if (e.KeyCode == Keys.Add) loLoad = StringTable.Get(10);
                else if (e.KeyCode == Keys.Oemcomma) loLoad = StringTable.Get(1);
                else if (e.KeyCode == Keys.OemPeriod) loLoad = StringTable.Get(4);
                else loLoad = new KeysConverter().ConvertToString(e.KeyCode);
                editBox.InputElement(loLoad);
                // Mouse events stay off while a number is typed; each edit-box handler below turns
                // them back on.
                Model.EnableMouseEvents = false;
                e.Handled = true;
                return;
            }
            else if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
            {
                // Keys.NumPad7 prints as "NumPad7", whose character at index 6 is the digit "7".
                string digit = e.KeyCode.ToString();
                digit = digit.TrimEnd().Substring(6, 1);
                editBox.InputElement(digit);
                Model.EnableMouseEvents = false;
                e.Handled = true;
                return;
            }
        }


        /// <summary>
        /// Returns true only when enabled, not locked against mouse moves and visible. It then
        /// stores the viewport, event and end point for the next draw or commit.
        /// </summary>
        protected bool Model_MouseMove3D(ModelViewport vp, Point3D pt, MouseEvent e, bool changeVp)
        {
            bool shown = false;
            if (Enable)
            {
                if (LockMouseMoveEvent == false)
                {
                    // If the mouse is over the toolbar or Viewcube, hide
                    Visible = !Model.GetToolBar().Contains(e.Location) && !Model.GetViewCubeIcon().Contains(e.Location);
                    if(Visible)
                    {
                        _modelViewport = vp;
                        _mouseEvent = e;
                        _EndPoint3D = pt;
                        shown = true;
                    }
                }
            }
            return shown;
        }

        // Camera move begins, hide
        private void Model_CameraMoveBegin(object sender, CameraMoveEventArgs e)
        {
            if (Enable)
            {
                Visible = false;
                Model.EnableMouseEvents = false;
            }
        }
        // Camera move ends, show
        private void Model_CameraMoveEnd(object sender, CameraMoveEventArgs e)
        {
            if (Enable)
            {
                Visible = true;
                Model.EnableMouseEvents = true;
            }
        }
        /// <summary>
        /// Commit from the edit box: the typed value is stored and locked, then InputValues raises
        /// the point at once.
        /// </summary>
        private void NextX_CoordBox(object sender, EventArgs e)
        {
            (sender as EditBox).Visibility();
            Model.EnableMouseEvents = true;
            Unlocked_LostFocus();
            InputValues();
            Model.Refresh();
        }
        /// <summary>
        /// Losing focus does not commit the text; it only restores mouse events and redraws.
        /// </summary>
        private void NextY_CoordBox(object sender, EventArgs e) 
        {
            (sender as EditBox).Visibility();
            Model.EnableMouseEvents = true;
            Model.Refresh();
        }
        /// <summary>
        /// Tab inside the edit box commits and locks the current field, then moves the cursor
        /// without inputting a point. This differs from Tab handled by the model, which unlocks the
        /// field.
        /// </summary>
        private void UltimaAction_Console(object sender, EventArgs e)
        {
            (sender as EditBox).Visibility();
            Model.EnableMouseEvents = true;
            this.Unlocked_LostFocus();
            int i = NextArea();
        }
        #endregion

        #region Draw
        /// <summary>
        /// 绘制ActiveType（激活的参照系）等于Point（笛卡尔坐标系）时，
        /// 鼠标移动时提供奇卡尔坐标的状态显示
        /// </summary>
        /// <param name="viewport"></param>
        /// <param name="renderContext"></param>
        private void DrawPointType(ModelViewport viewport, RenderContextBase renderContext)
        {
            // Text labels use the screen Y directly, while edit-box positions are Model.Height
            // minus that Y; the second field sits 20 pixels beyond the first in both.
            Point3D wPoint = viewport.WorldToScreen(_EndPoint3D);
            Point posPoint = new Point((int)wPoint.X + 10, (int)wPoint.Y - 10);
            Point posPoint1 = new Point((int)wPoint.X + 10, (int)(Model.Height - wPoint.Y) + 10);
            Point posPoint2 = new Point((int)wPoint.X + 10, (int)wPoint.Y - 30);
            Point posPoint3 = new Point((int)wPoint.X + 10, (int)(Model.Height - wPoint.Y) + 30);
            // Georeferenced display applies only when either offset is positive; _MeasureDim then
            // adds the offset and marks the box as absolute.
            var georef = GeorefTranslation.X > 0 || GeorefTranslation.Y > 0;
            _MeasureDim(
                viewport, renderContext, 
                posPoint, posPoint2,
                posPoint1, posPoint3,
                StringTable.Get(13), StringTable.Get(36),
                false, ContentAlignment.TopLeft,
                georef
                );
        }
        private void DrawIncrementalType(ModelViewport viewport, RenderContextBase renderContext)
        {
            if (StartPoint != null)
            {
                // The corner (end X, start Y) makes a dashed right-angle path, with the horizontal
                // leg for the X offset and the vertical leg for the Y offset.
                var zPoint = Model.WorkPlane.PointAt(new Point2D(_EndPoint2D.X, _StartPoint2D.Y));
                var points = new Point3D[] { StartPoint, zPoint, _EndPoint3D };
                renderContext.EnableLineStipple(enable: true);
                renderContext.SetLineStipple(1, _ushortLineStipple, viewport.Camera);
                DrawRenderContext.DrawLines(points, renderContext, viewport);
                renderContext.EnableLineStipple(enable: false);
                var startScreen = viewport.WorldToScreen(StartPoint);
                var endScreen = viewport.WorldToScreen(_EndPoint3D);
                // The X label centres on the horizontal leg, and the Y label sits 3 pixels right
                // of the vertical leg's middle.
                var posPoint = new Point((int)((endScreen.X + startScreen.X) * 0.5), (int)(startScreen.Y) - 3);
                var posPoint1 = new Point((int)((endScreen.X + startScreen.X)*0.5), (int)(Model.Height - startScreen.Y + 3));
                var posPoint2 = new Point((int)endScreen.X + 3, (int)((endScreen.Y + startScreen.Y)*0.5));
                var posPoint3 = new Point((int)endScreen.X + 3, (int)(Model.Height - (endScreen.Y + startScreen.Y) * 0.5));
                _MeasureDim(
                    viewport, renderContext,
                    posPoint, posPoint2,
                    posPoint1, posPoint3,
                    StringTable.Get(59), StringTable.Get(84),
                    false, ContentAlignment.TopLeft);
            }
        }
        private void DrawPolarType(ModelViewport viewport, RenderContextBase renderContext)
        {
            if (StartPoint != null)
            {
                DrawRenderContext.DrawPolarMeasure(StartPoint, _EndPoint3D, renderContext, viewport,
                        Model.Maker.CursorMarkColor, Model.Maker.EchoTextBackColor, EnableLinear, EnableAngle);
                var vector = new Vector3D(StartPoint, _EndPoint3D);
                var length = vector.Length;
                var extents = viewport.ScreenToPlane(new List<Point>
                { new Point(0, 0), new Point(viewport.ParentFrameLayout.Width, viewport.ParentFrameLayout.Height) }, viewport.ParentFrameLayout.WorkPlane);
                // The offset is 1.4% of the distance between the viewport corners projected on the
                // work plane, so label spacing scales with the visible area; a view spanning 1000
                // units gives 14.
                double labelOffset = 1.4e-2 * Point3D.Distance(extents[0], extents[1]);
                var position1 = Point3D.MidPoint(StartPoint, _EndPoint3D);
                // The length label sits two offsets from the segment's midpoint along its in-plane
                // perpendicular.
                var perpendicular = Vector3D.Cross(viewport.ParentFrameLayout.WorkPlane.AxisZ, new Vector3D(StartPoint, _EndPoint3D));
                perpendicular.Normalize();
                position1 = viewport.WorldToScreen(position1 + 2 * labelOffset * perpendicular);
                vector.Normalize();
                // The angle label lies on the bisector between the work-plane X axis and the
                // segment, one offset beyond the segment length from the start, inside the swept
                // angle.
                var bisector = viewport.ParentFrameLayout.WorkPlane.AxisX + vector;
                bisector.Normalize();
                var angleLabelPos = viewport.WorldToScreen(StartPoint + (labelOffset + length) * bisector);
                var lengthTextPos = new Point((int)position1.X, (int)position1.Y);
                var lengthEditPos = new Point((int)position1.X, (int)(Model.Height - position1.Y));
                var angleTextPos = new Point((int)angleLabelPos.X, (int)angleLabelPos.Y);
                var angleEditPos = new Point((int)angleLabelPos.X, (int)(Model.Height - angleLabelPos.Y));
                _MeasureDim(
                    viewport, renderContext, 
                    lengthTextPos, angleTextPos,
                    lengthEditPos, angleEditPos,
                    StringTable.Get(109), StringTable.Get(126),
                    true, ContentAlignment.MiddleCenter
                    );
            }
        }
        /// <summary>
        /// Draws the two fields: the one under _AreaCursor as the edit box and the other as plain
        /// text. Each shows its typed value when locked and the live measurement otherwise, and
        /// locked text uses the green colour. In Polar mode a disabled length or angle field is not
        /// drawn.
        /// </summary>
        private void _MeasureDim(
            ModelViewport viewport, RenderContextBase renderContext, 
            Point horPos, Point horPos2, 
            Point vertPos, Point vertPos2, 
            string str1, string str2, 
            bool showPosAngle, ContentAlignment alignment, bool georef = false)
        {
            var p = _GetPolarParams();
            // Georef offsets are added only to the displayed numbers; the slots and measurement
            // stay local.
            if (georef)
            {
                p.Item1 += GeorefTranslation.X;
                p.Item2 += GeorefTranslation.Y;
            }
            // Tells Unlocked_LostFocus to subtract the offset again from what is typed.
            editBox.isAbsoluteBox = georef;

            if (_AreaCursor == 0)
            {
                editBox.GeorefX = true;
                if (ActiveType != ContructionType.Polar || EnableLinear)
                    editBox.Draw(vertPos.X, vertPos.Y, string.Format(str1, _PolarDim[0].IsLocked ? _PolarDim[0].Value : p.Item1), showPosAngle);
                if (AutoOrtho)
                {
                    if (ActiveType == ContructionType.Polar)
                    {
                        // Snapping overwrites the angle slot on every draw, even a typed one, and
                        // stores it for InputValues; a live angle of 100° is shown and used as 90.
                        p.Item2 = FixAngle(p.Item2);
                        _PolarDim[1].Value = p.Item2;
                        _fixedAngleEndPoint.Y = _PolarDim[1].Value;
                    }
                }
                if (ActiveType != ContructionType.Polar || EnableAngle)
                    viewport.ParentFrameLayout.DrawTextOnScreen(
                    horPos2.X, horPos2.Y,
                    string.Format(str2, _PolarDim[1].IsLocked ? _PolarDim[1].Value : p.Item2),
                    font,
                    _allInputBackColor,
                    _PolarDim[1].IsLocked ? _allInputColor : Model.Maker.EchoTextBackColor,
                    alignment);

                // This forces Polar mode while AutoOrtho is on, even in the middle of a draw, once
                // there is a start point to measure from.
                if (AutoOrtho && StartPoint != null)
                    ActiveType = ContructionType.Polar;
            }
            else if (_AreaCursor == 1)
            {
                editBox.GeorefX = false;
                if (AutoOrtho && ActiveType == ContructionType.Polar)
                {
                    // With AutoOrtho in Polar mode, the length text shows slot 0's value instead
                    // of the live length.
                    p.Item1 = _PolarDim[0].Value;
                }
                if (ActiveType != ContructionType.Polar || EnableLinear)
                    viewport.ParentFrameLayout.DrawTextOnScreen(
                        horPos.X, horPos.Y,
                        string.Format(str1, _PolarDim[0].IsLocked ? _PolarDim[0].Value : p.Item1),
                        font,
                        _allInputBackColor,
                        _PolarDim[0].IsLocked ? _allInputColor : Model.Maker.EchoTextBackColor,
                        alignment);
                if (AutoOrtho)
                {
                    if (ActiveType == ContructionType.Polar)
                    {
                        p.Item2 = FixAngle(p.Item2);
                        _PolarDim[1].Value = p.Item2;
                        _fixedAngleEndPoint.Y = _PolarDim[1].Value;
                    }
                }
                if (ActiveType != ContructionType.Polar || EnableAngle)
                    editBox.Draw(vertPos2.X, vertPos2.Y, string.Format(str2, _PolarDim[1].IsLocked ? _PolarDim[1].Value : p.Item2), showPosAngle);
            }
        }



        public void Draw(ModelViewport viewport, RenderContextBase renderContext)
        {
            if (Visible == false)
                return;
            if (_EndPoint3D == null)
                return;
            // Skips while hidden, before the first mouse move, and while the model is in action
            // mode 10.
            if (Model.ActionMode == (actionType)10)
                return;
            // Drawing runs in XOR mode with the entity colour, and the previous wire colour is
            // restored afterwards.
            renderContext.EnableXOR(enable: true);
            var switchFlag = renderContext.SetState((depthStencilStateType)0, false);
            var wireframe = renderContext.CurrentWireColor;
            renderContext.SetColorWireframe(Model.Maker.Properties.ColorEntity, true);
            switch (ActiveType)
            {
                case ContructionType.Point:
                    DrawPointType(viewport, renderContext);
                    break;
                case ContructionType.Incremental:
                    DrawIncrementalType(viewport, renderContext);
                    break;
                case ContructionType.Polar:
                    DrawPolarType(viewport, renderContext);
                    break;
                default:
                    break;
            }
            renderContext.SetColorWireframe(wireframe, false);
            renderContext.EnableXOR(enable: false);
        }

        /// <summary>
        /// Snaps to the nearest quarter turn: 100 → 90, 200 → 180 and 300 → 270. Anything below 45
        /// or from 315 up gives 0, so both 44.9 and 350 give 0.
        /// </summary>
        private double FixAngle(double angle)
        {
            if (angle >= 45 && angle < 135)
            {
                angle = 90;
            }
            else if (angle >= 135 && angle < 225)
            {
                angle = 180;
            }
            else if (angle >= 225 && angle < 315)
            {
                angle = 270;
            }
            else
            {
                angle = 0;
            }
            return angle;
        }
        #endregion
    }
}
