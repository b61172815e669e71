/*
 * Finishes a property change by swapping the modified entities into the model with undo and
 * selection records, then redrawing.
 */
namespace TalsaFen.ModelGl.Makers.Modify
{
    public class ModifyPropertiesMaker : ModifyMaker
    {
        #region Constructors
        public ModifyPropertiesMaker(bool repeat, bool ins, InputSession iSession = null) : base(repeat, ins, iSession)
        {
        }
        #endregion
        #region Methods
        public override devDept.Eyeshot.Entities.Entity Terminate(ModelDesign md, EntityProperties p, devDept.Eyeshot.Entities.Entity e)
        {
            // The first list holds the entities being replaced and the second their replacements.
            // Both go to UndoRedo in that order.
            var (x, y) = ModifyEntity(md, p);
            if (y != null)
            {
                // Undo and selection are only recorded when there is at least one entity to
                // replace. The redraw below runs in every case.
                if (x != null && x.Count > 0)
                {
                    for (var i = 0; i < x.Count; i++)
                        x[i].Selected = false;

                    md.UndoRedo.EntitiesModify(x, y);

                    if (md.Edit != null)
                    {
                        // Edit is enabled only while the selection is moved to the new entities,
                        // then put back to its previous state.
                        var v = md.Edit.Enable;
                        md.Edit.Enable = true;
                        md.Edit.Selection.SetSelection(y, x);
                        md.Edit.Enable = v;
                    }
                }
            }
            md.Invalidate();
            return null;
        }
        #endregion
    }
}
