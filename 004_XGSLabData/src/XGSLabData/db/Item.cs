/*
 * Holds two row types whose backing fields are set through the base class's SetProperty. ZItems
 * carries a point (X, Y, Z) with its element and conductor. It keeps an added impedance as Z_Re
 * and Z_Im, exposed as the complex Zadd, plus results V, PhiV, I, PhiI, a threshold Vth and a
 * Triggered flag. ZItems rows come from three Create overloads, or from the copy constructor,
 * which copies from a shallow MemberwiseClone. Background carries a start point, an end point, a
 * group with its order and an optional CAD id.
 */
using PRIROBEXLibrary.Classes;
using System;
using System.Linq.Expressions;
using System.Numerics;
using System.Runtime.InteropServices;
using XGSLabGlobals;

namespace XGSLabData.db
{
    // Da questa classe NON serve un esportazione perchè le uniche info che sono degli elementi
    // della carta originale sono X,Y e Z che sono fornite da XL insieme al campo RFT
    public class ZItems : NotifyPropertyChangedBase
    {
        /// <summary>
        /// These are the backing fields for the properties below, and only they go through
        /// SetProperty. IDConductor, Z0 and Element are plain auto-properties.
        /// </summary>
        private int _ID;
        private int _IDProject;
        private int _IDElement;
        private int _IDSpan;
        private string _Alias;
        private string _Type;
        private double _X;
        private double _Y;
        private double _Z;
        private double _Z_Re;
        private double _Z_Im;
        private double _V;
        private double _PhiV;
        private double _I;
        private double _PhiI;
        private string _Tag;
        private double _Vth;
        private bool _Triggered;


        public ZItems()
        {
        }

        public ZItems(ZItems another)
        {
            // Copies another through a shallow clone. All of ZItems' own fields are value types or
            // strings, so the new row shares no changeable state with another.
            ZItems record = (ZItems)another.Clone();

            PRIROBEXLibrary.Classes.EntityHelper.CopyPropertiesTo(record, this);
        }

        /// <summary>
        /// Zadd is rebuilt from Z_Re and Z_Im on every read and is not stored; for example, Z_Re =
        /// 3 and Z_Im = 4 give 3 + 4i.
        /// </summary>
        public Complex Zadd => new Complex(Z_Re, Z_Im);
        /// <summary>
        /// Complex.Phase is in radians within (-π, π], so Z_Re = 1 and Z_Im = 1 give π/4 before
        /// UtilRad.RadtoDegree is applied. Z_Re = 0 and Z_Im = 0 give a phase of 0.
        /// </summary>
        public double ZaddPhaseGrad => UtilRad.RadtoDegree(new Complex(Z_Re, Z_Im).Phase);

        public int IDConductor { get; set; }
        public bool Z0 { get; set; }

        /// <summary>
        /// Builds a row without results: V, PhiV, I, PhiI and Triggered keep their defaults of 0
        /// and false, and ID, IDProject and IDSpan stay 0.
        /// </summary>
        public static ZItems Create(int idelement, int idconductor, string alias, string type,
                                    string tag, double x, double y, double z, double zRe, double zIm, double vth, bool z0)
        {
            var newItem = new ZItems
            {
                IDElement = idelement,
                IDConductor = idconductor,
                Alias = alias,
                Type = type,
                Tag = tag,
                X = x,
                Y = y,
                Z = z,
                Z_Re = zRe,
                Z_Im = zIm,
                Vth = vth,
                Z0 = z0
            };

            return (newItem);
        }

        /// <summary>
        /// Ritorna l'elemento associato con Z0 corretto a seconda che siano accesi/spenti.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="oCond"></param>
        /// <param name="oEl"></param>
        /// <returns></returns>
        public static ZItems Create(ZItems item, Conductors oCond, Elements oEl)
        {
            // Copies item, then takes IDElement and IDConductor from oEl. oEl is read here, before
            // the null test below, so it must not be null. A null oCond keeps the Z0 copied from
            // item.
            var newItem = new ZItems(item)
            {
                IDElement = oEl.ID,
                IDConductor = oEl.C
            };

            if (oCond != null && oEl != null)
            {
                // An oEl.se of 1 or 2 takes oCond.el_Z0s, and -1 takes oCond.el_Z0e. Any other
                // value, such as 0, leaves the Z0 copied from item.
                if (oEl.se == 1 || oEl.se == 2)
                    newItem.Z0 = oCond.el_Z0s;
                if (oEl.se == -1)
                    newItem.Z0 = oCond.el_Z0e;
            }
            return (newItem);
        }

        /// <summary>
        /// Same as the first overload, but also sets V, PhiV, I, PhiI and Triggered from the
        /// arguments.
        /// </summary>
        public static ZItems Create(int idelement, int idconductor, string alias, string type,
                                string tag, double x, double y, double z, double zRe, double zIm, double vth,
                                double dV, double dPhiV, double dI, double dPhiI, bool triggered, bool z0)
        {
            var newItem = new ZItems
            {
                IDElement = idelement,
                IDConductor = idconductor,
                Alias = alias,
                Type = type,
                Tag = tag,
                X = x,
                Y = y,
                Z = z,
                Z_Re = zRe,
                Z_Im = zIm,
                V = dV,
                PhiV = dPhiV,
                I = dI,
                PhiI = dPhiI,
                Vth = vth,
                Triggered = triggered,
                Z0 = z0
            };

            return (newItem);
        }

        public object Clone()
        {
            // MemberwiseClone copies each field into a distinct ZItems. Its strings are shared,
            // which is harmless because strings cannot be changed.
            return this.MemberwiseClone(); // shallow copy
        }

        public int ID
        {
            set { SetProperty(ref _ID, value); }
            get => _ID;
        }

        public int IDProject
        {
            set => SetProperty(ref _IDProject, value);
            get => _IDProject;
        }

        public int IDElement
        {
            set { SetProperty(ref _IDElement, value); }
            get => _IDElement;
        }

        public int IDSpan
        {
            set { SetProperty(ref _IDSpan, value); }
            get => _IDSpan;
        }

        public string Alias
        {
            set { SetProperty(ref _Alias, value); }
            get { return _Alias; }
        }

        public string Type
        {
            set { SetProperty(ref _Type, value); }
            get { return _Type; }
        }

        public double X
        {
            set { SetProperty(ref _X, value); }
            get { return _X; }
        }

        public double Y
        {
            set { SetProperty(ref _Y, value); }
            get { return _Y; }
        }

        public double Z
        {
            set  { SetProperty(ref _Z, value); }
            get { return _Z; }
        }

        public double Z_Re
        {
            set { SetProperty(ref _Z_Re, value); }
            get { return _Z_Re; }
        }

        public double Z_Im
        {
            set { SetProperty(ref _Z_Im, value); }
            get { return _Z_Im; }
        }

        public double V
        {
            set { SetProperty(ref _V, value); }
            get { return _V; }
        }

        public double PhiV
        {
            set { SetProperty(ref _PhiV, value); }
            get { return _PhiV; }
        }

        public double I
        {
            set { SetProperty(ref _I, value); }
            get { return _I; }
        }

        public double PhiI
        {
            set { SetProperty(ref _PhiI, value); }
            get { return _PhiI; }
        }

        public string Tag
        {
            set { SetProperty(ref _Tag, value); }
            get { return _Tag; }
        }

        public double Vth
        {
            set { SetProperty(ref _Vth, value); }
            get { return _Vth; }
        }

        public bool Triggered
        {
            set { SetProperty(ref _Triggered, value); }
            get { return _Triggered; }
        }

        /// <summary>The element the row belongs to (IDElement, the element's idx as BVN.O(item, cn, ...) stores it), under the name BVN.TagsImpedances reads.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int idxElement { get => IDElement; set => IDElement = value; }
        /// <summary>The kind of element the row belongs to (BVN.TagsImpedances reads the conductor rows, EnumElemType.Conductor).</summary>
        public string Element { get; set; }
    }



    /// <summary>
    /// A background line from (Xs, Ys, Zs) to (Xe, Ye, Ze), carrying IDGroup and GroupOrder. Every
    /// stored field except Enabled goes through SetProperty.
    /// </summary>
    public class Background : NotifyPropertyChangedBase
    {
        private int _ID;
        private int _IDProject;
        private double _Xs;
        private double _Ys;
        private double _Zs;
        private double _Xe;
        private double _Ye;
        private double _Ze;
        private int _IDGroup;
        private int _GroupOrder;
        /// <summary>
        /// _IdCad is nullable, so a background without a CAD id holds null rather than 0.
        /// </summary>
        private int? _IdCad;

        public Background()
        {
        }

        public int ID
        {
            set { SetProperty(ref _ID , value); }
            get => _ID ;
        }

        public int IDProject
        {
            set { SetProperty(ref _IDProject , value); }
            get => _IDProject ;
        }

        public double Xs
        {
            set => SetProperty(ref _Xs , value);
            get => _Xs ;
        }

        public double Ys
        {
            set { SetProperty(ref _Ys , value); }
            get => _Ys ;
        }

        public double Zs
        {
            set { SetProperty(ref _Zs , value); }
            get => _Zs ;
        }

        public double Xe
        {
            set { SetProperty(ref _Xe , value); }
            get => _Xe ;
        }

        public double Ye
        {
            set => SetProperty(ref _Ye , value);
            get => _Ye ;
        }

        public double Ze
        {
            set { SetProperty(ref _Ze , value); }
            get => _Ze ;
        }

        public int IDGroup
        {
            set { SetProperty(ref _IDGroup , value); }
            get => _IDGroup ;
        }

        public int GroupOrder
        {
            set { SetProperty(ref _GroupOrder , value); }
            get => _GroupOrder ;
        }

        public int? IdCad
        {
            set { SetProperty(ref _IdCad , value); }
            get => _IdCad ;
        }
        // Whether the background is drawn and saved to the CAD (the CAD manager's save takes the enabled ones), as Shape3D.Enabled.
        public bool? Enabled { get; set; }
    }

}
