namespace A
{
    /// <summary>
    /// One row of the transformer connection-group lookups (FXN, XXN): ConnGroup is the stored
    /// value (the TransfConnGrp or TransfConnGrp3W value), Description the text shown, the
    /// group's name. BVN.O(BindingSource, windings) fills the lookup with these rows.
    /// </summary>
    public class ConnectionGroupItem
    {
        public ConnectionGroupItem(XGSLabGlobals.Enums.TransfConnGrp group)
        {
            ConnGroup = (int)group;
            Description = group.ToString();
        }

        public ConnectionGroupItem(XGSLabGlobals.Enums.TransfConnGrp3W group)
        {
            ConnGroup = (int)group;
            Description = group.ToString();
        }

        public int ConnGroup { get; }

        public string Description { get; }
    }
}
