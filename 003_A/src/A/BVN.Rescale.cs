using System.Numerics;
using ValvoZa.Classes.Support;

namespace A
{
    public static partial class BVN
    {
        // Line results rescaled from the injected current they were computed for to a new one
        // (BVN.ResultScaling, which scales every other result by the same ratio newCurrent / oldCurrent): the
        // field values are multiplied by the ratio, the point coordinates and distances are kept.

        /// <summary>Touch/step line results: reference, step, touch and prospective voltages and the field.</summary>
        public static FD_LC_TSV AN(FD_LC_TSV results, double oldCurrent, double newCurrent)
        {
            Scale(newCurrent / oldCurrent, results.FieldArray, results.Vrif, results.Us, results.Ut, results.Ust, results.Uss);
            return results;
        }

        /// <summary>Magnetic field line results: the field and its x, y, z components.</summary>
        public static FD_LC_MF NN(FD_LC_MF results, double oldCurrent, double newCurrent)
        {
            ScaleField(results, newCurrent / oldCurrent);
            return results;
        }

        /// <summary>Electric field line results: the field and its x, y, z components (BVN.ResultScaling scales the air-interface values itself).</summary>
        public static FD_LC_EF XN(FD_LC_EF results, double oldCurrent, double newCurrent)
        {
            ScaleField(results, newCurrent / oldCurrent);
            return results;
        }

        /// <summary>Time-domain touch/step line results: potential, touch and step voltages.</summary>
        public static TD_LC_TSV FN(TD_LC_TSV results, double oldCurrent, double newCurrent)
        {
            Scale(newCurrent / oldCurrent, results.v2d, results.ust, results.ut, results.uss, results.us);
            return results;
        }

        /// <summary>Time-domain magnetic field line results.</summary>
        public static TD_LC_MF JN(TD_LC_MF results, double oldCurrent, double newCurrent)
        {
            Scale(newCurrent / oldCurrent, results.b2d);
            return results;
        }

        static void ScaleField(PostProBaseLC results, double k)
        {
            Scale(k, results.FieldArray, results.FieldXArray, results.FieldYArray, results.FieldZArray);
        }

        // Arrays not computed (null) are left as they are.
        static void Scale(double k, params Complex[][] arrays)
        {
            foreach (Complex[] values in arrays)
                for (int i = 0; values != null && i < values.Length; i++)
                    values[i] *= k;
        }

        static void Scale(double k, params double[][] arrays)
        {
            foreach (double[] values in arrays)
                for (int i = 0; values != null && i < values.Length; i++)
                    values[i] *= k;
        }
    }
}
