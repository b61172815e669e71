/*
 * Keeps licence data for a product's editions and moves it to and from a key object. AQX holds an
 * edition, seven module flags, size, count and layer limits, timeout and expiry fields and a
 * description. UpdateKey and Write join these into a delimited licence string, and Read and
 * ParseLicence split such a string back into fields. ApplyLimits derives the three limits from the
 * edition each time one is set or read. Every key call goes through the SQX that a constructor
 * stores in key. DIX is a lighter record that pairs an edition and a description with a map of
 * module flags.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using A;

#pragma warning disable

namespace VeldaVik
{
    /// <summary>
    /// Plain record of one licence: edition, description, timeout fields and a per-module on/off
    /// map. Unlike AQX, its timeout switch is a real bool and nothing here derives limits or builds
    /// a licence string.
    /// </summary>
    public class DIX
    {
        public bool TOEnable
        {
            get
            {
                return this.toEnable;
            }
            set
            {
                this.toEnable = value;
            }
        }

        public string TODateStart
        {
            get
            {
                return this.toDateStart;
            }
            set
            {
                this.toDateStart = value;
            }
        }

        public string TODays
        {
            get
            {
                return this.toDays;
            }
            set
            {
                this.toDays = value;
            }
        }

        public XGSLabVersion Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        public Dictionary<LicModule, bool> Modules
        {
            get
            {
                return this.modules;
            }
            set
            {
                this.modules = value;
            }
        }

        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        /// <summary>
        /// Fills the map with every LicModule value set to false. This works because the field
        /// initializer below has already created the dictionary before the constructor body runs.
        /// </summary>
        public DIX()
        {
            foreach (object obj in Enum.GetValues(typeof(LicModule)))
            {
                var licModule = (LicModule)obj;
                this.Modules.Add(licModule, false);
            }
        }

        /// <summary>
        /// Adds exactly the seven named modules with the given flags. Any other LicModule value,
        /// such as Null, is left out of the map and is not stored as false. Each Add works only
        /// because the dictionary starts empty here.
        /// </summary>
        public DIX(XGSLabVersion ver, bool GSAEnable, bool GSAFDEnable, bool XGSAFDEnable, bool XGSATDEnable, bool NETSEnable, bool ShEnable, bool ShAEnable, string desc)
        {
            this.Version = ver;
            this.Description = desc;
            this.Modules.Add(LicModule.GSA, GSAEnable);
            this.Modules.Add(LicModule.GSA_FD, GSAFDEnable);
            this.Modules.Add(LicModule.XGSA_FD, XGSAFDEnable);
            this.Modules.Add(LicModule.XGSA_TD, XGSATDEnable);
            this.Modules.Add(LicModule.NETS, NETSEnable);
            this.Modules.Add(LicModule.SHIELD, ShEnable);
            this.Modules.Add(LicModule.SHIELD_A, ShAEnable);
        }

        /// <summary>
        /// Only the modules in mods end up in the map, each set to true; modules not listed are
        /// absent, not false. The ContainsKey check makes a module listed twice harmless, where a
        /// bare Add would throw ArgumentException. Example: mods [GSA, NETS, GSA] gives a map of
        /// two entries, both true.
        /// </summary>
        public DIX(XGSLabVersion ver, string desc, List<LicModule> mods)
        {
            this.Version = ver;
            this.Description = desc;
            foreach (LicModule item in mods)
            {
                if (this.Modules.ContainsKey(item))
                {
                    this.Modules[item] = true;
                }
                else
                {
                    this.Modules.Add(item, true);
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string toDateStart;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string toDays;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XGSLabVersion version;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string description;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool toEnable = false;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dictionary<LicModule, bool> modules = new Dictionary<LicModule, bool>();
    }

    /// <summary>
    /// Takes a string argument and discards it; the attribute keeps no state.
    /// </summary>
    internal class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }

    /// <summary>
    /// Central licence object. Its string fields hold flags as VBX.O(4) for on and VBX.O(1) for
    /// off, and this same pair also encodes the module string. The constructors store an SQX in
    /// key, and no other code assigns key, so the casts to SQX below always succeed.
    /// </summary>
    public class AQX
    {
        /// <summary>
        /// Sets every field to its empty or off value and the edition to Standard2. Layers starts
        /// at 2, while the size and count limits start at 0 because ApplyLimits is not run here.
        /// The SQX is built with two empty strings and no further key call is made.
        /// </summary>
        public AQX()
        {
            this.key = null;
            this.userInfo = "";
            this.licenceId = VBX.O(1);
            this.modules = "";
            this.toEnable = VBX.O(1);
            this.toDateStart = "";
            this.toDateEnd = "";
            this.toDays = VBX.O(1);
            this.description = "";
            this.licenceString = "";
            this.expiryDate = "";
            this.countLimit = 0;
            this.sizeLimit = 0;
            this.layers = AQX.Layers2;
            this.licValid = true;
            this.gsa = false;
            this.gsaFd = false;
            this.xgsaFd = false;
            this.xgsaTd = false;
            this.nets = false;
            this.shield = false;
            this.shieldA = false;
            this.keyOption = false;
            this.versionNames = new Dictionary<XGSLabVersion, string>();
            this.version = XGSLabVersion.Standard2;

            // KeyOption is copied into the SQX only here, so changing KeyOption after construction
            // does not reach the key.
            this.result = PQX.NN;
            this.key = null;
            this.key = new SQX("", "");
            (this.key as SQX).e_ = this.keyOption;

            // The map was created empty a few lines up, so this test always passes and the names
            // are filled exactly once; a second fill would throw on the duplicate keys.
            if (this.versionNames.Count == 0) this.FillVersionNames();
        }

        /// <summary>
        /// Same defaults as the parameterless constructor, but the SQX gets the application folder
        /// and product string. The constructor then calls the key's O with an empty path and
        /// FN(true) right away. Properties are not refreshed from the key here; that happens in
        /// Read.
        /// </summary>
        public AQX(string appDir, string prod)
        {
            this.key = null;
            this.userInfo = "";
            this.licenceId = VBX.O(1);
            this.modules = "";
            this.toEnable = VBX.O(1);
            this.toDateStart = "";
            this.toDateEnd = "";
            this.toDays = VBX.O(1);
            this.description = "";
            this.licenceString = "";
            this.expiryDate = "";
            this.countLimit = 0;
            this.sizeLimit = 0;
            this.layers = AQX.Layers2;
            this.licValid = true;
            this.gsa = false;
            this.gsaFd = false;
            this.xgsaFd = false;
            this.xgsaTd = false;
            this.nets = false;
            this.shield = false;
            this.shieldA = false;
            this.keyOption = false;
            this.versionNames = new Dictionary<XGSLabVersion, string>();
            this.version = XGSLabVersion.Standard2;

            this.result = PQX.NN;
            this.key = null;
            this.key = new SQX(appDir, prod);
            (this.key as SQX).e_ = this.keyOption;

            this.key.O("");
            this.key.FN(true);

            if (this.versionNames.Count == 0) this.FillVersionNames();
        }

        public XGSLabVersion Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        public string UserInfo
        {
            get
            {
                return this.userInfo;
            }
            set
            {
                this.userInfo = value;
            }
        }

        public string LicenceId
        {
            get
            {
                return this.licenceId;
            }
            set
            {
                this.licenceId = value;
            }
        }

        public int Layers
        {
            get
            {
                return this.layers;
            }
            set
            {
                this.layers = value;
            }
        }

        public bool GSA
        {
            get
            {
                return this.gsa;
            }
            set
            {
                this.gsa = value;
            }
        }

        public bool GSA_FD
        {
            get
            {
                return this.gsaFd;
            }
            set
            {
                this.gsaFd = value;
            }
        }

        public bool XGSA_FD
        {
            get
            {
                return this.xgsaFd;
            }
            set
            {
                this.xgsaFd = value;
            }
        }

        public bool XGSA_TD
        {
            get
            {
                return this.xgsaTd;
            }
            set
            {
                this.xgsaTd = value;
            }
        }

        public bool NETS
        {
            get
            {
                return this.nets;
            }
            set
            {
                this.nets = value;
            }
        }

        public bool SHIELD
        {
            get
            {
                return this.shield;
            }
            set
            {
                this.shield = value;
            }
        }

        public bool SHIELD_A
        {
            get
            {
                return this.shieldA;
            }
            set
            {
                this.shieldA = value;
            }
        }

        public bool KeyOption
        {
            get
            {
                return this.keyOption;
            }
            set
            {
                this.keyOption = value;
            }
        }

        public string LicenceString
        {
            get
            {
                return this.licenceString;
            }
        }

        public bool LicensePresent
        {
            get
            {
                return this.key.CN;
            }
        }

        /// <summary>
        /// Each of the key-backed properties below reads the SQX live on every get; none of them is
        /// cached in this object.
        /// </summary>
        public bool KeyActive
        {
            get
            {
                return (this.key as SQX).da;
            }
        }

        public long KeyId
        {
            get
            {
                return (this.key as SQX).cz;
            }
        }

        /// <summary>
        /// Builds a new list by calling the key's CN(false) on every read of the property.
        /// </summary>
        public List<string> Messages
        {
            get
            {
                return (this.key as SQX).CN(false);
            }
        }

        public QQX Key
        {
            get
            {
                return this.key;
            }
        }

        /// <summary>
        /// Stored as a string flag. Any value other than the off flag counts as enabled, so an
        /// unexpected string also reads as true.
        /// </summary>
        public bool TOEnable
        {
            get
            {
                return this.toEnable != VBX.O(1);
            }
            set
            {
                this.toEnable = value ? VBX.O(4) : VBX.O(1);
            }
        }

        public string TODateStart
        {
            get
            {
                return this.toDateStart;
            }
            set
            {
                this.toDateStart = value;
            }
        }

        public string ExpiryDate
        {
            get
            {
                return this.expiryDate;
            }
            set
            {
                this.expiryDate = value;
            }
        }

        public string TODateEnd
        {
            get
            {
                return this.toDateEnd;
            }
            set
            {
                this.toDateEnd = value;
            }
        }

        public string TODays
        {
            get
            {
                return this.toDays;
            }
            set
            {
                this.toDays = value;
            }
        }

        public int SizeLimit
        {
            get
            {
                return this.sizeLimit;
            }
            set
            {
                this.sizeLimit = value;
            }
        }

        public int CountLimit
        {
            get
            {
                return this.countLimit;
            }
            set
            {
                this.countLimit = value;
            }
        }

        /// <summary>
        /// A null description is stored as empty. UpdateKey depends on this, because it calls Trim
        /// on the field.
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value ?? "";
            }
        }

        public bool LicValid
        {
            get
            {
                return this.licValid;
            }
            set
            {
                this.licValid = value;
            }
        }

        public PQX Result
        {
            get
            {
                return this.result;
            }
        }

        /// <summary>
        /// Returns whatever text the key's ej produces, with no formatting here.
        /// </summary>
        public string GetKeyInfo()
        {
            return (this.key as SQX).ej();
        }

        /// <summary>
        /// Clears value to null first so it is assigned on every path, then hands the lookup to the
        /// key's CN overload and returns its result.
        /// </summary>
        public bool Query(string name, out string value)
        {
            value = null;
            return (this.key as SQX).CN(name, out value);
        }

        /// <summary>
        /// Looks the current edition up in the name map. An edition that FillVersionNames does not
        /// add would throw KeyNotFoundException.
        /// </summary>
        public string VersionName()
        {
            return this.versionNames[this.version];
        }

        /// <summary>
        /// Adds one display name per edition, each read through VBX.O. Add throws on a repeated
        /// edition, so this must run only on an empty map.
        /// </summary>
        private void FillVersionNames()
        {
            this.versionNames.Add(XGSLabVersion.Light2, VBX.O(7));
            this.versionNames.Add(XGSLabVersion.Light3, VBX.O(22));
            this.versionNames.Add(XGSLabVersion.LightM, VBX.O(37));
            this.versionNames.Add(XGSLabVersion.Standard2, VBX.O(52));
            this.versionNames.Add(XGSLabVersion.Standard3, VBX.O(73));
            this.versionNames.Add(XGSLabVersion.StandardM, VBX.O(94));
            this.versionNames.Add(XGSLabVersion.Professional2, VBX.O(115));
            this.versionNames.Add(XGSLabVersion.Professional3, VBX.O(144));
            this.versionNames.Add(XGSLabVersion.ProfessionalM, VBX.O(173));
            this.versionNames.Add(XGSLabVersion.ResearchM, VBX.O(202));
            this.versionNames.Add(XGSLabVersion.Educational, VBX.O(223));
            this.versionNames.Add(XGSLabVersion.Demo, VBX.O(246));
            this.versionNames.Add(XGSLabVersion.DemoM, VBX.O(255));
        }

        /// <summary>
        /// Copies edition, module flags, size limit, layers, description, licence string, timeout
        /// and expiry. It leaves licenceId, modules, countLimit, userInfo, licValid, keyOption,
        /// result and key unchanged. After a copy, countLimit can therefore disagree with the
        /// copied edition until ApplyLimits runs again.
        /// </summary>
        public void CopyFrom(AQX other)
        {
            this.version = other.version;
            this.gsa = other.gsa;
            this.gsaFd = other.gsaFd;
            this.xgsaFd = other.xgsaFd;
            this.xgsaTd = other.xgsaTd;
            this.nets = other.nets;
            this.shield = other.shield;
            this.shieldA = other.shieldA;
            this.sizeLimit = other.sizeLimit;
            this.description = other.description;
            this.licenceString = other.licenceString;
            this.layers = other.layers;
            this.toEnable = other.toEnable;
            this.toDateStart = other.toDateStart;
            this.toDateEnd = other.toDateEnd;
            this.toDays = other.toDays;
            this.expiryDate = other.expiryDate;
        }

        /// <summary>
        /// Fills in a default ten-day window: start today, end today plus 10 days, both as short
        /// dates in the current culture. The timeout flag itself is set to off, and toDays gets
        /// VBX.O(268) rather than a number computed from the two dates.
        /// </summary>
        public void InitTimeOut()
        {
            this.toEnable = VBX.O(1);
            this.toDateStart = DateTime.Now.ToShortDateString();
            this.toDateEnd = DateTime.Now.AddDays(10.0).ToShortDateString();
            this.toDays = VBX.O(268);
        }

        /// <summary>
        /// Passes the path straight to the key's O. The empty default matches the call the
        /// two-argument constructor makes.
        /// </summary>
        public void Load(string path = "")
        {
            this.key.O(path);
        }

        public void Close()
        {
            this.key.AN();
        }

        /// <summary>
        /// Turns on only the modules listed and never turns any off. A flag already true from an
        /// earlier Set or Read stays true, and LicModule.Null is ignored. Limits are then
        /// recomputed from ver.
        /// </summary>
        public void Set(XGSLabVersion ver, string desc, List<LicModule> mods)
        {
            this.version = ver;
            this.Description = desc;
            foreach (LicModule item in mods)
            {
                switch (item)
                {
                    case LicModule.Null:
                        break;
                    case LicModule.GSA:
                        this.gsa = true;
                        break;
                    case LicModule.GSA_FD:
                        this.gsaFd = true;
                        break;
                    case LicModule.XGSA_FD:
                        this.xgsaFd = true;
                        break;
                    case LicModule.XGSA_TD:
                        this.xgsaTd = true;
                        break;
                    case LicModule.NETS:
                        this.nets = true;
                        break;
                    case LicModule.SHIELD:
                        this.shield = true;
                        break;
                    case LicModule.SHIELD_A:
                        this.shieldA = true;
                        break;
                }
            }
            this.ApplyLimits(ver);
        }

        /// <summary>
        /// Overwrites all seven module flags, unlike the list overload, then recomputes the limits
        /// from ver.
        /// </summary>
        public void Set(XGSLabVersion ver, bool GSA, bool GSAFD, bool XFD, bool XTD, bool NS, bool SH, bool Sh, string desc)
        {
            this.version = ver;
            this.Description = desc;
            this.gsa = GSA;
            this.gsaFd = GSAFD;
            this.xgsaFd = XFD;
            this.xgsaTd = XTD;
            this.nets = NS;
            this.shield = SH;
            this.shieldA = Sh;
            this.ApplyLimits(ver);
        }

        /// <summary>
        /// Sets size, layers and count from the edition as a fixed table. Example: Standard3 gives
        /// size 5000, layers 3 and count 50; ProfessionalM gives 100000, 20 and 5000. Educational
        /// pairs size 1000 with layers 2 and count 20. An edition that no case matches leaves all
        /// three limits unchanged.
        /// </summary>
        private void ApplyLimits(XGSLabVersion ver)
        {
            switch (ver)
            {
                case XGSLabVersion.Demo:
                    this.sizeLimit = AQX.SizeLight;
                    this.layers = AQX.Layers2;
                    this.countLimit = AQX.CountLight;
                    break;
                case XGSLabVersion.DemoM:
                    this.sizeLimit = AQX.SizeLight;
                    this.layers = AQX.LayersMulti;
                    this.countLimit = AQX.CountLight;
                    break;
                case XGSLabVersion.Light2:
                    this.sizeLimit = AQX.SizeLight;
                    this.layers = AQX.Layers2;
                    this.countLimit = AQX.CountLight;
                    break;
                case XGSLabVersion.Light3:
                    this.sizeLimit = AQX.SizeLight;
                    this.layers = AQX.Layers3;
                    this.countLimit = AQX.CountLight;
                    break;
                case XGSLabVersion.LightM:
                    this.sizeLimit = AQX.SizeLight;
                    this.layers = AQX.LayersMulti;
                    this.countLimit = AQX.CountLight;
                    break;
                case XGSLabVersion.Standard2:
                    this.sizeLimit = AQX.SizeStandard;
                    this.layers = AQX.Layers2;
                    this.countLimit = AQX.CountStandard;
                    break;
                case XGSLabVersion.Standard3:
                    this.sizeLimit = AQX.SizeStandard;
                    this.layers = AQX.Layers3;
                    this.countLimit = AQX.CountStandard;
                    break;
                case XGSLabVersion.StandardM:
                    this.sizeLimit = AQX.SizeStandard;
                    this.layers = AQX.LayersMulti;
                    this.countLimit = AQX.CountStandard;
                    break;
                case XGSLabVersion.Professional2:
                    this.sizeLimit = AQX.SizeProfessional;
                    this.layers = AQX.Layers2;
                    this.countLimit = AQX.CountProfessional;
                    break;
                case XGSLabVersion.Professional3:
                    this.sizeLimit = AQX.SizeProfessional;
                    this.layers = AQX.Layers3;
                    this.countLimit = AQX.CountProfessional;
                    break;
                case XGSLabVersion.ProfessionalM:
                    this.sizeLimit = AQX.SizeProfessional;
                    this.layers = AQX.LayersMulti;
                    this.countLimit = AQX.CountProfessional;
                    break;
                case XGSLabVersion.ResearchM:
                    this.sizeLimit = AQX.SizeStandard;
                    this.layers = AQX.LayersMulti;
                    this.countLimit = AQX.CountStandard;
                    break;
                case XGSLabVersion.Educational:
                    this.sizeLimit = AQX.SizeEducational;
                    this.layers = AQX.Layers2;
                    this.countLimit = AQX.CountLight;
                    break;
            }
        }

        /// <summary>
        /// Goes through TOEnable so the flag is stored as the on string. Both values are stored as
        /// given, without any check that they hold a date or a number.
        /// </summary>
        public void SetTimeOut(string dateStart, string days)
        {
            this.TOEnable = true;
            this.TODateStart = dateStart;
            this.TODays = days;
        }

        /// <summary>
        /// Resets the size limit, timeout, expiry and licence string and sets the description to
        /// VBX.O(273). It leaves the module flags, edition, layers, countLimit and licenceId as
        /// they were.
        /// </summary>
        public void Clear()
        {
            this.sizeLimit = 0;
            this.toEnable = VBX.O(1);
            this.toDateStart = "";
            this.toDateEnd = "";
            this.toDays = VBX.O(1);
            this.description = VBX.O(273);
            this.licenceString = "";
            this.expiryDate = "";
        }

        /// <summary>
        /// Refreshes this object from the key: calls FN(true), then parses the key's ON text as a
        /// full licence string. ParseLicence may overwrite ON with the description field.
        /// ApplyLimits runs again from the key's edition, and if the key's db is set, its start and
        /// days replace the parsed timeout and the end date is blanked.
        /// </summary>
        public void Read()
        {
            if (this.key is SQX)
            {
                this.key.FN(true);
                this.ParseLicence((this.key as SQX).ON);
                SQX sqx = (SQX)this.key;
                this.ApplyLimits(sqx.cv);
                if (sqx.db)
                {
                    this.toEnable = VBX.O(4);
                    this.toDateStart = sqx.ZN;
                    this.toDays = sqx.WN;
                    this.toDateEnd = "";
                }
            }
        }

        /// <summary>
        /// Order matters: UpdateKey must push the fields and the rebuilt licence string into the
        /// key before the key's JN runs.
        /// </summary>
        public void Write()
        {
            this.UpdateKey();
            this.key.JN();
        }

        /// <summary>
        /// Copies edition, trimmed description and expiry into the key. Timeout values are copied
        /// only when the flag is on; when it is off, db, ZN and WN keep whatever the key already
        /// held. The licence string is rebuilt last, because BuildLicenceString reads the trimmed
        /// description back from ON.
        /// </summary>
        public void UpdateKey()
        {
            if (this.key is SQX)
            {
                SQX sqx = this.key as SQX;
                sqx.cv = this.version;
                sqx.ON = this.description.Trim();
                if (this.toEnable != VBX.O(1))
                {
                    sqx.db = true;
                    sqx.ZN = this.toDateStart;
                    sqx.WN = this.toDays;
                }
                sqx.YN = this.expiryDate;
            }
            this.BuildLicenceString();
        }

        public void SetKeyId(long id)
        {
            (this.key as SQX).cz = id;
        }

        /// <summary>
        /// Returns the key's dc value as it is, with no mapping here.
        /// </summary>
        public int GetKeyStatus()
        {
            return (this.key as SQX).dc;
        }

        /// <summary>
        /// Packs seven fields, each followed by the VBX.O(308) separator except the last: licence
        /// id, module string, edition as an integer, description taken from the key's ON, timeout
        /// start, timeout days and expiry date. The module string has one flag per module in the
        /// fixed order GSA, GSA_FD, XGSA_FD, XGSA_TD, NETS, SHIELD, SHIELD_A. Example: only GSA and
        /// NETS on gives on, off, off, off, on, off, off. The result goes to both licenceString and
        /// the key's IN.
        /// </summary>
        private void BuildLicenceString()
        {
            SQX sqx = this.key as SQX;

            this.modules = this.gsa ? VBX.O(4) : VBX.O(1);
            this.modules += (this.gsaFd ? VBX.O(4) : VBX.O(1));
            this.modules += (this.xgsaFd ? VBX.O(4) : VBX.O(1));
            this.modules += (this.xgsaTd ? VBX.O(4) : VBX.O(1));
            this.modules += (this.nets ? VBX.O(4) : VBX.O(1));
            this.modules += (this.shield ? VBX.O(4) : VBX.O(1));
            this.modules += (this.shieldA ? VBX.O(4) : VBX.O(1));
            this.licenceString = this.licenceId + VBX.O(308);
            this.licenceString = this.licenceString + this.modules + VBX.O(308);
            this.licenceString = this.licenceString + ((int)this.version).ToString() + VBX.O(308);
            this.licenceString = this.licenceString + sqx.ON + VBX.O(308);
            this.licenceString = this.licenceString + this.toDateStart + VBX.O(308) + this.toDays + VBX.O(308);
            this.licenceString += this.expiryDate;
            this.key.IN = this.licenceString;
        }

        /// <summary>
        /// Splits on ';'. Index 0 is the id, 1 the module string, 2 the edition number, 3 the
        /// description, 4 and 5 the timeout start and days, and 6 the expiry. An empty string or
        /// one field stores ls and returns without other changes. Two or three fields throw
        /// IndexOutOfRangeException once index 2 or 3 is read, and a non-numeric edition throws
        /// FormatException. Both pass out through the rethrow.
        /// </summary>
        public void ParseLicence(string ls)
        {
            SQX sqx = this.key as SQX;
            this.licenceString = ls;
            if (ls == "")
            {
                return;
            }
            try
            {
                string[] array = ls.Split(";".ToCharArray());
                if (array.Length < 2)
                {
                    return;
                }
                // Before the optional fields are read, the key's db is cleared and cx set, so a
                // licence without a timeout part ends with db false and cx true.
                sqx.db = false;
                sqx.cx = true;
                this.licenceId = array[0];
                this.modules = array[1];
                this.ParseModules(this.modules);
                sqx.cv = (XGSLabVersion)int.Parse(array[2]);
                this.version = sqx.cv;
                this.ApplyLimits(sqx.cv);
                sqx.ON = array[3];
                this.description = sqx.ON;
                // An empty fifth field stops parsing here, so any expiry in the seventh field is
                // not read. A non-empty fifth field needs a sixth: exactly five fields throws on
                // array[5]. When both exist, db is set, cx is cleared and the timeout is also
                // stored locally through SetTimeOut.
                if (array.Length > 4)
                {
                    if (array[4] == "")
                    {
                        return;
                    }
                    sqx.db = true;
                    sqx.ZN = array[4];
                    sqx.WN = array[5];
                    this.SetTimeOut(sqx.ZN, sqx.WN);
                    sqx.cx = false;
                }
                // The expiry is stored with every VBX.O(311) substring removed, both in the key
                // and locally.
                if (array.Length > 6)
                {
                    sqx.YN = array[6].Replace(VBX.O(311), "");
                    this.expiryDate = sqx.YN;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads each character of the module string as on only if it equals VBX.O(4); flags past
        /// the end of the string become false. Example: a five-character string sets GSA through
        /// NETS from its characters and forces SHIELD and SHIELD_A off. A string shorter than two
        /// characters returns after clearing only gsa and gsaFd, so the other five flags keep their
        /// old values.
        /// </summary>
        private void ParseModules(string s)
        {
            this.gsa = false;
            this.gsaFd = false;
            if (s.Length < 2)
            {
                return;
            }
            this.gsa = s[0].ToString() == VBX.O(4);
            this.gsaFd = s[1].ToString() == VBX.O(4);
            this.xgsaFd = false;
            if (s.Length >= 3)
            {
                this.xgsaFd = s[2].ToString() == VBX.O(4);
            }
            this.xgsaTd = false;
            if (s.Length >= 4)
            {
                this.xgsaTd = s[3].ToString() == VBX.O(4);
            }
            this.nets = false;
            if (s.Length >= 5)
            {
                this.nets = s[4].ToString() == VBX.O(4);
            }
            this.shield = false;
            if (s.Length >= 6)
            {
                this.shield = s[5].ToString() == VBX.O(4);
            }
            this.shieldA = false;
            if (s.Length >= 7)
            {
                this.shieldA = s[6].ToString() == VBX.O(4);
            }
        }

        /// <summary>
        /// Calls Read first, so the report shows the key's current state rather than unsaved
        /// changes in this object. Each line is a label from VBX.O passed through WQX.O with 20,
        /// followed by a value; user info appears only when it is non-empty.
        /// </summary>
        public List<string> DetailedInfo()
        {
            List<string> memo = new List<string>();
            try
            {
                this.Read();
                memo.Clear();
                memo.Add(WQX.O(VBX.O(316), 20));
                if (!string.IsNullOrEmpty(this.UserInfo))
                {
                    memo.Add(WQX.O(VBX.O(329), 20) + this.UserInfo);
                }
                memo.Add(WQX.O(VBX.O(358), 20) + this.VersionName());
                // The top size value, the top count value and the multi-layer value are shown as
                // the VBX.O(396) text instead of their numbers. Any other value is printed as a
                // plain integer.
                if (this.SizeLimit == AQX.SizeProfessional)
                {
                    memo.Add(WQX.O(VBX.O(377), 20) + VBX.O(396));
                }
                else
                {
                    memo.Add(WQX.O(VBX.O(377), 20) + this.SizeLimit.ToString());
                }
                if (this.CountLimit == AQX.CountProfessional)
                {
                    memo.Add(WQX.O(VBX.O(415), 20) + VBX.O(396));
                }
                else
                {
                    memo.Add(WQX.O(VBX.O(415), 20) + this.CountLimit.ToString());
                }
                if (this.Layers == AQX.LayersMulti)
                {
                    memo.Add(WQX.O(VBX.O(428), 20) + VBX.O(396));
                }
                else
                {
                    memo.Add(WQX.O(VBX.O(428), 20) + this.Layers.ToString());
                }
                memo.Add(WQX.O(VBX.O(443), 20) + (this.GSA ? VBX.O(457) : VBX.O(454)));
                memo.Add(WQX.O(VBX.O(472), 20) + (this.GSA_FD ? VBX.O(457) : VBX.O(454)));
                memo.Add(WQX.O(VBX.O(489), 20) + (this.XGSA_FD ? VBX.O(457) : VBX.O(454)));
                memo.Add(WQX.O(VBX.O(508), 20) + (this.XGSA_TD ? VBX.O(457) : VBX.O(454)));
                memo.Add(WQX.O(VBX.O(527), 20) + (this.NETS ? VBX.O(457) : VBX.O(454)));
                memo.Add(WQX.O(VBX.O(540), 20) + (this.SHIELD ? VBX.O(457) : VBX.O(454)));
                memo.Add(WQX.O(VBX.O(557), 20) + (this.SHIELD_A ? VBX.O(457) : VBX.O(454)));
                memo.Add(WQX.O(VBX.O(578), 20) + this.Description);
                memo.Add(WQX.O(VBX.O(599), 20) + (this.KeyActive ? VBX.O(635) : VBX.O(624)));
                memo.Add(WQX.O(VBX.O(644), 20) + this.KeyId.ToString());

                // The timeout line is added only when the day count parses to an integer under
                // 365. Text that does not parse counts as 0, so it is shown as it stands; a count
                // of 365 or more is hidden.
                if (this.TOEnable)
                {
                    int result = 0;
                    if ((!int.TryParse(this.TODays, out result) ? 0 : result) < 365)
                    {
                        memo.Add(WQX.O(VBX.O(675), 20) + this.TODays + VBX.O(716));
                    }
                }
                // The expiry is parsed with the fixed culture named by VBX.O(731), not the current
                // one, and a date the parser cannot read throws. An empty expiry leaves
                // DateTime.MinValue, so the days-left line shows a very large negative number. The
                // total days are cut toward zero by the int cast.
                CultureInfo culture = new CultureInfo(VBX.O(731));
                DateTime licenceEnd = DateTime.MinValue;

                if (this.ExpiryDate != "")
                {
                    licenceEnd = DateTime.Parse(this.ExpiryDate, culture);
                }
                TimeSpan timeLeft = licenceEnd.Subtract(DateTime.Now);

                memo.Add(WQX.O(VBX.O(742), 20) + ((int)timeLeft.TotalDays).ToString() + VBX.O(716));
            }
            catch (Exception ex)
            {
                // Any failure is replaced by a new Exception whose message is the VBX.O(783)
                // prefix plus the original message. The original exception is not kept as
                // InnerException, so its type and stack are lost.
                throw new Exception(VBX.O(783) + ex.Message);
            }
            return memo;
        }

        /// <summary>
        /// Assigned only in the constructors, always to an SQX; the methods above cast it back to
        /// SQX with no null check.
        /// </summary>
        private QQX key;

        private PQX result;

        /// <summary>
        /// Size, layer and count values that ApplyLimits assigns per edition. The public ones are
        /// also compared against in DetailedInfo to pick the VBX.O(396) text.
        /// </summary>
        private static readonly int SizeEducational = 1000;

        private static readonly int SizeLight = 2000;

        private static readonly int SizeStandard = 5000;

        public static readonly int SizeProfessional = 100000;

        public static readonly int Layers2 = 2;

        public static readonly int Layers3 = 3;

        public static readonly int LayersMulti = 20;

        private static readonly int CountLight = 20;

        private static readonly int CountStandard = 50;

        public static readonly int CountProfessional = 5000;

        private const string FlagOn = "1";

        private const string FlagOff = "0";

        private string userInfo;

        private string licenceId;

        private string modules;

        /// <summary>
        /// Timeout switch held as a string, on as VBX.O(4) and off as VBX.O(1), matching the flag
        /// strings used in the module string.
        /// </summary>
        private string toEnable;

        private string toDateStart;

        private string toDateEnd;

        private string toDays;

        private string description;

        private string licenceString;

        private string expiryDate;

        private int countLimit;

        private int sizeLimit;

        private int layers;

        private bool licValid;

        private bool gsa;

        private bool gsaFd;

        private bool xgsaFd;

        private bool xgsaTd;

        private bool nets;

        private bool shield;

        private bool shieldA;

        private bool keyOption;

        /// <summary>
        /// Edition display names, filled once by FillVersionNames from a constructor and read by
        /// VersionName.
        /// </summary>
        private Dictionary<XGSLabVersion, string> versionNames;

        private XGSLabVersion version;
    }
}

#pragma warning restore
