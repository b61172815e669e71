using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace A
{
    public partial class DH : CD
    {
        /// <summary>
        /// DH.ForcesAndDrawing reads its text table through the alias OP (XGSLabData.Properties.Resources), which
        /// the class A.OP now hides inside namespace A; this nested forwarder keeps those reads on
        /// the table.
        /// </summary>
        private sealed class OP : XGSLabData.Properties.Resources { }

        /// <summary>
        /// The graphics of the illustration bitmap: DH.ForcesAndDrawing's drawing helpers draw on it (the twin
        /// EMEffectForm's Gfx), and RN(Bitmap, bool) makes it from the canvas it draws.
        /// </summary>
        private Graphics O { get => graphics; set => graphics = value; }

        /// <summary>
        /// Draws the two-conductor illustration on the canvas, as the twin EMEffectForm's
        /// DrawIllustration does, with DH.ForcesAndDrawing's helpers of the same signatures (supports, legend band,
        /// conductor passes, dimension, sub-conductors or single conductor, force arrows).
        /// </summary>
        private void RN(Bitmap bitmap, bool isBundle = false)
        {
            try
            {
                O = Graphics.FromImage(bitmap);
                SolidBrush brush = new SolidBrush(diy.Settings.InterfaceColors[21]);
                StringFormat format = new StringFormat();
                Pen pen = new Pen(Color.Black);
                pen.Width = 1f;
                pen.DashStyle = DashStyle.Dash;

                double stepX = (bitmap.Width - 1) / 100d;
                double stepY = (bitmap.Height - 1) / 100d;
                int[] center = new int[] { (int)(50d * stepX), (int)(50d * stepY) };
                int halfOffset = center[0] / 2;
                int posX = center[0] - halfOffset;
                // Sets cjb, the conductor spacing the rest of the drawing reads.
                RN(posX, center[1], center[0] + halfOffset, stepY);

                string[] labels = new string[]
                {
                    string.Concat(((MainApplication)diy).O.O(GDN.O(120760)), GDN.O(120783)),
                    string.Concat(((MainApplication)diy).O.O(GDN.O(120760)), GDN.O(120788))
                };

                brush.Color = diy.Settings.InterfaceColors[21];
                O.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);

                int bandMargin = 25;
                int bandTop = bitmap.Height - (int)(10d * stepY) - cjb - bandMargin;
                int bandHeight = (int)(0.1 * bitmap.Height) + cjb + bandMargin;
                RN(brush, 0, bandTop, bitmap.Width, bandHeight);

                int labelY = bitmap.Height - (int)(10d * stepY);
                for (int i = 0; i < 2; i++)
                {
                    if (i > 0)
                    {
                        posX = center[0] + halfOffset;
                    }
                    labelY -= i * cjb;
                    int posY = center[1] - cjb * i;

                    RN(pen, posX, posY, stepX, stepY, true);
                    RN(brush, pen, posX, posY, labelY, stepX, stepY);
                    if (isBundle)
                    {
                        RN(brush, pen, posX, posY, stepX, stepY);
                    }
                    else
                    {
                        RN(brush, pen, posX, posY, stepY);
                    }
                    RN(pen, posX, posY, stepX, stepY, false);

                    pen.Color = Color.Red;
                    if (isBundle)
                    {
                        RN(brush, pen, posX, posY, bitmap.Height / 6d, i == 0);
                    }
                    else
                    {
                        VN(brush, pen, posX, posY, bitmap.Height / 6d);
                    }

                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    O.DrawString(labels[i], EMEffFont, brush, posX, labelY + 10, format);
                }

                string title;
                if (!isBundle)
                {
                    title = string.Concat(((MainApplication)diy).O.O(GDN.O(120793)), GDN.O(120816));
                    title += ((MainApplication)diy).O.O(GDN.O(120823));
                }
                else
                {
                    title = ((MainApplication)diy).O.O(GDN.O(120793));
                }
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                O.DrawString(title, EMEffFont, brush, center[0], (int)(5d * stepY), format);

                pen = new Pen(Color.Black);
                O.DrawRectangle(pen, 0, 0, bitmap.Width - 1, bitmap.Height - 1);
            }
            catch (Exception ex)
            {
                VL.O(ex);
            }
        }

        /// <summary>
        /// Makes the drawn bitmap the picture (bitmap, shown in cal) and the graphics draw on it,
        /// as the preview forms' ObjPanel does (XglEditArrayForm; CableEditForm.RN is the same). The scale and
        /// the owner are not used.
        /// </summary>
        public void RN(ref Bitmap myBitmap, double scala, Form oFormOwner)
        {
            try
            {
                bitmap = myBitmap;
                cal.Image = bitmap;
                graphics = Graphics.FromImage(bitmap);
            }
            catch (Exception ex)
            {
                VL.O(ex);
            }
        }

        /// <summary>
        /// Dead-load switch, as the twin EMEffectForm's DeadLoadCheck_CheckedChanged: blanks the
        /// dead-load outputs (bzu, FN, EN, the rows kvh lists under cgf), recalculates the dead
        /// load (KN) when cgf is checked, otherwise clears its first force; the second is reset.
        /// </summary>
        private void KN(object sender, EventArgs e)
        {
            bzu.Text = "";
            FN.Text = "";
            EN.Text = "";
            if (cgf.Checked)
            {
                KN();
            }
            else
            {
                DLforce[0] = 0d;
            }
            DLforce[1] = 0d;
        }

        /// <summary>
        /// Fills the code list (chi) with the stored EM-effect codes, blank first, as ClearPopOut
        /// rebuilds it and as the twin's load fills its code combo (FillCodeCombo) before the input
        /// source list that DH's BN(ResEMaF != null) sets.
        /// </summary>
        private void ZN()
        {
            if (diy?.Project?.ctx == null)
            {
                return;
            }
            chi.Properties.Items.Clear();
            chi.Properties.Items.Add("");
            foreach (string code in diy.Project.ctx.EMEffects.ToList().Select(j => j.Code).Distinct())
            {
                chi.Properties.Items.Add(code);
            }
        }

        /// <summary>Runs before a stored record is copied into the controls; what it does is in no file.</summary>
        private void WN()
        {
            // The step run before LoadRecordB is in no file (no twin has it).
            throw new NotSupportedException("DH.WN: the step before loading a stored record is in no file.");
        }
    }
}

namespace A
{
    /// <summary>
    /// The delimiters DH.ForcesAndDrawing puts between the cells of its report rows and before unit texts. Their
    /// values are not in the sources: like the hidden texts, each is a placeholder made from its name.
    /// </summary>
    internal static class D
    {
        internal static string OpenXmlContentDelimiter => "#" + nameof(OpenXmlContentDelimiter);
        internal static string OpenXmlCellDelimiter => "#" + nameof(OpenXmlCellDelimiter);
    }
}
