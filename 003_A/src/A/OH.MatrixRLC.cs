/*
 * Builds, loads and clears the RLC matrix shown in one of three grids, chosen by cell type:
 * resistor, transmission line or link. LoadMatrixRLC parses the RLC text stored on the first
 * cell's matching net into the shared bst matrix, or falls back to ResetMatrixRLC, which creates a
 * fresh matrix of the given size and blanks that stored text. Both then bind bst.RLC to the type's
 * grid and set up its view through ConfigureGridView.
 */
using xgs = XGSLabGlobals.Enums;
using System.Collections.Generic;
using System.Linq;

namespace A
{
    public partial class OH : CD
    {
        // Declare methods
        private void ResetMatrixRLC(int size, List<XGSLabData.db.NetsCell> cells, XGSLabData.db.NetsCellType cellType = null)
        {
            // The type comes from cellType's ID when one is passed, otherwise from buh.O cast to
            // the same enum.
            var _type = cellType == null ? (xgs.CellType)buh.O : (xgs.CellType)cellType.ID;

            // Only these three types have an RLC grid; any other type returns with bst and every
            // grid left untouched.
            if (!(_type == xgs.CellType.Resistor ||
                  _type == xgs.CellType.Transmission_Line ||
                  _type == xgs.CellType.Link))
                return;

            // Replaces the shared matrix, so whatever was parsed or shown before is dropped.
            bst = new XGSLabData.Classes.Support.NetsMatrixRLC(size);

            // Storing an empty string means a later LoadMatrixRLC finds no text and resets again
            // instead of parsing.
            string RLC = "";

            if (_type == xgs.CellType.Resistor)
            {
                // cells must hold at least one element, since cells[0] is read; a first cell with
                // no source net only has its grid rebound.
                var net = cells[0].NetsSource.FirstOrDefault();
                if (net != null) { net.RLC = RLC; }

                // Each type has its own grid and view: byb with byc for resistor, byd with bye for
                // transmission line, byf with byg for link.
                this.byb.DataSource = bst.RLC;
                this.ConfigureGridView(byc); // Call with 1 parameter
            }
            else if (_type == xgs.CellType.Transmission_Line)
            {
                var net = cells[0].NetsTransImp.FirstOrDefault();
                if (net != null)
                    net.RLC = RLC;

                this.byd.DataSource = bst.RLC;
                this.ConfigureGridView(bye); // Call with 1 parameter
            }
            else if (_type == xgs.CellType.Link)
            {
                var net = cells[0].NetsLongImp.FirstOrDefault();
                if (net != null)
                    net.RLC = RLC;

                this.byf.DataSource = bst.RLC;
                this.ConfigureGridView(byg);
            }
        }
        private void LoadMatrixRLC(int size, List<XGSLabData.db.NetsCell> cells, bool reset = false, XGSLabData.db.NetsCellType cellType = null)
        {
            var _type = cellType == null ? (xgs.CellType)buh.O : (xgs.CellType)cellType.ID;

            if (!(_type == xgs.CellType.Resistor ||
                  _type == xgs.CellType.Transmission_Line ||
                  _type == xgs.CellType.Link))
                return;

            if (_type == xgs.CellType.Resistor)
            {
                var net = cells[0].NetsSource.FirstOrDefault();
                // Stored text is parsed only when it is non-empty and reset is false; a null net,
                // null or empty text, or reset true all lead to a fresh matrix of the given size.
                if (net != null &&
                    net.RLC != null &&
                    net.RLC != "" &&
                    reset == false)
                {
                    // Parse acts on the existing bst, so an earlier reset must have created it;
                    // size is not applied on this path.
                    this.bst.Parse(net.RLC);
                }
                else
                {
                    this.ResetMatrixRLC(size, cells, cellType);
                }

                // Rebinding covers the parse path; on the reset path ResetMatrixRLC has already
                // bound the grid once.
                this.byb.DataSource = bst.RLC;
                this.ConfigureGridView(byc); // Call with 1 parameter
            }
            else if (_type == xgs.CellType.Transmission_Line)
            {
                var net = cells[0].NetsTransImp.FirstOrDefault();
                if (net != null &&
                    net.RLC != null &&
                    net.RLC != "" &&
                    reset == false)
                {
                    this.bst.Parse(net.RLC);
                }
                else
                {
                    this.ResetMatrixRLC(size, cells, cellType);
                }

                this.byd.DataSource = bst.RLC;
                this.ConfigureGridView(bye); // Call with 1 parameter
            }
            else if (_type == xgs.CellType.Link)
            {
                var net = cells[0].NetsLongImp.FirstOrDefault();
                if (net != null &&
                    net.RLC != null &&
                    net.RLC != "" &&
                    reset == false)
                {
                    this.bst.Parse(net.RLC);
                }
                else
                {
                    this.ResetMatrixRLC(size, cells, cellType);
                }

                this.byf.DataSource = bst.RLC;
                this.ConfigureGridView(byg);
            }
        }

        /// <summary>
        /// The string alternates eleven GDN.O pieces with ten values read through the application's
        /// O.O, so diy must be a MainApplication or the cast throws.
        /// </summary>
        private void ConfigureGridView(DevExpress.XtraGrid.Views.Grid.GridView _gridView1)
        {
            string strSQL = string.Concat(new string[]
            {
                GDN.O(88364), ((MainApplication)diy).O.O(GDN.O(88373)),
                GDN.O(9278), ((MainApplication)diy).O.O(GDN.O(88396)),
                GDN.O(88419), ((MainApplication)diy).O.O(GDN.O(88436)),
                GDN.O(9278), ((MainApplication)diy).O.O(GDN.O(88459)),
                GDN.O(115033), ((MainApplication)diy).O.O(GDN.O(115064)),
                GDN.O(5807), ((MainApplication)diy).O.O(GDN.O(88511)),
                GDN.O(115087), ((MainApplication)diy).O.O(GDN.O(115064)),
                GDN.O(5807), ((MainApplication)diy).O.O(GDN.O(88667)),
                GDN.O(115144), ((MainApplication)diy).O.O(GDN.O(115064)),
                GDN.O(5807), ((MainApplication)diy).O.O(GDN.O(88745)),
                GDN.O(115201)
            });

            // The view, the joined string and the column indexes 0 and 1 are handed on together.
            VR.O(_gridView1, strSQL, new int[] { 0, 1 });
        }
    }
}
