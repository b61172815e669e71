using XGSLabData.db;

namespace A
{
    /// <summary>
    /// The record CoronaForm.JN(Corona) stores (hcz) and its match among the project's Corona records:
    /// one record per case code, as CoronaForm's own matches kvb/VN compare Code with the case drop-down
    /// (whose text CoronaForm gives the stored record as its Code), so storing replaces the record of
    /// the same code.
    /// </summary>
    internal sealed class ZY
    {
        public Corona hcz;

        public bool O(Corona record)
        {
            return record.Code == hcz.Code;
        }
    }
}
