using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;

namespace XGSLab.Classes.Solver
{
    /// <summary>
    /// Solution
    /// </summary>
    public class ClsSolution : ClsSolutionBase
    {
        /// <summary>
        /// layer de terre
        /// </summary>
        public EnumSoilLayers SoilLayers;

        /// <summary>
        /// Risultati DB terreno prima circuitazione
        /// </summary>
        public SoilParameter SoilResults;

        /// <summary>
        /// Array per le correnti di massa definitive
        /// </summary>
        public System.Numerics.Complex[] LeakageCurrents;

        /// <summary>
        /// Array ID dei conduttori connessi alle singole maglie
        /// </summary>
        public int[,] MeshConductorIds;

        /// <summary>
        /// Current di ingresso
        /// </summary>
        public System.Numerics.Complex InputCurrent;

        /// <summary>
        /// Risultati  field definitivi
        /// </summary>
        public ValvoZa.Classes.Support.FD_LC_EF FieldResults;

        /// <summary>
        /// Correnti di Linea dei tratti
        /// </summary>
        public System.Numerics.Complex[,] LineCurrents;

        /// <summary>
        /// Matrice di calcolo
        /// </summary>
        public System.Numerics.Complex[,] AuxMatrix1;

        /// <summary>
        /// Matrice di calcolo
        /// </summary>
        public System.Numerics.Complex[,] AuxMatrix2;

        /// <summary>
        /// Tensioni tra le maglie
        /// </summary>
        public System.Numerics.Complex[,] MeshVoltages;

        /// <summary>
        /// Correnti di Terra di guasto
        /// </summary>
        public System.Numerics.Complex FaultEarthCurrent;

        /// <summary>
        /// Corrente ingresso sotto stazione
        /// </summary>
        public System.Numerics.Complex SubstationInputCurrent;

        /// <summary>
        /// Parametri AC attivi
        /// </summary>
        public XGSLabData.db.PpvAc ActiveAcParameters;

        /// <summary>
        /// Parametri LC attivi
        /// </summary>
        public XGSLabData.db.PpvLc ActiveLcParameters;

        /// <summary>
        /// Risultati TD definitivi
        /// </summary>
        public System.Collections.Generic.List<ClsTDResult> TDResults;

        /// <summary>
        /// Geometria della linea
        /// </summary>
        public ClsLineGeometry LineGeometry;

        /// <summary>
        /// Tempo iniziale
        /// </summary>
        public double StartTime;

        /// <summary>
        /// Tempo finale
        /// </summary>
        public double EndTime;

        /// <summary>
        /// Delta tempo
        /// </summary>
        public double DeltaTime;

        /// <summary>
        /// Tipo di calcolo
        /// </summary>
        public DBCalcType CalcType;

        /// <summary>
        /// Messaggi
        /// </summary>
        public System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Circuite in corso
        /// </summary>
        public System.ComponentModel.BackgroundWorker Worker;

        /// <summary>
        /// ClsSolution
        /// </summary>
        /// <param name="converter"></param>
        /// <param name="v"></param>
        public ClsSolution(int converter, int v) : base(converter, v, 0, "")
        {
        }
    }
}
