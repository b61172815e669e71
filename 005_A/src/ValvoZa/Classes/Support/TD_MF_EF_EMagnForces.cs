using System;

namespace ValvoZa.Classes.Support
{
    /// <summary>
    /// Time-domain fields, currents, voltages and forces; each array is two-dimensional.
    /// </summary>
    [Serializable]
    public class TD_MF_EF_EMagnForces
    {

        #region Properties

        /// <summary>
        /// Static, so it is shared by every instance and is not part of one instance's state.
        /// </summary>
        public static A.JLX SelectOneLine3D { get; set; }

        public A.CRX PlotFlags { get; set; }

        public double[,] JdispElem_TD { get; set; }
        public double[,] Ielem_TD { get; set; }
        public double[,] Uelem_TD { get; set; }
        /// <summary>
        /// Magnitude array with x, y and z parts beside it; nothing here keeps the magnitude
        /// matching its parts.
        /// </summary>
        public double[,] B3d_TD { get; set; } // B
        public double[,] B3d_x_TD { get; set; } // B
        public double[,] B3d_y_TD { get; set; } // B
        public double[,] B3d_z_TD { get; set; } // B
        public double[,] E3d_TD { get; set; } // E_in_pu
        public double[,] E3d_x_TD { get; set; } // E_in_pu
        public double[,] E3d_y_TD { get; set; } // E_in_pu
        public double[,] E3d_z_TD { get; set; } // E_in_pu
        public double[,] FmodMagn_TD { get; set; } // Magn Forces module
        public double[,] FxMagn_TD { get; set; } // Magn Forces x
        public double[,] FyMagn_TD { get; set; } // Magn Forces y
        public double[,] FzMagn_TD { get; set; } // Magn Forces z
        public double[,] FmodEle_TD { get; set; } // Electrodynamic Forces module
        public double[,] FxEle_TD { get; set; } // Electrodynamic Forces x
        public double[,] FyEle_TD { get; set; } // Electrodynamic Forces y
        public double[,] FzEle_TD { get; set; } // Electrodynamic Forces z
        /// <summary>
        /// Sum of the magnetic and electrodynamic forces; it is stored, not computed here, so it
        /// only matches the two sets if the caller keeps them in step.
        /// </summary>
        public double[,] FmodSum_TD { get; set; } // Sum of Magn + Electro Forces module
        public double[,] FxSum_TD { get; set; } // Sum of Magn + Electro Forces x
        public double[,] FySum_TD { get; set; } // Sum of Magn + Electro Forces y
        public double[,] FzSum_TD { get; set; } // Sum of Magn + Electro Forces z
        #endregion
    }
}
