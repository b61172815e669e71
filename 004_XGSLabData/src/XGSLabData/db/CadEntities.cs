/*
 * Holds one CAD entity record as change-notifying properties: integer Id, Type and IdCad, a layer
 * name, a free-text Infos string, and Enabled and TemplateSymbol flags. Every setter passes
 * through the base class SetProperty, and the class has no logic of its own, so any meaning of
 * Type or IdCad comes from the code that reads them.
 */
using System;

namespace XGSLabData.db
{
    public class CadEntities : NotifyPropertyChangedBase
    {
        private int _Id;
        public int Id
        {
            get { return _Id; }
            set { SetProperty(ref _Id, value); }
        }

        private int _Type;
        public int Type
        {
            get { return _Type; }
            set { SetProperty(ref _Type, value); }
        }

        /// <summary>
        /// LayerName is held as a string, not as a layer ID, and starts null on a new instance.
        /// </summary>
        private string _LayerName;
        public string LayerName
        {
            get { return _LayerName; }
            set { SetProperty(ref _LayerName, value); }
        }

        private string _Infos;
        public string Infos
        {
            get { return _Infos; }
            set { SetProperty(ref _Infos, value); }
        }

        private int _IdCad;
        public int IdCad
        {
            get { return _IdCad; }
            set { SetProperty(ref _IdCad, value); }
        }

        private bool _Enabled;
        public bool Enabled
        {
            get { return _Enabled; }
            set { SetProperty(ref _Enabled, value); }
        }
        // Members the callers use that the table lacked
        /// <summary>Entity of a symbol template (not drawn as a model entity).</summary>
        private bool _TemplateSymbol; public bool TemplateSymbol { get => _TemplateSymbol; set => SetProperty(ref _TemplateSymbol, value); }
    }
}
