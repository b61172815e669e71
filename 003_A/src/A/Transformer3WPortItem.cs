/*
 * TP copies identity, input phase, both output phases and tag from another three-winding
 * transformer port record.
 */
using XGSLabData.db;

namespace A
{
  public class TP : NetsTransformerPorts3W
  {
    public void CopyFrom(NetsTransformerPorts3W source)
    {
      ID = source.ID;
      IDTransformer = source.IDTransformer;
      Port = source.Port;
      PhaseIn = source.PhaseIn;
      PhaseOut1 = source.PhaseOut1;
      PhaseOut2 = source.PhaseOut2;
      Tag = source.Tag;
    }
  }
}
