using System.Collections.Generic;

namespace XglCadLibrary
{
    /// <summary>
    /// The character each symbol type is drawn with (a text in the symbols font). The files do
    /// not hold the original glyphs; each type gets one distinct character of the font.
    /// </summary>
    public static class SymbolTypeExtensions
    {
        public static Dictionary<SymbolType, string> SymbolToUnicode { get; } = new Dictionary<SymbolType, string>
        {
            { SymbolType.InjectionPoint, "\u2193" },
            { SymbolType.ReferencePoint, "\u25CF" },
            { SymbolType.LongitudinalImpedance, "\u25AD" },
            { SymbolType.TransverseImpedance, "\u25AF" },
            { SymbolType.ExternalEMF, "\u25CB" },
            { SymbolType.LongitudinalSPD, "\u25B7" },
            { SymbolType.TransverseSPD, "\u25BD" },
            { SymbolType.InfiniteLength, "\u221E" },
            { SymbolType.XSymbol, "\u00D7" },
        };

        /// <summary>The type's character; a type without one gives an empty text.</summary>
        public static string ToUnicode(this SymbolType type)
            => SymbolToUnicode.TryGetValue(type, out string text) ? text : "";
    }
}
