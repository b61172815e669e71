using System;
using GlmNet;
using SharpGL;
using SharpGL.SceneGraph;

namespace XglLibrary.Classes.ArcBall
{
    /// <summary>
    /// Arcball rotation: a press and a drag on the control are mapped onto a unit sphere, and the
    /// rotation carrying the first point to the second is put on top of the rotation held at the
    /// press. The matrices are indexed [column, row], as XglHelper.CastMatrix writes them.
    /// </summary>
    public class XglArcBall
    {
        private float _adjustWidth = 1f;
        private float _adjustHeight = 1f;
        private vec3 _start;
        private bool _dragging;
        private Matrix _thisRotation;

        /// <summary>Set by the scene while the arcball drives the rotation.</summary>
        public bool Active { get; set; }

        /// <summary>3 x 3 rotation held when the drag started.</summary>
        public Matrix LastRotationMatrix { get; set; } = Identity(3);

        /// <summary>4 x 4 transformation whose rotation part follows the drag.</summary>
        public Matrix TrasformMatrix { get; set; } = Identity(4);

        public void SetBounds(float width, float height)
        {
            _adjustWidth = 1f / ((width - 1f) * 0.5f);
            _adjustHeight = 1f / ((height - 1f) * 0.5f);
        }

        public void MouseDown(int x, int y)
        {
            LastRotationMatrix = Rotation3(TrasformMatrix);
            _thisRotation = null;
            _start = MapToSphere(x, y);
            _dragging = true;
        }

        public void MouseMove(int x, int y)
        {
            if (!_dragging) return;
            vec3 end = MapToSphere(x, y);
            vec3 perp = glm.cross(_start, end);
            // Quaternion (perp, dot): points too close together give no rotation.
            float qx = 0, qy = 0, qz = 0, qw = 1;
            if (Math.Sqrt(glm.dot(perp, perp)) > 1e-5)
            {
                qx = perp.x; qy = perp.y; qz = perp.z; qw = glm.dot(_start, end);
            }
            _thisRotation = Multiply(FromQuaternion(qx, qy, qz, qw), LastRotationMatrix);
        }

        public void MouseUp(int x, int y)
        {
            _dragging = false;
        }

        /// <summary>
        /// Puts the dragged rotation into TrasformMatrix, keeping its scale (the length of each
        /// column) and translation; the scene reads the angles back from it.
        /// </summary>
        public void TransformMatrix(OpenGL gl)
        {
            if (_thisRotation == null) return;
            for (int c = 0; c < 3; c++)
            {
                double scale = Math.Sqrt(TrasformMatrix[c, 0] * TrasformMatrix[c, 0] + TrasformMatrix[c, 1] * TrasformMatrix[c, 1] + TrasformMatrix[c, 2] * TrasformMatrix[c, 2]);
                for (int r = 0; r < 3; r++) TrasformMatrix[c, r] = _thisRotation[c, r] * scale;
            }
        }

        private vec3 MapToSphere(int x, int y)
        {
            float px = x * _adjustWidth - 1f;
            float py = 1f - y * _adjustHeight;
            float length = px * px + py * py;
            if (length > 1f)
            {
                float norm = (float)(1.0 / Math.Sqrt(length));
                return new vec3(px * norm, py * norm, 0);
            }
            return new vec3(px, py, (float)Math.Sqrt(1f - length));
        }

        private static Matrix Identity(int size)
        {
            var m = new Matrix(size, size);
            for (int i = 0; i < size; i++) m[i, i] = 1;
            return m;
        }

        /// <summary>The rotation part with each column scaled back to unit length.</summary>
        private static Matrix Rotation3(Matrix m)
        {
            var r = new Matrix(3, 3);
            for (int c = 0; c < 3; c++)
            {
                double scale = Math.Sqrt(m[c, 0] * m[c, 0] + m[c, 1] * m[c, 1] + m[c, 2] * m[c, 2]);
                for (int i = 0; i < 3; i++) r[c, i] = scale == 0 ? 0 : m[c, i] / scale;
            }
            return r;
        }

        private static Matrix FromQuaternion(double x, double y, double z, double w)
        {
            double n = x * x + y * y + z * z + w * w;
            double s = n > 0 ? 2.0 / n : 0;
            var m = new Matrix(3, 3);
            // [column, row]
            m[0, 0] = 1 - (y * y + z * z) * s; m[1, 0] = (x * y - w * z) * s; m[2, 0] = (x * z + w * y) * s;
            m[0, 1] = (x * y + w * z) * s; m[1, 1] = 1 - (x * x + z * z) * s; m[2, 1] = (y * z - w * x) * s;
            m[0, 2] = (x * z - w * y) * s; m[1, 2] = (y * z + w * x) * s; m[2, 2] = 1 - (x * x + y * y) * s;
            return m;
        }

        private static Matrix Multiply(Matrix a, Matrix b)
        {
            var m = new Matrix(3, 3);
            for (int c = 0; c < 3; c++)
                for (int r = 0; r < 3; r++)
                    for (int k = 0; k < 3; k++) m[c, r] += a[k, r] * b[c, k];
            return m;
        }
    }
}
