/*
 * Replaces two picked curves with adjusted versions of themselves plus a fillet arc of the given
 * radius between them. FilletEntities works on clones, passes them with the pick points to
 * AdjustMaker.AdjustEntities, and tries Curve.Fillet on the two curves that come back.
 */
using devDept.Eyeshot.Control;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using devDept.Graphics;
using devDept.Geometry;
using devDept.Eyeshot.Entities;

namespace TalsaFen.ModelGl.Makers.Modify
{
    /// <summary>
    /// Eyeshot - Fillet maker
    /// </summary>
    public class FilletMaker : ChFilBaseMaker
    {
        #region Methods

        /// <summary>
        /// The radius defaults to 0 and is passed on to the base class.
        /// </summary>
        public FilletMaker(bool repeat, double radius = 0) : base(repeat, radius)
        {
            Description = BaseNames.DESC_Fillet;
            InfoRequest = BaseNames.INFO_Radius;
        }

        /// <summary>
        /// Create chamfer or fillet entities from base entities
        /// </summary>
        /// <param name="firstEntity">First base entity</param>
        /// <param name="firstPt">First point input</param>
        /// <param name="secondEntity">Second base entity</param>
        /// <param name="secondPt">Second point input</param>
        /// <param name="len">Length of chamfer offset or fillet radius</param>
        /// <returns></returns>
        protected override (List<Entity> toRemove, List<Entity> toAdd) ChFilBaseEntities(Entity firstEntity, Point3D firstPt, Entity secondEntity, Point3D secondPt, double len)
        {
            return FilletEntities(firstEntity, firstPt, secondEntity, secondPt, len);
        }

        /// <summary>
        /// Returns the fillet arc and the two adjusted curves in toAdd and the two originals in
        /// toRemove. Both lists are empty if the entities are not two distinct curves, the
        /// adjustment does not give two curves, or no fillet fits.
        /// </summary>
        private (List<Entity> toRemove, List<Entity> toAdd) FilletEntities(Entity firstEntity, Point3D firstPt, Entity secondEntity, Point3D secondPt, double radius)
        {
            List<Entity> toRemove = new List<Entity>();
            List<Entity> toAdd = new List<Entity>();

            if ((firstEntity is ICurve) && (secondEntity is ICurve))
                if (firstEntity != secondEntity)
                {
                    // Clones go to AdjustEntities, so the original entities stay unchanged until
                    // the modification is applied.
                    Entity firstEnt = (Entity)firstEntity.Clone();
                    Entity secondEnt = (Entity)secondEntity.Clone();

                    (List<Entity> toRemove, List<Entity> toAdd) result = AdjustMaker.AdjustEntities(firstEnt, firstPt, secondEnt, secondPt, false, false);
                    if (result.toAdd.Count == 2)
                        if ((result.toAdd[0] is ICurve) && (result.toAdd[1] is ICurve))
                        {
                            ICurve firstC = (ICurve)result.toAdd[0];
                            ICurve secondC = (ICurve)result.toAdd[1];
                            Arc filletArc;
                            bool done = true;

                            // The four calls differ only in the two leading flags, tried as
                            // false/false, false/true, true/false and true/true; the first call
                            // that succeeds supplies the arc.
                            if (Curve.Fillet(firstC, secondC, radius, false, false, true, true, out filletArc))
                                toAdd.Add(filletArc);
                            else if (Curve.Fillet(firstC, secondC, radius, false, true, true, true, out filletArc))
                                toAdd.Add(filletArc);
                            else if (Curve.Fillet(firstC, secondC, radius, true, false, true, true, out filletArc))
                                toAdd.Add(filletArc);
                            else if (Curve.Fillet(firstC, secondC, radius, true, true, true, true, out filletArc))
                                toAdd.Add(filletArc);
                            else done = false;

                            if (done)
                            {
                                // With three entities added and two removed,
                                // ModifyMaker.SetModifyProperties copies the first original's
                                // properties to all three new entities.
                                toAdd.Add((Entity)firstC);
                                toAdd.Add((Entity)secondC);
                                toRemove.Add(firstEntity);
                                toRemove.Add(secondEntity);
                            }
                        }
                }

            return (toRemove, toAdd);
        }
        #endregion
    }
}
