/*
 * Shows one entry of a layer collection in a property grid as an expandable item. Every member
 * looks the layer up in the collection by index on each call, so the index must stay valid while
 * the descriptor is in use.
 */
using System;
using System.ComponentModel;

namespace XglLibrary.Classes.Format
{
    /// <summary>
    /// One layer of a layer collection shown as a property (named after the layer) in a property
    /// grid.
    /// </summary>
    public class LayerCollectionPropertyDescriptor : PropertyDescriptor
    {
        private readonly XglLayerCollection _collection;
        private readonly int _index;

        public LayerCollectionPropertyDescriptor(XglLayerCollection collection, int index)
            : base("#" + index, null)
        {
            _collection = collection;
            _index = index;
        }

        public override string DisplayName => _collection[_index].Name;
        public override string Description => _collection[_index].Name;
        public override Type ComponentType => _collection.GetType();
        public override bool IsReadOnly => false;
        public override Type PropertyType => _collection[_index].GetType();
        /// <summary>
        /// ExpandableObjectConverter lets the grid open the layer and list its own properties
        /// beneath this row.
        /// </summary>
        public override AttributeCollection Attributes => new AttributeCollection(new TypeConverterAttribute(typeof(ExpandableObjectConverter)));
        public override bool CanResetValue(object component) => false;
        public override object GetValue(object component) => _collection[_index];
        public override void ResetValue(object component) { }
        public override void SetValue(object component, object value) { }
        public override bool ShouldSerializeValue(object component) => true;
    }
}
