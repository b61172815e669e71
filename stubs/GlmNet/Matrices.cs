// Stand-in for the outside library GlmNet (GLM maths for .NET): column-major matrices with real arithmetic.
using System;

namespace GlmNet
{
    public struct mat3
    {
        private vec3[] cols;
        public mat3(float scale) { cols = new[] { new vec3(scale, 0, 0), new vec3(0, scale, 0), new vec3(0, 0, scale) }; }
        public mat3(vec3[] cols) { this.cols = new[] { cols[0], cols[1], cols[2] }; }
        public mat3(vec3 a, vec3 b, vec3 c) { cols = new[] { a, b, c }; }
        public static mat3 identity() => new mat3(1);
        public vec3 this[int column] { get => cols[column]; set => cols[column] = value; }
        public float this[int column, int row]
        {
            get => cols[column][row];
            set { var c = cols[column]; c[row] = value; cols[column] = c; }
        }
        public float[] to_array()
        {
            var r = new float[9];
            for (int c = 0; c < 3; c++) for (int i = 0; i < 3; i++) r[c * 3 + i] = cols[c][i];
            return r;
        }
        public static vec3 operator *(mat3 m, vec3 v) => m[0] * v.x + m[1] * v.y + m[2] * v.z;
        public static mat3 operator *(mat3 a, mat3 b) => new mat3(a * b[0], a * b[1], a * b[2]);
    }

    public struct mat4
    {
        private vec4[] cols;
        public mat4(float scale) { cols = new[] { new vec4(scale, 0, 0, 0), new vec4(0, scale, 0, 0), new vec4(0, 0, scale, 0), new vec4(0, 0, 0, scale) }; }
        public mat4(vec4[] cols) { this.cols = new[] { cols[0], cols[1], cols[2], cols[3] }; }
        public mat4(vec4 a, vec4 b, vec4 c, vec4 d) { cols = new[] { a, b, c, d }; }
        public static mat4 identity() => new mat4(1);
        public vec4 this[int column] { get => cols[column]; set => cols[column] = value; }
        public float this[int column, int row]
        {
            get => cols[column][row];
            set { var c = cols[column]; c[row] = value; cols[column] = c; }
        }
        public float[] to_array()
        {
            var r = new float[16];
            for (int c = 0; c < 4; c++) for (int i = 0; i < 4; i++) r[c * 4 + i] = cols[c][i];
            return r;
        }
        public static vec4 operator *(mat4 m, vec4 v) => m[0] * v.x + m[1] * v.y + m[2] * v.z + m[3] * v.w;
        public static mat4 operator *(mat4 a, mat4 b) => new mat4(a * b[0], a * b[1], a * b[2], a * b[3]);
        public static mat4 operator *(mat4 m, float s) => new mat4(m[0] * s, m[1] * s, m[2] * s, m[3] * s);
    }
}
