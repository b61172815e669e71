/*
 * Wraps the inherited offset command so each offset copy gets a new ID from the draw box. When the
 * source entity is an Xgl entity, the copy also gets a ParentID equal to that source's SourceID.
 * The constructor sets the global input mode and splits the localized text at '|' into a
 * description and a request prompt. Terminate rebuilds the offset and files it on the maker's
 * current layer. Only when the draw box accepts it does the base class commit, after which the
 * committed entity is sent to the draw box again.
 */
using TalsaFen.ModelGl;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using TalsaFen.ModelGl.Makers;
using devDept.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;
using XglCadLibrary.Helper;

using A;
namespace XglCadLibrary.Controls.MakerImpl
{
    class XglOffsetMaker : OffsetMaker
    {
        private XglDrawBox drawBox = null;

        public XglOffsetMaker(XglDrawBox drawBox, bool exeOnEditor) : base(exeOnEditor)
        {
            this.drawBox = drawBox;
            XglGlobalVars.CurrentInput = InputBoxValues.Offset;
            Status = OperationStatus.IN_PROGRESS_ADD_END;

            string descrInfo = drawBox.Language?.RetString(Properties.Resources.TXT_Offset);

            if (!string.IsNullOrEmpty(descrInfo))
            {
                // Text without a '|' leaves Description and InfoRequest unchanged. With one, Split
                // yields at least two parts, so values[1] exists.
                if (descrInfo.Contains("|"))
                {
                    string[] values = descrInfo.Split('|');
                    if (values != null && values.Length > 0)
                    {
                        Description = values[0];
                        InfoRequest = values[1];
                    }
                }
            }
        }        

        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            Entity e = base.MakeEntity(md, p);

            if (e != null && e is IXglEntity)
            {
                (e as IXglEntity).ID = drawBox.GetNewID();
                if (this.selEntity != null && this.selEntity is IXglEntity)
                {
                    (e as IXglEntity).ParentID = (this.selEntity as IXglEntity).SourceID;
                }
            }

            return e;
        }

        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
        {
            Entity q = MakeEntity(md, p);
            // A null offset skips the draw box and returns the current Entity.
            if (q != null)
            {
                q.LayerName = md.Maker.Properties.LayerName;
                bool isModified = drawBox.ChangeProperties(this, new List<Entity> { q }, ObjectOperations.Added);

                if (isModified)
                {
                    // The base class receives the original e, not the rebuilt q.
                    Entity r = base.Terminate(md, p, e);
                    if (this.Entity != null)
                    {
                        // Update to base treepath
                        drawBox.ChangeProperties(this.Entity, ObjectOperations.Added);
                    }
                }
                else { return null; }
            }

            return this.Entity;
        }
    }
}
