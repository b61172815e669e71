/*
 * Describes soil by a type, an orientation and a list of layers, alongside the enums and
 * step-callback delegate type declared in namespace A.
 */
using System.Collections.Generic;

namespace A
{
    public class SoilModel
    {
        private BVX soilType;
        private GVX orientation;
        /// <summary>
        /// Starts as an empty list so Layers is non-null by default, though the setter can still
        /// replace it, including with null.
        /// </summary>
        private List<TVX> layers = new List<TVX>();
        public BVX SoilType
        {
            get { return soilType; }
            set { soilType = value; }
        }
        public GVX Orientation
        {
            get { return orientation; }
            set { orientation = value; }
        }
        /// <summary>
        /// Returns the stored list itself, so callers who add or remove layers change this model
        /// directly.
        /// </summary>
        public List<TVX> Layers
        {
            get { return layers; }
            set { layers = value; }
        }
    }
    public enum BVX
    {
        Uniform,
        MultiLayer,
        /// <summary>
        /// O and AN share the values of Uniform (0) and MultiLayer (1), so they compare equal to
        /// them.
        /// </summary>
        O = Uniform,
        AN = MultiLayer
    }
    public enum GVX
    {
        Horizontal,
        Vertical,
        /// <summary>
        /// Same aliasing: O equals Horizontal (0) and AN equals Vertical (1).
        /// </summary>
        O = Horizontal,
        AN = Vertical
    }
    public enum CalculationMode
    {
        Mode0,
        Mode1,
        Mode2,
        Mode3,
        Mode4
    }
    public enum PrecisionLevel
    {
        Low,
        Medium,
        High
    }
    public enum ResultQuantity
    {
        Quantity0,
        Quantity1,
        Quantity2,
        Quantity3,
        Quantity4,
        Quantity5
    }
    public enum UnitSystem
    {
        Metric,
        Imperial
    }
    public delegate void StepEventHandler(object sender, int iStep);
    public enum AnalysisState
    {
        State0,
        State1,
        State2,
        State3,
        State4
    }
    public enum ElementType
    {
        Type0,
        Type1,
        Type2,
        Type3,
        Type4,
        Type5,
        Type6,
        Type7,
        Type8,
        Type9,
        Type10,
        Type11,
        Type12,
        Type13
    }
    public enum OutputFormat
    {
        Format0,
        Format1,
        Format2
    }
}
