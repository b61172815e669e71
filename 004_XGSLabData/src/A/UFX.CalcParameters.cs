using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using XGSLabData.db;

namespace A
{
    public static partial class UFX
    {
        /// <summary>
        /// Builds a new NetsCell from the scalar fields of the given one. For each child kind, only
        /// the first child is carried over. That child is the same object as on the source cell and
        /// is not a copy, so edits to it show through both cells.
        /// </summary>
        public static NetsCell O(NetsCell O)
        {
            NetsCell netsCell = new NetsCell();
            netsCell.IDProject = O.IDProject;
            netsCell.ID = O.ID;
            netsCell.Idx = O.Idx;
            netsCell.Enabled = O.Enabled;
            netsCell.Name = O.Name;
            netsCell.Tag = O.Tag;
            netsCell.Rotation = O.Rotation;
            netsCell.IDBusIn = O.IDBusIn;
            netsCell.IDBusOut = O.IDBusOut;
            netsCell.IDBusOut2 = O.IDBusOut2;
            netsCell.IDClass = O.IDClass;
            netsCell.IDType = O.IDType;
            netsCell.PortsOrCables = O.PortsOrCables;
            netsCell.Xs = O.Xs;
            netsCell.Ys = O.Ys;
            netsCell.Xc = O.Xc;
            netsCell.Yc = O.Yc;
            netsCell.Xe = O.Xe;
            netsCell.Ye = O.Ye;
            // A cell with no child of a kind gets no child of that kind. Each kind is handled on
            // its own, so a cell can carry several kinds at once.
            if (O.NetsHybrid.Count() > 0)
            {
                NetsHybrid netsHybrid = O.NetsHybrid.First();
                // This enumerates the ports collection of the same object it adds into, because
                // netsHybrid is O.NetsHybrid.First().
                foreach (NetsHybridPorts netsHybridPorts in O.NetsHybrid.First().NetsHybridPorts)
                {
                    netsHybrid.NetsHybridPorts.Add(netsHybridPorts);
                }
                netsCell.NetsHybrid.Add(netsHybrid);
            }
            if (O.NetsCable.Count() > 0)
            {
                NetsCable netsCable = O.NetsCable.First();
                foreach (NetsCablePorts netsCablePorts in O.NetsCable.First().NetsCablePorts)
                {
                    netsCable.NetsCablePorts.Add(netsCablePorts);
                }
                netsCell.NetsCable.Add(netsCable);
            }
            if (O.NetsSource.Count() > 0)
            {
                NetsSource netsSource = O.NetsSource.First();
                foreach (NetsSourcePorts netsSourcePorts in O.NetsSource.First().NetsSourcePorts)
                {
                    netsSource.NetsSourcePorts.Add(netsSourcePorts);
                }
                netsCell.NetsSource.Add(netsSource);
            }
            if (O.NetsICS.Count() > 0)
            {
                NetsICS netsICS = O.NetsICS.First();
                foreach (NetsICSPorts netsICSPorts in O.NetsICS.First().NetsICSPorts)
                {
                    netsICS.NetsICSPorts.Add(netsICSPorts);
                }
                netsCell.NetsICS.Add(netsICS);
            }
            if (O.NetsIVS.Count() > 0)
            {
                NetsIVS netsIVS = O.NetsIVS.First();
                foreach (NetsIVSPorts netsIVSPorts in O.NetsIVS.First().NetsIVSPorts)
                {
                    netsIVS.NetsIVSPorts.Add(netsIVSPorts);
                }
                netsCell.NetsIVS.Add(netsIVS);
            }
            if (O.NetsLine.Count() > 0)
            {
                NetsLine netsLine = O.NetsLine.First();
                foreach (NetsLinePorts netsLinePorts in O.NetsLine.First().NetsLinePorts)
                {
                    netsLine.NetsLinePorts.Add(netsLinePorts);
                }
                netsCell.NetsLine.Add(netsLine);
            }
            if (O.NetsLongImp.Count() > 0)
            {
                NetsLongImp netsLongImp = O.NetsLongImp.First();
                foreach (NetsLongImpPorts netsLongImpPorts in O.NetsLongImp.First().NetsLongImpPorts)
                {
                    netsLongImp.NetsLongImpPorts.Add(netsLongImpPorts);
                }
                netsCell.NetsLongImp.Add(netsLongImp);
            }
            if (O.NetsTransformer.Count() > 0)
            {
                NetsTransformer netsTransformer = O.NetsTransformer.First();
                foreach (NetsTransformerPorts netsTransformerPorts in O.NetsTransformer.First().NetsTransformerPorts)
                {
                    netsTransformer.NetsTransformerPorts.Add(netsTransformerPorts);
                }
                netsCell.NetsTransformer.Add(netsTransformer);
            }
            if (O.NetsTransImp.Count() > 0)
            {
                NetsTransImp netsTransImp = O.NetsTransImp.First();
                foreach (NetsTransImpPorts netsTransImpPorts in O.NetsTransImp.First().NetsTransImpPorts)
                {
                    netsTransImp.NetsTransImpPorts.Add(netsTransImpPorts);
                }
                netsCell.NetsTransImp.Add(netsTransImp);
            }
            if (O.NetsTransformer3W.Count() > 0)
            {
                NetsTransformer3W netsTransformer3W = O.NetsTransformer3W.First();
                foreach (NetsTransformerPorts3W netsTransformerPorts3W in O.NetsTransformer3W.First().NetsTransformerPorts3W)
                {
                    netsTransformer3W.NetsTransformerPorts3W.Add(netsTransformerPorts3W);
                }
                netsCell.NetsTransformer3W.Add(netsTransformer3W);
            }
            return netsCell;
        }

        /// <summary>
        /// Returns the TDParameter for project AN, creating and registering one with Model 2 and
        /// Filter 10 when none exists. Returns null for a null context or when the lookup throws
        /// ReflectionTypeLoadException. Other exceptions propagate.
        /// </summary>
        public static TDParameter it(this GsDataEntities O, int AN = 1)
        {
            try
            {
                if (O == null)
                {
                    return null;
                }
                // The set is loaded only when nothing is tracked yet. Rows added to the store
                // since then by another context are not seen.
                if (O.TDParameter.Local.Count == 0)
                {
                    O.TDParameter.Load();
                }
                // SingleOrDefault throws InvalidOperationException if two rows share the project.
                // That exception is not caught here.
                TDParameter tDParameter = O.TDParameter.Local.SingleOrDefault(t => t.IDProject == AN);
                if (tDParameter == null)
                {
                    tDParameter = new TDParameter();
                    tDParameter.IDProject = AN;
                    tDParameter.Model = 2;
                    tDParameter.Filter = 10;
                    TDParameter tDParameter1 = O.TDParameter.Add(tDParameter);
                    UFX.NN(O);
                }
                return tDParameter;
            }
            catch (ReflectionTypeLoadException ex)
            {
                // The message text is built but discarded, and the caller only sees null.
                string str = UFX.O(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the seasonal-analysis parameters for the project, creating them with zero
        /// temperatures and unit factors ts, tm and tc when missing.
        /// </summary>
        public static SeasonalAnalysisParam iu(this GsDataEntities O, int AN = 1)
        {
            try
            {
                SeasonalAnalysisParam seasonalAnalysisParam;
                if (O == null)
                {
                    return null;
                }
                if (O.SeasonalAnalysisParam.Local.Count == 0)
                {
                    O.SeasonalAnalysisParam.Load();
                }
                SeasonalAnalysisParam seasonalAnalysisParam1 = O.SeasonalAnalysisParam.Local.SingleOrDefault(s => s.IDProject == AN);
                if (seasonalAnalysisParam1 == null)
                {
                    seasonalAnalysisParam = new SeasonalAnalysisParam();
                    seasonalAnalysisParam.IDProject = AN;
                    seasonalAnalysisParam.tmaa = 0;
                    seasonalAnalysisParam.tadd = 0;
                    seasonalAnalysisParam.tmag = 0;
                    seasonalAnalysisParam.A = 0;
                    seasonalAnalysisParam.ts = 1;
                    seasonalAnalysisParam.tm = 1;
                    seasonalAnalysisParam.tc = 1;
                    seasonalAnalysisParam.IDSoilMat = 0;
                    seasonalAnalysisParam.dff = 0;
                    SeasonalAnalysisParam seasonalAnalysisParam2 = O.SeasonalAnalysisParam.Add(seasonalAnalysisParam);
                    UFX.NN(O);
                }
                else
                {
                    seasonalAnalysisParam = seasonalAnalysisParam1;
                }
                return seasonalAnalysisParam;
            }
            catch (ReflectionTypeLoadException ex)
            {
                string str = UFX.O(ex);
                return null;
            }
        }

        /// <summary>
        /// Finds a region by name, by type, or by both. If none matches, a new one is created
        /// through AN. With an empty name and NN of -1, only regions whose Type is -1 match.
        /// </summary>
        public static CalcRegion ip(this GsDataEntities O, string AN = "", int NN = -1)
        {
            try
            {
                if (O == null)
                {
                    return null;
                }
                if (O.CalcRegion.Local.Count == 0)
                {
                    O.CalcRegion.Load();
                }
                CalcRegion calcRegion = null;
                if (!string.IsNullOrEmpty(AN))
                {
                    // A negative NN means the type is ignored when a name is given.
                    calcRegion = (NN >= 0 ? O.CalcRegion.Local.FirstOrDefault(r => r.Name == AN && r.Type == NN) : O.CalcRegion.Local.FirstOrDefault(r => r.Name == AN));
                }
                else
                {
                    calcRegion = O.CalcRegion.Local.FirstOrDefault(r => r.Type == NN);
                }
                if (calcRegion == null)
                {
                    // The caller's name is passed on, so a missing named region is created under
                    // that exact name.
                    calcRegion = UFX.AN(O, AN, NN);
                }
                return calcRegion;
            }
            catch (ReflectionTypeLoadException ex)
            {
                string str = UFX.O(ex);
                return null;
            }
        }

        /// <summary>
        /// Lookup by project, with an optional name and type. A negative XN ignores the type, and
        /// an empty NN ignores the name. When nothing matches, an entry is created and tracked with
        /// FN true.
        /// </summary>
        public static PpvAc O(this GsDataEntities O, int AN = 1, string NN = "", int XN = -1)
        {
            try
            {
                if (O == null)
                {
                    return null;
                }
                if (O.PpvAc.Local.Count == 0)
                {
                    O.PpvAc.Load();
                }
                PpvAc ppvAc = null;
                if (!string.IsNullOrEmpty(NN))
                {
                    ppvAc = (XN >= 0 ? O.PpvAc.Local.FirstOrDefault(p => p.IDProject == AN && p.Name == NN && p.TypeAc == XN) : O.PpvAc.Local.FirstOrDefault(p => p.IDProject == AN && p.Name == NN));
                }
                else
                {
                    ppvAc = (XN >= 0 ? O.PpvAc.Local.FirstOrDefault(p => p.IDProject == AN && p.TypeAc == XN) : O.PpvAc.Local.FirstOrDefault(p => p.IDProject == AN));
                }
                if (ppvAc == null)
                {
                    ppvAc = UFX.O(O, AN, NN, XN, true);
                }
                return ppvAc;
            }
            catch (ReflectionTypeLoadException ex)
            {
                string str = UFX.O(ex);
                return null;
            }
        }

        /// <summary>
        /// Creates and registers a CalcRegion. Without a name it gets a generated one of the form
        /// prefix, separator, number, suffix.
        /// </summary>
        public static CalcRegion AN(this GsDataEntities O, string AN = "", int NN = -1)
        {
            if (O == null)
            {
                return null;
            }
            if (O.CalcRegion.Local.Count == 0)
            {
                O.CalcRegion.Load();
            }
            // Types outside -1 to 5 keep this default prefix.
            string o = KFX.O(169382);
            int existingCount = 0;
            switch (NN)
            {
                case -1:
                    {
                        o = KFX.O(169382);
                        break;
                    }
                case 0:
                    {
                        o = KFX.O(168558);
                        break;
                    }
                case 1:
                    {
                        o = KFX.O(169387);
                        break;
                    }
                case 2:
                    {
                        o = KFX.O(169392);
                        break;
                    }
                case 3:
                    {
                        o = KFX.O(169397);
                        break;
                    }
                // Types 4 and 5 share one prefix but are counted separately, because the count
                // also filters on Type.
                case 4:
                case 5:
                    {
                        o = HFX.IL;
                        break;
                    }
            }
            // The suffix number counts existing regions of this type whose name starts with the
            // prefix. For example, two regions already named with the prefix give a number of 3.
            // Gaps or renamed regions are not looked at.
            existingCount = O.CalcRegion.Local.Count(r => r.Type == NN && r.Name != null && r.Name.StartsWith(o));
            o = string.Concat(o, KFX.O(169402), (existingCount + 1).ToString(), KFX.O(154774));
            CalcRegion calcRegion = new CalcRegion()
            {
                IsArea = true,
                Name = (string.IsNullOrEmpty(AN) ? o : AN),
                Enabled = true,
                Type = NN
            };
            // Only type 4 gets a default step of 0.5 in both directions. Other types keep the
            // entity defaults.
            if (NN == 4)
            {
                calcRegion.StepL = 0.5;
                calcRegion.StepW = 0.5;
            }
            CalcRegion calcRegion1 = O.CalcRegion.Add(calcRegion);
            UFX.NN(O);
            return calcRegion;
        }

        /// <summary>
        /// Creates a PpvAc with a generated name unless NN is given. When FN is false the entity is
        /// only built and returned. It is not tracked and UFX.NN is not called.
        /// </summary>
        public static PpvAc O(this GsDataEntities O, int AN = 1, string NN = "", int XN = -1, bool FN = true)
        {
            if (O == null)
            {
                return null;
            }
            // This reloads the set on every call, unlike the lookups, which load only when Local
            // is empty.
            O.PpvAc.Load();
            string o = KFX.O(169382);
            int candidateNumber = 0;
            switch (XN)
            {
                case -1:
                    {
                        o = KFX.O(169382);
                        break;
                    }
                case 0:
                    {
                        o = KFX.O(157651);
                        break;
                    }
                case 1:
                    {
                        o = KFX.O(157658);
                        break;
                    }
                case 2:
                    {
                        o = KFX.O(157663);
                        break;
                    }
                case 3:
                    {
                        o = KFX.O(169407);
                        break;
                    }
                case 4:
                    {
                        o = KFX.O(169412);
                        break;
                    }
                case 5:
                    {
                        o = KFX.O(169417);
                        break;
                    }
            }
            // The candidate number starts at the count of same-type entries in the project. The
            // names it is checked against are all project entries with the prefix, whatever their
            // type.
            candidateNumber = O.PpvAc.Local.Count(p => p.IDProject == AN && p.TypeAc == XN);
            List<string> takenNames = O.PpvAc.Local.Where(p => p.IDProject == AN && p.Name != null && p.Name.StartsWith(o)).Select(p => p.Name).ToList();
            string candidate;
            do
            {
                // Postfix increment, so the first candidate uses the count itself. For example,
                // with a count of 2 where the name with 2 is taken, the candidates are 2 and then
                // 3.
                candidate = string.Concat(new string[] { o, KFX.O(169402), (candidateNumber++).ToString(), KFX.O(154774) });
            }
            while (takenNames.Any(s => s == candidate) && candidateNumber < 1000);
            o = candidate;
            PpvAc ppvAc = new PpvAc()
            {
                IDProject = AN,
                Name = (string.IsNullOrEmpty(NN) ? o : NN),
                Enabled = true,
                TypeAc = XN,
                IDLimit = 0
            };
            if (FN)
            {
                // Adding to Local puts the entity in the Added state, the same as DbSet.Add.
                O.PpvAc.Local.Add(ppvAc);
                UFX.NN(O);
            }
            return ppvAc;
        }

        /// <summary>
        /// Returns the project's PpvAc entries sorted by name. AN is not read.
        /// </summary>
        public static List<PpvAc> O(this GsDataEntities O, string AN, int NN = 1, string XN = "", int FN = -1)
        {
            try
            {
                if (O == null)
                {
                    return null;
                }
                if (O.PpvAc.Local.Count == 0)
                {
                    O.PpvAc.Load();
                }
                List<PpvAc> entries = null;
                // The name filter applies only when the type is -1, and the type filter only when
                // the name is empty. When both are given, only the project filters.
                if (XN != "" && FN == -1)
                {
                    entries = O.PpvAc.Local.Where(p => p.IDProject == NN && p.Name == XN).ToList();
                }
                else if (XN == "" && FN > -1)
                {
                    entries = O.PpvAc.Local.Where(p => p.IDProject == NN && p.TypeAc == FN).ToList();
                }
                else
                {
                    entries = O.PpvAc.Local.Where(p => p.IDProject == NN).ToList();
                }
                // Never returns an empty list as null. Null comes only from a null context or a
                // caught load error.
                return entries.OrderBy(p => p.Name).ToList();
            }
            catch (ReflectionTypeLoadException ex)
            {
                string str = UFX.O(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the shielding parameters for the project. When missing, defaults are created:
        /// strike distance 20, FragmShieldA 1000, and zero for the rest.
        /// </summary>
        public static ShieldParams iv(this GsDataEntities O, int AN = 1)
        {
            try
            {
                ShieldParams shieldParam;
                if (O == null)
                {
                    return null;
                }
                if (O.ShieldParams.Local.Count == 0)
                {
                    O.ShieldParams.Load();
                }
                ShieldParams shieldParam1 = O.ShieldParams.Local.SingleOrDefault(s => s.IDProject == AN);
                if (shieldParam1 == null)
                {
                    shieldParam = new ShieldParams()
                    {
                        IDProject = AN,
                        CalcMethod = 0,
                        StrokeCurrent = 0,
                        StrikeDist = 20,
                        SafetyToll = 0,
                        ShieldingPart = 0,
                        FragmShieldA = 1000,
                        SoilTypeShieldA = 0
                    };
                    O.ShieldParams.Add(shieldParam);
                    UFX.NN(O);
                }
                else
                {
                    shieldParam = shieldParam1;
                }
                return shieldParam;
            }
            catch (ReflectionTypeLoadException ex)
            {
                string str = UFX.O(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the CS results record for the project, creating an empty one with only IDProject
        /// set when missing.
        /// </summary>
        public static CSResults iw(this GsDataEntities O, int AN = 1)
        {
            try
            {
                CSResults cSResult;
                if (O == null)
                {
                    return null;
                }
                if (O.CSResults.Local.Count == 0)
                {
                    O.CSResults.Load();
                }
                CSResults cSResult1 = O.CSResults.Local.SingleOrDefault(c => c.IDProject == AN);
                if (cSResult1 == null)
                {
                    cSResult = new CSResults();
                    cSResult.IDProject = AN;
                    CSResults cSResult2 = O.CSResults.Add(cSResult);
                    UFX.NN(O);
                }
                else
                {
                    cSResult = cSResult1;
                }
                return cSResult;
            }
            catch (ReflectionTypeLoadException ex)
            {
                string str = UFX.O(ex);
                return null;
            }
        }

        /// <summary>
        /// Same get-or-create pattern as the other lookups, except the new record is added through
        /// Local.
        /// </summary>
        public static ECCData_IEC ix(this GsDataEntities O, int AN = 1)
        {
            try
            {
                ECCData_IEC eCCDataIEC;
                if (O == null)
                {
                    return null;
                }
                if (O.ECCData_IEC.Local.Count == 0)
                {
                    O.ECCData_IEC.Load();
                }
                ECCData_IEC eCCDataIEC1 = O.ECCData_IEC.Local.SingleOrDefault(e => e.IDProject == AN);
                if (eCCDataIEC1 == null)
                {
                    eCCDataIEC = new ECCData_IEC();
                    eCCDataIEC.IDProject = AN;
                    O.ECCData_IEC.Local.Add(eCCDataIEC);
                    UFX.NN(O);
                }
                else
                {
                    eCCDataIEC = eCCDataIEC1;
                }
                return eCCDataIEC;
            }
            catch (ReflectionTypeLoadException ex)
            {
                string str = UFX.O(ex);
                return null;
            }
        }

        /// <summary>
        /// Get-or-create for the project's ECCData_IEE record, with only IDProject set on creation.
        /// </summary>
        public static ECCData_IEE iy(this GsDataEntities O, int AN = 1)
        {
            try
            {
                ECCData_IEE eCCDataIEE;
                if (O == null)
                {
                    return null;
                }
                if (O.ECCData_IEE.Local.Count == 0)
                {
                    O.ECCData_IEE.Load();
                }
                ECCData_IEE eCCDataIEE1 = O.ECCData_IEE.Local.SingleOrDefault(e => e.IDProject == AN);
                if (eCCDataIEE1 == null)
                {
                    eCCDataIEE = new ECCData_IEE();
                    eCCDataIEE.IDProject = AN;
                    ECCData_IEE eCCDataIEE2 = O.ECCData_IEE.Add(eCCDataIEE);
                    UFX.NN(O);
                }
                else
                {
                    eCCDataIEE = eCCDataIEE1;
                }
                return eCCDataIEE;
            }
            catch (ReflectionTypeLoadException ex)
            {
                string str = UFX.O(ex);
                return null;
            }
        }

        /// <summary>
        /// Get-or-create for the project's single PpvLc. A new one is enabled and given a fixed
        /// name.
        /// </summary>
        public static PpvLc iz(this GsDataEntities O, int AN = 1)
        {
            try
            {
                PpvLc ppvLc;
                if (O == null)
                {
                    return null;
                }
                if (O.PpvLc.Local.Count == 0)
                {
                    O.PpvLc.Load();
                }
                // Only one PpvLc per project is expected. A second row makes SingleOrDefault
                // throw.
                PpvLc ppvLc1 = O.PpvLc.Local.SingleOrDefault(p => p.IDProject == AN);
                if (ppvLc1 == null)
                {
                    ppvLc = new PpvLc()
                    {
                        IDProject = AN,
                        Name = KFX.O(169424),
                        Enabled = true
                    };
                    PpvLc ppvLc2 = O.PpvLc.Add(ppvLc);
                    UFX.NN(O);
                }
                else
                {
                    ppvLc = ppvLc1;
                }
                return ppvLc;
            }
            catch (ReflectionTypeLoadException ex)
            {
                string str = UFX.O(ex);
                return null;
            }
        }
    }
}
