using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using XglLibrary.Classes.ArcBall;
using XglLibrary.Classes.General;
using XglLibrary.Classes.General.SharpGL;
using XglLibrary.Classes.Drawing;
using XglLibrary.Classes.HelpersAndGlobals;
using GlmNet;
using SharpGL;
using SharpGL.Shaders;
using SharpGL.VertexBuffers;

namespace XglLibrary.Classes.Scenes
{
    /// <summary>
    /// Nuova scena per modern opengl raccoglie tutto il comportamento di XGSLab
    /// </summary>
    public class XglSceneModern : XglSceneBase
    {
        #region PRIVATED VARS

        /// <summary>
        /// Variabili privata
        /// </summary>
        private XglShaderProgram _shaderProgram;
        /// <summary>
        /// Muro del blocco dati
        /// </summary>
        private XglDataBlock[] _dataBlocks = new XglDataBlock[2];

        /// <summary>
        /// Puntatore camera
        /// </summary>
        private XglCamera _camera = new XglCamera();

        /// <summary>
        /// Tag abilitantida considerare
        /// </summary>
        private List<string> _enabled_tags = new List<string>();
        private bool _inizializing;

        #endregion PRIVATED VARS

        #region PUBLIC VARS

        /// <summary>
        /// Accesso privato
        /// </summary>
        public XglCamera Camera => _camera;

        /// <summary>
        /// Tag abilitantida considerare
        /// </summary>
        public List<string> EnabledTags
        {
            get { return _enabled_tags; }
            set { _enabled_tags = value; }
        }
        #endregion PUBLIC VARS

        #region PUBLIC METHODS

        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="_glcontrol"></param>
        public XglSceneModern(OpenGLControl _glcontrol) : base(_glcontrol)
        {
            Refresh();
        }

        public override void Dispose()
        {
        }

        /// <summary>
        /// Inserimento o aggiornamento geometria
        /// </summary>
        /// <param name="geometry"></param>
        /// <param name="dest"></param>
        public override void Initialize(List<XglObject> geometry, XglDrawBoxParameters scparams, XglDestBuffer dest = XglDestBuffer.Dynamic)
        {
            // Escape
            if (geometry == null) return;

            if (geometry.Count == 0)
            {
                // Se è il dinamico inizializza un oggetto blocco di dati vuoto
                if (dest == XglDestBuffer.Dynamic) _dataBlocks[(int)dest] = new XglDataBlock(_glcontrol.OpenGL, dest);
                return;
            }

            _inizializing = true;

            // Ripulisce buffer
            base.Initialize(geometry, scparams);

            //
            // Istanza OpenGL
            OpenGL gl = _glcontrol.OpenGL;

            // Make active DC
            gl.MakeCurrent();

            // Creazione blocco dati se non esiste
            if (_dataBlocks[(int)dest] == null) _dataBlocks[(int)dest] = new XglDataBlock(gl, dest);
            else _dataBlocks[(int)dest].UpdateGL(gl);

            //
            // Se shader non inizializzato lo crea
            try
            {
                if (_shaderProgram == null || _shaderProgram.OpenGLHandle != _glcontrol.Handle)
                {
                    string vtxsource = XglUtility.LoadResource("Shaders\\Shader.vert", true);

                    string fragsource = XglUtility.LoadResource("Shaders\\Shader.frag", true);

                    if (Debugger.IsAttached)
                    {
                        string test_path = "D:\\SVILUPPO\\COMMESSE\\PRIROBEX\\14x2 XGSLab (RA)\\4 Software\\xgslab\\trunks\\XglLibrary\\Shaders";

                        if (Directory.Exists(test_path))
                        {
                            vtxsource = File.ReadAllText(Path.Combine(test_path, "Shader.vert"));
                            fragsource = File.ReadAllText(Path.Combine(test_path, "Shader.frag"));
                        }
                    }
                    // Create shaders
                    _shaderProgram = new XglShaderProgram();

                    _shaderProgram.Create(gl, vtxsource, fragsource, null);

                    //  Bind our attribute locations. Binding the position to location zero
                    //  so that it matches up with the OpenGL built in vertex attribute 'position'.
                    _shaderProgram.BindAttributeLocation(gl, 0, "in_position");
                    _shaderProgram.BindAttributeLocation(gl, 1, "in_color");
                    _shaderProgram.BindAttributeLocation(gl, 2, "in_normal");


                    //  Assert that the shader, and it's attributes, are correct.
                    _shaderProgram.AssertValid(gl);
                    _shaderProgram.OpenGLHandle = _glcontrol.Handle;

                }
            }
            catch (ShaderCompilationException)
            {
                return;
            }

            XglViewPort vp = _params.Cad.Enabled ? _viewports[ViewPortNames.CadScreen] : _viewports[ViewPortNames.ViewerScreen];
            vec3 zero = GetWorldCoords((int)vp.Width / 2, (int)vp.Height / 2, 0, vp.Name).Vec3();
            _dataBlocks[(int)dest].CreateVerticesForFigure(geometry, zero);
            _inizializing = false;

        }

        /// <summary>
        /// Inizializza i set di dati viewport: collocazione e dimensione dipende dal contesto
        /// </summary>
        /// <param name="disegno">Container dati</param>
        public override void InitViewPorts(XglDrawBoxParameters scparams)
        {
            // Viewport default
            XglViewPort vpp = _viewports[ViewPortNames.Default];
            if (!vpp.Fixed)
            {
                vpp.Index = 1;
                vpp.Height = _glcontrol.Height;
                vpp.Width = _glcontrol.Width;

                // Impostazione frustum default
                if (!vpp.Frustum.Fixed)
                    vpp.SetFrustum(
                        0,
                        0,
                        scparams.Size,
                        scparams.Size / vpp.AspectRatio,
                        scparams.Near,
                        scparams.Far
                    );
                else
                    vpp.SetFrustum(
                        vpp.Frustum.Size.X,
                        vpp.Frustum.Size.Y,
                        vpp.Frustum.Size.Width,
                        vpp.Frustum.Size.Width / vpp.AspectRatio,
                        vpp.Frustum.Near,
                        vpp.Frustum.Far,
                        true
                    );
            }

            // Viewport per CAD in schermo x modalita cad
            XglViewPort vp = _viewports[ViewPortNames.CadScreen];
            if (!vp.Fixed)
            {

                vp.Index = 1;
                vp.Height = _glcontrol.Height;
                vp.Width = _glcontrol.Width;

                // Impostazione frustum
                if (!vp.Frustum.Fixed)
                    vp.SetFrustum(
                        0,
                        0,
                        scparams.Size,
                        scparams.Size / vp.AspectRatio,
                        scparams.Near,
                        scparams.Far
                    );
                else
                    vp.SetFrustum(
                        vp.Frustum.Size.X,
                        vp.Frustum.Size.Y,
                        vp.Frustum.Size.Width,
                        vp.Frustum.Size.Width / vp.AspectRatio,
                        vp.Frustum.Near,
                        vp.Frustum.Far,
                        true
                    );
            }

            // Viewport per CAD degli origini x modalita cad
            XglViewPort vaxe = _viewports[ViewPortNames.CadAxes];
            if (!vaxe.Fixed)
            {
                vaxe.Index = 1;
                vaxe.Height = _glcontrol.Height;
                vaxe.Width = _glcontrol.Width;
                // Impostazione frustum
                if (!vaxe.Frustum.Fixed)
                    vaxe.SetFrustum(
                        0,
                        0,
                        scparams.Size,
                        scparams.Size / vaxe.AspectRatio,
                        scparams.Near,
                        scparams.Far
                    );
                else
                    vaxe.SetFrustum(
                        vaxe.Frustum.Size.X,
                        vaxe.Frustum.Size.Y,
                        vaxe.Frustum.Size.Width,
                        vaxe.Frustum.Size.Width / vaxe.AspectRatio,
                        vaxe.Frustum.Near,
                        vaxe.Frustum.Far,
                        true
                    );
            }

            // Viewport legenda
            XglViewPort vl = _viewports[ViewPortNames.ViewerLegend];
            if (!vl.Fixed)
            {
                vl.Index = 0;
                vl.Height = _glcontrol.Height * 0.75f;
                vl.Width = vl.Height / (2 * XglGlobalVars.AUREA);
                vl.Left = _glcontrol.Width - vl.Width;
                vl.Bottom = _glcontrol.Height - vl.Height;
                vl.EnableTranslation = false;
                vl.EnableRotation = false;
                vl.EnableScaling = false;
                // Impostazione frustum
                if (!vl.Frustum.Fixed)
                    vl.SetFrustum(
                        scparams.SizeLegend.X,
                        scparams.SizeLegend.Y,
                        scparams.SizeLegend.Size.Width + 1.3f,
                        scparams.SizeLegend.Size.Height,
                        -1,
                        10,
                        false
                    );
                else
                    vl.SetFrustum(
                        vl.Frustum.Size.X,
                        vl.Frustum.Size.Y,
                        vl.Frustum.Size.Width,
                        vl.Frustum.Size.Height,
                        vl.Frustum.Near,
                        vl.Frustum.Far,
                        true
                    );
            }

            // Viewport viewer
            XglViewPort vfgr = _viewports[ViewPortNames.ViewerScreen];
            if (!vfgr.Fixed)
            {
                vfgr.Index = 2;
                vfgr.Height = _glcontrol.Height;
                vfgr.Width = _glcontrol.Width - _viewports[ViewPortNames.ViewerLegend].Width;

                // Impostazione frustum
                if (!vfgr.Frustum.Fixed)
                    vfgr.SetFrustum(
                        0,
                        0,
                        scparams.Size,
                        scparams.Size / vfgr.AspectRatio,
                        scparams.Near,
                        scparams.Far
                    );
                else
                    vfgr.SetFrustum(
                        vfgr.Frustum.Size.X,
                        vfgr.Frustum.Size.Y,
                        vfgr.Frustum.Size.Width,
                        vfgr.Frustum.Size.Width / vfgr.AspectRatio,
                        vfgr.Frustum.Near,
                        vfgr.Frustum.Far,
                        true
                    );
            }
        }

        /// <summary>
        /// Disegno.
        /// </summary>
        /// <param name="gl">Context OpenGL</param>
        public void Draw(XglDrawBoxParameters scparams, XglArcBall arcball, XglPoints points, XglModesCollection modes, XglMousePosition mouse)
        {
            // ANTI-CRASH
            base.Draw(scparams);

            if (_inizializing) return;

            // Resource Pointer
            OpenGL gl = _glcontrol.OpenGL;

            // Make active DC
            gl.MakeCurrent();

            InitViewPorts(scparams);

            // Objects to destroy here automatically estabilished
            if (_dataBlocks[(int)XglDestBuffer.Dynamic] == null)
                _dataBlocks[(int)XglDestBuffer.Dynamic] = new XglDataBlock(gl, XglDestBuffer.Dynamic);
            if (_dataBlocks[(int)XglDestBuffer.Static] == null)
                _dataBlocks[(int)XglDestBuffer.Static] = new XglDataBlock(gl, XglDestBuffer.Static);

            // Skip empty data blocks
            if (_dataBlocks[(int)XglDestBuffer.Dynamic].Summary.Count == 0 &&
                _dataBlocks[(int)XglDestBuffer.Static].Summary.Count == 0)
            {
                return;
            }

            // Check if it needs to update the framerate
            if (scparams.FrameRate != _glcontrol.FrameRate)
                _glcontrol.FrameRate = scparams.FrameRate;

            // Begin view port
            gl.Enable(OpenGL.GL_DEPTH_TEST);

            // Clear screen
            gl.Clear(OpenGL.GL_COLOR_BUFFER_BIT | OpenGL.GL_DEPTH_BUFFER_BIT | OpenGL.GL_STENCIL_BUFFER_BIT);

            // Clear background
            XglColor bgColor = new XglColor(scparams.BackColor, 1);
            gl.ClearColor(bgColor.R, bgColor.G, bgColor.B, 1);

            // Handle transparency
            gl.Enable(OpenGL.GL_BLEND);
            gl.BlendFunc(OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA);

            if (_shaderProgram == null) return; // shader program signal error

            #region VIEWPORTS CLOSURE

            //------------------------------
            // Creazione closure. Seleziona viewport e blocco dati associato

            // Cicalo viewports
            foreach (XglViewPort vp in _viewports.Values.Where(i => i.Enabled == true).OrderBy(i => i.Index))
            {
                // Inizializza viewport
                SetViewPort(gl, vp);

                // Reset estrinsics
                vp.Identity();

                // Imposta view pos
                SetTranslate(gl, vp, scparams, points);

                // Imposta view rotation
                SetRotation(gl, vp, scparams, points, modes, arcball);

                // Imposta view scale
                SetScale(gl, vp, scparams);

#if DEBUG
                if (vp.Name == ViewPortNames.CadScreen)
                    XglHelper.PrintMtx(vp.ViewMtx);
#endif

                // Projection settings
                SetProjection(gl, vp, scparams, points);

                #region FIRST PASS RENDERING

                _shaderProgram.Bind(gl);

                // Setting up matrixes
                _shaderProgram.SetUniformMatrix4(gl, "u_projection", vp.ProjectionMtx.to_array());
                _shaderProgram.SetUniformMatrix4(gl, "u_model", vp.ModelMtx.to_array());
                _shaderProgram.SetUniformMatrix4(gl, "u_view", vp.ViewMtx.to_array());
                _shaderProgram.SetUniform3(gl, "u_resolution", vp.Width, vp.Height, 0);

                // Clear common uniforms
                _shaderProgram.SetUniform1(gl, "u_enable_light", _params.ShowLights ? 1 : 0);
                _shaderProgram.SetUniform1(gl, "u_enable_light1", 0);

                vec3 mousevec = new vec3(0, 0, 0);
                vec3 eyevec = new vec3(0, 0, 0);
                if (vp.Name == ViewPortNames.CadScreen || vp.Name == ViewPortNames.ViewerScreen)
                {
                    // Punto di vista
                    XglLine ray_pick = GetRayPickingVec((int)vp.Width / 2, (int)vp.Height / 2, vp.Name);
                    XglVertex position_of_point = GetWorldCoords(vp.Width / 2f, vp.Height / 2f, 0, vp.Name);
                    eyevec = XglHelper.UnitVector(ray_pick).Vec3();
                    mousevec = position_of_point.Vec3();
                }

                if (_params.ShowLights)
                {
                    _shaderProgram.SetUniform1(gl, "u_enable_light1", _params.Light1.LightOn ? 1 : 0);
                    if (_params.Light1.LightOn)
                    {
                        XglColor lcol1 = new XglColor(_params.Light1.LightColor, 1);
                        _shaderProgram.SetUniform1(gl, "u_ambient", _params.Light1.Ambient);
                        _shaderProgram.SetUniform1(gl, "u_specular", _params.Light1.Specular);
                        _shaderProgram.SetUniform3(gl, "u_view_dir", eyevec.x, eyevec.y, eyevec.z);
                        _shaderProgram.SetUniform3(gl, "u_light_color", lcol1.R, lcol1.G, lcol1.B);
                        _shaderProgram.SetUniform3(gl, "u_light_position", mousevec.x, mousevec.y, mousevec.z);
                        _shaderProgram.SetUniform3(gl, "u_light_dir",
                                            _params.Light1.LightDirection.X,
                                            _params.Light1.LightDirection.Y,
                                            _params.Light1.LightDirection.Z
                            );
                    }
                }

                foreach (XglDataBlock blk in _dataBlocks.Where(i => i != null))
                {
                    // Indici ordinati per backface antialising
                    foreach (XglDrawArrayInfos summary in blk.Summary.Where(i => i.Viewport == vp.Name).OrderByDescending(i => i.Color.A).ToList())
                    {
                        if (blk.Summary.Count <= 0) continue;

                        _shaderProgram.SetUniform1(gl, "u_use_ext_color", 0);

                        // Require draw call
                        if (summary.Marker == ElementsMarker.AreaCalcShield)
                        {
                            XglColor col = new XglColor(_params.Viewer.AreaColor, _params.Viewer.AreaCalcAlpha);

                            _shaderProgram.SetUniform1(gl, "u_use_ext_color", summary.Marker == ElementsMarker.AreaCalcShield ? 1 : 0);
                            _shaderProgram.SetUniform4(gl, "u_ext_color", col.R, col.G, col.B, col.A);
                        }
                        else
                        if (summary.UseColor)
                        {
                            _shaderProgram.SetUniform1(gl, "u_use_ext_color", 1);
                            _shaderProgram.SetUniform4(gl, "u_ext_color", summary.Color.R, summary.Color.G, summary.Color.B, summary.Color.A);
                        }

                        // Linestyle
                        if (summary.LineStipple == true)
                        {
                            _shaderProgram.SetUniform1(gl, "u_dashSize", 10);
                            _shaderProgram.SetUniform1(gl, "u_gapSize", 10);
                        }
                        else
                        {
                            _shaderProgram.SetUniform1(gl, "u_dashSize", 0);
                            _shaderProgram.SetUniform1(gl, "u_gapSize", 0);
                        }
                        _shaderProgram.SetUniform1(gl, "u_thickness", summary.LineWidth);

                        // Settings
                        gl.Enable(OpenGL.GL_POLYGON_OFFSET_LINE);
                        gl.PolygonOffset(-1.0f, -1.0f);

                        // Poligoni pieni
                        gl.PolygonMode(OpenGL.GL_FRONT_AND_BACK, OpenGL.GL_FILL);
                        // Spigoli in wireframe
                        if (summary.Marker == ElementsMarker.Edges) gl.PolygonMode(OpenGL.GL_FRONT_AND_BACK, OpenGL.GL_LINE);

                        if (_params.Cad.Enabled)
                        {
                            DrawBlock(gl, blk, summary);
                        }
                        else
                        {
                            // DISEGNA
                            if (summary.Marker == ElementsMarker.Null ||
                                summary.Marker == ElementsMarker.Lines ||
                                summary.Marker == ElementsMarker.LineHovered ||
                                summary.Marker == ElementsMarker.Legend ||
                                summary.Marker == ElementsMarker.Text ||
                                ((summary.Marker == ElementsMarker.Axe) && _params.Viewer.ShowAxes) ||
                                ((summary.Marker == ElementsMarker.Mesh) && _params.Viewer.ShowMesh) ||
                                ((summary.Marker == ElementsMarker.Background) && _params.Viewer.ShowBackground) ||
                                ((summary.Marker == ElementsMarker.AreaCalc || summary.Marker == ElementsMarker.AreaCalcShield) && _params.Viewer.ShowAreaCalc) ||
                                ((summary.Marker == ElementsMarker.GraduatedScale || summary.Marker == ElementsMarker.GradScaleText) && _params.Viewer.ShowGradation) ||
                                ((summary.Marker == ElementsMarker.Shape3D || summary.Marker == ElementsMarker.Edges) && _params.Show3DShapes) ||
                                ((summary.Marker == ElementsMarker.Grid)) ||
                                ((summary.Marker == ElementsMarker.Plant) && _params.Viewer.ShowPlant)
                                )
                            {

                                bool drawcall = true;

                                if (_enabled_tags.Count > 0)
                                    drawcall &= (_enabled_tags.IndexOf(summary.Tag) > -1) || (summary.Tag == null);

                                if (drawcall)
                                    DrawBlock(gl, blk, summary);

                            }
                        }
                    }
                }

                // Store previous model view matrix
                vp.PrevViewModelMtx = vp.ViewMtx;

                // Unbind
                _shaderProgram.Unbind(gl);

                #endregion FIRST PASS RENDERING
            }
            #endregion VIEWPORTS CLOSURE
        }

        private unsafe void RebuildIndex(OpenGL gl, XglDataBlock blk, XglDrawArrayInfos summary, vec3 eye)
        {
            // Scudo trasparente
            try
            {
                if (summary.Marker == ElementsMarker.AreaCalcShield || summary.Marker == ElementsMarker.Shape3D)
                {
                    bool found = false;
                    int idx = 0;
                    for (int cont = 0; cont < blk.SigleBuffers.Count; cont++)
                    {
                        if (blk.SigleBuffers[cont] is XglVertexBuffer) {
                            if ((blk.SigleBuffers[cont] as XglVertexBuffer).Marker == ElementsMarker.AreaCalcShield ||
                            summary.Marker == ElementsMarker.Shape3D)
                            {
                                found = true;
                                break;
                            }
                        }
                        idx++;
                    }
                    if (!found) return;
                    IntPtr vptr = (blk.SigleBuffers[idx] as XglVertexBuffer).Pointer;
                    IntPtr iptr = (blk.SigleBuffers[idx + 3] as XglIndexBuffer).Pointer;

                    if (vptr == IntPtr.Zero || iptr == IntPtr.Zero) return;

                    float* vrt = (float*)vptr.ToPointer();
                    uint* idx_ar = (uint*)iptr.ToPointer();

                    // Prendo il count dell'array degli indici

                    int count = (blk.SigleBuffers[idx + 3] as XglIndexBuffer).Count;
                    List<XglRearrangeIndex> list = new List<XglRearrangeIndex>();
                    if (count % 3 != 0) return;

                    for (int cont = 0; cont < count; cont += 2, cont++)
                    {
                        uint i1 = idx_ar[cont];
                        uint i2 = idx_ar[cont + 1];
                        uint i3 = idx_ar[cont + 2];

                        uint rX1 = i1 * 3;
                        uint rY1 = i2 * 3;
                        uint rZ1 = i3 * 3;

                        vec3 p1 = new vec3(vrt[rX1], vrt[rX1 + 1], vrt[rX1 + 2]);
                        vec3 p2 = new vec3(vrt[rY1], vrt[rY1 + 1], vrt[rY1 + 2]);
                        vec3 p3 = new vec3(vrt[rZ1], vrt[rZ1 + 1], vrt[rZ1 + 2]);

                        float d = XglHelper.magnitude(((p1 + p2 + p3) / 3) - eye);

                        list.Add(new XglRearrangeIndex(d, i1, i2, i3));
                    }

                    // Riordino
                    int idxarray = 0;
                    foreach (XglRearrangeIndex itm in list.OrderBy(i => i.dist))
                    {
                        idx_ar[idxarray] = itm.i1;
                        idx_ar[idxarray + 1] = itm.i2;
                        idx_ar[idxarray + 2] = itm.i3;
                        idxarray += 3;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void DrawBlock(OpenGL gl, XglDataBlock blk, XglDrawArrayInfos summary)
        {
            try
            {
                blk.DataBuffer[summary.VBAIndex].Bind(gl);
#if DEBUG
                ClearErrors();
#endif
                if (summary.UseIndices)
                    gl.DrawElements((uint)summary.Mode, summary.IndicesSize, OpenGL.GL_UNSIGNED_INT, IntPtr.Zero);
                else
                    gl.DrawArrays((uint)summary.Mode, summary.First, summary.Count);

#if DEBUG
                // test per sganciare a breakpoint
                if (IfErrors(out string error)) throw new Exception(error);
#endif

                blk.DataBuffer[summary.VBAIndex].Unbind(gl);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// SetViewPortProjection
        /// </summary>
        /// <param name="gl"></param>
        public void SetViewPortProjectionTranslate(OpenGL gl, XglDrawBoxParameters scparams, XglViewPort vp)
        {
            SetViewPort(gl, vp);
            SetProjection(gl, vp, scparams);
            SetTranslate(gl, vp, scparams);
        }

        /// <summary>
        /// SetViewPort
        /// </summary>
        /// <param name="gl"></param>
        public void SetViewPort(OpenGL gl, XglViewPort vp)
        {
            gl.Viewport((int)vp.Left, (int)vp.Bottom, (int)vp.Width, (int)vp.Height);
        }

        /// <summary>
        /// SetProjection
        /// </summary>
        /// <param name="gl"></param>
        private void SetProjection(OpenGL gl, XglViewPort vp, XglDrawBoxParameters scparams, XglPoints points = null)
        {
            // Escape
            if (_params == null) return;

            // Prospettica non richiede scale
            if (scparams.ShowPerspective)
            {
                vp.ProjectionMtx = glm.perspective(XglHelper.Rad(scparams.FOV), vp.AspectRatio, vp.Frustum.Near, vp.Frustum.Far);
            }
            else
                if (vp.EnableScaling)
            { // Ortografica richiede scale
                float abssize = 1;
                float width = vp.Frustum.Size.Width / abssize;
                float height = vp.Frustum.Size.Height / abssize;
                float left = vp.Frustum.Size.X;
                float right = left + width;
                float top = vp.Frustum.Size.Y;
                float bottom = top + height;
                vp.ProjectionMtx = glm.ortho(left, right, top, bottom, vp.Frustum.Near, vp.Frustum.Far);
            }
            else // Ortografica senza scale
                vp.ProjectionMtx = glm.ortho(
                    vp.Frustum.Size.X,  // left
                    vp.Frustum.Size.Width, // right
                    vp.Frustum.Size.Y, // bottom
                    vp.Frustum.Size.Height, // top
                    vp.Frustum.Near, // near
                    vp.Frustum.Far //far
                    );
        }

        private void SetScale(OpenGL gl, XglViewPort vp, XglDrawBoxParameters scparams)
        {
            // Escape
            if (!vp.EnableScaling) return;
            // Set scale
            vp.ViewMtx = glm.scale(vp.ViewMtx, new vec3(_params.Transform.Scale, _params.Transform.Scale, _params.Transform.Scale));
        }

        /// <summary>
        /// SetTranslate
        /// </summary>
        /// <param name="gl"></param>
        private void SetTranslate(OpenGL gl, XglViewPort vp, XglDrawBoxParameters scparams, XglPoints points = null)
        {
            // Escape
            if (_params == null) return;
            // Escape
            if (!vp.EnableTranslation) return;
            // Set translation
            vp.ViewMtx = glm.translate(vp.ViewMtx, new vec3(_params.Transform.T.Vec3()));
        }

        /// <summary>
        ///
        /// </summary>
        /// <param name="gl"></param>
        private void SetRotation(OpenGL gl, XglViewPort vp, XglDrawBoxParameters scparams, XglPoints points, XglModesCollection modes, XglArcBall arcball)
        {
            if (!vp.EnableRotation) return;

            // Tranformation mode uses arcball
            bool newCart = modes.Exists(EditMode.ArcRotate);

            // ArcBall Transformation
            if (newCart)
            {
                if (!arcball.Active)
                {
                    // Cattura la scena corrente
                    mat4 correntMtx = vp.ModelMtx * vp.ViewMtx;

                    // Riporta la matrice alla condizione iniziale
                    // X rotation
                    vp.ViewMtx = glm.rotate(vp.ViewMtx, XglHelper.Rad(_params.Transform.R.X), new vec3(1.0f, 0.0f, 0.0f));
                    // Y rotation
                    vp.ViewMtx = glm.rotate(vp.ViewMtx, XglHelper.Rad(_params.Transform.R.Y), new vec3(0.0f, 1.0f, 0.0f));
                    // Z rotation
                    vp.ViewMtx = glm.rotate(vp.ViewMtx, XglHelper.Rad(_params.Transform.R.Z), new vec3(0.0f, 0.0f, 1.0f));

                    // Ristabilisce la curr matrix solo con modifiche eseguite nella ri-rotazione
                    correntMtx = vp.ModelMtx * vp.ViewMtx;

                    arcball.LastRotationMatrix = XglHelper.CastMatrix(correntMtx, 3);
                    arcball.TrasformMatrix = XglHelper.CastMatrix(correntMtx, 4);
                    arcball.Active = true;
                }

                arcball.TransformMatrix(gl);
                XglHelper.GetAngles(XglHelper.CastMatrix(arcball.TrasformMatrix), out float x, out float y, out float z);
                _params.Transform.R.X = x;
                _params.Transform.R.Y = y;
                _params.Transform.R.Z = z;
            }
            arcball.Active = newCart;

            bool concur_cond = !_params.OriginRotation;
            bool rot_center_set = vp.Name == ViewPortNames.CadScreen || vp.Name == ViewPortNames.ViewerScreen;
            float tb_centering = 1.0f;

            if (concur_cond && rot_center_set)
            {
                // Porta il punto di vista del mouse nel centro del mondo: qua si operano tutte le rotazioni
                vp.GravityCenter = new vec3(points.DrawCenter.X, points.DrawCenter.Y, points.DrawCenter.Z);
                vp.ViewMtx = glm.translate(vp.ViewMtx, vp.GravityCenter * tb_centering);
            }
            // X rotation
            vp.ViewMtx = glm.rotate(vp.ViewMtx, XglHelper.Rad(_params.Transform.R.X), new vec3(1.0f, 0.0f, 0.0f));
            // Y rotation
            vp.ViewMtx = glm.rotate(vp.ViewMtx, XglHelper.Rad(_params.Transform.R.Y), new vec3(0.0f, 1.0f, 0.0f));
            // Z rotation
            vp.ViewMtx = glm.rotate(vp.ViewMtx, XglHelper.Rad(_params.Transform.R.Z), new vec3(0.0f, 0.0f, 1.0f));

            if (concur_cond && rot_center_set)
                vp.ViewMtx = glm.translate(vp.ViewMtx, (-1.0f) * vp.GravityCenter * tb_centering);
        }

        /// <summary>
        /// Ricava le coordinate mondo di un punto di schermo
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public override XglVertex GetWorldCoords(float x, float y, float z, ViewPortNames viewport)
        {
            XglViewPort curr_vp = _viewports[viewport];

            mat4 current_world_mtx = curr_vp.ModelMtx * curr_vp.ViewMtx;

            if (z < 0 || z > 1) z = 0;

            vec3 coords = XglHelper.GetWorldCoords(new vec3(x, y, z), current_world_mtx, curr_vp.ProjectionMtx, curr_vp.GetVPVector());
            return new XglVertex(coords[0], coords[1], coords[2]);
        }

        /// <summary>
        /// Ricava le coordinate mondo di un punto di schermo
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public override vec3 GetScreenCoords(float x, float y, float z, ViewPortNames viewport)
        {
            XglViewPort cur_vp = _viewports[viewport];

            mat4 current_world_mtx = cur_vp.ModelMtx * cur_vp.ViewMtx;

            return XglHelper.GetScreenCoords(new vec3(x, y, z), current_world_mtx, cur_vp.ProjectionMtx, cur_vp.GetVPVector());
        }

        /// <summary>
        /// GetRayPickingVec
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public XglLine GetRayPickingVec(int x, int y, ViewPortNames viewport, bool showDebug = false)
        {
            XglViewPort cur_vp = _viewports[viewport];

            mat4 current_world_mtx = cur_vp.ModelMtx * cur_vp.ViewMtx;

            XglHelper.GetRayPickingVec(new vec3(x, y, 0), current_world_mtx, cur_vp.ProjectionMtx, cur_vp.GetVPVector(), out vec3 s, out vec3 e);

            return new XglLine(new XglVertex(s), new XglVertex(e));
        }

        /// <summary>
        /// Ricava la meta del raggio parallelo perpendicolare al vertice su ogni view port
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public override vec3 GetPointOnPlaneZ(float x, float y, float z, ViewPortNames viewport)
        {
            XglViewPort cur_vp = _viewports[viewport];

            float mousex = (float)x;
            float mousey = (float)(cur_vp.GetVPVector()[3] - y); // -... E' LA PROIEZIONE Y ORIGINE ALTO

            mat4 current_world_mtx = cur_vp.ModelMtx * cur_vp.ViewMtx;

            vec3 start = glm.unProject(new vec3(mousex, mousey, 0), current_world_mtx, cur_vp.ProjectionMtx, cur_vp.GetVPVector());
            vec3 end = glm.unProject(new vec3(mousex, mousey, 1), current_world_mtx, cur_vp.ProjectionMtx, cur_vp.GetVPVector());
            return XglHelper.GetPointIn3DSegment(start, end, z);

        }

        /// <summary>
        /// Calcola i punti sul raggio
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="viewport"></param>
        /// <param name="size"></param>
        /// <param name="num_points"></param>
        /// <returns></returns>
        public List<XglPoint3D> GetPointsOnRay(float x, float y, ViewPortNames viewport, float size, int num_points)
        {
            List<XglPoint3D> ret = new List<XglPoint3D>();

            float d = size / num_points;
            // Calcolo l'inizio del segmento dalla meta dell'origine
            float start = 0.5f - (size / 2.0f);

            XglViewPort cur_vp = _viewports[viewport];

            float mousex = (float)x;
            float mousey = (float)(cur_vp.GetVPVector()[3] - y);

            mat4 current_world_mtx = cur_vp.ModelMtx * cur_vp.ViewMtx;

            for (int idx = 0; idx < num_points; idx++)
            {
                vec3 point = glm.unProject(new vec3(mousex, mousey, start + (idx * d)), current_world_mtx, cur_vp.ProjectionMtx, cur_vp.GetVPVector());
                ret.Add(new XglPoint3D(point));
            }

            return ret;
        }

        /// <summary>
        /// Riporta il colore puro del valore sotto il mouse
        /// </summary>
        /// <param name="vp"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public System.Drawing.Color GetPickedColorUnderMouse(int x, int y, ViewPortNames viewport)
        {
            vec4 vp = _viewports[viewport].GetVPVector();
            int yy = (int)vp[3] - y;

            OpenGL gl = _glcontrol.OpenGL;

            byte[] data = new byte[3];
            gl.ReadPixels(x, yy, 1, 1, OpenGL.GL_RGB, OpenGL.GL_UNSIGNED_BYTE, data);
            return System.Drawing.Color.FromArgb(data[0], data[1], data[2]);
        }

        /// <summary>
        /// Ritorna il valore di profondita del solido puntato dalle coordinate del mouse
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public float GetZDepth(int x, int y)
        {
            OpenGL gl = _glcontrol.OpenGL;

            byte[] data = new byte[4];
            gl.ReadPixels(x, y, 1, 1, OpenGL.GL_DEPTH_COMPONENT, OpenGL.GL_FLOAT, data);
            return BitConverter.ToSingle(data, 0);
        }
        #endregion PUBLIC METHODS
    }
}
