using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;
using XGSLabData.db;

namespace A
{
    /// <summary>
    /// The bus editor NetsBusPage opens on its selected rows, under the name it uses: NetsBusEditForm
    /// takes the same (application, view, buses, target) arguments, as KT opens the cell editor OH on
    /// its grid; RN is its Applied event.
    /// </summary>
    public class YT : NetsBusEditForm
    {
        public YT(IApplication project, GridView view, List<NetsBus> buses, int targetId) : base(project, view, buses, targetId)
        {
        }

        /// <summary>Raised when the edit is applied (NetsBusEditForm.Applied).</summary>
        public new event EventHandler RN
        {
            add { Applied += value; }
            remove { Applied -= value; }
        }
    }
}
