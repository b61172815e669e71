/*
 * Holds a typed value list beside the component count passed to CRX; Clone copies the items into a
 * new instance, and ResetValues clears them in place.
 */
using System.Collections.Generic;

namespace A
{
    public class HCX<T> : CRX
    {
        public HCX(int aComponentsCount) : base(aComponentsCount)
        {
            Values = new List<T>(ComponentsCount);
        }

        public List<T> Values { get { return values; } set { values = value; } }

        public object Clone()
        {
            HCX<T> clone = new HCX<T>(ComponentsCount);
            clone.Values.AddRange(Values);
            return clone;
        }

        public void ResetValues()
        {
            for (int i = 0; i < Values.Count; i++)
            {
                // Only slots already added change, and Count stays the same, so on a new, empty
                // list nothing happens.
                Values[i] = default(T);
            }
        }

        private List<T> values;

    }
}
