namespace XglCommons.Classes
{
    /// <summary>Viewer settings of a shield model, set from the project panel.</summary>
    public class ModelViewer : A.KL
    {
        /// <summary>Which solid the shield result shows: the index of the project panel's
        /// solids combo, which sets it; the results drawing reads 1 and 2 as its two feasibility
        /// plots.</summary>
        public int SolidsPlotType { get; set; }

        /// <summary>Whether the results drawing builds the triangulated sheet; set from the
        /// project panel's sheet check box.</summary>
        public bool ComputeSheet { get; set; }
        /// <summary>The zoom of the point cloud view; set from the project panel's scale box.</summary>
        public double ZoomX { get; set; }

        /// <summary>Sets the point cloud view's zoom (the project panel's scale box).</summary>
        public void DefinirZoomX(double scale) => ZoomX = scale;

        /// <summary>The viewer's step before an interconnection results file is read into its model (MainWindow.OpenProject).</summary>
        public void XN()
        {
            // What the viewer does before the import is in no file.
            throw new System.NotSupportedException("ModelViewer.XN(): the viewer's step before an interconnection results import is in no file.");
        }

        // What the shield map (EPN) reads and builds through the viewer (EPN takes it as a KL and
        // follows its progress).
        /// <summary>The sheet triangulated from the shield points (EPN sets it from DZN's MeshedPoints once).</summary>
        public devDept.Eyeshot.Entities.Mesh TriangulatedSheet { get; set; }

        /// <summary>Whether the triangulated sheet is there (EPN sets it with the sheet).</summary>
        public bool IsSheetAvailable { get; set; }

        /// <summary>The mesh of the building the solids are coloured on (one vertex per solid value).</summary>
        public devDept.Eyeshot.Entities.Mesh BuildingMesh { get; set; }

        /// <summary>The point cloud of the sheet (points and normals).</summary>
        public A.DJX CloudOfSheet { get; } = new A.DJX();

        /// <summary>The cloud of the active points of the lightning protection.</summary>
        public A.DJX CloudOfActiveLPS { get; } = new A.DJX();

        /// <summary>
        /// Builds the sheet's point cloud anew from the points and their normals. The flag is DJX's: the
        /// same points and normals make the simple cloud (XN, false) or the shaded one (FN, true); DJX's
        /// builders append until its XN() clears them, so the cloud is cleared first (point size: DJX's default, 10).
        /// </summary>
        public void XN(System.Collections.Generic.List<devDept.Geometry.Point3D> points, System.Collections.Generic.List<devDept.Geometry.Vector3D> normals, bool shaded)
        {
            CloudOfSheet.XN();
            if (shaded)
                CloudOfSheet.FN(points, normals, 10f);
            else
                CloudOfSheet.XN(points, normals, 10f);
        }

        /// <summary>The cloud of the active points at the given sphere radius; what the flag does is in no file.</summary>
        public void XN(System.Collections.Generic.List<devDept.Geometry.Point3D> points, double radius, bool flag)
        {
            throw new System.NotSupportedException("ModelViewer.XN(points, radius, flag): the active points' cloud build is in no file");
        }
    }
}
