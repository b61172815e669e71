using System;
using XGSLabData.db;

namespace A
{
    public partial class IY
    {
        /// <summary>
        /// Shows the link being edited: the connection found or given in the constructor puts its
        /// two conductors, sides and disconnect flags (the fields ApplyClick writes back) in the
        /// editors; with no connection yet, the given pair is picked in the two lookups.
        /// </summary>
        private void SelectConductors(Conductors fromConductor, Conductors toConductor)
        {
            if (connection != null)
            {
                fromConductorLookUp.EditValue = connection.from_id;
                toConductorLookUp.EditValue = connection.to_id;
                fromSideLookUp.EditValue = connection.from_side;
                toSideLookUp.EditValue = connection.to_side;
                fromDisconnectCheck.Checked = connection.from_disconnect.GetValueOrDefault();
                toDisconnectCheck.Checked = connection.to_disconnect.GetValueOrDefault();
                return;
            }
            if (fromConductor != null)
                fromConductorLookUp.EditValue = fromConductor.ID;
            if (toConductor != null)
                toConductorLookUp.EditValue = toConductor.ID;
        }

        /// <summary>Sets the two side lookups for the preselected pair; which end is taken is in no file.</summary>
        private void UpdateSides()
        {
            // The rule choosing each conductor's side (1 or -1) for a pair is in no file.
            throw new NotSupportedException("IY.UpdateSides: the side rule for a conductor pair is in no file.");
        }
    }
}
