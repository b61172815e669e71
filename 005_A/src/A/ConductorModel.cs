/*
 * Holds plain records: UVX, RVX, ZVX and SVX each keep private fields behind get/set properties
 * that store and return values unchanged, with no checks or conversions, and OVX groups a list of
 * SVX with a list of ZVX. A new instance starts with numbers at zero and strings null, except OVX,
 * which starts with two empty lists. Nothing ties one record to another, and no call order is
 * required. Ids such as SVX.IdCondProp or ZVX.idCondMat are plain ints that the caller must
 * resolve.
 */
namespace A {
    public class UVX {
        /// <summary>
        /// Zero until set, and nothing here keeps ids unique across UVX instances.
        /// </summary>
        private int id;

        /// <summary>
        /// Stored as given with no range check, so a zero or negative value passes through
        /// unchanged, and the same holds for the permeability and radius below.
        /// </summary>
        private double relResistivity;

        private double relPermeability;

        private double internalRadius;

        /// <summary>
        /// Null until set, so readers of Name must allow for null.
        /// </summary>
        private string name;

        /// <summary>
        /// Leaves every field at its default, so callers fill the record through the setters, for
        /// example with an object initializer.
        /// </summary>
        public UVX() {
        }

        public int Id {
            get {
                return id;
            }
            set {
                id = value;
            }
        }

        public double RelResistivity {
            get {
                return relResistivity;
            }
            set {
                relResistivity = value;
            }
        }

        public double RelPermeability {
            get {
                return relPermeability;
            }
            set {
                relPermeability = value;
            }
        }

        public double InternalRadius {
            get {
                return internalRadius;
            }
            set {
                internalRadius = value;
            }
        }

        public string Name {
            get {
                return name;
            }
            set {
                name = value;
            }
        }
    }
}
namespace A {
    /// <summary>
    /// Keeps three complex quantities as separate real and imaginary float pairs. Nothing combines
    /// them, so callers must pair J_Re with J_Im, Gpr_Re with Gpr_Im and V_Re with V_Im themselves.
    /// </summary>
    public class RVX {
        private string type;

        private int id;

        /// <summary>
        /// A float holds about seven significant digits, so a double stored here is rounded. For
        /// example, 0.1 becomes 0.100000001490116 when read back as a double.
        /// </summary>
        private float currentRe;

        private float currentIm;

        private float gprRe;

        private float gprIm;

        private float voltageRe;

        private float voltageIm;

        /// <summary>
        /// Null until set, like Type.
        /// </summary>
        private string tag;

        public RVX() {
        }

        public string Type {
            get {
                return type;
            }
            set {
                type = value;
            }
        }

        public int Id {
            get {
                return id;
            }
            set {
                id = value;
            }
        }

        /// <summary>
        /// Reads and writes currentRe, and J_Im below maps to currentIm, so the public names differ
        /// from the field names.
        /// </summary>
        public float J_Re {
            get {
                return currentRe;
            }
            set {
                currentRe = value;
            }
        }

        public float J_Im {
            get {
                return currentIm;
            }
            set {
                currentIm = value;
            }
        }

        public float Gpr_Re {
            get {
                return gprRe;
            }
            set {
                gprRe = value;
            }
        }

        public float Gpr_Im {
            get {
                return gprIm;
            }
            set {
                gprIm = value;
            }
        }

        public float V_Re {
            get {
                return voltageRe;
            }
            set {
                voltageRe = value;
            }
        }

        public float V_Im {
            get {
                return voltageIm;
            }
            set {
                voltageIm = value;
            }
        }

        public string Tag {
            get {
                return tag;
            }
            set {
                tag = value;
            }
        }
    }
}
namespace A {
    /// <summary>
    /// Holds the segments and the property records as two separate lists. Nothing here links a
    /// segment's IdCondProp to a ZVX.Id, so any lookup between them must handle a
    /// missing or duplicate id itself.
    /// </summary>
    public class OVX {
        /// <summary>
        /// Starts as an empty list, so Add works on a new OVX. The setter can replace it, even with
        /// null, after which Add on the getter's result throws NullReferenceException.
        /// </summary>
        private System.Collections.Generic.List<SVX> conductors = new System.Collections.Generic.List<SVX>();

        /// <summary>
        /// Same lifetime rules as conductors; the two lists are independent and may have different
        /// lengths.
        /// </summary>
        private System.Collections.Generic.List<ZVX> condProperties = new System.Collections.Generic.List<ZVX>();

        public OVX() {
        }

        public System.Collections.Generic.List<SVX> Conductors {
            get {
                return conductors;
            }
            set {
                // Keeps the caller's reference, not a copy, so later changes to the caller's list
                // also show here and the reverse.
                conductors = value;
            }
        }

        public System.Collections.Generic.List<ZVX> CondProperties {
            get {
                return condProperties;
            }
            set {
                condProperties = value;
            }
        }
    }
}
namespace A {
    /// <summary>
    /// Each material is held twice, as an int id and as a string, and setting one never updates the
    /// other, so the two can disagree.
    /// </summary>
    public class ZVX {
        private int id;

        private string description;

        private string tag;

        /// <summary>
        /// Stored as given. No relation among D, S, Tm and Tc is enforced, and zero, the default,
        /// is indistinguishable from an explicit zero.
        /// </summary>
        private double d;

        private double s;

        private double tm;

        private double tc;

        /// <summary>
        /// Exposed through the lowercase-named property idCondMat, and covMatId below likewise
        /// through idCovMat.
        /// </summary>
        private int condMatId;

        /// <summary>
        /// Null until set, even when idCondMat has a value.
        /// </summary>
        private string condMat;

        private int covMatId;

        private string covMat;

        public ZVX() {
        }

        public int Id {
            get {
                return id;
            }
            set {
                id = value;
            }
        }

        public string Description {
            get {
                return description;
            }
            set {
                description = value;
            }
        }

        public string Tag {
            get {
                return tag;
            }
            set {
                tag = value;
            }
        }

        public double D {
            get {
                return d;
            }
            set {
                d = value;
            }
        }

        public double S {
            get {
                return s;
            }
            set {
                s = value;
            }
        }

        public double Tm {
            get {
                return tm;
            }
            set {
                tm = value;
            }
        }

        public double Tc {
            get {
                return tc;
            }
            set {
                tc = value;
            }
        }

        public int idCondMat {
            get {
                return condMatId;
            }
            set {
                condMatId = value;
            }
        }

        public string CondMat {
            get {
                return condMat;
            }
            set {
                condMat = value;
            }
        }

        public int idCovMat {
            get {
                return covMatId;
            }
            set {
                covMatId = value;
            }
        }

        public string CovMat {
            get {
                return covMat;
            }
            set {
                covMat = value;
            }
        }
    }
}
namespace A {
    /// <summary>
    /// Holds two coordinate triples, Xs/Ys/Zs and Xp/Yp/Zp, plus a radius and two cosine/sine
    /// pairs. Each is set on its own with no check of consistency between them.
    /// </summary>
    public class SVX {
        private int id;

        private int idCondProp;

        private int connection;

        private int conductor;

        private int coat;

        /// <summary>
        /// No relation between the two points is checked, so both triples may be equal, for example
        /// all six left at zero.
        /// </summary>
        private double xs;

        private double ys;

        private double zs;

        private double xp;

        private double yp;

        private double zp;

        /// <summary>
        /// Any value is accepted, including zero or negative.
        /// </summary>
        private double radius;

        /// <summary>
        /// CosA/SinA and CosB/SinB are separate fields, so nothing keeps CosA² + SinA² equal to 1.
        /// For example, setting CosA to 1 leaves SinA at whatever it held before, such as 0.5.
        /// </summary>
        private double cosA;

        private double sinA;

        private double cosB;

        private double sinB;

        /// <summary>
        /// Plain int with no lower bound, so zero, the default, and negative values are accepted.
        /// </summary>
        private int subdivision;

        /// <summary>
        /// Another id kept as a plain int. Because zero is both the default and a settable value,
        /// zero alone cannot mark an id as unset.
        /// </summary>
        private int origCondId;

        private int sourceBusNum;

        private int electrode;

        /// <summary>
        /// Null until set, as in the other records.
        /// </summary>
        private string tag;

        public SVX() {
        }

        public int Id {
            get {
                return id;
            }
            set {
                id = value;
            }
        }

        public int IdCondProp {
            get {
                return idCondProp;
            }
            set {
                idCondProp = value;
            }
        }

        public int Connection {
            get {
                return connection;
            }
            set {
                connection = value;
            }
        }

        public int Conductor {
            get {
                return conductor;
            }
            set {
                conductor = value;
            }
        }

        public int Coat {
            get {
                return coat;
            }
            set {
                coat = value;
            }
        }

        public double Xs {
            get {
                return xs;
            }
            set {
                xs = value;
            }
        }

        public double Ys {
            get {
                return ys;
            }
            set {
                ys = value;
            }
        }

        public double Zs {
            get {
                return zs;
            }
            set {
                zs = value;
            }
        }

        public double Xp {
            get {
                return xp;
            }
            set {
                xp = value;
            }
        }

        public double Yp {
            get {
                return yp;
            }
            set {
                yp = value;
            }
        }

        public double Zp {
            get {
                return zp;
            }
            set {
                zp = value;
            }
        }

        public double Radius {
            get {
                return radius;
            }
            set {
                radius = value;
            }
        }

        public double CosA {
            get {
                return cosA;
            }
            set {
                cosA = value;
            }
        }

        public double SinA {
            get {
                return sinA;
            }
            set {
                sinA = value;
            }
        }

        public double CosB {
            get {
                return cosB;
            }
            set {
                cosB = value;
            }
        }

        public double SinB {
            get {
                return sinB;
            }
            set {
                sinB = value;
            }
        }

        public int Subdivision {
            get {
                return subdivision;
            }
            set {
                subdivision = value;
            }
        }

        public int OrigCondId {
            get {
                return origCondId;
            }
            set {
                origCondId = value;
            }
        }

        public int SourceBusNum {
            get {
                return sourceBusNum;
            }
            set {
                sourceBusNum = value;
            }
        }

        public int Electrode {
            get {
                return electrode;
            }
            set {
                electrode = value;
            }
        }

        public string Tag {
            get {
                return tag;
            }
            set {
                tag = value;
            }
        }
    }
}
