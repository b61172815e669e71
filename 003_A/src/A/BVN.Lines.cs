using System;
using System.Linq;
using System.Numerics;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using devDept.Eyeshot.Entities;
using PRIROBEXLibrary.Classes;
using XGSLab;
using XGSLabData;
using XGSLabData.Classes.Support;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa;
using ValvoZa.Classes.Support;
using DevExpress.XtraGrid.Views.Grid;
using XGSLab.Classes;
using XGSLabData.Classes;
using Newtonsoft.Json;
using XGSLab.Classes.Support;
using DevExpress.XtraRichEdit;
using DevExpress.XtraReports.UI;
using RectangleF = System.Drawing.RectangleF;
using Rectangle = System.Drawing.Rectangle;
using System.Collections.Concurrent;
using System.Drawing;
using DevExpress.XtraNavBar;
using XGSLab.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using Microsoft.Web.WebView2.WinForms;
using System.CodeDom.Compiler;
using System.Reflection;

namespace A
{
   /// <summary>
   /// Clase para obtener los conductores incluidos en el proyecto para un módulo específico.
   /// </summary>
   public static partial class BVN
   {
      /// <summary>
      /// Convertir los conductores a líneas de transmisión.
      /// </summary>
      /// <param name="Project"></param>
      /// <param name="CN">Lista de conductores en la base de datos.</param>
      /// <returns>Lista de líneas de transmisión.</returns>
      public static List<JLX> ConductorsToLines(this IApplication Project, List<Conductors> CN = null)
      {
         try
         {
            // With no list passed in, the project's conductors are read through YB.ksq.
            if (CN == null)
               CN = YB.ksq(Project);

            //Variables generales
            var ListLibConducL = Project.Project.ctx.LibConductors.Local.ToList();
            var ListLibLineL = Project.Project.ctx.LibLines.Local.ToList();
            var ListLibCableL = Project.Project.ctx.LibCables.Local.ToList();
            var ListLibMaterL = Project.Project.ctx.LibMaterials.Local.ToList();
            var ListLibSCL = Project.Project.ctx.LibSC.Local.ToList();
            //Información de los conductores
            LinkProperties LP = new LinkProperties();
            List<JLX> ListLX = new List<JLX>();

            int Camada = 0;
            foreach (var Cond in CN)
            {
               // A conductor without a layer keeps the layer of the previous conductor. Before any
               // layer is seen, the layer is 0.
               if (Cond.IDLayer != null)
                  Camada = (int)Cond.IDLayer;

               // Link properties are rebuilt for each conductor from the locally loaded library
               // tables. Only Dm1 is used, as the diameter of every piece.
               LP = new LinkProperties(Cond.IdCondType, Cond.IdCond,
                  ListLibConducL, ListLibCableL, ListLibLineL, ListLibSCL, ListLibMaterL, "", 0);

               switch (Project.Module)
               {
                  case XGSLabModule.TransientDisturbances:
                  case XGSLabModule.TransientDisturbancesHFT:
                     // In transient modules, transformer sources get code 1 and all other
                     // conductors get code 4, in place of the conductor's own E. Other modules
                     // pass E through unchanged.
                     if (Cond.source_type == true) //Trafo
                        ListLX.Add(new JLX(Cond.ly_Xs, Cond.ly_Ys, Cond.ly_Zs,
                                 Cond.ly_Xe, Cond.ly_Ye, Cond.ly_Ze,
                                 LP.Dm1, 0, Cond.Tag, Cond.idx,
                                 Cond.IDMain, 0, Cond.source_type == true ? 1 : 0, 1, 0, Camada));
                     else
                        ListLX.Add(new JLX(Cond.ly_Xs, Cond.ly_Ys, Cond.ly_Zs,
                                 Cond.ly_Xe, Cond.ly_Ye, Cond.ly_Ze,
                                 LP.Dm1, 0, Cond.Tag, Cond.idx,
                                 Cond.IDMain, 0, Cond.source_type == true ? 1 : 0, 4, 0, Camada));
                     break;
                  default:
                     ListLX.Add(new JLX(Cond.ly_Xs, Cond.ly_Ys, Cond.ly_Zs,
                              Cond.ly_Xe, Cond.ly_Ye, Cond.ly_Ze,
                              LP.Dm1, 0, Cond.Tag, Cond.idx,
                              Cond.IDMain, 0, Cond.source_type == true ? 1 : 0, Cond.E, 0, Camada));
                     break;
               }

            }
            return ListLX;
         }
         catch (Exception ex)
         {
            // Any failure is reported and null is returned, so callers must handle a null list as
            // well as an empty one.
            VL.O(GDN.O(302783), ex, null);
            return null;
         }
      }

      /// <summary>
      /// Convertir los conductores a líneas de transmisión.
      /// </summary>
      /// <param name="Project"></param>
      /// <param name="CN">Lista de conductores en la base de datos.</param>
      /// <returns>Lista de líneas de transmisión.</returns>
      public static List<JLX> ElementsToLines(IApplication Project, List<Conductors> CN)
      {
         try
         {
            //Variables generales
            var ListLibConducL = Project.Project.ctx.LibConductors.Local.ToList();
            var ListLibLineL = Project.Project.ctx.LibLines.Local.ToList();
            var ListLibCableL = Project.Project.ctx.LibCables.Local.ToList();
            var ListLibMaterL = Project.Project.ctx.LibMaterials.Local.ToList();
            var ListLibSCL = Project.Project.ctx.LibSC.Local.ToList();
            //Información de los conductores
            LinkProperties LP = new LinkProperties();
            List<JLX> ListLX = new List<JLX>();

            int Camada = 0;
            foreach (var Cond in CN)
            {
               if (Cond.IDLayer != null)
                  Camada = (int)Cond.IDLayer;

               LP = new LinkProperties(Cond.IdCondType, Cond.IdCond,
                  ListLibConducL, ListLibCableL, ListLibLineL, ListLibSCL, ListLibMaterL, "", 0);

               // One line piece is made for each element attached to the conductor, all sharing
               // that conductor's tag, index and diameter. A conductor with no elements adds
               // nothing.
               var ElementsWithCond = Project.OnElements.Where(e => e.Cond_ID == Cond.IDMain).ToList();
               foreach (var El in ElementsWithCond)
               {
                  switch (Project.Module)
                  {
                     case XGSLabModule.TransientDisturbances:
                     case XGSLabModule.TransientDisturbancesHFT:
                        // As in ConductorsToLines, transient modules override E with 1 for
                        // transformer sources and 4 for all other conductors.
                        if (Cond.source_type == true) //Trafo
                           ListLX.Add(new JLX(El.ly_xs, El.ly_ys, El.ly_zs,
                                    El.ly_xe, El.ly_ye, El.ly_ze,
                                    LP.Dm1, 0, Cond.Tag, Cond.idx,
                                    Cond.IDMain, 0, Cond.source_type == true ? 1 : 0, 1, 0, Camada));
                        else
                           ListLX.Add(new JLX(El.ly_xs, El.ly_ys, El.ly_zs,
                                    El.ly_xe, El.ly_ye, El.ly_ze,
                                    LP.Dm1, 0, Cond.Tag, Cond.idx,
                                    Cond.IDMain, 0, Cond.source_type == true ? 1 : 0, 4, 0, Camada));
                        break;
                     default:
                        ListLX.Add(new JLX(El.ly_xs, El.ly_ys, El.ly_zs,
                                 El.ly_xe, El.ly_ye, El.ly_ze,
                                 LP.Dm1, 0, Cond.Tag, Cond.idx,
                                 Cond.IDMain, 0, Cond.source_type == true ? 1 : 0, Cond.E, 0, Camada));
                        break;
                  }

               }


            }
            return ListLX;
         }
         catch (Exception ex)
         {
            VL.O(GDN.O(302832), ex, null);
            return null;
         }
      }

      /// <summary>
      /// The two conversions above under the names the result windows call them by: the callers
      /// use exactly two methods of this signature, O and AN, which are these two in declaration
      /// order (MainWindow.Graphs's conductor lines by O, RPN's not-shown lines of conductors without values
      /// by AN, one line per element).
      /// </summary>
      public static List<JLX> O(IApplication Project, List<Conductors> CN) => ConductorsToLines(Project, CN);

      public static List<JLX> AN(IApplication Project, List<Conductors> CN) => ElementsToLines(Project, CN);

      /// <summary>
      /// Rebuilds a line list from the elements: the list is emptied and gets one line per element,
      /// made as BVN.ColourRange's result graphs make an element's line (VNN.GridAndImport, FNN and NetsBusEditForm
      /// rebuild IApplication.Lines.On3D so after an edit). A list not built yet (null) is left alone.
      /// </summary>
      public static void O(List<JLX> lines, List<ElementEx> elements)
      {
         if (lines == null)
            return;
         lines.Clear();
         foreach (ElementEx el in elements)
            lines.Add(new JLX(el.ly_xs, el.ly_ys, el.ly_zs, el.ly_xe, el.ly_ye, el.ly_ze, el.cs_d_m, el.cs_deq_m, el.Tag, el.C, el.CMain, el.S, 0, el.IDElectrode, el.idx, 0));
      }

      /// <summary>
      /// Convertir los conductores a líneas de transmisión.
      /// </summary>
      /// <param name="Project"></param>
      /// <param name="SEG">Lista de segmentos en la base de datos.</param>
      /// <returns>Lista de líneas de transmisión.</returns>
      public static List<JLX> SegmentsToLines(
         IApplication Project,
         List<Segments> SEG = null,
         List<Conductors> CN = null)
      {
         try
         {
            // With no lists passed in, segments and conductors are read from the project through
            // YB.ksr and YB.ksq.
            if (SEG == null)
               SEG = YB.ksr(Project);

            if (CN == null)
               CN = YB.ksq(Project);

            var ListLibConducL = Project.Project.ctx.LibConductors.Local.ToList();
            var ListLibLineL = Project.Project.ctx.LibLines.Local.ToList();
            var ListLibCableL = Project.Project.ctx.LibCables.Local.ToList();
            var ListLibMaterL = Project.Project.ctx.LibMaterials.Local.ToList();
            var ListLibSCL = Project.Project.ctx.LibSC.Local.ToList();
            //Información de los conductores
            LinkProperties LP = new LinkProperties();
            List<JLX> ListLX = new List<JLX>();
            foreach (var CA in CN)
            {

               LP = new LinkProperties(CA.IdCondType, CA.IdCond,
                  ListLibConducL, ListLibCableL, ListLibLineL, ListLibSCL, ListLibMaterL, "", 0);

               // Segments are emitted in idx order for each conductor. Segments whose Cond_ID
               // matches no conductor in CN are skipped.
               var ElementWithCond = SEG.Where(e => e.Cond_ID == CA.IDMain).OrderBy(r => r.idx).ToList();
               foreach (var El in ElementWithCond)
               {
                  // Unlike the other conversions, the segment's own tag, idx, source type and E
                  // are used here, and the layer is always 0.
                  ListLX.Add(new JLX(El.ly_Xs, El.ly_Ys, El.ly_Zs,
                                 El.ly_Xe, El.ly_Ye, El.ly_Ze,
                                 LP.Dm1, 0, El.Tag, CA.idx,
                                 CA.IDMain, El.idx, El.source_type == true ? 1 : 0, El.E, 0, 0));

               }
            }

            return ListLX;
         }
         catch (Exception ex)
         {
            VL.O(GDN.O(302783), ex, null);
            return null;
         }
      }

      /// <summary>
      /// Interpolar el espectro calculado en frecuencia para
      /// ajustarlo a la resolución temporal deseada.
      /// </summary>
      public static Complex[,] SpectrumToTimeResolution(
         IApplication Project,
         TDParameter varComputation,
         List<TimeSample> tsmpl,
         Complex[,] Ys)
      {
         try
         {
            Complex Ys1 = new Complex(), Ys2 = new Complex(), Ys3 = new Complex(), Ys4 = new Complex();
            // NFmax is twice fmax scaled by 1e6. Above the last computed frequency, the spectrum
            // is ramped linearly down to zero at NFmax.
            double aux = 0, NFmax = 2 * varComputation.fmax * 1e6;
            double newDF = 0;
            int kaux = 0;
            int N = 0;
            Complex[,] DFTtfl = null;

            // O fills newDF and N from the time samples. DFTtfl then holds N / 2 + 1 rows, one for
            // each non-negative bin from 0 to N / 2. Column 0 is the frequency and column 1 is the
            // value.
            O(Project, tsmpl, varComputation, ref newDF, ref N);
            DFTtfl = new Complex[N / 2 + 1, 2];

            for (var n = 0; n <= N / 2; n++)
            {
               // Bin spacing is (N - 1) / (N * newDF * 1e-6). For example, N = 8 and newDF = 1
               // give 0.875e6 per bin, so bin 2 sits at 1.75e6.
               var Freq = n * (N - 1) / (N * newDF * 1e-6);
               DFTtfl[n, 0] = Freq;
               // Inside the computed band the value is interpolated between neighbouring samples
               // of Project.ot. Beyond it, the tail ramp below is used.
               if (Freq <= Project.ot[Project.ot.Count() - 1].F)
               {
                  // The search resumes at kaux, the interval found for the previous bin. Bins rise
                  // in frequency, so earlier intervals never need to be searched again.
                  for (var k = kaux; k < Project.ot.Count() - 1; k++)
                  {
                     if (Freq >= Project.ot[k].F)
                     {
                        if (Freq < Project.ot[k + 1].F || k == Project.ot.Count() - 2)
                        {
                           // Four-point interpolation is used while three samples remain after k.
                           // Near the end of the table it drops to three points.
                           if (k < Project.ot.Count() - 3)
                           {
                              Ys1 = Ys[k, 1];
                              Ys2 = Ys[k + 1, 1];
                              Ys3 = Ys[k + 2, 1];
                              Ys4 = Ys[k + 3, 1];
                              DFTtfl[n, 1] = UG.XN(Project.ot[k].F, Project.ot[k + 1].F, Project.ot[k + 2].F, Project.ot[k + 3].F, Freq,
                              Ys1, Ys2, Ys3, Ys4);
                           }
                           else if (k < Project.ot.Count() - 2)
                           {
                              Ys1 = Ys[k, 1];
                              Ys2 = Ys[k + 1, 1];
                              Ys3 = Ys[k + 2, 1];
                              DFTtfl[n, 1] = UG.NN(Project.ot[k].F, Project.ot[k + 1].F, Project.ot[k + 2].F, Freq,
                              Ys1, Ys2, Ys3);
                           }
                           else
                           {
                              // At the last interval a third abscissa is made by repeating the
                              // last step. For example, F values 90 and 100 give aux = 110. The
                              // conjugate of the first sample stands as the third value.
                              aux = Project.ot[k + 1].F + (Project.ot[k + 1].F - Project.ot[k].F);
                              Ys1 = Ys[k, 1];
                              Ys2 = Ys[k + 1, 1];
                              Ys3 = Complex.Conjugate(Ys1);
                              DFTtfl[n, 1] = UG.NN(Project.ot[k].F, Project.ot[k + 1].F, aux, Freq,
                              Ys1, Ys2, Ys3);
                           }
                           // Storing k lets the next bin start its search from this interval.
                           kaux = k;
                           break;
                        }
                     }
                  }
               }
               else
               {
                  // This is a linear ramp from the last spectrum value at the last
                  // computed frequency down to zero at NFmax.
                  DFTtfl[n, 1] = Ys[Project.ot.Count() - 1, 1] * (NFmax - Freq) / (NFmax - Project.ot[Project.ot.Count() - 1].F);
               }
            }
            return DFTtfl;
         }
         catch (Exception ex)
         {
            VL.O(GDN.O(302877), ex, null);
            return null;
         }
      }


      /// <summary>
      /// Obtener la referencia a una de las ventanas de la aplicación.
      /// </summary>
      /// <typeparam name="T">El tipo del formulario a obtener.</typeparam>
      /// <param name="Project">La referencia al <paramref name="Project">proyecto</paramref>.</param>
      /// <param name="Type">Especifica el tipo de gráfica sobre el que se solicitará la referencia.</param>
      /// <returns>La referencia del formulario de acuerdo al <paramref name="Type">tipo de gráfica</paramref> especificado.</returns>
      public static T O<T>(IApplication Project, EnumerationGraph Type)
      {
         Form Result = null;
         foreach (var F in FormsHelper.GetForms<T>(Project.MainWindow))
         {
            // T is compared by full name, and only GraphForm and LT are matched. For any other T the
            // result is null (default for value types).
            if (typeof(T).FullName == typeof(GraphForm).FullName)
            {
               GraphForm Graph = (GraphForm)(object)F;
               // The last open form whose graph type matches wins. If no form matches, null is
               // returned.
               if (Graph.dwx.fsb == Type)
                  Result = Graph;
            }
            else if (typeof(T).FullName == typeof(LT).FullName)
            {
               LT Graph = (LT)(object)F;
               if (Graph.coz.fnk == Type)
                  Result = Graph;
            }
         }

         // A null Result casts to null for reference types.
         return (T)(object)Result;
      }

      /// <summary>
      /// Obtener las coordenadas de la envolvente del proyecto sobre el que se da clic en el mapa de distribución.
      /// </summary>
      /// <param name="Project">La referencia al <paramref name="Project">proyecto</paramref>.</param>
      /// <param name="ARX">Especifica el tipo de envolvente a recuperar.
      /// 1: EnvolvenciaMM.
      /// 2: LayersBoundingBox.
      /// </param>
      /// <returns></returns>
      public static ProjectVariable GetProjectEnvelope(IApplication Project, int ARX)
      {
         double FBVN, FNVN;

         // YVN is the number of decimals used when rounding the limits.
         int YVN = 2;
         var dDimentions = YB.krx(Project);
         double xnD = 0.1;
         FBVN = Math.Abs(dDimentions.ly_vv_x2 - dDimentions.ly_vv_x1) * xnD;
         FNVN = Math.Abs(dDimentions.ly_vv_y1 - dDimentions.ly_vv_y2) * xnD;
         // Lighting_Voltages rounds the limits to whole units. Other modules keep 2 decimals.
         if (Project.Module == XGSLabModule.Lighting_Voltages)
            YVN = 0;

         if (ARX == 1)
         {
            // For ARX = 1 each side is widened by 10 % of the extent, but never by less than 0.6.
            // A width of 50 widens each side by 5, while a width of 4 widens each side by 0.6
            // instead of 0.4.
            dDimentions.ly_vv_x1 = Math.Round(dDimentions.ly_vv_x1 - Math.Max(FBVN, 0.6), YVN);
            dDimentions.ly_vv_y1 = Math.Round(dDimentions.ly_vv_y1 - Math.Max(FNVN, 0.6), YVN);
            dDimentions.ly_vv_x2 = Math.Round(dDimentions.ly_vv_x2 + Math.Max(FBVN, 0.6), YVN);
            dDimentions.ly_vv_y2 = Math.Round(dDimentions.ly_vv_y2 + Math.Max(FNVN, 0.6), YVN);
         }
         //Envolvencia de los objetos del proyecto (Recinto/Planos)
         if (ARX == 2)
         {
            // For ARX = 2 each side is pulled inward by 10 % of the extent, with no minimum. Any
            // other ARX returns the dimensions unchanged.
            dDimentions.ly_vv_x1 = Math.Round(dDimentions.ly_vv_x1 + FBVN, YVN);
            dDimentions.ly_vv_y1 = Math.Round(dDimentions.ly_vv_y1 + FNVN, YVN);
            dDimentions.ly_vv_x2 = Math.Round(dDimentions.ly_vv_x2 - FBVN, YVN);
            dDimentions.ly_vv_y2 = Math.Round(dDimentions.ly_vv_y2 - FNVN, YVN);
         }

         return dDimentions;
      }


      /// <summary>
      /// Obtener las nuevas coordenadas de los límites del mapa de distribución.
      /// </summary>
      /// <param name="Project">La referencia al <paramref name="Project"/>proyecto</param>
      /// <param name="AspectWidth">Ancho del mapa de distribución.</param>
      /// <param name="AspectHeight">Alto del mapa de distribución.</param>
      /// <param name="Zoom">El valor de Zoom seleccionado por el usuario.</param>
      /// <param name="CenterX">La posición 'X' del mouse cuando se coloca en el centro del mapa de distribución.</param>
      /// <param name="CenterY">La posición 'Y' del mouse cuando se coloca en el centro del mapa de distribución.</param>
      /// <returns>Un objeto del tipo <see cref="ProjectVariable"/> con las nuevas coordenadas de los límites del mapa de distribución.</returns>
      public static ProjectVariable GetZoomedBounds(IApplication Project, int AspectWidth, int AspectHeight, double Zoom, double CenterX, double CenterY)
      {
         // On failure the error is reported and null is returned, so callers must check for it.
         try
         {

            double DeltaX, DeltaY, RatioX, RatioY;
            var ProjectDimentions = YB.krx(Project);

            //Posición del mouse/Centro del mapa de distribución.
            double AspectRatio = (double)AspectWidth / (double)AspectHeight;
            // RatioX and RatioY record where the centre point sits inside the current view as a
            // fraction. This keeps the same point under the cursor after zooming. For example, x1
            // = 0, DeltaX = 100 and CenterX = 25 give RatioX = 0.25.
            RatioX = (CenterX - ProjectDimentions.ly_vv_x1) / ProjectDimentions.DeltaX;
            RatioY = (CenterY - ProjectDimentions.ly_vv_y1) / ProjectDimentions.DeltaY;
            // The spans are scaled by Zoom and rounded up. With Zoom = 0.5, a span of 100 becomes
            // 50.
            DeltaX = Math.Ceiling(ProjectDimentions.DeltaX * Zoom);
            DeltaY = Math.Ceiling(ProjectDimentions.DeltaY * Zoom);

            // The shorter span is enlarged to match the window aspect ratio, so the map is never
            // stretched. XL.XN of the Z extent is added before the ratio is applied and removed
            // afterwards. The recomputed span is at least 1.
            if (DeltaX > AspectRatio * DeltaY)
            {
               DeltaY = Math.Max(((DeltaX + XL.XN(ProjectDimentions.ly_vv_z2 - ProjectDimentions.ly_vv_z1)) / AspectRatio) -
                  XL.XN(ProjectDimentions.ly_vv_z2 - ProjectDimentions.ly_vv_z1), 1);
            }
            else
            {
               DeltaX = Math.Max((AspectRatio * (DeltaY + XL.XN(ProjectDimentions.ly_vv_z2 - ProjectDimentions.ly_vv_z1))) -
                  XL.XN(ProjectDimentions.ly_vv_z2 - ProjectDimentions.ly_vv_z1), 1);
            }

            // Spans below 2 are raised to 2 and stored on the returned object. The limits below
            // still use the unclamped DeltaX and DeltaY.
            ProjectDimentions.DeltaX = Math.Max(DeltaX, 2);
            ProjectDimentions.DeltaY = Math.Max(DeltaY, 2);

            // The lower limits are floored and the upper limits are ceiled, so the view never cuts
            // inside the span. In the example, x1 = floor(25 - 12.5) = 12 and x2 = ceil(25 + 37.5)
            // = 63.
            ProjectDimentions.ly_vv_x1 = Math.Floor(CenterX - DeltaX * RatioX);
            ProjectDimentions.ly_vv_y1 = Math.Floor(CenterY - DeltaY * RatioY);
            ProjectDimentions.ly_vv_x2 = Math.Ceiling(CenterX + DeltaX * (1 - RatioX));
            ProjectDimentions.ly_vv_y2 = Math.Ceiling(CenterY + DeltaY * (1 - RatioY));

            return ProjectDimentions;
         }
         catch (Exception ex)
         {
            VL.O(GDN.O(302938), ex, null);
            return null;
         }
      }

   }
}
