using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace XglLibrary.Classes.Format
{
    /// <summary>
    /// Editor della collezione dei layer
    /// </summary>
    public class LayersCollectionEditor : CollectionEditor
    {
        /// <summary>
        /// Editor for a collection of XglLayer items.
        /// </summary>
        public LayersCollectionEditor(Type type)
            : base(type)
        {
        }

        /// <summary>
        /// Abilita il pulsante remove della lista
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected override bool CanRemoveInstance(object value)
        {
            // Throws InvalidCastException for any item that is not an XglLayer. Protection depends
            // on the name: any layer named like the Default or Background member cannot be
            // removed.
            XglLayer oLayer = (XglLayer)value;
            if ((oLayer.Name == DefaultLayers.Default.ToString()) || (oLayer.Name == DefaultLayers.Background.ToString()))
                return false;
            else
                return true;
        }
    }

    /// <summary>
    /// Attributo che contiene un codice lingua
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class XglCodLanguageAttribute : Attribute
    {
        /// <summary>
        /// The default instance
        /// </summary>
        public readonly static XglCodLanguageAttribute Default = new XglCodLanguageAttribute();
        /// <summary>
        /// The cod language
        /// </summary>
        private string _cod_language;

        /// <summary>
        /// The cod language property
        /// </summary>
        public virtual string CodLanguage { get { return CodLanguageValue; } }

        /// <summary>
        /// Protected setter lets derived attributes change the code after construction.
        /// </summary>
        protected string CodLanguageValue { get { return _cod_language; } set { _cod_language = value; } }

        /// <summary>
        /// Empty constructor, sets to an empty language code
        /// </summary>
        public XglCodLanguageAttribute() : this(string.Empty)
        {
        }
        /// <summary>
        /// Constructor from string
        /// </summary>
        /// <param name="cod_language"></param>
        public XglCodLanguageAttribute(string cod_language)
        {
            _cod_language = cod_language;
        }

        /// <summary>
        /// Equals method
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Reference shortcut; also makes Equals true for the same instance.
            if (obj == this)
            {
                return true;
            }

            XglCodLanguageAttribute other = obj as XglCodLanguageAttribute;
            // Two attributes are equal only when their codes match exactly, by ordinal comparison
            // that is case-sensitive.
            return ((other != null) && other.CodLanguage == CodLanguage);
        }

        /// <summary>
        /// GetHashCode method
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Same key as Equals, so equal attributes hash alike. Throws NullReferenceException if
            // the code is null.
            return CodLanguage.GetHashCode();
        }

        /// <summary>
        /// IsDefaultAttribute method
        /// </summary>
        /// <returns></returns>
        public override bool IsDefaultAttribute()
        {
            // True when the code equals the one held by Default, the instance built by the
            // parameterless constructor.
            return Equals(XglCodLanguageAttribute.Default);
        }

    }
    
}
