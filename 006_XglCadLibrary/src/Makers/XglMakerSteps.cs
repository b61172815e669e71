using System;
using System.Collections.Generic;
using devDept.Eyeshot.Entities;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using XglCadLibrary.Controls;

namespace XglCadLibrary.Makers
{
    /// <summary>
    /// The ending the part's entity makers share: the new entity goes on the work layer, the
    /// draw box is asked, and only an accepted entity is stored and reported as added.
    /// </summary>
    internal static class XglMakerSteps
    {
        public static Entity AddIfAccepted(Maker maker, XglDrawBox drawBox, ModelDesign md, EntityProperties p, Entity entity,
                                           Func<ModelDesign, EntityProperties, Entity, Entity> store)
        {
            if (entity == null) return null;
            entity.LayerName = md.Maker.Properties.LayerName;
            if (!drawBox.Validating(maker, new List<Entity> { entity }, ObjectOperations.Added, null, null))
                return null;
            Entity stored = store(md, p, entity);
            if (stored != null)
                drawBox.ValueAdded(stored, ObjectOperations.Added, null);
            return stored;
        }
    }
}
