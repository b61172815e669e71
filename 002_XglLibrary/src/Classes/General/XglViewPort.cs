/*
 * Describes one rendering viewport: its name, index, placement and size, an aspect ratio kept in
 * step with width and height, switches for rotation, translation and scaling, a frustum, and
 * model, view and projection matrices that start as identity. GetVPVector packs left, bottom,
 * width and height in that order, and Identity resets the three main matrices.
 */
using GlmNet;

using SharpGL;

namespace XglLibrary.Classes.General
{
    public class XglViewPort
    {
        public int Index { get; set; }
        private float _bottom;
        private float _left;
        private float _width;
        private float _height;
        private vec3 _gravityCenter;

        public ViewPortNames Name { get; set; } = ViewPortNames.CadScreen;
        public float Bottom { get => _bottom; set => _bottom = value; }
        public float Left { get => _left; set => _left = value; }

        public float Width
        {
            get => _width;
            set
            {
                _width = value;
                // Recomputed on every width or height change; a zero height divides by 1 instead,
                // so 800 wide by 0 high gives 800 rather than infinity.
                AspectRatio = _width / ((_height == 0) ? 1 : _height);
            }
        }

        public float Height
        {
            get => _height;
            set
            {
                _height = value;
                AspectRatio = _width / ((_height == 0) ? 1 : _height);
            }
        }

        /// <summary>
        /// Can also be set directly, but the next width or height change overwrites it.
        /// </summary>
        public float AspectRatio { get; set; } = 1f;

        public bool Fixed { get; set; } //La caméra ne bouge pas (ex: ViewPort Info)

        private bool _enabled = true;

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value; ;
            }
        }

        public bool EnableRotation { get; set; } = true; //default
        public bool EnableTranslation { get; set; } = true; //default
        public bool EnableScaling { get; set; } = true; //default

        public XglFrustum Frustum { get; set; } = new XglFrustum();
        private mat4 _projectionMatrix = new mat4(1.0f);

        public mat4 ProjectionMtx
        {
            get => _projectionMatrix;
            set => _projectionMatrix = value;
        }

        private mat4 _viewMatrix = new mat4(1.0f);

        public mat4 ViewMtx
        {
            get => _viewMatrix; set => _viewMatrix = value;
        }

        private mat4 _modelMatrix = new mat4(1.0f);

        public mat4 ModelMtx
        {
            get => _modelMatrix; set => _modelMatrix = value;
        }

        /// <summary>
        /// Starts as identity like the other matrices, but Identity does not reset it.
        /// </summary>
        public mat4 PrevViewModelMtx { get; set; } = new mat4(1.0f);
        public vec3 GravityCenter { get => _gravityCenter; set => _gravityCenter = value; }

        public XglViewPort()
        {
        }

        public XglViewPort(int width, int height)
        {
            Init(width, height);
            AspectRatio = _width / ((_height == 0) ? 1 : _height);
        }

        public XglViewPort(ViewPortNames name, int width, int height)
        {
            Name = name;
            Init(width, height);
        }

        /// <summary>
        /// Writes the backing fields directly rather than through the setters; the division is in
        /// float because _width is float, so 1024 by 768 gives about 1.333 rather than 1.
        /// </summary>
        private void Init(int width, int height)
        {
            this._width = width;
            this._height = height;
            AspectRatio = this._width / ((this._height == 0) ? 1 : this._height);
        }

        public vec4 GetVPVector()
        {
            return new vec4(_left, _bottom, _width, _height);
        }

        public void Identity()
        {
            _modelMatrix = mat4.identity();
            _viewMatrix = mat4.identity();
            _projectionMatrix = mat4.identity();
        }

        /// <summary>
        /// Near and far are stored multiplied by 10, so near 0.1 and far 100 become 1 and 1000, and
        /// anyone reading Frustum sees the scaled values; the rectangle is stored as given.
        /// </summary>
        public void SetFrustum(float x, float y, float w, float h, float near, float far, bool applyFix = false)
        {
            Frustum.Size = new System.Drawing.RectangleF(x, y, w, h);
            Frustum.Near = near * 10;
            Frustum.Far = far * 10;
            Frustum.Fixed = applyFix;
        }
    }
}
