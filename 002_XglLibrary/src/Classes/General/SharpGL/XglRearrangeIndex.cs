/*
 * Value type pairing a float distance with three uint indices, all set together by its
 * constructor.
 */
namespace XglLibrary.Classes.General.SharpGL
{
    public struct XglRearrangeIndex
    {
        public float dist;
        public uint i1;
        public uint i2;
        public uint i3;

        public XglRearrangeIndex(float dist, uint i1, uint i2, uint i3)
        {
            this.dist = dist;
            this.i1 = i1;
            this.i2 = i2;
            this.i3 = i3;
        }
    }
}
