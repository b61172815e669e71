/*
 * Splits each selected Xgl curve into two halves and swaps the original for the pieces through the
 * draw box. GetToRemoveToAdd walks the selection and collects what to remove and what to add. It
 * splits lines at half their length, every segment of a linear path at its midpoint, and arcs at
 * their middle angle. AddNewEntityInformation turns the pieces into Xgl entities tied to the
 * original's SourceID. ModifyEntity hands both lists to the draw box, which must accept the
 * removal before the add/remove handling runs.
 */
using System;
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
    /// This class is a maker that splits the selected lines, linear paths and arcs at their midpoints
    /// </summary>
    internal class XglSplitHalfMaker : ModifyMaker
    {
        private XglDrawBox drawBox;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="DrawBox">Used XglDrawBox</param>
        /// <param name="hasSelection">True if the entities are already selected</param>
        public XglSplitHalfMaker(XglDrawBox DrawBox, bool hasSelection)
            : base(false, false, null)
        {
            this.drawBox = DrawBox;
            if (!hasSelection)
            {

                // Without a prior selection the session asks the user to pick entities; with one,
                // no further input is requested.
                this.InSession = new InputSession(new[] { InputSession.InputParamsType.Entity });
            }
            else
            {
                this.InSession = new InputSession(InputSession.InputParamsType.None);
            }
            
            this.Status = OperationStatus.SplitHalt;
            Description = XglCadLibrary.Properties.Resources.TXT_SplitHalt;
        }

        private void AddNewEntityInformation(IXglEntity originalEntity, ICurve first, ICurve second, out List<Entity> splitedEntities)
        {
            // Both callers pass their own second piece as "first" and their first piece as
            // "second", so this list ends up in the order the split returned the pieces.
            splitedEntities = new List<Entity>() { (Entity)second, (Entity)first };
            XglUtility.ReplaceWithXglEntities(splitedEntities);
            if(originalEntity != null)
            {
                // The cast to IXglEntity relies on ReplaceWithXglEntities having put Xgl entities
                // into the list.
                for (int i = 0; i < splitedEntities.Count; i++)
                {
                    (splitedEntities[i] as IXglEntity).ParentID = originalEntity.SourceID;
                }
            }
        }
        private (List<Entity> toRemove, List<Entity> toAdd) GetToRemoveToAdd(ModelDesign md)
        {
            List<Entity> selected = md.GetSelected();
            List<Entity> curves = selected.Where(e => e is ICurve).ToList();

            List<Entity> ent = new List<Entity>();
            List<Entity> toAdd = new List<Entity>();
            for (int i = 0; i < curves.Count; i++)
            {
                // Only curves that are Xgl entities are split. Other curves, and curve types other
                // than Line, LinearPath and Arc, end up in neither list.
                if (curves[i] is IXglEntity)
                {
                    if (curves[i] is Line)
                    {
                        if ((curves[i] as ICurve).SplitAt(0.5 * (curves[i] as ICurve).Length(), out ICurve first, out ICurve second))
                        {
                            AddNewEntityInformation(curves[i] as IXglEntity, second, first, out List<Entity> splitedEntities);
                            toAdd.AddRange(splitedEntities);
                            ent.Add(curves[i]);
                        }
                    }
                    else if (curves[i] is LinearPath)
                    {
                        // Each segment becomes its own Line split at its midpoint. A path with 3
                        // vertices has 2 segments and gives 4 separate lines.
                        for (int j = 0; j < (curves[i] as LinearPath).Vertices.Count() - 1; j++)
                        {
                            Line l = new Line((curves[i] as LinearPath).Vertices[j], (curves[i] as LinearPath).Vertices[j + 1]);
                            if (l.SplitAt(0.5 * l.Length(), out ICurve first, out ICurve second))
                            {
                                AddNewEntityInformation(curves[i] as IXglEntity, second, first, out List<Entity> splitedEntities);
                                toAdd.AddRange(splitedEntities);
                            }
                        }
                        // The path is queued for removal even if no segment was split, for example
                        // when it has fewer than two vertices.
                        ent.Add(curves[i]);
                    }
                    else if (curves[i] is Arc)
                    {
                        // An arc spanning 0 to 90 degrees is split at 45, giving two equal arcs.
                        // The original is removed only if the split succeeds.
                        if ((curves[i] as Arc).SplitAt((curves[i] as Arc).Angle.Mid, out ICurve first, out ICurve second))
                        {
                            AddNewEntityInformation(curves[i] as IXglEntity, second, first, out List<Entity> splitedEntities);
                            toAdd.AddRange(splitedEntities);
                            ent.Add(curves[i]);
                        }
                    }
                }
            }

            return (ent, toAdd);
        }

        protected override (List<Entity> toRemove, List<Entity> toAdd) ModifyEntity(ModelDesign md, TalsaFen.ModelGl.EntityProperties p)
        {
            var (toRemove, toAdd) = GetToRemoveToAdd(md);

           // The removal is registered as a modification first. If the draw box refuses it,
           // nothing is added or removed and (null, null) is returned.
           if (drawBox.Add(this, toRemove, ObjectOperations.Modified))
           {

               return drawBox.EntityAddedRemovedHandling((toRemove, toAdd));
           }

            return (null, null);
        }

    }
}
