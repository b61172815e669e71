using System;
using System.Collections.Generic;
using System.Numerics;
using A;
using PRIROBEXLibrary.Classes.Matrix;

namespace ValvoZa.Classes.Support
{
    /// <summary>AC result grid with the three field components and the normal component.</summary>
    [Serializable]
    public class PostProVectorAC : YCX
    {
        public List<CompactMatrix> FieldX { get; set; }
        public List<CompactMatrix> FieldY { get; set; }
        public List<CompactMatrix> FieldZ { get; set; }
        public List<CompactMatrix> FieldNormal { get; set; }
        public Complex[,] FieldXArray { get; set; }
        public Complex[,] FieldYArray { get; set; }
        public Complex[,] FieldZArray { get; set; }
        public Complex[,] FieldNormalArray { get; set; }

        /// <summary>
        /// Fills the grid from a calculation plane (FD_AC_EF's override calls it first). Nothing
        /// calls it and what the base takes from the plane is nowhere to be read, so it is not
        /// supported.
        /// </summary>
        public virtual void SetPlaneStuff(CalcPlane calcPlane)
        {
            throw new NotSupportedException();
        }
    }
}
