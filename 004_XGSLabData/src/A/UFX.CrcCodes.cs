namespace A
{
	using XGSLabData.db;
	using E = System.Exception;
	using System.Collections.Generic;
	using System.Data.Entity;
	using System.Data.Entity.Infrastructure;
	using System.Linq;
	using System.Text;

	/// <summary>
	/// Code used to make sure that the database is consistent and not compromised.
	/// </summary>
	public static partial class UFX
	{
		/// <summary>
		/// Builds the CrcCode of a soil from its rounded values.
		/// </summary>
		public static string O(this LibSoils soil)
		{
			// On any exception the soil gets "" and is treated as missing on the next run.
			try
			{
				int rho    = soil.Rho   .O();
				int epsr   = soil.Epsr  .O();
				int t0     = soil.T0    .O();
				int rho0   = soil.Rho0  .O();
				int alpha  = soil.Alpha .O();
				int beta   = soil.Beta  .O();
				int fff    = soil.F     .O();
				int tcut   = soil.Tcut  .O();

				// The values are joined with no separator in a fixed order; reordering them
				// changes every stored soil code.
				byte[] t = Encoding.UTF8.GetBytes(
					rho  .O()+
					epsr .O()+
					t0   .O()+
					rho0 .O()+
					alpha.O()+
					beta .O()+
					fff  .O()+
					tcut .O()
				);

				return System.Convert.ToBase64String(t);
			}
			catch (E ex)
			{
				VL.O("UFX.O(LibSoils O)",ex, null);
				return "";
			}
		}

		/// <summary>
		/// Runs the CrcCode on all missing or empty items in the database.
		/// Can be forced on all items if force is set to true.
		/// </summary>
		public static void NN(GsDataEntities entities, bool force = false)
		{
			try
			{
				// Only entities already loaded into the context are visited, so records never
				// queried are left untouched.
				List<LibMaterials> materials = entities.LibMaterials.Local.ToList();

				foreach (LibMaterials material in materials)
				{
					// Material codes are read by the conductor, cable, line and LibSC builders, so
					// this must run before them; otherwise those records embed a stale or empty
					// material code.
					if (material.CrcCode == "" || material.CrcCode == null || force)
						material.CrcCode = O(material);
				}
				
				
			}
			catch (E ex)
			{
				VL.O("UFX.O(GsDataEntities O)",ex, null);
				// Items processed before the failure keep their new codes, because the assignments
				// are not rolled back here.
				throw;
			}
		}

		/// <summary>
		/// Builds the CrcCode of a material from its type and rounded values.
		/// </summary>
		public static string O(this LibMaterials material)
		{
			try
			{
				// The casts throw when a value is null; the catch then returns "", which later
				// passes leave as an empty code.
				int rho     = ((double)material.Rho).O();
				int alpharho= material.AlphaRho.O();
				int epsr    = ((double)material.Epsr).O();
				int mur     = ((double)material.Mur).O();
				// This writes back to the entity, so computing the code also changes a null Type
				// to "" on the tracked record.
				if (material.Type == null)
					material.Type = "";

				// The parts are joined with no separator, and Type comes first.
				byte[] t = Encoding.UTF8.GetBytes(
					material.Type +
					rho       .ToString()+
					alpharho  .ToString()+
					epsr      .ToString()+
					mur       .ToString()
				);

				return System.Convert.ToBase64String(t);
			}
			catch (E ex)
			{
				VL.O("UFX.O(LibMaterials O)",ex, null);
				return "";
			}
		}

		/// <summary>
		/// Runs the CrcCode on all missing or empty conductors in the database.
		/// Can be forced on all items if force is set to true.
		/// </summary>
		public static void XN(GsDataEntities entities, bool force = false)
		{
			try
			{
				List<LibMaterials>    materials = entities.LibMaterials   .Local.ToList();
				List<LibConductors> conductors = entities.LibConductors.Local.ToList();

				foreach (LibConductors conductor in conductors)
				{
					// A forced run recomputes all conductors, including those whose stored code
					// was built from older material codes.
					if (conductor.CrcCode == "" || conductor.CrcCode == null || force)
						conductor.CrcCode = O(conductor, materials);	//call CrcCode function
				}
				
				
			}
			catch (E ex)
			{
				VL.O("UFX.O(GsDataEntities O)",ex, null);
				throw;
			}

		}

		/// <summary>
		/// Builds the CrcCode of a conductor from its rounded values and the CrcCodes of its materials.
		/// </summary>
		public static string O(this LibConductors conductor, List<LibMaterials> materials)
		{
			try
			{
				// A duplicated IdMaterial in the list makes SingleOrDefault throw, which lands in
				// the catch and yields "", so such a conductor is stored with an empty code.
				LibMaterials baseMaterial = materials.SingleOrDefault(m => m.IdMaterial == FX.A_27);
				string conductorCrc = "";
				// Without the base material no code is produced; the "" result counts as missing
				// and is retried on the next non-forced run.
				if (baseMaterial == null)
				{
					return "";
				}
				// A conductor whose own material is not in the list still gets a code, built with
				// an empty string in place of that material's code.
				LibMaterials conductorMaterial = materials.SingleOrDefault(m => m.IdMaterial == conductor.cndr_material);
				if (conductorMaterial != null)
					conductorCrc = conductorMaterial.CrcCode;

				int cndr_d   = conductor.cndr_d .O();
				int cndr_s   = conductor.cndr_s .O();
				int cndr_t   = conductor.cndr_t .O();
				int cndr_r   = conductor.cndr_r .O();
				int cndr_l   = conductor.cndr_l .O();
				int cndr_c   = conductor.cndr_c .O();
				// Any change to the order or conversion of these parts changes every code, so
				// codes already stored would no longer match freshly computed ones.
				byte[] convertTo  = Encoding.UTF8.GetBytes(
					conductor.IdCondType.O() +
					cndr_d .ToString()+
					cndr_s .ToString()+
					cndr_t .ToString()+
					cndr_r .ToString()+
					cndr_l .ToString()+
					cndr_c .ToString()+
					baseMaterial.CrcCode + conductorCrc
				);
				return System.Convert.ToBase64String(convertTo);
			}
			catch (E ex)
			{
				VL.O("UFX.O(LibConductors O, List<LibMaterials> AN)", ex, null);
				return "";
			}
		}
	
		/// <summary>
		/// Runs the CrcCode on all missing or empty items in the database.
		/// Can be forced on all items if force is set to true.
		/// </summary>
		public static void FN(GsDataEntities entities, bool force = false)
		{
			try
			{
				List<LibMaterials> materials = entities.LibMaterials.Local.ToList();
				List<LibSC> items = entities.LibSC.Local.ToList();

				foreach (LibSC item in items)
				{
					if (item.CrcCode == "" || item.CrcCode == null || force)
						item.CrcCode = O(item, materials);	//call CrcCode function
				}
				
			}
			catch (E ex)
			{
				VL.O("UFX.O(GsDataEntities O)",ex, null);
				throw;
			}

		}

		/// <summary>
		/// Builds the CrcCode of an item from its rounded values and the CrcCodes of its materials.
		/// </summary>
		public static string O(this LibSC item, List<LibMaterials> materials)
		{
			try
			{
				LibMaterials baseMaterial       = materials.SingleOrDefault(m => m.IdMaterial == FX.A_27);
				LibMaterials conductorMaterial  = materials.SingleOrDefault(m => m.IdMaterial == item.cndr_material);
				LibMaterials screenMaterial     = materials.SingleOrDefault(m => m.IdMaterial == item.scrn_material);
				LibMaterials insulationMaterial = materials.SingleOrDefault(m => m.IdMaterial == item.cndr_insulation);

				string baseCrc = "";
				string conductorCrc = "";
				string screenCrc = "";
				string insulationCrc = "";

				// Base and conductor materials are required; screen and insulation materials are
				// optional and add "" when absent.
				if (baseMaterial == null || conductorMaterial == null)
				{
					return "";
				}
				else
				{
					if (baseMaterial       != null)  { baseCrc       = baseMaterial      .CrcCode; }
					if (conductorMaterial  != null)  { conductorCrc  = conductorMaterial .CrcCode; }
					if (screenMaterial     != null)  { screenCrc     = screenMaterial    .CrcCode; }
					if (insulationMaterial != null)  { insulationCrc = insulationMaterial.CrcCode; }
				}


				int cndr_d	  = item.cndr_d .O();
				int cndr_s	  = item.cndr_s .O();
				int cndr_ir	  = item.cndr_ir.O();
				int scrn_d	  = item.scrn_d .O();
				int scrn_s	  = item.scrn_s .O();
				int scrn_t	  = item.scrn_t .O();
				// cndr_n is cast to double before conversion; if it is null the cast throws and
				// the item gets "".
				int cndr_n	  = ((double)item.cndr_n).O();
				int cndr_a1	  = item.cndr_a1.O();
				int cndr_r1	  = item.cndr_r1.O();
				int cndr_a2	  = item.cndr_a2.O();
				int cndr_r2	  = item.cndr_r2.O();
				int cndr_a3	  = item.cndr_a3.O();
				int cndr_r3	  = item.cndr_r3.O();
				int cndr_r	  = item.cndr_r .O();
				int cndr_l	  = item.cndr_l .O();
				int cndr_c	  = item.cndr_c .O();
				int scrn_r	  = item.scrn_r .O();
				int scrn_l	  = item.scrn_l .O();
				int scrn_c	  = item.scrn_c .O();



				// Material codes are appended last, in base, conductor, screen, insulation order,
				// so a change to any of these materials changes this code.
				byte[] convertTo  = Encoding.UTF8.GetBytes(
					item.IdCondType.O() +
					cndr_d .O()+
					cndr_s .O()+
					cndr_ir.O()+
					cndr_n .O()+
					scrn_d .O()+
					scrn_s .O()+
					scrn_t .O()+
					cndr_a1.O()+
					cndr_r1.O()+
					cndr_a2.O()+
					cndr_r2.O()+
					cndr_a3.O()+
					cndr_r3.O()+
					cndr_r .O()+
					cndr_l .O()+
					cndr_c .O()+
					scrn_r .O()+
					scrn_l .O()+
					scrn_c .O()+
					baseCrc+conductorCrc+screenCrc+insulationCrc	);
	
				// Unlike the soil, material and conductor builders, this result comes from VL.O
				// rather than Convert.ToBase64String.
				return VL.O(convertTo);
			}
			catch (E ex)
			{
				VL.O("UFX.O(LibSC O, List<LibMaterials> AN)",ex, null);
				return "";
			}
		}

		/// <summary>
		/// Runs the CrcCode on all missing or empty items in the database.
		/// Can be forced on all items if force is set to true.
		/// </summary>
		public static void JN(GsDataEntities entities, bool force = false)
		{
			try
			{
				List<LibMaterials> materials = entities.LibMaterials.Local.ToList();
				List<LibLines> lines = entities.LibLines.Local.ToList();

				foreach (LibLines line in lines)
				{
					if (line.CrcCode == "" || line.CrcCode == null || force)
						line.CrcCode = O(line, materials);	//call CrcCode function
				}
				
				
			}
			catch (E ex)
			{
				VL.O("UFX.O(GsDataEntities O)",ex, null);
				throw;
			}
		}

		/// <summary>
		/// Builds the CrcCode of a line from its rounded values and the CrcCodes of its materials.
		/// </summary>
		public static string O(this LibLines line, List<LibMaterials> materials)
		{
			try
			{
				LibMaterials firstMaterial = materials.SingleOrDefault(m => m.IdMaterial == line.cndr_r1);
				LibMaterials secondMaterial = materials.SingleOrDefault(m => m.IdMaterial == line.cndr_r2);
				string secondCrc = "";
				// Only the first material is required; a missing second material adds "".
				if (firstMaterial == null)
				{
					return "";
				}
				if (secondMaterial != null)
					secondCrc = secondMaterial.CrcCode;

				int cndr_d1  = line.cndr_d1.O();
				int cndr_s1  = line.cndr_s1.O();
				int cndr_d2  = line.cndr_d2.O();
				int cndr_s2  = line.cndr_s2.O();
				int bndl_n   = line.bndl_n .O();
				int bndl_D   = line.bndl_D .O();
				int cndr_r   = line.cndr_r .O();
				int cndr_l   = line.cndr_l .O();
				int cndr_c   = line.cndr_c .O();
				int cndr_g   = line.cndr_g .O();
				// cndr_s1 and cndr_s2 use ToString while the other values go through O(); keep
				// each conversion as it is, or existing line codes stop matching.
				byte[] convertTo  = Encoding.UTF8.GetBytes(
					line.IdCondType.O() +
					cndr_d1.O() +
					cndr_s1.ToString()+
					cndr_d2.O() +
					cndr_s2.ToString()+
					bndl_n .O() +
					bndl_D .O() +
					cndr_r .O() +
					cndr_l .O() +
					cndr_c .O() +
					cndr_g .O() +
					firstMaterial.CrcCode + secondCrc
				);
				return VL.O(convertTo);
			}
			catch (E ex)
			{
				VL.O("UFX.O(LibLines O, List<LibMaterials> AN)",ex, null);
				return "";
			}
		}

		/// <summary>
		/// Runs the CrcCode on all missing or empty items in the database.
		/// Can be forced on all items if force is set to true.
		/// </summary>
		public static void EN(GsDataEntities entities, bool force = false)
		{
			try
			{
				List<LibMaterials> materials = entities.LibMaterials.Local.ToList();
				List<LibCables> cables = entities.LibCables.Local.ToList();

				foreach (LibCables cable in cables)
				{
					if (cable.CrcCode == "" || cable.CrcCode == null || force)
						cable.CrcCode = O(cable, materials);	//call CrcCode function
				}
				
				
			}
			catch (E ex)
			{
				VL.O("UFX.O(GsDataEntities O)",ex, null);
				throw;
			}
		}

		/// <summary>
		/// Builds the CrcCode of a cable from its rounded values and the CrcCodes of its materials.
		/// </summary>
		public static string O(this LibCables cable, List<LibMaterials> materials)
		{
			try
			{
				LibMaterials conductorMaterial        = materials.SingleOrDefault(m => m.IdMaterial == cable.cndr_material);
				LibMaterials screenMaterial           = materials.SingleOrDefault(m => m.IdMaterial == cable.scrn_material);
				LibMaterials screenInsulationMaterial = materials.SingleOrDefault(m => m.IdMaterial == cable.scrn_insulation);
				LibMaterials armourMaterial           = materials.SingleOrDefault(m => m.IdMaterial == cable.armr_material);
				LibMaterials armourInsulationMaterial = materials.SingleOrDefault(m => m.IdMaterial == cable.armr_insulation);
				LibMaterials armourRptMaterial        = materials.SingleOrDefault(m => m.IdMaterial == cable.armr_rpt);

				string conductorCrc = "";
				string screenCrc = "";
				string screenInsulationCrc = "";
				string armourCrc = "";
				string armourInsulationCrc = "";
				string armourRptCrc = "";

				// Conductor and screen materials are required; the four other materials are
				// optional and add "" when absent.
				if (conductorMaterial == null || screenMaterial == null)
				{
					return "";
				}
				else
				{
					if (conductorMaterial        != null)  { conductorCrc        = conductorMaterial       .CrcCode; }
					if (screenMaterial           != null)  { screenCrc           = screenMaterial          .CrcCode; }
					if (screenInsulationMaterial != null)  { screenInsulationCrc = screenInsulationMaterial.CrcCode; }
					if (armourMaterial           != null)  { armourCrc           = armourMaterial          .CrcCode; }
					if (armourInsulationMaterial != null)  { armourInsulationCrc = armourInsulationMaterial.CrcCode; }
					if (armourRptMaterial        != null)  { armourRptCrc        = armourRptMaterial       .CrcCode; }
				}

				int cndr_d   = cable.cndr_d .O();
				int cndr_s   = cable.cndr_s .O();
				int cndr_t   = cable.cndr_t .O();
				int cndr_r   = cable.cndr_r .O();
				int cndr_l   = cable.cndr_l .O();
				int cndr_c   = cable.cndr_c .O();
				int cndr_n   = ((double)cable.cndr_n).O();
				int cndr_rc  = cable.cndr_rc.O();
				int scrn_d   = cable.scrn_d .O();
				int scrn_s   = cable.scrn_s .O();
				int scrn_t   = cable.scrn_t .O();
				int scrn_r   = cable.scrn_r .O();
				int scrn_l   = cable.scrn_l .O();
				int scrn_c   = cable.scrn_c .O();
				int armr_d   = cable.armr_d .O();
				int armr_s   = cable.armr_s .O();
				int armr_t   = cable.armr_t .O();
				int armr_r   = cable.armr_r .O();
				int armr_l   = cable.armr_l .O();
				int armr_c   = cable.armr_c .O();

				// IdCondType uses ToString here, while the other builders call O() on it.
				byte[] convertTo  = Encoding.UTF8.GetBytes(
					cable.IdCondType.ToString() +
					cndr_n .O() +
					cndr_rc.O() +
					cndr_d .O() +
					cndr_s .O() +
					cndr_t .O() +
					cndr_r .O() +
					cndr_l .O() +
					cndr_c .O() +
					scrn_d .O() +
					scrn_s .O() +
					scrn_t .O() +
					scrn_r .O() +
					scrn_l .O() +
					scrn_c .O() +
					armr_d .O() +
					armr_s .O() +
					armr_t .O() +
					armr_r .O() +
					armr_l .O() +
					armr_c .O() +
					conductorCrc+screenCrc+screenInsulationCrc+armourCrc+armourInsulationCrc+armourRptCrc
				);
				// The six material codes are appended last in a fixed order, so changing that
				// order changes every cable code.
				return VL.O(convertTo);
			}
			catch (E ex)
			{
				VL.O("UFX.O(LibCables O, List<LibMaterials> AN)",ex, null);
				return "";
			}
		}

		/// <summary>
		/// Runs the CrcCode on all missing or empty items in the database.
		/// Can be forced on all items if force is set to true.
		/// </summary>
		public static void CN(GsDataEntities entities, bool force = false)
		{
			try
			{
				List<LibTransformers2W> transformers = entities.LibTransformers2W.Local.ToList();

				foreach (LibTransformers2W transformer in transformers)
				{
					if (transformer.CrcCode == "" || transformer.CrcCode == null || force)
						transformer.CrcCode = O(transformer);
				}
				
				
			}
			catch (E ex)
			{
				VL.O("UFX.O(GsDataEntities O)",ex, null);
				throw;
			}
		}

		/// <summary>
		/// Builds the CrcCode of a two winding transformer from its rounded values and connection group.
		/// </summary>
		public static string O(this LibTransformers2W transformer)
		{
			try
			{
				// Phases is cast to double before conversion; a null value throws and the
				// transformer gets "".
				int phases    = ((double)transformer.Phases).O();
				int ratedpwr  =       transformer.RatedPower.O();
				int ratedfreq =       transformer.RatedFrequency.O();
				int vin       =       transformer.Vin.O();
				int vout      =       transformer.Vout.O();
				int vsc       =       transformer.vsc.O();
				int psc       =       transformer.psc.O();
				int i0        =       transformer.i0.O();
				int p0        =       transformer.p0.O();

				// ConnGroup is appended last as plain text, so a change to the connection group
				// alone also changes the code.
				byte[] t = Encoding.UTF8.GetBytes(
					phases    .O()+
					ratedpwr  .O()+
					ratedfreq .O()+
					vin       .O()+
					vout      .O()+
					vsc       .O()+
					psc       .O()+
					i0        .O()+
					p0        .O()+
					transformer.ConnGroup.ToString()
				);

				return System.Convert.ToBase64String(t);
			}
			catch (E ex)
			{
				VL.O("UFX.O(LibTransformers2W O)",ex, null);
				return "";
			}
		}
	
		/// <summary>
		/// Runs the CrcCode on all missing or empty items in the database.
		/// Can be forced on all items if force is set to true.
		/// </summary>
		public static void UN(GsDataEntities entities, bool force)
		{
			try
			{
				List<LibTransformers3W> transformers = entities.LibTransformers3W.Local.ToList();

				foreach (LibTransformers3W transformer in transformers)
				{
					if (transformer.CrcCode == "" || transformer.CrcCode == null || force)
						transformer.CrcCode = O(transformer);
				}
				
				
			}
			catch (E ex)
			{
				VL.O("UFX.O(GsDataEntities O)",ex, null);
				throw;
			}
		}

		/// <summary>
		/// Builds the CrcCode of a three winding transformer from its rounded values and connection group.
		/// </summary>
		public static string O(this LibTransformers3W transformer)
		{
			try
			{
				int phases       = ((double)transformer.Phases).O();
				int ratedpwrIn   =       transformer.RatedPowerIn.O();
				int ratedpwrOut1 =       transformer.RatedPowerOut1.O();
				int ratedpwrOut2 =       transformer.RatedPowerOut2.O();
				int ratedfreq    =       transformer.RatedFrequency.O();
				int vin          =       transformer.Vin.O();
				int vout1        =       transformer.Vout1.O();
				int vout2        =       transformer.Vout2.O();
				int vsc_in_out1  =       transformer.vsc_in_out1.O();
				int vsc_in_out2  =       transformer.vsc_in_out2.O();
				int vsc_out1_out2=       transformer.vsc_out1_out2.O();
				int psc_in_out1  =       transformer.psc_in_out1.O();
				int psc_in_out2  =       transformer.psc_in_out2.O();
				int psc_out1_out2=       transformer.psc_out1_out2.O();
				int i0           =       transformer.i0.O();
				int p0           =       transformer.p0.O();

				byte[] t = Encoding.UTF8.GetBytes(
					phases         .O()+
					ratedpwrIn     .O()+
					ratedpwrOut1   .O()+
					ratedpwrOut2   .O()+
					ratedfreq      .O()+
					vin            .O()+
					vout1          .O()+
					vout2          .O()+
					vsc_in_out1    .O()+
					vsc_in_out2    .O()+
					vsc_out1_out2  .O()+
					psc_in_out1    .O()+
					psc_in_out2    .O()+
					psc_out1_out2  .O()+
					i0             .O()+
					p0             .O()+
					transformer.ConnGroup.ToString()
				);

				return System.Convert.ToBase64String(t);
			}
			catch (E ex)
			{
				VL.O("UFX.O(LibTransformers3W O)",ex, null);
				return "";
			}
		}

		/// <summary>
		/// Runs the CrcCode on all missing or empty items in the database.
		/// Can be forced on all items if force is set to true.
		/// </summary>
		public static void RN(GsDataEntities entities, bool force = false)
		{
			try
			{
				List<LibMechanicalData> items = entities.LibMechanicalData.Local.ToList();

				foreach (LibMechanicalData item in items)
				{
					if (item.CrcCode == "" || item.CrcCode == null || force)
						item.CrcCode = O(item);
				}
				
				
			}
			catch (E ex)
			{
				VL.O("UFX.O(GsDataEntities O)",ex, null);
				throw;
			}
		}

		/// <summary>
		/// Builds the CrcCode of mechanical data from its conductor types and rounded values.
		/// </summary>
		public static string O(this LibMechanicalData data)
		{
			try
			{
				int radius;
				// When IdCondType2 is 0, mchn_d alone gives the radius; otherwise mchn_b and
				// mchn_c are added before conversion, so both fields must be set for such records.
				if (data.IdCondType2 == 0)
					radius = data.mchn_d.O();
				else
					radius= (data.mchn_b + data.mchn_c).O();
				
				int mchn_s = data.mchn_s.O();
				int mchn_w = data.mchn_w.O();
				int mchn_fy= data.mchn_fy.O();
				int mchn_E = data.mchn_E.O();

				string mystring = 
					data.IdCondType1.O() +
					data.IdCondType2.O() +
					data.IdCondType3.O() +
					radius       .O() +
					mchn_s       .O() +
					mchn_w       .O() +
					mchn_fy      .O() +
					mchn_E       .O();

				// Bundle fields count only when bndl_n is above 1, so with 0 or 1 conductors any
				// bndl_cs or bndl_arrng value leaves the code unchanged.
				if(data.bndl_n>1)
				{
					// Here O() is applied twice, so the result differs from converting the value
					// once.
					mystring +=	((double)data.bndl_n).O().O();
					mystring +=	data.bndl_cs      .O().O();
					mystring +=	data.bndl_arrng   .O();
				}

				byte[] t = Encoding.UTF8.GetBytes(mystring);

				return System.Convert.ToBase64String(t);
			}
			catch (E ex)
			{
				// This label names LibConductors even though this builder handles mechanical data.
				VL.O("UFX.O(LibConductors O)",ex, null);
				return "";
			}
		}
	}
}
