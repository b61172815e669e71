namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Options to enable/disable Graphics enhancements
    /// Enabled = 4.2
    /// Compatibility = Enabled - VertexBuffer
    /// Disabled = 3.2
    /// </summary>
        public enum EnhancedGraphics
        {
            Disabled,        
            Enabled,        
            Compatibility,
            /// <summary>Enabled under the name EJN reads (its twin QJN compares the same setting with Enabled).</summary>
            On = Enabled,
            /// <summary>The draw box chooses for itself: QJN and EJN pass null as its enhancedGraphics.</summary>
            Auto = 3
        }
}
