using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// Generic list of values sized by the component count of the base class.
    /// </summary>
    public class HCX<T> : CRX
    {
        public HCX(int aComponentsCount) : base(aComponentsCount)
        {
            // The component count sets only the capacity. The list starts empty.
            Values = new List<T>(ComponentsCount);
        }

        public List<T> Values { get { return values; } set { values = value; } }

        public object Clone()
        {
            return new HCX<T>(ComponentsCount);
        }

        public void ResetValues()
        {
            Values.ForEach(item => { item = default(T); });
        }

        private List<T> values;

    }
}
