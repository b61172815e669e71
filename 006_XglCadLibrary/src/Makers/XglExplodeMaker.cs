/*
 * Explodes selected polylines into separate XglLine segments. ExplodePolylines gathers the source
 * polylines and their segments, ModifyEntity asks the draw box to approve the change to the
 * sources, and XglUtility.AssignParent then receives both lists.
 */
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers.Modify;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using System.Collections.Generic;
using System.Linq;
using XglCadLibrary;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;

namespace XglCadLibrary.Makers
{
    internal class XglExplodeMaker : ModifyMaker
    {
        private XglDrawBox drawBox;

        public XglExplodeMaker(XglDrawBox drawBox, bool onSelected) : base(false, false, null)
        {
            this.drawBox = drawBox;
            // With a selection already present the session holds one default-valued input;
            // otherwise it asks for a screen point.
            base.InSession = (onSelected ? new InputSession(new InputSession.InputParamsType[1]) : new InputSession(new InputSession.InputParamsType[]
            {
                InputSession.InputParamsType.ScreenPoint
            }));
            base.Status = OperationStatus.ExplodePolyline;
            base.Description = Properties.Resources.TXT_ExplodePolyline;
        }

        private (List<Entity>, List<Entity>) ExplodePolylines(ModelDesign model)
        {
            var lsEntity = model.GetSelected();
            // Only curves that are also IXglEntity LinearPaths are exploded; everything else in
            // the selection is ignored.
            var selEntities = lsEntity.Where(it => it is devDept.Eyeshot.Entities.ICurve).ToList();
            List<Entity> oriPolylineEntities = new List<Entity>();
            List<Entity> explodeEntities = new List<Entity>();
            for (int i = 0; i < selEntities.Count(); i++)
            {
                if ((selEntities[i] is IXglEntity) && (selEntities[i] is LinearPath))
                {
                    oriPolylineEntities.Add(selEntities[i]);
                    LinearPath item = (LinearPath)selEntities[i];
                    // Each pair of consecutive vertices becomes one line, so a 4-vertex path
                    // yields 3 lines; each line gets ID 0, the path's layer and the path's
                    // SourceID as its ParentID.
                    for (int vertex = 0; vertex < item.Vertices.Count() - 1; vertex++)
                    {
                        XglLine xglLine = new XglLine(
                            (selEntities[i] as LinearPath).Vertices[vertex],
                            (selEntities[i] as LinearPath).Vertices[vertex + 1],
                            0);
                        xglLine.ParentID = (selEntities[i] as IXglEntity).SourceID;
                        xglLine.LayerName = item.LayerName;
                        explodeEntities.Add(xglLine);
                    }
                }
            }
            return (oriPolylineEntities, explodeEntities);
        }

        protected override (List<Entity>, List<Entity>) ModifyEntity(ModelDesign md, EntityProperties p)
        {
            var tuple = ExplodePolylines(md);
            // Approval covers only the source polylines, as Modified; on refusal (null, null) is
            // returned.
            if (this.drawBox.Validating(this, tuple.Item1, ObjectOperations.Modified, null, null))
            {
                return XglUtility.AssignParent(this.drawBox, tuple);
            }
            return (null, null);
        }
    }
}
