namespace A
{
    /// <summary>A zone linked to another (IApplication.GetLinkedZones), with the part number the calculation's progress shows.</summary>
    public class LinkedZone
    {
        public int Part { get; set; }
    }
}
