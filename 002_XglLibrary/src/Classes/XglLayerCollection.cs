/*
 * Keeps an observable list of layers and relays each layer's OnParamChanged to one
 * collection-level OnParamChanged, so a listener subscribes once rather than per layer. A new
 * collection starts with one layer, and a layer whose name matches DefaultLayers.Default cannot be
 * removed. For a property grid, the ICustomTypeDescriptor members defer to TypeDescriptor, except
 * GetProperties, which exposes one descriptor per layer index. Subscriptions are not serialized,
 * so RestoreEvents must be called after loading to reconnect them.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace XglLibrary.Classes
{
    /// <summary>Defines layer step collection</summary>
    [Serializable]
    public class XglLayerCollection : ObservableCollection<XglLayer>, ICustomTypeDescriptor
    {
        #region " OnParamChange "
        /// <summary>Event raised when a param was changed</summary>
        [field: NonSerialized]
        public ParamChanged OnParamChanged;
        #endregion

        #region Constructor
        /// <summary>Initializes a new instance of the LayersColection class</summary>
        public XglLayerCollection()
        {
            // Every new collection starts with a layer named "Default".
            XglLayer lyr = new XglLayer();                   // Add Default Layer
            lyr.OnParamChanged += ParamChanged;
            Add(lyr);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Adds a new layer to internal collection
        /// </summary>
        /// <param name="lyr">The XglLayer object to be added</param>
        public void Add(XglLayer lyr)
        {
            // This hides Collection.Add instead of overriding it, so only calls made through an
            // XglLayerCollection reference subscribe the layer.
            lyr.OnParamChanged += ParamChanged;
            base.Add(lyr);
        }
        /// <summary>Remove layer Item</summary>
        /// <param name="index"></param>
        protected override void RemoveItem(int index)
        {
            XglLayer lyr = this[index];
            // Remove and RemoveAt go through this override; on a match it returns without removing
            // anything or raising CollectionChanged.
            if(lyr.Name == DefaultLayers.Default.ToString() || lyr.Name == DefaultLayers.Default.ToString())
            {
                return;
            }
            base.RemoveItem(index);
        }
        /// <summary>Restore events</summary>
        public void RestoreEvents()
        {
            // OnParamChanged is NonSerialized, so after deserialization no layer has a subscriber;
            // calling this more than once subscribes again and duplicates each notification.
            foreach (XglLayer item in this)
            {
                item.OnParamChanged += ParamChanged;
            }
        }
        #endregion

        #region Indexers
        /// <summary>Gets the object at a specified index</summary>
        /// <param name="index">The object index in the collection</param>
        public XglLayer this[int index] { get => this.Items[index]; }
        #endregion

        #region Control changed parameters

        private void ParamChanged(object sender, string propertyName)
        {
            // Passes the layer on as sender, so listeners can tell which layer changed and which
            // property.
            OnParamChanged?.Invoke(sender, propertyName);
        }
        #endregion

        #region " ICustomeTypeDescriptor "
        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // The attribute filter is ignored and the same per-layer set is returned.
            return GetProperties();
        }

        public PropertyDescriptorCollection GetProperties()
        {
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);
            // Builds one descriptor per index, so a grid lists the layers in collection order; an
            // empty collection yields an empty set.
            for (int i = 0; i < Count; i++)
            {
                Format.LayerCollectionPropertyDescriptor pd = new Format.LayerCollectionPropertyDescriptor(this, i);
                pdc.Add(pd);
            }
            return pdc;
        }

        #endregion
    }
}
