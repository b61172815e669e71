namespace A
{
    /// <summary>Helper object every area and volume graph carries (field Helper); nothing reads it.</summary>
    public class MG
    {
    }
}
