using System.Collections.Generic;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using XglCadLibrary.Classes.Layers;

namespace XglCadLibrary.Controls
{
    /// <summary>
    /// The names under which the draw box's makers, editors, forms and its own parts call its
    /// methods. For validation and notification: a list with its sender is validated, a single
    /// entity or a list without sender is reported as done.
    /// </summary>
    public partial class XglDrawBox
    {
        internal bool ChangeProperties(object sender, List<Entity> entities, ObjectOperations operation, Entity newValue = null, Entity src_o = null)
            => Validating(sender, entities, operation, newValue, src_o);

        internal bool ChangeProperties(Entity entity, ObjectOperations operation, Entity newValue = null, Entity src_o = null)
            => Validating(entity, operation, newValue, src_o);

        internal bool AddObject(object sender, List<Entity> entities, ObjectOperations operation, Entity newValue, Entity oldValue)
            => Validating(sender, entities, operation, newValue, oldValue);

        internal bool AddOrRemoveModified(object sender, List<Entity> entities, ObjectOperations operation, Entity newValue, Entity oldValue)
            => Validating(sender, entities, operation, newValue, oldValue);

        internal void AddOrRemoveAdded(Entity entity, ObjectOperations operation, Entity oldEntity)
            => ValueAdded(entity, operation, oldEntity);

        internal void AddXglEntToDB(Entity entity, ObjectOperations operation, Entity oldEntity)
            => ValueAdded(entity, operation, oldEntity);

        internal void RecordOperation(Entity entity, ObjectOperations operation)
            => ValueAdded(entity, operation);

        internal void RecordOperations(List<Entity> entities, ObjectOperations operation)
            => ValueAdded(entities, operation);

        internal void RemoveItems(List<Entity> entities, ObjectOperations operation)
            => ValueAdded(entities, operation);

        internal void EntityOperation(object sender, List<LayerEx> layers, ObjectOperations operation)
            => ApplyLayerChanges(sender, layers, operation);

        internal bool ChangeProperty(Layer layer, LayerProperty property)
            => Validating(layer, property);

        internal bool Add(object sender, List<Entity> entities, ObjectOperations operation, Entity stringEntityId = null, Entity oldValue = null)
            => Validating(sender, entities, operation, stringEntityId, oldValue);

        internal void Add(Entity entity, ObjectOperations operation)
            => ValueAdded(entity, operation);

        internal void Update(Layer layer)
            => LayerChanged(layer);

        internal void ZPlan(double z)
            => ChangeWorkPlane(z);

        /// <summary>
        /// The new pieces get IDs and the parent of the one entity they replace, and both lists
        /// are reported as added and removed.
        /// </summary>
        internal (List<Entity> old, List<Entity> new_) EntityAddedRemovedHandling((List<Entity> old, List<Entity> new_) entities)
            => XglUtility.AssignParent(this, entities);

        /// <summary>A single click on entities.</summary>
        private void UpdateSelection(List<Entity> entities, System.Windows.Forms.MouseEventArgs e)
            => BoxLeftEntityClick(entities, e);

        /// <summary>A double click on entities.</summary>
        private void OnSelectionChanged(List<Entity> entities, System.Windows.Forms.MouseEventArgs e)
            => BoxLeftEntityDoubleClick(entities, e);
    }
}
