/*
 * Builds a two-point connection entity through the inherited line-drawing workflow and files it on
 * the connection layer. MakeEntity creates the connection from the first two collected points,
 * takes a fresh ID from the draw box, and rewrites the shared EntityProperties to the connection
 * line type and layer, remembering the caller's layer the first time it runs. Terminate gives the
 * result to the draw box for approval, lets the base class finish, then sends the finished entity
 * again. On both outcomes it calls RestoreProperties, so the properties object goes back to
 * by-entity line types and the saved layer.
 */
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;
using XglCadLibrary.Helper;
using Line = devDept.Eyeshot.Entities.Line;
using PolyLine = devDept.Eyeshot.Entities.LinearPath;

using A;
namespace XglCadLibrary.Controls.MakerImpl
{
    class XglConnectionMaker : LineMaker
    {

        XglDrawBox drawBox = null;

        public XglConnectionMaker(XglDrawBox drawBox) : base(false, true, false, false)
        {
            this.drawBox = drawBox;
            // The maker starts in an info-only state and shows its description at once.
            Status = OperationStatus.IN_PROGRESS_INFO_ONLY;            

            Description = Properties.Resources.TXT_Connection;

            ShowInfo();
        }

        /// <summary>
        /// Empty means no layer has been captured yet. Once set it is never overwritten, so the
        /// layer in effect at the first MakeEntity call is the one restored every time.
        /// </summary>
        string savedLayerName = "";

        System.Drawing.Color connectionColor = System.Drawing.Color.Green;

        string connectionLineType = XglCadLibrary.XglGlobalVars.LINESTYLE_CONNECTION;      

        public new System.Drawing.Color Color
        {
            get { return connectionColor; }
            set { connectionColor = value; }
        }

        /// <summary>
        /// Gets/Sets style of line
        /// </summary>
        public new string Line
        {
            get { return connectionLineType; }
            set { connectionLineType = value; }
        }

        /// <summary>
        /// Make line entity
        /// </summary>
        /// <returns>new line entity</returns>
        protected override Entity MakeEntity(ModelDesign md, EntityProperties p)
        {
            // Create connection
            XglConnection e = new XglConnection(pts[0], pts[1], drawBox.GetNewID());

            // Checked before the layer is overwritten below; otherwise the connection layer itself
            // would be saved and later restored.
            if (savedLayerName == "")
            {
                savedLayerName = p.LayerName;
            }

            p.LineTypeName = connectionLineType;
            p.LineTypeMethod = colorMethodType.byLayer;
            p.LayerName = XglGlobalVars.LAYER_CONNECTION;

            return e;
        }

        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
        {
            Entity q = MakeEntity(md, p);
            q.LayerName = XglGlobalVars.LAYER_CONNECTION;

            // If the draw box rejects the connection, nothing is committed. In editor mode the
            // pending edit is reset and null is returned.
            if (drawBox.ChangeProperties(q, (base.ExeOnEditor) ? ObjectOperations.Modified : ObjectOperations.Added, src_o: (Tag as Entity)))
            {
                Entity p1 = base.Terminate(md, p, q);

                if (this.Entity != null)
                {
                    // Update to base treepath
                    drawBox.ChangeProperties(this.Entity, (base.ExeOnEditor) ? ObjectOperations.Modified : ObjectOperations.Added, src_o: Tag as Entity);
                }

                RestoreProperties(p);
                return this.Entity;
            }

            if (base.ExeOnEditor)
            {
                md.Edit.Reset();
            }            

            RestoreProperties(p);
            return null;
        }

        private void RestoreProperties(EntityProperties p)
        {
            p.LineTypeName = null;
            p.LineTypeMethod = colorMethodType.byEntity;
            if (savedLayerName != "")
            {
                p.LayerName = savedLayerName;
            }
        }
    }
}
