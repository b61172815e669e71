/*
 * Splits each selected curve at every point where it crosses another selected curve and replaces
 * it with the pieces. GetToRemoveToAdd first gathers, for each curve, its intersection points with
 * all other selected curves. It then splits every curve that has any such points and converts the
 * pieces to Xgl entities. The original is queued for removal only when its split succeeded.
 * ModifyEntity passes both lists to the draw box, which must accept the removal before the
 * add/remove handling runs.
 */
using XglCadLibrary.Entities;
using devDept.Geometry;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using TalsaFen.ModelGl.Makers.Modify;
using devDept.Eyeshot.Entities;
using System.Collections.Generic;
using System.Linq;
using XglCadLibrary.Controls;
using XglCadLibrary;

namespace A
{
    /// <summary>
    /// This class is a maker that splits an entity with an intersection (one or multiple) of the selected entities
    /// </summary>
    internal class XglSplitIntersectionMaker : ModifyMaker
    {
        private XglDrawBox drawBox;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="DrawBox">Used XglDrawBox</param>
        /// <param name="hasSelection">True if the entities are already selected</param>
        public XglSplitIntersectionMaker(XglDrawBox DrawBox, bool hasSelection)
            : base(false, false, null)
        {
            this.drawBox = DrawBox;
            if (!hasSelection)
            {
                this.InSession = new InputSession(new[] { InputSession.InputParamsType.Entity });
            }
            else
            {
                this.InSession = new InputSession(InputSession.InputParamsType.None);
            }
            
            this.Status = OperationStatus.SplitIntersection;
            Description = XglCadLibrary.Properties.Resources.TXT_SplitIntersection;
        }

        /// <summary>
        /// Empty override, so this hook changes nothing in either list or in the pieces for this
        /// maker.
        /// </summary>
        protected override void SetModifyProperties(List<Entity> toRemove, List<Entity> toAdd, TalsaFen.ModelGl.EntityProperties curProperties)
        {

        }

       
        private (List<Entity> toRemove, List<Entity> toAdd) GetToRemoveToAdd(ModelDesign md)
        {
            List<Entity> selected = md.GetSelected();
            List<Entity> curves = selected.Where(e => e is ICurve).ToList();

            List<List<Point3D>> intersections = new List<List<Point3D>>();
            for (int i = 0; i < curves.Count; i++)
            {
                intersections.Add(new List<Point3D>());
                // Every ordered pair is tested, so the crossings of curves A and B are computed
                // once for A's list and once for B's. A curve that crosses no other selected curve
                // keeps an empty list.
                for (int j = 0; j < curves.Count; j++)
                {
                    if (i != j)
                    {
                        Point3D[] pts = Utility.Intersection((ICurve)curves[i], (ICurve)curves[j]);
                        if (pts.Length > 0)
                            intersections[i].AddRange(pts);
                    }
                }
            }

            List<Entity> toAdd = new List<Entity>();

            bool[] splitEntity = new bool[curves.Count];

            for (int i = 0; i < curves.Count; i++)
            {
                if (intersections[i].Count > 0)
                {
                    // The assignment records whether the split succeeded, and that flag alone
                    // decides below whether the original is removed. Example: a line crossed by
                    // two other selected lines gets two points and comes back as three pieces.
                    if (splitEntity[i] = (curves[i] as ICurve).SplitBy(intersections[i], out ICurve[] newEntity))
                    {
                        var entityList = new List<Entity>();
                        for (int j = 0; j < newEntity.Length; j++)
                            entityList.Add((Entity)newEntity[j]);

                        XglUtility.ReplaceWithXglEntities(entityList);
                        // Curves that are not Xgl entities are still split and replaced, but their
                        // pieces get no ParentID.
                        if(curves[i] is IXglEntity)
                        {
                            for (int j = 0; j < entityList.Count; j++)
                            {
                                (entityList[j] as IXglEntity).ParentID = (curves[i] as IXglEntity).SourceID;
                            }
                        }
                        toAdd.AddRange(entityList);
                    }
                }
            }

            List<Entity> toRemove = new List<Entity>();
            for (int i = 0; i < curves.Count; i++)
            {
                if (splitEntity[i])
                {
                    toRemove.Add(curves[i]);
                }
            }
            return (toRemove, toAdd);
        }
        protected override (List<Entity> toRemove, List<Entity> toAdd) ModifyEntity(ModelDesign md, TalsaFen.ModelGl.EntityProperties p)
        {
            var (toRemove, toAdd) = GetToRemoveToAdd(md);

           if (drawBox.Add(this, toRemove, ObjectOperations.Modified))
           {

               return drawBox.EntityAddedRemovedHandling((toRemove, toAdd));
           }

            return (null, null);
        }

    }
}
