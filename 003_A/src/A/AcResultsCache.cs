/*
 * Keeps frequency-domain results for AC and LC objects: one working TSV, MF and EF result each,
 * plus per-name dictionaries of stored AC results. A result is built in a working property.
 * StoreAcResult files it under an AC name and puts a fresh object in the working slot;
 * LoadAcResult puts a stored result back into that slot. The working slots are shared state:
 * LoadAcResult, UpdateMaxVoltages and the removal and clearing methods all overwrite them, so read
 * a working slot right after the load that filled it. ClearAll and ClearAcResults set IsEndSweep
 * back to true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;

namespace A
{
    public class AcResultsCache
    {
        private PpvAc _currentAc;
        private PpvLc _currentLc;
        private FD_MF_EF_Forces _resEMaF;
        /// <summary>
        /// Unlike the working slots, this list and the two result fields above it start as null;
        /// ClearAll sets ResEMaF and ResEMaF_TD to null but does not touch this list.
        /// </summary>
        private List<FD_MF_EF_Forces> _resEMaFFDtoTD;
        private TD_MF_EF_EMagnForces _resEMaFTD;
        /// <summary>
        /// Starts true, and ClearAll and ClearAcResults set it back to true; nothing in this class
        /// reads it.
        /// </summary>
        private bool _isEndSweep = true;
        public bool IsEndSweep
        {
            get
            {
                return _isEndSweep;
            }
            set
            {
                _isEndSweep = value;
            }
        }
        /// <summary>
        /// The working slots start as empty instances, so readers get an object rather than null
        /// until a setter assigns otherwise.
        /// </summary>
        private FD_LC_TSV _fdLcTsv = new FD_LC_TSV();

        private FD_LC_MF _fdLcMf = new FD_LC_MF();

        private FD_LC_EF _fdLcEf = new FD_LC_EF();

        private FD_AC_TSV _fdAcTsv = new FD_AC_TSV();

        private FD_AC_MF _fdAcMf = new FD_AC_MF();

        private FD_AC_EF _fdAcEf = new FD_AC_EF();

        /// <summary>
        /// Each dictionary holds one result per AC name for its type; storing under an existing
        /// name replaces the earlier entry.
        /// </summary>
        private Dictionary<string, FD_AC_TSV> _resMultiAcTsv = new Dictionary<string, FD_AC_TSV>();

        private Dictionary<string, FD_AC_MF> _resMultiAcMf = new Dictionary<string, FD_AC_MF>();

        private Dictionary<string, FD_AC_EF> _resMultiAcEf = new Dictionary<string, FD_AC_EF>();

        /// <summary>
        /// ClearAll empties these lists in place, so a caller holding a reference to one sees it
        /// emptied too.
        /// </summary>
        private List<FD_LC_TSV> _lcTsvFDtoTD = new List<FD_LC_TSV>();

        private List<FD_LC_MF> _lcMfFDtoTD = new List<FD_LC_MF>();

        private List<FD_LC_EF> _lcEfFDtoTD = new List<FD_LC_EF>();

        public PpvAc CurrentAC
        {
            get
            {
                return _currentAc;
            }
            set
            {
                _currentAc = value;
            }
        }

        public PpvLc CurrentLC
        {
            get
            {
                return _currentLc;
            }
            set
            {
                _currentLc = value;
            }
        }

        public FD_LC_TSV FD_LC_TSV
        {
            get
            {
                return _fdLcTsv;
            }
            set
            {
                _fdLcTsv = value;
            }
        }

        public FD_LC_MF FD_LC_MF
        {
            get
            {
                return _fdLcMf;
            }
            set
            {
                _fdLcMf = value;
            }
        }

        public FD_LC_EF FD_LC_EF
        {
            get
            {
                return _fdLcEf;
            }
            set
            {
                _fdLcEf = value;
            }
        }

        public FD_AC_TSV FD_AC_TSV
        {
            get
            {
                return _fdAcTsv;
            }
            set
            {
                _fdAcTsv = value;
            }
        }

        public FD_AC_MF FD_AC_MF
        {
            get
            {
                return _fdAcMf;
            }
            set
            {
                _fdAcMf = value;
            }
        }

        public FD_AC_EF FD_AC_EF
        {
            get
            {
                return _fdAcEf;
            }
            set
            {
                _fdAcEf = value;
            }
        }

        public FD_MF_EF_Forces ResEMaF
        {
            get
            {
                return _resEMaF;
            }
            set
            {
                _resEMaF = value;
            }
        }

        /// <summary>
        /// Replacing a dictionary through its setter means later Store, Load, Remove and Clear
        /// calls work on the new instance.
        /// </summary>
        public Dictionary<string, FD_AC_TSV> ResMultiAcTSV
        {
            get
            {
                return _resMultiAcTsv;
            }
            set
            {
                _resMultiAcTsv = value;
            }
        }

        public Dictionary<string, FD_AC_MF> ResMultiAcMF
        {
            get
            {
                return _resMultiAcMf;
            }
            set
            {
                _resMultiAcMf = value;
            }
        }

        public Dictionary<string, FD_AC_EF> ResMultiAcEF
        {
            get
            {
                return _resMultiAcEf;
            }
            set
            {
                _resMultiAcEf = value;
            }
        }

        public List<FD_LC_TSV> LC_TSV_FDtoTD
        {
            get
            {
                return _lcTsvFDtoTD;
            }
            set
            {
                _lcTsvFDtoTD = value;
            }
        }

        public List<FD_LC_MF> LC_MF_FDtoTD
        {
            get
            {
                return _lcMfFDtoTD;
            }
            set
            {
                _lcMfFDtoTD = value;
            }
        }

        public List<FD_LC_EF> LC_EF_FDtoTD
        {
            get
            {
                return _lcEfFDtoTD;
            }
            set
            {
                _lcEfFDtoTD = value;
            }
        }

        public List<FD_MF_EF_Forces> ResEMaF_FDtoTD
        {
            get
            {
                return _resEMaFFDtoTD;
            }
            set
            {
                _resEMaFFDtoTD = value;
            }
        }

        public TD_MF_EF_EMagnForces ResEMaF_TD
        {
            get
            {
                return _resEMaFTD;
            }
            set
            {
                _resEMaFTD = value;
            }
        }

        /// <summary>
        /// The two shield objects start as fresh instances and are not reset by ClearAll.
        /// </summary>
        private AC_SHIELD _acShield = new AC_SHIELD();
        public AC_SHIELD AC_Shield
        {
            get
            {
                return _acShield;
            }
            set
            {
                _acShield = value;
            }
        }

        private AC_SHIELD_ADV _acShieldAdv = new AC_SHIELD_ADV();
        public AC_SHIELD_ADV AC_Shield_A
        {
            get
            {
                return _acShieldAdv;
            }
            set
            {
                _acShieldAdv = value;
            }
        }

        /// <summary>
        /// The name falls back to CurrentAC's name only when it is exactly "". With no CurrentAC
        /// and a null or empty name, the method returns without storing. With a CurrentAC present
        /// and a null name, the lookup throws and the catch below absorbs it.
        /// </summary>
        public void StoreAcResult(EnumPPRes resType, string acName = "")
        {
            try
            {
                if (CurrentAC == null)
                {
                    if (string.IsNullOrEmpty(acName))
                        return;
                }
                // A null acName does not take this branch; only the empty string does.
                if (acName == "")
                {
                    // If CurrentAC's Name is null, the result is filed under "".
                    acName = CurrentAC?.Name ?? "";
                }
                switch (resType)
                {
                    case EnumPPRes.TSV:
                        if (!ResMultiAcTSV.ContainsKey(acName))
                            ResMultiAcTSV.Add(acName, FD_AC_TSV);
                        else
                            ResMultiAcTSV[acName] = FD_AC_TSV;
                        FD_AC_TSV = new FD_AC_TSV();
                        break;
                    case EnumPPRes.MF:
                        if (!ResMultiAcMF.ContainsKey(acName))
                            ResMultiAcMF.Add(acName, FD_AC_MF);
                        else
                            ResMultiAcMF[acName] = FD_AC_MF;
                        FD_AC_MF = new FD_AC_MF();
                        break;
                    case EnumPPRes.EF:
                        if (!ResMultiAcEF.ContainsKey(acName))
                            ResMultiAcEF.Add(acName, FD_AC_EF);
                        else
                            ResMultiAcEF[acName] = FD_AC_EF;
                        FD_AC_EF = new FD_AC_EF();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here: its message is appended to GDN.O's text and passed to
                // VL.NN, and the caller gets no signal that storing failed.
                VL.NN(GDN.O(5217) + ex.Message);
            }
        }

        /// <summary>
        /// Each AC's stored TSV is loaded by name, whatever its TypeAc, and its VtMax and VsMax are
        /// compared separately. Both maxima start at double.MinValue, so the first stored result
        /// wins. Because the comparison is strict, ties keep the earlier AC: VtMax values 3, 5, 5
        /// give 5 from the second AC. If no AC has a stored TSV, both maxima stay at MinValue and
        /// the level and position fields are left unchanged.
        /// </summary>
        public void UpdateMaxVoltages(List<PpvAc> acList, ORX maxResults)
        {
            maxResults.MaxTV = double.MinValue;
            maxResults.MaxSV = double.MinValue;
            foreach (PpvAc ac in acList)
            {
                string acName = ac.Name;
                // Each call overwrites the working FD_AC_TSV, so afterwards it holds the last AC's
                // result, or an empty object if that AC had none.
                if (LoadAcResult(EnumPPRes.TSV, acName))
                {
                    FD_AC_TSV tsv = FD_AC_TSV;
                    if (tsv.VtMax > maxResults.MaxTV)
                    {
                        maxResults.MaxTV = tsv.VtMax;
                        // The z level and the position are recorded together with the maximum, so
                        // all three always describe the same AC.
                        maxResults.ZlevTV = ac.ac_p_z3d;
                        maxResults.VtMaxPosition = tsv.VtMaxPosition;
                    }
                    if (tsv.VsMax > maxResults.MaxSV)
                    {
                        maxResults.MaxSV = tsv.VsMax;
                        maxResults.ZlevSV = ac.ac_p_z3d;
                        maxResults.VsMaxPosition = tsv.VsMaxPosition;
                    }
                }
            }
        }

        /// <summary>
        /// A hit puts the stored result in the working slot and returns true. A miss puts a fresh
        /// empty object there and returns false, so nothing from an earlier AC remains. A type
        /// other than the three cases returns false and changes no slot.
        /// </summary>
        public bool LoadAcResult(EnumPPRes resType, string acName)
        {
            if (resType == EnumPPRes.TSV)
            {
                if (ResMultiAcTSV.ContainsKey(acName))
                {
                    FD_AC_TSV = ResMultiAcTSV[acName];
                    return true;
                }
                FD_AC_TSV = new FD_AC_TSV();
                return false;
            }
            if (resType == EnumPPRes.MF)
            {
                if (ResMultiAcMF.ContainsKey(acName))
                {
                    FD_AC_MF = ResMultiAcMF[acName];
                    return true;
                }
                FD_AC_MF = new FD_AC_MF();
                return false;
            }
            if (resType == EnumPPRes.EF)
            {
                if (ResMultiAcEF.ContainsKey(acName))
                {
                    FD_AC_EF = ResMultiAcEF[acName];
                    return true;
                }
                FD_AC_EF = new FD_AC_EF();
                return false;
            }
            return false;
        }

        /// <summary>
        /// Resets every working slot, both result fields and all stored collections. CurrentAC,
        /// CurrentLC, ResEMaF_FDtoTD and the two shield objects are left as they are.
        /// </summary>
        public void ClearAll()
        {
            FD_AC_EF = new FD_AC_EF();
            FD_AC_MF = new FD_AC_MF();
            FD_AC_TSV = new FD_AC_TSV();
            FD_LC_EF = new FD_LC_EF();
            FD_LC_MF = new FD_LC_MF();
            FD_LC_TSV = new FD_LC_TSV();
            ResEMaF = null;
            ResEMaF_TD = null;
            ResMultiAcEF.Clear();
            ResMultiAcMF.Clear();
            ResMultiAcTSV.Clear();
            LC_EF_FDtoTD.Clear();
            LC_MF_FDtoTD.Clear();
            LC_TSV_FDtoTD.Clear();
            IsEndSweep = true;
        }

        /// <summary>
        /// The result type comes from the AC's TypeAc cast to EnumPPRes, so only that type's
        /// dictionary is searched; a TypeAc matching none of the three cases removes nothing.
        /// </summary>
        public void RemoveAcResult(PpvAc ac)
        {
            EnumPPRes resType = (EnumPPRes)ac.TypeAc;
            string acName = ac.Name;
            if (resType == EnumPPRes.TSV)
            {
                // The working slot is reset only when a record was actually removed; a missing
                // name leaves it unchanged.
                if (ResMultiAcTSV.ContainsKey(acName))
                {
                    ResMultiAcTSV.Remove(acName);
                    FD_AC_TSV = new FD_AC_TSV();
                }
            }
            else if (resType == EnumPPRes.MF)
            {
                if (ResMultiAcMF.ContainsKey(acName))
                {
                    ResMultiAcMF.Remove(acName);
                    FD_AC_MF = new FD_AC_MF();
                }
            }
            else if (resType == EnumPPRes.EF)
            {
                if (ResMultiAcEF.ContainsKey(acName))
                {
                    ResMultiAcEF.Remove(acName);
                    FD_AC_EF = new FD_AC_EF();
                }
            }
        }

        /// <summary>
        /// Works like the overload above, but the caller gives the type and name directly instead
        /// of taking them from a PpvAc.
        /// </summary>
        public void RemoveAcResult(EnumPPRes resType, string acName)
        {
            if (resType == EnumPPRes.TSV)
            {
                if (ResMultiAcTSV.ContainsKey(acName))
                {
                    ResMultiAcTSV.Remove(acName);
                    FD_AC_TSV = new FD_AC_TSV();
                }
            }
            else if (resType == EnumPPRes.MF)
            {
                if (ResMultiAcMF.ContainsKey(acName))
                {
                    ResMultiAcMF.Remove(acName);
                    FD_AC_MF = new FD_AC_MF();
                }
            }
            else if (resType == EnumPPRes.EF)
            {
                if (ResMultiAcEF.ContainsKey(acName))
                {
                    ResMultiAcEF.Remove(acName);
                    FD_AC_EF = new FD_AC_EF();
                }
            }
        }

        /// <summary>
        /// Empties only the chosen type's dictionary and working slot; the other two types keep
        /// their stored results.
        /// </summary>
        public void ClearAcResults(EnumPPRes resType)
        {
            if (resType == EnumPPRes.TSV)
            {
                ResMultiAcTSV.Clear();
                FD_AC_TSV = new FD_AC_TSV();
                IsEndSweep = true;
                return;
            }
            if (resType == EnumPPRes.MF)
            {
                ResMultiAcMF.Clear();
                FD_AC_MF = new FD_AC_MF();
                IsEndSweep = true;
                return;
            }
            if (resType == EnumPPRes.EF)
            {
                ResMultiAcEF.Clear();
                FD_AC_EF = new FD_AC_EF();
                IsEndSweep = true;
            }
        }

        /// <summary>LoadAcResult under the names its callers use.</summary>
        public bool ktw(EnumPPRes resType, string acName) => LoadAcResult(resType, acName);

        /// <summary>
        /// Like LoadAcResult, a miss also resets the working slot, so calling this only to test for
        /// a result clears what was loaded before.
        /// </summary>
        public bool PrepareResults(EnumPPRes resType, string acName) => LoadAcResult(resType, acName);

        /// <summary>
        /// Same load-or-reset behaviour as LoadAcResult.
        /// </summary>
        public bool MaterializePPV(EnumPPRes resType, string acName) => LoadAcResult(resType, acName);

        /// <summary>HasAcResults under the name the project panel uses.</summary>
        public bool HasResults(EnumPPRes resType, List<PpvAc> acList) => HasAcResults(resType, acList);

        /// <summary>StoreAcResult under the names its callers use.</summary>
        public void O(EnumPPRes resType, string acName) => StoreAcResult(resType, acName);

        /// <summary>
        /// Same as StoreAcResult, including the fallback to CurrentAC's name when acName is "".
        /// </summary>
        public void AddResult(EnumPPRes resType, string acName) => StoreAcResult(resType, acName);

        /// <summary>RemoveAcResult under the name the project panel uses.</summary>
        public void delAcRecordName(EnumPPRes resType, string acName) => RemoveAcResult(resType, acName);

        /// <summary>True when a result of the type is stored for the named area.</summary>
        public bool HasResult(EnumPPRes resType, string acName)
        {
            // Only checks the dictionaries; unlike LoadAcResult it leaves the working slots
            // untouched.
            switch (resType)
            {
                case EnumPPRes.TSV: return ResMultiAcTSV.ContainsKey(acName);
                case EnumPPRes.MF: return ResMultiAcMF.ContainsKey(acName);
                case EnumPPRes.EF: return ResMultiAcEF.ContainsKey(acName);
                default: return false;
            }
        }

        /// <summary>ClearAll under the name its callers use.</summary>
        public void O() => ClearAll();

        /// <summary>
        /// Only ACs whose TypeAc equals the type's integer value are considered, and one stored
        /// result among them is enough for true. An empty list, or a list with no AC of that type,
        /// gives false.
        /// </summary>
        public bool HasAcResults(EnumPPRes resType, List<PpvAc> acList)
        {
            switch (resType)
            {
                case EnumPPRes.TSV:
                    // Example: for TSV with ACs "A" (type TSV, stored) and "B" (type MF), only "A"
                    // is checked, so the result is true.
                    return acList.Where(ac => ac.TypeAc == (int)resType).Select(ac => ac.Name).ToList().Any(name => ResMultiAcTSV.ContainsKey(name));
                case EnumPPRes.MF:
                    return acList.Where(ac => ac.TypeAc == (int)resType).Select(ac => ac.Name).ToList().Any(name => ResMultiAcMF.ContainsKey(name));
                case EnumPPRes.EF:
                    return acList.Where(ac => ac.TypeAc == (int)resType).Select(ac => ac.Name).ToList().Any(name => ResMultiAcEF.ContainsKey(name));
                default:
                    return false;
            }
        }

        /// <summary>Redraws the electric field area's background image to fit the area (the project panel calls it on a change of the image, its frame or the area's size).</summary>
        public void UpdateBackgroundImg(XGSLabData.db.PpvAc area)
        {
            // How the background image is placed and drawn on the area is in no file.
            throw new NotSupportedException("AcResultsCache.UpdateBackgroundImg: the area's background image drawing is in no file.");
        }
    }
}
