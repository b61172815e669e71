/*
 * Plain data classes with no behaviour beyond get and set: each property reads or writes one
 * private field, with no validation, conversion or change notification. OEX stores two endpoints,
 * a length and a flag. ZEX stores a layer name, an insertion point, a line index and a
 * found-relation flag. SEX, WEX, KEX, YEX, HEX, MEX, TEX, DEX and ACX each inherit those four
 * members and add their own values, mostly System.Numerics.Complex. NCX pairs a name with an
 * integer colour. Nothing here keeps values consistent with each other, so callers must fill and
 * read them in agreement.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Numerics;
using XGSLabData.db;
using ValvoZa.Classes.Graphic;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// The start point (Xs, Ys, Zs) and end point (Xe, Ye, Ze) are independent fields, so moving
    /// either endpoint leaves L and the other point unchanged.
    /// </summary>
    public class OEX
    {
        private int id;

        private string layer;

        private double xs;

        private double ys;

        private double zs;

        private double xe;

        private double ye;

        private double ze;

        /// <summary>
        /// Exposed as L. It is stored exactly as given and never computed from the endpoints, so it
        /// matches the coordinate distance only if the caller sets the two together.
        /// </summary>
        private double length;

        /// <summary>
        /// Exposed as Control. It is false on a new object until a caller sets it.
        /// </summary>
        private bool control;

        public OEX()
        {
        }

        public int ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public string Layer
        {
            get
            {
                return this.layer;
            }
            set
            {
                this.layer = value;
            }
        }

        public double Xs
        {
            get
            {
                return this.xs;
            }
            set
            {
                this.xs = value;
            }
        }

        public double Ys
        {
            get
            {
                return this.ys;
            }
            set
            {
                this.ys = value;
            }
        }

        public double Zs
        {
            get
            {
                return this.zs;
            }
            set
            {
                this.zs = value;
            }
        }

        public double Xe
        {
            get
            {
                return this.xe;
            }
            set
            {
                this.xe = value;
            }
        }

        public double Ye
        {
            get
            {
                return this.ye;
            }
            set
            {
                this.ye = value;
            }
        }

        public double Ze
        {
            get
            {
                return this.ze;
            }
            set
            {
                this.ze = value;
            }
        }

        public double L
        {
            get
            {
                return this.length;
            }
            set
            {
                this.length = value;
            }
        }

        public bool Control
        {
            get
            {
                return this.control;
            }
            set
            {
                this.control = value;
            }
        }
    }

    /// <summary>
    /// Base of SEX through ACX. A list typed as ZEX can mix those subclasses, but only the four
    /// members declared here can be reached without a cast.
    /// </summary>
    public class ZEX
    {
        private string layer;

        private devDept.Geometry.Point3D insertionPt;

        /// <summary>
        /// An int that defaults to 0, so a fresh object reports index 0 until a caller assigns one.
        /// </summary>
        private int lineIndex;

        /// <summary>
        /// Exposed as bFoundRelation. It starts false and changes only when a caller sets it.
        /// </summary>
        private bool foundRelation;

        public ZEX()
        {
        }

        public string Layer
        {
            get
            {
                return this.layer;
            }
            set
            {
                this.layer = value;
            }
        }

        public devDept.Geometry.Point3D InsertionPt
        {
            get
            {
                return this.insertionPt;
            }
            set
            {
                this.insertionPt = value;
            }
        }

        public int LineIndex
        {
            get
            {
                return this.lineIndex;
            }
            set
            {
                this.lineIndex = value;
            }
        }

        public bool bFoundRelation
        {
            get
            {
                return this.foundRelation;
            }
            set
            {
                this.foundRelation = value;
            }
        }
    }

    public class SEX : ZEX
    {
        private double radius;

        private double height;

        private int turns;

        private Complex current;

        public SEX()
        {
        }

        public double Rad
        {
            get
            {
                return this.radius;
            }
            set
            {
                this.radius = value;
            }
        }

        public double H
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }

        public int Trn
        {
            get
            {
                return this.turns;
            }
            set
            {
                this.turns = value;
            }
        }

        public Complex I
        {
            get
            {
                return this.current;
            }
            set
            {
                this.current = value;
            }
        }
    }

    /// <summary>
    /// The ID and Name here are this class's own fields and are separate from OEX.ID. WEX shares
    /// only the ZEX members with its siblings.
    /// </summary>
    public class WEX : ZEX
    {
        private int id;

        private string name;

        public WEX()
        {
        }

        public int ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
    }

    /// <summary>
    /// Adds only the Ends string, which stays null until assigned.
    /// </summary>
    public class KEX : ZEX
    {
        private string ends;

        public KEX()
        {
        }

        public string Ends
        {
            get
            {
                return this.ends;
            }
            set
            {
                this.ends = value;
            }
        }
    }

    /// <summary>
    /// Has the same shape as HEX, MEX and TEX: one Complex value plus an Ends string. The classes
    /// differ only in the property name, which is Zl here.
    /// </summary>
    public class YEX : ZEX
    {
        private Complex impedance;

        private string ends;

        public YEX()
        {
        }

        public Complex Zl
        {
            get
            {
                return this.impedance;
            }
            set
            {
                this.impedance = value;
            }
        }

        public string Ends
        {
            get
            {
                return this.ends;
            }
            set
            {
                this.ends = value;
            }
        }
    }

    /// <summary>
    /// Stores its Complex value as Zt. The field name matches the one in YEX, but the two
    /// properties are separate members on unrelated types.
    /// </summary>
    public class HEX : ZEX
    {
        private Complex impedance;

        private string ends;

        public HEX()
        {
        }

        public Complex Zt
        {
            get
            {
                return this.impedance;
            }
            set
            {
                this.impedance = value;
            }
        }

        public string Ends
        {
            get
            {
                return this.ends;
            }
            set
            {
                this.ends = value;
            }
        }
    }

    /// <summary>
    /// J here is a separate member from ACX.J. The two classes share no base beyond ZEX, so code
    /// that handles both needs separate casts.
    /// </summary>
    public class MEX : ZEX
    {
        private Complex density;

        private string ends;

        public MEX()
        {
        }

        public Complex J
        {
            get
            {
                return this.density;
            }
            set
            {
                this.density = value;
            }
        }

        public string Ends
        {
            get
            {
                return this.ends;
            }
            set
            {
                this.ends = value;
            }
        }
    }

    /// <summary>
    /// Emf starts at 0 + 0i and Ends at null until they are assigned.
    /// </summary>
    public class TEX : ZEX
    {
        private Complex emf;

        private string ends;

        public TEX()
        {
        }

        public Complex Emf
        {
            get
            {
                return this.emf;
            }
            set
            {
                this.emf = value;
            }
        }

        public string Ends
        {
            get
            {
                return this.ends;
            }
            set
            {
                this.ends = value;
            }
        }
    }

    /// <summary>
    /// The only subclass whose added value is a plain double, exposed as A.
    /// </summary>
    public class DEX : ZEX
    {
        private double aValue;

        public DEX()
        {
        }

        public double A
        {
            get
            {
                return this.aValue;
            }
            set
            {
                this.aValue = value;
            }
        }
    }

    /// <summary>
    /// Adds three Complex values, V, J and I, on top of the ZEX members.
    /// </summary>
    public class ACX : ZEX
    {
        private Complex voltage;

        private Complex density;

        private Complex current;

        public ACX()
        {
            this.V = new Complex(0.0, 0.0);
            this.J = new Complex(0.0, 0.0);
            this.I = new Complex(0.0, 0.0);
        }

        public Complex V
        {
            get
            {
                return this.voltage;
            }
            set
            {
                this.voltage = value;
            }
        }

        public Complex J
        {
            get
            {
                return this.density;
            }
            set
            {
                this.density = value;
            }
        }

        public Complex I
        {
            get
            {
                return this.current;
            }
            set
            {
                this.current = value;
            }
        }
    }

    /// <summary>
    /// Not derived from ZEX: a standalone pair of a name and a colour.
    /// </summary>
    public class NCX
    {
        private string name;

        /// <summary>
        /// A plain int. Nothing here converts it to or from System.Drawing.Color, so the value is
        /// whatever integer the caller stores.
        /// </summary>
        private int color;

        public NCX()
        {
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public int Color
        {
            get
            {
                return this.color;
            }
            set
            {
                this.color = value;
            }
        }
    }
}
