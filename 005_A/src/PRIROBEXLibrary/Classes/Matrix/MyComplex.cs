using System;
using System.Numerics;

namespace PRIROBEXLibrary.Classes.Matrix
{
    /// <summary>A complex number that serializes as its real and imaginary parts.</summary>
    [Serializable]
    public class MyComplex
    {
        public double Real { get; set; }
        public double Imaginary { get; set; }

        public MyComplex() { }

        public MyComplex(Complex value)
        {
            Real = value.Real;
            Imaginary = value.Imaginary;
        }

        public Complex ToComplex() => new Complex(Real, Imaginary);

        /// <summary>The value as a <see cref="Complex"/> (the name some callers use).</summary>
        public Complex O() => ToComplex();

        /// <summary>The value times a real factor, as a new MyComplex (CalcInfosEF stores field values per unit current with it).</summary>
        public MyComplex Scale(double factor) => new MyComplex(ToComplex() * factor);
    }
}
