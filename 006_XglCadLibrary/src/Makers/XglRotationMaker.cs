/*
 * Rotates the selected entities through the base rotation maker and always returns null. When the
 * first selected entity is an XglShape, it first reads the rotation angles about X, Y and Z from
 * the current transformation. These are added, in degrees, to the shape's Alpha, Beta and Gamma.
 */
using System;
using System.Collections.Generic;
using XglCadLibrary.Controls;
using TalsaFen.ModelGl;
using devDept.Geometry;
using devDept.Eyeshot.Entities;
using devDept.Graphics;
using TalsaFen.ModelGl.Makers;
using XglCadLibrary.Entities;
using XglCadLibrary.Utility;
using TalsaFen.ModelGl.Makers.Modify;

namespace XglCadLibrary.Makers
{
    public class XglRotationMaker : RotationMaker
    {
        public XglRotationMaker(bool repeat, bool copy, bool onSelected) : base(repeat, copy, true)
        {
            Status = OperationStatus.SelectEntity | OperationStatus.BasePoint;
        }

        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
        {
            List<Entity> ents = md.GetSelected();
            // An empty selection ends the command without calling the base Terminate.
            if (ents.Count == 0) return null;

            XglShape shp = ents[0] as XglShape;
            if(shp != null)
            {
                transformation = GetTransformation(md);
                double angleX, angleY, angleZ;
                bool b = transformation.GetRotationAngles(out angleX, out angleY, out angleZ);
                // Radians become degrees, so an angle of π/2 adds 90 to the matching property.
                double res = angleX * 180 / Math.PI;
                double res0 = angleY * 180 / Math.PI;
                double res1 = angleZ * 180 / Math.PI;
                shp.Properties.Alpha += (float)res;
                shp.Properties.Beta += (float)res0;
                shp.Properties.Gamma += (float)res1;
                base.Terminate(md, p, null);
            }
            else
            {
                Entity ex = base.Terminate(md, p, null);
            }
            return null;
        }
    }
}
