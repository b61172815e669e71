namespace A
{
    /// <summary>
    /// One link of a mixed (hybrid) line: cell, link number, library type and item, library code and
    /// the link's position X, Z (Zshown is the depth shown, -Z). The hybrid editor's grid rows.
    /// </summary>
    public class HybridLineLink
    {
        public HybridLineLink()
        {
        }

        public HybridLineLink(int idCell, int idLink, int type, int idItem, string code, double x, double z)
        {
            IDCell = idCell;
            IDLink = idLink;
            Type = type;
            IDItem = idItem;
            Code = code;
            X = x;
            Z = z;
            Zshown = -z;
        }

        public int IDCell { get; set; }

        public int IDLink { get; set; }

        public int Type { get; set; }

        public int IDItem { get; set; }

        public string Code { get; set; }

        public double X { get; set; }

        public double Z { get; set; }

        public double Zshown { get; set; }
    }
}
