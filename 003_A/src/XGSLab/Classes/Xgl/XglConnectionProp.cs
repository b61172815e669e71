/*
 * Presents one Connections record in a property grid as read-only values grouped under General,
 * From and To. SetProperty must run before any getter, because every property except FromNo and
 * ToNo reads the stored record directly. SetProperty also finds the conductors at the two ends in
 * the context's Local conductor set, so FromNo and ToNo can show each conductor's idx instead of
 * its database ID.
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
    public class XglConnectionProp : XglProp, XBN
    {
        /// <summary>
        /// Every getter except FromNo and ToNo dereferences this record, and it is null until
        /// SetProperty runs, so reading those properties earlier throws a NullReferenceException.
        /// </summary>
        private Connections _conn;
        /// <summary>
        /// These hold the conductors matched to from_id and to_id; they stay null when there is no
        /// context or no match, and the No properties then show 0.
        /// </summary>
        private Conductors _c1;
        private Conductors _c2;

        public XglConnectionProp()
        {

        }

        public XglConnectionProp(GsDataEntities ctx, Translator lang, bool isMetric) : base(ctx, lang, isMetric)
        {

        }

        public void SetProperty(Connections conn)
        {
            _conn = conn;

            // The parameterless constructor leaves _ctx null; the record is still stored, and only
            // the end-conductor lookups are skipped.
            if (_ctx == null) return;
            // Searches only the Local collection, and FirstOrDefault returns the first conductor
            // with that ID, or null.
            _c1 = _ctx.Conductors.Local.FirstOrDefault(x => x.ID == conn.from_id);
            _c2 = _ctx.Conductors.Local.FirstOrDefault(x => x.ID == conn.to_id);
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
        [DisplayName("Enabled"), Description("Enabled")]
        public bool? Enabled { get => _conn.Enabled; }

        [DevExpress.XtraReports.UserDesigner.PropertyOrder(1)]
        [Browsable(true), Category("From"), ReadOnly(true)]
        [DisplayName("ID"), Description("FromId")]
        public int FromId { get => _conn.from_id; }

        /// <summary>
        /// Shows the matched conductor's idx rather than its ID: a from_id of 57 whose conductor
        /// has idx 3 gives FromId 57 and FromNo 3, and with no match FromNo is 0.
        /// </summary>
        [Category("From"), Browsable(true), ReadOnly(true)]
        [DevExpress.XtraReports.UserDesigner.PropertyOrder(1)]
        [DisplayName("No"), Description("FromNo")]
        public int FromNo { get => _c1?.idx ?? 0; }


        [DevExpress.XtraReports.UserDesigner.PropertyOrder(1)]
        [Browsable(true), Category("From"), ReadOnly(true)]
        [DisplayName("Side"), Description("FromSide")]
        public int FromSide { get => _conn.from_side; }

        [DevExpress.XtraReports.UserDesigner.PropertyOrder(1)]
        [Browsable(true), Category("From"), ReadOnly(true)]
        [DisplayName("Disconnect"), Description("Disconnect")]
        public bool? FromDisconnect { get => _conn.from_disconnect; }


        [DevExpress.XtraReports.UserDesigner.PropertyOrder(1)]
        [Browsable(true), Category("To"), ReadOnly(true)]
        [DisplayName("ID"), Description("ToId")]
        public int ToId { get => _conn.to_id; }

        [DevExpress.XtraReports.UserDesigner.PropertyOrder(1)]
        [Browsable(true), Category("To"), ReadOnly(true)]
        [DisplayName("No"), Description("ToNo")]
        public int ToNo { get => _c2?.idx ?? 0; }

        [DevExpress.XtraReports.UserDesigner.PropertyOrder(1)]
        [Browsable(true), Category("To"), ReadOnly(true)]
        [DisplayName("Side"), Description("ToSide")]
        public int ToSide { get => _conn.to_side; }

        [DevExpress.XtraReports.UserDesigner.PropertyOrder(1)]
        [Browsable(true), Category("To"), ReadOnly(true)]
        [DisplayName("Disconnect"), Description("Disconnect")]
        public bool? ToDisconnect { get => _conn.to_disconnect; }

    }
}
