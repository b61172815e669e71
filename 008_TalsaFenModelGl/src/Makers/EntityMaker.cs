using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System;
using System.Linq;

namespace TalsaFen.ModelGl.Makers
{
    /// <summary>
    /// Gestione della maker per l'aggiunta di un'entità navigando tra varie opzioni
    /// </summary>
    public class EntityMaker : Maker
    {
        private Entity _entity;

        public EntityMaker(bool repeat,
                           bool ins, bool aided,
                           InputSession iSession = null)
		: base(repeat, ins, aided, iSession)
        { }

        public Entity Entity
        {
            get { return _entity; }
            protected set { _entity = value; }
        }

        /// <summary>
        /// Ultima operazione del maker che crea ed aggiunge una entità
        /// </summary>
        /// <param name="md"></param>
        /// <param name="p"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override Entity Terminate(ModelDesign md, EntityProperties p,
                                         Entity e)
        {
            // An entity passed in is used as it is; otherwise the subclass builds one from the
            // collected points.
            Entity = e ?? MakeEntity(md, p);
            if (Entity != null)
            {
                // In editor mode the entity is not added through the undo manager, but properties
                // are still assigned to it and the view is refreshed.
                if (!ExeOnEditor)
                {
                    if (!String.IsNullOrEmpty(p.LayerName))
                    {
                        // When the layer name is missing or unknown, the first layer in the model
                        // is used instead.
                        if (md.Layers.Contains(p.LayerName))
                        {
                            md.UndoRedo.EntityAdd(Entity, p.LayerName, p.ColorEntity);
                        }
                        else { md.UndoRedo.EntityAdd(Entity, md.Layers[0].Name, p.ColorEntity); }
                    }
                    else { md.UndoRedo.EntityAdd(Entity, md.Layers[0].Name, p.ColorEntity); }
                }
                // Properties are assigned after the entity has been added with its layer and
                // colour, so these values win over the ones given to the add.
                p.AssignToEntity(Entity);

                md.Entities.Regen();
                md.Invalidate();
            }
            else
            {
                Entity = null;
            }
            return Entity;
        }

        /// <summary>
        /// Metodo virtuale per stabilire l'operazioen di costruzione dell'entità
        /// </summary>
        /// <param name="md"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        protected virtual Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            return null;
        }

        /// <summary>
        /// Ritorna il Point3D facendo riferimento al piano di lavoro
        /// </summary>
        /// <param name="values">Coordinate rispetto al piano di lavoro</param>
        /// <returns></returns>
        protected Point3D PointByValues(double[] values)
        {
            Point3D pt = new Point3D();

            // Takes at most three values, in X, Y, Z order; missing values stay zero, so for
            // example {5, 2} gives the point (5, 2, 0).
            for (int i = 0; i < values.Length && i < 3; i++)
            {
                switch (i)
                {
                    case 0: pt.X = values[i]; break;
                    case 1: pt.Y = values[i]; break;
                    case 2: pt.Z = values[i]; break;
                }
            }
            return pt;
        }
    }
}
