/*
 * Declares nvapi.dll's NvAPI_Initialize and provides a helper that calls into the NVIDIA API
 * library matching the process bitness, ignoring any error.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace XglLibrary.Classes.HelpersAndGlobals
{
    public static class XglNvidia
    {
        // Nvidia DLLs
        // -----------

        [DllImport("nvapi.dll", EntryPoint = "NvAPI_Initialize")]
        public static extern int NvAPI_Initialize();

        [DllImport("nvapi64.dll", EntryPoint = "fake")]
        static extern int LoadNvApi64();

        [DllImport("nvapi.dll", EntryPoint = "fake")]
        static extern int LoadNvApi32();

        public static void InitializeDedicatedGraphics()
        {
            try
            {
                // The runtime loads the named DLL before resolving the entry point, and every
                // exception from either step is ignored by the catch below.
                if (Environment.Is64BitProcess)
                    LoadNvApi64();
                else
                    LoadNvApi32();
            }
            catch (Exception) { }
        } // end of function InitializeDedicatedGraphics

    } // end of class XglNvidia
}
