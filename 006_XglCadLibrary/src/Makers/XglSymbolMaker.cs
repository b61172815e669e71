/*
 * Places a symbol of a chosen type on a curve picked by the user and previews it while the mouse
 * moves. SessionParameters keeps the first picked entity and the click point, and accepts the
 * input only when that entity is a curve. MakeEntity snaps the anchor onto that curve, builds the
 * XglSymbol at the draw box's symbol scale and copies its text style, alignment and height into
 * the current properties. Terminate registers the symbol with the draw box and, if it is accepted,
 * finishes through the base maker. DrawEcho applies the same snapping to whatever entity lies
 * under the pick box.
 */
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using System.Collections.Generic;
using System.Drawing;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;
using A;
using static TalsaFen.ModelGl.InputController;

namespace XglCadLibrary.Makers
{
    /// <summary>
    /// Symbol maker
    /// </summary>
    public class XglSymbolMaker : EntityMaker
    {
        private XglDrawBox drawBox;
        private SymbolType type;
        private Entity curveEntity;
        private Point3D point;
        /// <summary>
        /// Registered as a text style both while previewing and when a symbol is finished.
        /// </summary>
        private Font serviceSymbolFont = XglGlobalVars.DefaultSymbolsFont;

        /// <summary>
        /// Constructor of XglSymbolMaker
        /// </summary>
        /// <param name="drawBox">Used XglDrawBox</param>
        /// <param name="type">Symbol type</param>
        public XglSymbolMaker(XglDrawBox drawBox, SymbolType type) :
            base(true, false, true, new InputSession(InputSession.InputParamsType.Point))
        {
            this.drawBox = drawBox;
            this.type = type;
            Status = OperationStatus.Symbol;
            Description = Properties.Resources.TXT_Symbol;

        }

        /// <summary>
        /// Scaling symbol scale
        /// </summary>
        private float symbolScaling
        {
            get
            {
                // Read on each access, so a change to the draw box's symbol scale applies to the
                // next preview or symbol.
                return GetParameterScaling();
            }
        }

        /// <summary>
        /// Stores the selected curve and the picked point
        /// </summary>
        /// <param name="vp">ModelViewport</param>
        /// <param name="e">Input Event Arguments</param>
        /// <returns>True if the selected entity is a curve</returns>
        public override bool SessionParameters(ModelViewport vp, InputEventArgs e)
        {
            bool res = true;
            if (e.SelectedEntities.Count > 0)
            {

                // Only the first selected entity is used. With no selection the input is rejected.
                this.curveEntity = e.SelectedEntities[0];
                this.point = e.Point.Clone() as Point3D;
                res = this.curveEntity is ICurve;
            }
            else
            {
                res = false;
            }
            return res;
        }
        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            // Depends on SessionParameters having stored the curve and click point. The symbol
            // gets a new id from the draw box.
            var pt = GetNearPointOnCurve(md, this.curveEntity as ICurve, point);
            Entity text = new XglSymbol(this.type, pt, this.curveEntity as ICurve, this.symbolScaling, drawBox.GetNewID());
            p.TextStyleName = (text as devDept.Eyeshot.Entities.Text).StyleName;
            p.TextAlignment = (text as devDept.Eyeshot.Entities.Text).Alignment;
            p.TextHeight = (text as devDept.Eyeshot.Entities.Text).Height;

            return text;
        }

        private Point3D GetNearPointOnCurve(ModelDesign md, ICurve curve, Point3D point)
        {
            Point3D res = point;
            // Both types are cast to LinearPath. The anchor is the vertex nearest the clicked
            // point, and a tie keeps the lower index because the comparison is strict.
            if (curve is XglLinearPath || curve is XglRectangle)
            {
                LinearPath path = curve as LinearPath;
                double dist = double.MaxValue;
                int index = 0;
                for (int i = 0; i < path.Vertices.Length; i++)
                {
                    if (point.DistanceTo(path.Vertices[i]) < dist)
                    {
                        index = i;
                        dist = point.DistanceTo(path.Vertices[i]);
                    }
                }
                res = path.Vertices[index];
            }
            else
            {
                // The plane through both endpoints and an X offset from the start lets the mouse
                // ray be projected onto the curve's plane; a Y offset is used instead when the
                // curve runs along the X direction.
                Vector3D offset = Vector3D.Cross(new Vector3D(curve.StartPoint, curve.EndPoint), Vector3D.AxisX).IsZero ? Vector3D.AxisY : Vector3D.AxisX;
                Plane xyPlane = new Plane(curve.StartPoint, curve.EndPoint, curve.StartPoint + offset);
                // The returned flag is not used; success is judged by pointOnPlane being non-null.
                // Here the live mouse location decides, and the stored click point is only the
                // fallback. Example: start (0,0,0), end (10,0,0) and mouse on the plane at (3,1,0)
                // give distances of about 3.16 and 7.07, so the start is chosen. Equal distances
                // pick the end.
                bool validMousePoint = md.ActiveViewport.ScreenToPlane(md.MouseLocation, xyPlane, out Point3D pointOnPlane);
                if (pointOnPlane != null)
                {
                    double lineStartPointDistance = pointOnPlane.DistanceTo(curve.StartPoint);
                    double lineEndPointDistance = pointOnPlane.DistanceTo(curve.EndPoint);
                    res = lineStartPointDistance < lineEndPointDistance ? curve.StartPoint : curve.EndPoint;
                }
                else
                {
                    double lineStartPointDistance = point.DistanceTo(curve.StartPoint);
                    double lineEndPointDistance = point.DistanceTo(curve.EndPoint);
                    res = lineStartPointDistance < lineEndPointDistance ? curve.StartPoint : curve.EndPoint;
                }
            }
            return res;
        }

        private Entity GetEntityToEdit(ModelDesign md, Entity curve)
        {
            Entity entityToEdit = null;
            if (curve != null && curve is XglSymbol)
            {
                Point3D point = (curve as XglSymbol).Anchor;
                int dist = 5;
                // The Y from WorldToScreen is flipped against the control height. The 5-pixel
                // margin makes a 10 by 10 pixel box centred on the anchor.
                System.Drawing.Point location = new System.Drawing.Point((int)md.WorldToScreen(point).X, md.Size.Height - (int)md.WorldToScreen(point).Y);
                System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(location.X - dist, location.Y - dist, 2 * dist, 2 * dist);
                md.GetCrossingEntities(rectangle, true, out int[] selection, true);
                for (int i = 0; i < selection.Length; i++)
                {
                    // Only a line with an endpoint within 0.00001 of the anchor counts, and the
                    // first one in crossing order is returned. With no such line the result is
                    // null.
                    if (md.Entities[selection[i]] is Line)
                    {
                        if ((md.Entities[selection[i]] as Line).StartPoint.DistanceTo(point) < 0.00001 ||
                            (md.Entities[selection[i]] as Line).EndPoint.DistanceTo(point) < 0.00001)
                        {
                            entityToEdit = md.Entities[selection[i]];
                            break;
                        }
                    }
                }
            }
            return entityToEdit;
        }

        /// <summary>
        /// This method is executed on mouse down and finalizes the symbol
        /// </summary>
        /// <param name="md">ModelDesign reference</param>
        /// <param name="p">Current Entity properties</param>
        /// <param name="e">Reference of the exising entity (or null)</param>
        /// <returns>a drawable entity</returns>

        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
        {
            Entity entityToAdd = MakeEntity(md, p);
            // The layer comes from the current maker properties, and the picked curve is passed to
            // the draw box along with the new symbol.
            entityToAdd.LayerName = md.Maker.Properties.LayerName;
            bool addSuccessful = drawBox.Add(this, new List<Entity> { entityToAdd }, ObjectOperations.Added, stringEntityId: curveEntity);
            if (addSuccessful)
            {

                md.AddTextStyle(serviceSymbolFont);
                // After base.Terminate, the inherited Entity is what gets added to the draw box
                // and returned.
                base.Terminate(md, p, entityToAdd);
                if (Entity != null)
                {
                    drawBox.Add(Entity, ObjectOperations.Added);
                }
                return Entity;
            }
            else
            {
                // When the draw box refuses the symbol, the editor is reset if the maker runs on
                // it, and null is returned.
                if (ExeOnEditor)
                    md.Edit.Reset();
                return null;
            }
        }

        /// <summary>
        /// This method is executed when the mouse is moved and displays an echo of this entity before it is created
        /// </summary>
        /// <param name="md">ModelDesign reference</param>
        /// <param name="renderContext">Rendering context (on screen)</param>
        /// <param name="vp">Reference of the physical viewport</param>
        /// <param name="pt">Reference of the mouse last world position</param>
        public override void DrawEcho(ModelDesign md, RenderContextBase renderContext, ModelViewport vp, Point3D pt)
        {
            renderContext.EnableXOR(true);
            depthStencilStateType oldstate = renderContext.SetState(default(depthStencilStateType), false);

            Color oldColor = renderContext.CurrentWireColor;
            renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, true);


            // For an odd pick box size such as 5, halfsize is 2, so the rectangle spans 2 pixels
            // on each side of the mouse and is centred on it.
            int halfsize = (md.PickBoxSize - 1) / 2;
            System.Drawing.Rectangle rectangle =
                new System.Drawing.Rectangle(md.MouseLocation.X - halfsize, md.MouseLocation.Y - halfsize, md.PickBoxSize, md.PickBoxSize);
            md.GetCrossingEntities(rectangle, true, out int[] selection, true);
            if (selection.Length > 0)
            {
                // Only the first crossing entity is considered, and nothing is drawn unless it is
                // a curve.
                ICurve curveEntity = md.Entities[selection[0]] as ICurve;
                if (curveEntity != null)
                {
                    Point3D anchor = GetNearPointOnCurve(md, curveEntity, pt);
                    Point3D[] points = DrawRenderContext.DrawPtScreenBox(anchor, renderContext, vp, 5);
                    // The preview symbol uses id 0 because it is only drawn and never added to the
                    // model.
                    devDept.Eyeshot.Entities.Text text = new XglSymbol(this.type, anchor, curveEntity, this.symbolScaling, 0);
                    SaveEntityInformation(text as XglSymbol);
                    bool textStyleAdded = md.AddTextStyle(serviceSymbolFont);
                    DrawRenderContext.DrawEntity(text, renderContext, vp);
                }
            }
            // Restores the wireframe colour and turns off XOR drawing so later rendering is
            // unaffected.
            renderContext.SetColorWireframe(oldColor, false);
            renderContext.EnableXOR(false);
        }

        private void SaveEntityInformation(XglSymbol symbol)
        {
            // Reference point symbols lie flat on the XY plane with default alignment and are
            // inserted at their anchor.
            if (symbol.SymbolType == XglCadLibrary.SymbolType.ReferencePoint)
            {
                symbol.Plane = Plane.XY;
                symbol.Alignment = default(devDept.Eyeshot.Entities.Text.alignmentType);
                symbol.InsertionPoint = symbol.Anchor;
            }
        }

        //Returns the symbol scale factor of the draw box parameters
        private float GetParameterScaling()
        {
            // Without a draw box the scale falls back to 1.
            if (drawBox != null)
            {
                return drawBox.Parameters.Scaling.SymbolScale;
            }
            return 1;
        }
    }
}
