using System;
using System.Collections.Generic;
using System.Linq;
using XGSLabData.db;
using XGSLabGlobals.Const;
using XGSLabGlobals.Enums;
using System.Diagnostics;
using A;

namespace XGSLabMech
{
    /// <summary>
    /// rappresentazione meccanica del cavo
    /// </summary>
    public class CableMechSection : LibMechanicalData
    {
        public enum CrossSectionType : int
        {
            Annular = 0,//sezione anulare
            SolidCircular,//sezione circolare piena
            Tubular,//sezione tubolare
            SolidRectangular,//sezione rettangolare piena
            HollowRectangular,//sezione rettangolare cava
        }
        #region Variabili di classe
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        CrossSectionType mCrossSecType;//sezione del singolo elemento
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        MechDataBundleArrang mBundleDir;//disposizione del bundle
        //variabili sola lettura
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double mE;//modulo di young
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double mYieldPointStress;//tensione di snervamento
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double mMm;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double mSecArea;//area
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double mJm_xx;//Jparziale
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double mJm_yy;//Jparziale
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double mJs;//Jtotale=Js
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        double mWm_xx;//modulo di resistenza a f.ne
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        double mWm_yy;//modulo di resistenza a f.ne
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double mWs;//modulo di resistenza torsionale
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double mSubCondNum = 1;//numero di sottoconduttori del parziale-1 oppure 2 o 3 o 4
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double? mDext = null;//diametro esterno della sottosezione circolare del parziale
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double? mRectH = null;//base della sottosezione rettangolare del parziale
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double? mRectB = null;//altezza della sottosezione rettangolare del parziale
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double? mThickn = null;//spessore parete della sottosezione del parziale se tubolare
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double? mClearance = null;//distanza tra i sottoconduttori del parziale
        #endregion Fine-Variabili di classe
        #region Costruttori
        /// <summary>
        /// utilizzato quando ho già la riga corrispondente della libreria dei dati meccanici
        /// </summary>
        public CableMechSection(GsDataEntities db, int index, int bundleNum = 0)
        {
            // Only rows already loaded into the context's Local view are seen, so index refers to
            // that in-memory order, not to a key. An index out of range throws before the null
            // check.
            List<LibMechanicalData> mechDataList = db.LibMechanicalData.Local.ToList();
            LibMechanicalData mechData = mechDataList[index];


            // A null row returns early, leaving every readonly value at its initializer: zero,
            // SubCondNum 1 and null dimensions.
            if (mechData == null) { return; }
            //#################################################variabili assegnate a prescindere dal tipo di sezione####################
            mYieldPointStress = mechData.mchn_fy;
            mE = mechData.mchn_E;
            //*#################################################################
            mMm = mechData.mchn_w;
            // bndl_n is the sub-conductor count. Its value decides whether a clearance and an
            // arrangement are read.
            mSubCondNum = mechData.bndl_n;
            mSecArea = mechData.mchn_s;
            //##       se il bundle è composto da un unico sottoconduttore la distanza tra i sottoconduttori è ==0
            if (SubCondNum < 2)
                mClearance = 0;
            else//La proprietà mechData.bndl_cs =  _cond.CondBundleConductorDistance
            {
                // Library distances are in millimetres. Every linear dimension here is stored in
                // metres.
                mClearance = mechData.bndl_cs * 0.001;//in m
                // With a single sub-conductor the arrangement is not assigned and keeps the enum's
                // default value, which Js, Ws and the Wm values then use.
                BundleSectionDirSelected = (MechDataBundleArrang)mechData.bndl_arrng;
            }

            //se sezione tonda
            if (mechData.IdCondType2 == 0)
            {                
                mDext = mechData.mchn_d * 0.001;//in m
                mRectH = null;
                mRectB = null;
                //se sezione tonda piena
                if (mechData.IdCondType3 == 0)
                {
                    // CrossSecTypeSelected must be set before Calcola_Jm runs, because the switch
                    // there depends on it. Type codes other than 0 and 2 leave it at Annular, and
                    // then Calcola_Jm throws.
                    CrossSecTypeSelected = CrossSectionType.SolidCircular;
                    mThickn = null;
                }
                //se sezione tonda cava
                else if (mechData.IdCondType3 == 2)
                {
                    CrossSecTypeSelected = CrossSectionType.Tubular;
                    double areaCerchio = (Math.PI / 4 * Math.Pow(mechData.mchn_d, 2));
                    // Wall thickness comes from the outer circle area minus the stored section
                    // area, which gives the inner diameter. For example d = 30 mm and s = 200 mm²
                    // give an inner diameter of about 25.3 mm and a thickness of about 2.35 mm,
                    // stored in metres. Abs keeps the root real when s exceeds the circle area.
                    mThickn = 0.5 * (mechData.mchn_d - Math.Sqrt(4 * Math.Abs(areaCerchio - mechData.mchn_s) / Math.PI))/1000; //in m
                }
            }
            //se sezione rettangolare, piena o cava
            else if (mechData.IdCondType2 == 1)
            {                
                mRectH = mechData.mchn_b * 0.001;//in m
                mRectB = mechData.mchn_c * 0.001;//in m
                mDext = null;
                //se sezione rettangolare piena
                if (mechData.IdCondType3 == 0)
                {
                    CrossSecTypeSelected = CrossSectionType.SolidRectangular;
                    mThickn = null;
                }
                else if (mechData.IdCondType3 == 2)
                {
                    CrossSecTypeSelected = CrossSectionType.HollowRectangular;
                    // Thickness solves (b−2t)(c−2t) = b·c − s for the smaller root, in
                    // millimetres, and is then converted to metres.
                    mThickn = CalcolaESpessore(mechData.mchn_b, mechData.mchn_c, mechData.mchn_s) * 0.001;//in m;
                }
            }
            //####################variabili della sezione assi di riferimento x e y della resistenza flettente
            mJm_xx = Calcola_Jm(true);
            mJm_yy = Calcola_Jm(false);
            // The torsional J and W follow the bundle arrangement. AN uses the x axis, and any
            // other arrangement uses y.
            if (BundleSectionDirSelected.Equals(MechDataBundleArrang.AN))
            {
                mJs = Jm_xx;
                mWs = Calcola_W(true);
            }
            else
            {
                mJs = Jm_yy;
                mWs = Calcola_W(false);
            }
            //inizializzazione Wm_xx e Wm_yy per il sottoconduttore singolo                
            Calcola_Wm_xx_yy(bundleNum, false);
            #endregion Fine Costruttori
        }
        #region GETTER/SETTER
        public CrossSectionType CrossSecTypeSelected
        {
            get => mCrossSecType;
            set => mCrossSecType = value;
        }
        public MechDataBundleArrang BundleSectionDirSelected
        {
            get => mBundleDir;
            set => mBundleDir = value;
        }
        public double E
        {
            get => mE;
        }
        public double YieldPointStress
        {
            get => mYieldPointStress;
        }
        public double Mm
        {
            get => mMm;
        }

        public double SubCondNum
        {
            get => mSubCondNum;
        }

        public double? Dext
        {
            get => mDext;
        }

        public double? RectH
        {
            get => mRectH;
        }

        public double? RectB
        {
            get => mRectB;
        }

        public double? Thickn
        {
            get => mThickn;
        }

        public double? Clearance
        {
            get => mClearance;
        }

        public double SecArea
        {
            get => mSecArea;
        }

        public double Jm_xx
        {
            get => mJm_xx;
        }

        public double Jm_yy
        {
            get => mJm_yy;
        }

        public double Js
        {
            get => mJs;
        }

        public double Wm_xx
        {
            get => mWm_xx;
            set => mWm_xx = value;
        }

        public double Wm_yy
        {
            get => mWm_yy;
            set => mWm_yy = value;
        }

        public double Ws
        {
            get => mWs;
        }
        #endregion Fine-GETTER/SETTER
        #region Metodi
        #region Metodi calcolo costanti caratteristiche della sezione per una singola imbaratura a cluster
        #region Metodi Costanti Caratteristiche
        /// <summary>
        /// calcola il Jm,xx o Jm,yy in m^4 in funzione della sezione e dell'asse di giacitura della sezione
        /// </summary>
        /// <returns><Jxx>della sezione<Jxx>\n
        /// <Jyy>della sezione<Jyy>
        /// </returns>
        double Calcola_Jm(bool asseX)//sezione rettangolare
        {
            //restituisce Jxx o Jyy
            switch (this.CrossSecTypeSelected)
            {
                case CrossSectionType.SolidCircular:
                    //cerchio pieno
                    return Math.PI * Math.Pow(this.Dext.Value, 4) / 64;
                case CrossSectionType.Tubular:
                    //cerchio cavo con spessore parete= mThickn
                    double rEst = 0.5 * this.Dext.Value;
                    // The inner radius is half of the outer diameter minus two wall thicknesses.
                    double rInt = 0.5 * (this.Dext.Value - (2 * this.Thickn.Value));
                    return Math.PI / 4 * (Math.Pow(rEst, 4) - Math.Pow(rInt, 4));
                case CrossSectionType.SolidRectangular:
                    //rettangolo pieno
                    if (asseX)                    
                        return Math.Pow(this.RectH.Value, 3) * this.RectB.Value / 12;
                    return Math.Pow(this.RectB.Value, 3) * this.RectH.Value / 12;
                case CrossSectionType.HollowRectangular:
                    //rettangolo cavo con spessore parete= mThickn
                    double _Jm_xx = 0;
                    double _Jm_yy = 0;
                    if (asseX)
                    {
                        _Jm_xx = Math.Pow(this.RectH.Value, 3) * this.RectB.Value / 12;
                        _Jm_yy = Math.Pow(this.RectH.Value - 2 * this.Thickn.Value, 3) * (this.RectB.Value - 2 * this.Thickn.Value) / 12;
                    }
                    else
                    {
                        _Jm_xx = Math.Pow(this.RectB.Value, 3) * this.RectH.Value / 12;
                        _Jm_yy = Math.Pow(this.RectB.Value - 2 * this.Thickn.Value, 3) * (this.RectH.Value - 2 *this.Thickn.Value) / 12;
                    }
                    // For a hollow rectangle the outer rectangle's moment minus the inner void's
                    // moment gives the moment about the requested axis. Despite their names, the
                    // two locals hold the outer and inner terms.
                    return _Jm_xx - _Jm_yy;
                default:
                    throw new  Exception(KFX.O(171054));
            }
        }

        /// <summary>
        /// Il modulo di resistenza rispetto all'asse sotteso 
        /// </summary>
        /// <param name="asseX"> asse xx o asse yy per cui calcolo il modulo di resistenza </param>
        /// <returns> </returns>
        double Calcola_W(bool asseX)
        {
            switch (this.CrossSecTypeSelected)
            {
                case CrossSectionType.SolidCircular:
                    // For round sections the asseX flag is ignored, because the x and y moments
                    // are equal.
                    return Jm_xx / (0.5 * (double)this.Dext);
                case CrossSectionType.Tubular:
                    return Jm_xx / (0.5 * (double)this.Dext );
                case CrossSectionType.SolidRectangular:
                    if (asseX)
                        return Jm_xx / (0.5 * (double)this.RectH);
                    return Jm_yy / (0.5 * (double)this.RectB);
                case CrossSectionType.HollowRectangular:
                    if (asseX)
                        return Jm_xx / (0.5 * (double)this.RectH);
                    return Jm_yy / (0.5 * (double)this.RectB);
                default:
                    throw new Exception(KFX.O(171167));
            }
        }
        #endregion Fine-Metodi Costanti Caratteristiche
        #region Altri metodi
        /// <summary>
        /// calcola il modulo di resistenza dell'insieme dei sottoconduttori rispetto all'asse richiesto
        /// </summary>
        double Calcola_J(bool asseX, bool bundle, int n = 0)
        {                      
            switch (this.CrossSecTypeSelected)
            {
                case CrossSectionType.SolidCircular:
                    //cerchio pieno
                    return this.SubCondNum * this.Jm_xx/ (0.5 * (double)this.Dext);
                case CrossSectionType.Tubular:
                    //cerchio cavo con spessore parete= mThickn
                   return this.SubCondNum * this.Jm_xx / (0.5 * (double)this.Dext);
                case CrossSectionType.SolidRectangular:
                    //rettangolo pieno
                    double W = 1;
                    if (asseX)
                    {
                        // The tabulated bundle factor applies only when the bundle flag is set, n
                        // > 1 and there are 2 to 4 sub-conductors. Otherwise the moduli are simply
                        // summed.
                        if (bundle && n > 1 && (int)this.SubCondNum < 5 && (int)this.SubCondNum > 1)
                            W = CalcolaWBundle((int)this.SubCondNum, (double)this.RectH, (double)this.RectB);
                        else
                            W = this.SubCondNum * this.Jm_xx/ (0.5 *(double)this.RectH);
                    }
                    else
                    {
                        if (bundle && n > 1 && (int)this.SubCondNum < 5 && (int)this.SubCondNum > 1)
                            W = CalcolaWBundle((int)this.SubCondNum, (double)this.RectH, (double)this.RectB);
                        else
                            W= this.SubCondNum * this.Jm_yy / (0.5 * (double)this.RectB);
                    }
                    return W;
                case CrossSectionType.HollowRectangular:
                    //rettangolo cavo con spessore parete= mThickn
                    if (asseX)
                        return this.SubCondNum * this.Jm_xx/ (0.5 * (double)this.RectH);
                    return this.SubCondNum * this.Jm_yy/ (0.5 * (double)this.RectB);
                default:
                    throw new Exception(KFX.O(171309));
            }
        }

        /// <summary>
        /// Only the axis chosen by the arrangement may use the bundle formula. The other axis
        /// always uses the plain sum.
        /// </summary>
        public void Calcola_Wm_xx_yy(int n, bool bn)
        {
            if (this.BundleSectionDirSelected.Equals(MechDataBundleArrang.AN))
            {
                Wm_xx = Calcola_J(true,bn,n);
                Wm_yy = Calcola_J(false,false,n);
            }
            else
            {
                Wm_xx = Calcola_J(true,false,n);
                Wm_yy = Calcola_J(false,bn,n);
            }
        }

        internal static double CalcolaESpessore(double a, double b, double c)
        {
            // The discriminant (a+b)² − 4c is negative when the stored area c exceeds the area the
            // outer sides allow. Math.Sqrt then returns NaN, and the NaN spreads into every J and
            // W.
            double B = Math.Pow(b + a, 2) - 4 * c;
            // For a = 100, b = 10 and c = 400 this gives B = 10500 and D ≈ 0.88, the wall
            // thickness in the same units as the inputs.
            double D = 0.25 * (b + a - Math.Sqrt(B));

            return D;
        }

        /// <summary>
        /// Empirical coefficients apply for 2, 3 or 4 sub-conductors, with a and d in the same
        /// length unit. Any other count throws.
        /// </summary>
        internal static double CalcolaWBundle(int n, double a, double d)
        {
            if (n == 2)
                return 0.867 * Math.Pow(d, 2) * a;
            else if (n == 3)
                return 1.98 * Math.Pow(d, 2) * a;
            else if (n == 4)
                return 1.73 * Math.Pow(d, 2) * a;
            else
                throw new Exception(KFX.O(171441));

        }
        #endregion//Fine altri metodi
        #endregion Fine-calcolo caratteristiche della sezione di una singola imbaratura
        #endregion Fine-METODI
    }
}
