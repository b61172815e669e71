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
            Compatibility
        }
}
