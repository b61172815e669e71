using System.Drawing;
using GEO = devDept.Geometry;

namespace TalsaFen.ModelGl
{
  /// <summary>
  /// Method for mouse dragging.
  /// </summary>
  public delegate void MouseDrag(ModelViewport vp, GEO.Point3D pt, Point ptstart, Point ptscreen);

  /// <summary>
  /// Gestore dei pulsanti del mouse per le definzioni degli input di libreria CadLaser.
  /// </summary>
  /// <param name="vp">Viewport di riferimento.</param>
  /// <param name="pt">Punto di riferimento su cui attivare l'evento di MouseDown.</param>
  /// <param name="e">Descrizione generale dell'evento di MouseDown.</param>
  /// <returns>Successo o Fallimento del comandi di riferimento.</returns>
  public delegate bool MouseEvent3D(ModelViewport vp, GEO.Point3D pt, MouseEvent e, bool changeVp = false);

}
