using System;
using System.Linq;
using System.Reflection;
using XGSLabData.db;

namespace A
{
    /// <summary>
    /// Copies of nets cells for the nets scheme history (NetsSchemeHistory's undo, KT's delete): a snapshot of a
    /// cell, and the copy of a snapshot's values back onto the tracked cell, its device and fresh
    /// ports. Only values are copied (numbers, texts, flags, enums); links to other entities and
    /// collections stay with their owner.
    /// </summary>
    public static class QQN
    {
        /// <summary>Snapshot of the cell and its device and ports for the history (UFX's cell copy).</summary>
        public static NetsCell O(NetsCell cell) => UFX.O(cell);

        /// <summary>Copies the snapshot's cell values onto the tracked cell. Both hold the same ID,
        /// so the flag's role (in no file) does not change the copy.</summary>
        public static void O(NetsCell target, NetsCell source, bool flag) => Copy(target, source);

        public static void NN(NetsSource target, NetsSource source) => Copy(target, source);
        public static void FN(NetsIVS target, NetsIVS source) => Copy(target, source);
        public static void XN(NetsICS target, NetsICS source) => Copy(target, source);
        public static void RN(NetsTransImp target, NetsTransImp source) => Copy(target, source);
        public static void JN(NetsLine target, NetsLine source) => Copy(target, source);
        public static void AN(NetsCable target, NetsCable source) => Copy(target, source);
        public static void CN(NetsTransformer target, NetsTransformer source) => Copy(target, source);
        public static void UN(NetsTransformer3W target, NetsTransformer3W source) => Copy(target, source);
        public static void EN(NetsLongImp target, NetsLongImp source) => Copy(target, source);
        public static void O(NetsHybrid target, NetsHybrid source) => Copy(target, source);

        public static void IN(NetsSourcePorts target, NetsSourcePorts source) => Copy(target, source);
        public static void BN(NetsIVSPorts target, NetsIVSPorts source) => Copy(target, source);
        public static void QN(NetsICSPorts target, NetsICSPorts source) => Copy(target, source);
        public static void WN(NetsTransImpPorts target, NetsTransImpPorts source) => Copy(target, source);
        public static void PN(NetsLinePorts target, NetsLinePorts source) => Copy(target, source);
        public static void VN(NetsCablePorts target, NetsCablePorts source) => Copy(target, source);
        public static void ON(NetsTransformerPorts target, NetsTransformerPorts source) => Copy(target, source);
        public static void ZN(NetsTransformerPorts3W target, NetsTransformerPorts3W source) => Copy(target, source);
        public static void GN(NetsLongImpPorts target, NetsLongImpPorts source) => Copy(target, source);
        public static void KN(NetsHybridPorts target, NetsHybridPorts source) => Copy(target, source);

        // A missing side (the device of another type) copies nothing.
        static void Copy<T>(T target, T source) where T : class
        {
            if (target == null || source == null)
                return;
            foreach (PropertyInfo p in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                System.Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (t.IsValueType || t == typeof(string) || (t.IsArray && t.GetElementType().IsValueType))
                    p.SetValue(target, p.GetValue(source));
            }
        }
    }
}
