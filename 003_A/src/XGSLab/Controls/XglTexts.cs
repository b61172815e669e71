/*
 * Supplies the panel code with named texts through static properties, each of which yields "#"
 * followed by the property's own name. For example, AM yields "#AM" and NumberFormat yields
 * "#NumberFormat". Callers read a property whenever they need its text; nothing is cached or
 * shared, and no call order matters.
 */
namespace XGSLab.Controls
{
    /// <summary>
    /// Table of hidden texts, keyed by name (option lists, captions, notices and number formats of
    /// the project panel). Their content is not in the sources: the texts are not decoded, and each
    /// entry is a placeholder made from its name.
    /// </summary>
    internal static class XglTexts
    {
        /// <summary>
        /// Because "#" + nameof(AM) is a constant expression, every read returns the same "#AM"
        /// literal and builds no new string. Renaming the property renames its text with it, so a
        /// text saved or compared elsewhere would then no longer match.
        /// </summary>
        internal static string AM => "#" + nameof(AM);
        internal static string BERC => "#" + nameof(BERC);
        internal static string BI => "#" + nameof(BI);
        internal static string BJ => "#" + nameof(BJ);
        internal static string BM => "#" + nameof(BM);
        internal static string CD => "#" + nameof(CD);
        internal static string CI => "#" + nameof(CI);
        internal static string CR => "#" + nameof(CR);
        internal static string DAC => "#" + nameof(DAC);
        internal static string DG => "#" + nameof(DG);
        internal static string DIB => "#" + nameof(DIB);
        internal static string DIC => "#" + nameof(DIC);
        internal static string DL => "#" + nameof(DL);
        internal static string DM => "#" + nameof(DM);
        internal static string EBC => "#" + nameof(EBC);
        /// <summary>
        /// Entries whose names differ only in their last letter still yield distinct texts,
        /// "#EMEffectsStandardA" and "#EMEffectsStandardB", since each text is the full name.
        /// </summary>
        internal static string EMEffectsStandardA => "#" + nameof(EMEffectsStandardA);
        internal static string EMEffectsStandardB => "#" + nameof(EMEffectsStandardB);
        internal static string FN => "#" + nameof(FN);
        internal static string HQ => "#" + nameof(HQ);
        internal static string JF => "#" + nameof(JF);
        internal static string JL => "#" + nameof(JL);
        internal static string KG => "#" + nameof(KG);
        internal static string KK => "#" + nameof(KK);
        internal static string KV => "#" + nameof(KV);
        internal static string LC => "#" + nameof(LC);
        internal static string LM => "#" + nameof(LM);
        internal static string MC => "#" + nameof(MC);
        internal static string MF => "#" + nameof(MF);
        internal static string MFNetDescription => "#" + nameof(MFNetDescription);
        internal static string NJ => "#" + nameof(NJ);
        internal static string NR => "#" + nameof(NR);
        /// <summary>
        /// NoReference follows the same rule as every other entry and yields "#NoReference", never
        /// an empty or null value. Code testing for this case must therefore compare against this
        /// property rather than check for emptiness.
        /// </summary>
        internal static string NoReference => "#" + nameof(NoReference);
        internal static string NumberFormat => "#" + nameof(NumberFormat);
        internal static string OC => "#" + nameof(OC);
        internal static string OF => "#" + nameof(OF);
        internal static string OHR => "#" + nameof(OHR);
        internal static string QJ => "#" + nameof(QJ);
        internal static string QR => "#" + nameof(QR);
        internal static string RJ => "#" + nameof(RJ);
        internal static string RK => "#" + nameof(RK);
        internal static string RefStandardA => "#" + nameof(RefStandardA);
        internal static string RefStandardB => "#" + nameof(RefStandardB);
        internal static string RefStandardC => "#" + nameof(RefStandardC);
        internal static string RefStandardD => "#" + nameof(RefStandardD);
        internal static string RefStandardE => "#" + nameof(RefStandardE);
        internal static string RefStandardF => "#" + nameof(RefStandardF);
        internal static string RefStandardG => "#" + nameof(RefStandardG);
        internal static string SK => "#" + nameof(SK);
        internal static string SM => "#" + nameof(SM);
        /// <summary>
        /// These properties are read like the rest; since the class is internal, they are reachable
        /// only from code in the same assembly.
        /// </summary>
        internal static string ShieldStandardA => "#" + nameof(ShieldStandardA);
        internal static string ShieldStandardB => "#" + nameof(ShieldStandardB);
        internal static string TH => "#" + nameof(TH);
        internal static string VC => "#" + nameof(VC);
        internal static string VI => "#" + nameof(VI);
        internal static string VJ => "#" + nameof(VJ);
        internal static string VN => "#" + nameof(VN);
        internal static string WB => "#" + nameof(WB);
        internal static string WM => "#" + nameof(WM);
        internal static string WN => "#" + nameof(WN);
        internal static string XC => "#" + nameof(XC);
        internal static string ZV => "#" + nameof(ZV);
        /// <summary>
        /// ZW closes the table. A new entry written in the same form, its name and "#" + nameof of
        /// it, keeps every text equal to "#" plus its name.
        /// </summary>
        internal static string ZW => "#" + nameof(ZW);
    }
}
