/*
 * Copies the layer of a picked source entity onto other selected entities and records the result
 * for undo. SessionParameters takes the first picked curve that is an IXglEntity as the source,
 * keeps it with its SourceID, and turns _input off so later picks are not taken as the source.
 * ModifyEntity registers the selection with the draw box, moves every other Xgl entity to the
 * source's layer and sets its ParentID to the source ID. It then swaps each of these entities in
 * the model for a fresh clone. DrawEcho marks the source's vertices.
 */
using TalsaFen.ModelGl.Makers.Modify;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System.Collections.Generic;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;
using TalsaFen.ModelGl;
using XglCadLibrary.Utility;

namespace XglCadLibrary.Makers
{
    public class XglMatchPropMaker : ModifyMaker
    {
        XglDrawBox _drawBox;
        /// <summary>
        /// SourceID of the source entity; entities with this SourceID are left out of the change.
        /// </summary>
        int _id;
        /// <summary>
        /// True until a source has been taken; Reset reads it to tell whether the first input step
        /// is already done.
        /// </summary>
        bool _input;
        Entity _entity;

        public XglMatchPropMaker(XglDrawBox drawBox, bool onSelected) : base(true, false, null)
        {
            _input = true;

            // With onSelected only one entity input is asked for; otherwise two are.
            InSession = onSelected ? new InputSession(InputSession.InputParamsType.Entity)
                                   : new InputSession(InputSession.InputParamsType.Entity,
                                                      InputSession.InputParamsType.Entity);

            InSession.SessionName = "matchprop";
            Status = OperationStatus.SelectEntity;
            Description = Properties.Resources.TXT_MatchProp;
            _drawBox = drawBox;
        }

        public override void Reset()
        {
            base.Reset();

            // On an auto-repeat after a source was taken, the first input is marked executed, the
            // session is marked started and the source is selected again.
            if (AutoRepeat
                && !_input
                && this.InSession.InputParametersList.Count > 0)
            {
                this.InSession.InputParametersList[0].Executed = true;
                this.InSession.SessionStarted = true;
                if (_entity != null) _entity.Selected = true;
            }
        }

        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)
        {
            bool b = true;

            // An empty pick, or a pick that is not a curve, returns false. Once the source is set,
            // further curve picks return true and leave it unchanged.
            if (e.SelectedEntities.Count > 0 && e.SelectedEntities[0] is ICurve)
            {
                if (_input)
                {
                    IXglEntity xs = e.SelectedEntities[0] as IXglEntity;
                    if (xs != null)
                    {
                        _entity = e.SelectedEntities[0];
                        _id = xs.SourceID;
                        _input = false;
                    }
                    else
                        b = false;
                }
            }
            else
                b = false;

            return b;
        }

        protected override (List<Entity>, List<Entity>) ModifyEntity(ModelDesign md, EntityProperties p)
        {
            List<Entity> oldEnts = md.GetSelected();
            List<Entity> addEnts = new List<Entity>();
            List<Entity> removeEnts = new List<Entity>();

            if (_drawBox.AddOrRemoveModified(this, oldEnts, ObjectOperations.Modified,
                                            null, null))
            {
                foreach (var e in oldEnts)
                {
                    Entity es = e;
                    IXglEntity xe = es as IXglEntity;
                    if (xe != null)
                    {
                        if (xe.SourceID != _id)
                        {
                            es.LayerName = _entity.LayerName;
                            xe.ParentID = _id;
                            addEnts.Add(es);
                        }
                    }
                }

                // Clones are made first, so addEnts[k] has its copy at removeEnts[k]. Each clone
                // gets a new ID, SourceID 0 and the relayered entity's ParentID, and is registered
                // as added and put in the model. The relayered entity is registered as removed and
                // taken out.
                foreach (var e in addEnts) removeEnts.Add(e.Clone() as Entity);
                for (int k = 0; k < addEnts.Count; k++)
                {
                    (removeEnts[k] as IXglEntity).ID = _drawBox.GetNewID();
                    (removeEnts[k] as IXglEntity).SourceID = 0;
                    (removeEnts[k] as IXglEntity).ParentID = (addEnts[k] as IXglEntity).ParentID;
                    _drawBox.AddOrRemoveAdded(removeEnts[k], ObjectOperations.Added, null);
                    _drawBox.CADFrame.Model.Entities.Add(removeEnts[k]);
                    _drawBox.AddOrRemoveAdded(addEnts[k], ObjectOperations.Removed, null);
                    bool fcd = _drawBox.CADFrame.Model.Entities.Remove(addEnts[k]);
                }
                // The swap done above goes to undo history as one modification, without being done
                // again, so undo puts the originals back and takes the clones out.
                md.UndoRedo.NewAction(new ModifyEntityAction(addEnts, removeEnts));
                _drawBox.CADFrame.Model.Invalidate();
            }
            return (null, null);
        }

        public override void DrawEcho(ModelDesign md, devDept.Graphics.RenderContextBase renderContext, ModelViewport vp, Point3D pt)
        {
            if (_entity != null)
            {
                foreach (var v in _entity.Vertices)
                {
                    Node nd = new Node(v);
                    nd.Shape = NodeShape.Square;
                    nd.Radius = 5;
                    nd.Color = System.Drawing.Color.DodgerBlue;
                    nd.Fill = true;
                    nd.Draw(vp, renderContext);
                }
            }
        }
    }
}
