using System.Runtime.InteropServices;

namespace XglLibrary.Classes.HelpersAndGlobals
{
    /// <summary>
    /// Native interop needs unsafe pointers; out_struct is returned as a pointer into memory
    /// managed by the native side.
    /// </summary>
    unsafe internal class TestRollSphere
    {
        /// Return Type: out_struct*
        ///Nodes_in: double*
        ///Nodes_num: int
        ///segments_in: double*
        ///num_segments: int
        ///min_ang: float
        ///max_area: float
        ///Holes: double*
        ///num_holes: int
        [DllImportAttribute("xgs_TrianglePP.dll", EntryPoint = "Triangle_2dSurf", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern out_struct* Triangle_2dSurf(double* Nodes_in, int Nodes_num, double* segments_in, int num_segments, float min_ang, float max_area, double* Holes, int num_holes);
    }
}
