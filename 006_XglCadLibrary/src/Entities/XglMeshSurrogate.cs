/*
 * Carries an XglMesh's custom description string through Eyeshot serialization, next to the mesh
 * data that the base MeshSurrogate handles. ConvertToObject builds a new XglMesh from this
 * surrogate and then pushes the stored string into it through CopyDataToObject. CopyDataFromObject
 * pulls the string back out of an XglMesh.
 */
using devDept.Eyeshot.Entities;
using devDept.Graphics;
using devDept.Eyeshot;
using devDept.Eyeshot.Rendered;
using devDept.Geometry;
using devDept.Geometry;
using devDept.Serialization;

namespace XglCadLibrary.Entities
{
    public class XglMeshSurrogate : MeshSurrogate
    {
        #region Fields
        /// <summary>
        /// Holds the mesh's description text between CopyDataFromObject and CopyDataToObject; it
        /// stays null until it is filled from an XglMesh.
        /// </summary>
        public string CustomDataDescription;
        #endregion

        #region Constructors
        public XglMeshSurrogate(XglMesh mesh) : base(mesh)
        {
        }
        #endregion

        #region Methods

        protected override Entity ConvertToObject()
        {
            devDept.Eyeshot.Entities.Entity entity = new XglMesh(this);
            CopyDataToObject(entity);
            return entity;
        }

        /// <summary>
        /// Copies data from this surrogate object to a different entity.
        /// </summary>
        /// <param name="entity"></param>
        protected override void CopyDataToObject(Entity entity)
        {
            XglMesh dp = entity as XglMesh;

            // An entity that is not an XglMesh skips the custom text but still gets the base data
            // copied below.
            if (dp != null)
            {
                dp.CustomDataDescription = CustomDataDescription;
            }

            base.CopyDataToObject(entity);
        }

        /// <summary>
        /// Copies data from a different entity to this surrogate object.
        /// </summary>
        /// <param name="entity"></param>
        protected override void CopyDataFromObject(Entity entity)
        {
            XglMesh dp = entity as XglMesh;

            if (dp != null)
            {
                CustomDataDescription = dp.CustomDataDescription;
            }

            base.CopyDataFromObject(entity);

        }
        #endregion
    }
}
