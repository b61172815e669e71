/*
 * Pairs an integer ID with a description in a serializable class; the parameterless constructor
 * leaves ID at 0 and Description null.
 */
using System;

namespace XGSLab.Classes
{
    [Serializable()]
    public class SimpleItem
    {
        public SimpleItem()
        {
        }
        public SimpleItem(int ID, string Description)
        {
            this.ID = ID;
            this.Description = Description;
        }

        public int ID { get; set; }

        public string Description { get; set; }
    }
}
