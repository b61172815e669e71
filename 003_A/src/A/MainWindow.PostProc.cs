/*
 * Sets up and runs line-based post-processing calculations for three result kinds chosen by
 * EnumPPRes (QUO, MF, EQU), each with its own group of line fields (lc_p_, lc_mf_, lc_ef_) on the
 * PpvLc record from YB.kse. AN(EnumPPRes, ...) fills in a default start point, angle, length and
 * step for a kind when none are stored yet, then builds a WUX line item in project units. The
 * bool-returning O, AN and NN(LcPicVariable) run QUO, MF and EQU respectively. Each either copies
 * stored coordinates into the record or, with no argument, refreshes the setup through
 * AN(EnumPPRes) first. Each then rejects lines whose sampling is too fine, starts the calculation
 * and post-processes the results, setting Scheduler.FailedPostProcCalc and returning false on any
 * rejection or exception. NN(EnumPPRes) and the private O and AN helpers handle the legend regions
 * and the graph window.
 */
using DevExpress.Utils.Menu ;
using DevExpress.XtraBars ;
using DevExpress.XtraEditors ;
using devDept.Geometry ;
using XGSLab.Classes ;
using XGSLabData ;
using XGSLabData.db ;
using XGSLabGlobals ;
using XGSLabGlobals.Enums ;
using ValvoZa.Classes.Graphic ;
using ValvoZa.Classes.Support ;
using PRIROBEXLibrary.Enums ;

using System ;
using System.Collections.Generic ;
using System.Linq ;
using System.Numerics ;
using System.Drawing ;
using System.Windows.Forms ;


namespace A
{
	public partial class MainWindow : XtraForm
	{

		/// <summary>
		/// O picks the kind. NN true skips the default and region handling and goes straight to
		/// building the line item. AN true marks a pin press: when values are already stored, it
		/// zeroes the length and calls BN instead of kuo.
		/// </summary>
		public void AN(EnumPPRes O , bool AN , bool NN = false)
		{
			try
			{
				QS state = new QS() ;

				// Settings.FN is parsed by member name, so a string that names no ProjectUnits
				// member throws here and ends in the catch below.
				ProjectUnits units = (ProjectUnits)Enum.Parse(typeof(ProjectUnits) , moApp.Settings.FN) ;
				double scale = 0d ;

				List<SoilZoneItems> soilZones = YB.ksm(moApp) ;

				// Inizializzo le variabili
				List<SoilZonePoint> isoLines = new List<SoilZonePoint>() ;
				List<string> labels = new List<string>() ;

				// Recupero l'istanza del DB
				XGSLabData.db.ProjectVariable project = YB.krx(moApp) ;
				// state.gwv holds the value from YB.kse, the same call the calculation methods use
				// for their line fields, and every default below is written through it.
				state.gwv = YB.kse(moApp) ;

				PlotArea grid = new PlotArea(0 , 0 , moApp.Settings.ImpHeight , moApp.Settings.XN) ;

				VolumeVisualization volume = BVN.kxd(moApp , project) ;

				// Recupero la scala delle distanze per le linee di calcolo
				scale = XEX.O(volume , ProjectUnits.eMetric , false , false) ;

				List<GPRItems> gprItems = moApp.Results.gef ;
				GPRItems gprItem = null ;
					// SingleOrDefault leaves gprItem null when nothing matches state.O, and throws
					// if more than one item matches; a null list also leaves it null.
					if (gprItems != null)
						gprItem = gprItems.SingleOrDefault(state.O) ;

				// Recupero la lista degli elettrodi
				List<Conductors> conductors = YB.ksq(moApp) ;
				List<Connections> connections = YB.kss(moApp) ;

				// Recupero la matrice della rete
				List<JLX> network = BVN.O(conductors , connections) ;

				if (O == EnumPPRes.QUO)
				{
					if (!NN)
					{
						// Defaults are written only when no calculation has completed for this
						// kind and abj has no entry for its region. The start point sits at
						// volume.xd1, midway across the volume in y: yd1 = -10 and yd2 = 30 give y
						// = 10. The angle is 0 and the length is ly_vv_x2 - ly_vv_x1.
						if (!moApp.Calc.LineCalcTSVOK)
						{
							// Per prima cosa controllo se ho già dei valori impostati
							if (!this.abj.ContainsKey(RegionCalcForm.LINE_CALC_TSE))
							{
								state.gwv.lc_p_x2d = volume.xd1 ;
								state.gwv.lc_p_y2d = (volume.yd1 + volume.yd2) / 2.0d ;
								state.gwv.lc_p_alfa = 0.0d ;
								state.gwv.lc_p_len = project.ly_vv_x2 - project.ly_vv_x1 ;
								// The default step is a quarter of the distance scale, converted
								// through ImperialConversion.O first in English units. A scale of 2 gives a step
								// of 0.5.
								state.gwv.lc_p_step = ((units == ProjectUnits.eEnlgish) ? ImperialConversion.O(scale , true) : scale) * 0.25d ;

								this.BN() ;
							}
							else if (AN)
							{
								// Ho premuto sul pin quindi visualizzo di nuovo tutto
								state.gwv.lc_p_len = 0.0d ;
								this.BN() ;
							}
							else
								this.kuo(RegionCalcForm.LINE_CALC_TSE) ;
						}
						else
						{
							// After a completed calculation the stored parameters are left as they
							// are and only kuo is called for the region.
							this.kuo(RegionCalcForm.LINE_CALC_TSE) ;
						}

						// Only the QUO kind makes this BVN.O call, with gprItem possibly null, and
						// only when NN is false.
						BVN.O(
							moApp ,
							gprItem ,
							moApp.pv ,
							moApp.WN ,
							moApp.KN
						) ;
					}

					// The QUO line item is the only one that passes lc_p_num_inj and lc_p_SCL; MF
					// and EQU pass 0 and false there but pass their beta angle in the fifth slot,
					// where QUO passes 0.
					WUX lineItem = new WUX(
						state.gwv.lc_p_x2d ,
						state.gwv.lc_p_y2d ,
						state.gwv.lc_p_z2d ,
						state.gwv.lc_p_alfa ,
						0.0d ,
						state.gwv.lc_p_len ,
						state.gwv.lc_p_step ,
						state.gwv.lc_p_num_inj ,
						"" ,
						0 ,
						state.gwv.lc_p_SCL ,
						moApp.KN ,
						moApp.WN
					) ;

					// Metric projects pass the stored values unchanged.
					if (units == ProjectUnits.eMetric)
					{
						lineItem = new WUX(
							state.gwv.lc_p_x2d ,
							state.gwv.lc_p_y2d ,
							state.gwv.lc_p_z2d ,
							state.gwv.lc_p_alfa ,
							0.0d ,
							state.gwv.lc_p_len ,
							state.gwv.lc_p_step ,
							state.gwv.lc_p_num_inj ,
							"" ,
							0 ,
							state.gwv.lc_p_SCL ,
							moApp.KN ,
							moApp.WN
						) ;
					}
					else
					{
						// In non-metric projects the coordinates, the length and the step pass
						// through ImperialConversion.XN. Angles are passed through unchanged.
						lineItem = new WUX(
							ImperialConversion.XN(state.gwv.lc_p_x2d , true) ,
							ImperialConversion.XN(state.gwv.lc_p_y2d , true) ,
							ImperialConversion.XN(state.gwv.lc_p_z2d , true) ,
							state.gwv.lc_p_alfa ,
							0.0d ,
							ImperialConversion.XN(state.gwv.lc_p_len , true) ,
							ImperialConversion.XN(state.gwv.lc_p_step , true) ,
							state.gwv.lc_p_num_inj ,
							"" ,
							0 ,
							state.gwv.lc_p_SCL ,
							moApp.KN ,
							moApp.WN
						) ;
					}
				}
				else if (O == EnumPPRes.MF)
				{
					// Same flow as QUO, using the lc_mf_ fields and the MF_MOD region, without the
					// BVN.O call.
					if (!NN)
					{
						if (!moApp.Calc.LineCalcMFOK)
						{
							// Per prima cosa controllo se ho già dei valori impostati
							if (!this.abj.ContainsKey(RegionCalcForm.MF_MOD))
							{
								state.gwv.lc_mf_x2d = volume.xd1 ;
								state.gwv.lc_mf_y2d = (volume.yd1 + volume.yd2) / 2.0d ;
								state.gwv.lc_mf_alfa = 0.0d ;
								state.gwv.lc_mf_len = project.ly_vv_x2 - project.ly_vv_x1 ;
								state.gwv.lc_mf_step = ((units == ProjectUnits.eEnlgish) ? ImperialConversion.O(scale , true) : scale) * 0.25d ;

								this.BN() ;
							}
							else if (AN)
							{
								// Ho premuto sul pin quindi visualizzo di nuovo tutto
								state.gwv.lc_mf_len = 0.0d ;
								this.BN() ;
							}
							else
								this.kuo(RegionCalcForm.MF_MOD) ;
						}
						else
						{
							this.kuo(RegionCalcForm.MF_MOD) ;
						}
					}

					WUX lineItem = new WUX(
						state.gwv.lc_mf_x2d ,
						state.gwv.lc_mf_y2d ,
						state.gwv.lc_mf_z2d ,
						state.gwv.lc_mf_alfa ,
						state.gwv.lc_mf_beta ,
						state.gwv.lc_mf_len ,
						state.gwv.lc_mf_step ,
						0 ,
						"" ,
						0 ,
						false ,
						moApp.KN ,
						moApp.WN
					) ;

					if (units == ProjectUnits.eMetric)
					{
						lineItem = new WUX(
							state.gwv.lc_mf_x2d ,
							state.gwv.lc_mf_y2d ,
							state.gwv.lc_mf_z2d ,
							state.gwv.lc_mf_alfa ,
							state.gwv.lc_mf_beta ,
							state.gwv.lc_mf_len ,
							state.gwv.lc_mf_step ,
							0 ,
							"" ,
							0 ,
							false ,
							moApp.KN ,
							moApp.WN
						) ;
					}
					else
					{
						lineItem = new WUX(
							ImperialConversion.XN(state.gwv.lc_mf_x2d , true) ,
							ImperialConversion.XN(state.gwv.lc_mf_y2d , true) ,
							ImperialConversion.XN(state.gwv.lc_mf_z2d , true) ,
							state.gwv.lc_mf_alfa ,
							state.gwv.lc_mf_beta ,
							ImperialConversion.XN(state.gwv.lc_mf_len , true) ,
							ImperialConversion.XN(state.gwv.lc_mf_step , true) ,
							0 ,
							"" ,
							0 ,
							false ,
							moApp.KN ,
							moApp.WN
						) ;
					}
				}
				else if (O == EnumPPRes.EQU)
				{
					// Same flow again, using the lc_ef_ fields and the LINE_CALC_EQU region.
					if (!NN)
					{
						if (!moApp.Calc.LineCalcEFOK)
						{
							// Per prima cosa controllo se ho già dei valori impostati
							if (!this.abj.ContainsKey(RegionCalcForm.LINE_CALC_EQU))
							{
								state.gwv.lc_ef_x2d = volume.xd1 ;
								state.gwv.lc_ef_y2d = (volume.yd1 + volume.yd2) / 2.0d ;
								state.gwv.lc_ef_alfa = 0.0d ;
								state.gwv.lc_ef_len = project.ly_vv_x2 - project.ly_vv_x1 ;
								state.gwv.lc_ef_step = ((units == ProjectUnits.eEnlgish) ? ImperialConversion.O(scale , true) : scale) * 0.25d ;

								this.BN() ;
							}
							else if (AN)
							{
								// Ho premuto sul pin quindi visualizzo di nuovo tutto
								state.gwv.lc_ef_len = 0.0d ;
								this.BN() ;
							}
							else
								this.kuo(RegionCalcForm.LINE_CALC_EQU) ;
						}
						else
						{
							this.kuo(RegionCalcForm.LINE_CALC_EQU) ;
						}
					}

					WUX lineItem = new WUX(
						state.gwv.lc_ef_x2d ,
						state.gwv.lc_ef_y2d ,
						state.gwv.lc_ef_z2d ,
						state.gwv.lc_ef_alfa ,
						state.gwv.lc_ef_beta ,
						state.gwv.lc_ef_len ,
						state.gwv.lc_ef_step ,
						0 ,
						"" ,
						0 ,
						false ,
						moApp.KN ,
						moApp.WN
					) ;

					if (units == ProjectUnits.eMetric)
					{
						lineItem = new WUX(
							state.gwv.lc_ef_x2d ,
							state.gwv.lc_ef_y2d ,
							state.gwv.lc_ef_z2d ,
							state.gwv.lc_ef_alfa ,
							state.gwv.lc_ef_beta ,
							state.gwv.lc_ef_len ,
							state.gwv.lc_ef_step ,
							0 ,
							"" ,
							0 ,
							false ,
							moApp.KN ,
							moApp.WN
						) ;
					}
					else
					{
						lineItem = new WUX(
							ImperialConversion.XN(state.gwv.lc_ef_x2d , true) ,
							ImperialConversion.XN(state.gwv.lc_ef_y2d , true) ,
							ImperialConversion.XN(state.gwv.lc_ef_z2d , true) ,
							state.gwv.lc_ef_alfa ,
							state.gwv.lc_ef_beta ,
							ImperialConversion.XN(state.gwv.lc_ef_len , true) ,
							ImperialConversion.XN(state.gwv.lc_ef_step , true) ,
							0 ,
							"" ,
							0 ,
							false ,
							moApp.KN ,
							moApp.WN
						) ;
					}
				}

				Bitmap statesMap = new Bitmap(grid.XN + 1 , grid.NN + 1) ;
				Bitmap scaleMap = new Bitmap(HFX.UN , HFX.CN + 1) ;

				List<SoilZonePoint> zoneLines = BVN.O(soilZones) ;

				// The region call follows the kind handled above; any other EnumPPRes value makes
				// no region call.
				if (O == EnumPPRes.QUO)
					this.O(RegionCalcForm.LINE_CALC_TSE) ;
				else if (O == EnumPPRes.MF)
					this.O(RegionCalcForm.MF_MOD) ;
				else if (O == EnumPPRes.EQU)
					this.O(RegionCalcForm.LINE_CALC_EQU) ;
			}
			catch (Exception ex)
			{
				// Errors are reported and not rethrown, so a caller such as O(LcPicVariable)
				// carries on with whatever values were stored before the failure.
				Messages.O(
					MessageKind.OXI ,
					HFX.OF ,
					GDN.O(36346) + ex.Message ,
					true
				) ;
				A.VL.NN(GDN.O(36381) + ex.Message) ;
			}
		}

		/// <summary>
		/// Runs the QUO line calculation. A null argument means the interactive path, which
		/// refreshes the setup and starts the completion worker. A non-null argument supplies
		/// stored coordinates. Returns true only once the calculation has been run and the counter
		/// raised.
		/// </summary>
		public bool O(LcPicVariable O = null)
		{
			bool zoneCrossed = false ;

			LLX startPoint ;
			LLX endPoint ;

			SoilZoneItems startZone ;

			try
			{
				ProjectVariable db = YB.krx(moApp) ;
				PpvLc lineCalc = YB.kse(moApp) ;

				// Salvo su DB
				moApp.re = GDN.O(36408) + DateTime.Now.ToString(GDN.O(5105)) ;
				this.kuo(RegionCalcForm.LINE_CALC_TSE) ;

				// The setup refresh runs before the checks, so any defaults it writes are already
				// in place when the step and zone tests read the line fields.
				if (O == null)
				{
					this.AN(EnumPPRes.QUO , false) ;
				}

				// Se ho le coordinate dal database aggiorno i punti
				if (O !=null)
				{
					// Stored X and Y are reduced by the project translation; Z, angle, length and
					// step are copied as stored. Xo = 1050 with TranslationX = 1000 gives 50.
					lineCalc.lc_p_x2d = O.Xo - YB.krv(moApp).TranslationX ;
					lineCalc.lc_p_y2d = O.Yo - YB.krv(moApp).TranslationY ;
					lineCalc.lc_p_z2d = O.Zo ;
					lineCalc.lc_p_alfa = O.Alfa ;
					lineCalc.lc_p_len = O.Len ;
					lineCalc.lc_p_step = O.Step ;

					YB.O(moApp , false) ;
				}

				// Controllo che ogni step di calcolo non sia minore di un tot
				if ((int)(lineCalc.lc_p_len/lineCalc.lc_p_step) >= HFX.ZN - 1)
				{
					// The step count is length/step truncated to int, and the line is rejected at
					// HFX.ZN - 1 or more. A length of 100 with a step of 0.5 gives 200. The
					// message suggests length/HFX.ZN rounded to two decimals as the step.
					string message = ((A.MainApplication)moApp).O.O(
						GDN.O(36415) ,
						Math.Round(lineCalc.lc_p_len / HFX.ZN , 2)
					) ;

					Messages.O(MessageKind.OXI , HFX.OF , message , true) ;

					// The message box is always shown; A.VL.NN is called only on the interactive
					// path.
					if (O == null)
					{
						A.VL.NN(message) ;
					}

					// Mi segno il calcolo fallito
					moApp.Properties.Scheduler.FailedPostProcCalc = true ;

					return false ;
				}

				//////////// CONTROLLO STRATIFICAZIONE SUOLO

				if (moApp.SoilModelZone == EnumSoilZones.TWO_ZONES)
				{
					// The end point is the start offset by len times the cosine and sine of
					// A.XL.AN(alfa), with z set to 0; only X and Y of both points are used below.
					startPoint = new LLX(lineCalc.lc_p_x2d , lineCalc.lc_p_y2d , lineCalc.lc_p_z2d) ;
					endPoint = new LLX(
						lineCalc.lc_p_x2d + lineCalc.lc_p_len * Math.Cos(A.XL.AN(lineCalc.lc_p_alfa)) ,
						lineCalc.lc_p_y2d + lineCalc.lc_p_len * Math.Sin(A.XL.AN(lineCalc.lc_p_alfa)) ,
						0
					) ;

					// The zone test runs only with more than two zone items and
					// SoilMZAcLc_BackdoorEnabled false; otherwise a line over several zones goes
					// on to the calculation.
					List<SoilZoneItems> soilZones = YB.ksm(moApp) ;

					// Controlli doppio zona
					if (soilZones.Count > 2)
					{
						if (!moApp.SoilMZAcLc_BackdoorEnabled)
						{
							// Verifico se primo e secondo punto cadono nella stessa zona
							startZone = BVN.O(
								moApp ,
								soilZones ,
								startPoint.X ,
								startPoint.Y
							) ;

							// Only the zones of the two end points are compared by IDZone; points
							// between them are not tested.
							if (BVN.O(
								moApp ,
								soilZones ,
								endPoint.X ,
								endPoint.Y
							).IDZone != startZone.IDZone)
							{
								// A crossing line is reported with HFX.KF, marked as failed, and
								// no calculation is started.
								zoneCrossed = true ;

								Messages.O(
									MessageKind.OXI ,
									HFX.KF ,
									((A.MainApplication)moApp).O.O(GDN.O(36438)) ,
									false
								) ;

								if (O == null)
								{
									A.VL.NN(((A.MainApplication)moApp).O.O(GDN.O(36438))) ;
								}

								// Mi segno il calcolo fallito
								moApp.Properties.Scheduler.FailedPostProcCalc = true ;

								return false ;
							}
						}
					}
				}

				//////////// ESEGUO IL CALCOLO

				if (!zoneCrossed)
				{
					// Two layers or two zones select Quote, and more than two layers select
					// GeneralQuote by enum order. Any other model leaves CurrentCalculation at its
					// previous value before Calc.XN runs.
					if (moApp.SoilModelLayer == EnumSoilLayers.TWO_LAYERS ||
						moApp.SoilModelZone == EnumSoilZones.TWO_ZONES)
					{
						moApp.CurrentCalculation = CalculationType.Quote ;
					}
					else if (moApp.SoilModelLayer > EnumSoilLayers.TWO_LAYERS)
					{
						moApp.CurrentCalculation = CalculationType.GeneralQuote ;
					}

					// Eseguo il calcolo
					moApp.Calc.XN() ;

					// Avvio il worker per verifica del completamento del calcolo
					if (O == null)
						this.O(moApp.Calc.BckWorker) ;

					// Eseguo il postprocessing
					this.PostproResults(true , true) ;
				}

				// Aggiorno il counter
				moApp.Properties.Counters[CounterEnum.POSTPROC_C1]++ ;

				// The QUO counter is POSTPROC_C1; MF uses POSTPROC_C3 and EQU uses POSTPROC_C5,
				// each raised only on the success path.
				return true ;
			}
			catch (Exception ex)
			{
				// Any exception, including one from the calculation or post-processing, is
				// reported and recorded as a failed post-processing calculation.
				Messages.O(
					MessageKind.OXI ,
					HFX.OF ,
					GDN.O(36461) + ex.Message ,
					true
				) ;
				A.VL.NN(GDN.O(36510) + ex.Message) ;

				// Mi segno il calcolo fallito
				moApp.Properties.Scheduler.FailedPostProcCalc = true ;

				return false ;
			}
		}

		/// <summary>
		/// Runs the MF line calculation with the same argument rules as O. It also copies the beta
		/// angle and checks moApp.VN against two limits before the step test, and it always uses
		/// MonopoleDesign.
		/// </summary>
		public bool AN(LcPicVariable O = null)
		{
			try
			{
				ProjectVariable db = YB.krx(moApp) ;
				PpvLc lineCalc = YB.kse(moApp) ;

				// Salvo su DB
				moApp.re = GDN.O(36408) + DateTime.Now.ToString(GDN.O(5105)) ;
				this.kuo(RegionCalcForm.MF_MOD) ;

				if (O == null)
				{
					this.AN(EnumPPRes.MF , false) ;
				}

				// Se ho le coordinate dal database aggiorno i punti
				if (O !=null)
				{
					lineCalc.lc_mf_x2d = O.Xo - YB.krv(moApp).TranslationX ;
					lineCalc.lc_mf_y2d = O.Yo - YB.krv(moApp).TranslationY ;
					lineCalc.lc_mf_z2d = O.Zo ;
					lineCalc.lc_mf_alfa = O.Alfa ;
					lineCalc.lc_mf_beta = O.Beta ;
					lineCalc.lc_mf_len = O.Len ;
					lineCalc.lc_mf_step = O.Step ;

					YB.O(moApp , false) ;
				}

				// Above HFX.BN times 1e6 the run is rejected; if HFX.BN were 20, a VN of 2.5e7
				// would fail here. The message embeds the limit without the 1e6 factor.
				if (moApp.VN > (double)HFX.BN*1e+6)
				{
					double limit = HFX.BN ;
					string message = ((A.MainApplication)moApp).O.O(GDN.O(36543)) + GDN.O(5807) + limit.ToString() + GDN.O(36566) ;

					Messages.O(MessageKind.OXI , HFX.OF , message , true) ;

					if (O == null)
					{
						A.VL.NN(message) ;
					}

					// Mi segno il calcolo fallito
					moApp.Properties.Scheduler.FailedPostProcCalc = true ;

					return false ;
				}
				else if (moApp.VN > (double)HFX.PN*1e+6)
				{
					// Between the two limits only a warning is shown, with HFX.HF and A.VL.AN, and
					// the failure flag is not set, so the calculation still runs.
					double limit = HFX.PN ;
					string message = ((A.MainApplication)moApp).O.O(GDN.O(36575)) + GDN.O(5807) + limit.ToString() + GDN.O(36566) ;

					Messages.O(MessageKind.OXI , HFX.HF , message , true) ;

					if (O == null)
					{
						A.VL.AN(message) ;
					}
				}

				// Controllo che ogni step di calcolo non sia minore di un tot
				if ((int)(lineCalc.lc_mf_len/lineCalc.lc_mf_step) >= HFX.ZN - 1)
				{
					// Same step-count rule as QUO, applied to lc_mf_len and lc_mf_step.
					string message = ((A.MainApplication)moApp).O.O(
						GDN.O(36415) ,
						Math.Round(lineCalc.lc_mf_len / HFX.ZN , 2)
					) ;

					Messages.O(MessageKind.OXI , HFX.OF , message , true) ;

					if (O == null)
					{
						A.VL.NN(message) ;
					}

					// Mi segno il calcolo fallito
					moApp.Properties.Scheduler.FailedPostProcCalc = true ;

					return false ;
				}

				//////////// ESEGUO IL CALCOLO
				moApp.CurrentCalculation = CalculationType.MonopoleDesign ;

				// Eseguo il calcolo
				moApp.Calc.XN() ;

				// Avvio il worker per verifica del completamento del calcolo
				if (O == null)
					this.O(moApp.Calc.BckWorker) ;

				// Eseguo il postprocessing
				this.PostproResults(true , true) ;

				// Aggiorno il counter
				moApp.Properties.Counters[CounterEnum.POSTPROC_C3]++ ;

				return true ;
			}
			catch (Exception ex)
			{
				Messages.O(
					MessageKind.OXI ,
					HFX.OF ,
					GDN.O(36598) + ex.Message ,
					true
				) ;
				A.VL.NN(GDN.O(36510) + ex.Message) ;

				// Mi segno il calcolo fallito
				moApp.Properties.Scheduler.FailedPostProcCalc = true ;

				return false ;
			}
		}

		/// <summary>
		/// Runs the EQU line calculation with the same argument rules and VN limits as AN. It adds
		/// a warning for a line at z 0 with beta 0 and always uses the Potential calculation.
		/// </summary>
		public bool NN(LcPicVariable O = null)
		{
			ProjectVariable db ;
			PpvLc lineCalc ;

			WUX lineItem ;

			try
			{
				db = YB.krx(moApp) ;
				lineCalc = YB.kse(moApp) ;

				// Salvo su DB
				moApp.re = GDN.O(36408) + DateTime.Now.ToString(GDN.O(5105)) ;
				this.kuo(RegionCalcForm.LINE_CALC_EQU) ;

				if (O == null)
				{
					this.AN(EnumPPRes.EQU , false) ;
				}

				// Se ho le coordinate dal database aggiorno i punti
				if (O != null)
				{
					lineCalc.lc_ef_x2d = O.Xo - YB.krv(moApp).TranslationX ;
					lineCalc.lc_ef_y2d = O.Yo - YB.krv(moApp).TranslationY ;
					lineCalc.lc_ef_z2d = O.Zo ;
					lineCalc.lc_ef_alfa = O.Alfa ;
					lineCalc.lc_ef_beta = O.Beta ;
					lineCalc.lc_ef_len = O.Len ;
					lineCalc.lc_ef_step = O.Step ;

					YB.O(moApp , false) ;
				}

				// Costruisco le analisi per vedere quanto è piccolo il intervallo di campionamento
				lineItem = new WUX(
					lineCalc.lc_ef_x2d ,
					lineCalc.lc_ef_y2d ,
					lineCalc.lc_ef_z2d ,
					lineCalc.lc_ef_alfa ,
					0 ,
					lineCalc.lc_ef_len ,
					lineCalc.lc_ef_step ,
					0 ,
					"" ,
					0 ,
					false ,
					moApp.KN ,
					moApp.WN
				) ;

				// Same two-level VN limits as the MF run: reject above HFX.BN times 1e6, warn only
				// above HFX.PN times 1e6.
				if (moApp.VN > (double)HFX.BN*1e+6)
				{
					double limit = HFX.BN ;
					string message = ((A.MainApplication)moApp).O.O(GDN.O(36543)) + GDN.O(5807) + limit.ToString() + GDN.O(36566) ;

					Messages.O(MessageKind.OXI , HFX.OF , message , true) ;

					if (O == null)
					{
						A.VL.NN(message) ;
					}

					// Mi segno il calcolo fallito
					moApp.Properties.Scheduler.FailedPostProcCalc = true ;

					return false ;
				}
				else if (moApp.VN > (double)HFX.PN*1e+6)
				{
					double limit = HFX.PN ;
					string message = ((A.MainApplication)moApp).O.O(GDN.O(36575)) + GDN.O(5807) + limit.ToString() + GDN.O(36566) ;

					Messages.O(MessageKind.OXI , HFX.HF , message , true) ;

					if (O == null)
					{
						A.VL.AN(message) ;
					}
				}

				// Controllo che non siano influenti solo gli elettrodi orizzontali
				if (lineCalc.lc_ef_z2d == 0)
				{
					// A line at z 0 with beta 0 only triggers a YF warning; it does not stop the
					// run.
					if (lineCalc.lc_ef_beta == 0)
					{
						string warning = ((A.MainApplication)moApp).O.O(GDN.O(36653)) ;
						Messages.O(MessageKind.YF , HFX.HF , warning , true) ;

						if (O == null)
						{
							A.VL.AN(warning) ;
						}
					}
				}

				// Controllo che ogni step di calcolo non sia minore di un tot
				if ((int)(lineItem.JN/lineItem.EN) >= HFX.ZN - 1)
				{
					// Here the step count comes from JN and EN of the WUX built above from the
					// unconverted lc_ef_ fields with beta 0, not from the record fields directly.
					string message = ((A.MainApplication)moApp).O.O(
						GDN.O(36415) ,
						Math.Round(lineItem.JN/HFX.ZN , 2)
					) ;

					Messages.O(MessageKind.OXI , HFX.OF , message , true) ;

					if (O == null)
					{
						A.VL.NN(message) ;
					}

					// Mi segno il calcolo fallito
					moApp.Properties.Scheduler.FailedPostProcCalc = true ;

					return false ;
				}

				//////////// ESEGUO IL CALCOLO
				moApp.CurrentCalculation = CalculationType.Potential ;

				// Eseguo il calcolo
				moApp.Calc.XN() ;

				// Avvio il worker per verifica del completamento del calcolo
				if (O == null)
					this.O(moApp.Calc.BckWorker) ;

				// Eseguo il postprocessing
				this.PostproResults(true , true) ;

				// Aggiorno il counter
				moApp.Properties.Counters[CounterEnum.POSTPROC_C5]++ ;

				return true ;
			}
			catch (Exception ex)
			{
				Messages.O(
					MessageKind.OXI ,
					HFX.OF ,
					GDN.O(36676) + ex.Message ,
					true
				) ;
				A.VL.NN(GDN.O(36510) + ex.Message) ;

				// Mi segno il calcolo fallito
				moApp.Properties.Scheduler.FailedPostProcCalc = true ;

				return false ;
			}
		}

		/// <summary>
		/// Except for LCD, this first runs NN(EnumPPRes) for the kind. It then calls kuo on the
		/// kind's legend region and finishes with the region O call; LCD and any other kind fall
		/// through to LINE_CALC_TSE_LEGEND in that last call.
		/// </summary>
		private void O(
			EnumPPRes O ,
			bool AN = false ,
			int NN = 0
		)
		{
			try
			{
				if (O != EnumPPRes.LCD)
					this.NN(O) ;

				if (O == EnumPPRes.QUO)
				{
					this.kuo(RegionCalcForm.LINE_CALC_TSE_LEGEND) ;
				}
				else if (O == EnumPPRes.MF)
				{
					this.kuo(RegionCalcForm.MF_LEGEND_MOD) ;
				}
				else if (O == EnumPPRes.EQU)
				{
					this.kuo(RegionCalcForm.LINE_CALC_EQU_LEGEND) ;
				}

				if (O == EnumPPRes.MF)
					this.O(RegionCalcForm.MF_LEGEND_MOD) ;
				else if (O == EnumPPRes.EQU)
					this.O(RegionCalcForm.LINE_CALC_EQU_LEGEND) ;
				else
					this.O(RegionCalcForm.LINE_CALC_TSE_LEGEND) ;
			}
			catch (Exception ex)
			{
				// When Messages is null the exception is dropped without any report.
				if (Messages != null)
				{
					Messages.O(
						MessageKind.OXI,
						HFX.OF ,
						GDN.O(36731) + ex.Message ,
						true
					) ;
					A.VL.NN(GDN.O(36766) + ex.Message) ;
				}
			}
		}

		/// <summary>
		/// Handles only the LINE_CALC_TSE graph. If a window is already open, the first one is cast
		/// to LT, updated through RN and brought to the front; otherwise moApp.MainWindow.O opens
		/// one with the current debug warnings and errors.
		/// </summary>
		private void AN(bool O = false , int AN = 0)
		{
			try
			{
				// Verifico se ho già visualizzato questa immagine
				List<Form> openForms = BVN.kxf(moApp , EnumerationGraph.LINE_CALC_TSE) ;

				DetailPanel.Refresh() ;

				// Aggiorno le immagini visivamente
				if (openForms.Count > 0)
				{
					// La form è già esistente
					LT graphForm = (LT)(object)openForms[0] ;
					graphForm.RN(AN , O , null , EnumerationGraph.LINE_CALC_TSE) ;
					openForms[0].BringToFront() ;
				}
				else
				{
					moApp.MainWindow.O(
						EnumerationGraph.LINE_CALC_TSE ,
						moApp.DebugNets.Warnings ,
						moApp.DebugNets.Errors ,
						O ,
						null ,
						AN
					) ;
				}
			}
			catch (Exception ex)
			{
				if (Messages != null)
				{
					Messages.O(
						MessageKind.OXI,
						HFX.OF ,
						GDN.O(36731) + ex.Message ,
						true
					) ;
					A.VL.NN(GDN.O(36805) + ex.Message) ;
				}
			}
		}

		/// <summary>
		/// KN, YN, HN and MN share one body: each refreshes the detail panel bindings with
		/// PanelPages.Null.
		/// </summary>
		private void KN(object sender , EventArgs e)
		{
			DetailPanel.RefreshBinds(XGSLab.Controls.PanelPages.Null) ;
		}

		private void YN(object sender , EventArgs e)
		{
			DetailPanel.RefreshBinds(XGSLab.Controls.PanelPages.Null) ;
		}

		private void HN(object sender , EventArgs e)
		{
			DetailPanel.RefreshBinds(XGSLab.Controls.PanelPages.Null) ;
		}

		private void MN(object sender , EventArgs e)
		{
			DetailPanel.RefreshBinds(XGSLab.Controls.PanelPages.Null) ;
		}

		/// <summary>
		/// JJ runs first and LJ sits in finally, so LJ also runs on the early return for an
		/// updating record and after any exception.
		/// </summary>
		public void NN(EnumPPRes O)
		{
			try
			{
				JJ() ;

				// When the panel has no current record, YB.ksx supplies one.
				PpvAc currentAc = DetailPanel.CurrPpvAc ;
				if (currentAc == null)
					currentAc = YB.ksx(
							moApp ,
							"" ,
							-1
					) ;

				// Se sono in update esco
				if (currentAc.IsUpdating)
					return ;

				// Recupero i dati dal database
				ProjectVariable project = YB.krx(moApp) ;

				ImperialConversion.AN(project.Snap, !moApp.Settings.NN) ;

				// The legend region defaults to LINE_CALC_TSE_LEGEND, which any kind other than MF
				// or EQU keeps.
				RegionCalcForm region = RegionCalcForm.LINE_CALC_TSE_LEGEND ;

				if (O == EnumPPRes.QUO)
					region = RegionCalcForm.LINE_CALC_TSE_LEGEND ;
				else if (O == EnumPPRes.MF)
					region = RegionCalcForm.MF_LEGEND_MOD ;
				else if (O == EnumPPRes.EQU)
					region = RegionCalcForm.LINE_CALC_EQU_LEGEND ;

				// When kuo returns false for the region, CondsDiag is filled if still null, the
				// record is checked and initialised for this kind, and BN is called; the region O
				// call follows in both cases.
				if (!kuo(region))
				{
					if (project.CondsDiag == null)
						project.CondsDiag = YB.ksw(moApp) ;

					currentAc.CheckAndInitRecord(O , project , project.Snap , null) ;
					BN() ;
				}

				this.O(region) ;
			}
			catch (Exception ex)
			{
				if (Messages != null)
				{
					Messages.O(
						MessageKind.OXI ,
						HFX.OF ,
						GDN.O(36850) + ex.Message ,
						true
					) ;
					A.VL.NN(GDN.O(36885) + ex.Message) ;
				}
			}
			finally
			{
				LJ() ;
			}
		}
	}
}
