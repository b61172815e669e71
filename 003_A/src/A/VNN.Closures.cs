using System;
using DevExpress.XtraGrid.Views.BandedGrid;
using XGSLabData.db;

namespace A
{
    public partial class VNN
    {
        /// <summary>
        /// The window's capture-free lambdas (hxo, with the delegates cached in hyf..hyj): the
        /// band tests of the band captions, in the order the designer adds the seven bands; the
        /// sort key of library candidates on import.
        /// </summary>
        private sealed class ch
        {
            public static readonly ch hxo = new ch();
            public static Func<LibConductors, int> hyf;
            public static Func<LibCables, int> hyg;
            public static Func<LibLines, int> hyh;
            public static Func<LibSC, int> hyi;
            public static Func<Conductors, bool> hyj;

            public bool O(GridBand band) => band.Name == "gUnchanged";
            public bool AN(GridBand band) => band.Name == "gAl";
            public bool NN(GridBand band) => band.Name == "gPF";
            public bool XN(GridBand band) => band.Name == "gbx";
            public bool FN(GridBand band) => band.Name == "gZK";
            public bool JN(GridBand band) => band.Name == "gDecayTime";
            public bool EN(GridBand band) => band.Name == "gg";

            // Library candidates sort by their row ID, so the oldest matching entry is used.
            public int O(LibConductors item) => item.ID;
            public int O(LibCables item) => item.ID;
            public int O(LibLines item) => item.ID;
            public int O(LibSC item) => item.ID;

            // The just-imported conductors are the ones with no drawing yet: an imported row is
            // added through ConductorsExp.CloneToBase, which sets IdCad 0, and the CAD code reads
            // IdCad 0 as "not yet drawn" (CadManager). Local keeps them in the order they were added.
            public bool ldu(Conductors conductor) => conductor.IdCad == 0;
        }

        /// <summary>
        /// An imported conductor (hyn) and its library entry: matched as the library copy between
        /// projects matches rows (UFX's library update): same CrcCode and same description,
        /// ignoring case and trailing spaces (the file holds the library entry's description).
        /// </summary>
        private sealed class CNN
        {
            public ConductorsExp hyn;

            public bool O(LibConductors item) => Same(item.CrcCode, item.Description);
            public bool O(LibCables item) => Same(item.CrcCode, item.Description);
            public bool O(LibLines item) => Same(item.CrcCode, item.Description);
            public bool O(LibSC item) => Same(item.CrcCode, item.Description);

            bool Same(string crcCode, string description)
                => crcCode == hyn.CrcCode && (description ?? "").ToLower().TrimEnd() == (hyn.LibDescription ?? "").ToLower().TrimEnd();
        }

        /// <summary>An edited conductor (hym) and its segments (a segment's C is its conductor's ID, as HG reads them).</summary>
        private sealed class ENN
        {
            public Conductors hym;

            public bool O(Segments segment) => segment.C == hym.ID;
        }
    }
}
