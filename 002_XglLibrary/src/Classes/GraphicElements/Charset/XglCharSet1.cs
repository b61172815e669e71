/*
 * Builds a stroke font. The constructor fills Charset with one XglChar per supported symbol, each
 * giving the symbol, a Width and a Map of (x, y) points, one point per row with x in column 0 and
 * y in column 1. Digits span y = -3 to 3. Lowercase letters sit on y = -2 with tops at 2,
 * ascenders reaching 3 and descenders -3, and the few capitals run from -2 to 3. Only the '.'
 * glyph sets Mode, to triangles, and the rest keep XglChar's default Mode.
 */
using SharpGL;
using System.Collections.Generic;

namespace XglLibrary.Classes.GraphicElements.Charset
{
    public class XglCharSet1
    {
        /// <summary>
        /// Each XglCharSet1 gets its own list, filled by the constructor with 54 entries, no two
        /// sharing a Symbol. Characters outside those entries, which include most capitals and most
        /// punctuation, have no entry here.
        /// </summary>
        public List<XglChar> Charset { get; set; } = new List<XglChar>();
        /// <summary>
        /// Defaults to 6, equal to the vertical span of the digit maps, from y = -3 to 3.
        /// </summary>
        public float Size { get; set; } = 6;

        /// <summary>
        /// Glyphs are added in a fixed order: digits, '.', space, 'a' to 'z', a subset of capitals,
        /// then 'µ', '/', '-', '[' and ']'. Because each Map is one ordered run of points, several
        /// glyphs double back over a stroke already laid down to reach the start of a branch.
        /// </summary>
        public XglCharSet1()
        {
            // One variable is reused, but every assignment creates a new XglChar, so each list
            // entry is a separate object.
            XglChar x;

            // The last point repeats the first, (-1, 3), closing the outline; 'o' and 'D' close
            // the same way.
            x = new XglChar() { Symbol = '0', Width = 7, Map = new float[,] { { -1, 3 }, { 1, 3 }, { 2, 2 }, { 2, -2 }, { 1, -3 }, { -1, -3 }, { -2, -2 }, { -2, 2 }, { -1, 3 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = '1', Width = 7, Map = new float[,] { { -2, 1 }, { 0, 3 }, { 0, -3 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = '2', Width = 7, Map = new float[,] { { -2, 2 }, { -1, 3 }, { 1, 3 }, { 2, 2 }, { 2, 1 }, { -2, -3 }, { 2, -3 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = '3', Width = 7, Map = new float[,] { { -2, 2 }, { -1, 3 }, { 1, 3 }, { 2, 2 }, { 2, 1 }, { 2, 1 }, { 1, 0 }, { 2, -1 }, { 2, -2 }, { 1, -3 }, { -1, -3 }, { -2, -2 } } };
            Charset.Add(x);
            // Starts at the foot (1, -3) and rises to the top (1, 3). It then runs diagonally down
            // to (-2, -1) and crosses right to (1, -1), back on the stem.
            x = new XglChar() { Symbol = '4', Width = 7, Map = new float[,] { { 1, -3 }, { 1, 3 }, { -2, -1 }, { 1, -1 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = '5', Width = 7, Map = new float[,] { { 2, 3 }, { -2, 3 }, { -2, 0 }, { 1, 0 }, { 2, -1 }, { 2, -2 }, { 1, -3 }, { -2, -3 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = '6', Width = 7, Map = new float[,] { { 2, 3 }, { -2, 0 }, { -2, -2 }, { -1, -3 }, { 1, -3 }, { 2, -2 }, { 2, -1 }, { 1, 0 }, { -1, 0 }, { -2, -1 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = '7', Width = 7, Map = new float[,] { { -2, 3 }, { 2, 3 }, { -2, -3 } } };
            Charset.Add(x);
            // The upper loop runs from the waist point (1, 0) round to (-1, 0). The waist is
            // crossed once to (1, 0), then the lower loop comes round and ends at (-1, 0).
            x = new XglChar() { Symbol = '8', Width = 7, Map = new float[,] { { 1, 0 }, { 2, 1 }, { 2, 2 }, { 1, 3 }, { -1, 3 }, { -2, 2 }, { -2, 1 }, { -1, 0 }, { 1, 0 }, { 2, -1 }, { 2, -2 }, { 1, -3 }, { -1, -3 }, { -2, -2 }, { -2, -1 }, { -1, 0 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = '9', Width = 7, Map = new float[,] { { 2, 1 }, { 1, 0 }, { -1, 0 }, { -2, 1 }, { -2, 2 }, { -1, 3 }, { 1, 3 }, { 2, 2 }, { 2, -2 }, { 1, -3 }, { -1, -3 }, { -2, -2 } } };
            Charset.Add(x);
            // The six points form two triangles, (-0.4, -2), (-0.4, -2.8), (0.4, -2) and (0.4,
            // -2), (-0.4, -2.8), (0.4, -2.8). Together they fill a 0.8 by 0.8 square whose top
            // edge is at y = -2.
            x = new XglChar() { Symbol = '.', Width = 3, Map = new float[,] { { -0.4f, -2 }, { -0.4f, -2.8f }, { 0.4f, -2 }, { 0.4f, -2 }, { -0.4f, -2.8f }, { 0.4f, -2.8f } }, Mode = GLMode.GL_TRIANGLES };
            Charset.Add(x);
            // A 0 by 0 map holds no points, so the space contributes only its width of 3.
            x = new XglChar() { Symbol = ' ', Width = 3, Map = new float[0, 0] };
            Charset.Add(x);
            // The path goes down the right side to (2, -2) and then back up it to (2, -0.5) to
            // start the bowl.
            x = new XglChar() { Symbol = 'a', Width = 7, Map = new float[,] { { -2, 1 }, { -1, 2 }, { 1, 2 }, { 2, 1 }, { 2, -2 }, { 2, -0.5f }, { 1, 0.5f }, { -1, 0.5f }, { -2, -0.5f }, { -2, -1.5f }, { -1, -2 }, { 1, -2 }, { 2, -1.5f } } };
            Charset.Add(x);
            // The stem runs from (-2, 3) down to (-2, -2), then back up to (-2, 0), where the bowl
            // leaves it. 'd', 'h' and 'p' use the same retrace on their stems.
            x = new XglChar() { Symbol = 'b', Width = 7, Map = new float[,] { { -2, 3 }, { -2, -2 }, { -2, 0 }, { -1, 1 }, { 1, 1 }, { 2, 0 }, { 2, -1 }, { 1, -2 }, { -1, -2 }, { -2, -1 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'c', Width = 7, Map = new float[,] { { 2, 1 }, { 1, 2 }, { -1, 2 }, { -2, 1 }, { -2, -1 }, { -1, -2 }, { 1, -2 }, { 2, -1 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'd', Width = 7, Map = new float[,] { { 2, 3 }, { 2, -2 }, { 2, 0 }, { 1, 1 }, { -1, 1 }, { -2, 0 }, { -2, -1 }, { -1, -2 }, { 1, -2 }, { 2, -1 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'e', Width = 7, Map = new float[,] { { 2, -1 }, { 1, -2 }, { -1, -2 }, { -2, -1 }, { -2, 1 }, { -1, 2 }, { 1, 2 }, { 2, 1 }, { 2, 0.5f }, { 1, -0.5f }, { -1, -0.5f }, { -2, 0.5f } } };
            Charset.Add(x);
            // After the hook, the stem goes down to (0, -2) and back up to (0, 0), so the crossbar
            // can run from (-1, 0) to (1, 0).
            x = new XglChar() { Symbol = 'f', Width = 3, Map = new float[,] { { 1, 3 }, { 0, 2 }, { 0, -2 }, { 0, 0 }, { -1, 0 }, { 1, 0 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'g', Width = 7, Map = new float[,] { { -2, -2.5f }, { -1, -3 }, { 1, -3 }, { 2, -2.5f }, { 2, -1 }, { 2, 0 }, { 1, 1 }, { -1, 1 }, { -2, 0 }, { -2, -1 }, { -1, -2 }, { 1, -2 }, { 2, -1 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'h', Width = 7, Map = new float[,] { { -2, 3 }, { -2, -2 }, { -2, 0 }, { -1, 1 }, { 1, 1 }, { 2, 0 }, { 2, -2 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'i', Width = 3, Map = new float[,] { { 0, 2 }, { 0, -2 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'j', Width = 4, Map = new float[,] { { 0, 2 }, { 0, -2 }, { -1, -3 } } };
            Charset.Add(x);
            // After the stem, the path goes from (-2, 1) to the joint (-1, 0) and out to the lower
            // leg's end (2, -2). It then returns to the joint and goes up to (1, 2) for the upper
            // arm.
            x = new XglChar() { Symbol = 'k', Width = 7, Map = new float[,] { { -2, 3 }, { -2, -2 }, { -2, 1 }, { -1, 0 }, { 2, -2 }, { -1, 0 }, { 1, 2 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'l', Width = 3, Map = new float[,] { { 0, 3 }, { 0, -2 } } };
            Charset.Add(x);
            // The middle stem is drawn down from (0, 1) to (0, -2) and back to (0, 1) before the
            // second arch.
            x = new XglChar() { Symbol = 'm', Width = 7, Map = new float[,] { { -2, 2 }, { -2, -2 }, { -2, 1 }, { -1.5f, 2 }, { -0.5f, 2 }, { 0, 1 }, { 0, -2 }, { 0, 1 }, { 0.5f, 2 }, { 1.5f, 2 }, { 2, 1 }, { 2, -2 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'n', Width = 6, Map = new float[,] { { -2, 2 }, { -2, -2 }, { -2, 1 }, { -1, 2 }, { 0, 2 }, { 1, 1 }, { 1, -2 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'o', Width = 7, Map = new float[,] { { 2, 1 }, { 1, 2 }, { -1, 2 }, { -2, 1 }, { -2, -1 }, { -1, -2 }, { 1, -2 }, { 2, -1 }, { 2, 1 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'p', Width = 7, Map = new float[,] { { -2, 1 }, { -2, -3 }, { -2, 0 }, { -1, 1 }, { 1, 1 }, { 2, 0 }, { 2, -1 }, { 1, -2 }, { -1, -2 }, { -2, -1 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'q', Width = 7, Map = new float[,] { { 2, 1 }, { 2, -3 }, { 2, 0 }, { 2, -1 }, { 1, -2 }, { -1, -2 }, { -2, -1 }, { -2, 0 }, { -1, 1 }, { 1, 1 }, { 2, 0 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'r', Width = 6, Map = new float[,] { { -1, 2 }, { -1, -2 }, { -1, 0.5f }, { 0, 1.5f }, { 1, 1.5f }, { 2, 0.5f } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 's', Width = 6, Map = new float[,] { { 2, 1.5f }, { 1, 2 }, { -1, 2 }, { -2, 1.5f }, { -2, 0.5f }, { -1, 0 }, { 1, 0 }, { 2, -0.5f }, { 2, -1.5f }, { 1, -2 }, { -1, -2 }, { -2, -1.5f } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 't', Width = 4, Map = new float[,] { { 0, 3 }, { 0, 2 }, { 1, 2 }, { 0, 2 }, { 0, -1 }, { 1, -2 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'u', Width = 6, Map = new float[,] { { -2, 2 }, { -2, -1 }, { -1, -2 }, { 1, -2 }, { 2, -1 }, { 2, 2 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'v', Width = 6, Map = new float[,] { { -2, 2 }, { 0, -2 }, { 2, 2 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'w', Width = 6, Map = new float[,] { { -2, 2 }, { -2, -1.5f }, { -1.5f, -2 }, { -0.5f, -2 }, { 0, -1.5f }, { 0.5f, -2 }, { 1.5f, -2 }, { 2, -1.5f }, { 2, 2 } } };
            Charset.Add(x);
            // After the first diagonal from (-2, 2) to (2, -2), the path returns along it to the
            // centre (0, 0). It then goes to (2, 2) and through the centre again to (-2, -2).
            x = new XglChar() { Symbol = 'x', Width = 6, Map = new float[,] { { -2, 2 }, { 2, -2 }, { 0, 0 }, { 2, 2 }, { -2, -2 } } };
            Charset.Add(x);
            // The right arm is drawn out from the joint (0.5, -0.5) to (2, 2) and back, then the
            // tail continues to (0, -2) and hooks to (-1, -3).
            x = new XglChar() { Symbol = 'y', Width = 6, Map = new float[,] { { -2, 2 }, { 0.5f, -0.5f }, { 2, 2 }, { 0.5f, -0.5f }, { 0, -2 }, { -1, -3 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'z', Width = 6, Map = new float[,] { { -2, 2 }, { 2, 2 }, { -2, -2 }, { 2, -2 } } };
            Charset.Add(x);
            // Up the left leg and down the right to (2, -2), then back up the right leg to (1.2,
            // 0), which lies on it. That leg runs from (0, 3) to (2, -2), so at y = 0, x = 2 × 3/5
            // = 1.2. The crossbar then ends at (-1.2, 0), the matching point on the left leg.
            x = new XglChar() { Symbol = 'A', Width = 7, Map = new float[,] { { -2, -2 }, { 0, 3 }, { 2, -2 }, { 1.2f, 0 }, { -1.2f, 0 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'D', Width = 7, Map = new float[,] { { -2, 3 }, { -2, -2 }, { 1, -2 }, { 2, -1 }, { 2, 2 }, { 1, 3 }, { -2, 3 } } };
            Charset.Add(x);
            // The middle bar is drawn out to (2, 0.5) and back to (-2, 0.5) before the stem
            // continues down to (-2, -2).
            x = new XglChar() { Symbol = 'E', Width = 7, Map = new float[,] { { 2, 3 }, { -2, 3 }, { -2, 0.5f }, { 2, 0.5f }, { -2, 0.5f }, { -2, -2 }, { 2, -2 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'G', Width = 7, Map = new float[,] { { 2, 2 }, { 1, 3 }, { -1, 3 }, { -2, 2 }, { -2, -1 }, { -1, -2 }, { 1, -2 }, { 2, -1 }, { 2, 0.5f }, { 1, 0.5f } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'L', Width = 7, Map = new float[,] { { -2, 3 }, { -2, -2 }, { 2, -2 } } };
            Charset.Add(x);
            // Same stroke and advance as 'l', a single vertical line.
            x = new XglChar() { Symbol = 'I', Width = 3, Map = new float[,] { { 0, 3 }, { 0, -2 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'N', Width = 7, Map = new float[,] { { -2, -2 }, { -2, 3 }, { 2, -2 }, { 2, 3 } } };
            Charset.Add(x);
            // The bar runs from (-2, 3) to (2, 3) and back to its centre (0, 3), where the stem
            // starts.
            x = new XglChar() { Symbol = 'T', Width = 7, Map = new float[,] { { -2, 3 }, { 2, 3 }, { 0, 3 }, { 0, -2 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'U', Width = 7, Map = new float[,] { { -2, 3 }, { -2, -1 }, { -1, -2 }, { 1, -2 }, { 2, -1 }, { 2, 3 } } };
            Charset.Add(x);
            // 'V', 'W' and 'µ' reach x = ±3, beyond the ±2 used by the other glyphs of width 7.
            x = new XglChar() { Symbol = 'V', Width = 7, Map = new float[,] { { -3, 3 }, { 0, -2 }, { 3, 3 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'W', Width = 7, Map = new float[,] { { -3, 3 }, { -1, -2 }, { 0, 0 }, { 1, -2 }, { 3, 3 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = 'µ', Width = 7, Map = new float[,] { { -3, -3 }, { -1, 2 }, { 0, 0 }, { 1, 1 }, { 2, -0.5f } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = '/', Width = 7, Map = new float[,] { { -1, -3 }, { 1, 3 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = '-', Width = 7f, Map = new float[,] { { -2, 0 }, { 2, 0 } } };
            Charset.Add(x);
            // '[' and ']' are mirror images: vertical strokes at x = -1 and x = 1, each with short
            // ends reaching x = 0 at y = 3 and -3.
            x = new XglChar() { Symbol = '[', Width = 7f, Map = new float[,] { { 0, 3 }, { -1, 3 }, { -1, -3 }, { 0, -3 } } };
            Charset.Add(x);
            x = new XglChar() { Symbol = ']', Width = 7f, Map = new float[,] { { 0, 3 }, { 1, 3 }, { 1, -3 }, { 0, -3 } } };
            Charset.Add(x);
        }
    }
}
