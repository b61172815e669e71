/*
 * Builds a fixed table of stroke-drawn glyphs, pairing each character with an advance (Width), a
 * list of 2D points (Map) and sometimes a drawing mode. All the work happens in the constructor,
 * which appends one XglChar per character to the public Charset list in a fixed order: digits,
 * capitals, lowercase letters, then a space and punctuation. Points sit in a box centred on x = 0.
 * Capitals run from y = -0.45 up to 0.45, lowercase bodies top out at 0.15 and descenders reach
 * -0.75. Size is a separate default of 1.3 that the class stores but never reads.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using XglLibrary.Classes.GraphicElements.Charset;
using XglLibrary.Controls;

namespace XglLibrary.Classes.GraphicElements.Charset
{
    /// <summary>
    /// Holds 76 glyphs, one per distinct Symbol, so a search by Symbol finds at most one entry.
    /// Characters not listed here have no glyph in this set. In most entries Width is the
    /// horizontal span of the points plus 0.1 on each side. For example, H spans x = -0.25 to 0.25,
    /// which gives 0.5 + 0.2 = 0.7, and W spans -0.4 to 0.4, which gives 1.0.
    /// </summary>
    public class XglCharSet3
    {

        /// <summary>
        /// The initializer runs before the constructor body, so the list already exists when the
        /// constructor starts calling Add. The public setter lets a caller swap in a different list
        /// after construction, replacing every built-in glyph at once.
        /// </summary>
        public List<XglChar> Charset { get; set; } = new List<XglChar>();

        /// <summary>
        /// Defaults to 1.3 for every new instance. No code in this class reads or applies it; it is
        /// only carried alongside the glyph list.
        /// </summary>
        public float Size { get; set; } = 1.3f;

        /// <summary>
        /// Rebuilds the whole table on every construction, so each XglCharSet3 owns its own XglChar
        /// objects and Map arrays. Glyphs are added strictly in source order, and that order is the
        /// order of the list.
        /// </summary>
        public XglCharSet3()
        {
            // The one variable is reused as a holder. Each block assigns a freshly constructed
            // XglChar before calling Add, so the list entries are separate objects even though
            // they pass through the same variable.
            XglChar newChar;
            // The zero is drawn as one closed loop. It starts and ends at the top point (0, 0.45)
            // and goes clockwise through the right side at (0.2008, 0) and the left side at
            // (-0.2008, 0). Width 0.6016 is the span 0.4016 plus the usual 0.1 margin on each
            // side.
            newChar = new XglChar
            {
                Symbol = '0',
                Width = 0.6016f,
                Map = new float[,] { { 0.0f, 0.45f }, { 0.0501f, 0.4382f }, { 0.0925f, 0.4091f}, 
                                            { 0.1733f , 0.2116f}, { 0.2008f , 0.0000f}, { 0.1733f , -0.2116f},
                                            { 0.0925f , -0.4091f}, { 0.0501f , -0.4382f}, { 0.0000f , -0.45f},
                                            { -0.0501f , -0.4382f}, { -0.0925f , -0.4091f}, { -0.1733f , -0.2116f},
                                            { -0.2008f , 0.0000f}, { -0.1733f , 0.2116f}, { -0.0925f , 0.4091f},
                                            { -0.0501f , 0.4382f}, { 0.0000f , 0.45f}
                    }
            };

            Charset.Add(newChar);

            // The one is a single path with three points. It rises from the short flag at (-0.1,
            // 0.25) to the top at (0.1, 0.45), then drops straight down the stem to the baseline.
            // The x span of 0.2 gives Width 0.4.
            newChar = new XglChar
            {
                Symbol = '1',
                Width = 0.4f,
                Map = new float[,] { { -0.1f, 0.25f}, { 0.1f, 0.45f}, { 0.1f, -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The two draws its hooked top from (-0.2173, 0.3) over to the right and down to
            // (0.1624, 0.1625). A diagonal then runs to the bottom-left corner (-0.2174, -0.45),
            // and the path finishes along the baseline to (0.1827, -0.45).
            newChar = new XglChar
            {
                Symbol = '2',
                Width = 0.6f,
                Map = new float[,] { { -0.2173f , 0.3f}, { -0.1547f , 0.3991f}, { -0.0765f , 0.4396f},
                                            { 0.0394f , 0.4397f}, { 0.1125f , 0.4027f}, { 0.1717f , 0.3166f},
                                            { 0.1792f , 0.2123f}, { 0.1624f , 0.1625f}, { -0.2174f , -0.45f},
                                            { 0.1827f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The three runs from the top-left, around the upper bowl and into the middle point
            // (-0.1207, 0.05). It then steps back out to (-0.0207, 0.05) to make the short middle
            // spur before drawing the lower bowl. From (-0.1207, 0.05) onward its points are
            // identical to those of 5, so editing that lower bowl in one glyph leaves the other
            // unchanged.
            newChar = new XglChar
            {
                Symbol = '3',
                Width = 0.6f,
                Map = new float[,] { { -0.2207f , 0.45f}, { -0.0207f , 0.45f}, { 0.0792f , 0.4231f},
                                            { 0.1523f , 0.3499f}, { 0.179f , 0.25f}, { 0.1523f , 0.1501f},
                                            { 0.0792f , 0.0769f}, { -0.0207f , 0.05f}, { -0.1207f , 0.05f},
                                            { -0.0207f , 0.05f}, { 0.0792f , 0.0231f}, { 0.1524f , -0.0501f},
                                            { 0.1793f , -0.15f}, { 0.1793f , -0.25f}, { 0.1524f , -0.3499f},
                                            { 0.0792f , -0.4231f}, { -0.0207f , -0.45f}, { -0.2207f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The four draws the diagonal from the top down to the left end of the crossbar and
            // runs across to (0.25, -0.25). It then comes back to (0.1, -0.25) and goes up to
            // (0.1, -0.05) before running down the stem to the baseline. Going back over the bar
            // lets one unbroken path cover the branch.
            newChar = new XglChar
            {
                Symbol = '4',
                Width = 0.7f,
                Map = new float[,] { { -0.05f , 0.45f}, { -0.25f , -0.25f}, { 0.25f , -0.25f}, { 0.1f , -0.25f},
                                            { 0.1f , -0.05f}, { 0.1f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The five starts at the top-right, draws the top bar leftward and drops down the left
            // side to y = 0.05. It then draws the same lower bowl as 3, point for point.
            newChar = new XglChar
            {
                Symbol = '5',
                Width = 0.6f,
                Map = new float[,] { { 0.1293f , 0.45f}, { -0.2207f , 0.45f}, { -0.2207f , 0.05f}, 
                                             { -0.1207f , 0.05f}, { -0.0207f , 0.05f}, { 0.0792f , 0.0231f}, 
                                             { 0.1524f , -0.0501f}, { 0.1793f , -0.15f}, { 0.1793f , -0.25f},
                                            { 0.1524f , -0.3499f}, { 0.0792f , -0.4231f}, { -0.0207f , -0.45f},
                                            { -0.2207f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The six sweeps from the upper right down the left side to the bottom. It goes around
            // the lower bowl and closes back at (-0.1949, 0.05), which is the same point the left
            // side passed through on the way down.
            newChar = new XglChar
            {
                Symbol = '6',
                Width = 0.6001f,
                Map = new float[,] { { 0.1051f , 0.45f}, { 0.0255f , 0.4123f}, { -0.0453f , 0.3599f},
                                            { -0.1047f , 0.2949f}, { -0.1505f , 0.2196f}, { -0.1809f , 0.137f},
                                            { -0.1949f , 0.05f}, { -0.1949f , -0.25f}, { -0.1681f , -0.35f},
                                            { -0.0949f , -0.4232f}, { 0.0051f , -0.45f}, { 0.1051f , -0.4232f},
                                            { 0.1783f , -0.35f}, { 0.2051f , -0.25f}, { 0.2052f , -0.1501f},
                                            { 0.1867f , -0.0444f}, { 0.1108f , 0.0315f}, { 0.0051f , 0.05f},
                                            { -0.1949f , 0.05f}
                    }
            };

            Charset.Add(newChar);

            // The seven starts with a short downward serif at (-0.2, 0.35), rises to the top-left
            // corner, crosses the top and then drops diagonally to the bottom centre (0, -0.45).
            newChar = new XglChar
            {
                Symbol = '7',
                Width = 0.6f,
                Map = new float[,] { { -0.2f , 0.35f}, { -0.2f , 0.45f}, { 0.2f , 0.45f}, { 0.0f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The eight is drawn as one closed path of 29 points in a figure shape. It starts and
            // ends at the top (0, 0.45) and passes through the waist point (0, 0.05) twice, once
            // while moving into the lower loop and once while coming back out of it.
            newChar = new XglChar
            {
                Symbol = '8',
                Width = 0.6f,
                Map = new float[,] { { 0.0f , 0.45f}, { -0.0518f , 0.4432f}, { -0.1414f , 0.3914f},
                                            { -0.1932f , 0.3018f}, { -0.1932f , 0.1982f}, { -0.1414f , 0.1086f},
                                            { -0.0518f , 0.0568f}, { 0.0f , 0.05f}, { 0.0518f , 0.0432f},
                                            { 0.1414f , -0.0086f}, { 0.1932f , -0.0982f}, { 0.1932f , -0.3018f},
                                            { 0.1414f , -0.3914f}, { 0.0518f , -0.4432f}, { 0.0f , -0.45f},
                                            { -0.0518f , -0.4432f}, { -0.1414f , -0.3914f}, { -0.1932f , -0.3018f},
                                            { -0.1932f , -0.0982f}, { -0.1414f , -0.0086f}, { -0.0518f , 0.0432f},
                                            { 0.0f , 0.05f}, { 0.0518f , 0.0568f}, { 0.1414f , 0.1086f},
                                            { 0.1932f , 0.1982f}, { 0.1932f , 0.3018f}, { 0.1414f , 0.3914f},
                                            { 0.0518f , 0.4432f}, { 0.0f , 0.45f}
                    }
            };

            Charset.Add(newChar);

            // The nine starts at the right end of a horizontal stroke at y ≈ -0.05 and draws that
            // stroke leftward into the upper bowl. It goes around the bowl to (0.1867, 0.25), then
            // runs down the right side and curls into the tail ending at (-0.1168, -0.45).
            newChar = new XglChar
            {
                Symbol = '9',
                Width = 0.6f,
                Map = new float[,] { { 0.186f , -0.0495f}, { -0.015f , -0.0495f}, { -0.1142f , -0.0223f},
                                            { -0.1866f , 0.0507f}, { -0.2133f , 0.15f}, { -0.2133f , 0.25f},
                                            { -0.1865f , 0.35f}, { -0.1133f , 0.4232f}, { -0.0133f , 0.45f},
                                            { 0.0867f , 0.4232f}, { 0.1599f , 0.35f}, { 0.1867f , 0.25f},
                                            { 0.1867f , -0.0248f}, { 0.1813f , -0.0936f}, { 0.1592f , -0.1794f},
                                            { 0.1206f , -0.2592f}, { 0.0672f , -0.3299f}, { 0.0009f , -0.3888f},
                                            { -0.0756f , -0.4335f}, { -0.1168f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The A goes up the left leg to the apex and down the right leg, then draws the
            // crossbar from right to left. The bar ends lie on the legs. For example, the left leg
            // from (-0.3, -0.45) to (0, 0.45) reaches y = -0.2 at x = -0.3 + 0.3 × 0.25 / 0.9 ≈
            // -0.2167, which gives the stored ±0.2166.
            newChar = new XglChar
            {
                Symbol = 'A',
                Width = 0.8f,
                Map = new float[,] { { -0.3f , -0.45f}, { 0.0f , 0.45f}, { 0.3f , -0.45f}, { 0.2166f , -0.2f},
                                           { -0.2166f , -0.2f }
                    }
            };

            Charset.Add(newChar);

            // The B starts at the top of the stem and draws the upper bowl into the middle at
            // (-0.25, 0.05). It steps back out to (0, 0.05) for the lower bowl, then closes by
            // going up the stem to its starting point (-0.25, 0.45). That last stroke is the only
            // one that draws the stem.
            newChar = new XglChar
            {
                Symbol = 'B',
                Width = 0.7f,
                Map = new float[,] { { -0.25f , 0.45f}, { 0.0f , 0.45f}, { 0.0765f , 0.4348f},
                                            { 0.1848f , 0.3265f}, { 0.2f , 0.25f}, { 0.1848f , 0.1735f},
                                            { 0.0765f , 0.0652f}, { 0.0f , 0.05f}, { -0.25f , 0.05f},
                                            { 0.0f , 0.05f}, { 0.125f , 0.0165f}, { 0.2165f , -0.075f},
                                            { 0.25f , -0.2f}, { 0.2125f , -0.325f}, { 0.125f , -0.4165f},
                                            { 0.0f , -0.45f}, { -0.25f , -0.45f}, { -0.25f , 0.45f}
                    }
            };

            Charset.Add(newChar);

            // The C is an open path. It runs from the top-right end (0.2233, 0.45) around the left
            // side with rounded corners and finishes at the bottom-right end (0.2233, -0.45).
            newChar = new XglChar
            {
                Symbol = 'C',
                Width = 0.6f,
                Map = new float[,] { { 0.2233f , 0.45f}, { 0.0483f , 0.45f}, { -0.0642f , 0.4199f},
                                            { -0.1466f , 0.3375f}, { -0.1767f , 0.225f}, { -0.1767f , -0.225f},
                                            { -0.1466f , -0.3375f}, { -0.0642f , -0.4199f}, { 0.0483f , -0.45f},
                                            { 0.2233f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The D goes up the stem from the bottom-left, around the rounded right side and back
            // to its start (-0.2785, -0.45), which closes the outline.
            newChar = new XglChar
            {
                Symbol = 'D',
                Width = 0.7f,
                Map = new float[,] { { -0.2785f , -0.45f}, { -0.2785f , 0.45f}, { -0.0535f , 0.45f},
                                            { 0.0841f , 0.4131f}, { 0.1847f , 0.3124f}, { 0.2215f , 0.175f},
                                            { 0.2215f , -0.1785f}, { 0.1847f , -0.3124f}, { 0.0841f , -0.4131f},
                                            { -0.0528f , -0.45f}, { -0.2785f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The E draws the top bar and part of the stem, then the middle bar out to (0.1,
            // 0.05). It returns to (-0.2, 0.05) to finish the stem and the bottom bar. Going back
            // over the middle bar keeps the glyph a single path. The middle bar is shorter than
            // the top and bottom bars, which reach 0.2.
            newChar = new XglChar
            {
                Symbol = 'E',
                Width = 0.6f,
                Map = new float[,] { { 0.2f , 0.45f}, { -0.2f , 0.45f}, { -0.2f , 0.05f}, { 0.1f , 0.05f},
                                            { -0.2f , 0.05f}, { -0.2f , -0.45f}, { 0.2f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The F follows the same path as E, but the middle bar reaches x = 0.2 and there is no
            // bottom bar after the stem.
            newChar = new XglChar
            {
                Symbol = 'F',
                Width = 0.6f,
                Map = new float[,] { { 0.2f , 0.45f}, { -0.2f , 0.45f}, { -0.2f , 0.05f}, { 0.2f , 0.05f},
                                            { -0.2f , 0.05f}, { -0.2f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The G draws a C-like curve from the top-right down to (0.2759, -0.45). It then goes
            // up the right side to (0.2759, 0.05) and finishes with the short inward bar to
            // (0.1259, 0.05).
            newChar = new XglChar
            {
                Symbol = 'G',
                Width = 0.7f,
                Map = new float[,] { { 0.2759f , 0.45f}, { 0.0257f , 0.45f}, { -0.0992f , 0.4165f},
                                            { -0.1907f , 0.325f}, { -0.2241f , 0.2f}, { -0.2241f , -0.2028f},
                                            { -0.1897f , -0.3265f}, { -0.0984f , -0.4168f}, { 0.0256f , -0.45f},
                                            { 0.2759f , -0.45f}, { 0.2759f , 0.05f}, { 0.1259f , 0.05f}
                    }
            };

            Charset.Add(newChar);

            // The H draws the whole left stem downward and goes back up it to the middle. It then
            // crosses to the right stem, rises to the top and runs the full right stem down to the
            // baseline.
            newChar = new XglChar
            {
                Symbol = 'H',
                Width = 0.7f,
                Map = new float[,] { { -0.25f , 0.45f}, { -0.25f , -0.45f}, { -0.25f , 0.05f}, { 0.25f , 0.05f},
                                            { 0.25f , 0.45f}, { 0.25f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            newChar = new XglChar
            {
                Symbol = 'I',
                Width = 0.2f,
                Map = new float[,] { { 0.0f , 0.45f}, { 0.0f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The J runs down the right stem from the top and curves left along the bottom to
            // (-0.1707, -0.45).
            newChar = new XglChar
            {
                Symbol = 'J',
                Width = 0.5f,
                Map = new float[,] { { 0.1293f , 0.45f}, { 0.1293f , -0.25f}, { 0.1025f , -0.35f},
                                            { 0.0293f , -0.4232f}, { -0.0707f , -0.45f}, { -0.1707f , -0.45f},
                    }
            };

            Charset.Add(newChar);

            // The K draws the stem down and goes back up it to (-0.2525, -0.1), where the upper
            // arm leaves toward (0.2475, 0.45). The path then returns to (-0.0597, 0.1121), a
            // point on that arm. The arm has slope 0.55 / 0.5 = 1.1, and -0.1 + 1.1 × 0.1928 ≈
            // 0.1121. The leg then runs from that point to the bottom-right.
            newChar = new XglChar
            {
                Symbol = 'K',
                Width = 0.705f,
                Map = new float[,] { { -0.2525f , 0.45f}, { -0.2525f , -0.45f}, { -0.2525f , -0.1f},
                                            { 0.2475f , 0.45f}, { -0.0597f , 0.1121f}, { 0.2525f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The L has three points: the stem top, the bottom-left corner and the right end of
            // the base.
            newChar = new XglChar
            {
                Symbol = 'L',
                Width = 0.6f,
                Map = new float[,] { { -0.2f , 0.45f}, { -0.2f , -0.45f}, { 0.2f , -0.45f} }
            };

            Charset.Add(newChar);

            // The M rises up the left side, dips to the middle vertex (0, -0.05), climbs to the
            // top-right and ends at the bottom of the right side.
            newChar = new XglChar
            {
                Symbol = 'M',
                Width = 0.8f,
                Map = new float[,] { { -0.3f , -0.45f}, { -0.3f , 0.45f}, { 0.0f , -0.05f}, { 0.3f , 0.45f},
                                           { 0.3f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The N is four points in zigzag order: up the left side, diagonally down to the
            // bottom-right, then up the right side.
            newChar = new XglChar
            {
                Symbol = 'N',
                Width = 0.7f,
                Map = new float[,] { { -0.25f , -0.45f}, { -0.25f , 0.45f}, { 0.25f , -0.45f}, { 0.25f , 0.45f}
                    }
            };

            Charset.Add(newChar);

            // The O is a closed rounded outline that starts and ends at (0, 0.45). It has straight
            // sides at x = ±0.25 between y = -0.2 and 0.2. Its bottom half uses the same points as
            // the bottom of U.
            newChar = new XglChar
            {
                Symbol = 'O',
                Width = 0.7f,
                Map = new float[,] { { 0.0f , 0.45f}, { 0.125f , 0.4165f}, { 0.2165f , 0.325f}, { 0.25f , 0.2f},
                                            { 0.25f , -0.2f}, { 0.2165f , -0.325f}, { 0.125f , -0.4165f},
                                            { 0.0f , -0.45f}, { -0.125f , -0.4165f}, { -0.2165f , -0.325f},
                                            { -0.25f , -0.2f}, { -0.25f , 0.2f}, { -0.2165f , 0.325f},
                                            { -0.125f , 0.4165f}, { 0.0f , 0.45f}
                    }
            };

            Charset.Add(newChar);

            // The P goes up the stem, around the bowl and back to the stem at (-0.25, -0.05). Its
            // ten points are exactly the first ten points of R.
            newChar = new XglChar
            {
                Symbol = 'P',
                Width = 0.7f,
                Map = new float[,] { { -0.25f , -0.45f}, { -0.25f , 0.45f}, { 0.0f , 0.45f}, { 0.125f , 0.4165f},
                                            { 0.2165f , 0.325f}, { 0.25f , 0.2f}, { 0.2165f , 0.075f},
                                            { 0.125f , -0.0165f}, { 0.0f , -0.05f}, { -0.25f , -0.05f}
                    }
            };

            Charset.Add(newChar);

            // The Q starts at (0.1665, -0.325) on the lower right of its bowl, goes all the way
            // around and returns to that point. It then draws the tail from (0.05, -0.25) out to
            // (0.3, -0.45). The bowl is centred at x = -0.05, so its points span -0.3 to 0.3 and
            // give Width 0.8.
            newChar = new XglChar
            {
                Symbol = 'Q',
                Width = 0.8f,
                Map = new float[,] { { 0.1665f , -0.325f}, { 0.075f , -0.4165f}, { -0.05f , -0.45f},
                                            { -0.175f , -0.4165f}, { -0.2665f , -0.325f}, { -0.3f , -0.2f},
                                            { -0.3f , 0.2f}, { -0.2665f , 0.325f}, { -0.175f , 0.4165f},
                                            { -0.05f , 0.45f}, { 0.075f , 0.4165f}, { 0.1665f , 0.325f},
                                            { 0.2f , 0.2f}, { 0.2f , -0.2f}, { 0.1665f , -0.325f},
                                            { 0.1588f , -0.3371f}, { 0.05f , -0.25f}, { 0.3f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The R repeats the P outline and then returns from the stem along the bowl's bottom
            // to (0, -0.05). The leg runs from there through (0.0477, -0.0454) down to the
            // bottom-right (0.25, -0.45).
            newChar = new XglChar
            {
                Symbol = 'R',
                Width = 0.7f,
                Map = new float[,] { { -0.25f , -0.45f}, { -0.25f , 0.45f}, { 0.0f , 0.45f}, { 0.125f , 0.4165f},
                                            { 0.2165f , 0.325f}, { 0.25f , 0.2f}, { 0.2165f , 0.075f},
                                            { 0.125f , -0.0165f}, { 0.0f , -0.05f}, { -0.25f , -0.05f},
                                            { 0.0f , -0.05f}, { 0.0477f , -0.0454f}, { 0.25f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The S is one open path. It starts at the upper-right tip (0.2, 0.4), curves over the
            // top and down the left, then crosses diagonally from (-0.14, 0.07) to (0.14, -0.07).
            // It curves down the right and ends at the lower-left tip (-0.25, -0.35).
            newChar = new XglChar
            {
                Symbol = 'S',
                Width = 0.6999f,
                Map = new float[,] { { 0.2f , 0.4f}, { 0.0352f , 0.4439f}, { -0.05f , 0.45f}, { -0.1363f , 0.4301f},
                                            { -0.2057f , 0.375f}, { -0.2446f , 0.2954f}, { -0.2455f , 0.2069f},
                                            { -0.2082f , 0.1265f}, { -0.14f , 0.07f}, { 0.14f , -0.07f},
                                            { 0.2185f , -0.1411f}, { 0.2499f , -0.2423f}, { 0.2255f , -0.3453f},
                                            { 0.152f , -0.4216f}, { 0.05f , -0.45f}, { -0.1071f , -0.4213f},
                                            { -0.25f , -0.35f}
                    }
            };

            Charset.Add(newChar);

            // The T draws the top bar from left to right and returns to its centre (0, 0.45). It
            // then runs the stem down from there.
            newChar = new XglChar
            {
                Symbol = 'T',
                Width = 0.7f,
                Map = new float[,] { { -0.25f , 0.45f}, { 0.25f , 0.45f}, { 0.0f , 0.45f}, { 0.0f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The U goes down the left side, around the rounded bottom and up the right side. It
            // is an open path from (-0.25, 0.45) to (0.25, 0.45).
            newChar = new XglChar
            {
                Symbol = 'U',
                Width = 0.7f,
                Map = new float[,] { { -0.25f , 0.45f}, { -0.25f , -0.2f}, { -0.2165f , -0.325f}, 
                                            { -0.125f , -0.4165f}, { 0.0f , -0.45f}, { 0.125f , -0.4165f},
                                            { 0.2165f , -0.325f}, { 0.25f , -0.2f}, { 0.25f , 0.45f}
                    }
            };

            Charset.Add(newChar);

            // The V has three points: top-left, bottom centre, top-right.
            newChar = new XglChar
            {
                Symbol = 'V',
                Width = 0.8f,
                Map = new float[,] { { -0.3f , 0.45f}, { 0.0f , -0.45f}, { 0.3f , 0.45f} }
            };

            Charset.Add(newChar);

            // The W zigzags through five points. Its middle peak reaches (0, 0.15), below the cap
            // height. Its span of -0.4 to 0.4 gives Width 1.
            newChar = new XglChar
            {
                Symbol = 'W',
                Width = 1f,
                Map = new float[,] { { -0.4f , 0.45f}, { -0.2f , -0.45f}, { 0.0f , 0.15f}, { 0.2f , -0.45f},
                                           { 0.4f , 0.45f}
                    }
            };

            Charset.Add(newChar);

            // The X draws one diagonal in full and goes back up it to the centre (0, 0). From
            // there it runs to the top-right and then across the whole other diagonal to the
            // bottom-left.
            newChar = new XglChar
            {
                Symbol = 'X',
                Width = 0.8f,
                Map = new float[,] { { -0.3f , 0.45f}, { 0.3f , -0.45f}, { 0.0f , 0.0f}, { 0.3f , 0.45f},
                                           { -0.3f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The Y draws the left arm to the centre (0, 0) and goes up to the right arm's top. It
            // returns to the centre before drawing the stem, so the point (0, 0) appears twice.
            newChar = new XglChar
            {
                Symbol = 'Y',
                Width = 0.8f,
                Map = new float[,] { { -0.3f , 0.45f}, { 0.0f , 0.0f}, { 0.3f , 0.45f}, { 0.0f , 0.0f},
                                           { 0.0f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The Z has four points: the top bar, the diagonal and the bottom bar.
            newChar = new XglChar
            {
                Symbol = 'Z',
                Width = 0.7f,
                Map = new float[,] { { -0.25f , 0.45f}, { 0.25f , 0.45f}, { -0.25f , -0.45f}, { 0.25f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase a starts at the top-left of its body and draws the top and the right
            // side down to the baseline. It goes left along the bottom, around the small bowl and
            // finishes on the bowl's top edge at (0.1819, -0.15) on the right side.
            newChar = new XglChar
            {
                Symbol = 'a',
                Width = 0.6f,
                Map = new float[,] { { -0.1681f , 0.15f}, { 0.0068f , 0.15f}, { 0.0942f , 0.1266f},
                                            { 0.1583f , 0.0625f}, { 0.1819f , -0.025f}, { 0.1819f , -0.45f},
                                            { -0.0681f , -0.45f}, { -0.1431f , -0.4299f}, { -0.198f , -0.375f},
                                            { -0.2181f , -0.3f}, { -0.198f , -0.225f}, { -0.1431f , -0.1701f},
                                            { -0.0681f , -0.15f}, { 0.1819f , -0.15f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase b draws the full stem from the top down and follows the bottom, the
            // right curve and the top back to the stem at x-height (-0.2181, 0.15).
            newChar = new XglChar
            {
                Symbol = 'b',
                Width = 0.6f,
                Map = new float[,] { { -0.2181f , 0.45f}, { -0.2181f , -0.45f}, { 0.0069f , -0.45f},
                                            { 0.0944f , -0.4265f}, { 0.1578f , -0.3631f}, { 0.1819f , -0.275f},
                                            { 0.1819f , -0.025f}, { 0.1578f , 0.0631f}, { 0.0944f , 0.1265f},
                                            { 0.0069f , 0.15f}, { -0.2181f , 0.15f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase c is an open curve from the top-right (0.1681, 0.15) around the left
            // to the bottom-right (0.1681, -0.45). It spans 0.3 and has Width 0.5.
            newChar = new XglChar
            {
                Symbol = 'c',
                Width = 0.5f,
                Map = new float[,] { { 0.1681f , 0.15f}, { 0.0431f , 0.15f}, { -0.0444f , 0.1266f},
                                            { -0.1084f , 0.0626f}, { -0.1319f , -0.025f}, { -0.1319f , -0.275f},
                                            { -0.1084f , -0.3626f}, { -0.0444f , -0.4266f}, { 0.0431f , -0.45f},
                                            { 0.1681f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase d draws the bowl from the top-right around to the bottom-right corner
            // and then runs the stem all the way up to the ascender top (0.2181, 0.45).
            newChar = new XglChar
            {
                Symbol = 'd',
                Width = 0.6f,
                Map = new float[,] { { 0.2181f , 0.15f}, { -0.0069f , 0.15f}, { -0.0944f , 0.1266f},
                                            { -0.1584f , 0.0626f}, { -0.1819f , -0.025f}, { -0.1819f , -0.275f},
                                            { -0.1584f , -0.3626f}, { -0.0944f , -0.4266f}, { -0.0069f , -0.45f},
                                            { 0.2181f , -0.45f}, { 0.2181f , 0.45f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase e starts at the left end of the crossbar (-0.1845, -0.15) and draws
            // the bar to the right. It rises around the top and left of the letter and ends along
            // the baseline at (0.2155, -0.45).
            newChar = new XglChar
            {
                Symbol = 'e',
                Width = 0.6f,
                Map = new float[,] { { -0.1845f , -0.15f}, { 0.2155f , -0.15f}, { 0.2155f , -0.05f},
                                            { 0.1887f , 0.05f}, { 0.1155f , 0.1232f}, { 0.0155f , 0.15f},
                                            { -0.0845f , 0.1232f}, { -0.1577f , 0.05f}, { -0.1845f , -0.05f},
                                            { -0.1845f , -0.3f}, { -0.1644f , -0.375f}, { -0.1095f , -0.4299f},
                                            { -0.0345f , -0.45f}, { 0.2155f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase f draws the hooked top into the stem and runs down to the baseline. It
            // then goes back up to x-height to draw the crossbar from (-0.15, 0.15) across to
            // (0.15, 0.15).
            newChar = new XglChar
            {
                Symbol = 'f',
                Width = 0.5f,
                Map = new float[,] { { 0.15f , 0.45f}, { 0.05f , 0.4232f}, { -0.0232f , 0.35f}, { -0.05f , 0.25f},
                                            { -0.05f , 0.15f}, { -0.05f , -0.45f}, { -0.05f , 0.15f},
                                            { -0.15f , 0.15f}, { 0.15f , 0.15f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase g starts at the left end of the descender tail (-0.15, -0.75) and
            // curves up the right side to x-height. It goes around the bowl and ends at the bowl's
            // bottom-right (0.2, -0.45).
            newChar = new XglChar
            {
                Symbol = 'g',
                Width = 0.6f,
                Map = new float[,] { { -0.15f , -0.75f}, { 0.025f , -0.75f}, { 0.1125f , -0.7265f},
                                            { 0.1765f , -0.6625f}, { 0.2f , -0.575f}, { 0.2f , 0.15f},
                                            { -0.025f , 0.15f}, { -0.1125f , 0.1265f}, { -0.1765f , 0.0625f},
                                            { -0.2f , -0.025f}, { -0.2f , -0.275f}, { -0.1765f , -0.3625f},
                                            { -0.1125f , -0.4265f}, { -0.025f , -0.45f}, { 0.2f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase h draws the stem down to the baseline and goes back up it to x-height.
            // The arch that follows uses the same points as n from (0.0069, 0.15) onward.
            newChar = new XglChar
            {
                Symbol = 'h',
                Width = 0.6f,
                Map = new float[,] { { -0.2181f , 0.45f}, { -0.2181f , -0.45f}, { -0.2181f , 0.15f},
                                            { 0.0069f , 0.15f}, { 0.0944f , 0.1265f}, { 0.1584f , 0.0625f},
                                            { 0.1819f , -0.025f}, { 0.1819f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase i is one of the entries that sets Mode to GL_LINES; the others keep
            // the XglChar default. In OpenGL that mode takes points two at a time as separate
            // segments. Here the first pair is the dot from 0.45 to 0.4 and the second pair is the
            // stem from 0.15 to -0.45, which leaves a gap between them. Maps in this mode need an
            // even number of points.
            newChar = new XglChar
            {
                Symbol = 'i',
                Width = 0.2f,
                Mode = GLMode.GL_LINES,
                Map = new float[,] { { 0.0f , 0.45f}, { 0.0f , 0.4f}, { 0.0f , 0.15f}, { 0.0f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase j uses GL_LINES, so its ten points make five segments. The first pair
            // is the dot and the second is the stem. Each later pair repeats the previous end
            // point (for example, (0.0793, -0.55) appears twice) so that the three tail segments
            // join into a curve ending at (-0.1207, -0.75).
            newChar = new XglChar
            {
                Symbol = 'j',
                Width = 0.4f,
                Mode = GLMode.GL_LINES,
                Map = new float[,] { { 0.0793f , 0.45f}, { 0.0793f , 0.4f}, { 0.0793f , 0.15f}, { 0.0793f , -0.55f},
                                            { 0.0793f , -0.55f}, { 0.0525f , -0.65f}, { 0.0525f , -0.65f},
                                            { -0.0207f , -0.7232f}, { -0.0207f , -0.7232f}, { -0.1207f , -0.75f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase k draws the stem down and goes back up it to (-0.2, -0.15). From there
            // the arm goes to the upper right (0.2, 0.05), comes back to (0, -0.05) and the leg
            // runs to the bottom-right.
            newChar = new XglChar
            {
                Symbol = 'k',
                Width = 0.6f,
                Map = new float[,] { { -0.2f , 0.45f}, { -0.2f , -0.45f}, { -0.2f , -0.15f}, { 0.2f , 0.05f},
                                            { 0.0f , -0.05f}, { 0.2f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase l is a stem with a small rightward curl at the foot. Its x span runs
            // from -0.0397 to 0.0604, a width of 0.1001, which gives Width 0.3001.
            newChar = new XglChar
            {
                Symbol = 'l',
                Width = 0.3001f,
                Map = new float[,] { { -0.0397f , 0.45f}, { -0.0397f , -0.35f}, { -0.0262f , -0.4f},
                                            { 0.0104f , -0.4366f}, { 0.0604f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase m draws the first stem and a square first arch, goes back down and up
            // the middle stem, then draws a rounded second arch. That arch has the same shape as
            // n's arch moved 0.1 to the right, for example 0.1069 here against 0.0069 in n. The x
            // span from -0.3281 to 0.2819 gives Width 0.81.
            newChar = new XglChar
            {
                Symbol = 'm',
                Width = 0.81f,
                Map = new float[,] { { -0.3181f , -0.45f}, { -0.3281f , 0.15f}, { -0.0181f , 0.15f},
                                           { -0.0181f , -0.45f}, { -0.0181f , 0.15f}, { 0.1069f , 0.15f},
                                            { 0.1944f , 0.1265f}, { 0.2584f , 0.0625f}, { 0.2819f , -0.025f},
                                            { 0.2819f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase n goes up the stem and along the top, around the rounded shoulder and
            // down the right side. Its first two x values, -0.2181 and -0.2281, widen the span to
            // 0.41, and Width is 0.61 to match.
            newChar = new XglChar
            {
                Symbol = 'n',
                Width = 0.61f,
                Map = new float[,] { { -0.2181f , -0.45f}, { -0.2281f , 0.15f}, { 0.0069f , 0.15f},
                                            { 0.0944f , 0.1265f}, { 0.1584f , 0.0625f}, { 0.1819f , -0.025f},
                                            { 0.1819f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase o is a closed loop starting and ending at the top (0, 0.15), with
            // straight sides at x = ±0.2 between y = -0.25 and -0.05.
            newChar = new XglChar
            {
                Symbol = 'o',
                Width = 0.6f,
                Map = new float[,] { { 0.0f , 0.15f}, { 0.1f , 0.1232f}, { 0.1732f , 0.05f}, { 0.2f , -0.05f},
                                            { 0.2f , -0.25f}, { 0.1732f , -0.35f}, { 0.1f , -0.4232f}, { 0.0f , -0.45f},
                                            { -0.1f , -0.4232f}, { -0.1732f , -0.35f}, { -0.2f , -0.25f},
                                            { -0.2f , -0.05f}, { -0.1732f , 0.05f}, { -0.1f , 0.1232f},
                                            { 0.0f , 0.15f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase p draws its stem upward from the descender bottom (-0.2181, -0.75) and
            // goes around the bowl back to the stem at the baseline. Every point is the mirror
            // image of the matching q point across x = 0.
            newChar = new XglChar
            {
                Symbol = 'p',
                Width = 0.6f,
                Map = new float[,] { { -0.2181f , -0.75f}, { -0.2181f , 0.15f}, { 0.0069f , 0.15f},
                                            { 0.0944f , 0.1265f}, { 0.1584f , 0.0625f}, { 0.1819f , -0.025f},
                                            { 0.1819f , -0.275f}, { 0.1584f , -0.3625f}, { 0.0944f , -0.4265f},
                                            { 0.0069f , -0.45f}, { -0.2181f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase q is p reflected left to right. Each x value is negated, for example
            // (0.2181, -0.75) here against (-0.2181, -0.75) in p.
            newChar = new XglChar
            {
                Symbol = 'q',
                Width = 0.6f,
                Map = new float[,] { { 0.2181f , -0.75f}, { 0.2181f , 0.15f}, { -0.0069f , 0.15f},
                                            { -0.0944f , 0.1265f}, { -0.1584f , 0.0625f}, { -0.1819f , -0.025f},
                                            { -0.1819f , -0.275f}, { -0.1584f , -0.3625f}, { -0.0944f , -0.4265f},
                                            { -0.0069f , -0.45f}, { 0.2181f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase r has four points: the stem up to x-height, the arm to the right and a
            // short drop at its end to (0.15, 0.05).
            newChar = new XglChar
            {
                Symbol = 'r',
                Width = 0.5f,
                Map = new float[,] { { -0.15f , -0.45f}, { -0.15f , 0.15f}, { 0.15f , 0.15f}, { 0.15f , 0.05f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase s is one open path. It runs from the upper-right tip around the
            // top-left curve, diagonally across the middle, around the lower-right curve and ends
            // at the lower-left tip (-0.1945, -0.3975).
            newChar = new XglChar
            {
                Symbol = 's',
                Width = 0.6048f,
                Map = new float[,] { { 0.153f , 0.1f}, { -0.072f , 0.15f}, { -0.125f , 0.1408f}, { -0.1689f , 0.1097f},
                                            { -0.1952f , 0.0628f}, { -0.1988f , 0.0091f}, { -0.1789f , -0.0409f},
                                            { -0.1395f , -0.0775f}, { 0.1355f , -0.21f}, { 0.1783f , -0.2451f},
                                            { 0.2018f , -0.2951f}, { 0.2015f , -0.3504f}, { 0.1775f , -0.4002f},
                                            { 0.1343f , -0.4348f}, { 0.0805f , -0.4475f}, { -0.1945f , -0.3975f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase t draws the full stem down from the ascender and goes back up to
            // x-height for the crossbar, like f without the hook.
            newChar = new XglChar
            {
                Symbol = 't',
                Width = 0.5f,
                Map = new float[,] { { -0.05f , 0.45f}, { -0.05f , -0.45f}, { -0.05f , 0.15f},
                                            { -0.15f , 0.15f}, { 0.15f , 0.15f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase u runs down the left side, curves along the bottom to the baseline
            // corner (0.2181, -0.45) and rises up the right stem to x-height.
            newChar = new XglChar
            {
                Symbol = 'u',
                Width = 0.6f,
                Map = new float[,] { { -0.1819f , 0.15f}, { -0.1819f , -0.275f}, { -0.1585f , -0.3625f},
                                            { -0.0944f , -0.4266f}, { -0.0069f , -0.45f}, { 0.2181f , -0.45f},
                                            { 0.2181f , 0.15f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase v is V scaled to x-height: top-left, bottom centre, top-right, with
            // all its points between y = 0.15 and -0.45.
            newChar = new XglChar
            {
                Symbol = 'v',
                Width = 0.6f,
                Map = new float[,] { { -0.2f , 0.15f}, { 0.0f , -0.45f}, { 0.2f , 0.15f} }
            };

            Charset.Add(newChar);

            // The lowercase w zigzags through five points. The middle peak at (0, -0.05) sits
            // below x-height.
            newChar = new XglChar
            {
                Symbol = 'w',
                Width = 0.8f,
                Map = new float[,] { { -0.3f , 0.15f}, { -0.15f , -0.45f}, { 0.0f , -0.05f}, { 0.15f , -0.45f},
                                           { 0.3f , 0.15f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase x draws one full diagonal and goes back up it to the middle (0,
            // -0.15). It then runs to the bottom-left and finishes with the full second diagonal
            // up to the top-right.
            newChar = new XglChar
            {
                Symbol = 'x',
                Width = 0.6f,
                Map = new float[,] { { -0.2f , 0.15f}, { 0.2f , -0.45f}, { 0.0f , -0.15f}, { -0.2f , -0.45f},
                                           { 0.2f , 0.15f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase y draws a v and then continues from the top-right (0.2, 0.15) down to
            // (-0.1, -0.75). That stroke has slope 3, so it passes through the v's bottom point
            // (0, -0.45) and the descender reads as the right arm carried on. The path ends with a
            // short foot to (-0.2, -0.75).
            newChar = new XglChar
            {
                Symbol = 'y',
                Width = 0.6f,
                Map = new float[,] { { -0.2f , 0.15f}, { 0.0f , -0.45f}, { 0.2f , 0.15f}, { -0.1f , -0.75f},
                                            { -0.2f , -0.75f}
                    }
            };

            Charset.Add(newChar);

            // The lowercase z has four points: the top bar, the diagonal and the bottom bar, all
            // at lowercase height.
            newChar = new XglChar
            {
                Symbol = 'z',
                Width = 0.6f,
                Map = new float[,] { { -0.2f , 0.15f}, { 0.2f , 0.15f}, { -0.2f , -0.45f}, { 0.2f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The space has an empty Map, an array with zero points, so it adds only its Width of
            // 0.3 and no strokes.
            newChar = new XglChar
            {
                Symbol = ' ',
                Width = 0.3f,
                Map = new float[,] {  }
            };

            Charset.Add(newChar);

            // The full stop is a very short vertical segment just above the baseline, from y =
            // -0.4 to -0.45.
            newChar = new XglChar
            {
                Symbol = '.',
                Width = 0.2f,
                Map = new float[,] { { 0.0f , -0.4f}, { 0.0f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The comma is one slanted segment from the baseline at (0.025, -0.45) down below it
            // to (-0.025, -0.65). Its span of 0.05 plus the margins gives Width 0.25.
            newChar = new XglChar
            {
                Symbol = ',',
                Width = 0.25f,
                Map = new float[,] { { 0.025f , -0.45f}, { -0.025f , -0.65f}
                    }
            };

            Charset.Add(newChar);

            // The opening square bracket is drawn from the top right end across, down the left
            // side and across the bottom. It reaches 0.55 above and below the centre line, taller
            // than the capitals.
            newChar = new XglChar
            {
                Symbol = '[',
                Width = 0.6f,
                Map = new float[,] { { 0.05f , 0.55f}, { -0.05f , 0.55f}, { -0.05f , -0.55f}, { 0.05f , -0.55f}
                    }
            };

            Charset.Add(newChar);

            // The closing square bracket is the opening bracket's mirror image, drawn from the
            // top-left end across, down the right side and back. Its span of 0.1 gives Width 0.3.
            newChar = new XglChar
            {
                Symbol = ']',
                Width = 0.3f,
                Map = new float[,] { { -0.05f , 0.55f}, { 0.05f , 0.55f}, { 0.05f , -0.55f}, { -0.05f , -0.55f}
                    }
            };

            Charset.Add(newChar);

            // The µ draws its left stem down to the descender bottom (-0.1819, -0.75) and goes
            // back up the stem to about -0.275. It then goes around the rounded bottom, rises up
            // the right stem to x-height and ends back on the baseline at (0.2181, -0.45).
            newChar = new XglChar
            {
                Symbol = 'µ',
                Width = 0.6f,
                Map = new float[,] { { -0.1819f , 0.15f}, { -0.1819f , -0.75f}, { -0.1819f , -0.2749f},
                                            { -0.1759f , -0.3203f}, { -0.1584f , -0.3625f}, { -0.1306f , -0.3987f},
                                            { -0.0944f , -0.4265f}, { -0.0522f , -0.444f}, { -0.0068f , -0.45f},
                                            { 0.043f , -0.45f}, { 0.0884f , -0.444f}, { 0.1306f , -0.4265f},
                                            { 0.1668f , -0.3987f}, { 0.1946f , -0.3625f}, { 0.2121f , -0.3203f},
                                            { 0.2181f , -0.2749f}, { 0.2181f , 0.15f}, { 0.2181f , -0.45f}
                    }
            };

            Charset.Add(newChar);

            // The plus is centred on y = -0.15 rather than 0. Its vertical arm runs from 0.05 to
            // -0.35, and the path goes back to the centre (0, -0.15) before drawing the horizontal
            // bar across.
            newChar = new XglChar
            {
                Symbol = '+',
                Width = 0.6f,
                Map = new float[,] { { 0.0f , 0.05f}, { 0.0f , -0.35f}, { 0.0f , -0.15f}, { -0.2f , -0.15f},
                                            { 0.2f , -0.15f}
                    }
            };

            Charset.Add(newChar);

            // The minus is one horizontal segment at y = -0.15, the same height as the bars of +
            // and *.
            newChar = new XglChar
            {
                Symbol = '-',
                Width = 0.6f,
                Map = new float[,] { { -0.2f , -0.15f}, { 0.2f , -0.15f} }
            };

            Charset.Add(newChar);

            // The asterisk is two diagonals crossing at (0, -0.15). After the first diagonal the
            // path goes back to the centre so that the second one can be drawn in a single pass.
            newChar = new XglChar
            {
                Symbol = '*',
                Width = 0.6f,
                Map = new float[,] { { -0.2f , 0.05f}, { 0.2f , -0.35f}, { 0.0f , -0.15f}, { 0.2f , 0.05f},
                                            { -0.2f , -0.35f}
                    }
            };

            Charset.Add(newChar);

            // The slash is one segment at full capital height, from the top-right (0.2, 0.45) to
            // the bottom-left (-0.2, -0.45).
            newChar = new XglChar
            {
                Symbol = '/',
                Width = 0.6f,
                Map = new float[,] { { 0.2f , 0.45f}, { -0.2f , -0.45f} }
            };

            Charset.Add(newChar);

            // The opening parenthesis is a 17-point arc that bulges left to x = -0.0498 at y = 0.
            // It runs from 0.55 down to -0.55, matching the brackets' height. Every point is the
            // mirror image of the matching point in the closing parenthesis.
            newChar = new XglChar
            {
                Symbol = '(',
                Width = 0.3f,
                Map = new float[,] { { 0.0498f , 0.55f}, { 0.0267f , 0.4835f}, { 0.0067f , 0.4166f},
                                            { -0.0105f , 0.348f}, { -0.0245f , 0.2794f}, { -0.0355f , 0.2099f},
                                            { -0.0434f , 0.1398f}, { -0.0481f , 0.0708f}, { -0.0498f , 0.0f},
                                            { -0.0481f , -0.0708f}, { -0.0434f , -0.1398f}, { -0.0355f , -0.2099f},
                                            { -0.0245f , -0.2794f}, { -0.0105f , -0.348f}, { 0.0067f , -0.4166f},
                                            { 0.0267f , -0.4835f}, { 0.0498f , -0.55f}
                    }
            };

            Charset.Add(newChar);

            // The closing parenthesis is the opening arc with each x negated, so it bulges right
            // to x = 0.0498 at mid-height.
            newChar = new XglChar
            {
                Symbol = ')',
                Width = 0.3f,
                Map = new float[,] { { -0.0498f , 0.55f}, { -0.0267f , 0.4835f}, { -0.0067f , 0.4166f},
                                            { 0.0105f , 0.348f}, { 0.0245f , 0.2794f}, { 0.0355f , 0.2099f},
                                            { 0.0434f , 0.1398f}, { 0.0481f , 0.0708f}, { 0.0498f , 0.0f},
                                            { 0.0481f , -0.0708f}, { 0.0434f , -0.1398f}, { 0.0355f , -0.2099f},
                                            { 0.0245f , -0.2794f}, { 0.0105f , -0.348f}, { -0.0067f , -0.4166f},
                                            { -0.0267f , -0.4835f}, { -0.0498f , -0.55f}
                    }
            };

            Charset.Add(newChar);

            // The ≤ sign uses GL_LINES, so its six points make three separate segments. The first
            // two pairs share (-0.2, -0.15) and join into the angle. The last pair is a separate
            // underline at y = -0.35, which would otherwise be joined to the angle.
            newChar = new XglChar
            {
                Symbol = '≤',
                Width = 0.6f,
                Mode = GLMode.GL_LINES,
                Map = new float[,] { { 0.2f , 0.0f}, { -0.2f , -0.15f}, { -0.2f , -0.15f}, { 0.2f , -0.3f},
                                            { 0.2f , -0.35f}, { -0.2f , -0.35f}
                    }
            };

            Charset.Add(newChar);

            // The ≥ sign is ≤ reflected left to right, with each x value negated. It uses the same
            // three-segment GL_LINES layout with a detached underline at y = -0.35.
            newChar = new XglChar
            {
                Symbol = '≥',
                Width = 0.6f,
                Mode = GLMode.GL_LINES,
                Map = new float[,] { { -0.2f , 0.0f}, { 0.2f , -0.15f}, { 0.2f , -0.15f}, { -0.2f , -0.3f},
                                            { -0.2f , -0.35f}, { 0.2f , -0.35f}
                    }
            };

            // This is the last glyph appended, which leaves 76 entries in the list when the
            // constructor returns.
            Charset.Add(newChar);
        }
    }
}
