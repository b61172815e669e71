// Stand-in for the outside library GlmNet (GLM maths for .NET): the glm functions, real maths as in GLM.
using System;

namespace GlmNet
{
    public static class glm
    {
        public static float radians(float degrees) => degrees * (float)Math.PI / 180f;

        public static float dot(vec3 a, vec3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static vec3 cross(vec3 a, vec3 b) => new vec3(a.y * b.z - b.y * a.z, a.z * b.x - b.z * a.x, a.x * b.y - b.x * a.y);
        public static vec3 normalize(vec3 v) => v / (float)Math.Sqrt(dot(v, v));

        public static mat4 translate(mat4 m, vec3 v)
        {
            mat4 r = new mat4(m[0], m[1], m[2], m[3]);
            r[3] = m[0] * v.x + m[1] * v.y + m[2] * v.z + m[3];
            return r;
        }

        public static mat4 scale(mat4 m, vec3 v) => new mat4(m[0] * v.x, m[1] * v.y, m[2] * v.z, m[3]);

        /// <summary>Rotation by angle (radians) about axis v, applied after m.</summary>
        public static mat4 rotate(mat4 m, float angle, vec3 v)
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            vec3 axis = normalize(v);
            vec3 t = axis * (1 - c);
            var r = new mat3(
                new vec3(c + t.x * axis.x, t.x * axis.y + s * axis.z, t.x * axis.z - s * axis.y),
                new vec3(t.y * axis.x - s * axis.z, c + t.y * axis.y, t.y * axis.z + s * axis.x),
                new vec3(t.z * axis.x + s * axis.y, t.z * axis.y - s * axis.x, c + t.z * axis.z));
            return new mat4(
                m[0] * r[0, 0] + m[1] * r[0, 1] + m[2] * r[0, 2],
                m[0] * r[1, 0] + m[1] * r[1, 1] + m[2] * r[1, 2],
                m[0] * r[2, 0] + m[1] * r[2, 1] + m[2] * r[2, 2],
                m[3]);
        }

        public static mat4 ortho(float left, float right, float bottom, float top, float zNear, float zFar)
        {
            var r = mat4.identity();
            r[0, 0] = 2 / (right - left);
            r[1, 1] = 2 / (top - bottom);
            r[2, 2] = -2 / (zFar - zNear);
            r[3, 0] = -(right + left) / (right - left);
            r[3, 1] = -(top + bottom) / (top - bottom);
            r[3, 2] = -(zFar + zNear) / (zFar - zNear);
            return r;
        }

        /// <summary>fovy in radians.</summary>
        public static mat4 perspective(float fovy, float aspect, float zNear, float zFar)
        {
            float tanHalf = (float)Math.Tan(fovy / 2);
            var r = new mat4(0);
            r[0, 0] = 1 / (aspect * tanHalf);
            r[1, 1] = 1 / tanHalf;
            r[2, 2] = -(zFar + zNear) / (zFar - zNear);
            r[2, 3] = -1;
            r[3, 2] = -(2 * zFar * zNear) / (zFar - zNear);
            return r;
        }

        public static mat4 lookAt(vec3 eye, vec3 center, vec3 up)
        {
            vec3 f = normalize(center - eye);
            vec3 s = normalize(cross(f, up));
            vec3 u = cross(s, f);
            var r = mat4.identity();
            r[0, 0] = s.x; r[1, 0] = s.y; r[2, 0] = s.z;
            r[0, 1] = u.x; r[1, 1] = u.y; r[2, 1] = u.z;
            r[0, 2] = -f.x; r[1, 2] = -f.y; r[2, 2] = -f.z;
            r[3, 0] = -dot(s, eye);
            r[3, 1] = -dot(u, eye);
            r[3, 2] = dot(f, eye);
            return r;
        }

        public static vec3 project(vec3 obj, mat4 model, mat4 proj, vec4 viewport)
        {
            vec4 t = proj * (model * new vec4(obj, 1));
            t = t / t.w;
            t = t * 0.5f + 0.5f;
            t.x = t.x * viewport[2] + viewport[0];
            t.y = t.y * viewport[3] + viewport[1];
            return new vec3(t);
        }

        public static vec3 unProject(vec3 win, mat4 model, mat4 proj, vec4 viewport)
        {
            mat4 inv = inverse(proj * model);
            var t = new vec4(win, 1);
            t.x = (t.x - viewport[0]) / viewport[2];
            t.y = (t.y - viewport[1]) / viewport[3];
            t = t * 2 - 1;
            vec4 obj = inv * t;
            return new vec3(obj / obj.w);
        }

        public static mat4 inverse(mat4 m)
        {
            var a = Invert(m.to_array(), 4);
            var r = new mat4(0);
            for (int c = 0; c < 4; c++) for (int i = 0; i < 4; i++) r[c, i] = a[c * 4 + i];
            return r;
        }

        public static mat3 inverse(mat3 m)
        {
            var a = Invert(m.to_array(), 3);
            var r = new mat3(0);
            for (int c = 0; c < 3; c++) for (int i = 0; i < 3; i++) r[c, i] = a[c * 3 + i];
            return r;
        }

        // Gauss-Jordan with partial pivoting on an n x n column-major array; a singular matrix gives non-finite values.
        private static float[] Invert(float[] src, int n)
        {
            // This stub runs the elimination in double and rounds to float only when copying the
            // result out, so its inverse can differ in the last bits from GLM, whose inverse of a
            // float matrix works in float throughout.
            var a = new double[n, 2 * n];
            for (int c = 0; c < n; c++) for (int i = 0; i < n; i++) a[i, c] = src[c * n + i];
            for (int i = 0; i < n; i++) a[i, n + i] = 1;
            for (int col = 0; col < n; col++)
            {
                int p = col;
                for (int i = col + 1; i < n; i++) if (Math.Abs(a[i, col]) > Math.Abs(a[p, col])) p = i;
                for (int k = 0; k < 2 * n; k++) { var tmp = a[col, k]; a[col, k] = a[p, k]; a[p, k] = tmp; }
                double d = a[col, col];
                for (int k = 0; k < 2 * n; k++) a[col, k] /= d;
                for (int i = 0; i < n; i++)
                {
                    if (i == col) continue;
                    double f = a[i, col];
                    if (f != 0) for (int k = 0; k < 2 * n; k++) a[i, k] -= f * a[col, k];
                }
            }
            var r = new float[n * n];
            for (int c = 0; c < n; c++) for (int i = 0; i < n; i++) r[c * n + i] = (float)a[i, n + c];
            return r;
        }
    }
}
