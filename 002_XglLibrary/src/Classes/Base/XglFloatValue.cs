/*
 * Wraps one float and raises PropertyChanged with the name "Value" on every assignment, even when
 * the value is unchanged, and keeps the replaced value in PrevValue.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace XglLibrary.Classes.Base
{
    public class XglFloatValue : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private float _prev_value;
        private float _value;

        public float Value 
        { 
            get
            {
                return _value;
            }

            set
            {
                // Copied before the overwrite so that PrevValue returns the previous value; after
                // the one-argument constructor it is 0.
                _prev_value = _value;
                _value = value;

                NotifyPropertyChanged("Value");
            }
        }

        public float PrevValue { get { return _prev_value; } }

        public XglFloatValue()
        {

        }

        public XglFloatValue(float value)
        {
            Value = value;
        }
    }
}
