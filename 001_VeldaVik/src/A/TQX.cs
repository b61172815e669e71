namespace A
{
    /// <summary>A feature element of a key report (DQX.Feature, LBX.Feature).</summary>
    public class TQX
    {
    }

    /// <summary>The configuration element of a key report (DQX.Configuration).</summary>
    public class HQX
    {
    }

    /// <summary>The rehost element of a key report (DQX.Rehost).</summary>
    public class MQX
    {
    }
}
