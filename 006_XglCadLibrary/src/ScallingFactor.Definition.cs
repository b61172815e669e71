/*
 * Holds four scale factors for text, symbols, arrows and spheres, each starting at 1.0. Every
 * setter replaces a zero or negative value with 1.5, stores it, then calls NotifyPropertyChanged,
 * which receives the property name through CallerMemberName. That method first raises the standard
 * DefaultPropertyChanged event, then raises PropertyChanged with the CadProperty member parsed
 * from the same name.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace XglCadLibrary
{
    //----------------------------------------------------------
    [Serializable]
    public class XglScalingFactors
    {
        public event PropertyChangedEventHandler DefaultPropertyChanged;
        public event EventCadPropertyChanged PropertyChanged;

        /// <summary>
        /// Called with no argument from the setters, so info is the name of the setter's property,
        /// for example "TextScale".
        /// </summary>
        void NotifyPropertyChanged([CallerMemberName] String info = "")
        {
            var handler = DefaultPropertyChanged;

            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(info));
            }

            if (PropertyChanged != null)
            {
                CadProperty enm;
                // The parse is case-sensitive and must match a CadProperty member name exactly;
                // when it fails, only DefaultPropertyChanged has fired and the method returns.
                var validEnum = Enum.TryParse(info, out enm);

                if (!validEnum)
                    return;

                // Call back.
                PropertyChanged?.Invoke(this, enm);
            }
        }

        private float _text_scale = 1.0f;
        private float _symbol_scale = 1.0f;
        private float _arrow_scale = 1.0f;
        private float _sphere_scale = 1.0f;

        [DisplayName("TextScale"), Description("Text Scale")]
        public float TextScale
        {
            get { return _text_scale; }
            set
            {
                // A setter never stores a value of zero or less: TextScale = -2 stores 1.5, and
                // TextScale = 0.5 stores 0.5 unchanged.
                if (value <= 0.0f)
                {
                    value = 1.5f;
                }
                _text_scale = value;
                NotifyPropertyChanged();
            }
        }

        [DisplayName("SymbolScale"), Description("Symbol Scale")]
        public float SymbolScale
        {
            get { return _symbol_scale; }
            set
            {
                if (value <= 0.0f)
                {
                    value = 1.5f;
                }
                _symbol_scale = value;
                NotifyPropertyChanged();
            }
        }

        [DisplayName("ArrowScale"), Description("Arrow Scale")]
        public float ArrowScale
        {
            get { return _arrow_scale; }
            set
            {
                if (value <= 0.0f)
                {
                    value = 1.5f;
                }
                _arrow_scale = value;
                NotifyPropertyChanged();
            }
        }

        [DisplayName("SphereScale"), Description("Sphere Scale")]
        public float SphereScale
        {
            get { return _sphere_scale; }
            set
            {
                if (value <= 0.0f)
                {
                    value = 1.5f;
                }
                _sphere_scale = value;
                NotifyPropertyChanged();
            }
        }
    }
}
