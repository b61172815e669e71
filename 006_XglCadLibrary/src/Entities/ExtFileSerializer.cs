/*
 * Extends the Eyeshot FileSerializer so that the library's own entity classes can be written and
 * read back. FillModel first lets the base build its model. It then registers each custom entity
 * as a subtype of its Eyeshot base entity, and its surrogate as a subtype of the matching base
 * surrogate, under one shared tag. It also adds member 1 to each surrogate for the
 * CustomDataDescription text. When a type name has to be resolved, GetTypeForObject tries
 * reflection before deferring to the base.
 */
using System;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Serialization;
using System.Xml.Serialization;

namespace XglCadLibrary.Entities
{
    public class ExtFileSerializer : FileSerializer
    {
        public ExtFileSerializer() : base()
        { }

        public ExtFileSerializer(devDept.Serialization.contentType contentType) : base(contentType)
        { }

        protected override void FillModel()
        {
            // Returns early once ModelIsCompiled reports true, so the registrations below run only
            // against a model that is not yet compiled.
            if (ModelIsCompiled())
                return;

            // The base registrations must come first, since the indexers below look up Eyeshot
            // types such as Arc and ArcSurrogate in that model.
            base.FillModel();

            // Entity and surrogate share tag 1001; saved files store these tags, so renumbering
            // one would stop earlier files mapping back to the same class.
            Model[typeof(Arc)].AddSubType(1001, typeof(XglArc));
            var subType = Model[typeof(ArcSurrogate)].AddSubType(1001, typeof(XglArcSurrogate));
            // Member 1 is the surrogate's public CustomDataDescription field; UseConstructor =
            // false lets the surrogate be created without running a constructor, since each
            // surrogate here has only one, which takes its entity.
            Model[typeof(XglArcSurrogate)].Add(1, "CustomDataDescription").UseConstructor = false;

            Model[typeof(Line)].AddSubType(1002, typeof(XglLine));
            subType = Model[typeof(LineSurrogate)].AddSubType(1002, typeof(XglLineSurrogate));
            Model[typeof(XglLineSurrogate)].Add(1, "CustomDataDescription").UseConstructor = false;
                                                
            Model[typeof(Circle)].AddSubType(1003, typeof(XglCircle));
            subType = Model[typeof(CircleSurrogate)].AddSubType(1003, typeof(XglCircleSurrogate));
            Model[typeof(XglCircleSurrogate)].Add(1, "CustomDataDescription").UseConstructor = false;

            Model[typeof(LinearPath)].AddSubType(1004, typeof(XglLinearPath));
            subType = Model[typeof(LinearPathSurrogate)].AddSubType(1004, typeof(XglLinearPathSurrogate));
            Model[typeof(XglLinearPathSurrogate)].Add(1, "CustomDataDescription").UseConstructor = false;

            Model[typeof(Mesh)].AddSubType(1005, typeof(XglMesh));
            subType = Model[typeof(MeshSurrogate)].AddSubType(1005, typeof(XglMeshSurrogate));
            Model[typeof(XglMeshSurrogate)].Add(1, "CustomDataDescription").UseConstructor = false;

            // STRUCTURE TYPES BEGIN
            Model[typeof(Line)].AddSubType(1006, typeof(XglRod));
            // Line now has subtypes 1002, 1006 and 1010, and LinearPath has 1004, 1008 and 1009,
            // so a new subtype needs a tag not yet used on its base.
            subType = Model[typeof(LineSurrogate)].AddSubType(1006, typeof(XglRodSurrogate));
            Model[typeof(XglRodSurrogate)].Add(1, "CustomDataDescription").UseConstructor = false;
                        
            Model[typeof(Brep)].AddSubType(1007, typeof(XglShape));
            subType = Model[typeof(BrepSurrogate)].AddSubType(1007, typeof(XglShapeSurrogate));
            Model[typeof(XglShapeSurrogate)].Add(1, "CustomDataDescription").UseConstructor = false;
            
            Model[typeof(LinearPath)].AddSubType(1008, typeof(XglRectangle));
            subType = Model[typeof(LinearPathSurrogate)].AddSubType(1008, typeof(XglRectangleSurrogate));
            Model[typeof(XglRectangleSurrogate)].Add(1, "CustomDataDescription").UseConstructor = false;
                        
            Model[typeof(LinearPath)].AddSubType(1009, typeof(XglCatenary));
            subType = Model[typeof(LinearPathSurrogate)].AddSubType(1009, typeof(XglCatenarySurrogate));
            Model[typeof(XglCatenarySurrogate)].Add(1, "CustomDataDescription").UseConstructor = false;
            
            // STRUCTURE TYPES END
            
            // Connection type
            Model[typeof(Line)].AddSubType(1010, typeof(XglConnection));
            subType = Model[typeof(LineSurrogate)].AddSubType(1010, typeof(XglConnectionSurrogate));
            Model[typeof(XglConnectionSurrogate)].Add(1, "CustomDataDescription").UseConstructor = false;
        }

        protected override System.Type GetTypeForObject(string typeName)
        {
            // With throwOnError false and ignoreCase true, an unknown name gives null instead of
            // an exception, which leads on to the base lookup.
            var tp = Type.GetType(typeName, false, true);

            if (tp != null)
                return tp;

            return base.GetTypeForObject(typeName);
        }
    }
}
