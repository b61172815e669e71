/*
 * Copies the current selection into an array of columns, rows and layers set in a modal form.
 * Terminate opens the form, and each Apply on it runs ArrayForm_OnApply, which builds translated
 * clones from the form's counts, spacings and angle, links every clone to its original, asks the
 * draw box to approve them and adds them to the model with undo support. The three translation
 * fields are rebuilt on each Apply, and an axis whose spacing is zero is skipped.
 */
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using System.Collections.Generic;
using System.Windows.Forms;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using XglCadLibrary.Forms;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;

namespace XglCadLibrary.Makers
{
    public class XglCopyArrayMaker : Maker
    {
        private XglDrawBox drawBox;
        /// <summary>
        /// Kept so the Apply handler can read the form's counts, spacings and angle.
        /// </summary>
        private XglEditArrayForm arrayForm;
        private Transformation columnTranslation;
        private Transformation rowTranslation;
        private Transformation layerTranslation;
        public XglCopyArrayMaker(XglDrawBox drawBox, bool onSelected) : base(false, false, false, null)
        {
            this.drawBox = drawBox;
            // With a selection already present the session holds one default-valued input;
            // otherwise it asks for a screen point.
            base.InSession = (onSelected ? new InputSession(new InputSession.InputParamsType[1]) : new InputSession(new InputSession.InputParamsType[]
            {
                InputSession.InputParamsType.ScreenPoint
            }));
            base.Status = OperationStatus.CopyArray;
            base.Description = Properties.Resources.TXT_CopyArray;
        }
        /// <summary>
        /// Clones each entity and moves the clone, leaving the input list untouched; order is kept,
        /// which the block layout below relies on.
        /// </summary>
        private List<Entity> TransformCopies(List<Entity> entities, Transformation transformation)
        {
            List<Entity> copies = new List<Entity>();
            for (int i = 0; i < entities.Count; i++)
            {
                Entity entity = entities[i].Clone() as Entity;
                entity.TransformBy(transformation);
                copies.Add(entity);
            }
            return copies;
        }
        private void ArrayForm_OnApply(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ModelDesign workspace = this.drawBox.CADFrame.Model;
            List<Entity> selected = workspace.GetSelected();
            // The angle is in degrees. Columns step along (cos, sin) and rows along the
            // perpendicular (-sin, cos), both in XY, and layers step along Z; at 90 degrees a
            // column spacing of 10 moves (0, 10, 0) and a row spacing of 10 moves (-10, 0, 0).
            double cos = System.Math.Cos(System.Math.PI * (double)this.arrayForm.Angle / 180.0);
            double sin = System.Math.Sin(System.Math.PI * (double)this.arrayForm.Angle / 180.0);
            this.columnTranslation = null;
            this.rowTranslation = null;
            this.layerTranslation = null;
            // A zero spacing leaves that translation null, so that axis adds no copies whatever
            // its count.
            if (this.arrayForm.ColumnsDist != 0f)
            {
                this.columnTranslation = new Translation(new Vector3D((double)this.arrayForm.ColumnsDist * cos, (double)this.arrayForm.ColumnsDist * sin, 0.0));
            }
            if (this.arrayForm.RowsDist != 0f)
            {
                this.rowTranslation = new Translation(new Vector3D(-(double)this.arrayForm.RowsDist * sin, (double)this.arrayForm.RowsDist * cos, 0.0));
            }
            if (this.arrayForm.LayerDist != 0f)
            {
                this.layerTranslation = new Translation(new Vector3D(0.0, 0.0, (double)this.arrayForm.LayerDist));
            }
            List<Entity> result = new List<Entity>();
            // Both lists start as the selection itself; stepCopies holds the last copies made, and
            // rowCopies grows into a whole first row.
            List<Entity> stepCopies = new List<Entity>(selected);
            List<Entity> rowCopies = new List<Entity>(selected);
            int rows;
            int index;
            // Each pass moves the previous step's clones one more column; with 2 selected and 3
            // columns, rowCopies ends with 6 entities, originals first.
            if (this.columnTranslation != null)
            {
                index = 1;
                while (index < this.arrayForm.Columns)
                {
                    stepCopies = this.TransformCopies(stepCopies, this.columnTranslation);
                    rowCopies.AddRange(stepCopies);
                    index++;
                }
                result.AddRange(rowCopies);
            }
            // Each pass copies the whole previous row one row further, so 2 rows of that 6-entity
            // row give 12 entities in result.
            if (this.rowTranslation != null)
            {
                if (result.Count == 0)
                {
                    result.AddRange(selected);
                }
                rows = 1;
                while (rows < this.arrayForm.Rows)
                {
                    rowCopies = this.TransformCopies(rowCopies, this.rowTranslation);
                    result.AddRange(rowCopies);
                    rows++;
                }
            }
            // The layer pass copies everything built so far, one full block per extra layer; with
            // 2 layers the 12 entities become 24.
            if (this.layerTranslation != null)
            {
                if (result.Count == 0)
                {
                    result.AddRange(selected);
                }
                stepCopies.Clear();
                stepCopies.AddRange(result);
                for (rows = 1; rows < this.arrayForm.Layers; rows++)
                {
                    stepCopies = this.TransformCopies(stepCopies, this.layerTranslation);
                    result.AddRange(stepCopies);
                }
            }

            // The result is laid out in blocks of selected.Count, so element index of block copy
            // matches original index; each copy is linked to its original's SourceID. The count
            // comes from the blocks actually built.
            if (result.Count == 0)
            {
                result.AddRange(selected);
            }
            // This is the number of blocks: 24 entities from 2 selected give 12 blocks, so the
            // copy of original 1 in block 3 sits at index 7. Max keeps an empty selection from
            // dividing by zero.
            rows = result.Count / System.Math.Max(1, selected.Count);
            for (index = 0; index < selected.Count; index++)
            {
                int copy = 1;
                while (copy < rows)
                {
                    if (result[copy * selected.Count + index] is IXglEntity)
                    {
                        if (result[index] is IXglEntity)
                        {
                            (result[copy * selected.Count + index] as IXglEntity).ParentID = (result[index] as IXglEntity).SourceID;
                        }
                    }
                    copy++;
                }
            }
            // The first block is the selection already in the model, so only the copies are
            // validated and added.
            result.RemoveRange(0, selected.Count);
            if (this.drawBox.Validating(this, result, ObjectOperations.Added, null, null))
            {
                // The copies go through the undo stack, then the selection and edit state are
                // cleared and the scene is regenerated and redrawn.
                workspace.UndoRedo.EntityAdd(result);
                workspace.InvokeAfterTransformation(result, true);
                workspace.Entities.ClearSelection();
                workspace.Edit.Reset();
                workspace.Entities.Regen();
                workspace.Invalidate();
            }
            Cursor.Current = Cursors.Default;
        }
        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
        {
            // A new form is made on each run, subscribed to Apply and shown modally; null is
            // returned because the handler, not the base maker, adds the entities.
            this.arrayForm = new XglEditArrayForm(drawBox);
            this.arrayForm.OnApply += new System.EventHandler(this.ArrayForm_OnApply);
            DialogResult dialogResult = this.arrayForm.ShowDialog();
            return null;
        }
    }
}
