using XGSLab.Classes;

namespace A
{
    /// <summary>
    /// The electromagnetic forces results query (IApplication.EMagnForcesResults): the common query settings
    /// plus which force components and the vector field are plotted, and the conductor shown.
    /// </summary>
    public class ResultsEMagnForcesQueryClass : ResultsQueryClass
    {
        public bool Fmod2Plot { get; set; }

        public bool Fx2Plot { get; set; }

        public bool Fy2Plot { get; set; }

        public bool Fz2Plot { get; set; }

        public bool VectorFieldPlot { get; set; }

        public string CondTag { get; set; }

        public string CondDescription { get; set; }

        public string CondMat { get; set; }
    }
}
