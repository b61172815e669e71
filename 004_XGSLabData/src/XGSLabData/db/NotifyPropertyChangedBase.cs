/*
 * Gives every data class here change notification. Setters call SetProperty, which stores a value
 * only when it differs from the current one and then raises PropertyChanged. CallerMemberName
 * fills in the calling property's name, so setters pass no string.
 */
namespace XGSLabData.db
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [Serializable]
    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Reads the event once, so the null check and the call use the same delegate even if a
            // handler unsubscribes in between.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // The comparison uses EqualityComparer<T>.Default: strings by value, arrays and
            // classes without an Equals override by reference. An equal value returns false and
            // raises no event.
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            field = value;
            // The field is written before the event fires, so handlers that read the property see
            // the new value.
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
