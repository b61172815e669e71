/*
 * Looks up per-project parameter records in an Entity Framework context, creates them with fixed
 * defaults when missing, and copies a network cell together with the first component of each kind
 * attached to it. Most get-or-create methods follow one pattern. They return null for a null
 * context and load the set only when nothing of it is tracked yet. They then search the tracked
 * entities, and when nothing matches they add a new entity and call UFX.NN. Region and PpvAc
 * lookups delegate creation to AN and to the five-argument O overload, which build numbered names
 * from a per-type prefix. The lookup methods return null on ReflectionTypeLoadException after
 * passing it to UFX.O, while AN, the creating O overload and the cell copy let every exception
 * through.
 */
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
        /// Builds a new NetsCell with the same scalar fields as source, ID and IDProject included.
        /// For each component collection it then takes only the first element and adds that same
        /// object, not a copy, to the new cell's matching collection. Later elements of the source
        /// collections are not carried over, and an empty source collection leaves the new cell's
        /// collection as the constructor made it.
        /// </summary>
        public static NetsCell O(NetsCell source)
        {
            NetsCell netsCell = new NetsCell();
            netsCell.IDProject = source.IDProject;
            netsCell.ID = source.ID;
            netsCell.Idx = source.Idx;
            netsCell.Enabled = source.Enabled;
            netsCell.Name = source.Name;
            netsCell.Tag = source.Tag;
            netsCell.Rotation = source.Rotation;
            netsCell.IDBusIn = source.IDBusIn;
            netsCell.IDBusOut = source.IDBusOut;
            netsCell.IDBusOut2 = source.IDBusOut2;
            netsCell.IDClass = source.IDClass;
            netsCell.IDType = source.IDType;
            netsCell.PortsOrCables = source.PortsOrCables;
            netsCell.Xs = source.Xs;
            netsCell.Ys = source.Ys;
            netsCell.Xc = source.Xc;
            netsCell.Yc = source.Yc;
            netsCell.Xe = source.Xe;
            netsCell.Ye = source.Ye;
            // The same first-element step is repeated below for each of the ten component
            // collections, from NetsHybrid through NetsTransformer3W.
            if (source.NetsHybrid.Count() > 0)
            {
                NetsHybrid netsHybrid = source.NetsHybrid.First();
                // This enumerates the ports collection of the same object it adds into, because
                // netsHybrid is source.NetsHybrid.First().
                foreach (NetsHybridPorts netsHybridPorts in source.NetsHybrid.First().NetsHybridPorts)
                {
                    netsHybrid.NetsHybridPorts.Add(netsHybridPorts);
                }
                netsCell.NetsHybrid.Add(netsHybrid);
            }
            if (source.NetsCable.Count() > 0)
            {
                NetsCable netsCable = source.NetsCable.First();
                foreach (NetsCablePorts netsCablePorts in source.NetsCable.First().NetsCablePorts)
                {
                    netsCable.NetsCablePorts.Add(netsCablePorts);
                }
                netsCell.NetsCable.Add(netsCable);
            }
            if (source.NetsSource.Count() > 0)
            {
                NetsSource netsSource = source.NetsSource.First();
                foreach (NetsSourcePorts netsSourcePorts in source.NetsSource.First().NetsSourcePorts)
                {
                    netsSource.NetsSourcePorts.Add(netsSourcePorts);
                }
                netsCell.NetsSource.Add(netsSource);
            }
            if (source.NetsICS.Count() > 0)
            {
                NetsICS netsICS = source.NetsICS.First();
                foreach (NetsICSPorts netsICSPorts in source.NetsICS.First().NetsICSPorts)
                {
                    netsICS.NetsICSPorts.Add(netsICSPorts);
                }
                netsCell.NetsICS.Add(netsICS);
            }
            if (source.NetsIVS.Count() > 0)
            {
                NetsIVS netsIVS = source.NetsIVS.First();
                foreach (NetsIVSPorts netsIVSPorts in source.NetsIVS.First().NetsIVSPorts)
                {
                    netsIVS.NetsIVSPorts.Add(netsIVSPorts);
                }
                netsCell.NetsIVS.Add(netsIVS);
            }
            if (source.NetsLine.Count() > 0)
            {
                NetsLine netsLine = source.NetsLine.First();
                foreach (NetsLinePorts netsLinePorts in source.NetsLine.First().NetsLinePorts)
                {
                    netsLine.NetsLinePorts.Add(netsLinePorts);
                }
                netsCell.NetsLine.Add(netsLine);
            }
            if (source.NetsLongImp.Count() > 0)
            {
                NetsLongImp netsLongImp = source.NetsLongImp.First();
                foreach (NetsLongImpPorts netsLongImpPorts in source.NetsLongImp.First().NetsLongImpPorts)
                {
                    netsLongImp.NetsLongImpPorts.Add(netsLongImpPorts);
                }
                netsCell.NetsLongImp.Add(netsLongImp);
            }
            if (source.NetsTransformer.Count() > 0)
            {
                NetsTransformer netsTransformer = source.NetsTransformer.First();
                foreach (NetsTransformerPorts netsTransformerPorts in source.NetsTransformer.First().NetsTransformerPorts)
                {
                    netsTransformer.NetsTransformerPorts.Add(netsTransformerPorts);
                }
                netsCell.NetsTransformer.Add(netsTransformer);
            }
            if (source.NetsTransImp.Count() > 0)
            {
                NetsTransImp netsTransImp = source.NetsTransImp.First();
                foreach (NetsTransImpPorts netsTransImpPorts in source.NetsTransImp.First().NetsTransImpPorts)
                {
                    netsTransImp.NetsTransImpPorts.Add(netsTransImpPorts);
                }
                netsCell.NetsTransImp.Add(netsTransImp);
            }
            if (source.NetsTransformer3W.Count() > 0)
            {
                NetsTransformer3W netsTransformer3W = source.NetsTransformer3W.First();
                foreach (NetsTransformerPorts3W netsTransformerPorts3W in source.NetsTransformer3W.First().NetsTransformerPorts3W)
                {
                    netsTransformer3W.NetsTransformerPorts3W.Add(netsTransformerPorts3W);
                }
                netsCell.NetsTransformer3W.Add(netsTransformer3W);
            }
            return netsCell;
        }

        /// <summary>
        /// Returns the TDParameter for project projectId, creating and registering one with Model 2 and
        /// Filter 10 when none exists. Returns null for a null context or when the lookup throws
        /// ReflectionTypeLoadException. Other exceptions propagate.
        /// </summary>
        public static TDParameter it(this GsDataEntities context, int projectId = 1)
        {
            try
            {
                if (context == null)
                {
                    return null;
                }
                // Load runs only while no TDParameter is tracked. Once any is in Local, later
                // lookups use only what is already in memory.
                if (context.TDParameter.Local.Count == 0)
                {
                    context.TDParameter.Load();
                }
                // Two tracked rows with this projectId make SingleOrDefault throw, and that
                // exception leaves the method.
                TDParameter tDParameter = context.TDParameter.Local.SingleOrDefault(t => t.IDProject == projectId);
                if (tDParameter == null)
                {
                    tDParameter = new TDParameter();
                    tDParameter.IDProject = projectId;
                    tDParameter.Model = 2;
                    tDParameter.Filter = 10;
                    TDParameter tDParameter1 = context.TDParameter.Add(tDParameter);
                    // NN is called right after the entity is added and before it is returned. Each
                    // get-or-create method in this file keeps that order.
                    UFX.NN(context);
                }
                return tDParameter;
            }
            catch (ReflectionTypeLoadException ex)
            {
                // After UFX.O(ex) runs, the caller receives null, the same result as for a null
                // context.
                string str = UFX.O(ex);
                return null;
            }
        }

        /// <summary>
        /// Gets or creates the SeasonalAnalysisParam for projectId with the same load-once,
        /// single-match and NN steps as it. A new record gets 0 for tmaa, tadd, tmag, A, IDSoilMat
        /// and dff, and 1 for ts, tm and tc. A null context or a ReflectionTypeLoadException gives
        /// null.
        /// </summary>
        public static SeasonalAnalysisParam iu(this GsDataEntities context, int projectId = 1)
        {
            try
            {
                SeasonalAnalysisParam seasonalAnalysisParam;
                if (context == null)
                {
                    return null;
                }
                if (context.SeasonalAnalysisParam.Local.Count == 0)
                {
                    context.SeasonalAnalysisParam.Load();
                }
                SeasonalAnalysisParam seasonalAnalysisParam1 = context.SeasonalAnalysisParam.Local.SingleOrDefault(s => s.IDProject == projectId);
                if (seasonalAnalysisParam1 == null)
                {
                    seasonalAnalysisParam = new SeasonalAnalysisParam();
                    seasonalAnalysisParam.IDProject = projectId;
                    seasonalAnalysisParam.tmaa = 0;
                    seasonalAnalysisParam.tadd = 0;
                    seasonalAnalysisParam.tmag = 0;
                    seasonalAnalysisParam.A = 0;
                    seasonalAnalysisParam.ts = 1;
                    seasonalAnalysisParam.tm = 1;
                    seasonalAnalysisParam.tc = 1;
                    seasonalAnalysisParam.IDSoilMat = 0;
                    seasonalAnalysisParam.dff = 0;
                    SeasonalAnalysisParam seasonalAnalysisParam2 = context.SeasonalAnalysisParam.Add(seasonalAnalysisParam);
                    UFX.NN(context);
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
        /// through AN. With an empty name and type of -1, only regions whose Type is -1 match.
        /// </summary>
        public static CalcRegion ip(this GsDataEntities context, string name = "", int type = -1)
        {
            try
            {
                if (context == null)
                {
                    return null;
                }
                if (context.CalcRegion.Local.Count == 0)
                {
                    context.CalcRegion.Load();
                }
                // Regions are not filtered by project here. Only name and type take part in the
                // match.
                CalcRegion calcRegion = null;
                // Example: ip(ctx, "Grid", -1) returns the first region named Grid of any type,
                // while ip(ctx, "Grid", 2) also requires Type 2.
                if (!string.IsNullOrEmpty(name))
                {
                    // A negative type means the type is ignored when a name is given.
                    calcRegion = (type >= 0 ? context.CalcRegion.Local.FirstOrDefault(r => r.Name == name && r.Type == type) : context.CalcRegion.Local.FirstOrDefault(r => r.Name == name));
                }
                else
                {
                    // Without a name only Type is compared, so ip(ctx, "", 3) returns the first
                    // region of type 3 whatever its name.
                    calcRegion = context.CalcRegion.Local.FirstOrDefault(r => r.Type == type);
                }
                if (calcRegion == null)
                {
                    // AN receives the same name and type. A given name is kept on the new region,
                    // and an empty one gets a generated name.
                    calcRegion = UFX.AN(context, name, type);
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
        /// Lookup by project, with an optional name and type. A negative type ignores the type, and
        /// an empty name ignores the name. When nothing matches, an entry is created and tracked with
        /// track true.
        /// </summary>
        public static PpvAc O(this GsDataEntities context, int projectId = 1, string name = "", int type = -1)
        {
            try
            {
                if (context == null)
                {
                    return null;
                }
                if (context.PpvAc.Local.Count == 0)
                {
                    context.PpvAc.Load();
                }
                PpvAc ppvAc = null;
                // Example: for project 1 with an empty name and type 2, the first entry of project
                // 1 with TypeAc 2 is returned. With type -1 as well, any entry of project 1
                // matches.
                if (!string.IsNullOrEmpty(name))
                {
                    ppvAc = (type >= 0 ? context.PpvAc.Local.FirstOrDefault(p => p.IDProject == projectId && p.Name == name && p.TypeAc == type) : context.PpvAc.Local.FirstOrDefault(p => p.IDProject == projectId && p.Name == name));
                }
                else
                {
                    ppvAc = (type >= 0 ? context.PpvAc.Local.FirstOrDefault(p => p.IDProject == projectId && p.TypeAc == type) : context.PpvAc.Local.FirstOrDefault(p => p.IDProject == projectId));
                }
                if (ppvAc == null)
                {
                    // The five-argument overload is called with track set to true, so the new
                    // entry is added to Local and NN runs before it comes back here.
                    ppvAc = UFX.O(context, projectId, name, type, true);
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
        /// Creates a CalcRegion that is always an enabled area of the given type. It is named with
        /// name, or with a generated name when name is empty. There is no try/catch, so every
        /// exception reaches the caller.
        /// </summary>
        public static CalcRegion AN(this GsDataEntities context, string name = "", int type = -1)
        {
            if (context == null)
            {
                return null;
            }
            if (context.CalcRegion.Local.Count == 0)
            {
                context.CalcRegion.Load();
            }
            // The prefix starts as the type -1 value, so a type not listed in the switch, such as
            // 7, keeps it.
            string o = KFX.O(169382);
            int existingCount = 0;
            switch (type)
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
                // Types 4 and 5 share the HFX.IL prefix.
                case 4:
                case 5:
                    {
                        o = HFX.IL;
                        break;
                    }
            }
            // Only regions of the same type whose name starts with the prefix are counted. The
            // count is taken even when a name is given, in which case the generated text does not
            // reach the region.
            existingCount = context.CalcRegion.Local.Count(r => r.Type == type && r.Name != null && r.Name.StartsWith(o));
            // The generated name joins the prefix, the KFX.O(169402) text, the count plus one and
            // the KFX.O(154774) text. Example: with two matching type 1 regions already tracked,
            // the number used is 3.
            o = string.Concat(o, KFX.O(169402), (existingCount + 1).ToString(), KFX.O(154774));
            CalcRegion calcRegion = new CalcRegion()
            {
                IsArea = true,
                Name = (string.IsNullOrEmpty(name) ? o : name),
                Enabled = true,
                Type = type
            };
            // Only type 4 regions get StepL and StepW of 0.5. Other types keep the CalcRegion
            // defaults.
            if (type == 4)
            {
                calcRegion.StepL = 0.5;
                calcRegion.StepW = 0.5;
            }
            CalcRegion calcRegion1 = context.CalcRegion.Add(calcRegion);
            UFX.NN(context);
            // The local calcRegion is returned, which is the same object that was passed to Add.
            return calcRegion;
        }

        /// <summary>
        /// Creates a PpvAc with a generated name unless name is given. When track is false the entity is
        /// only built and returned. It is not tracked and UFX.NN is not called.
        /// </summary>
        public static PpvAc O(this GsDataEntities context, int projectId = 1, string name = "", int type = -1, bool track = true)
        {
            if (context == null)
            {
                return null;
            }
            // Load runs on every call here, unlike the lookups, which skip it once entries are
            // tracked.
            context.PpvAc.Load();
            string o = KFX.O(169382);
            int candidateNumber = 0;
            // Each type from -1 to 5 has its own prefix, and any other type keeps the starting
            // one.
            switch (type)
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
            // The search starts at the number of project entries with this TypeAc, not at that
            // count plus one as in AN.
            candidateNumber = context.PpvAc.Local.Count(p => p.IDProject == projectId && p.TypeAc == type);
            // Taken names are gathered across all types of the project, but only those starting
            // with the prefix.
            List<string> takenNames = context.PpvAc.Local.Where(p => p.IDProject == projectId && p.Name != null && p.Name.StartsWith(o)).Select(p => p.Name).ToList();
            string candidate;
            // Each pass builds a candidate from the current number and then increments it.
            // Example: with two type 0 entries and the name numbered 2 already taken, the first
            // pass tries 2 and finds it taken, so the second pass uses 3. The loop also ends after
            // a candidate numbered 999 is built, or after one pass if the count starts at 1000 or
            // more. It keeps that last candidate even if the name is taken.
            do
            {
                candidate = string.Concat(new string[] { o, KFX.O(169402), (candidateNumber++).ToString(), KFX.O(154774) });
            }
            while (takenNames.Any(s => s == candidate) && candidateNumber < 1000);
            o = candidate;
            // Every new entry gets Enabled true and IDLimit 0 whatever the type.
            PpvAc ppvAc = new PpvAc()
            {
                IDProject = projectId,
                Name = (string.IsNullOrEmpty(name) ? o : name),
                Enabled = true,
                TypeAc = type,
                IDLimit = 0
            };
            if (track)
            {
                context.PpvAc.Local.Add(ppvAc);
                UFX.NN(context);
            }
            return ppvAc;
        }

        /// <summary>
        /// Returns a new list of the project's PpvAc entries sorted by Name, filtered by name or by
        /// type but never by both. It never creates entries.
        /// </summary>
        public static List<PpvAc> O(this GsDataEntities context, string AN, int projectId = 1, string name = "", int type = -1)
        {
            try
            {
                if (context == null)
                {
                    return null;
                }
                if (context.PpvAc.Local.Count == 0)
                {
                    context.PpvAc.Load();
                }
                List<PpvAc> entries = null;
                // Example: name "X" with type -1 keeps entries named X, and name "" with type 2
                // keeps TypeAc 2. Name "X" with type 2, or neither given, falls to the last branch
                // and returns every entry of the project. A null name is not equal to "", so with
                // type -1 it selects entries whose Name is null.
                if (name != "" && type == -1)
                {
                    entries = context.PpvAc.Local.Where(p => p.IDProject == projectId && p.Name == name).ToList();
                }
                else if (name == "" && type > -1)
                {
                    entries = context.PpvAc.Local.Where(p => p.IDProject == projectId && p.TypeAc == type).ToList();
                }
                else
                {
                    entries = context.PpvAc.Local.Where(p => p.IDProject == projectId).ToList();
                }
                // OrderBy with the default string comparer puts entries with a null Name first.
                return entries.OrderBy(p => p.Name).ToList();
            }
            catch (ReflectionTypeLoadException ex)
            {
                string str = UFX.O(ex);
                return null;
            }
        }

        /// <summary>
        /// Gets or creates the project's ShieldParams. A new one has StrikeDist 20, FragmShieldA
        /// 1000, and 0 for CalcMethod, StrokeCurrent, SafetyToll, ShieldingPart and
        /// SoilTypeShieldA.
        /// </summary>
        public static ShieldParams iv(this GsDataEntities context, int projectId = 1)
        {
            try
            {
                ShieldParams shieldParam;
                if (context == null)
                {
                    return null;
                }
                if (context.ShieldParams.Local.Count == 0)
                {
                    context.ShieldParams.Load();
                }
                ShieldParams shieldParam1 = context.ShieldParams.Local.SingleOrDefault(s => s.IDProject == projectId);
                if (shieldParam1 == null)
                {
                    shieldParam = new ShieldParams()
                    {
                        IDProject = projectId,
                        CalcMethod = 0,
                        StrokeCurrent = 0,
                        StrikeDist = 20,
                        SafetyToll = 0,
                        ShieldingPart = 0,
                        FragmShieldA = 1000,
                        SoilTypeShieldA = 0
                    };
                    context.ShieldParams.Add(shieldParam);
                    UFX.NN(context);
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
        /// Gets or creates the project's CSResults. A new one sets only IDProject, so every other
        /// property keeps its constructor default.
        /// </summary>
        public static CSResults iw(this GsDataEntities context, int projectId = 1)
        {
            try
            {
                CSResults cSResult;
                if (context == null)
                {
                    return null;
                }
                if (context.CSResults.Local.Count == 0)
                {
                    context.CSResults.Load();
                }
                CSResults cSResult1 = context.CSResults.Local.SingleOrDefault(c => c.IDProject == projectId);
                if (cSResult1 == null)
                {
                    cSResult = new CSResults();
                    cSResult.IDProject = projectId;
                    CSResults cSResult2 = context.CSResults.Add(cSResult);
                    UFX.NN(context);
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
        /// Gets or creates the project's ECCData_IEC and sets only IDProject on a new one.
        /// </summary>
        public static ECCData_IEC ix(this GsDataEntities context, int projectId = 1)
        {
            try
            {
                ECCData_IEC eCCDataIEC;
                if (context == null)
                {
                    return null;
                }
                if (context.ECCData_IEC.Local.Count == 0)
                {
                    context.ECCData_IEC.Load();
                }
                ECCData_IEC eCCDataIEC1 = context.ECCData_IEC.Local.SingleOrDefault(e => e.IDProject == projectId);
                if (eCCDataIEC1 == null)
                {
                    eCCDataIEC = new ECCData_IEC();
                    eCCDataIEC.IDProject = projectId;
                    // The entity is added through Local rather than DbSet.Add. In Entity Framework
                    // 6 an entity added to Local is tracked as Added, as with Add, before NN runs.
                    context.ECCData_IEC.Local.Add(eCCDataIEC);
                    UFX.NN(context);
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
        /// Follows the same pattern as ix for ECCData_IEE, but the new record is added with
        /// DbSet.Add.
        /// </summary>
        public static ECCData_IEE iy(this GsDataEntities context, int projectId = 1)
        {
            try
            {
                ECCData_IEE eCCDataIEE;
                if (context == null)
                {
                    return null;
                }
                if (context.ECCData_IEE.Local.Count == 0)
                {
                    context.ECCData_IEE.Load();
                }
                ECCData_IEE eCCDataIEE1 = context.ECCData_IEE.Local.SingleOrDefault(e => e.IDProject == projectId);
                if (eCCDataIEE1 == null)
                {
                    eCCDataIEE = new ECCData_IEE();
                    eCCDataIEE.IDProject = projectId;
                    ECCData_IEE eCCDataIEE2 = context.ECCData_IEE.Add(eCCDataIEE);
                    UFX.NN(context);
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
        /// Gets or creates the project's PpvLc. A new one is enabled and named with the
        /// KFX.O(169424) text. Two tracked PpvLc rows for the same project make SingleOrDefault
        /// throw.
        /// </summary>
        public static PpvLc iz(this GsDataEntities context, int projectId = 1)
        {
            try
            {
                PpvLc ppvLc;
                if (context == null)
                {
                    return null;
                }
                if (context.PpvLc.Local.Count == 0)
                {
                    context.PpvLc.Load();
                }
                PpvLc ppvLc1 = context.PpvLc.Local.SingleOrDefault(p => p.IDProject == projectId);
                if (ppvLc1 == null)
                {
                    ppvLc = new PpvLc()
                    {
                        IDProject = projectId,
                        Name = KFX.O(169424),
                        Enabled = true
                    };
                    PpvLc ppvLc2 = context.PpvLc.Add(ppvLc);
                    UFX.NN(context);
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
