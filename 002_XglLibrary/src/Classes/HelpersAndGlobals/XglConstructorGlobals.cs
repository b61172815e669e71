/*
 * Declares two entry points exported by vtk_export.dll, both using the Cdecl convention, that take
 * raw pointers to double and int buffers with their sizes. A struct pairs the same kinds of
 * pointers with unsigned size fields.
 */
using SharpGL;
using System;
using XglLibrary.Classes.General.Parameters;

namespace XglLibrary.Classes.HelpersAndGlobals
{
    public struct out_struct
    {
        public unsafe int* tri;
        public unsafe double* points;
        public UInt32 dim_tri, dim_points;
    };

    static internal class VTK_SOLRIVAN
    {
        /// <summary>
        /// ExactSpelling stops the runtime from probing name variants, so the DLL export must be
        /// named exactly Plot_vtk.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("vtk_export.dll", ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public unsafe static extern void Plot_vtk(double* input, int in_num, int* tri, int tri_num);

        /// <summary>
        /// Takes the same arguments as Plot_vtk plus an extra pointer to a double buffer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("vtk_export.dll", ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public unsafe static extern void Plot_vtk_normals(double* input, int in_num, int* tri, int tri_num, double* normals);
    }
}
