namespace A
{
    /// <summary>Marks the stored settings of a post-processing calculation (touch and step voltage, electric field, shield) that are read from and written back to a project.</summary>
    public interface MTN
    {
    }
}
