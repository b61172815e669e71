using System.Collections.Generic;
using XGSLab.Classes;
using XGSLabData.db;

namespace A
{
    /// <summary>
    /// Results of the last calculation held in memory (IApplication.Results): GPR items (gef), impedance
    /// items (geg), time-domain items (geh) and network items (gei). FLN fills them from the
    /// project database.
    /// </summary>
    public class PrjResults
    {
        public List<GPRItems> gef = new List<GPRItems>();

        public List<ZItems> geg = new List<ZItems>();

        public List<TDResItem> geh = new List<TDResItem>();

        public List<NETSResItem> gei = new List<NETSResItem>();

        /// <summary>Empties every result list (the windows' "reset arrays").</summary>
        public void O()
        {
            gef.Clear();
            geg.Clear();
            geh.Clear();
            gei.Clear();
        }

        /// <summary>The lists under the names the XGSLab panel reads.</summary>
        public void ClearAll() => O();

        public List<GPRItems> GprItems => gef;

        public List<GPRItems> GprList => gef;

        public List<GPRItems> GprResults => gef;

        public List<ZItems> ZList => geg;

        public List<NETSResItem> NetsResults => gei;

        /// <summary>
        /// Takes a finished run's GPR items and impedances as the results in memory (CalculationManager, after
        /// O() emptied them before the run); FLN saves them from here.
        /// </summary>
        public void O(List<GPRItems> gprItems, List<ZItems> zItems)
        {
            gef = gprItems;
            geg = zItems;
        }

        /// <summary>Empties every result list (O) under the name the CAD import window uses.</summary>
        public void EliminarTodosResultados() => O();
    }
}
