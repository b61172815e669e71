/*
 * Maps geometry between the absolute model frame and the local frame of a rectangular result area,
 * which it describes as an origin, two angles, a size and a grid step. A frame is filled from one
 * of three sources: a drawn rectangle, one result type's block in a PpvAc record, or a TCX grid.
 * The values may then pass through ConvertUnits, and BuildTransformations derives the translation,
 * the two rotations and their inverses from them. ToAbsolute applies the beta rotation, the alpha
 * rotation and the origin shift in that order, and ToRelative undoes them in reverse. ToRectangle,
 * GetGridPoints and CrossesZeroLevel build on ToAbsolute, and WriteTo stores the frame back into a
 * record.
 */
namespace A {
    using devDept.Geometry;
    using devDept.Eyeshot;
    using devDept.Eyeshot.Translators;
    using devDept.Eyeshot.Control;
    using devDept.Eyeshot.Entities;
    using devDept.Graphics;
    
    using System;
    using System.Drawing;
    using System.Linq;
    using DevExpress.Utils.Extensions;

    #region CLASSI

    public partial class ResultAreaFrame {
        #region ATTRIBUTI

        /// <summary>
        /// BuildTransformations rebuilds these six fields together, and each pair holds a step and
        /// its opposite. They stay null until that method first runs, and ToRelative and ToAbsolute
        /// check for that before doing anything.
        /// </summary>
        private Translation originTranslation;
        private Translation translationInv;
        private Rotation betaRotation;
        private Rotation betaRotationInv;
        private Rotation alphaRotation;
        private Rotation alphaRotationInv;
        /// <summary>
        /// Frame origin in absolute coordinates. The read sources store Z with the opposite sign,
        /// so the constructors and ReadFrom negate it on the way in and WriteTo negates it on the
        /// way out.
        /// </summary>
        private Point3D originAsAbsRef;
        
        /// <summary>
        /// Area size and grid spacing along the frame's own X (length) and Y (width). GetGridPoints
        /// divides by the two steps, so they must be non-zero before it is called.
        /// </summary>
        private double length;
        private double width;
        private double stepLength;
        private double stepWidth;
        /// <summary>
        /// Angles in degrees: alpha turns the frame about Z and beta about Y. Both pass through
        /// XL.AN before a Rotation is built from them.
        /// </summary>
        private double alphaDeg;
        private double betaDeg;

        /// <summary>
        /// Decides whether ConvertUnits runs after reading and which flag WriteTo passes to
        /// ImperialConversion.O. The constructors and SetFromRectangle overwrite it, while ReadFrom
        /// keeps the current value.
        /// </summary>
        private bool useMeters = true; // default true: metri

        /// <summary>
        /// The frame's axes in absolute coordinates. BuildTransformations resets them to the world
        /// axes before turning them, so repeated calls do not stack rotations.
        /// </summary>
        private Vector3D absXdir = Vector3D.AxisX;
	    private Vector3D absYdir = Vector3D.AxisY;
	    private Vector3D absZdir = Vector3D.AxisZ;

        #endregion
        #region COSTRUTTORI

        /// <summary>
        /// Sets only the unit flag. No transformations exist yet, so ToRelative and ToAbsolute do
        /// nothing until SetFromRectangle, ReadFrom or BuildTransformations is called.
        /// </summary>
        public ResultAreaFrame(bool meters = true) {
            this.useMeters = meters;
        }
        /// <summary>
        /// Derives origin, angles, size and step from the rectangle's vertices, then builds the
        /// transformations. With adjustQuad set, the rectangle passed in is itself moved (see
        /// ComputeFromRectangle).
        /// </summary>
        public ResultAreaFrame(XglCadLibrary.Entities.XglRectangle Rectangle, PRIROBEXLibrary.Enums.ProjectUnits pUdM, bool adjustQuad = false) {
            this.useMeters = pUdM == PRIROBEXLibrary.Enums.ProjectUnits.Metri;

            this.ComputeFromRectangle(Rectangle, pUdM, adjustQuad);
            this.BuildTransformations();
        }
        /// <summary>
        /// Reads the area block that matches resType. The flag named toMms goes into useMeters, and
        /// unit conversion runs only when it is false.
        /// </summary>
        public ResultAreaFrame(XGSLabData.db.PpvAc PAc, XGSLabGlobals.Enums.EnumPPRes resType, bool toMms = true) {
            this.useMeters = toMms;
 
            switch (resType) {
                // The record gives no beta for PHMax, so beta is forced to 0 and the frame turns
                // only about Z.
                case XGSLabGlobals.Enums.EnumPPRes.PHMax:
                    this.OriginAsAbsRef = new Point3D(PAc.ac_p_x3d, PAc.ac_p_y3d, -PAc.ac_p_z3d);
                    this.AlphaDeg = PAc.ac_p_alfa;
                    this.BetaDeg = 0.0d;
                    this.StepLength = PAc.ac_p_stepL;
                    this.StepWidth = PAc.ac_p_stepW;
                    this.Length = PAc.ac_p_len;
                    this.Width = PAc.ac_p_width;
                    break;
                case XGSLabGlobals.Enums.EnumPPRes.FLMax:
                    this.OriginAsAbsRef = new Point3D(PAc.ac_mf_x3d, PAc.ac_mf_y3d, -PAc.ac_mf_z3d);
                    this.AlphaDeg = PAc.ac_mf_alfa;
                    this.BetaDeg = PAc.ac_mf_beta;
                    this.StepLength = PAc.ac_mf_stepL;
                    this.StepWidth = PAc.ac_mf_stepW;
                    this.Length = PAc.ac_mf_len;
                    this.Width = PAc.ac_mf_width;
                    break;
                case XGSLabGlobals.Enums.EnumPPRes.ELMax:
                    this.OriginAsAbsRef = new Point3D(PAc.ac_ef_x3d, PAc.ac_ef_y3d, -PAc.ac_ef_z3d);
                    this.AlphaDeg = PAc.ac_ef_alfa;
                    this.BetaDeg = PAc.ac_ef_beta;
                    this.StepLength = PAc.ac_ef_stepL;
                    this.StepWidth = PAc.ac_ef_stepW;
                    this.Length = PAc.ac_ef_len;
                    this.Width = PAc.ac_ef_width;
                    break;
                // Any other result type leaves the defaults: a null origin, which
                // BuildTransformations replaces with the world origin, and zero angles and sizes.
                default:
                    break;
            }

            // The type test repeats the switch, so a result type that read nothing is never passed
            // to ConvertUnits.
            this.ConvertUnits(!this.useMeters && (resType == XGSLabGlobals.Enums.EnumPPRes.PHMax || resType == XGSLabGlobals.Enums.EnumPPRes.FLMax || resType == XGSLabGlobals.Enums.EnumPPRes.ELMax));
            this.BuildTransformations();
        }
        /// <summary>
        /// Same flow as the record constructor, using the TCX grid fields: Z is negated, the angle
        /// fields pass through XL.O, and then conversion and the transformations follow.
        /// </summary>
        public ResultAreaFrame(TCX Grid, bool toMms = true) {
            this.useMeters = toMms;

            this.OriginAsAbsRef = new Point3D(Grid.O, Grid.AN, -Grid.NN);
            this.AlphaDeg = XL.O(Grid.EN);
            this.BetaDeg = XL.O(Grid.CN);
            this.StepLength = Grid.VN;
            this.StepWidth = Grid.IN;
            this.Length = Grid.UN;
            this.Width = Grid.RN;

            this.ConvertUnits(!this.useMeters);
            this.BuildTransformations();
        }

        #endregion
        #region PROPRIETÀ

        public Translation OriginTranslation {
            get { return originTranslation; }
            private set { originTranslation = value; }
        }
        public Translation TranslationInv {
            get { return translationInv; }
            private set { translationInv = value; }
        }
        public Rotation BetaRotation {
            get { return betaRotation; }
            private set { betaRotation = value; }
        }
        public Rotation BetaRotationInv {
            get { return betaRotationInv; }
            private set { betaRotationInv = value; }
        }
        public Rotation AlphaRotation {
            get { return alphaRotation; }
            private set { alphaRotation = value; }
        }
        public Rotation AlphaRotationInv {
            get { return alphaRotationInv; }
            private set { alphaRotationInv = value; }
        }
        public Vector3D AbsXdir {
            get { return absXdir; }
            private set { absXdir = value; }
        }
        public Vector3D AbsYdir {
            get { return absYdir; }
            private set { absYdir = value; }
        }
        public Vector3D AbsZdir {
            get { return absZdir; }
            private set { absZdir = value; }
        }
        
        public Point3D OriginAsAbsRef {
            get { return originAsAbsRef; }
            set { originAsAbsRef = value; }
        }
        public double Length {
            get { return length; }
            set { length = value; }
        }
        public double Width {
            get { return width; }
            set { width = value; }
        }
        public double StepLength {
            get { return stepLength; }
            set { stepLength = value; }
        }
        public double StepWidth {
            get { return stepWidth; }
            set { stepWidth = value; }
        }
        public double AlphaDeg {
            get { return alphaDeg; }
            set { alphaDeg = value; }
        }
        public double BetaDeg {
            get { return betaDeg; }
            set { betaDeg = value; }
        }


        #endregion
        #region METODI

        /// <summary>
        /// Passes the origin coordinates, the size and both steps through ImperialConversion.XN in
        /// place, leaving the angles unchanged. It must run before BuildTransformations, because
        /// the translations copy the origin coordinates when they are built; a second call applies
        /// XN again.
        /// </summary>
        public void ConvertUnits(bool convert = true) {
            if (!convert) { return; }

            this.OriginAsAbsRef.X = ImperialConversion.XN(this.OriginAsAbsRef.X);
            this.OriginAsAbsRef.Y = ImperialConversion.XN(this.OriginAsAbsRef.Y);
            this.OriginAsAbsRef.Z = ImperialConversion.XN(this.OriginAsAbsRef.Z);
            this.Length = ImperialConversion.XN(this.Length);
            this.Width = ImperialConversion.XN(this.Width);
            this.StepLength = ImperialConversion.XN(this.StepLength);
            this.StepWidth = ImperialConversion.XN(this.StepWidth);
        }

        /// <summary>
        /// Any later change to OriginAsAbsRef, AlphaDeg or BetaDeg through the public setters takes
        /// effect only when this method runs again.
        /// </summary>
        public void BuildTransformations() {
            // A missing origin, as after an unmatched result type, becomes the world origin so the
            // translations can still be built.
            if (this.OriginAsAbsRef == null) { this.OriginAsAbsRef = Point3D.Origin; }

            this.AbsXdir = Vector3D.AxisX;
            this.AbsYdir = Vector3D.AxisY;
            this.AbsZdir = Vector3D.AxisZ;

            this.OriginTranslation = new Translation(this.OriginAsAbsRef.X, this.OriginAsAbsRef.Y, this.OriginAsAbsRef.Z);
            // Beta is applied about Y with a negated sign and alpha about Z with a positive sign.
            // Each inverse below uses the opposite sign of the same angle about the same axis.
            this.BetaRotation = new Rotation(-XL.AN(this.BetaDeg), Vector3D.AxisY);
            this.AlphaRotation = new Rotation(XL.AN(this.AlphaDeg), Vector3D.AxisZ);

            this.TranslationInv = new Translation(-this.OriginAsAbsRef.X, -this.OriginAsAbsRef.Y, -this.OriginAsAbsRef.Z);
            this.BetaRotationInv = new Rotation(XL.AN(this.BetaDeg), Vector3D.AxisY);
            this.AlphaRotationInv = new Rotation(-XL.AN(this.AlphaDeg), Vector3D.AxisZ);

            // Beta is applied before alpha, as in ToAbsolute, so the Abs*dir vectors end up as the
            // images of the relative unit axes under the rotations alone.
            this.AbsXdir.TransformBy(this.BetaRotation);
            this.AbsYdir.TransformBy(this.BetaRotation);
            this.AbsZdir.TransformBy(this.BetaRotation);

            this.AbsXdir.TransformBy(this.AlphaRotation);
            this.AbsYdir.TransformBy(this.AlphaRotation);
            this.AbsZdir.TransformBy(this.AlphaRotation);

        }//in particolare genera le rotazioni e la traslazione

        /// <summary>
        /// Converts each item in place. An empty list does nothing, and so does a frame whose
        /// transformations have not been built.
        /// </summary>
        public void ToRelative<T>(System.Collections.Generic.List<T> Entities) where T : ICloneable {
            if (this.TranslationInv == null) { return; }
            Entities.ForEach(this.ToRelativeItem<T>);
        }
        /// <summary>
        /// Reverses ToAbsolute: first the origin offset is removed, then alpha is turned back, then
        /// beta. Objects that are not an Entity, Point3D, Vector3D or Plane are left unchanged, and
        /// matching objects are modified in place.
        /// </summary>
        public void ToRelative<T>(T Entity) where T : ICloneable {
            if (this.TranslationInv == null) { return; }

            if (Entity as Entity is Entity Entity_i) {
                Entity_i.TransformBy(this.TranslationInv);
                Entity_i.TransformBy(this.AlphaRotationInv);
                Entity_i.TransformBy(this.BetaRotationInv);
            } else
            if (Entity as Point3D is Point3D Point) {
                Point.TransformBy(this.TranslationInv);
                Point.TransformBy(this.AlphaRotationInv);
                Point.TransformBy(this.BetaRotationInv);
            } else
            if (Entity as Vector3D is Vector3D Vector) {
                Vector.TransformBy(this.TranslationInv);
                Vector.TransformBy(this.AlphaRotationInv);
                Vector.TransformBy(this.BetaRotationInv);
            } else
            if (Entity as Plane is Plane Plane) {
                Plane.TransformBy(this.TranslationInv);
                Plane.TransformBy(this.AlphaRotationInv);
                Plane.TransformBy(this.BetaRotationInv);
            }
        }
        /// <summary>
        /// Relative to absolute: beta rotation, then alpha rotation, then the origin shift. With
        /// fullTransf false the shift is skipped, which is what side vectors and directions need,
        /// because an offset would change them.
        /// </summary>
        public void ToAbsolute<T>(T Entity, bool fullTransf = true) where T : ICloneable {
            if (this.OriginTranslation == null) { return; }
           
            if (Entity as Entity is Entity Entity_i) {
                Entity_i.TransformBy(this.BetaRotation);
                Entity_i.TransformBy(this.AlphaRotation);
                if (fullTransf) { Entity_i.TransformBy(this.OriginTranslation); }
            } else
            if (Entity as Point3D is Point3D Point) {
                Point.TransformBy(this.BetaRotation);
                Point.TransformBy(this.AlphaRotation);
                if (fullTransf) { Point.TransformBy(this.OriginTranslation); }
            } else
            if (Entity as Vector3D is Vector3D Vector) {
                Vector.TransformBy(this.BetaRotation);
                Vector.TransformBy(this.AlphaRotation);
                if (fullTransf) { Vector.TransformBy(this.OriginTranslation); }
            } else
            if (Entity as Plane is Plane Plane) {
                Plane.TransformBy(this.BetaRotation);
                Plane.TransformBy(this.AlphaRotation);
                if (fullTransf) { Plane.TransformBy(this.OriginTranslation); }
            }
        }

        /// <summary>
        /// Same as the rectangle constructor but on an existing frame, so useMeters is reset from
        /// pUdM as well.
        /// </summary>
        public void SetFromRectangle(XglCadLibrary.Entities.XglRectangle Rectangle, PRIROBEXLibrary.Enums.ProjectUnits pUdM, bool adjustQuad = false) {
            this.useMeters = pUdM == PRIROBEXLibrary.Enums.ProjectUnits.Metri;

            this.ComputeFromRectangle(Rectangle, pUdM, adjustQuad);
            this.BuildTransformations();
        }
        /// <summary>
        /// Uses the same field mapping as the record constructor. ConvertUnits runs with the
        /// useMeters value already set on this frame.
        /// </summary>
        public void ReadFrom(XGSLabData.db.PpvAc PAc, XGSLabGlobals.Enums.EnumPPRes resType) {
            switch (resType) {
                case XGSLabGlobals.Enums.EnumPPRes.PHMax:
                    this.OriginAsAbsRef = new Point3D(PAc.ac_p_x3d, PAc.ac_p_y3d, -PAc.ac_p_z3d);
                    this.AlphaDeg = PAc.ac_p_alfa;
                    this.BetaDeg = 0.0d;
                    this.StepLength = PAc.ac_p_stepL;
                    this.StepWidth = PAc.ac_p_stepW;
                    this.Length = PAc.ac_p_len;
                    this.Width = PAc.ac_p_width;
                    break;
                case XGSLabGlobals.Enums.EnumPPRes.FLMax:
                    this.OriginAsAbsRef = new Point3D(PAc.ac_mf_x3d, PAc.ac_mf_y3d, -PAc.ac_mf_z3d);
                    this.AlphaDeg = PAc.ac_mf_alfa;
                    this.BetaDeg = PAc.ac_mf_beta;
                    this.StepLength = PAc.ac_mf_stepL;
                    this.StepWidth = PAc.ac_mf_stepW;
                    this.Length = PAc.ac_mf_len;
                    this.Width = PAc.ac_mf_width;
                    break;
                case XGSLabGlobals.Enums.EnumPPRes.ELMax:
                    this.OriginAsAbsRef = new Point3D(PAc.ac_ef_x3d, PAc.ac_ef_y3d, -PAc.ac_ef_z3d);
                    this.AlphaDeg = PAc.ac_ef_alfa;
                    this.BetaDeg = PAc.ac_ef_beta;
                    this.StepLength = PAc.ac_ef_stepL;
                    this.StepWidth = PAc.ac_ef_stepW;
                    this.Length = PAc.ac_ef_len;
                    this.Width = PAc.ac_ef_width;
                    break;
                default:
                    break;
            }

            this.ConvertUnits(!this.useMeters && (resType == XGSLabGlobals.Enums.EnumPPRes.PHMax || resType == XGSLabGlobals.Enums.EnumPPRes.FLMax || resType == XGSLabGlobals.Enums.EnumPPRes.ELMax));
            this.BuildTransformations();
        }//mms -> m

        /// <summary>
        /// Builds a quad from 0, 0, Length, Width in the frame's own coordinates, so its corner
        /// sits at the relative zero, and maps it fully into absolute space.
        /// </summary>
        public XglCadLibrary.Entities.XglRectangle ToRectangle() {
            var D = new Quad(0, 0, this.Length, this.Width);
            this.ToAbsolute(D, true);
            return new XglCadLibrary.Entities.XglRectangle(D, 0);
        }

        public void WriteTo(XGSLabData.db.PpvAc PAc, XGSLabGlobals.Enums.EnumPPRes resType) {
            // Z is written with the opposite sign, undoing the negation applied when the record is
            // read.
            var Ysign = -1.0d;
            var myOrigin = new double[3] {
                ImperialConversion.O(this.OriginAsAbsRef.X, !this.useMeters),
                ImperialConversion.O(this.OriginAsAbsRef.Y, !this.useMeters),
                Ysign * ImperialConversion.O(this.OriginAsAbsRef.Z, !this.useMeters)
            };

            // Each length passes through ImperialConversion.O with the flag set when the frame is
            // not in meters; the angles are written unchanged.
            PAc.CompileAsPrivate(
                myOrigin,
                this.AlphaDeg,
                this.BetaDeg,
                ImperialConversion.O(this.Length, !this.useMeters),
                ImperialConversion.O(this.Width, !this.useMeters),
                ImperialConversion.O(this.StepLength, !this.useMeters)
            );
        }//m -> mms

        /// <summary>
        /// Lays out a regular grid in the frame's plane at relative Z = 0, one row of width points
        /// for each length step, then maps every point to absolute coordinates.
        /// </summary>
        public System.Collections.Generic.List<Point3D> GetGridPoints(bool toMms = false) {
            System.Collections.Generic.List<Point3D> ret = new System.Collections.Generic.List<Point3D>();

            // Point counts are the step counts plus one, so both edges are included. Example:
            // Length 10 with StepLength 2 gives 6. Width 5 with StepWidth 2 gives 2.5, which
            // Math.Round takes to the even value 2, so 3 points, and 18 points in all.
            int iLim = (int)(Math.Round(this.Length / this.StepLength, 0) + 1);
            int jLim = (int)(Math.Round(this.Width / this.StepWidth, 0) + 1);

            double xx, yy;

            for (int i = 1; i <= iLim; i++) {
                for (int j = 1; j <= jLim; j++) {
                    xx = this.StepLength * (i - 1);
                    yy = this.StepWidth * (j - 1);
                    ret.Add(new Point3D(xx, yy, 0.0d));
                }
            }

            // The lambda moves each listed point in place, so the list returned holds absolute
            // coordinates.
            ret.ForEach(point => this.ToAbsolute<Point3D>(point, true));

            // The optional pass runs after the absolute mapping, so it also covers the origin
            // offset already added.
            if (toMms) {
                foreach (Point3D item in ret) {
                    item.X = ImperialConversion.O(item.X, true);
                    item.Y = ImperialConversion.O(item.Y, true);
                    item.Z = ImperialConversion.O(item.Z, true);
                }
            }

            return ret;
        }
        /// <summary>
        /// True only when the rectangle's corners lie strictly on both sides of Z = 0 and the plot
        /// type is CurvaMn or CurvaMp. Example: corner Z values from -2 to 3 give -6 &lt; 0, so
        /// true; a highest or lowest corner exactly at 0 makes the product 0, so false.
        /// </summary>
        public bool CrossesZeroLevel(XGSLabGlobals.Enums.EnumerationGraph plotType) {
            var rect = this.ToRectangle();
            var isMn = plotType == XGSLabGlobals.Enums.EnumerationGraph.CurvaMn || plotType == XGSLabGlobals.Enums.EnumerationGraph.CurvaMp;

            var X = new System.Collections.Generic.List<Point3D>();
            rect.Vertices.ForEach(d => X.Add(new Point3D(d.X, d.Y, d.Z)));
            var ret = (X.Max(d => d.Z) * X.Min(d => d.Z) < 0) & isMn;

            return ret;
        }

        /// <summary>
        /// Needs at least four vertices, in order around the outline, with vertex 0 as the origin.
        /// Edges 0-1 and 1-2 give the sides a and b, and their cross product gives the normal that
        /// selects one of three cases.
        /// </summary>
        private void ComputeFromRectangle(XglCadLibrary.Entities.XglRectangle Rectangle, PRIROBEXLibrary.Enums.ProjectUnits pUdM, bool adjustQuad = false) {
            if (adjustQuad) {
                // Moves the caller's rectangle so that vertex 0 lies at Z = 0, so the origin taken
                // below also has Z = 0.
                Rectangle.Translate(0.0d, 0.0d, -Rectangle.Vertices[0].Z);
            }

            // The origin is a new point that holds vertex 0's coordinates, not the vertex object
            // itself.
            var oA = new Point3D();
            oA.X = Rectangle.Vertices[0].X;
            oA.Y = Rectangle.Vertices[0].Y;
            oA.Z = Rectangle.Vertices[0].Z;
            this.OriginAsAbsRef = oA;

            var Qd = new Quad(
                Rectangle.Vertices[0],
                Rectangle.Vertices[1],
                Rectangle.Vertices[2],
                Rectangle.Vertices[3]
            );

            // Shifts the copy so vertex 0 is at the world origin, which the rotation about b
            // further down uses as its pivot.
            Qd.Translate(-this.OriginAsAbsRef.X, -this.OriginAsAbsRef.Y, -this.OriginAsAbsRef.Z);

            var a = new Vector3D(Qd.Vertices[0], Qd.Vertices[1]);
            var b = new Vector3D(Qd.Vertices[1], Qd.Vertices[2]);
            var c = Vector3D.Cross(a, b);
            c.Normalize();
            // Both tests compare exactly. A normal perpendicular to Z sets the first flag, and a
            // normal along +Z or -Z sets the second; any tilt in between falls through to the last
            // branch.
            bool QdInXYPlane = (Vector3D.Dot(c, Vector3D.AxisZ) == 0.0d);
            bool QdIsVertical = (Math.Abs(Vector3D.Dot(c, Vector3D.AxisZ)) == 1.0d);

            if (QdInXYPlane) {
                // If edge a has no Z component, the sides are swapped so that a becomes edge 1-2
                // and b becomes edge 0-1.
                if (Vector3D.Dot(a, Vector3D.AxisZ) == 0) {
                    a = new Vector3D(Qd.Vertices[1], Qd.Vertices[2]);
                    b = new Vector3D(Qd.Vertices[0], Qd.Vertices[1]);
                }

                // Beta is the angle from X to a, signed by a's Z component. Turning a about b by
                // minus that angle lays it flat, and alpha is its signed angle from X in the XY
                // plane minus 180. If a has Z = 0, the sign is 0, so beta and the turn are both 0.
                var test = Vector3D.AngleBetween(Vector3D.AxisX, a);
                test = test * Math.Sign(a.Z);
                a.TransformBy(new Rotation(-test, b, Point3D.Origin));
                this.BetaDeg = XL.O(test);
                this.AlphaDeg = XL.O(Vector2D.SignedAngleBetween(Vector3D.AxisX, a)) - 180;

            } else
            if (QdIsVertical) {
                this.BetaDeg = 0.0d;

                // After the previous check this holds only when the normal points along -Z; the
                // sides are then swapped so that a becomes edge 1-2.
                if (Vector3D.Dot(c, Vector3D.AxisZ) < 1.0d) {
                    a = new Vector3D(Qd.Vertices[1], Qd.Vertices[2]);
                    b = new Vector3D(Qd.Vertices[0], Qd.Vertices[1]);
                }

                this.AlphaDeg = XL.O(Vector2D.SignedAngleBetween(Vector3D.AxisX, a));

            } else {
                // For any other tilt both angles are set to 0. Normalize makes a and b unit
                // vectors, so Length and Width below come out as 1.
                a.Normalize();
                b.Normalize();

                this.BetaDeg = 0.0d;
                this.AlphaDeg = 0.0d;
            }

            // Side lengths come from whichever edges a and b hold after the branches above.
            this.Length = a.Length;
            this.Width = b.Length;
            
            // XEX.O derives the step from a VolumeVisualization built with the mean of width and
            // length. The step is then scaled by ImperialConversion.XN(1, ...) for the unit flag,
            // and the width step is set equal to it, giving square cells.
            this.StepLength = XEX.O(new ValvoZa.Classes.Graphic.VolumeVisualization(0, 0, 0, 0, (this.Width + this.Length) / 2.0d, 0, 0), pUdM);
            this.StepLength = this.StepLength * ImperialConversion.XN(1, !this.useMeters);
            this.StepWidth = this.StepLength;
        }

        /// <summary>
        /// Named wrapper, so the single-item ToRelative overload can be passed to List.ForEach as a
        /// method group.
        /// </summary>
        private void ToRelativeItem<T>(T Entity) where T : ICloneable {
            this.ToRelative<T>(Entity);
        }
        #endregion

        /// <summary>SetFromRectangle under the name the area drawing (QJN) calls it by.</summary>
        public void O(XglCadLibrary.Entities.XglRectangle Rectangle, PRIROBEXLibrary.Enums.ProjectUnits pUdM, bool adjustQuad = false) => SetFromRectangle(Rectangle, pUdM, adjustQuad);

        /// <summary>ReadFrom under the name QJN calls it by (a selected area's record is read in).</summary>
        public void O(XGSLabData.db.PpvAc PAc, XGSLabGlobals.Enums.EnumPPRes resType) => ReadFrom(PAc, resType);

        /// <summary>WriteTo under the name QJN calls it by (the drawn area is written to its record).</summary>
        public void AN(XGSLabData.db.PpvAc PAc, XGSLabGlobals.Enums.EnumPPRes resType) => WriteTo(PAc, resType);

        /// <summary>ToRectangle under the name QJN calls it by.</summary>
        public XglCadLibrary.Entities.XglRectangle O() => ToRectangle();

        /// <summary>GetGridPoints under the name QJN calls it by.</summary>
        public System.Collections.Generic.List<Point3D> O(bool toMms) => GetGridPoints(toMms);

        /// <summary>CrossesZeroLevel under the name RPN's area map calls it by (whether the area has an air interface at Z = 0).</summary>
        public bool O(XGSLabGlobals.Enums.EnumerationGraph plotType) => CrossesZeroLevel(plotType);

        /// <summary>
        /// A result grid point into the area's own frame (ToRelative), where the area map lays its
        /// values out by X and Y (RPN reads the absolute Z for the air interface first).
        /// </summary>
        public void O(Point3D point) => ToRelative(point);
        /// <summary>
        /// ToAbsolute under the name the map window (EPN) calls it by: the area's side vectors (step
        /// length times count, 0 ...) are turned into absolute directions with the flag false, rotations
        /// only, since they must not pick up the origin offset.
        /// </summary>
        public void O(Point3D point, bool fullTransf) => ToAbsolute(point, fullTransf);
    }//COORDINATE ASSOLUTE <-> COORDINATE RELATIVE ALLA MESH
    public class FlagValuePair {
        /// <summary>
        /// Plain holder for a flag and two numbers. All fields are public and stay writable after
        /// the constructor sets them.
        /// </summary>
        public FlagValuePair(bool flag, double firstValue, double secondValue) {
            this.Flag = flag;
            this.FirstValue = firstValue;
            this.SecondValue = secondValue;
        }

        public bool Flag;
        public double FirstValue;
        public double SecondValue;
    }
    public class EnumItem {
        private string description;
        private int myEnum2Int;

        /// <summary>
        /// Keeps the enum as an int through Convert.ToInt32, which throws OverflowException when
        /// the underlying value does not fit in an int.
        /// </summary>
        public EnumItem(string D, Enum Tr) {
            this.Description = D;
            this.MyEnum2Int = Convert.ToInt32(Tr);
        }
        public string Description {
            get { return description; }
            set { description = value; }
        }
        public int MyEnum2Int {
            get { return myEnum2Int; }
            set { myEnum2Int = value; }
        }
    }
    public class CondTypeItem {
        private string description;
        private int cType;
        private XGSLabGlobals.Enums.CondLib library;

        /// <summary>
        /// Keeps the condition type as its int value by a cast, next to its description and
        /// library.
        /// </summary>
        public CondTypeItem(string D, XGSLabGlobals.Enums.CondType Tr, XGSLabGlobals.Enums.CondLib Li) {
            this.Description = D;
            this.CType = (int)Tr;
            this.Library = Li;
        }
        public string Description {
            get { return description; }
            set { description = value; }
        }
        public int CType {
            get { return cType; }
            set { cType = value; }
        }
        public XGSLabGlobals.Enums.CondLib Library {
            get { return library; }
            set { library = value; }
        }
    }

    #endregion
}
