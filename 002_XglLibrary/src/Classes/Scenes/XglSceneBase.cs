/*
 * Holds the OpenGL control, geometry list, draw parameters and a table of named viewports that
 * scene implementations share. It also gives them base versions of the initialize, draw and
 * coordinate-conversion hooks, which only store their arguments or return zeroed values. Refresh
 * binds or rebinds the control, builds the viewport table the first time it gets a control, and
 * then repaints. ClearErrors and IfErrors read the OpenGL error queue through the bound control,
 * so a control must have been stored first, as the constructor that takes one does.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GlmNet;
using SharpGL;
using XglLibrary.Classes.General;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Classes.Scenes
{
    public abstract class XglSceneBase : IDisposable
    {
        protected OpenGLControl _glcontrol = null;
        protected List<XglObject> _geometry = null;
        protected XglDrawBoxParameters _params = null;
        public object Tag { get; set; }

        public Dictionary<ViewPortNames, XglViewPort> ViewPorts { get { return _viewports; } }
        /// <summary>
        /// Filled once with five entries, each sized to the control's width and height at the first
        /// Refresh that receives a control; later size changes are not applied here.
        /// </summary>
        protected Dictionary<ViewPortNames, XglViewPort> _viewports = new Dictionary<ViewPortNames, XglViewPort>();

        public XglSceneBase() { }
        /// <summary>
        /// Refresh runs first so that _glcontrol is set before it is passed to ShowDeviceInfo.
        /// </summary>
        public XglSceneBase(OpenGLControl glcontrol)
        {
            Refresh(glcontrol);
            XglHelper.ShowDeviceInfo(_glcontrol);
        }
        /// <summary>
        /// Passing null skips rebinding and only repaints the control already held; if no control
        /// was ever bound, the call does nothing.
        /// </summary>
        public virtual void Refresh(OpenGLControl glcontrol = null)
        {
            if (glcontrol != null)
            {
                // The first control is adopted as is; after that, a passed control replaces the
                // stored one only when its window handle differs.
                if (_glcontrol == null) _glcontrol = glcontrol;
                // If "Handle" is not the same - it's a new one
                if (_glcontrol.Handle != glcontrol.Handle)
                    _glcontrol = glcontrol;
                // The Count check stops the Add calls from running a second time, which would
                // throw on the duplicate keys.
                if (_viewports.Count == 0)
                {
                    _viewports.Add(ViewPortNames.Default, new XglViewPort(ViewPortNames.Default, _glcontrol.Width, _glcontrol.Height));
                    _viewports.Add(ViewPortNames.CadScreen, new XglViewPort(ViewPortNames.CadScreen, _glcontrol.Width, _glcontrol.Height));
                    _viewports.Add(ViewPortNames.CadAxes, new XglViewPort(ViewPortNames.CadAxes, _glcontrol.Width, _glcontrol.Height));
                    _viewports.Add(ViewPortNames.ViewerScreen, new XglViewPort(ViewPortNames.ViewerScreen, _glcontrol.Width, _glcontrol.Height));
                    _viewports.Add(ViewPortNames.ViewerLegend, new XglViewPort(ViewPortNames.ViewerLegend, _glcontrol.Width, _glcontrol.Height));
                }
            }
            if (_glcontrol == null) return;
            _glcontrol.Refresh();
        }

        public virtual void Dispose() { }
        public virtual void InitViewPorts(XglDrawBoxParameters scparams) { }
        /// <summary>
        /// The base version only stores the geometry list and parameters; dest is not used here.
        /// </summary>
        public virtual void Initialize(List<XglObject> geometry, XglDrawBoxParameters scparams, XglDestBuffer dest = XglDestBuffer.Dynamic)
        {
            _geometry = geometry;
            _params = scparams;
        }
        public virtual void Draw(XglDrawBoxParameters scparams)
        {
            _params = scparams;
        }
        public virtual XglVertex GetWorldCoords(float x, float y, float z, ViewPortNames viewport) { return new XglVertex(); }
        public virtual GlmNet.vec3 GetScreenCoords(float x, float y, float z, ViewPortNames viewport) { return new GlmNet.vec3(); }
        public virtual GlmNet.vec3 GetPointOnPlaneZ(float x, float y, float z, ViewPortNames viewport) { return new GlmNet.vec3(); }

        /// <summary>
        /// glGetError returns and clears one error flag per call, so the empty loop keeps calling
        /// it until NoError comes back.
        /// </summary>
        public void ClearErrors()
        {
            OpenGL gl = _glcontrol.OpenGL;
            while (gl.GetErrorCode() != SharpGL.Enumerations.ErrorCode.NoError) ;
        }

        /// <summary>
        /// Drains the same queue but records each code. For two pending errors, errormsg is
        /// "[OpenGL Error] " followed by each code's enum name on its own line, and the method
        /// returns true; with none, it stays empty and returns false.
        /// </summary>
        public bool IfErrors(out string errormsg)
        {
            errormsg = "";
            OpenGL gl = _glcontrol.OpenGL;
            var error = gl.GetErrorCode();
            while (error != SharpGL.Enumerations.ErrorCode.NoError)
            {
                if (errormsg == "")
                    errormsg += "[OpenGL Error] ";
                errormsg += error.ToString() + Environment.NewLine;
                error = gl.GetErrorCode();
            }
            return errormsg != "";
        }
    }
}
