namespace A
{
    /// <summary>
    /// Type of YIN.Validators, a field nothing reads or fills.
    /// </summary>
    public class KIN
    {
    }
}
