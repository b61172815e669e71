/*
 * Bundles three native handles, for a window, its rendering context and its device context, with a
 * string tag that starts empty.
 */
using System;

namespace XglLibrary.Classes.General
{
    public class XglContext
    {
        public String Tag { get; set; } = "";
        public IntPtr WindowHandle { get; set; } = IntPtr.Zero;
        public IntPtr RenderContextHandle { get; set; } = IntPtr.Zero;
        public IntPtr DeviceContextHandle { get; set; } = IntPtr.Zero;

        /// <summary>
        /// Tag is not set here and keeps its empty default.
        /// </summary>
        public XglContext(IntPtr windowHandle, IntPtr renderContextHandle, IntPtr deviceContextHandle)
        {
            WindowHandle = windowHandle;
            RenderContextHandle = renderContextHandle;
            DeviceContextHandle = deviceContextHandle;
        }
    }
}
