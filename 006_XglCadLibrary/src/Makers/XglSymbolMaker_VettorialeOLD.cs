/*
 * Places a symbol at the nearest end or vertex of a picked curve. The input session asks for one
 * entity pick. SessionParameters keeps the picked entity and click point and accepts only curves.
 * MakeEntity builds the symbol at the SnapPoint result with a new ID from the draw box. Terminate
 * passes it to AddObject with the picked entity, then runs the base termination with the symbol's
 * text and AddXglEntToDB. DrawEcho previews the same snap point and symbol text for the entity
 * under the cursor.
 */
using System;
using System.Collections.Generic;
using devDept.Geometry;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Graphics;
using devDept.Eyeshot.Control;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using static TalsaFen.ModelGl.InputController;

namespace XglCadLibrary.Makers
{
    public class XglSymbolMaker_VettorialeOLD : EntityMaker
    {
        #region Fields

        XglCadLibrary.Controls.XglDrawBox _drawBox;
        SymbolType _type;

        /// <summary>
        /// Picked entity and a copy of the click point, both read later by MakeEntity and
        /// Terminate.
        /// </summary>
        Entity _snap;
        Point3D _lastPoint;
        
        #endregion Fields
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="XglCadLibrary.Makers.XglSymbolMaker_VettorialeOLD"/> class.
        /// </summary>
        /// <param name="drawBox">Draw box.</param>
        /// <param name="type">Type.</param>
        public XglSymbolMaker_VettorialeOLD(XglCadLibrary.Controls.XglDrawBox drawBox, SymbolType type)
            : base(true, false, true, new InputSession(new[] { InputSession.InputParamsType.Entity }))

        {
            _drawBox = drawBox;
            _type = type;

            Status = OperationStatus.Symbol;
            Description = Properties.Resources.TXT_Symbol;
        }
        #endregion Constructors

        #region OverRides
        /// <summary>
        /// Returns false when nothing is picked or the pick is not a curve, though _snap and
        /// _lastPoint are still overwritten in the second case.
        /// </summary>
        public override bool SessionParameters(ModelViewport vp, InputEventArgs e)
        {
            bool ok = true;

            if (e.SelectedEntities.Count > 0)
            {
                _snap = e.SelectedEntities[0];
                // Clone keeps a separate copy of the click point in the field.
                _lastPoint = e.Point.Clone() as Point3D;

                ok = _snap is ICurve;
            }
            else { ok = false; }

            return ok;
        }
        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            return new Entities.XglSymbol_VettorialeOLD(_type, SnapPoint(_snap as ICurve, _lastPoint), 1, 0, _drawBox.GetNewID());
        }

        /// <summary>
        /// Linear paths and rectangles snap to the nearest vertex; the strict &lt; keeps the lowest
        /// index on ties. Other curves snap to the nearer of start and end, and a tie goes to
        /// EndPoint. Example: click (1,0,0), start (0,0,0), end (4,0,0) gives distances 1 and 3, so
        /// the result is the start.
        /// </summary>
        private Point3D SnapPoint(ICurve rect, Point3D pt)
        {
            Point3D pt1 = pt;

            if (rect is Entities.XglLinearPath
                || rect is Entities.XglRectangle)
            {
                LinearPath lp = rect as LinearPath;
                double dist = double.MaxValue;
                int pos = 0;
                for (int i = 0; i < lp.Vertices.Length; i++ )
                {
                    if (pt.DistanceTo(lp.Vertices[i]) < dist)
                    {
                        pos = i;
                        dist = pt.DistanceTo(lp.Vertices[i]);  
                    }
                }

                pt1 = lp.Vertices[pos];
            }
            else
            {
                double dist1 = pt.DistanceTo(rect.StartPoint);
                double dist2 = pt.DistanceTo(rect.EndPoint);

                pt1 = dist1 < dist2 ? rect.StartPoint : rect.EndPoint;
            }

            return pt1;
        }
        /// <summary>
        /// Finds a Line touching the symbol's insertion point. It projects the point to screen and
        /// searches a 10x10 pixel box around it. It returns the first crossing Line whose start or
        /// end is within 1E-5 of the point, or null.
        /// </summary>
        private Entity AddLine(ModelDesign md, Entity ent)
        {
            Entity ent1 = null;

            if (ent != null)
            {
                if (ent is Entities.XglSymbol_VettorialeOLD)
                {
                    Point3D pt = (ent as Entities.XglSymbol_VettorialeOLD).InsertionPoint;
                    int pickBoxSize = 5;

                    // The screen Y is mirrored against the model height before the rectangle is
                    // built.
                    System.Drawing.Point screenPt = new System.Drawing.Point((int)md.WorldToScreen(pt).X, md.Size.Height - (int)md.WorldToScreen(pt).Y);
                    System.Drawing.Rectangle region = new System.Drawing.Rectangle(
                        screenPt.X - pickBoxSize, screenPt.Y - pickBoxSize,
                        pickBoxSize * 2, pickBoxSize * 2);

                    int[] selectedIndexes;
                    SelectedItem[] anonymousTypes = md.GetCrossingEntities(region, true, out selectedIndexes, true);

                    for (int i = 0; i < selectedIndexes.Length; i++)
                    {
                        if (md.Entities[selectedIndexes[i]] is Line
                            && ((((md.Entities[selectedIndexes[i]] as Line).StartPoint.DistanceTo(pt)) < 1E-5)
                                || (((md.Entities[selectedIndexes[i]] as Line).EndPoint.DistanceTo(pt)) < 1E-5))

                            )
                        {
                            ent1 = md.Entities[selectedIndexes[i]];
                            break;
                        }
                    }
                }

            }

            return ent1;
        }

        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
        {
            Entity ent = MakeEntity(md, p);

            ent.LayerName = md.Maker.Properties.LayerName;

            bool ok = _drawBox.AddObject(this, new List<Entity>() { ent }, ObjectOperations.Added, _snap, null);

            // On refusal the editor is reset when running on the editor, and no entity is
            // returned.
            if (!ok)
            {
                if (ExeOnEditor)
                    md.Edit.Reset();
                return null;

            }
            else
            {
                var text = (ent as Entities.XglSymbol_VettorialeOLD)?.SymbolUnicode;
                // The symbol's text, not the symbol, goes to the base Terminate; the method then
                // returns the Entity property.
                Entity ent1 = base.Terminate(md, p, text);


                if (ent != null)
                {
                    _drawBox.AddXglEntToDB(ent, ObjectOperations.Added, null);
                }
                return Entity;
            }
        }
        /// <summary>
        /// Draws echo.
        /// </summary>
        /// <param name="md">Model design.</param>
        /// <param name="renderContext">Rendering context.</param>
        /// <param name="vp">Viewport parameters.</param>
        /// <param name="pt">3D point.</param>
        public override void DrawEcho(ModelDesign md, RenderContextBase renderContext, ModelViewport vp, Point3D pt)
        {
            // XOR mode, the depth state and the wire color are set here and restored or turned off
            // at the end.
            renderContext.EnableXOR(true);
            renderContext.SetState(default(depthStencilStateType), false);

            var oldColor = renderContext.CurrentWireColor;
            renderContext.SetColorWireframe(md.Maker.Properties.ColorEntity, true);

            // The box is centred on the mouse. Example: PickBoxSize 5 gives a half size of 2, so
            // the box starts at mouse minus 2 and is 5 pixels wide.
            int pickBoxSize = (md.PickBoxSize - 1) / 2;
            System.Drawing.Rectangle region = new System.Drawing.Rectangle(
                md.MouseLocation.X - pickBoxSize, md.MouseLocation.Y - pickBoxSize, 
                md.PickBoxSize, md.PickBoxSize);

            int[] selectedIndexes;
            SelectedItem[] anonymousTypes = md.GetCrossingEntities(region, true, out selectedIndexes, true);

            // Only the first crossing entity is considered for the preview.
            if (selectedIndexes.Length > 0)
            {
                Entity ent = md.Entities[selectedIndexes[0]];
                if (ent is ICurve)
                {
                    Point3D pt1 = (SnapPoint(ent as ICurve, pt));

                    Point3D[] points = DrawRenderContext.DrawPtScreenBox(pt1, renderContext, vp, 5);
                    // A temporary symbol with ID 0 supplies the text, and its style is added to
                    // the model before it is drawn.
                    Text text = new Entities.XglSymbol_VettorialeOLD(_type, pt1, 1, 0, 0).SymbolUnicode;
                    bool okText = md.AddTextStyle(text.StyleName);

                    DrawRenderContext.DrawEntity(text, renderContext, vp);
                }
            }


            renderContext.SetColorWireframe(oldColor, false);
            renderContext.EnableXOR(false);
       }


        #endregion OverRides

    }
}
