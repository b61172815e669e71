/*
 * Carries the print settings of a single character: the letter, its center vertex and size, plus
 * Color and Alpha, which are inherited from XglTextParameters and filled in by the constructor.
 */
using GlmNet;
using SharpGL;
using SharpGL.SceneGraph;
using System.Drawing;
using XglLibrary.Classes.GraphicElements;

namespace XglLibrary.Classes.GraphicElements.Charset
{
    //Questa classe conterrà tutti i parametri di stampa di un singolo carattere
    public class XglCharParameters : XglTextParameters
    {
        public XglCharParameters(char letter, XglVertex center, float size, System.Drawing.Color color, float alpha = 1)
        {
            Letter = letter;
            Center = center;
            Size = size;
            Color = color;
            Alpha = alpha;
        }

        public char Letter { get; set; }
        public XglVertex Center { get; set; }
        public float Size { get; set; }
        /// <summary>
        /// The new modifier hides the inherited Plane, so code that holds this object as
        /// XglTextParameters reads the base member, not this one.
        /// </summary>
        public new Planes Plane { get; set; }
    }
}
