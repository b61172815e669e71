using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;

namespace A
{
    public static partial class BVN
    {
        /// <summary>
        /// Row indicator of the library and data grids (their CustomDrawRowIndicator handlers): a
        /// selected row shows the program's row_indicator image, centred; other rows keep the
        /// default painting. The same drawing as XGSLab.Expressions.CalcGrdCellWidth.
        /// </summary>
        public static void O(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
                if ((sender as GridView).IsRowSelected(e.RowHandle))
                {
                    e.Info.ImageIndex = ~0;
                    e.Painter.DrawObject(e.Info);
                    Rectangle bounds = e.Bounds;
                    bounds.Inflate(~0, ~0);
                    Bitmap image = OZ.row_indicator;
                    int x = bounds.X + ((bounds.Width - image.Width) / 2);
                    int y = bounds.Y + ((bounds.Height - image.Height) / 2);
                    e.Graphics.DrawImageUnscaled(image, x, y);
                    e.Handled = true;
                }
        }
    }
}
