/*
 * Loads saved corona records from the project database into a configuration list, fills its
 * editors from one record or with defaults, and draws a line chart of a value series into a
 * bitmap. The setup handler refreshes the configuration combo, fills the model combos and passes
 * the form and the root layout group bpj to the main application object. The chart handler gets
 * the series from kva, expands the brb group, draws through RN(Bitmap, double[]) and the ref
 * overload of RN, refreshes the configuration list, then hands the picture box, panel and AN to
 * XEX.O. A copy handler puts the shown image on the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace A
{
    public partial class CoronaForm : CD
    {
        /// <summary>
        /// Graphics of the bitmap being drawn; RN(Bitmap, double[]) assigns a new one on every
        /// call, so it only ever refers to the most recent chart.
        /// </summary>
        private Graphics O;
        private Bitmap boa;


        /// <summary>
        /// Passed with the picture box bof and the panel boi to XEX.O each time BN finishes a
        /// chart.
        /// </summary>
        private Bitmap AN;

        private bool bod;

        private System.ComponentModel.IContainer boe;
        public PictureBox bof;
        private DevExpress.XtraEditors.PanelControl bog;

        private DevExpress.XtraEditors.SimpleButton boh;
        private Panel boi;
        private DevExpress.XtraEditors.SimpleButton boj;
        private DevExpress.XtraLayout.LayoutControl bok;
        private DevExpress.XtraEditors.LabelControl bol;
        private DevExpress.XtraEditors.LabelControl bom;
        private DevExpress.XtraEditors.TextEdit bon;
        private DevExpress.XtraEditors.TextEdit boo;
        private DevExpress.XtraEditors.TextEdit NN;
        private DevExpress.XtraEditors.LabelControl bop;
        private DevExpress.XtraEditors.TextEdit XN;
        private DevExpress.XtraEditors.LabelControl boq;
        private DevExpress.XtraEditors.TextEdit FN;
        private DevExpress.XtraEditors.LabelControl bor;
        private DevExpress.XtraEditors.TextEdit bos;
        private DevExpress.XtraEditors.LabelControl bot;
        private DevExpress.XtraEditors.TextEdit EN;
        private DevExpress.XtraEditors.LabelControl bou;
        private DevExpress.XtraEditors.TextEdit CN;
        private DevExpress.XtraEditors.LabelControl bov;
        private DevExpress.XtraEditors.LabelControl UN;
        private DevExpress.XtraEditors.LabelControl bow;
        private DevExpress.XtraEditors.TextEdit boy;
        private DevExpress.XtraEditors.LabelControl boz;
        private DevExpress.XtraEditors.TextEdit bpa;
        private DevExpress.XtraEditors.TextEdit bpb;
        private DevExpress.XtraEditors.ComboBoxEdit bpc;
        private DevExpress.XtraEditors.LabelControl bpd;
        private DevExpress.XtraEditors.ComboBoxEdit bpe;
        private DevExpress.XtraEditors.LabelControl bpf;
        private DevExpress.XtraEditors.TextEdit bpg;
        private DevExpress.XtraEditors.LabelControl bph;
        private DevExpress.XtraEditors.LabelControl bpi;


        private DevExpress.XtraLayout.LayoutControlGroup bpj;
        private DevExpress.XtraLayout.LayoutControlGroup bpk;
        private DevExpress.XtraLayout.LayoutControlItem bpl;
        private DevExpress.XtraLayout.LayoutControlItem bpm;
        private DevExpress.XtraLayout.LayoutControlItem bpn;
        private DevExpress.XtraLayout.LayoutControlGroup bpo;
        private DevExpress.XtraLayout.LayoutControlItem bpp;
        private DevExpress.XtraLayout.LayoutControlItem bpq;
        private DevExpress.XtraLayout.LayoutControlItem bpr;
        private DevExpress.XtraLayout.LayoutControlItem bps;
        private DevExpress.XtraLayout.LayoutControlItem bpt;
        private DevExpress.XtraLayout.LayoutControlItem bpu;
        private DevExpress.XtraLayout.LayoutControlItem bpv;
        private DevExpress.XtraLayout.LayoutControlItem bpw;
        private DevExpress.XtraLayout.LayoutControlItem bpx;
        private DevExpress.XtraLayout.LayoutControlItem bpy;
        private DevExpress.XtraLayout.LayoutControlItem bpz;
        private DevExpress.XtraLayout.LayoutControlItem bqa;
        private DevExpress.XtraLayout.LayoutControlItem bqb;
        private DevExpress.XtraLayout.LayoutControlItem ON;

        private DevExpress.XtraLayout.LayoutControlItem ZN;

        private DevExpress.XtraLayout.LayoutControlItem WN;
        private DevExpress.XtraLayout.LayoutControlGroup bqc;
        private DevExpress.XtraLayout.LayoutControlItem KN;
        private DevExpress.XtraLayout.LayoutControlItem YN;
        private DevExpress.XtraLayout.LayoutControlItem HN;
        private DevExpress.XtraLayout.LayoutControlItem MN;
        private DevExpress.XtraLayout.LayoutControlItem TN;
        private DevExpress.XtraLayout.LayoutControlItem DN;
        private DevExpress.XtraLayout.LayoutControlItem AX;
        private DevExpress.XtraLayout.LayoutControlItem NX;
        private DevExpress.XtraLayout.EmptySpaceItem bqd;
        private DevExpress.XtraLayout.LayoutControlGroup bqe;
        private DevExpress.XtraLayout.LayoutControlItem XX;
        private DevExpress.XtraLayout.LayoutControlItem FX;
        private DevExpress.XtraEditors.PanelControl bqf;
        private DevExpress.XtraEditors.TextEdit bqg;
        private DevExpress.XtraEditors.TextEdit bqh;
        private DevExpress.XtraEditors.TextEdit bqi;
        private DevExpress.XtraLayout.LayoutControlItem JX;
        private DevExpress.XtraLayout.LayoutControlItem LX;
        private DevExpress.XtraLayout.LayoutControlItem EX;
        private DevExpress.XtraEditors.LabelControl bqj;
        private DevExpress.XtraEditors.LabelControl bqk;
        private DevExpress.XtraLayout.LayoutControlItem CX;
        private DevExpress.XtraLayout.LayoutControlItem UX;

        private DevExpress.XtraEditors.LabelControl bql;
        private DevExpress.XtraEditors.LabelControl bqm;
        private DevExpress.XtraEditors.LabelControl bqn;
        private DevExpress.XtraEditors.LabelControl bqo;
        private DevExpress.XtraEditors.TextEdit bqp;
        private DevExpress.XtraEditors.TextEdit bqq;
        private DevExpress.XtraEditors.ComboBoxEdit bqr;
        private DevExpress.XtraEditors.ComboBoxEdit bqs;
        private DevExpress.XtraLayout.LayoutControlItem RX;
        private DevExpress.XtraLayout.LayoutControlItem VX;
        private DevExpress.XtraLayout.LayoutControlItem IX;
        private DevExpress.XtraLayout.LayoutControlItem QX;
        private DevExpress.XtraLayout.LayoutControlItem BX;
        private DevExpress.XtraLayout.LayoutControlItem PX;
        private DevExpress.XtraLayout.LayoutControlItem GX;
        private DevExpress.XtraLayout.LayoutControlItem OX;
        private DevExpress.XtraEditors.LabelControl bqt;


        private DevExpress.XtraEditors.LabelControl bqu;
        private DevExpress.XtraEditors.LabelControl bqv;
        private DevExpress.XtraEditors.LabelControl bqw;
        private DevExpress.XtraEditors.TextEdit bqx;
        private DevExpress.XtraEditors.TextEdit bqy;
        private DevExpress.XtraEditors.TextEdit bqz;
        private DevExpress.XtraEditors.TextEdit bra;
        private DevExpress.XtraLayout.LayoutControlGroup brb;
        private DevExpress.XtraLayout.LayoutControlItem ZX;
        private DevExpress.XtraLayout.LayoutControlItem SX;
        private DevExpress.XtraLayout.LayoutControlItem WX;
        private DevExpress.XtraLayout.LayoutControlItem KX;
        private DevExpress.XtraLayout.LayoutControlItem YX;
        private DevExpress.XtraLayout.LayoutControlItem HX;
        private DevExpress.XtraLayout.LayoutControlItem MX;
        private DevExpress.XtraLayout.LayoutControlItem TX;
        private DevExpress.XtraEditors.LabelControl brc;
        private DevExpress.XtraEditors.SimpleButton brd;
        private DevExpress.XtraLayout.LayoutControlItem DX;



        /// <summary>
        /// Calls only QN(), while the application constructor also calls VN.
        /// </summary>
        public CoronaForm()
        {
            QN();
        }

        /// <summary>
        /// 12-point font passed to the second XEX.O call when the chart axes and labels are drawn.
        /// </summary>
        Font bob = new Font(GDN.O(14329), 12f);
        Font boc = new Font(GDN.O(7319), 11f);

        /// <summary>
        /// Hands the application object to the base CD constructor, then calls QN() and VN in that
        /// order.
        /// </summary>
        public CoronaForm(IApplication O)
            : base(O)
        {
            QN();
            VN();
        }



        /// <summary>
        /// Paints the series onto bitmap in layers: background fill, axes through two XEX.O calls,
        /// a blue polyline, then a black border. Point i sits at x = i * scaleX, so the series is
        /// spread over an x axis of 0 to 100. Any exception is caught and passed to VL.O, so a
        /// failure leaves the bitmap partly drawn and does not reach the caller.
        /// </summary>
        void RN(Bitmap bitmap, double[] values)
        {
            try
            {

                double margin;
                double stepX = 0;
                double stepY = 0;
                double minX = 0;
                double maxX = 0;
                double minY = 0;
                double maxY = 0;

                double scaleX = 0;
                double scaleY = 0;

                string xLabel = GDN.O(9023);
                string yLabel = GDN.O(106333);

                int yStart, yEnd, index;
                // Number of segments drawn; the loop reads values[0] through values[count], so
                // values needs at least count + 1 entries.
                int count = HFX.KN;
                int xStart;
                double factorX = 1f;
                double factorY = 1f;

                this.O = Graphics.FromImage(bitmap);
                // Background brush, taken from the fourth interface colour.
                SolidBrush brush = new SolidBrush(diy.Settings.InterfaceColors[3]);
                PlotArea area = new PlotArea(0, 0, 1051, 953);
                var pen = new Pen(Color.Black);
                pen.Width = 1;
                pen.DashStyle = DashStyle.Dash;

                // Maps the x range 0..100 onto the width minus one pixel: a 1049-pixel bitmap
                // gives 1048 / 100 = 10.48 pixels per unit.
                scaleX = (bitmap.Width - 1) / 100d;
                // A flat series (all values equal) makes the range zero, so scaleY is set to zero
                // and the curve is drawn as a flat line; an empty array makes Max()
                // throw before anything is drawn.
                double range = values.Max() - values.Min();
                // With height 951 and values from 2 to 12, the range is 10 and scaleY = 950 / 12 ≈
                // 79.17, so the data use 1/1.2 of the height and leave room for the margin added
                // later.
                scaleY = range > 0 ? (bitmap.Height - 1) / (1.2 * range) : 0;

                // BEX.O writes minX, maxX and stepX back through its ref arguments for the fixed
                // range 0..100.
                BEX.O(0, 100, ref minX, ref maxX, ref stepX);
                // The y limits are padded by 10% of the data range on each side: values 2..12 pass
                // -1 and 13.
                BEX.O(values.Min() - 0.1 * (values.Max() - values.Min()), values.Max() + 0.1 * (values.Max() - values.Min()), ref minY, ref maxY,
                    ref stepY);

                // Fills the whole bitmap first so the axes and curve are drawn over a uniform
                // background.
                this.O.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
                brush.Color = diy.Settings.InterfaceColors[2];

                // The dashed black settings made earlier are replaced before the pen is first
                // used, so the curve is solid blue, 2 pixels wide.
                pen.Width = 2;
                pen.DashStyle = DashStyle.Solid;
                pen.Color = Color.Blue;

                // Axis extents as step counts: with stepX = 10, xEnd is 10 and xStart is 0.
                int xEnd = (int)Math.Round(100 / stepX, 0);
                xStart = (int)Math.Round(0 / stepX, 0);
                // Lifts the curve by 10% of the height; 951 pixels give 95.1.
                margin = bitmap.Height * 0.1;

                // The same padded limits as the BEX.O call, divided by stepY and rounded: with
                // stepY = 1, the limits -1 and 13 give yStart -1 and yEnd 13.
                yStart = (int)Math.Round((values.Min() - 0.1 * (values.Max() - values.Min())) / stepY, 0);
                yEnd = (int)Math.Round((values.Max() + 0.1 * (values.Max() - values.Min())) / stepY, 0);

                // This call fills factorX and factorY through ref, and the next call reads them,
                // so the two calls must stay in this order.
                XEX.O(xEnd, yEnd, yStart, ref factorX, ref factorY, stepX, stepY, 0, bitmap.Height, bitmap.Width, 0, xStart);
                XEX.O(xEnd, xStart, yEnd, yStart, factorX, factorY, stepX, stepY, xLabel, yLabel, diy.Settings.EN, diy.Settings.JN, 3, 40, 40, bob,
                    null, area, this.O, diy.Settings.InterfaceColors, false, false, true);


                // Segment index joins point index - 1 to point index, and y is flipped because
                // bitmap rows grow downward: with Min 2, scaleY 79.17, margin 95.1 and height 951,
                // a value of 7 lands at 951 - (int)(5 * 79.17 + 95.1) = 951 - 490 = 461.
                for (index = 1; index <= count; index++)
                {
                    this.O.DrawLine(pen, (int)((index - 1) * scaleX), bitmap.Height - (int)(((values[index - 1] - values.Min()) * scaleY + margin)),
                        (int)(index * scaleX), bitmap.Height - (int)(((values[index] - values.Min()) * scaleY + margin)));
                }

                // The border is drawn at width - 1 and height - 1 so that its right and bottom
                // edges stay inside the bitmap.
                pen = new Pen(Color.Black);
                this.O.DrawRectangle(pen, 0, 0, bitmap.Width - 1, bitmap.Height - 1);

            }
            catch (Exception ex)
            {
                VL.O(ex);
            }

        }


        public void RN()
        {

        }


        public void VN()
        {

        }


        /// <summary>
        /// Event handler that closes the form.
        /// </summary>
        private void RN(object sender, System.EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Runs BN through Invoke, which executes it on the thread that owns the form's controls.
        /// </summary>
        private void VN(object sender, System.EventArgs e)
        {
            Invoke(new MethodInvoker(BN));
        }

        /// <summary>
        /// Builds the chart on a fresh 1049 x 951 bitmap. When kva returns null it returns before
        /// touching the layout or the picture. Otherwise it draws the series, passes the bitmap by
        /// reference to the three-argument RN, and reloads the configuration list.
        /// </summary>
        private void BN(object sender, System.EventArgs e)
        {

            Bitmap chart = new Bitmap(1049, 951);
            double[] values = kva();
            if (values == null)
                return;

            // Reached only when there is data, so a null series leaves the brb group as it was.
            brb.Expanded = true;

            RN(chart, values);
            RN(ref chart, 1.0, this);

            IN();

            XEX.O(bof, boi, this.AN);

        }


        /// <summary>
        /// Form setup handler. RN(Corona) assigns stored codes straight to SelectedIndex, so an
        /// item's position in each array below is its stored code. The empty first item is index 0,
        /// which RN(Corona) selects when there is no record.
        /// </summary>
        private void IN(object sender, System.EventArgs e)
        {
            IN();

            string[] items = { "", GDN.O(106354), GDN.O(106365) };
            // bqs receives three items, so Configuration_Id values 0 to 2 select an entry.
            QR.O(bqs, items);
            items = new string[] { "", GDN.O(106374), GDN.O(106391), GDN.O(106428), GDN.O(106445), GDN.O(106482), GDN.O(106497), GDN.O(106512), GDN.O(106527), GDN.O(106562) };
            // bqr receives ten items, giving RI_Model codes 0 to 9.
            QR.O(bqr, items);
            items = new string[] { "", GDN.O(106573), GDN.O(106482), GDN.O(106497) };

            // bpe receives four items, giving Loss_Model codes 0 to 3.
            QR.O(bpe, items);
            ((MainApplication)diy).O.O((Form)this);
            ((MainApplication)diy).O.O(bpj);

        }


        /// <summary>
        /// Rebuilds the configuration combo from every Corona row. All rows are loaded, each
        /// distinct Configuration is kept once in the order first met, and an empty entry is put in
        /// front. Clearing first stops repeated calls, such as the one after each chart, from
        /// stacking duplicate items.
        /// </summary>
        private void IN()
        {
            List<XGSLabData.db.Corona> coronas = diy.Project.ctx.Corona.ToList<XGSLabData.db.Corona>();
            List<string> configurations = coronas.Select(_ => _.Configuration).Distinct().ToList();

            bpc.Properties.Items.Clear();
            bpc.Properties.Items.Add("");
            foreach (var configuration in configurations)
            {
                bpc.Properties.Items.Add(configuration);
            }
        }

        /// <summary>
        /// Copies one record into the editors, formatting each number with HFX.EJ. With a record,
        /// bpc keeps its current text. Without a record, bpc is cleared as well.
        /// </summary>
        private void RN(XGSLabData.db.Corona corona)
        {
            if (corona != null)
            {
                // The stored codes are used directly as list positions, matching the item order
                // set up in the setup handler.
                bqs.SelectedIndex = corona.Configuration_Id;
                bpe.SelectedIndex = corona.Loss_Model;
                bqr.SelectedIndex = corona.RI_Model;

                bpg.Text = corona.d.ToString(HFX.EJ);
                bqg.Text = corona.d_bundle.ToString(HFX.EJ);
                bqh.Text = corona.n.ToString(HFX.EJ);
                bon.Text = corona.x1.ToString(HFX.EJ);
                XN.Text = corona.x2.ToString(HFX.EJ);
                bqp.Text = corona.x3.ToString(HFX.EJ);
                boo.Text = corona.h1.ToString(HFX.EJ);
                NN.Text = corona.h2.ToString(HFX.EJ);
                bqq.Text = corona.h3.ToString(HFX.EJ);
                EN.Text = corona.Fq_RI.ToString(HFX.EJ);
                bpb.Text = corona.Rated_Voltage.ToString(HFX.EJ);
                CN.Text = corona.Altitude.ToString(HFX.EJ);
                boy.Text = corona.Rho.ToString(HFX.EJ);
                bpa.Text = corona.AirP.ToString(HFX.EJ);
                bos.Text = corona.AirT.ToString(HFX.EJ);
                bqi.Text = corona.Irregular_Factor.ToString(HFX.EJ);
                FN.Text = corona.Rain_Intensity.ToString(HFX.EJ);
            }
            else
            {
                // With no record, each combo returns to its empty first item and each field is
                // either blanked or given a default text from GDN.O.
                bpc.Text = "";
                bqs.SelectedIndex = 0;
                bpe.SelectedIndex = 0;
                bqr.SelectedIndex = 0;

                bpg.Text = "";
                bqg.Text = "";
                bqh.Text = GDN.O(5929);
                bon.Text = "";
                XN.Text = "";
                bqp.Text = "";
                boo.Text = "";
                NN.Text = "";
                bqq.Text = "";
                EN.Text = GDN.O(106580);
                bpb.Text = "";
                CN.Text = GDN.O(458);
                boy.Text = GDN.O(2189);
                bpa.Text = GDN.O(106593);
                bos.Text = GDN.O(2179);
                bqi.Text = GDN.O(5929);
                FN.Text = GDN.O(2142);
            }

        }






        /// <summary>
        /// Copies the shown chart to the clipboard, returning early when the picture box is empty
        /// because Clipboard.SetImage rejects a null image.
        /// </summary>
        private void QN(object sender, System.EventArgs e)
        {
            if (bof.Image == null)
            {
                return;
            }
            Clipboard.SetImage(bof.Image);
        }

    }
}
