/*
 * DP copies identity, input and output phases, and tag from another transformer port record.
 */
using XGSLabData.db;

namespace A
{
  public class DP : NetsTransformerPorts
  {
    public void CopyFrom(NetsTransformerPorts source)
    {
      ID = source.ID;
      IDTransformer = source.IDTransformer;
      Port = source.Port;
      PhaseIn = source.PhaseIn;
      PhaseOut = source.PhaseOut;
      Tag = source.Tag;
    }
  }
}
