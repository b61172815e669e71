namespace XglCommons.Classes
{
    /// <summary>Viewer settings of a shield model, set from the project panel.</summary>
    public class ModelViewer
    {
        /// <summary>Which solid the shield result shows: the index of the project panel's
        /// solids combo, which sets it; the results drawing reads 1 and 2 as its two feasibility
        /// plots.</summary>
        public int SolidsPlotType { get; set; }

        /// <summary>Whether the results drawing builds the triangulated sheet; set from the
        /// project panel's sheet check box.</summary>
        public bool ComputeSheet { get; set; }
        // panel6:
        /// <summary>The zoom of the point cloud view; set from the project panel's scale box.</summary>
        public double ZoomX { get; set; }

        /// <summary>Sets the point cloud view's zoom (the project panel's scale box).</summary>
        public void DefinirZoomX(double scale) => ZoomX = scale;

        // xw6:
        /// <summary>The viewer's step before an interconnection results file is read into its model (XW.7).</summary>
        public void XN()
        {
            // What the viewer does before the import is in no file.
            throw new System.NotSupportedException("ModelViewer.XN(): the viewer's step before an interconnection results import is in no file.");
        }
    }
}
