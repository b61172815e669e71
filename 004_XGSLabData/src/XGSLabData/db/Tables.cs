/*
 * Defines the entity classes of a project database and the Entity Framework context that reads and
 * writes them. GsDataEntities opens the database, exposes one DbSet per table and turns a failed
 * operation into message text, while each entity class holds one row. Every entity class that has
 * an ID also carries IDProject and derives from NotifyPropertyChangedBase, and each of its setters
 * passes the backing field by ref to SetProperty, so code that writes a field directly skips that
 * method. The context builds no Code First model, so the mapping between these classes and the
 * tables comes from EF model metadata, and property names must match that model. DBVersionItem
 * stands apart as a plain holder with auto-properties and a dotted version text.
 */
namespace XGSLabData.db
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Linq;

    /// <summary>
    /// Holds one row of two parallel result groups, EC_ and EE_. Both groups have Ie, tf, Ik2, tc,
    /// k, Im, t, A and Material. Only EC_ has kk, b, tei and tef, and only EE_ has tcap, ar, rr,
    /// ta, tm and k0. Some setters use a block body and some an expression body, but every one does
    /// the same thing: it passes its backing field by ref to the base class's SetProperty.
    /// </summary>
    public class CSResults : NotifyPropertyChangedBase
    {
        /// <summary>
        /// ID and IDProject start at 0 until the row is loaded or assigned. The same pair opens
        /// every class in this file that derives from NotifyPropertyChangedBase.
        /// </summary>
        private int _ID = 0;
		public  int ID
        {
            get => _ID;
            set { SetProperty(ref _ID, value); }
        }
        private int      _IDProject = 0  ;
		public  int      IDProject      
        { get => _IDProject      ; set { SetProperty(ref _IDProject      ,value ); } }
        /// <summary>
        /// Every double in this class starts at 0, so a newly built row cannot tell an unset value
        /// from a real zero. Only the two Material fields use a nullable type to mark that nothing
        /// was set.
        /// </summary>
        private double _EC_Ie = 0    ;     
		public  double EC_Ie            
        { get => _EC_Ie          ; set { SetProperty(ref _EC_Ie          ,value ); } }
        private double _EC_tf = 0       ;  
		public  double EC_tf            
        { get => _EC_tf          ; set { SetProperty(ref _EC_tf          ,value ); } }
        private double _EC_Ik2 = 0      ; 
		public  double EC_Ik2           
        { get => _EC_Ik2         ; set { SetProperty(ref _EC_Ik2         ,value ); } }
        private double _EC_tc = 0       ;  
		public  double EC_tc            
        { get => _EC_tc          ; set { SetProperty(ref _EC_tc          ,value ); } }
        private double _EC_k = 0        ;   
        public double EC_k             
        { get => _EC_k           ; set { SetProperty(ref _EC_k           ,value ); } }
        private double _EC_kk = 0       ;  
        public double EC_kk            
        { get => _EC_kk          ; set { SetProperty(ref _EC_kk          ,value ); } }
        private double _EC_b = 0        ;   
        public   double EC_b            
        { get => _EC_b           ; set => SetProperty(ref _EC_b           ,value ); }
        private double _EC_tei = 0      ; 
        public   double EC_tei          
        { get => _EC_tei         ; set { SetProperty(ref _EC_tei         ,value ); } }
        private double _EC_tef = 0      ; 
        public   double EC_tef          
        { get => _EC_tef         ; set { SetProperty(ref _EC_tef         ,value ); } }
        private double _EC_Im = 0       ;  
        public  double EC_Im           
        { get => _EC_Im          ; set { SetProperty(ref _EC_Im          ,value ); } }
        private double _EC_t = 0        ;   
        public   double EC_t            
        { get => _EC_t           ; set { SetProperty(ref _EC_t           ,value ); } }
        /// <summary>
        /// EC_Material is int? and starts as null, unlike the doubles, so a row with no material
        /// chosen differs from one that holds material 0. EE_Material further down follows the same
        /// rule.
        /// </summary>
        private int? _EC_Material = (int?)null;
        public   int?   EC_Material        
        { get => _EC_Material    ; set { SetProperty(ref _EC_Material    ,value ); } }
        private double _EC_A = 0        ;   
        public   double EC_A            
        { get => _EC_A           ; set => SetProperty(ref _EC_A           ,value ); }
        /// <summary>
        /// The EE_ group starts here. Its shared names mirror the EC_ fields above, so EC_Ie pairs
        /// with EE_Ie, EC_tf with EE_tf and so on. The six fields from EE_tcap to EE_k0 have no EC_
        /// counterpart.
        /// </summary>
        private double _EE_Ie = 0       ;  
        public  double EE_Ie           
        { get => _EE_Ie          ; set { SetProperty(ref _EE_Ie          ,value ); } }
        private double _EE_tf = 0       ;  
        public   double EE_tf           
        { get => _EE_tf          ; set => SetProperty(ref _EE_tf          ,value ); }
        private double _EE_Ik2 = 0      ; 
        public  double EE_Ik2          
        { get => _EE_Ik2         ; set => SetProperty(ref _EE_Ik2         ,value ); }
        private double _EE_tc = 0       ;  
        public  double EE_tc           
        { get => _EE_tc          ; set { SetProperty(ref _EE_tc          ,value ); } }
        private double _EE_k = 0        ;   
        public   double EE_k            
        { get => _EE_k           ; set => SetProperty(ref _EE_k           ,value ); }
        private double _EE_tcap = 0     ;
        public   double EE_tcap         
        { get => _EE_tcap        ; set { SetProperty(ref _EE_tcap        ,value ); } }
        private double _EE_ar = 0       ;  
        public  double EE_ar           
        { get => _EE_ar          ; set { SetProperty(ref _EE_ar          ,value ); } }
        private double _EE_rr = 0       ;  
        public   double EE_rr           
        { get => _EE_rr          ; set => SetProperty(ref _EE_rr          ,value ); }
        private double _EE_ta = 0       ;  
        public   double EE_ta           
        { get => _EE_ta          ; set => SetProperty(ref _EE_ta          ,value ); }
        private double _EE_tm = 0       ;  
        public   double EE_tm           
        { get => _EE_tm          ; set { SetProperty(ref _EE_tm          ,value ); } }
        private double _EE_k0 = 0       ;  
        public   double EE_k0           
        { get => _EE_k0          ; set { SetProperty(ref _EE_k0          ,value ); } }
        private double _EE_Im = 0       ;  
        public   double EE_Im           
        { get => _EE_Im          ; set { SetProperty(ref _EE_Im          ,value ); } }
        private double _EE_t = 0        ;   
        public   double EE_t            
        { get => _EE_t           ; set => SetProperty(ref _EE_t           ,value ); }
        private double _EE_A = 0        ;   
        public  double EE_A            
        { get => _EE_A           ; set { SetProperty(ref _EE_A           ,value ); } }
        private int? _EE_Material = (int?)null;
        public   int?   EE_Material        
        { get => _EE_Material    ; set => SetProperty(ref _EE_Material    ,value ); }
    }

    /// <summary>
    /// Plain value holder for a version record. Unlike the other classes it has no base class and
    /// uses auto-properties, so setting a member only stores the value and goes through no
    /// SetProperty.
    /// </summary>
    public class DBVersionItem
    {
        /// <summary>
        /// Leaves Version and Build at 0, AppVersion at null and DateVersion at DateTime.MinValue,
        /// so ToString returns "0.0".
        /// </summary>
        public DBVersionItem()
        { }

        /// <summary>
        /// Sets only Version and Build. AppVersion stays null, and DateVersion keeps its default
        /// because no constructor here assigns it.
        /// </summary>
        public DBVersionItem(int version, int build)
        {
            Version       = version;
            Build         = build;
        }

        /// <summary>
        /// Works like the two-argument form and also stores appVersion as given, including null.
        /// </summary>
        public DBVersionItem(int version, int build, string appVersion)
        {
            Version       = version;
            Build         = build;
            AppVersion    = appVersion;
        }

        public string   AppVersion   { get; set; }
        public int      Version      { get; set; }
        public int      Build        { get; set; }
        /// <summary>
        /// DateVersion is a non-nullable DateTime, so a record built without setting it holds
        /// DateTime.MinValue rather than an empty value.
        /// </summary>
        public System.DateTime DateVersion  { get; set; }

        /// <summary>
        /// Joins only Version and Build with a dot and leaves out AppVersion and DateVersion.
        /// Version 3 with Build 12 gives "3.12" and Build 5 gives "3.5", so these strings do not
        /// compare or sort the way the numbers do.
        /// </summary>
        public override string ToString()
        {
            return Version.ToString() + "." + Build.ToString();
        }
    }

    /// <summary>
    /// One row of the _IEC data set: an Index plus three pairs, IfValue with Iffi, r with rfi, and
    /// zp with zpfi. In each pair the second member carries the fi suffix of the first. All fields
    /// are doubles starting at 0, except ID, IDProject and Index, which are ints.
    /// </summary>
    public class ECCData_IEC : NotifyPropertyChangedBase
    {
        private int _ID = 0;
        public  int ID
        {
            get => _ID;
            set { SetProperty(ref _ID, value); }
        }
        private int _IDProject = 0;
        public  int IDProject
        {
            get => _IDProject; set => SetProperty(ref _IDProject, value);
        }
        /// <summary>
        /// Index is an int kept beside IDProject and starts at 0, like every other number in the
        /// class.
        /// </summary>
        private int _Index = 0;
        public  int Index
        {
            get => _Index; set => SetProperty(ref _Index, value);
        }
        private double _IfValue = 0;
        public  double IfValue
        {
            get => _IfValue; set => SetProperty(ref _IfValue, value);
        }
        private double _Iffi = 0;
        public  double Iffi
        {
            get => _Iffi; set => SetProperty(ref _Iffi, value);
        }
        /// <summary>
        /// The lower-case names r, rfi, zp and zpfi are the property names the model maps by.
        /// Renaming any of them breaks the match between the class and the stored data.
        /// </summary>
        private double _r = 0;
        public  double r
        {
            get => _r; set =>SetProperty(ref _r, value);
        }
        private double _rfi = 0;
        public  double rfi
        {
            get => _rfi; set => SetProperty(ref _rfi, value);
        }
        private double _zp = 0;
        public  double zp
        {
            get => _zp; set => SetProperty(ref _zp, value);
        }
        private double _zpfi = 0;
        public  double zpfi
        {
            get => _zpfi;  set => SetProperty(ref _zpfi, value);
        }
    }

    /// <summary>
    /// One row of the _IEE data set. All fields are doubles starting at 0, apart from the int ID
    /// and IDProject. Two quantities are split into _re and _im halves, sf_re with sf_im and ze_re
    /// with ze_im, each half in its own double, so code that works with either quantity needs both
    /// halves of the pair.
    /// </summary>
    public class ECCData_IEE : NotifyPropertyChangedBase
    {
        private int    _ID = 0;
        public  int    ID
        {
            get => _ID;
            set { SetProperty(ref _ID, value); }
        }
        private int    _IDProject = 0;
        public  int    IDProject
        {
            get => _IDProject; set => SetProperty(ref _IDProject, value);
        }
        private double _re = 0;
        public  double re
        {
            get => _re; set => SetProperty(ref _re, value);
        }
        private double _ie = 0;
        public  double ie
        {
            get => _ie; set => SetProperty(ref _ie, value);
        }
        /// <summary>
        /// The spelling is lower-case ifValue here, while ECCData_IEC uses IfValue. Each class maps
        /// its own table, so each spelling has to match its own model, not the other class.
        /// </summary>
        private double _ifValue = 0;
        public  double ifValue
        {
            get => _ifValue; set => SetProperty(ref _ifValue, value);
        }
        private double _f = 0;
        public  double f
        {
            get => _f; set => SetProperty(ref _f, value);
        }
        private double _tf = 0;
        public  double tf
        {
            get => _tf; set => SetProperty(ref _tf, value);
        }
        private double _zr = 0;
        public  double zr
        {
            get => _zr; set => SetProperty(ref _zr, value);
        }
        private double _req = 0;
        public  double req
        {
            get => _req; set => SetProperty(ref _req, value);
        }
        private double _xeq = 0;
        public  double xeq
        {
            get => _xeq; set => SetProperty(ref _xeq, value);
        }
        /// <summary>
        /// sf_re and sf_im are stored as two separate values, and each setter changes only its own
        /// field. Changing the whole quantity therefore takes two setter calls.
        /// </summary>
        private double _sf_re = 0;
        public  double sf_re 
        {
            get => _sf_re; set => SetProperty(ref _sf_re, value);
        }
        private double _sf_im = 0;
        public  double sf_im
        {
            get => _sf_im; set => SetProperty(ref _sf_im, value);
        }
        private double _Ta = 0;
        public  double Ta
        {
            get => _Ta; set => SetProperty(ref _Ta, value);
        }
        private double _df = 0;
        public  double df
        {
            get => _df; set => SetProperty(ref _df, value);
        }
        /// <summary>
        /// ze_re and ze_im are the second split pair and work the same way as sf_re and sf_im.
        /// </summary>
        private double _ze_re = 0;
        public  double ze_re
        {
            get => _ze_re; set => SetProperty(ref _ze_re, value);
        }
        private double _ze_im = 0;
        public  double ze_im
        {
            get => _ze_im; set => SetProperty(ref _ze_im, value);
        }
    }

    /// <summary>
    /// One row of the EMEffects settings: numbers, flags, two strings and two three-component
    /// triples. Code and TagCondSelected start as null, every number starts at 0 and both bools
    /// start false, so a new row has no code or selected tag until one is assigned.
    /// </summary>
    public class EMEffects : NotifyPropertyChangedBase
    {
        private int _ID = 0;
		public  int ID
        {
            get => _ID;
            set { SetProperty(ref _ID, value); }
        }
        private int    _IDProject = 0;
		public  int    IDProject      
        { get => _IDProject; set => SetProperty(ref _IDProject    ,value ); }
        private string _Code;
		public  string Code           
        { get => _Code; set => SetProperty(ref _Code         ,value ); }
        private double _Freq = 0;
		public  double Freq           
        { get => _Freq; set => SetProperty(ref _Freq         ,value ); }
        /// <summary>
        /// SCType, InputEMFSel, BusbarSelect, SpanType and ConnectPieceAim are plain ints with no
        /// enum type. What each number selects is decided by the code that reads them, not by this
        /// class.
        /// </summary>
        private int    _SCType = 0;
		public  int    SCType         
        { get => _SCType; set => SetProperty(ref _SCType       ,value ); }
        private double _SCCurrent = 0;
		public  double SCCurrent      
        { get => _SCCurrent; set => SetProperty(ref _SCCurrent    ,value ); }
        private double _MainCondDist = 0;
		public  double MainCondDist
        { get => _MainCondDist; set => SetProperty(ref _MainCondDist ,value ); }
        private int  _InputEMFSel = 0;
		public  int  InputEMFSel    
        { get => _InputEMFSel; set => SetProperty(ref _InputEMFSel  ,value ); }
        private bool   _AutoReClose = false;
		public  bool   AutoReClose    
        { get => _AutoReClose; set => SetProperty(ref _AutoReClose  ,value ); }
        private double _RoverX = 0;
		public  double RoverX         
        { get => _RoverX; set => SetProperty(ref _RoverX        ,value ); }
        private int  _BusbarSelect = 0;
		public  int  BusbarSelect   
        { get => _BusbarSelect; set => SetProperty(ref _BusbarSelect,value ); }
        private int    _SpanType = 0;
		public  int    SpanType       
        { get => _SpanType; set => SetProperty(ref _SpanType     ,value ); }
        private double _SupportsDist = 0;
		public  double SupportsDist   
        { get => _SupportsDist; set => SetProperty(ref _SupportsDist ,value ); }
        private double _ConnectPiecesDist = 0;
		public  double ConnectPiecesDist
        { get => _ConnectPiecesDist; set => SetProperty(ref _ConnectPiecesDist ,value); }
        /// <summary>
        /// ConnectPieceNum is a double, not an int like the selectors around it, so code that reads
        /// it as a count has to convert it.
        /// </summary>
        private double _ConnectPieceNum = 0;
		public  double ConnectPieceNum
        { get => _ConnectPieceNum; set => SetProperty(ref _ConnectPieceNum ,value ); }
        private int    _ConnectPieceAim = 0;
		public  int    ConnectPieceAim
        { get => _ConnectPieceAim; set => SetProperty(ref _ConnectPieceAim ,value ); }
        private double _ConnectPieceMass = 0;
		public  double ConnectPieceMass
        { get => _ConnectPieceMass; set => SetProperty(ref _ConnectPieceMass ,value); }
        private bool   _DLEnable = false;
		public  bool   DLEnable        
        { get => _DLEnable; set => SetProperty(ref _DLEnable      ,value ); }
        private double _DeadLoadDesFact = 0;
		public  double DeadLoadDesFact
        { get => _DeadLoadDesFact; set => SetProperty(ref _DeadLoadDesFact ,value ); }
        /// <summary>
        /// TagCondSelected, a string, and IDCondSelected, an int, are separate fields, and each
        /// setter touches only its own field. Code that changes the selected item has to set both
        /// to keep them in step.
        /// </summary>
        private string _TagCondSelected;
		public  string TagCondSelected  
        { get => _TagCondSelected; set => SetProperty(ref _TagCondSelected  ,value); }
        private int _IDCondSelected = 0;
		public  int   IDCondSelected	 	
        { get => _IDCondSelected; set => SetProperty(ref _IDCondSelected	 	,value); }
        private double _CondCurrXGSA = 0;
		public  double CondCurrXGSA	 	
        { get => _CondCurrXGSA; set => SetProperty(ref _CondCurrXGSA	 	,value); }
        private double _FnFromXGSA = 0;
		public  double FnFromXGSA	 		
        { get => _FnFromXGSA; set => SetProperty(ref _FnFromXGSA	 		,value); }
        private double _FpFromXGSA = 0;
		public  double FpFromXGSA	 		
        { get => _FpFromXGSA; set => SetProperty(ref _FpFromXGSA	 		,value); }
        /// <summary>
        /// MeanDirX, MeanDirY and MeanDirZ hold one three-component vector as three separate
        /// values, and SuppVersorX to SuppVersorZ below do the same for a second vector. Changing a
        /// whole vector takes three setter calls, and a reader can see the vector partly changed
        /// between them.
        /// </summary>
        private double _MeanDirX = 0;
		public  double MeanDirX	 		
        { get => _MeanDirX; set => SetProperty(ref _MeanDirX	 		,value); }
        private double _MeanDirY = 0;
		public  double MeanDirY	 		
        { get => _MeanDirY; set => SetProperty(ref _MeanDirY	 		,value); }
        private double _MeanDirZ = 0;
		public  double MeanDirZ	 		
        { get => _MeanDirZ; set => SetProperty(ref _MeanDirZ	 		,value); }
        private double _SuppVersorX = 0;
		public  double SuppVersorX	  
        { get => _SuppVersorX; set => SetProperty(ref _SuppVersorX	  	,value); }
        private double _SuppVersorY = 0;
		public  double SuppVersorY	  
        { get => _SuppVersorY; set => SetProperty(ref _SuppVersorY		,value); }
        private double _SuppVersorZ = 0;
		public  double SuppVersorZ	  
        { get => _SuppVersorZ; set => SetProperty(ref _SuppVersorZ		,value); }
    }

    /// <summary>
    /// One point per row: X, Y and Z are doubles starting at 0, tied to a project through
    /// IDProject. The class has no field other than ID that could order a project's points.
    /// </summary>
    public class GroundMap : NotifyPropertyChangedBase
    {
        private int _ID = 0;
        public  int ID
        {
            get => _ID; set { SetProperty(ref _ID, value); }
        }
        private int    _IDProject = 0   ;
        public  int    IDProject        
        { get => _IDProject;       set  => SetProperty(ref _IDProject      ,value) ; }
        private double _X = 0           ;     
        public  double X                
        { get => _X; set { SetProperty(ref _X, value); } }
        private double _Y = 0           ; 
        public   double Y                
        { get => _Y; set     => SetProperty(ref _Y, value); }
        private double _Z = 0           ; 
        public   double Z                
        { get => _Z; set => SetProperty(ref _Z, value); }
    }

    /// <summary>
    /// Entity Framework context over the project database. It exposes one DbSet per table, gives
    /// callers the underlying ObjectContext and, through ShowErrorDb, turns a failed operation into
    /// a message string. The mapping comes from model metadata rather than Code First, as
    /// OnModelCreating enforces.
    /// </summary>
    public class GsDataEntities : DbContext
    {
        /// <summary>
        /// Only the two-argument constructor sets msConnectionString. After the parameterless
        /// constructor it stays an empty string.
        /// </summary>
        public string msConnectionString = "";

        /// <summary>
        /// Reads the connection from the named configuration entry, so the application config must
        /// define TorvaraXGSLAB with the EF metadata for the model.
        /// </summary>
        public GsDataEntities() : base("name=TorvaraXGSLAB")
        {
        }

        /// <summary>
        /// The base constructor accepts either "name=..." or a full connection string. Lazy loading
        /// is off unless applyLazyLoad is true, so by default a navigation property loads only when
        /// the query includes it or it is loaded explicitly. The parameterless constructor leaves
        /// this setting at the context's default.
        /// </summary>
        public GsDataEntities(string asConnectionString, bool applyLazyLoad = false) : base(asConnectionString)
        {
            msConnectionString                = asConnectionString;
            Configuration.LazyLoadingEnabled = applyLazyLoad;
        }

        /// <summary>
        /// EF calls OnModelCreating only when it has to build a Code First model, which happens
        /// when the connection carries no model metadata. Throwing here makes that setup fail the
        /// first time the context is used, instead of producing a model inferred from the classes.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        /// <summary>
        /// DbContext fills every public DbSet property with a setter when the context is built, so
        /// none of them needs initialising here. Callers query by these property names, for example
        /// context.CSResults.
        /// </summary>
        public virtual DbSet<Background>              Background              { get; set; }
        public virtual DbSet<CadEntities>             CadEntities             { get; set; }
        public virtual DbSet<CadLayers>               CadLayers               { get; set; }
        public virtual DbSet<ConductorSymbols>        ConductorSymbols        { get; set; }
        public virtual DbSet<Connections>             Connections             { get; set; }
        public virtual DbSet<Corona>                  Corona                  { get; set; }
        public virtual DbSet<CSResults>               CSResults               { get; set; }
        public virtual DbSet<Electrodes>              Electrodes              { get; set; }
        public virtual DbSet<Elements>                Elements                { get; set; }
        public virtual DbSet<EMEffects>               EMEffects               { get; set; }
        public virtual DbSet<GPRItems>                GPRItems                { get; set; }
        public virtual DbSet<GroundMap>               GroundMap               { get; set; }
        public virtual DbSet<ImportData>              ImportData              { get; set; }
        public virtual DbSet<LibCables>               LibCables               { get; set; }
        public virtual DbSet<LibConductors>           LibConductors           { get; set; }
        public virtual DbSet<LibConstantsEN>          LibConstantsEN          { get; set; }
        public virtual DbSet<LibConstantsIEEE>        LibConstantsIEEE        { get; set; }
        public virtual DbSet<LibLines>                LibLines                { get; set; }
        public virtual DbSet<LibMaterials>            LibMaterials            { get; set; }
        public virtual DbSet<LibMechanicalData>       LibMechanicalData       { get; set; }
        public virtual DbSet<LibSC>                   LibSC                   { get; set; }
        public virtual DbSet<LibSoils>                LibSoils                { get; set; }
        public virtual DbSet<LibTransformers2W>       LibTransformers2W       { get; set; }
        public virtual DbSet<LibTransformers3W>       LibTransformers3W       { get; set; }
        public virtual DbSet<Log>                     Log                     { get; set; }
        public virtual DbSet<NetsBus>                 NetsBus                 { get; set; }
        public virtual DbSet<NetsCable>               NetsCable               { get; set; }
        public virtual DbSet<NetsCablePorts>          NetsCablePorts          { get; set; }
        public virtual DbSet<NetsCell>                NetsCell                { get; set; }
        public virtual DbSet<NetsCellType>            NetsCellType            { get; set; }
        public virtual DbSet<NetsHybrid>              NetsHybrid              { get; set; }
        public virtual DbSet<NetsHybridPorts>         NetsHybridPorts         { get; set; }
        public virtual DbSet<NetsICS>                 NetsICS                 { get; set; }
        public virtual DbSet<NetsICSPorts>            NetsICSPorts            { get; set; }
        public virtual DbSet<NetsIVS>                 NetsIVS                 { get; set; }
        public virtual DbSet<NetsIVSPorts>            NetsIVSPorts            { get; set; }
        public virtual DbSet<NetsLine>                NetsLine                { get; set; }
        public virtual DbSet<NetsLinePorts>           NetsLinePorts           { get; set; }
        public virtual DbSet<NetsLongImp>             NetsLongImp             { get; set; }
        public virtual DbSet<NetsLongImpPorts>        NetsLongImpPorts        { get; set; }
        public virtual DbSet<NetsResults>             NetsResults             { get; set; }
        public virtual DbSet<NetsSource>              NetsSource              { get; set; }
        public virtual DbSet<NetsSourcePorts>         NetsSourcePorts         { get; set; }
        public virtual DbSet<NetsTransformer>         NetsTransformer         { get; set; }
        public virtual DbSet<NetsTransformer3W>       NetsTransformer3W       { get; set; }
        public virtual DbSet<NetsTransformerPorts>    NetsTransformerPorts    { get; set; }
        public virtual DbSet<NetsTransformerPorts3W>  NetsTransformerPorts3W  { get; set; }
        public virtual DbSet<NetsTransImp>            NetsTransImp            { get; set; }
        public virtual DbSet<NetsTransImpPorts>       NetsTransImpPorts       { get; set; }
        public virtual DbSet<PpvAc>                   PpvAc                   { get; set; }
        public virtual DbSet<PpvLc>                   PpvLc                   { get; set; }
        public virtual DbSet<ProjectInfo>             ProjectInfo             { get; set; }
        public virtual DbSet<References>              References              { get; set; }
        public virtual DbSet<RefSelection>            RefSelection            { get; set; }
        public virtual DbSet<ResultVariables>         ResultVariables         { get; set; }
        public virtual DbSet<SeasonalAnalysisParam>   SeasonalAnalysisParam   { get; set; }
        public virtual DbSet<Segments>                Segments                { get; set; }
        public virtual DbSet<Shape3D>                 Shape3D                 { get; set; }
        public virtual DbSet<ShapeVertex3D>           ShapeVertex3D           { get; set; }
        public virtual DbSet<SoilLayerItemInit>       SoilLayerItemInit       { get; set; }
        public virtual DbSet<SoilLayerItems>          SoilLayerItems          { get; set; }
        public virtual DbSet<SoilLayerResistivity>    SoilLayerResistivity    { get; set; }
        public virtual DbSet<SoilLayerThickness>      SoilLayerThickness      { get; set; }
        public virtual DbSet<SoilParameter>           SoilParameter           { get; set; }
        public virtual DbSet<SoilResistivity>         SoilResistivity         { get; set; }
        public virtual DbSet<SoilZoneItems>           SoilZoneItems           { get; set; }
        public virtual DbSet<StrokeCurrent>           StrokeCurrent           { get; set; }
        public virtual DbSet<TDParameter>             TDParameter             { get; set; }
        public virtual DbSet<TDResults>               TDResults               { get; set; }
        public virtual DbSet<TDTable>                 TDTable                 { get; set; }
        public virtual DbSet<TimeSample>              TimeSample              { get; set; }
        public virtual DbSet<Type>                    Type                    { get; set; }
        public virtual DbSet<Version>                 Version                 { get; set; }
        public virtual DbSet<ZItems>                  ZItems                  { get; set; }
        public virtual DbSet<ZoneItem>                ZoneItem                { get; set; }
        public virtual DbSet<ShieldSoilSurface>       ShieldSoilSurface       { get; set; }
        public virtual DbSet<SoilModels>              SoilModels              { get; set; }
        public virtual DbSet<Conductors>              Conductors              { get; set; }
        public virtual DbSet<CadLayersOptions>        CadLayersOptions        { get; set; }
        public virtual DbSet<ECCData_IEC>             ECCData_IEC             { get; set; }
        public virtual DbSet<ECCData_IEE>             ECCData_IEE             { get; set; }
        public virtual DbSet<CadViews>                CadViews                { get; set; }
        public virtual DbSet<ProjectVariable>         ProjectVariable         { get; set; }
        public virtual DbSet<ShieldParams>            ShieldParams            { get; set; }
        public virtual DbSet<Limits>                  Limits                  { get; set; }
        public virtual DbSet<CalcRegion>              CalcRegion              { get; set; }

        /// <summary>
        /// Casts to IObjectContextAdapter because DbContext exposes its ObjectContext only through
        /// that interface. The returned object belongs to this context and must not be used after
        /// the context is disposed.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectContext ObjectContext()
        {
            return ((IObjectContextAdapter)this).ObjectContext;
        }

        /// <summary>
        /// Builds one text from a failed operation in three steps. First comes Source and Message,
        /// which the context's current validation errors replace if there are any. Then comes the
        /// innermost exception's message. Last, for a DbEntityValidationException, comes the
        /// EntityHelper rendering of it. Example: an exception with no inner exception and no
        /// invalid entities gives "Source : Message", then a new line, then the same Message again.
        /// </summary>
        public string ShowErrorDb(System.Exception ex)
        {
            var errorMessages = ex.Source + " : " + ex.Message;
            // GetValidationErrors validates the entities the context tracks now, not the ones
            // named by the exception, so the list shows the context's state at the moment of the
            // call.
            var dbes          = GetValidationErrors();
            if (dbes.Any())
            {
                // When validation errors exist, the Source and Message text is dropped and each
                // error goes on its own line, so the result begins with a new line. Two entities
                // with one and two errors give three lines.
                errorMessages = "";
                foreach (var eve in dbes)
                {
                    foreach (var ve in eve.ValidationErrors)
                    {
                        errorMessages += Environment.NewLine + ve.ErrorMessage;
                    }
                }
            }

            // Adds only the message of the deepest exception in the InnerException chain. The
            // messages of the exceptions in between are not included.
            RecurseException(ex, ref errorMessages);

            // Runs after the inner message has been added, so for a validation exception the
            // helper's text comes last.
            if (ex is System.Data.Entity.Validation.DbEntityValidationException exception)
                errorMessages +=
                    PRIROBEXLibrary.Classes.EntityHelper.DbEntityValidationExceptionToString(exception);

            return errorMessages;
        }

        /// <summary>
        /// Follows InnerException recursively to the exception that has none, then appends that
        /// exception's message after a new line. The recursion goes as deep as the chain is long.
        /// </summary>
        private void RecurseException(System.Exception ex, ref string sErr)
        {
            if (ex.InnerException != null)
                RecurseException(ex.InnerException, ref sErr);
            else
                sErr += Environment.NewLine + ex.Message;
        }
    }

    /// <summary>
    /// One drawing layer per row, with a name, a colour string and a set of flags that all start
    /// false. LayerName at the end is an alias of Name marked NotMapped, so it gets no column of
    /// its own, and setting it runs Name's setter.
    /// </summary>
    public class CadLayers : NotifyPropertyChangedBase
    {
        private int  _ID = 0;
        public  int  ID
        {
            get => _ID;
            set { SetProperty(ref _ID, value); }
        }
        private int    _IDProject = 0  ;
        public  int    IDProject       
        { get => _IDProject      ; set { SetProperty(ref _IDProject      ,value ); } }
        private string _Name;
        public  string Name            
        { get => _Name           ; set { SetProperty(ref _Name           ,value ); } }
        private string _Color;
        public  string Color           
        { get => _Color          ; set => SetProperty(ref _Color          ,value ); }
        /// <summary>
        /// Visible, Locked, Background, Hidden and Special are independent bools, and setting one
        /// leaves the others as they are. Any combination can therefore be stored, Visible and
        /// Hidden both true included.
        /// </summary>
        private bool   _Visible = false;
        public  bool   Visible         
        { get => _Visible        ; set { SetProperty(ref _Visible        ,value ); } }
        private bool   _Locked = false;
        public  bool   Locked          
        { get => _Locked         ; set { SetProperty(ref _Locked         ,value ); } }
        private bool   _Background = false  ;  
		public  bool   Background      
        { get => _Background     ; set { SetProperty(ref _Background     ,value ); } }
        private bool   _Hidden = false; 
		public  bool   Hidden          
        { get => _Hidden         ; set => SetProperty(ref _Hidden         ,value ); }
        /// <summary>
        /// TemplateSymbol and ShowingName below are full properties that go through SetProperty
        /// like the others. LayerName instead only forwards to Name, so reading or writing it
        /// always acts on the same value as Name.
        /// </summary>
        private bool   _Special = false    ;   
		public  bool   Special         
        { get => _Special        ; set { SetProperty(ref _Special        ,value ); } }
        // Members the callers use that the table lacked
        /// <summary>Layer of a symbol template.</summary>
        private bool _TemplateSymbol; public bool TemplateSymbol { get => _TemplateSymbol; set => SetProperty(ref _TemplateSymbol, value); }
        /// <summary>Name shown for the layer (substation name).</summary>
        private string _ShowingName; public string ShowingName { get => _ShowingName; set => SetProperty(ref _ShowingName, value); }
        /// <summary>Layer name.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public string LayerName { get => Name; set => Name = value; }
    }
}
