/*
 * Fills the inherited CalcRegion fields (X, Y, Z, Alfa, Lenght, Width, StepL, StepW) from one of
 * six stored-info record types. The generic SetFrom checks the runtime type of its argument and
 * hands it to the matching typed overload. Each overload copies that record's fields directly. The
 * ac records supply 3D coordinates and the lc records 2D ones. Where a record has no width or
 * second step, Width and StepW are set to zero.
 */
using XGSLabData.db;

namespace XGSLab.Classes.Calculation.PostPro.NEW
{
    [System.Serializable]
    public class CalcRegionEx : CalcRegion
    {
        public CalcRegionEx() {}

        /// <summary>
        /// The checks run in order and the first match wins. Inside each branch the `as` cast gives
        /// the argument a concrete static type, so the call binds to a typed overload rather than
        /// back to this generic method. A null or any other type matches nothing, and the region is
        /// left unchanged.
        /// </summary>
        public void SetFrom<T>(T infos)
        {
            if (infos is TSVStoredInfos)
            {
                SetFrom(infos as TSVStoredInfos); return;
            }
            if (infos is LC_TSVStoredInfos)
            {
                SetFrom(infos as LC_TSVStoredInfos); return;
            }
            if (infos is EFStoredInfos)
            {
                SetFrom(infos as EFStoredInfos); return;
            }
            if (infos is LC_EFStoredInfos)
            {
                SetFrom(infos as LC_EFStoredInfos); return;
            }
            if (infos is MFStoredInfos)
            {
                SetFrom(infos as MFStoredInfos); return;
            }
            if (infos is LC_MFStoredInfos)
            {
                SetFrom(infos as LC_MFStoredInfos); return;
            }
        }

        public void SetFrom(TSVStoredInfos infos) {
            
            X  = infos.ac_p_x3d;
            Y  = infos.ac_p_y3d;
            Z  = infos.ac_p_z3d;
            Alfa  = infos.ac_p_alfa;
            Lenght  = infos.ac_p_len;
            Width  = infos.ac_p_width;
            StepL  = infos.ac_p_stepL;
            StepW  = infos.ac_p_stepW;
            
        }
        
        /// <summary>
        /// An lc record has one step and no width, so StepL takes the step and Width and StepW
        /// become 0.
        /// </summary>
        public void SetFrom(LC_TSVStoredInfos infos) {
            
            X  = infos.lc_p_x2d;
            Y  = infos.lc_p_y2d;
            Z  = infos.lc_p_z2d;
            Alfa  = infos.lc_p_alfa;
            Lenght  = infos.lc_p_len;
            Width  = 0;
            StepL  = infos.lc_p_step;
            StepW  = 0;
        }

        public void SetFrom(EFStoredInfos infos) {
            
            X  = infos.ac_ef_x3d;
            Y  = infos.ac_ef_y3d;
            Z  = infos.ac_ef_z3d;
            Alfa  = infos.ac_ef_alfa;
            Lenght  = infos.ac_ef_len;
            Width  = infos.ac_ef_width;
            StepL  = infos.ac_ef_stepL;
            StepW  = infos.ac_ef_stepW;
            
        }
        
        public void SetFrom(LC_EFStoredInfos infos) {
            
            X  = infos.lc_ef_x2d;
            Y  = infos.lc_ef_y2d;
            Z  = infos.lc_ef_z2d;
            Alfa  = infos.lc_ef_alfa;
            Lenght  = infos.lc_ef_len;
            Width  = 0;
            StepL  = infos.lc_ef_step;
            StepW  = 0;
        }

        /// <summary>
        /// Although an MF record carries 3D coordinates, it sets Width and StepW to 0, unlike the
        /// TSV and EF records.
        /// </summary>
        public void SetFrom(MFStoredInfos infos) {
            
            X  = infos.ac_mf_x3d;
            Y  = infos.ac_mf_y3d;
            Z  = infos.ac_mf_z3d;
            Alfa  = infos.ac_mf_alfa;
            Lenght  = infos.ac_mf_len;
            Width  = 0;
            StepL  = infos.ac_mf_stepL;
            StepW  = 0;
            
        }
        
        public void SetFrom(LC_MFStoredInfos infos) {
            
            X  = infos.lc_mf_x2d;
            Y  = infos.lc_mf_y2d;
            Z  = infos.lc_mf_z2d;
            Alfa  = infos.lc_mf_alfa;
            Lenght  = infos.lc_mf_len;
            Width  = 0;
            StepL  = infos.lc_mf_step;
            StepW  = 0;
        }
    }
}
