/*
 * Presents one ConductorSymbols record in a property grid as read-only General values. SetProperty
 * stores the record and, when a context exists, finds the conductor whose ID equals the record's
 * IdCond, so FromNo can show that conductor's idx. The getters other than FromNo dereference the
 * record and throw until SetProperty has run.
 */
using A;
using PRIROBEXLibrary.Classes;
using PRIROBEXLibrary.Classes.Graphics3D;
using PRIROBEXLibrary.Ext;
using System;
using System.ComponentModel;
using System.Linq;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa;

namespace XGSLab.Classes.Xgl
{
    [Serializable]
    public class XglSymbolProp : XglProp, XBN
    {
        private ConductorSymbols _conn;
        private Conductors _c1;

        public XglSymbolProp()
        {

        }

        public XglSymbolProp(GsDataEntities ctx, Translator lang, bool isMetric) : base(ctx, lang, isMetric)
        {

        }

        public void SetProperty(ConductorSymbols conn)
        {
            _conn = conn;

            // Without a context the conductor lookup is skipped and FromNo stays 0.
            if (_ctx == null) return;

            _c1 = _ctx.Conductors.Local.FirstOrDefault(x => x.ID == conn.IdCond);
        }

        [Browsable(true), ReadOnly(true), Category("General")]
        [DisplayName("ID"), Description("Identity")]
        [DevExpress.XtraReports.UserDesigner.PropertyOrder(1)]
        public int ID { get => _conn.ID; }

        [DevExpress.XtraReports.UserDesigner.PropertyOrder(1)]
        [Browsable(true), Category("General"), ReadOnly(true)]
        [DisplayName("IdCad"), Description("IdCad")]
        public int IdCad { get => _conn.IdCad; }

        [DevExpress.XtraReports.UserDesigner.PropertyOrder(1)]
        [Browsable(true), Category("General"), ReadOnly(true)]
        [DisplayName("IdCond"), Description("IdCond")]
        public int IdCond { get => _conn.IdCond; }

        /// <summary>
        /// IdCond is the conductor's ID, while this shows its idx, or 0 when no Local conductor
        /// matched.
        /// </summary>
        [DevExpress.XtraReports.UserDesigner.PropertyOrder(1)]
        [Browsable(true), Category("General"), ReadOnly(true)]
        [DisplayName("No"), Description("No")]
        public int FromNo { get => _c1?.idx ?? 0; }
    }
}
