using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace A
{
    public partial class RXN
    {
        /// <summary>
        /// The grid's captions in the chosen language: each band's and column's caption is the text
        /// key the designer gave it (GDN), looked up in the translator as the other library windows
        /// look up their captions.
        /// </summary>
        private void PN()
        {
            foreach (GridBand band in gvMain.Bands)
                PN(band);
            foreach (GridColumn column in gvMain.Columns)
                column.Caption = ((MainApplication)diy).O.O(column.Caption);
        }

        private void PN(GridBand band)
        {
            band.Caption = ((MainApplication)diy).O.O(band.Caption);
            foreach (GridBand child in band.Children)
                PN(child);
        }
    }
}
