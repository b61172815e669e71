/*
 * Describes a measurement line as a local frame made of an origin, an alpha angle about Z, a beta
 * angle about Y, a length and a step. The frame is filled either from a drawn XglLine or from one
 * of three field groups of a PpvLc record, and ConfigToPPVLC writes that group back. Initialize
 * must run after these values change, because it turns them into forward and inverse transforms
 * and rotated local axes. Transform and Untransform do nothing until Initialize has run.
 * ComputeAxisLocs and ToLocalSystemBent build geometry along local X and carry it into world space
 * through Transform.
 */
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using XGSLabData;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using XglCadLibrary.Entities;
using ValvoZa.Classes.Graphic;

namespace A
{
    public class ResultLineFrame
    {
        /// <summary>
        /// Frame origin in absolute coordinates; ToMeter rescales it in place, and Initialize sets
        /// it to Point3D.Origin when it is null.
        /// </summary>
        private  Point3D originAsAbsRef;

        /// <summary>
        /// Forward and inverse pairs, all built together by Initialize and null before it runs;
        /// each inverse negates its partner's offset or angle.
        /// </summary>
        private Translation originTranslation;
        private Translation translationInv;
        private Rotation betaRotation;
        private Rotation betaRotationInv;
        private Rotation alphaRotation;
        private Rotation alphaRotationInv;

        private Vector3D localXdir = Vector3D.AxisX;
        private Vector3D localYdir = Vector3D.AxisY;
        private Vector3D localZdir = Vector3D.AxisZ;

        private double len;
        private double step;
        private double alfaDeg;
        private double betaDeg;

        /// <summary>
        /// True for millimetre projects. It decides whether loaded record values go through ToMeter
        /// and which flag From_SI_Units gets when values are written back.
        /// </summary>
        private Boolean _mmMode = true;


        /// <summary>
        /// Leaves every transform null, so set the properties and call Initialize before relying on
        /// Transform or Untransform.
        /// </summary>
        public ResultLineFrame(bool mmMode = true)
        {
            _mmMode = mmMode;
        }

        public ResultLineFrame(XglLine pLine, PRIROBEXLibrary.Enums.ProjectUnits PrjUnits)
        {
            // _mmMode is set first because FromPPLineToLineChainSupportInfo reads it to scale
            // Step.
            _mmMode = PrjUnits == PRIROBEXLibrary.Enums.ProjectUnits.mm;

            FromPPLineToLineChainSupportInfo(pLine, PrjUnits);
            Initialize();
        }

        public ResultLineFrame(PpvLc ppvLc, EnumPPRes ppRes, Boolean mmMode = true )
        {
            _mmMode = mmMode;

            // Each handled kind reads its own field group, and z is negated here and again in
            // ConfigToPPVLC. PROFILE has no beta field, so that frame turns only about Z. The
            // other kinds leave the defaults, so Initialize builds a frame at the world origin
            // with zero angles.
            switch (ppRes)
            {
                
                case EnumPPRes.PROFILE:
                    OriginAsAbsRef = new Point3D(ppvLc.lc_p_x2d, ppvLc.lc_p_y2d, -ppvLc.lc_p_z2d);
                    AlphaDeg = ppvLc.lc_p_alfa;
                    BetaDeg = 0;
                    Length = ppvLc.lc_p_len;
                    Step = ppvLc.lc_p_step;
                    break;
                case EnumPPRes.MIRROR:
                    OriginAsAbsRef = new Point3D(ppvLc.lc_mf_x2d, ppvLc.lc_mf_y2d, -ppvLc.lc_mf_z2d);
                    AlphaDeg = ppvLc.lc_mf_alfa;
                    BetaDeg = ppvLc.lc_mf_beta;
                    Length = ppvLc.lc_mf_len;
                    Step = ppvLc.lc_mf_step;
                    break;
                case EnumPPRes.ENTRANCE_FRAME:
                    OriginAsAbsRef = new Point3D(ppvLc.lc_ef_x2d, ppvLc.lc_ef_y2d, -ppvLc.lc_ef_z2d);
                    AlphaDeg = ppvLc.lc_ef_alfa;
                    BetaDeg = ppvLc.lc_ef_beta;
                    Length = ppvLc.lc_ef_len;
                    Step = ppvLc.lc_ef_step;
                    break;
                case EnumPPRes.EXIT_FRAME:
                    break;
                case EnumPPRes.SECOND_MIRROR:
                    break;
                case EnumPPRes.SATURN_PROBE:
                    break;
                default:
                    break;
            }

            // Lengths are rescaled only outside mm mode and only for the three kinds that loaded
            // values; angles are never rescaled.
            ToMeter(!_mmMode && (ppRes == EnumPPRes.PROFILE || ppRes == EnumPPRes.MIRROR || ppRes == EnumPPRes.ENTRANCE_FRAME));
            Initialize();
        }

        public Point3D OriginAsAbsRef
        {
            get => originAsAbsRef; set => originAsAbsRef = value;
        }

        public Translation OriginTranslation
        {
            get => originTranslation;
            private set => originTranslation = value;
        }

        public Translation TranslationInv
        {
            get => translationInv;
            private set => translationInv = value;
        }

        public Rotation BetaRotation
        {
            get => betaRotation;
            private set => betaRotation = value;
        }

        public Rotation BetaRotationInv
        {
            get => betaRotationInv;
            private set => betaRotationInv = value;
        }

        public Rotation AlphaRotation
        {
            get => alphaRotation;
            private set => alphaRotation = value;
        }

        public Rotation AlphaRotationInv
        {
            get => alphaRotationInv;
            private set => alphaRotationInv = value;
        }

        public Vector3D LocalXdir
        {
            get => localXdir;
            private set => localXdir = value;
        }

        public Vector3D LocalYdir
        {
            get => localYdir;
            private set => localYdir = value;
        }

        public Vector3D LocalZdir
        {
            get => localZdir;
            private set => localZdir = value;
        }


        public double Length
        {
            get => len;
            set => len = value;
        }
        public double Step
        {
            get => step;
            set => step = value;
        }

        public double AlphaDeg
        {
            get => alfaDeg;
            set => alfaDeg = value;
        }

        public double BetaDeg
        {
            get => betaDeg;
            set => betaDeg = value;
        }

        /// <summary>
        /// Rescales the origin, Length and Step in place but does not rebuild the transforms, so
        /// Initialize has to run afterwards.
        /// </summary>
        public void ToMeter(Boolean apply = true)
        {
            if(apply)
            {
                OriginAsAbsRef.X = PECommons.To_SI_Units(OriginAsAbsRef.X, true);
                OriginAsAbsRef.Y = PECommons.To_SI_Units(OriginAsAbsRef.Y, true);
                OriginAsAbsRef.Z = PECommons.To_SI_Units(OriginAsAbsRef.Z, true);
                Length = PECommons.To_SI_Units(Length, true);
                Step = PECommons.To_SI_Units(Step, true);
            }
        }

        public void Initialize()
        {
            if (OriginAsAbsRef == null)
            {
                OriginAsAbsRef = Point3D.Origin;
                

            }
            // Assigning the world axes here replaces axes that an earlier call rotated.
            localXdir = Vector3D.AxisX;
            localYdir = Vector3D.AxisY;
            localZdir = Vector3D.AxisZ;

            OriginTranslation = new Translation(OriginAsAbsRef.X, OriginAsAbsRef.Y, OriginAsAbsRef.Z);
            // Beta turns about Y by the negated angle, so a positive beta lifts local X toward +Z.
            // With BetaDeg 90 the rotation is -π/2 about Y and (1,0,0) becomes (0,0,1). With
            // AlphaDeg 90 and BetaDeg 0, local X lands on world +Y.
            BetaRotation = new Rotation(-GSix.ToRADIANS(BetaDeg), Vector3D.AxisY);
            AlphaRotation = new Rotation(GSix.ToRADIANS(AlphaDeg), Vector3D.AxisZ);

            TranslationInv = new Translation(-OriginAsAbsRef.X, -OriginAsAbsRef.Y, -OriginAsAbsRef.Z);
            BetaRotationInv = new Rotation(GSix.ToRADIANS(BetaDeg), Vector3D.AxisY);
            AlphaRotationInv = new Rotation(-GSix.ToRADIANS(AlphaDeg), Vector3D.AxisZ);

            // Beta is applied before alpha, in the same order Transform uses for geometry.
            localXdir.TransformBy(BetaRotation);
            localYdir.TransformBy(BetaRotation);
            localZdir.TransformBy(BetaRotation);

            localXdir.TransformBy(AlphaRotation);
            localYdir.TransformBy(AlphaRotation);
            localZdir.TransformBy(AlphaRotation);




        }

        /// <summary>
        /// Untransforms each element in place; while TranslationInv is null the list is left
        /// unchanged.
        /// </summary>
        public void Untransform<T> (List<T> ents) where T : ICloneable
        {

            if (TranslationInv == null)
            {
                return;
            }

            ents.ForEach(Untransform);

        }

        /// <summary>
        /// Undoes Transform in reverse order, in place: the translation, then alpha, then beta.
        /// Entity, Point3D and Vector3D are tested in that order, and any other ICloneable is left
        /// unchanged. Example: with origin (10,0,0) and AlphaDeg 90, world point (10,5,0) becomes
        /// (0,5,0) and then (5,0,0), which is 5 along local X.
        /// </summary>
        public void Untransform<T>(T ent) where T : ICloneable
        {


            if (TranslationInv == null)
            {
                return;
            }

            Entity e = ent as Entity;
            if (e != null)
            {
                //apply first the translation
                e.TransformBy(TranslationInv);

                //then alpha
                e.TransformBy(AlphaRotationInv);

                //then beta
                e.TransformBy(BetaRotationInv);
                return;
            }

            Point3D p3d = ent as Point3D;
            if (p3d != null)
            {
                //apply first the translation
                p3d.TransformBy(TranslationInv);

                //then alpha
                p3d.TransformBy(AlphaRotationInv);

                //then beta
                p3d.TransformBy(BetaRotationInv);
                return;
            }

            Vector3D v3d = ent as Vector3D;
            if (v3d != null)
            {
                //apply first the translation
                v3d.TransformBy(TranslationInv);

                //then alpha
                v3d.TransformBy(AlphaRotationInv);

                //then beta
                v3d.TransformBy(BetaRotationInv);
                return;
            }
        }
  

        /// <summary>
        /// Carries frame-local geometry into world space in place: beta, then alpha, then the
        /// origin translation. Passing false skips the translation and leaves only the rotation.
        /// Example: with origin (10,0,0) and AlphaDeg 90, local (5,0,0) turns to (0,5,0) and moves
        /// to (10,5,0).
        /// </summary>
        public void Transform<T>(T ent , Boolean applyTraslationAfterRotation=true) where T : ICloneable
        {
            if (OriginTranslation == null)
            {
                return;
            }

            Entity e = ent as Entity;
            if (e != null)
            {
                //first beta
                e.TransformBy(BetaRotation);

                //next alpha
                e.TransformBy(AlphaRotation);

                //then apply  the translation
                if (applyTraslationAfterRotation)
                {
                    e.TransformBy(OriginTranslation);
                }

                return;
            }

            Point3D p3d = ent as Point3D;
            if (p3d != null)
            {
                //first beta
                p3d.TransformBy(BetaRotation);

                //next alpha
                p3d.TransformBy(AlphaRotation);


                //then apply  the translation
                if (applyTraslationAfterRotation)
                {
                    p3d.TransformBy(OriginTranslation);
                }

                return;
            }

            Vector3D v3d = ent as Vector3D;
            if (v3d != null)
            {
                //first beta
                v3d.TransformBy(BetaRotation);

                //next alpha
                v3d.TransformBy(AlphaRotation);

                //then apply the translation
                if (applyTraslationAfterRotation)
                {
                    v3d.TransformBy(OriginTranslation);
                }

                return;
            }


        }

        /// <summary>
        /// Reloads the frame from a drawn line. _mmMode is reset from PrjUnits before the step
        /// scaling reads it, and then Initialize rebuilds the transforms.
        /// </summary>
        public void AdaptToPPLineRes(XglLine pLine, PRIROBEXLibrary.Enums.ProjectUnits PrjUnits)
        {
            _mmMode = PrjUnits == PRIROBEXLibrary.Enums.ProjectUnits.mm;

            FromPPLineToLineChainSupportInfo(pLine, PrjUnits);
            Initialize();
        }

        /// <summary>
        /// Uses the same field selection as the PpvLc constructor. Here _mmMode keeps its earlier
        /// value, and unhandled kinds keep the frame's previous values.
        /// </summary>
        public void AdaptToPPVLC(PpvLc ppvLc, EnumPPRes ppRes)
        {
            switch (ppRes)
            {

                case EnumPPRes.PROFILE:
                    OriginAsAbsRef = new Point3D(ppvLc.lc_p_x2d, ppvLc.lc_p_y2d, -ppvLc.lc_p_z2d);
                    AlphaDeg = ppvLc.lc_p_alfa;
                    BetaDeg = 0;
                    Length = ppvLc.lc_p_len;
                    Step = ppvLc.lc_p_step;
                    break;
                case EnumPPRes.MIRROR:
                    OriginAsAbsRef = new Point3D(ppvLc.lc_mf_x2d, ppvLc.lc_mf_y2d, -ppvLc.lc_mf_z2d);
                    AlphaDeg = ppvLc.lc_mf_alfa;
                    BetaDeg = ppvLc.lc_mf_beta;
                    Length = ppvLc.lc_mf_len;
                    Step = ppvLc.lc_mf_step;
                    break;
                case EnumPPRes.ENTRANCE_FRAME:
                    OriginAsAbsRef = new Point3D(ppvLc.lc_ef_x2d, ppvLc.lc_ef_y2d, -ppvLc.lc_ef_z2d);
                    AlphaDeg = ppvLc.lc_ef_alfa;
                    BetaDeg = ppvLc.lc_ef_beta;
                    Length = ppvLc.lc_ef_len;
                    Step = ppvLc.lc_ef_step;
                    break;
                case EnumPPRes.EXIT_FRAME:
                    break;
                case EnumPPRes.SECOND_MIRROR:
                    break;
                case EnumPPRes.SATURN_PROBE:
                    break;
                default:
                    break;
            }

            ToMeter(!_mmMode && (ppRes == EnumPPRes.PROFILE || ppRes == EnumPPRes.MIRROR || ppRes == EnumPPRes.ENTRANCE_FRAME));
            Initialize();
        }

        /// <summary>
        /// Makes a line from the local origin to (Length,0,0) and carries it into world space,
        /// giving the frame's axis as a world line.
        /// </summary>
        public XglLine ToLocalSystemBent()
        {
            XglLine ccp = new XglLine(Point3D.Origin, new Point3D(Length, 0, 0), 0);
            Transform(ccp);
            return ccp;
        }

        /// <summary>
        /// Mirrors AdaptToPPVLC for the same kind. Lengths go through From_SI_Units with the flag
        /// set outside mm mode, z is negated back, and the angles are stored unchanged. PROFILE
        /// writes no beta, and other kinds leave the record untouched.
        /// </summary>
        public void ConfigToPPVLC(PpvLc ppvLc, EnumPPRes ppRes)
        {
            switch (ppRes)
            {

                case EnumPPRes.PROFILE:
                    ppvLc.lc_p_x2d = PECommons.From_SI_Units(OriginAsAbsRef.X, !_mmMode);
                    ppvLc.lc_p_y2d = PECommons.From_SI_Units(OriginAsAbsRef.Y, !_mmMode);
                    ppvLc.lc_p_z2d = -PECommons.From_SI_Units(OriginAsAbsRef.Z, !_mmMode);

                    ppvLc.lc_p_alfa = AlphaDeg;

                    ppvLc.lc_p_len = PECommons.From_SI_Units(Length, !_mmMode);
                    ppvLc.lc_p_step = PECommons.From_SI_Units(Step, !_mmMode);

                    break;
                case EnumPPRes.MIRROR:
                    ppvLc.lc_mf_x2d = PECommons.From_SI_Units(OriginAsAbsRef.X, !_mmMode);
                    ppvLc.lc_mf_y2d = PECommons.From_SI_Units(OriginAsAbsRef.Y, !_mmMode);
                    ppvLc.lc_mf_z2d = -PECommons.From_SI_Units(OriginAsAbsRef.Z, !_mmMode);

                    ppvLc.lc_mf_alfa = AlphaDeg;
                    ppvLc.lc_mf_beta = BetaDeg;

                    ppvLc.lc_mf_len = PECommons.From_SI_Units(Length, !_mmMode);
                    ppvLc.lc_mf_step = PECommons.From_SI_Units(Step, !_mmMode);
                    break;
                case EnumPPRes.ENTRANCE_FRAME:
                    ppvLc.lc_ef_x2d = PECommons.From_SI_Units(OriginAsAbsRef.X, !_mmMode);
                    ppvLc.lc_ef_y2d = PECommons.From_SI_Units(OriginAsAbsRef.Y, !_mmMode);
                    ppvLc.lc_ef_z2d = -PECommons.From_SI_Units(OriginAsAbsRef.Z, !_mmMode);

                    ppvLc.lc_ef_alfa = AlphaDeg;
                    ppvLc.lc_ef_beta = BetaDeg;

                    ppvLc.lc_ef_len = PECommons.From_SI_Units(Length, !_mmMode);
                    ppvLc.lc_ef_step = PECommons.From_SI_Units(Step, !_mmMode);
                    break;
                case EnumPPRes.EXIT_FRAME:
                    break;
                case EnumPPRes.SECOND_MIRROR:
                    break;
                case EnumPPRes.SATURN_PROBE:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Samples at most 10001 points along local X, starting at the local origin, and returns
        /// them in world space. When the whole-step count exceeds MaxAllow, the spacing grows by
        /// nSteps/MaxAllow. Example: Length 20 and Step 0.5 give 41 points 0.5 apart. Length 30000
        /// and Step 1 give 10001 points 3 apart, ending at 30000. Step is expected to be positive.
        /// </summary>
        public List<Point3D> ComputeAxisLocs(Boolean SIMode = false)
        {
            List<Point3D> pnts = new List<Point3D>();
            Int32 nSteps;

            int MaxAllow = 10000;
            double val, adjStep;

            nSteps = (Int32)Math.Truncate(Length / Step);
            adjStep = (double)nSteps / MaxAllow;

            for (Int32 i = 0; i <= Math.Min(nSteps, MaxAllow); i++)
            {
                // Math.Max keeps the spacing at Step whenever adjStep is below 1.
                val = Step * i * Math.Max(1, adjStep);
                pnts.Add(new Point3D(val, 0, 0));
            }
            // Transform includes the origin translation, so these are absolute positions.
            pnts.ForEach(x => Transform(x));

            // With SIMode, the coordinates are converted after the transform, through
            // From_SI_Units with its flag set.
            if(SIMode)
            {
                 foreach (Point3D p in pnts)
                {
                    p.X = PECommons.From_SI_Units(p.X, true);
                    p.Y = PECommons.From_SI_Units(p.Y, true);
                    p.Z = PECommons.From_SI_Units(p.Z, true);
                 }
            }


            return pnts;

        }
        /// <summary>
        /// Places the origin at the line's start and takes Length from the direction's length.
        /// AlphaDeg and BetaDeg come from the direction's angles in and out of the XY plane, turned
        /// into degrees because Initialize converts them back.
        /// </summary>
        private void FromPPLineToLineChainSupportInfo(XglLine pline, PRIROBEXLibrary.Enums.ProjectUnits PrjUnits)
        {
            // The start point is copied into a new Point3D, so in-place changes such as ToMeter
            // leave the line's own point alone.
            Point3D p0 = new Point3D();
            p0.X = pline.StartPoint.X;
            p0.Y = pline.StartPoint.Y;
            p0.Z = pline.StartPoint.Z;
            OriginAsAbsRef = p0;

            var dirLine = pline.Direction;

            // Length is read before Normalize scales dirLine to unit length.
            Length = dirLine.Length;
            dirLine.Normalize();
            AlphaDeg = GSix.ToDEGREES(dirLine.AngleInXY);
            BetaDeg = GSix.ToDEGREES(dirLine.AngleFromXY);

            Step = XEX.O(new VolumeVisualization(0, 0, 0, 0, Length, 0, 0), PrjUnits, false, true);
            // Scales Step by the value To_SI_Units gives for 1 under the non-mm flag.
            Step *=PECommons.To_SI_Units(1, !_mmMode);

        }

        /// <summary>AdaptToPPLineRes under the name the line drawing (QJN) calls it by.</summary>
        public void O(XglLine pLine, PRIROBEXLibrary.Enums.ProjectUnits PrjUnits) => AdaptToPPLineRes(pLine, PrjUnits);

        /// <summary>AdaptToPPVLC under the name QJN calls it by (a selected line's record is read in).</summary>
        public void O(PpvLc ppvLc, EnumPPRes ppRes) => AdaptToPPVLC(ppvLc, ppRes);

        /// <summary>ConfigToPPVLC under the name QJN calls it by (the drawn line is written to its record).</summary>
        public void AN(PpvLc ppvLc, EnumPPRes ppRes) => ConfigToPPVLC(ppvLc, ppRes);

        /// <summary>ToLocalSystemBent under the name QJN calls it by.</summary>
        public XglLine O() => ToLocalSystemBent();

        /// <summary>ComputeAxisLocs under the name QJN calls it by.</summary>
        public List<Point3D> O(Boolean SIMode) => ComputeAxisLocs(SIMode);
    }
}
