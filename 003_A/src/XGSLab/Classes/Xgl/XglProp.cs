/*
 * Base for the property-grid wrappers, holding the data context, translator and unit flag they
 * read. The constructor that takes these stores all three, then applies language-specific values
 * by reflection before any derived constructor body runs.
 */
using A;
using System;
using XGSLab.Classes.Xgl;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa;

namespace XGSLab.Classes.Xgl
{
    [Serializable]
    public class XglProp
    {
        protected GsDataEntities _ctx;
        protected Translator _lang;
        /// <summary>
        /// The parameterless constructor keeps this at true.
        /// </summary>
        protected bool _isMetric = true; //default metric

        public XglProp()
        {

        }

        public XglProp(GsDataEntities ctx, Translator lang, bool isMetric)
        {
            _ctx = ctx;
            _lang = lang;
            _isMetric = isMetric;

            UpdatePropClassLang();

        }

        private void UpdatePropClassLang()
        {
            // Reads _lang.Code, so the translator must not be null; only one code triggers the
            // writes, and names with no writable property on the runtime type are skipped.
            if (_lang.Code == GDN.O(27147))
            {
                this.SetPropertyValue(GDN.O(8234), GDN.O(310823));
                this.SetPropertyValue(GDN.O(8234), GDN.O(310840));
                this.SetPropertyValue(GDN.O(8234), GDN.O(310875));
            }

        }

        /// <summary>Sets the wrapper's property of that name to the value (nothing when it has no such writable property).</summary>
        protected void SetPropertyValue(string name, object value)
        {
            var property = GetType().GetProperty(name);
            if (property == null || !property.CanWrite)
                return;
            // Uses the invariant culture, so the string "1.5" becomes 1.5 for a double property
            // whatever the UI culture is.
            property.SetValue(this, value == null ? null : Convert.ChangeType(value, property.PropertyType, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
