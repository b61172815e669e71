/*
 * Computes per-phase interference levels, a 101-point lateral profile and per-phase loss values
 * for a three-conductor line from the form's boxes and combo selections, then shows four results
 * and upserts the inputs as a Corona record. kva parses the inputs and builds coefficient matrices
 * from the conductor positions. It derives a per-phase level by the model chosen in bqr, sweeps
 * the profile and computes loss by the model chosen in bpe, before JN stores the record. The other
 * handlers check box ranges, reset outputs, delete a record and rebuild the code list, and load a
 * record on close-up. The bod flag, set once closing starts, makes the Validating handler accept
 * every value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Translators;
using devDept.Graphics;
using devDept.Geometry;
using XGSLabData.db;
using XGSLabGlobals;
using System.Management;
using ValvoZa;
using System.Numerics;

namespace A
{
	public partial class CoronaForm : CD
	{
		// For Corona

		private double[] kva()               // cho Corona
        {
            // Returns the profile built by the lateral loop, or null when one of the eleven
            // checked boxes does not parse. The other six inputs go only through RN, which throws
            // instead of returning null. Before returning it writes four result boxes and upserts
            // the inputs through JN.
            XGSLabData.db.Corona ted = new XGSLabData.db.Corona();
            double ID = 0;
            double dNi, d, Hs, frequency, er, Se, max;
            // hm = 2 is the height of the observation point in the profile loop; tho takes the
            // value BVN.O returns below.
            double hm = 2, tho = 0, CorMin, CorMax, CorMid, ha;
            double E0 = 21.92;
            int numberOfConductors, extra;
            Complex[,] Zx = new Complex[3, 3];
            Complex[,] Pxp = new Complex[3, 3];
            Complex[,] K1 = new Complex[3, 3];
            Complex[,] K2 = new Complex[3, 3];
            Complex[,] C = new Complex[3, 3];
            Complex[,] Bx = new Complex[3, 3];
            Complex[,] By = new Complex[3, 3];
            Complex[,] Bz = new Complex[3, 3];
            Complex[,] Exp_abc = new Complex[3, 3];
            Complex[,] Eyp_abc = new Complex[3, 3];
            Complex[,] Ezp_abc = new Complex[3, 3];
            double[] x = new double[3];
            double[] h = new double[3];
            double[] temp = new double[3];
            Complex[,] Vabc = new Complex[1, 3];
            Complex[,] Ex = new Complex[1, 3];
            Complex[,] Ey = new Complex[1, 3];
            Complex[,] Ez = new Complex[1, 3];
            Complex[,] Va1_rms = new Complex[3, 1];
            Complex[,] q = new Complex[3, 1];
            Complex[,] Eqp = new Complex[3, 3];
            Complex[,] lg_RI_rms = new Complex[3, 1];
            Complex[,] RI = new Complex[3, 1];
            // val holds one level per lateral step n = 0..100, so its length of 101 must match
            // that loop's bound.
            double[] val = new double[101];
            Complex[,] Pxp_abc = new Complex[3, 3];

            // Kiểm tra giá trị đầu vào
            if (!Double.TryParse(bpg.Text, out double result) ||
                !Double.TryParse(bqg.Text, out result) ||
                !Double.TryParse(bqh.Text, out result) ||
                !Double.TryParse(bon.Text, out result) ||
                !Double.TryParse(XN.Text, out result) ||
                !Double.TryParse(bqp.Text, out result) ||
                !Double.TryParse(boo.Text, out result) ||
                !Double.TryParse(NN.Text, out result) ||
                !Double.TryParse(bqq.Text, out result) ||
                !Double.TryParse(bpb.Text, out result) ||
                !Double.TryParse(bqi.Text, out result))
            {
                // Null means nothing was computed: no result box is changed and nothing is saved.
                return null;
            }


            // Nhận các tham số đầu vào
            d = RN(bpg.Text);
            dNi = RN(bqg.Text);
            // The cast truncates, so 2.9 gives 2. A value below 1 gives 0, and the
            // Log10(numberOfConductors) terms then become -Infinity.
            numberOfConductors = (int)RN(bqh.Text);                    // Lấy phần nguyên
            x[0] = RN(bon.Text);
            x[1] = RN(XN.Text);
            x[2] = RN(bqp.Text);
            h[0] = RN(boo.Text);
            h[1] = RN(NN.Text);
            h[2] = RN(bqq.Text);
            // ha is the entered value divided by √3, and ted.Rated_Voltage multiplies it back: 400
            // entered gives ha ≈ 230.94 and is saved as 400. The loss models compare ha·√3 with
            // 500.
            ha = RN(bpb.Text) / Math.Sqrt(3);
            double irregular = RN(bqi.Text);
            frequency = RN(EN.Text);
            Hs = RN(CN.Text);
            er = RN(boy.Text);
            double airP = RN(bpa.Text);
            double airT = RN(bos.Text);
            double rainIntensity = RN(FN.Text);


            // Calculate bundle radius                  
            tho = BVN.O(numberOfConductors, dNi, d, 0);

            // Calculate Zsy
            for (int i = 0; i < Zx.GetLength(0); i++)
            { 
                // j starts at i, so only the upper triangle is computed and each off-diagonal
                // entry is copied to [j, i], keeping Zx symmetric.
                for (int j = i; j < Zx.GetLength(1); j++)
                {
                    if (i == j)
                    {
                        // The diagonal uses ln(4h/tho) from each conductor's own height; a tho of
                        // zero makes the entry infinite.
                        Zx[i, j] = (Complex)(1 / (2 * Math.PI * HFX.OX) * Math.Log(4 * h[i] / tho));
                    }
                    else
                    {
                        // re1 uses the point (x[j], h[j]) and re2 the same point mirrored to
                        // -h[j]. The entry is ln(re2/re1) scaled by the same 1/(2π·HFX.OX) as the
                        // diagonal.
                        double re1 = FieldGeometry.O(x[i], h[i], 0, x[j], h[j], 0);
                        double re2 = FieldGeometry.O(x[i], h[i], 0, x[j], -h[j], 0);
                        Zx[i, j] = (Complex)(1 / (2 * Math.PI * HFX.OX) * Math.Log(re2 / re1));
                        Zx[j, i] = Zx[i, j];
                    }
                }
            }

            Pxp = ComplexMatrixMath.AN(Zx, 0);

            // Calculate Vabc    
            q[0, 0] = (Complex)ha;
            // The three phasors have magnitude ha at 0°, +120° and -120°, since -0.5 ± j√3/2 are
            // the unit vectors at ±120°.
            q[1, 0] = (Complex)ha * new Complex(-0.5, Math.Sqrt(3) / 2);
            q[2, 0] = (Complex)ha * new Complex(-0.5, -Math.Sqrt(3) / 2);
            // The scale is 1/(n·π·HFX.OX·d/10)·(1+(n-1)·d/dNi). With one conductor the bracket is
            // 1; with n = 4, d = 30 and dNi = 400 it is 1 + 3·30/400 = 1.225. Only column 0 of Eqp
            // is read later.
            Eqp = GC.AN(GC.O(ComplexMatrixMath.AN(Pxp, q, 0), 0), 1 / (numberOfConductors * Math.PI * HFX.OX * d / 10) * (1 + (numberOfConductors - 1) * d / dNi), 0);    // Phải đổi d ra cm

            // Tính mức nhiễu vô tuyến theo mô hình được chọn
            switch ((PY)bqr.SelectedIndex)
            {
                // The combo index is cast to PY. An index matching no case leaves every lg_RI_rms
                // entry at zero, so only the frequency and altitude correction below reaches RI.
                case PY.O:
                    for (int i = 0; i < 3; i++)
                    {
                        // These two cases take the real magnitude of Eqp and differ only in the
                        // constant, 37.02 against 40.42. An Eqp magnitude of 15 with d = 40 zeroes
                        // both log terms and leaves just the constant.
                        lg_RI_rms[i, 0] = (Complex)(37.02 + 120 * Math.Log10(Eqp[i, 0].Magnitude / 15) + 40 * Math.Log10(d / 10 / 4));
                    }
                    break;

                case PY.AN:
                    for (int i = 0; i < 3; i++)
                    {
                        lg_RI_rms[i, 0] = (Complex)(40.42 + 120 * Math.Log10(Eqp[i, 0].Magnitude / 15) + 40 * Math.Log10(d / 10 / 4));
                    }
                    break;

                case PY.NN:
                    for (int i = 0; i < 3; i++)
                    {
                        // The linear models use the complex Eqp directly, so the level keeps Eqp's
                        // phase. NN and XN differ only in the constant, -40.69 against -40.39.
                        lg_RI_rms[i, 0] = -40.69 + 3.5 * Eqp[i, 0] + 6 * (d / 10);
                    }
                    break;

                case PY.XN:
                    for (int i = 0; i < 3; i++)
                    {
                        lg_RI_rms[i, 0] = -40.39 + 3.5 * Eqp[i, 0] + 6 * (d / 10);
                    }
                    break;

                case PY.FN:
                    for (int i = 0; i < 3; i++)
                    {
                        // Eqp sits in a complex denominator here, so a zero entry gives a
                        // non-finite level. More conductors lower the result by 10·log10(n), or by
                        // 12·log10(n) in the JN case.
                        lg_RI_rms[i, 0] = 69 - 586.0 / Eqp[i, 0] + 30 * Math.Log10(d / 10) - 10 * Math.Log10(numberOfConductors);
                    }
                    break;

                case PY.JN:
                    for (int i = 0; i < 3; i++)
                    {
                        lg_RI_rms[i, 0] = 73 - 948.0 / Eqp[i, 0] + 60 * Math.Log10(d / 10) - 12 * Math.Log10(numberOfConductors);
                    }
                    break;

                case PY.EN:
                    // EN and CN add 5 to every phase when the bundle has more than 8 conductors
                    // and nothing otherwise: 8 gives 0 and 9 gives 5.
                    if (numberOfConductors <= 8)
                    {
                        extra = 0;
                    }
                    else
                    {
                        extra = 5;
                    }

                    for (int i = 0; i < 3; i++)
                    {
                        lg_RI_rms[i, 0] = 81.1 - 580.0 / Eqp[i, 0] + 38 * Math.Log10(d / 10 / 3.8) + extra;
                    }
                    break;

                case PY.CN:
                    if (numberOfConductors <= 8)
                    {
                        extra = 0;
                    }
                    else
                    {
                        extra = 5;
                    }

                    for (int i = 0; i < 3; i++)
                    {
                        lg_RI_rms[i, 0] = 76.62 - 580.0 / Eqp[i, 0] + 38 * Math.Log10(d / 10 / 3.8) + extra;
                    }
                    break;

                case PY.UN:
                    // UN picks its formula by bundle size. More than one conductor uses the
                    // complex reciprocal form, and a single conductor uses the magnitude-based log
                    // form.
                    if (numberOfConductors > 1)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            lg_RI_rms[i, 0] = 70 - 585.0 / Eqp[i, 0] + 35 * Math.Log10(d / 10) - 10 * Math.Log10(numberOfConductors);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            lg_RI_rms[i, 0] = (Complex)(-121 + 120 * Math.Log10(Eqp[i, 0].Magnitude) - 40 * Math.Log10(d / 10));
                        }
                    }
                    break;
            }

            // Hiệu chỉnh theo tần số và độ cao
            for (int i = 0; i < 3; i++)
            {
                // At a frequency of 500000 the first term is 0; at 1000000 it is 20·log10(≈0.3536)
                // ≈ -9.03. Hs/300 adds 1 per 300 of altitude, so Hs = 600 adds 2.
                lg_RI_rms[i, 0] = lg_RI_rms[i, 0] + 20 * Math.Log10((1 + Math.Pow(500000, 1.5)) / (1 + Math.Pow(frequency, 1.5))) + Hs / 300;
            }

            // Only the diagonals of K1 and K2 are set, because new Complex arrays start at zero.
            K1[0, 0] = 216;
            K1[1, 1] = 216;
            K1[2, 2] = 54;
            K2[0, 0] = 300;
            K2[1, 1] = 136;
            K2[2, 2] = 54;
            // The columns of C are (1,-2,1)/√6, (1,0,-1)/√2 and (1,1,1)/√3. They are orthonormal,
            // so C is an orthogonal matrix.
            C[0, 0] = 1 / Math.Sqrt(6);
            C[0, 1] = 1 / Math.Sqrt(2);
            C[0, 2] = 1 / Math.Sqrt(3);
            C[1, 0] = -2 / Math.Sqrt(6);
            C[1, 1] = 0;
            C[1, 2] = 1 / Math.Sqrt(3);
            C[2, 0] = 1 / Math.Sqrt(6);
            C[2, 1] = -1 / Math.Sqrt(2);
            C[2, 2] = 1 / Math.Sqrt(3);

            // Hệ số theo cấu hình đường dây
            switch ((OY)bqs.SelectedIndex)
            {
                // OY.O and OY.AN differ only in using K1 or K2. Any other index leaves Pxp_abc at
                // zero.
                case OY.O:
                    Pxp_abc = ComplexMatrixMath.AN(K1, ComplexMatrixMath.AN(GC.NN(C, 0), Pxp, 0), 0);
                    break;

                case OY.AN:
                    Pxp_abc = ComplexMatrixMath.AN(K2, ComplexMatrixMath.AN(GC.NN(C, 0), Pxp, 0), 0);
                    break;
            }

            Pxp_abc = GC.AN(Pxp_abc, 1 / (4 * Math.PI * HFX.OX), 0);

            // Calculate Exyz
            for (int i = 0; i < Exp_abc.GetLength(0); i++)
            {
                // Each of Exp_abc, Eyp_abc and Ezp_abc becomes diagonal, taking column 0, 1 or 2
                // of Pxp_abc; their off-diagonals stay zero.
                Exp_abc[i, i] = Pxp_abc[i, 0];
                Eyp_abc[i, i] = Pxp_abc[i, 1];
                Ezp_abc[i, i] = Pxp_abc[i, 2];
            }

            Bx = ComplexMatrixMath.AN(C, Exp_abc, 0);
            By = ComplexMatrixMath.AN(C, Eyp_abc, 0);
            Bz = ComplexMatrixMath.AN(C, Ezp_abc, 0);

            // Độ sâu thâm nhập vào đất
            Se = Math.Sqrt(er / (Math.PI * frequency * HFX.ZX));

            // max is the outermost conductor x; step n of the profile puts the observation point
            // at max + n.
            max = Math.Max(x[0], Math.Max(x[1], x[2]));
            double min = Math.Min(x[0], Math.Min(x[1], x[2]));

            // Iteration to range values
            for (int n = 0; n <= 100; n++)
            {
                // These values are reset each step. CorMin starts at 1e-9 and is raised to the
                // largest phase magnitude, so despite its name it ends as the maximum, while
                // CorMax ends as the smallest.
                CorMin = 1e-9;
                CorMid = 0;
                CorMax = 1e9;

                for (int i = 0; i < 3; i++)
                {
                    // temp1 is the squared distance from conductor i to the point at height hm and
                    // lateral position max + n. temp2 is the squared distance to an image at depth
                    // h + 2·Se below ground.
                    double temp1 = Math.Pow(h[i] - hm, 2) + Math.Pow(x[i] - (max + n), 2);
                    double temp2 = Math.Pow(h[i] + hm + 2 * Se, 2) + Math.Pow(x[i] - (max + n), 2);
                    Vabc[0, i] = (Complex)((h[i] - hm) / temp1 + (h[i] + hm + 2 * Se) / temp2);
                }

                // Each component is the row Vabc times Bx, By or Bz, scaled by 60.
                Ex = GC.AN(ComplexMatrixMath.AN(Vabc, Bx, 0),  60, 0);
                Ey = GC.AN(ComplexMatrixMath.AN(Vabc, By, 0),  60, 0);
                Ez = GC.AN(ComplexMatrixMath.AN(Vabc, Bz, 0),  60, 0);

                // Each level is 20·log10 of √|ΣE²| over the three entries. Because the complex
                // values are squared before Abs is taken, their phases can partly cancel.
                Va1_rms[0, 0] = (Complex)(20 * Math.Log10(Math.Sqrt(Complex.Abs(Complex.Pow(Ex[0, 0], 2) + Complex.Pow(Ex[0, 1], 2) + Complex.Pow(Ex[0, 2], 2)))));
                Va1_rms[1, 0] = (Complex)(20 * Math.Log10(Math.Sqrt(Complex.Abs(Complex.Pow(Ey[0, 0], 2) + Complex.Pow(Ey[0, 1], 2) + Complex.Pow(Ey[0, 2], 2)))));
                Va1_rms[2, 0] = (Complex)(20 * Math.Log10(Math.Sqrt(Complex.Abs(Complex.Pow(Ez[0, 0], 2) + Complex.Pow(Ez[0, 1], 2) + Complex.Pow(Ez[0, 2], 2)))));

                // GC.XN combines the profile levels with the per-phase lg_RI_rms, and only the
                // magnitudes of RI are read afterwards.
                RI = GC.XN(Va1_rms, lg_RI_rms, 0);

                int top = 0;
                for (int i = 0; i < 3; i++)
                {
                    CorMin = Math.Max(RI[i, 0].Magnitude, CorMin);
                    CorMax = Math.Min(RI[i, 0].Magnitude, CorMax);
                    // top ends as the index of the largest magnitude, and the strict > keeps the
                    // first index on ties.
                    if (RI[i, 0].Magnitude > RI[top, 0].Magnitude) top = i;
                }

                for (int i = 0; i < 3; i++)
                {
                    // CorMid is the highest level among the other two phases. With ties, it can
                    // equal CorMin.
                    if (i != top && RI[i, 0].Magnitude >= CorMid) 
                    {
                        CorMid = RI[i, 0].Magnitude;
                    }
                }

                // If the top phase leads the next one by 3 or more, it stands alone: 60 and 56
                // give 60. Otherwise the result is 1.5 above the mean of the two: 60 and 58 give
                // 60.5, and a tie at 60 gives 61.5.
                if (CorMin - CorMid >= 3)
                {
                    val[n] = CorMin;
                }
                else
                {
                    val[n] = 1.5 + (CorMin + CorMid) / 2;
                }

                // ID keeps the value at step 15, the point at max + 15, and it is the one profile
                // value shown in bqx.
                if (n == 15)
                {
                    ID = val[n];
                }
            }




            // GET VALUE OF RI(f, d) for each phase ab c
            double AirD = 0.3921 * airP / (273.15 + airT);

            double CF = Math.Sqrt(2 / (AirD * d / 10));
            


            // Case GY.O works in dB and converts to a linear value, while AN and NN compute linear
            // values directly. An unmatched index leaves temp at zeros.
            switch ((GY)bpe.SelectedIndex)
            {
                case GY.O:
                    double CL, Pofr;

                    // CL is 13 for up to 4 conductors and 19 above. At exactly 4 conductors the
                    // CL·log10(n/4) term is zero either way.
                    if (numberOfConductors <= 4)
                    {
                        CL = 13;
                    }
                    else
                    {
                        CL = 19;
                    }

                    // The two branches nearly meet at 3.6, where 10·log10(3.6/1.676) ≈ 3.32
                    // against 3.3. An intensity of 1.676 gives 0, and 0 gives -Infinity, which the
                    // 10^(x/10) step turns into a result of 0.
                    if (rainIntensity <= 3.6)
                    {
                        Pofr = 10 * Math.Log10(rainIntensity / 1.676);
                    }
                    else
                    {
                        Pofr = 3.3 + 3.5 * Math.Log10(rainIntensity / 3.6);
                    }

                    for (int i = 0; i < 3; i++)
                    {
                        temp[i] = 14.2 + 65 * Math.Log10(Eqp[i, 0].Magnitude / 18.8) + 40 * Math.Log10(d / 10 / 3.51) + CL * Math.Log10(numberOfConductors / 4.0) + Pofr + Hs / 300;
                        // This converts dB to a linear value: 10 becomes 10 and 20 becomes 100.
                        temp[i] = Math.Pow(10, temp[i] / 10);
                    }
                    break;

                case GY.AN:
                    double kc;
                    // kc is 1.4 when the entered line value ha·√3 is 500 or less, else 1. The
                    // factor 10^(Hs/3000) grows tenfold per 3000 of altitude.
                    if (ha * Math.Sqrt(3) <= 500)
                    {
                        kc = 1.4;
                    }
                    else
                    {
                        kc = 1;
                    }

                    for (int i = 0; i < 3; i++)
                    {
                        temp[i] = kc * Math.Pow(10, Hs / 3000) * (1.52 - 30 / Eqp[i, 0].Magnitude + 2.3 * Math.Log10(d / 10) + 1.37 * Math.Log10(numberOfConductors));
                    }
                    break;

                case GY.NN:
                    if (ha * Math.Sqrt(3) <= 500)
                    {
                        kc = 1.4;
                    }
                    else
                    {
                        kc = 1;
                    }

                    for (int i = 0; i < 3; i++)
                    {
                        // This has the same shape as GY.AN with other coefficients. Both divide by
                        // Eqp's magnitude, so a zero entry makes the term infinite.
                        temp[i] = kc * Math.Pow(10, Hs / 3000) * (1.04 - 41 / Eqp[i, 0].Magnitude + 3.8 * Math.Log10(d / 10) + 1.13 * Math.Log10(numberOfConductors));
                    }
                    break;
            }

            // The three per-phase loss values and the step-15 profile value are all written with
            // the HFX.EJ format.
            bqz.Text = temp[0].ToString(HFX.EJ);
            bra.Text = temp[1].ToString(HFX.EJ);
            bqy.Text = temp[2].ToString(HFX.EJ);
            bqx.Text = ID.ToString(HFX.EJ);

            // Lưu dữ liệu đầu vào
            ted.Code = bpc.Text;
            // The record keeps the three combo indices alongside the inputs. Code comes from bpc,
            // whose items GN rebuilds from the distinct Code values.
            ted.RI_Model = bqr.SelectedIndex;
            ted.Configuration_Id = bqs.SelectedIndex;
            ted.Loss_Model = bpe.SelectedIndex;
            ted.d = d;
            ted.d_bundle = dNi;
            ted.n = numberOfConductors;
            ted.x1 = x[0];
            ted.x2 = x[1];
            ted.x3 = x[2];
            ted.h1 = h[0];
            ted.h2 = h[1];
            ted.h3 = h[2];
            ted.Fq_RI = frequency;
            ted.Rated_Voltage = ha * Math.Sqrt(3);
            ted.Altitude = Hs;
            ted.Rho = er;
            ted.AirP = airP;
            ted.AirT = airT;
            ted.Irregular_Factor = irregular;
            ted.Rain_Intensity = rainIntensity;

            // The record is saved only after the results are shown; an exception from RN earlier
            // skips both.
            JN(ted);

            return val;
        }

        /// <summary>
        /// Wraps the record in ZY and uses its O as the predicate over the context's Local Corona
        /// collection. A match is removed and the new record is added in its place; otherwise the
        /// record is just added. SingleOrDefault throws if more than one local record matches. CN
        /// and IN run in both cases.
        /// </summary>
        private void JN(XGSLabData.db.Corona O)
        {
            ZY Z = new ZY
            {
                hcz = O
            };
            Corona vcz = new Corona();
            List<Corona> Y = new List<Corona>();
            vcz = diy.Project.ctx.Corona.Local.ToList().SingleOrDefault(Z.O);
            if (vcz != null)
            {
                bool Ab = diy.Project.ctx.Corona.Local.Remove(vcz);
                diy.Project.ctx.Corona.Local.Add(Z.hcz);
            }
            else
            {
                diy.Project.ctx.Corona.Local.Add(Z.hcz);
            }
            CN();
            IN();
        }

        /// <summary>
        /// float.TryParse only gates the text; the value comes from double.Parse of the same text,
        /// so double precision is kept. Failing text throws an Exception whose message comes from
        /// ((MainApplication)diy).O.O, which aborts kva.
        /// </summary>
        private double RN(string A)
        {
            if (!float.TryParse(A, out float x))
            {
                throw new Exception(((MainApplication)this.diy).O.O(GDN.O(106600)));
            }
            return double.Parse(A);
        }

        /// <summary>
        /// This Validating handler is shared by the text boxes. While bod is set, every value is
        /// accepted so closing is never blocked. Otherwise the box is matched by Name, the upper
        /// check runs only when the lower one passed, and a Name with no branch leaves Cancel
        /// unchanged.
        /// </summary>
        private void RN(object sender, CancelEventArgs e)
        {
            if (this.bod)
            {
                e.Cancel = false;
            }
            else if (sender is DevExpress.XtraEditors.TextEdit)
            {
                DevExpress.XtraEditors.TextEdit textEdit = sender as DevExpress.XtraEditors.TextEdit;
                // Each field is checked against a lower and an upper bound on the edited box.
                if (textEdit.Name == GDN.O(106623) || textEdit.Name == GDN.O(68569) || textEdit.Name == GDN.O(106632) || textEdit.Name == GDN.O(106643) || textEdit.Name == GDN.O(106654))
                {
                    e.Cancel = ValueChecks.XN((DevExpress.XtraEditors.TextEdit)sender, (double)(1));
                    if (!e.Cancel)
                    {
                        e.Cancel = ValueChecks.NN((DevExpress.XtraEditors.TextEdit)sender, (double)(100));
                    }
                }
                else if (textEdit.Name == GDN.O(106665))
                {
                    // This box must lie between 100000 and 5000000.
                    e.Cancel = ValueChecks.XN((DevExpress.XtraEditors.TextEdit)sender, (double)(100000));
                    if (!e.Cancel)
                    {
                        e.Cancel = ValueChecks.NN((DevExpress.XtraEditors.TextEdit)sender, (double)(5000000));
                    }
                }
                else if (textEdit.Name == GDN.O(106702))
                {
                    e.Cancel = ValueChecks.XN((DevExpress.XtraEditors.TextEdit)sender, (double)(1));
                    if (!e.Cancel)
                    {
                        e.Cancel = ValueChecks.NN((DevExpress.XtraEditors.TextEdit)sender, (double)(2000));
                    }
                }
                else if (textEdit.Name == GDN.O(106721))
                {
                    e.Cancel = ValueChecks.XN((DevExpress.XtraEditors.TextEdit)sender, (double)(1));
                    if (!e.Cancel)
                    {
                        e.Cancel = ValueChecks.NN((DevExpress.XtraEditors.TextEdit)sender, (double)(100000));
                    }
                }
                else if (textEdit.Name == GDN.O(106734))
                {
                    e.Cancel = ValueChecks.XN((DevExpress.XtraEditors.TextEdit)sender, (double)(600));
                    if (!e.Cancel)
                    {
                        e.Cancel = ValueChecks.NN((DevExpress.XtraEditors.TextEdit)sender, (double)(800));
                    }
                }
                else if (textEdit.Name == GDN.O(106751))
                {
                    e.Cancel = ValueChecks.XN((DevExpress.XtraEditors.TextEdit)sender, (double)(0));
                    if (!e.Cancel)
                    {
                        e.Cancel = ValueChecks.NN((DevExpress.XtraEditors.TextEdit)sender, (double)(100));
                    }
                }
                else if (textEdit.Name == GDN.O(68630))
                {
                    e.Cancel = ValueChecks.XN((DevExpress.XtraEditors.TextEdit)sender, (double)(0));
                    if (!e.Cancel)
                    {
                        e.Cancel = ValueChecks.NN((DevExpress.XtraEditors.TextEdit)sender, (double)(8848));
                    }
                }
                else if (textEdit.Name == GDN.O(85364))
                {
                    // This branch checks bos itself rather than sender, with limits of -50 and 50.
                    e.Cancel = ValueChecks.XN(bos, (double)(-50));
                    if (!e.Cancel)
                    {
                        e.Cancel = ValueChecks.NN(bos, (double)(50));
                    }
                }
                else if (textEdit.Name == GDN.O(106766))
                {
                    // The check waits until both bpg and bqg have text. Then ValueChecks.O
                    // compares the two boxes, and if that passes the edited box is capped at 2000.
                    if (string.IsNullOrEmpty(this.bpg.Text) || string.IsNullOrEmpty(this.bqg.Text))
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = ValueChecks.O(this.bpg, this.bqg);
                        if (!e.Cancel)
                        {
                            e.Cancel = ValueChecks.NN((DevExpress.XtraEditors.TextEdit)sender, (double)(2000));
                        }
                    }
                }
                else if (textEdit.Name == GDN.O(106783))
                {
                    // bqi's lower bound of 0 goes through ValueChecks.FN rather than XN, and its
                    // upper bound is 1.
                    e.Cancel = ValueChecks.FN(bqi, (double)(0));
                    if (!e.Cancel)
                    {
                        e.Cancel = ValueChecks.NN(bqi, (double)(1));
                    }
                }
            }
        }

        /// <summary>
        /// This handler leaves e.Cancel as passed in, so it accepts any value.
        /// </summary>
        private void VN(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Clears the four result boxes, expands four groups and collapses brb; the input boxes
        /// keep their values.
        /// </summary>
        private void PN(object A, EventArgs e)
        {
            this.bqz.Text = "";
            this.bra.Text = "";
            this.bqy.Text = "";
            this.bqx.Text = "";
            this.bpo.Expanded = true;
            this.bqc.Expanded = true;
            this.bqe.Expanded = true;
            this.bpk.Expanded = true;
            this.brb.Expanded = false;
        }

		/// <summary>
		/// Deletes the record matched by kvb from the context's Corona set, not its Local view, and
		/// calls YB.O(diy, false) only when a record was removed. It then rebuilds bpc with a blank
		/// item followed by each distinct Code once, and calls RN with a null Corona.
		/// </summary>
		private void GN(object O, EventArgs AN)
		{
			List<Corona> list = new List<Corona>();
			List<string> list2 = new List<string>();
			Corona corona = null;
			list = diy.Project.ctx.Corona.ToList();
			if (list.Count() > 0)
			{
				corona = list.SingleOrDefault(kvb);
			}
			if (corona != null)
			{
				diy.Project.ctx.Corona.Remove(corona);
				YB.O(diy, false);
			}
			list = diy.Project.ctx.Corona.ToList();
			// Lấy danh sách các giá trị riêng biệt từ một bảng dữ liệu Corona và chuyển đổi nó thành một danh sách (List)
			List<string> list3 = list.Select((Corona Corona) => Corona.Code).Distinct().ToList();
			this.bpc.Properties.Items.Clear();
			this.bpc.Properties.Items.Add("");
			foreach (string item in list3)
			{
				this.bpc.Properties.Items.Add(item);
			}
			this.bpc.Refresh();
			// Index 0 is the blank item added first, so no code stays selected after a delete.
			this.bpc.SelectedIndex = 0;
			RN((Corona)null);
		}

        private void RN(object O, CloseUpEventArgs AN)
        {
            // Returns before any project is attached. Otherwise it loads the single record matched
            // by VN through RN(Corona). No match leaves the form unchanged, and more than one
            // match makes SingleOrDefault throw.
            if (diy == null)
            {
                return;
            }
            List<Corona> list = new List<Corona>();
            List<string> list2 = new List<string>();
            Corona corona = null;
            if (diy.Project.ctx != null)
            {
                list = diy.Project.ctx.Corona.ToList();
            }
            if (list != null)
            {
                if (list.Count() > 0)
                {
                    corona = list.SingleOrDefault(VN);
                }
            }
            if (corona != null)
            {
                RN(corona);
            }
        }

		private void RN(object O, FormClosingEventArgs AN)
		{
			// Set once closing starts, so the Validating handler accepts every value from then on.
			this.bod = true;
		}

		/// <summary>
		/// Replaces the editor's error text with the message that ((MainApplication)diy).O.O
		/// returns for GDN.O(62640).
		/// </summary>
		private void RN(object O, InvalidValueExceptionEventArgs AN)
		{
			((ExceptionEventArgs)AN).ErrorText = ((MainApplication)this.diy).O.O(GDN.O(62640));
		}

		protected override void Dispose(bool disposing)
		{
			// boe is disposed only on an explicit dispose and when it exists; base.Dispose runs in
			// every case.
			if (disposing && this.boe != null)
			{
				this.boe.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
