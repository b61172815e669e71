namespace XL3MathCs
{
    /// <summary>A fixed number of field components of one kind.</summary>
    public class FieldComponents<T>
    {
        public T[] Components { get; }

        public int ComponentsCount => Components.Length;

        public FieldComponents(int componentsCount)
        {
            Components = new T[componentsCount];
        }

        /// <summary>Copies the components of <paramref name="source"/> into this object.</summary>
        public void Setting(FieldComponents<T> source)
        {
            for (int i = 0; i < ComponentsCount && i < source.ComponentsCount; i++)
                Components[i] = source.Components[i];
        }
    }
}
