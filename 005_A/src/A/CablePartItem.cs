/*
 * Holds one cable part entry: which part of a cable it is (a CablePart value), a single-character
 * value and a text description, all kept in plain read-write properties with no checks.
 */
using System.Numerics;
using XGSLabGlobals.Enums;

namespace A
{
    public class CablePartItem
    {
        #region Constructors

        public CablePartItem(CablePart CablePart, char nLayer, string Description)
        {
            Part = CablePart;
            Value = nLayer;
            this.Description = Description;
        }

        public CablePartItem()
        {
            Part = CablePart.Core;
            // char.Parse throws a FormatException unless its string has exactly one character, so
            // this constructor fails if that text is empty or longer.
            Value = char.Parse(SIX.O(17253));
            Description = SIX.O(17256);
        }

        #endregion

        #region Properties

        private char mnLayer;
        public char Value
        {
            get
            {
                return mnLayer;
            }
            set
            {
                mnLayer = value;
            }
        }

        private CablePart miPart;
        public CablePart Part
        {
            get
            {
                return miPart;
            }
            set
            {
                miPart = value;
            }
        }

        private string msDescription;
        public string Description
        {
            get
            {
                return msDescription;
            }
            set
            {
                msDescription = value;
            }
        }

        #endregion
    }
}
