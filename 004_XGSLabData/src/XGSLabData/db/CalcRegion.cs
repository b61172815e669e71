/*
 * Holds one calculation region, described by origin X, Y, Z, angles Alfa and Beta, Lenght, Width
 * and steps StepL and StepW, and moves it between Entity Framework rows and this object. Set loads
 * the fields either from the first PpvLc row or from the PpvAc row whose Name equals this Name.
 * The EnumPPRes kind picks which group of columns is used. Get writes the fields back to rows the
 * context already tracks and saves them. The isArea argument picks the row in both calls, and Set
 * also stores it in IsArea. Name must be set before either call, because the area row is looked up
 * by it.
 */
using System;
using System.Linq;
using PRIROBEXLibrary.Classes;
using XGSLabGlobals.Enums;

namespace XGSLabData.db
{
    [Serializable]
    public class CalcRegion : NotifyPropertyChangedBase
    {
        #region Fields

        /// <summary>
        /// These are the backing fields for the properties further down. _Type holds an EnumPPRes
        /// value cast to int, which is how the three-argument constructor stores it.
        /// </summary>
        private int _ID;
        private string _Name;
        private bool _IsArea;
        private int _Type;
        private double _X;
        private double _Y;
        private double _Z;
        private double _Alfa;
        private double _Beta;
        private double _Lenght;
        private double _Width;
        private double _StepL;
        private double _StepW;
        private bool _Enabled;

        #endregion

        #region Constructors

        /// <summary>
        /// This constructor leaves Name null, and Set and Get find the area row by Name, so assign
        /// Name before calling them.
        /// </summary>
        public CalcRegion() { }
        /// <summary>
        /// A null name is stored as an empty string.
        /// </summary>
        public CalcRegion(string name) => Name = name ?? "";
        /// <summary>
        /// Type keeps the kind as its int value, but Set and Get take the kind as an argument and
        /// do not read Type.
        /// </summary>
        public CalcRegion(string name, bool isArea, EnumPPRes calcType)
        {
            Name = name ?? "";
            IsArea = isArea;
            Type = (int)calcType;
        }
        /// <summary>
        /// Shallow-clones another with MemberwiseClone and hands the clone to CopyPropertiesTo with
        /// this as the target. A null another throws NullReferenceException at the Clone call.
        /// </summary>
        public CalcRegion(CalcRegion another)
        {
            var newEntity = another.Clone() as CalcRegion;
            newEntity.CopyPropertiesTo(this);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The line case reads the first PpvLc row with no filter, and the area case reads the
        /// PpvAc row matching Name; both are store queries. Example: isArea false with kind M takes
        /// X, Y, Z from lc_mf_x2d, lc_mf_y2d, lc_mf_z2d. It then sets Width and StepW to 0 and
        /// Enabled to true, since no PpvLc column is read for them.
        /// </summary>
        public void Set(GsDataEntities ctx, bool isArea, EnumPPRes calcTyp)
        {
            try
            {
                // IsArea is assigned before the lookup, so it keeps the new value even when the
                // method then throws.
                IsArea = isArea;

                // Both rows are fetched whatever isArea is, and only the one picked by isArea is
                // read below.
                PpvLc cpLc = ctx.PpvLc.FirstOrDefault();
                PpvAc cpAc = ctx.PpvAc.FirstOrDefault(i => i.Name == this.Name);

                // Throws when the row that the branch for isArea reads is missing.
                if (isArea ? cpAc == null : cpLc == null)
                    throw new Exception("Virtual point or zone not found.");

                switch (calcTyp)
                {
                    case EnumPPRes.T:
                        X = isArea ? cpAc.ac_p_x3d : cpLc.lc_p_x2d;
                        Y = isArea ? cpAc.ac_p_y3d : cpLc.lc_p_y2d;
                        Z = isArea ? cpAc.ac_p_z3d : cpLc.lc_p_z2d;
                        Alfa = isArea ? cpAc.ac_p_alfa : cpLc.lc_p_alfa;
                        // For T, no Beta column is read in either case, and Beta is set to 0.
                        Beta = 0;
                        Lenght = isArea ? cpAc.ac_p_len : cpLc.lc_p_len;
                        Width = isArea ? cpAc.ac_p_width : 0;
                        StepL = isArea ? cpAc.ac_p_stepL : cpLc.lc_p_step;
                        StepW = isArea ? cpAc.ac_p_stepW : 0;
                        Enabled = isArea ? cpAc.Enabled : true;
                        break;
                    case EnumPPRes.M:
                        X = isArea ? cpAc.ac_mf_x3d : cpLc.lc_mf_x2d;
                        Y = isArea ? cpAc.ac_mf_y3d : cpLc.lc_mf_y2d;
                        Z = isArea ? cpAc.ac_mf_z3d : cpLc.lc_mf_z2d;
                        Alfa = isArea ? cpAc.ac_mf_alfa : cpLc.lc_mf_alfa;
                        Beta = isArea ? cpAc.ac_mf_beta : cpLc.lc_mf_beta;
                        Lenght = isArea ? cpAc.ac_mf_len : cpLc.lc_mf_len;
                        Width = isArea ? cpAc.ac_mf_width : 0;
                        StepL = isArea ? cpAc.ac_mf_stepL : cpLc.lc_mf_step;
                        StepW = isArea ? cpAc.ac_mf_stepW : 0;
                        Enabled = isArea ? cpAc.Enabled : true;
                        break;
                    case EnumPPRes.E:
                        X = isArea ? cpAc.ac_ef_x3d : cpLc.lc_ef_x2d;
                        Y = isArea ? cpAc.ac_ef_y3d : cpLc.lc_ef_y2d;
                        Z = isArea ? cpAc.ac_ef_z3d : cpLc.lc_ef_z2d;
                        Alfa = isArea ? cpAc.ac_ef_alfa : cpLc.lc_ef_alfa;
                        Beta = isArea ? cpAc.ac_ef_beta : cpLc.lc_ef_beta;
                        Lenght = isArea ? cpAc.ac_ef_len : cpLc.lc_ef_len;
                        Width = isArea ? cpAc.ac_ef_width : 0;
                        StepL = isArea ? cpAc.ac_ef_stepL : cpLc.lc_ef_step;
                        StepW = isArea ? cpAc.ac_ef_stepW : 0;
                        Enabled = isArea ? cpAc.Enabled : true;
                        break;
                    case EnumPPRes.EH:
                    case EnumPPRes.EV:
                    case EnumPPRes.J:
                        throw new Exception("Must be done.");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Rows are taken from the Local collections, which hold only entities the context already
        /// tracks. A row that exists in the store but was never loaded is therefore not found, and
        /// NewPpvAc or NewPpvLc is called instead. Calling Set first on the same context loads and
        /// tracks the row, so Get then updates that row.
        /// </summary>
        public void Get(GsDataEntities ctx, bool isArea, EnumPPRes calcTyp)
        {
            try
            {
                // Change detection is off while the row properties are written and is turned back
                // on before SaveChanges. EF6 SaveChanges runs DetectChanges only while the flag is
                // on, so without that step the writes to lc could be missed.
                ctx.Configuration.AutoDetectChangesEnabled = false;

                var lc = ctx.PpvLc.Local.FirstOrDefault();
                var ac = ctx.PpvAc.Local.FirstOrDefault(i => i.Name == this.Name);

                // An area with no tracked row gets a new PpvAc that carries this Name, with the
                // kind stored in TypeAc. In every other case a missing line row is created, even
                // when isArea is true and an area row was found.
                if (isArea && ac == null)
                {
                    ac = ctx.NewPpvAc(1, Name, -1);
                    ac.TypeAc = (int)calcTyp;
                }
                else
                {
                    if (lc == null)
                        lc = ctx.NewPpvLc(1);
                }

                // Areas of kind T, M or E are filled by CompileAsPrivate from this object. Every
                // other case goes through the switch, which writes six line columns (x2d, y2d,
                // z2d, alfa, len, step) for the kind. Beta, Width, StepW and Enabled are not
                // written in the switch.
                if (isArea && !(calcTyp == EnumPPRes.EH || calcTyp == EnumPPRes.EV || calcTyp == EnumPPRes.J))
                    ac.CompileAsPrivate(this);
                else
                {
                    switch (calcTyp)
                    {
                        case EnumPPRes.T:
                            lc.lc_p_x2d = X;
                            lc.lc_p_y2d = Y;
                            lc.lc_p_z2d = Z;
                            lc.lc_p_alfa = Alfa;
                            lc.lc_p_len = Lenght;
                            lc.lc_p_step = StepL;                            
                            break;
                        case EnumPPRes.M:
                            lc.lc_mf_x2d = X;
                            lc.lc_mf_y2d = Y;
                            lc.lc_mf_z2d = Z;
                            lc.lc_mf_alfa = Alfa;
                            lc.lc_mf_len = Lenght;
                            lc.lc_mf_step = StepL;
                            break;
                        case EnumPPRes.E:
                            lc.lc_ef_x2d = X;
                            lc.lc_ef_y2d = Y;
                            lc.lc_ef_z2d = Z;
                            lc.lc_ef_alfa = Alfa;
                            lc.lc_ef_len = Lenght;
                            lc.lc_ef_step = StepL;
                            break;
                        case EnumPPRes.EH:
                        case EnumPPRes.EV:
                        case EnumPPRes.J:
                            throw new Exception("Must be done.");
                    }
                }

                ctx.Configuration.AutoDetectChangesEnabled = true;

                var cnt = ctx.SaveChanges();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Restores change detection when an exception leaves the try early, so the context
                // passed in is not left with it switched off.
                ctx.Configuration.AutoDetectChangesEnabled = true;
            }
        }

        /// <summary>
        /// Makes a shallow copy with MemberwiseClone; every field declared in this class is a value
        /// type or a string.
        /// </summary>
        public object Clone() => MemberwiseClone();
        #endregion

        #region Properties

        /// <summary>
        /// Each property returns its field and assigns through SetProperty of the base class.
        /// </summary>
        public int ID
        {
            get => _ID;
            set => SetProperty(ref _ID, value);
        }
        public string Name
        {
            get => _Name;
            set => SetProperty(ref _Name, value);
        }
        public bool IsArea
        {
            get => _IsArea;
            set => SetProperty(ref _IsArea, value);
        }
        public int Type
        {
            get => _Type;
            set => SetProperty(ref _Type, value);
        }
        public double X
        {
            get => _X;
            set => SetProperty(ref _X, value);
        }
        public double Y
        {
            get => _Y;
            set => SetProperty(ref _Y, value);
        }
        public double Z
        {
            get => _Z;
            set => SetProperty(ref _Z, value);
        }
        public double Alfa
        {
            get => _Alfa;
            set => SetProperty(ref _Alfa, value);
        }
        public double Beta
        {
            get => _Beta;
            set => SetProperty(ref _Beta, value);
        }
        public double Lenght
        {
            get => _Lenght;
            set => SetProperty(ref _Lenght, value);
        }
        public double Width
        {
            get => _Width;
            set => SetProperty(ref _Width, value);
        }
        /// <summary>
        /// Set writes 0 to Width and StepW unless isArea is true.
        /// </summary>
        public double StepL
        {
            get => _StepL;
            set => SetProperty(ref _StepL, value);
        }
        public double StepW
        {
            get => _StepW;
            set => SetProperty(ref _StepW, value);
        }
        public bool Enabled
        {
            get => _Enabled;
            set => SetProperty(ref _Enabled, value);
        }

        #endregion
    }
}
