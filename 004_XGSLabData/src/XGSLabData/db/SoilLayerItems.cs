/*
 * Stores one soil layer row for a project and zone as a bindable record whose data properties all
 * go through SetProperty. It can also be built as a copy of another layer.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using PRIROBEXLibrary.Classes;

namespace XGSLabData.db
{
    /// <summary>
    /// Tabela de dados de camadas do solo.
    /// </summary>
    public class SoilLayerItems : NotifyPropertyChangedBase
    {
        #region Informações comuns a todos os tipos de regiões

        private int _ID;

        private int _IDProject;

        private int _IDZone;
        #endregion
        #region Dados da camada
        private int _idx;
        private double _h;
        private double _z;
        private double _Rho_lf;
        private double _Epsr_hf;
        private double _Rho_eff;
        private double _Epsr_eff;

        public SoilLayerItems() { }

        public SoilLayerItems(SoilLayerItems another)
        {
            // The source is shallow-copied with MemberwiseClone, and that copy is passed to
            // CopyPropertiesTo with this record as the target; another must not be null.
            var _clone = another.Clone() as SoilLayerItems;
            _clone.CopyPropertiesTo(this);
        }

        public object Clone()
        {
            // Makes a shallow copy: value fields are duplicated, while any reference-typed fields
            // the object holds are shared with the source.
            return this.MemberwiseClone();
        }

        #endregion
        #region Propriedades

        public int ID { get => _ID; set => SetProperty(ref _ID, value); }

        public int IDProject { get => _IDProject; set => SetProperty(ref _IDProject, value); }

        public int IDZone { get => _IDZone; set => SetProperty(ref _IDZone, value); }
        
        public int idx { get => _idx; set => SetProperty(ref _idx, value); }

        public double h { get => _h; set => SetProperty(ref _h, value); }

        public double z { get => _z; set => SetProperty(ref _z, value); }

        public double Rho_lf { get => _Rho_lf; set => SetProperty(ref _Rho_lf, value); }

        public double Epsr_hf { get => _Epsr_hf; set => SetProperty(ref _Epsr_hf, value); }

        public double Rho_eff { get => _Rho_eff; set => SetProperty(ref _Rho_eff, value); }

        public double Epsr_eff { get => _Epsr_eff; set => SetProperty(ref _Epsr_eff, value); }

        #endregion
        // Members the callers use that the table lacked
        /// <summary>Layer row in use.</summary>
        private bool _Enabled; public bool Enabled { get => _Enabled; set => SetProperty(ref _Enabled, value); }
    }
}
