using System;
using System.Numerics;
using A;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace ValvoZa.Classes.Support
{
    /// <summary>
    /// Estructura genérica para almacenar las coordenadas x, y y z
    /// </summary>
    [Serializable]
    public class PostProBaseLC
    {
        public double Freq { get; set; }
        public double Time { get; set; }
        public Complex[] FieldArray { get; set; }
        public Complex[] FieldXArray { get; set; }
        public Complex[] FieldYArray { get; set; }
        public Complex[] FieldZArray { get; set; }
        public double[] Xarray { set; get; }
        public double[] Yarray { set; get; }
        public double[] Zarray { set; get; }
        public double[] Dist { get; set; }
        public PostProBaseLC() { }
        /// <summary>
        /// Overridable hook for computing the field arrays at a frequency or time. The base version
        /// does nothing.
        /// </summary>
        public virtual void CalculateFieldInPoints(double freq, double timePicoSec, int numTimes) { }
        /// <summary>Sets the frequency and time; the derived classes also size their arrays.</summary>
        public virtual void Setting(double isFreq, double isTime, int iNN) { Freq = isFreq; Time = isTime; }
        /// <summary>Setting under the name the main window calls it by (MainWindow.ModelCheck resets the line results with it).</summary>
        public void O(double isFreq, double isTime, int iNN) { Setting(isFreq, isTime, iNN); }
        ///<summary>
        ///Método para calcular la distancia entre el punto del sensor de medida, generalmente la línea 
        ///central,  y los puntoss donde se calcula el campo
        ///</summary>
        public void GetDistanceFromXYZ(PpvLc measPoint, EnumCSVResults type)
        {
            // Dist gets one entry per Xarray point, so Yarray and Zarray must be at least as long
            // as Xarray.
            Dist = new double[Xarray.Length];

            // The point-sensor coordinates are the default. Attenuation and unrecognized result
            // types keep them.
            double xM = measPoint.lc_p_x2d;
            double yM = measPoint.lc_p_y2d;
            double zM = measPoint.lc_p_z2d;

            switch (type)
            {
                case EnumCSVResults.LineCurrent_Point_MagneticField:
                case EnumCSVResults.LineCurrent_Point_Current:
                    xM = measPoint.lc_p_x2d;
                    yM = measPoint.lc_p_y2d;
                    zM = measPoint.lc_p_z2d;
                    break;
                case EnumCSVResults.LineCurrent_MagneticField:
                case EnumCSVResults.LineCurrent_MagneticVectorPotential:
                    // Magnetic-field and vector-potential results are measured from the
                    // magnetic-field sensor coordinates instead.
                    xM = measPoint.lc_mf_x2d;
                    yM = measPoint.lc_mf_y2d;
                    zM = measPoint.lc_mf_z2d;
                    break;
                case EnumCSVResults.LineCurrent_ElectricField:
                case EnumCSVResults.LineCurrent_ElectricFieldIntensity:
                    // Electric-field results are measured from the electric-field sensor
                    // coordinates.
                    xM = measPoint.lc_ef_x2d;
                    yM = measPoint.lc_ef_y2d;
                    zM = measPoint.lc_ef_z2d;
                    break;
                case EnumCSVResults.LineCurrent_FortescuePathImpulsiveAttenuation:
                case EnumCSVResults.LineCurrent_PathImpulsiveAttenuation:
                case EnumCSVResults.LineCurrent_PathContinousAttenuation:
                case EnumCSVResults.LineCurrent_FortescuePathContinousAttenuation:
                default:
                    break;
            }

            for (int ii = 0; ii < Xarray.Length; ii++)
            {
                // Dist[ii] pairs with Xarray[ii], Yarray[ii] and Zarray[ii], so the arrays must
                // stay index-aligned.
                double dist = FieldGeometry.MagnitudBetweenPoints(xM, yM, zM, Xarray[ii], Yarray[ii], Zarray[ii]);
                Dist[ii] = dist;
            }
        }

        /// <summary>Reads the complex current fields of the line for the result kind after the field samples of a time were copied (project panel).</summary>
        public void ReadComplexFieldsForCurrent(PpvLc line, EnumCSVResults kind)
        {
            // Where the line's current fields are read from, and how, is in no file.
            throw new System.NotSupportedException("PostProBaseLC.ReadComplexFieldsForCurrent: the line's current fields are in no file.");
        }
    }
}
