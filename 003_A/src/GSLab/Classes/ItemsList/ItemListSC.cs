using System;
using System.Collections.Generic;

namespace GSLab.Classes.ItemsList
{
    /// <summary>
    /// Slab Concentrated => Is used to assign Slab concentraded load input into the Load Static List. This serves to make posible the combination between barloads, slablocads and Beam concentrated load 
    /// in the Load combination BL, CS and CB.
    /// </summary>
    [Serializable()]
    public class ItemListSC
    {
        private string mType;
        private int mNumber;

        public ItemListSC() { }

        public ItemListSC(string Type, int Number)
        {
            mType = Type;
            mNumber = Number;
        }

        /// <summary>
        /// This class raises PropertyChanged but does not declare INotifyPropertyChanged, so
        /// binding code only sees it when it subscribes to the event directly.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public string Type
        {
            get { return mType; }
            set { mType = value; OnPropertyChanged("Type"); }
        }

        public int Number
        {
            get { return mNumber; }
            set { mNumber = value; OnPropertyChanged("Number"); }
        }

        private void OnPropertyChanged(string name)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Update writes the fields directly, so no PropertyChanged events are raised; a null
        /// newItem throws.
        /// </summary>
        public void Update(ItemListSC newItem)
        {
            this.mType = newItem.Type;
            this.mNumber = newItem.Number;
        }
    }

}
