/*
 * Adapts the TalsaFen ModelDesign control for this library. The constructor sets the first
 * viewport to a top, rendered view with no shadows or internal wires, and turns on per-entity
 * colouring and automatic snapping. NewEditor picks an editor for each Xgl entity type and falls
 * back to the base for others. InputDoubleControl asks the user for a number and keeps the last
 * value for each kind of input in XglGlobalVars. Shift and Ctrl change the mouse wheel into camera
 * rotation, while F8 and F9 toggle ortho and grid snap, copy the new state into dbox.Parameters
 * and raise OnNotifyInfos.
 */
using XglCadLibrary.Controls;
using XglCadLibrary.Editors;
using XglCadLibrary.Entities;
using XglCadLibrary.Forms;
using XglCadLibrary.Makers;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XglCadLibrary
{
    public class XglModelDesign : TalsaFen.ModelGl.ModelDesign
    {
        #region public fields
        #endregion
        #region private fields
        private XglDrawBox dbox;
        #endregion
        #region constructor
        public XglModelDesign(XglDrawBox dbox) : base(true, true)
        {
            this.dbox = dbox;
            Viewports[0].InitialView = viewType.Top;
            Maker.Properties.ColorMethod = devDept.Eyeshot.Entities.colorMethodType.byEntity;
            Viewports[0].DisplayMode = displayType.Rendered;
            Viewports[0].ViewCubeIcon.Position = coordinateSystemPositionType.BottomLeft;
            Shaded.ShadowMode = shadowType.None;
            Shaded.ShowInternalWires = false;
            Rendered.ShadowMode = shadowType.None;
            Rendered.ShowInternalWires = false;
            Rendered.SilhouettesDrawingMode = silhouettesDrawingType.None;
            Selection.ColorDynamic = Color.FromArgb(255, Color.YellowGreen);
            Maker.Input.Snap.Auto = true;
        }
        #endregion
        #region public properties
        public EventHandler OnNotifyInfos { get; set; }
        #endregion
        #region public methods
        /// <summary>
        /// The type checks run in order and the first match wins; each editor receives dbox.
        /// </summary>
        public override TalsaFen.ModelGl.Editors.Editor NewEditor(Entity e)
        {
            TalsaFen.ModelGl.Editors.Editor editor = null;
            if (e is XglLine)
            {
                editor = new XglLineEditor(dbox, e as XglLine);
            }
            else if (e is XglConnection)
            {
                editor = new XglConnectionEditor(dbox, e as XglConnection);
            }
            else if (e is XglArc)
            {
                editor = new XglArcEditor(dbox, e as XglArc);
            }
            else if (e is XglLinearPath)
            {
                editor = new XglLinearPathEditor(dbox, e as XglLinearPath);
            }
            else if (e is XglRectangle)
            {
                editor = new XglRectangleEditor(dbox, e as XglRectangle);
            }
            else if (e is XglCircle)
            {
                editor = new XglCircleEditor(dbox, e as XglCircle);
            }
            else if (e is XglCatenary)
            {
                editor = new XglCatenaryEditor(dbox, e as XglCatenary);
            }
            else if (e is XglRod)
            {
                editor = new XglRodEditor(dbox, e as XglRod);
            }
            else
            {
                editor = base.NewEditor(e);
            }
            return editor;
        }

        /// <summary>
        /// When CurrentInput is not Null, the stored value for that input kind replaces the
        /// defaultValue passed in. On OK, the entered value is stored back under CurrentInput and
        /// true is returned. On cancel, dValue is 0 and the result is false.
        /// </summary>
        public override bool InputDoubleControl(TalsaFen.ModelGl.Makers.Maker maker, out double dValue, double defaultValue = 0)
        {
            bool result = false;
            if (XglGlobalVars.CurrentInput != InputBoxValues.Null)
            {
                defaultValue = XglGlobalVars.DefaultsInput[XglGlobalVars.CurrentInput];
            }
            XglRequestValueForm form = new XglRequestValueForm(maker, dbox.Language, defaultValue);
            dValue = 0;
            if (form.ShowDialog() == DialogResult.OK)
            {
                dValue = form.GetValue();
                XglGlobalVars.DefaultsInput[XglGlobalVars.CurrentInput] = dValue;
                result = true;
            }
            return result;
        }

        #endregion
        #region protected methods

        /// <summary>
        /// Math.Sign reduces any wheel delta to ±1, so each event rotates by exactly RotationStep;
        /// e.g. a delta of 240 still gives one step. Shift and Ctrl together are checked first, so
        /// that case is not taken as Shift alone.
        /// </summary>
        protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            double rstep = dbox.Parameters.RotationStep;
            bool isShift = (ModifierKeys & Keys.Shift) != 0;
            bool isCtrl = (ModifierKeys & Keys.Control) != 0;

            if (isShift && isCtrl)
            {
                // Each rotation repaints with Invalidate and returns, so the base wheel handling
                // is skipped.
                Viewports[0].RotateCamera(Vector3D.AxisY, Math.Sign(e.Delta) * rstep, false);
                Invalidate();
                return;
            }
            if (isShift)
            {
                Viewports[0].RotateCamera(Vector3D.AxisX, -Math.Sign(e.Delta) * rstep, false);
                Invalidate();
                return;
            }
            if (isCtrl)
            {
                Viewports[0].RotateCamera(Vector3D.AxisZ, -Math.Sign(e.Delta) * rstep, false);
                Invalidate();
                return;
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// F8 and F9 are handled here and never reach the base handler; every other key is passed
        /// on.
        /// </summary>
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                Maker.Input.AutoOrtho = !Maker.Input.AutoOrtho;
                dbox.Parameters.AutoOrtho = Maker.Input.AutoOrtho;
                OnNotifyInfos?.Invoke(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.F9)
            {
                Maker.Input.SnapToGrid = !Maker.Input.SnapToGrid;
                dbox.Parameters.SnapToGrid = Maker.Input.SnapToGrid;
                if (Maker.Input.SnapToGrid)
                {
                    // The grid step is read from dbox.Parameters.Snap only when snapping is
                    // switched on, so a later change to Snap takes effect at the next F9 that
                    // enables it.
                    Maker.Input.Snap.SnapGridStep = dbox.Parameters.Snap;
                }
                OnNotifyInfos?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                base.OnKeyDown(e);
            }
        }
        #endregion
    }
}
