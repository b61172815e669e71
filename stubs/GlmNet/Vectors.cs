// Stand-in for the outside library GlmNet (GLM maths for .NET): vectors with real arithmetic.
using System;

namespace GlmNet
{
    public struct vec3
    {
        public float x, y, z;
        public vec3(float s) { x = y = z = s; }
        public vec3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public vec3(vec3 v) { x = v.x; y = v.y; z = v.z; }
        public vec3(vec4 v) { x = v.x; y = v.y; z = v.z; }
        public float this[int i]
        {
            get { switch (i) { case 0: return x; case 1: return y; case 2: return z; default: throw new IndexOutOfRangeException(); } }
            set { switch (i) { case 0: x = value; break; case 1: y = value; break; case 2: z = value; break; default: throw new IndexOutOfRangeException(); } }
        }
        public static vec3 operator +(vec3 a, vec3 b) => new vec3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static vec3 operator -(vec3 a, vec3 b) => new vec3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static vec3 operator -(vec3 a, float s) => new vec3(a.x - s, a.y - s, a.z - s);
        public static vec3 operator *(vec3 a, vec3 b) => new vec3(a.x * b.x, a.y * b.y, a.z * b.z);
        public static vec3 operator *(vec3 a, float s) => new vec3(a.x * s, a.y * s, a.z * s);
        public static vec3 operator *(float s, vec3 a) => a * s;
        public static vec3 operator /(vec3 a, float s) => new vec3(a.x / s, a.y / s, a.z / s);
        public static bool operator ==(vec3 a, vec3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(vec3 a, vec3 b) => !(a == b);
        public override bool Equals(object obj) => obj is vec3 v && this == v;
        public override int GetHashCode() => x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2);
    }

    public struct vec4
    {
        public float x, y, z, w;
        public vec4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public vec4(vec3 v, float w) { x = v.x; y = v.y; z = v.z; this.w = w; }
        public float this[int i]
        {
            get { switch (i) { case 0: return x; case 1: return y; case 2: return z; case 3: return w; default: throw new IndexOutOfRangeException(); } }
            set { switch (i) { case 0: x = value; break; case 1: y = value; break; case 2: z = value; break; case 3: w = value; break; default: throw new IndexOutOfRangeException(); } }
        }
        public static vec4 operator +(vec4 a, vec4 b) => new vec4(a.x + b.x, a.y + b.y, a.z + b.z, a.w + b.w);
        public static vec4 operator +(vec4 a, float s) => new vec4(a.x + s, a.y + s, a.z + s, a.w + s);
        public static vec4 operator -(vec4 a, float s) => new vec4(a.x - s, a.y - s, a.z - s, a.w - s);
        public static vec4 operator *(vec4 a, float s) => new vec4(a.x * s, a.y * s, a.z * s, a.w * s);
        public static vec4 operator /(vec4 a, float s) => new vec4(a.x / s, a.y / s, a.z / s, a.w / s);
    }
}
