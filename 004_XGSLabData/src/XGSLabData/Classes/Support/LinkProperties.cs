/*
 * Builds a flat record of a link's geometry, materials and electrical values by looking up one
 * entry, chosen by the link type, in an in-memory library list, then looking up the material
 * entries that record refers to. The constructor branches on Lnk_Typ: 0–2 read a conductor, 3 one
 * layer of a cable, 4 an overhead line, and 5–6 one part of a short-circuit record. Each branch
 * fills the same shared properties and sets Lib to the library it read. Every property setter
 * stores its backing field and raises PropertyChanged with its own name. Any value a branch does
 * not assign keeps its zero or empty default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using XGSLabData.db;


namespace XGSLabData.Classes.Support
{
    /// <summary>
    /// Plain data holder: the parameterless constructor leaves every value at its default, while
    /// the other constructor fills the values from the library lists.
    /// </summary>
    [Serializable()]
    public class LinkProperties
    {
        /// <summary>
        /// Backing fields for the public properties of the same name without the prefix;
        /// OnPropertyChanged is called only from the setters of those properties.
        /// </summary>
        private int miNc;

        private int miNb;

        private int miLib;

        private string msDescription;

        private int miTyp;

        private int miIdCond1;

        private int miIdCond2;

        private int miIdCov;

        private double mdDm1 = 0;

        private double mdDm2 = 0;

        private double mdDbEq = 0;

        private double mdSm1 = 0;

        private double mdSm2 = 0;

        private double mdTm = 0;

        private double mdTc = 0;

        private string msCond1 = "";

        private double mdRho1 = 0;

        private double mdAlphaRho1 = 0;

        private string msCond2 = "";

        private double mdRho2 = 0;

        private double mdAlphaRho2 = 0;

        private double mdMur1 = 0;

        private double mdMur2 = 0;

        private string msCov = "";

        private double mdRhoC = 0;

        private double mdEpsrC = 0;
        /// <summary>
        /// Price is kept as decimal, unlike the double geometric and electrical values, and is
        /// copied unchanged from whichever library record matched.
        /// </summary>
        private decimal mdPrice = 0;

        private double mdR = 0;

        private double mdL = 0;

        private double mdC = 0;

        private double mdG = 0;

        private double mdRc = 0;

        private double mdAc = 0;

        private string sScreenPart = "";

        /// <summary>
        /// Leaves every value at its field initializer: numbers are 0, strings are empty, and
        /// Description is null because its field has no initializer.
        /// </summary>
        public LinkProperties()
        {
        }

        /// <summary>
        /// IdCL is the ID looked up in the list that matches Lnk_Typ. Only that list and LstDBMat
        /// are read, so the other lists are not touched for a given type. ScreenPart selects which
        /// layer of a cable or short-circuit record is read, and Index selects which of three Rc/Ac
        /// pairs a short-circuit conductor uses.
        /// </summary>
        public LinkProperties(int Lnk_Typ, int IdCL, List<LibConductors> LstDBCndr, List<LibCables> LstDBCable, List<LibLines> LstDBLine, List<LibSC> LstDBSC, List<LibMaterials> LstDBMat, string ScreenPart = "", int Index=0)
        {   
            // Every number starts at 0 and every text at empty, so anything a branch below does
            // not assign reads as zero or empty afterwards.
            mdDm1 = 0;

            mdDm2 = 0;

            mdDbEq = 0;

            mdSm1 = 0;

            mdSm2 = 0;

            mdTm = 0;

            mdTc = 0;

            msCond1 = "";

            mdRho1 = 0;

            mdAlphaRho1 = 0;

            msCond2 = "";

            mdRho2 = 0;

            mdAlphaRho2 = 0;

            mdMur1 = 0;

            mdMur2 = 0;

            msCov = "";

            mdRhoC = 0;

            mdEpsrC = 0;

            mdPrice = 0;

            mdR = 0;

            mdL = 0;

            mdC = 0;

            mdG = 0;

            mdRc = 0;

            mdAc = 0;

            sScreenPart = "";
            // These placeholders are replaced by the SingleOrDefault results below, and those
            // results may be null.
            LibConductors COND = new LibConductors();
            LibCables CAB = new LibCables();
            LibLines LINE = new LibLines();
            LibSC SC = new LibSC();
            LibMaterials MAT1 = new LibMaterials();
            LibMaterials MAT2 = new LibMaterials();


            // Conductor-library types; Typ 2 differs from 0 and 1 only in how Tm is derived from
            // the area.
            if (Lnk_Typ == 0 || Lnk_Typ == 1 || Lnk_Typ == 2)
            {
                double a;
                double b;
                // Relative tolerance of 1% used when comparing the stated area Sm1 with the full
                // disc area of diameter Dm1.
                double eps = 0.01;
                Typ = Lnk_Typ;
                Nb = 1;
                Lib = 1;//Belongs to Conductors LIB
                
                
                // IDs must be unique: SingleOrDefault throws if two entries match and returns null
                // if none does. A missing conductor returns at once, with only Typ, Nb and Lib
                // set.
                COND = LstDBCndr.SingleOrDefault(x => x.ID == IdCL);
                if (COND == null) { return; }
                Description = COND.Description;
                Dm1 = COND.cndr_d;
                Tc = COND.cndr_t;

                // No bundling for these types, so DbEq equals the conductor diameter.
                DbEq = Dm1;

                Sm1 = COND.cndr_s;
                if (Typ == 2)
                {
                    a = Math.PI * Math.Pow(Dm1 / 2.0, 2);
                    // An area within 1% of the full disc counts as solid, so Tm is the radius.
                    // Example: Dm1=10 gives a≈78.54; Sm1=78 gives a ratio of about 0.993, so Tm=5.
                    if (Sm1 / a > 1 - eps && Sm1 / a < 1 + eps)
                    {
                        Tm = Dm1 / 2;
                    }
                    else
                    {
                        // A smaller area is treated as a ring, and b is its inner diameter from
                        // pi/4·(Dm1²−b²)=Sm1. Example: Dm1=10, Sm1=50 gives b=sqrt(100−63.66)≈6.03
                        // and Tm≈1.99. Math.Max keeps the root real. An area more than 1% above a
                        // matches neither test, so Tm stays 0.
                        if (Sm1 < a * (1 - eps))
                        {
                            b = Math.Sqrt(Math.Max(Math.Pow(Dm1, 2) - 4 * Sm1 / Math.PI, 0));
                            Tm = (Dm1 - b) / 2;
                        }
                    }
                }
                else
                {
                    // Types 0 and 1 take Tm as the radius whatever the area is.
                    Tm = Dm1 / 2;
                }
                
                // cndr_material fills the Cond1 group and cndr_covering fills the covering group;
                // an unmatched ID leaves that group empty or zero.
                MAT1 = LstDBMat.SingleOrDefault(x => x.ID == COND.cndr_material);
                if (MAT1!=null)
                {
                    IdCond1 = MAT1.ID;
                    Cond1 = MAT1.Description;
                    Rho1 = MAT1.Rho;
                    AlphaRho1 = MAT1.AlphaRho;
                    Mur1 = MAT1.Mur;
                }
                
                MAT2 = LstDBMat.SingleOrDefault(x => x.ID == COND.cndr_covering);
                if (MAT2 != null)
                {
                    IdCov = MAT2.ID;
                    Cov = MAT2.Description;
                    RhoC = MAT2.Rho;
                    EpsrC = MAT2.Epsr;
                }
                
                // R, L and C are copied as stored; G and Rc stay 0 for these types.
                R = COND.cndr_r;
                L = COND.cndr_l;
                C = COND.cndr_c;
                Price = COND.Price;
                
            }

            // Cable records hold conductor, screen and armour layers side by side, and ScreenPart
            // picks one of them. Nb and DbEq are never set on this branch, so both stay 0, and the
            // ScreenPart argument is not stored.
            if (Lnk_Typ == 3)
            {
                Typ = Lnk_Typ;
                Lib = 2;
                CAB = LstDBCable.SingleOrDefault(x => x.ID == IdCL);
                if (CAB != null)
                {
                    Description = CAB.Description;
                    switch (ScreenPart)
                    {
                        case "Conductor":
                            R = CAB.cndr_r;
                            L = CAB.cndr_l;
                            C = CAB.cndr_c;
                            Dm1 = CAB.cndr_d;
                            Sm1 = CAB.cndr_s;
                            Tc = CAB.cndr_t;
                            // A cable conductor is treated as solid, so Tm is its radius.
                            Tm = Dm1 / 2;
                            MAT1 = LstDBMat.SingleOrDefault(x => x.ID == CAB.cndr_material);
                            MAT2 = LstDBMat.SingleOrDefault(x => x.ID == CAB.cndr_insulation);
                            Rc = CAB.cndr_rc;
                            break;
                        case "Screen":
                            R = CAB.scrn_r;
                            L = CAB.scrn_l;
                            C = CAB.scrn_c;
                            Dm1 = CAB.scrn_d;
                            Sm1 = CAB.scrn_s;
                            // Screen thickness is the gap between the screen diameter and the
                            // conductor's outer edge including cndr_t. Example: scrn_d=30,
                            // cndr_d=20, cndr_t=3 gives Tm=(30−26)/2=2.
                            Tm = (Dm1 - (CAB.cndr_d + 2 * CAB.cndr_t)) / 2;
                            Tc = CAB.scrn_t;
                            MAT1 = LstDBMat.SingleOrDefault(x => x.ID == CAB.scrn_material);
                            MAT2 = LstDBMat.SingleOrDefault(x => x.ID == CAB.scrn_insulation);
                            // The screen layer takes the conductor's cndr_rc as its Rc.
                            Rc = CAB.cndr_rc;
                            break;
                        case "Armour":
                            R = CAB.armr_r;
                            L = CAB.armr_l;
                            C = CAB.armr_c;
                            Dm1 = CAB.armr_d;
                            Sm1 = CAB.armr_s;
                            // Same pattern one layer out: armour diameter minus the screen's outer
                            // edge. Example: armr_d=40, scrn_d=30, scrn_t=2 gives Tm=(40−34)/2=3.
                            Tm = (Dm1 - (CAB.scrn_d + 2 * CAB.scrn_t)) / 2;
                            Tc = CAB.armr_t;
                            MAT1 = LstDBMat.SingleOrDefault(x => x.ID == CAB.armr_material);
                            MAT2 = LstDBMat.SingleOrDefault(x => x.ID == CAB.armr_insulation);
                            Rc = 0;
                            break;
                        // Any other ScreenPart text zeroes the values and skips both material
                        // lookups; Description and Price are still set.
                        default:
                            R = 0;
                            L = 0; ;
                            C = 0;
                            Dm1 = 0;
                            Sm1 = 0;
                            Tc = 0;
                            MAT1 = null;
                            MAT2 = null;
                            break;
                    }

                    // For cables, the insulation material fills the covering group (IdCov, Cov,
                    // RhoC, EpsrC).
                    if (MAT1 != null)
                    {
                        IdCond1 = MAT1.ID;
                        Cond1 = MAT1.Description;
                        Rho1 = MAT1.Rho;
                        AlphaRho1 = MAT1.AlphaRho;
                        Mur1 = MAT1.Mur;
                    }
                    if (MAT2 != null)
                    {
                        IdCov = MAT2.ID;
                        Cov = MAT2.Description;
                        RhoC = MAT2.Rho;
                        EpsrC = MAT2.Epsr;
                    }
                    Price = CAB.Price;
                }
            }

            // Overhead lines are the only type that fills the second-conductor values and G. Tm
            // and Tc stay 0, and no covering material is read.
            if (Lnk_Typ == 4)
            {
                Typ = Lnk_Typ;
                LINE = LstDBLine.SingleOrDefault(x => x.ID == IdCL);
                Lib = 3;//Belongs to Overheads LIB
                if (LINE != null)
                {
                    Description = LINE.Description;
                    // bndl_n is cast to int, so any fraction is dropped from Nb, while the DbEq
                    // formula below uses the unrounded bndl_n.
                    Nb = (int)LINE.bndl_n;
                    // With no bundle diameter, the larger of the two conductor diameters is used
                    // as DbEq.
                    if (LINE.bndl_D == 0)
                    {
                        DbEq = Math.Max(LINE.cndr_d1, LINE.cndr_d2);
                    }
                    else
                    {
                        // Otherwise DbEq = D·(n·d/D)^(1/n), where d is the larger conductor
                        // diameter. Example: n=2, d=0.03, D=0.4 gives n·d/D=0.15, a root of
                        // ≈0.387, and DbEq≈0.155. With n=1 the formula reduces to d.
                        DbEq = LINE.bndl_D * Math.Pow(LINE.bndl_n * (Math.Max(LINE.cndr_d1, LINE.cndr_d2) / LINE.bndl_D), 1.0 / LINE.bndl_n);
                    }
                    Dm1 = LINE.cndr_d1;
                    Sm1 = LINE.cndr_s1;
                    Dm2 = LINE.cndr_d2;
                    Sm2 = LINE.cndr_s2;

                    // cndr_material1 and cndr_material2 fill separate groups (Cond1 and Cond2),
                    // each with its own ID, resistivity, temperature coefficient and Mur.
                    MAT1 = LstDBMat.SingleOrDefault(x => x.ID == LINE.cndr_material1);
                    if (MAT1 != null)
                    {
                        IdCond1 = MAT1.ID;
                        Cond1 = MAT1.Description;
                        Rho1 = MAT1.Rho;
                        AlphaRho1 = MAT1.AlphaRho;
                        Mur1 = MAT1.Mur;
                    }

                    MAT2 = LstDBMat.SingleOrDefault(x => x.ID == LINE.cndr_material2);
                    if (MAT2 != null)
                    {
                        IdCond2 = MAT2.ID;
                        Cond2 = MAT2.Description;
                        Rho2 = MAT2.Rho;
                        AlphaRho2 = MAT2.AlphaRho;
                        Mur2 = MAT2.Mur;
                    }

                    
                    R = LINE.cndr_r;
                    L = LINE.cndr_l;
                    C = LINE.cndr_c;
                    G = LINE.cndr_g;
                    Price = LINE.Price;
                }
            }

            // Short-circuit records have only conductor and screen parts, and there is no armour
            // case.
            if(Lnk_Typ == 5 || Lnk_Typ == 6)
            {
                Typ = Lnk_Typ;
                SC = LstDBSC.SingleOrDefault(Mat => Mat.ID == IdCL);
                Lib = 4;//Belongs to Short Circuits LIB
                Nb = 1;
                // The part name is stored even when no record matches, unlike on the cable branch.
                this.ScreenPart = ScreenPart;
                if (SC != null)
                {
                    Description = SC.Description;
                    switch (ScreenPart)
                    {
                        case "Conductor":
                            R = SC.cndr_r;
                            L = SC.cndr_l;
                            C = SC.cndr_c;
                            Dm1 = SC.cndr_d;
                            Sm1 = SC.cndr_s;
                            // Tc comes from cndr_ir; the screen case below subtracts 2·cndr_ir
                            // from the screen diameter.
                            Tc = SC.cndr_ir;
                            // Same ring formula as type 2 but with no solid tolerance: an area at
                            // or above the full disc clamps the root to 0, giving Tm=Dm1/2.
                            // Example: Dm1=10, Sm1=50 gives Tm≈1.99.
                            Tm = 0.5 * (Dm1 - Math.Sqrt(Math.Max(Math.Pow(Dm1, 2) - 4 * Sm1 / Math.PI, 0)));
                            MAT1 = LstDBMat.SingleOrDefault(x => x.ID == SC.cndr_material);
                            MAT2 = LstDBMat.SingleOrDefault(x => x.ID == SC.cndr_insulation);
                            // Index 1–3 picks one stored Rc/Ac pair; any other Index leaves both
                            // at 0.
                            if (Index == 1)
                            { 
                                Rc = SC.cndr_r1;
                                Ac = SC.cndr_a1;
                            }
                            if (Index == 2)
                            {
                                Rc = SC.cndr_r2;
                                Ac = SC.cndr_a2;
                            }
                            if (Index == 3)
                            {
                                Rc = SC.cndr_r3;
                                Ac = SC.cndr_a3;
                            }
                            break;
                        case "Screen":
                            R = SC.scrn_r;
                            L = SC.scrn_l;
                            C = SC.scrn_c;
                            Dm1 = SC.scrn_d;
                            Sm1 = SC.scrn_s;
                            // Example: Dm1=30, cndr_ir=12 gives Tm=(30−24)/2=3. The screen part
                            // sets neither Rc nor Ac.
                            Tm = (Dm1-2*SC.cndr_ir)/2;
                            Tc = SC.scrn_t;
                            MAT1 = LstDBMat.SingleOrDefault(x => x.ID == SC.scrn_material);
                            MAT2 = LstDBMat.SingleOrDefault(x => x.ID == SC.scrn_insulation);
                            break;
                        // Any other part zeroes the values and skips both materials, so DbEq below
                        // becomes 0.
                        default:
                            R = 0;
                            L = 0; ;
                            C = 0;
                            Dm1 = 0;
                            Sm1 = 0;
                            Tc = 0;
                            MAT1 = null;
                            MAT2 = null;
                            break;
                    }
                    
                    
                    // Computed after the switch, so it uses whichever part was chosen. Tc is added
                    // on both sides: Dm1=20, Tc=1.5 gives 23.
                    DbEq = Dm1 + 2 * Tc;

                    if (MAT1 != null )
                    {
                        IdCond1 = MAT1.ID;
                        Cond1 = MAT1.Description;
                        Rho1 = MAT1.Rho;
                        AlphaRho1 = MAT1.AlphaRho;
                        Mur1 = MAT1.Mur;
                    }
                    
                    // The insulation material fills the covering group, as on the cable branch.
                    if (MAT2 != null)
                    {
                        IdCov = MAT2.ID;
                        Cov = MAT2.Description;
                        RhoC = MAT2.Rho;
                        EpsrC = MAT2.Epsr;
                    }

                    Price = SC.Price;
                }
            }


        }
        



        /// <summary>
        /// No handler can be attached while the constructor runs, so the setter calls made there
        /// raise nothing.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name when at least one handler is attached, and
        /// does nothing otherwise.
        /// </summary>
        private void OnPropertyChanged(string PropName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropName));
            }
        }

        /// <summary>
        /// Set to 1 for conductor and short-circuit types and to the truncated bndl_n for overhead
        /// lines; it stays 0 for cables.
        /// </summary>
        public int Nb
        {
            get
            {
                return miNb;
            }

            set
            {

                miNb = value;
                OnPropertyChanged("Nb");
            }
        }

        /// <summary>
        /// The constructor never assigns Nc, so it stays 0 until a caller sets it.
        /// </summary>
        public int Nc
        {
            get
            {
                return miNc;
            }

            set
            {
                miNc = value;
                OnPropertyChanged("Nc");
            }
        }
        /// <summary>
        /// Records which library filled the values: 1 conductors, 2 cables, 3 overhead lines, 4
        /// short circuits.
        /// </summary>
        public int Lib
        {
            get
            {
                return miLib;
            }


            set
            {
                miLib = value;
                OnPropertyChanged("Lib");
            }
        }



        public string Description
        {
            get
            {
                return msDescription;
            }


            set
            {
                msDescription = value;
                OnPropertyChanged("Description");
            }
        }



        /// <summary>
        /// Holds Lnk_Typ for types 0–6; for any other type the constructor assigns nothing and Typ
        /// stays 0.
        /// </summary>
        public int Typ
        {
            get
            {
                return miTyp;
            }


            set
            {
                miTyp = value;
                OnPropertyChanged("Typ");
            }
        }



        public int IdCond1
        {
            get
            {
                return miIdCond1;
            }


            set
            {
                miIdCond1 = value;
                OnPropertyChanged("IdCond1");
            }
        }

        /// <summary>
        /// Only the overhead-line branch sets IdCond2 and the rest of the Cond2 group.
        /// </summary>
        public int IdCond2
        {
            get
            {
                return miIdCond2;
            }


            set
            {
                miIdCond2 = value;
                OnPropertyChanged("IdCond2");
            }
        }

        public int IdCov
        {
            get
            {
                return miIdCov;
            }


            set
            {
                miIdCov = value;
                OnPropertyChanged("IdCov");
            }
        }

        public double Dm1
        {
            get
            {
                return mdDm1;
            }


            set
            {
                mdDm1 = value;
                OnPropertyChanged("Dm1");
            }
        }

        public double Dm2
        {
            get
            {
                return mdDm2;
            }


            set
            {
                mdDm2 = value;
                OnPropertyChanged("Dm2");
            }
        }

        /// <summary>
        /// Derived per branch: Dm1 for conductors, the bundle formula for overhead lines, Dm1+2·Tc
        /// for short circuits; it stays 0 for cables.
        /// </summary>
        public double DbEq
        {
            get
            {
                return mdDbEq;
            }


            set
            {
                mdDbEq = value;
                OnPropertyChanged("DbEq");
            }
        }


        public double Sm1
        {
            get
            {
                return mdSm1;
            }


            set
            {
                mdSm1 = value;
                OnPropertyChanged("Sm1");
            }
        }

        public double Sm2
        {
            get
            {
                return mdSm2;
            }


            set
            {
                mdSm2 = value;
                OnPropertyChanged("Sm2");
            }
        }

        /// <summary>
        /// Layer thickness, derived from diameters or area rather than copied, except on the
        /// conductor branch, where cable layers compute it from diameters.
        /// </summary>
        public double Tm
        {
            get
            {
                return mdTm;
            }


            set
            {
                mdTm = value;
                OnPropertyChanged("Tm");
            }
        }

        public double Tc
        {
            get
            {
                return mdTc;
            }


            set
            {
                mdTc = value;
                OnPropertyChanged("Tc");
            }
        }

        public string Cond1
        {
            get
            {
                return msCond1;
            }


            set
            {
                msCond1 = value;
                OnPropertyChanged("Cond1");
            }
        }

        public double Rho1
        {
            get
            {
                return mdRho1;
            }


            set
            {
                mdRho1 = value;
                OnPropertyChanged("Rho1");
            }
        }

        public double AlphaRho1
        {
            get
            {
                return mdAlphaRho1;
            }


            set
            {
                mdAlphaRho1 = value;
                OnPropertyChanged("AlphaRho1");
            }
        }

        public string Cond2
        {
            get
            {
                return msCond2;
            }


            set
            {
                msCond2 = value;
                OnPropertyChanged("Cond2");
            }
        }

        public double Rho2
        {
            get
            {
                return mdRho2;
            }


            set
            {
                mdRho2 = value;
                OnPropertyChanged("Rho2");
            }
        }

        public double AlphaRho2
        {
            get
            {
                return mdAlphaRho2;
            }


            set
            {
                mdAlphaRho2 = value;
                OnPropertyChanged("AlphaRho2");
            }
        }

        public double Mur1
        {
            get
            {
                return mdMur1;
            }


            set
            {
                mdMur1 = value;
                OnPropertyChanged("Mur1");
            }
        }

        public double Mur2
        {
            get
            {
                return mdMur2;
            }


            set
            {
                mdMur2 = value;
                OnPropertyChanged("Mur2");
            }
        }


        public string Cov
        {
            get
            {
                return msCov;
            }


            set
            {
                msCov = value;
                OnPropertyChanged("Cov");
            }
        }

        public double RhoC
        {
            get
            {
                return mdRhoC;
            }


            set
            {
                mdRhoC = value;
                OnPropertyChanged("RhoC");
            }
        }

        public double EpsrC
        {
            get
            {
                return mdEpsrC;
            }


            set
            {
                mdEpsrC = value;
                OnPropertyChanged("EpsrC");
            }
        }
        public decimal Price
        {
            get
            {
                return mdPrice;
            }


            set
            {
                mdPrice = value;
                OnPropertyChanged("Price");
            }
        }
        public double R
        {
            get
            {
                return mdR;
            }


            set
            {
                mdR = value;
                OnPropertyChanged("R");
            }
        }

        public double L
        {
            get
            {
                return mdL;
            }


            set
            {
                mdL = value;
                OnPropertyChanged("L");
            }
        }

        public double C
        {
            get
            {
                return mdC;
            }


            set
            {
                mdC = value;
                OnPropertyChanged("C");
            }
        }

        /// <summary>
        /// Only the overhead-line branch assigns G.
        /// </summary>
        public double G
        {
            get
            {
                return mdG;
            }


            set
            {
                mdG = value;
                OnPropertyChanged("G");
            }
        }

        /// <summary>
        /// Set from cndr_rc for cable conductor and screen, 0 for armour, and from the chosen Index
        /// pair for short-circuit conductors.
        /// </summary>
        public double Rc
        {
            get
            {
                return mdRc;
            }


            set
            {
                mdRc = value;
                OnPropertyChanged("Rc");
            }
        }

        /// <summary>
        /// Assigned only for a short-circuit conductor with Index 1, 2 or 3.
        /// </summary>
        public double Ac
        {
            get
            {
                return mdAc;
            }


            set
            {
                mdAc = value;
                OnPropertyChanged("Ac");
            }
        }

        /// <summary>
        /// Filled by the constructor only for types 5 and 6.
        /// </summary>
        public string ScreenPart
        {
            get
            {
                return sScreenPart;
            }


            set
            {
                sScreenPart = value;
                OnPropertyChanged("ScreenPart");
            }
        }


    }
}
