/*
 * Holds one calculation region of a project as a bindable row with three parallel sets of
 * position, angle, size and step fields, one per EnumPPRes kind (PP, MF, EF); the methods read and
 * write only the set named by TypeAc. A region is filled from a CalcRegion by the constructor or
 * CompileAsPrivate, or seeded from the project's bounds by CheckAndInitRecord. AdjustSize then
 * rounds its length and width to whole multiples of the step. IsInit, IsValid and the resol
 * properties inspect the active set, and the resol getters also store a step of 1 when the step is
 * not positive. PpvExtensions creates new region and line rows in GsDataEntities.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlServerCe;
using System.Linq;
using PRIROBEXLibrary.Classes;
using XGSLabGlobals.Enums;
using XGSLabData.db;

namespace XGSLabData.db
{
    /// <summary>
    /// Representação de uma região de cálculo dentro do projeto.
    /// </summary>
    public class PpvAc : NotifyPropertyChangedBase
    {
        #region Informações comuns a todos os tipos de regiões

        /// <summary>
        /// Database key; the CalcRegion constructor leaves it at 0.
        /// </summary>
        private int _ID;

        private int _IDProject;

        /// <summary>
        /// Selects which of the three field sets below is active, and each method ignores the other
        /// two sets. The constructor throws for a value outside TypePP, TypeMF and TypeEF, while
        /// the other methods fall through to a default result.
        /// </summary>
        private int _TypeAc;

        private string _Name;
        /// <summary>
        /// PP set: origin x, y, z, alfa, length, width and the steps along length and width; unlike
        /// MF and EF it has no beta.
        /// </summary>
        private double _ac_p_x3d;
        private double _ac_p_y3d;
        private double _ac_p_z3d;
        private double _ac_p_alfa;
        private double _ac_p_len;
        private double _ac_p_width;
        private double _ac_p_stepL;
        private double _ac_p_stepW;
        /// <summary>
        /// MF set, laid out like the PP set plus beta.
        /// </summary>
        private double _ac_mf_x3d;
        private double _ac_mf_y3d;
        private double _ac_mf_z3d;
        private double _ac_mf_alfa;
        private double _ac_mf_beta;
        private double _ac_mf_len;
        private double _ac_mf_width;
        private double _ac_mf_stepL;
        private double _ac_mf_stepW;
        /// <summary>
        /// EF set, laid out like the MF set.
        /// </summary>
        private double _ac_ef_x3d;
        private double _ac_ef_y3d;
        private double _ac_ef_z3d;
        private double _ac_ef_alfa;
        private double _ac_ef_beta;
        private double _ac_ef_len;
        private double _ac_ef_width;
        private double _ac_ef_stepL;
        private double _ac_ef_stepW;

        private bool _Enabled;

        /// <summary>
        /// Stored with the record and set by NewPpvAc; no method here reads it.
        /// </summary>
        private int _IDLimit;

        #endregion

        #region Informações que controlam propriedades do aplicativo

        /// <summary>
        /// True only while AdjustSize runs. A call to AdjustSize made during that time, for example
        /// from a handler of the notifications its setters raise, returns at once without changing
        /// anything.
        /// </summary>
        public bool IsUpdating { get; private set; } = false;

        /// <summary>
        /// Plain auto-property defaulting to true; unlike the data properties it does not go
        /// through SetProperty.
        /// </summary>
        public bool Selected { get; set; } = true;

        /// <summary>
        /// Construtor que neste caso cria uma nova região a partir de uma existente.
        /// </summary>
        /// <param name="calcRegion"></param>
        /// <param name="idProj"></param>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public PpvAc(CalcRegion calcRegion, int idProj = 1)
        {
            // Checked before any field is read, so a null region fails with ArgumentNullException
            // rather than NullReferenceException.
            if (calcRegion == null) throw new ArgumentNullException(nameof(calcRegion));
            // ID stays 0 here; idProj defaults to 1 when the caller passes none.
            _IDProject = idProj;
            _Name = calcRegion.Name;
            _TypeAc = calcRegion.Type;
            _Enabled = calcRegion.Enabled;

            // The CalcRegion's X, Y, Z, angles, length, width and both steps go only into the
            // field set of its type; the other two sets stay 0.
            switch ((EnumPPRes)_TypeAc)
            {
                // TypePP has no beta field, so calcRegion.Beta is dropped for this kind.
                case EnumPPRes.TypePP:
                    _ac_p_x3d = calcRegion.X;
                    _ac_p_y3d = calcRegion.Y;
                    _ac_p_z3d = 1* calcRegion.Z;
                    _ac_p_alfa = calcRegion.Alfa;
                    _ac_p_len = calcRegion.Lenght;
                    _ac_p_width = calcRegion.Width;
                    _ac_p_stepL = calcRegion.StepL;
                    _ac_p_stepW = calcRegion.StepW;
                    // The fields are written directly, so this one notification stands for the
                    // whole set; the other PP values change without a notification of their own.
                    OnPropertyChanged(nameof(ac_p_x3d));
                    break;
                case EnumPPRes.TypeMF:
                    _ac_mf_x3d = calcRegion.X;
                    _ac_mf_y3d = calcRegion.Y;
                    _ac_mf_z3d = 1* calcRegion.Z;
                    _ac_mf_alfa = calcRegion.Alfa;
                    _ac_mf_beta = calcRegion.Beta;
                    _ac_mf_len = calcRegion.Lenght;
                    _ac_mf_width = calcRegion.Width;
                    _ac_mf_stepL = calcRegion.StepL;
                    _ac_mf_stepW = calcRegion.StepW;
                    OnPropertyChanged(nameof(ac_mf_x3d));
                    break;
                case EnumPPRes.TypeEF:
                    _ac_ef_x3d = calcRegion.X;
                    _ac_ef_y3d = calcRegion.Y;
                    _ac_ef_z3d = 1* calcRegion.Z;
                    _ac_ef_alfa = calcRegion.Alfa;
                    _ac_ef_beta = calcRegion.Beta;
                    _ac_ef_len = calcRegion.Lenght;
                    _ac_ef_width = calcRegion.Width;
                    _ac_ef_stepL = calcRegion.StepL;
                    _ac_ef_stepW = calcRegion.StepW;
                    OnPropertyChanged(nameof(ac_ef_x3d));
                    break;
                default:
                    // Unlike CompileAsPrivate, which does nothing for an unknown type, the
                    // constructor rejects any type outside the three kinds.
                    throw new ArgumentException($"Invalid region type: {_TypeAc}");
            }
        }

        /// <summary>
        /// Leaves every field at its default, with TypeAc 0 and all sizes 0, so IsInit is false
        /// until CheckAndInitRecord or CompileAsPrivate fills the active set; NewPpvAc builds rows
        /// through this constructor.
        /// </summary>
        public PpvAc() 
        {

        }

        #endregion

        /// <summary>
        /// Validates that the region dimensions are positive and the steps do not exceed them.
        /// </summary>
        [NotMapped]
        public bool IsValid => CheckIfValid();

        /// <summary>
        /// The region's result type (EnumPPRes) under the name BVN's region filter reads it.
        /// </summary>
        [NotMapped]
        public int Calc => TypeAc;

        /// <summary>
        /// The region's key in the post-processor's result sets (AcResultsCache stores each result
        /// under the region's Name).
        /// </summary>
        [NotMapped]
        public string Key => Name;

        /// <summary>
        /// Indicates whether the region already holds non-zero dimensions and step.
        /// </summary>
        [NotMapped]
        public bool IsInit => CheckIfInit();

        /// <summary>
        /// Get and regularize step 
        /// </summary>
        [NotMapped]
        public double ac_p_resol => GetAndRegularizeResol();

        /// <summary>
        /// Get and regularize step 
        /// </summary>
        [NotMapped]
        public double ac_mf_resol => GetAndRegularizeResol();

        /// <summary>
        /// Get and regularize step 
        /// </summary>
        [NotMapped]
        public double ac_ef_resol => GetAndRegularizeResol();

        /// <summary>
        /// Backs all three resol properties, so each of them returns the value for the active type,
        /// whichever name is read. The result is 1 / stepL: a step of 0.25 gives 4 and a step of 2
        /// gives 0.5. When stepL is 0 or negative, both steps of that set are first set to 1
        /// through their setters, so reading a resol property can change the record. A type outside
        /// the three kinds returns 1 without touching anything.
        /// </summary>
        private double GetAndRegularizeResol()
        {
            if (TypeAc == (int)EnumPPRes.TypePP)
            {
                if (ac_p_stepL <= 0) { ac_p_stepL = 1; ac_p_stepW = 1; }
                return 1.0 / ac_p_stepL;
            }

            if (TypeAc == (int)EnumPPRes.TypeMF)
            {
                if (ac_mf_stepL <= 0) { ac_mf_stepL = 1; ac_mf_stepW = 1; }
                return 1.0 / ac_mf_stepL;
            }

            if (TypeAc == (int)EnumPPRes.TypeEF)
            {
                if (ac_ef_stepL <= 0) { ac_ef_stepL = 1; ac_ef_stepW = 1; }
                return 1.0 / ac_ef_stepL;
            }

            return 1.0;
        }

        /// <summary>
        /// Validates if all values are different from zero
        /// </summary>
        /// <returns>True if all values are non-zero, false otherwise</returns>
        private bool CheckIfInit()
        {
            // Replaced in every branch below; this starting empty list is never tested.
            List<double> valuesToCheck = new List<double>();

            // Define the values to check based on element type
            if (TypeAc == (int)EnumPPRes.TypePP)
            {
                // Only width, length and stepL are tested; stepW and the origin may still be 0 in
                // a region that counts as initialised.
                valuesToCheck = new List<double>
                {
                   ac_p_width, ac_p_len, ac_p_stepL
                };
            }
            else if (TypeAc == (int)EnumPPRes.TypeMF)
            {
                valuesToCheck = new List<double>
                {
                   ac_mf_width, ac_mf_len, ac_mf_stepL
                };
            }
            else if (TypeAc == (int)EnumPPRes.TypeEF)
            {
                valuesToCheck = new List<double>
                {
                  ac_ef_width, ac_ef_len, ac_ef_stepL
                };
            }
            else
            {
                // An unknown type yields a single 0, so the region counts as not initialised.
                valuesToCheck = new List<double> { 0 };
            }

            // Check if any value equals zero
            return !valuesToCheck.Any(x => x == 0);
        }

        /// <summary>
        /// Validates if all values are within acceptable ranges
        /// </summary>
        /// <returns>True if all values are within limits, false otherwise</returns>
        private bool CheckIfValid()
        {
            // Each kind needs a positive length and width and steps no larger than them. Example:
            // length 10, width 4, stepL 2 and stepW 5 fail because 5 > 4. Steps are bounded only
            // from above here; IsInit is the member that tests stepL against 0.
            if (TypeAc == (int)EnumPPRes.TypePP)
            {
                return ac_p_len > 0
                    && ac_p_width > 0
                    && ac_p_stepL <= ac_p_len
                    && ac_p_stepW <= ac_p_width;
            }

            if (TypeAc == (int)EnumPPRes.TypeMF)
            {
                return ac_mf_len > 0
                    && ac_mf_width > 0
                    && ac_mf_stepL <= ac_mf_len
                    && ac_mf_stepW <= ac_mf_width;
            }

            if (TypeAc == (int)EnumPPRes.TypeEF)
            {
                return ac_ef_len > 0
                    && ac_ef_width > 0
                    && ac_ef_stepL <= ac_ef_len
                    && ac_ef_stepW <= ac_ef_width;
            }

            // A type outside the three kinds counts as valid.
            return true;
        }

        /// <summary>
        /// Inicializa uma região PP/AC
        /// </summary>
        /// <param name="typeOfAC">Tipo de região a ser carregada</param>
        /// <param name="projParams"></param>
        /// <param name="snap"></param>
        public void CheckAndInitRecord(EnumPPRes typeOfAC, ProjectVariable projParams, double snap, PpvAc another = null)
        {
            // Every exception raised inside, such as one from a null projParams, is caught and
            // only its message is logged. The caller gets no signal, and the record keeps whatever
            // was assigned before the failure.
            try
            {
                // Tests the record's current TypeAc and field set before TypeAc is switched to
                // typeOfAC below. A record already initialised under its present type is therefore
                // left unchanged even when typeOfAC names another type.
                if (IsInit) { return; }

                // The default extent is the project's ly_vv rectangle, with its corner at (x1, y1)
                // and its length and width rounded down to whole snaps. Example: x1 0, x2 10.7 and
                // snap 0.5 give 21 snaps, a length of 10.5.
                var p_x0_temp = projParams.ly_vv_x1;
                var p_y0_temp = projParams.ly_vv_y1;
                var p_len_temp = Math.Floor((projParams.ly_vv_x2 - projParams.ly_vv_x1) / snap) * snap;
                var p_wid_temp = Math.Floor((projParams.ly_vv_y2 - projParams.ly_vv_y1) / snap) * snap;
                // New regions start at z 0 unless their values are copied from another.
                var p_z_temp = 0d;

                // When CondsDiag is present it replaces the ly_vv extent. Row 0 is taken as the
                // lower corner and row 1 as the upper corner, each pushed out by one snap. The
                // size is rounded up to whole snaps, and the origin is shifted back by half of the
                // excess so the box stays centred.
                if (projParams.CondsDiag != null)
                {
                    double[,] conds = projParams.CondsDiag;
                    p_x0_temp = conds[0, 0] - snap;
                    p_y0_temp = conds[0, 1] - snap;
                    double x2_temp = conds[1, 0] + snap;
                    double y2_temp = conds[1, 1] + snap;
                    // Example with snap 1 and corners (2, 3) and (8.5, 7): x0 = 1 and x2 = 9.5
                    // give a span of 8.5, rounded up to a length of 9. Then x0 moves to 1 +
                    // 0.5·(8.5 − 9) = 0.75, so the region runs from 0.75 to 9.75 around the same
                    // centre, 5.25. In y, y0 = 2 and y2 = 8 give a width of exactly 6, and y0
                    // stays 2.
                    p_len_temp = Math.Ceiling((x2_temp - p_x0_temp) / snap) * snap;
                    p_wid_temp = Math.Ceiling((y2_temp - p_y0_temp) / snap) * snap;
                    p_x0_temp = p_x0_temp + 0.5 * (x2_temp - p_x0_temp - p_len_temp);
                    p_y0_temp = p_y0_temp + 0.5 * (y2_temp - p_y0_temp - p_wid_temp);
                }

                // Goes through the setter; if typeOfAC is none of the three kinds, TypeAc still
                // changes but no field set is filled.
                TypeAc = (int)typeOfAC;

                // With another given, its values of typeOfAC's kind are copied, but x and y are
                // offset by +1 from its origin. That set is read whatever another's own TypeAc is,
                // so a region of a different kind supplies zeros. Without another, the computed
                // extent is used, with angles 0 and both steps equal to snap. All writes bypass
                // the setters and raise no notification.
                if (typeOfAC == EnumPPRes.TypePP)
                {
                    _ac_p_x3d = (another == null) ? p_x0_temp : another._ac_p_x3d + 1;
                    _ac_p_y3d = (another == null) ? p_y0_temp : another._ac_p_y3d + 1;
                    _ac_p_z3d = (another == null) ? p_z_temp : another._ac_p_z3d;
                    _ac_p_alfa = (another == null) ? 0 : another._ac_p_alfa;
                    _ac_p_len = (another == null) ? p_len_temp : another._ac_p_len;
                    _ac_p_width = (another == null) ? p_wid_temp : another._ac_p_width;
                    _ac_p_stepL = (another == null) ? snap : another._ac_p_stepL;
                    _ac_p_stepW = (another == null) ? snap : another._ac_p_stepW;
                }
                else if (typeOfAC == EnumPPRes.TypeMF)
                {
                    _ac_mf_x3d = (another == null) ? p_x0_temp : another._ac_mf_x3d + 1;
                    _ac_mf_y3d = (another == null) ? p_y0_temp : another._ac_mf_y3d + 1;
                    _ac_mf_z3d = (another == null) ? p_z_temp : another._ac_mf_z3d;
                    _ac_mf_alfa = (another == null) ? 0 : another._ac_mf_alfa;
                    _ac_mf_beta = (another == null) ? 0 : another._ac_mf_beta;
                    _ac_mf_len = (another == null) ? p_len_temp : another._ac_mf_len;
                    _ac_mf_width = (another == null) ? p_wid_temp : another._ac_mf_width;
                    _ac_mf_stepL = (another == null) ? snap : another._ac_mf_stepL;
                    _ac_mf_stepW = (another == null) ? snap : another._ac_mf_stepW;
                }
                else if (typeOfAC == EnumPPRes.TypeEF)
                {
                    _ac_ef_x3d = (another == null) ? p_x0_temp : another._ac_ef_x3d + 1;
                    _ac_ef_y3d = (another == null) ? p_y0_temp : another._ac_ef_y3d + 1;
                    _ac_ef_z3d = (another == null) ? p_z_temp : another._ac_ef_z3d;
                    _ac_ef_alfa = (another == null) ? 0 : another._ac_ef_alfa;
                    _ac_ef_beta = (another == null) ? 0 : another._ac_ef_beta;
                    _ac_ef_len = (another == null) ? p_len_temp : another._ac_ef_len;
                    _ac_ef_width = (another == null) ? p_wid_temp : another._ac_ef_width;
                    _ac_ef_stepL = (another == null) ? snap : another._ac_ef_stepL;
                    _ac_ef_stepW = (another == null) ? snap : another._ac_ef_stepW;
                }
            }
            catch (Exception e)
            {
                // Only the message reaches the log trail; the exception is not rethrown.
                StaticLogTrail.AddLog(e.Message);
            }
        }

        /// <summary>
        /// Adjusts the size and position of elements based on the specified spacing.
        /// If spacing is not provided, uses the element's current step lengths.
        /// </summary>
        /// <param name="spacing">The spacing value to adjust sizes by. Default is -1.</param>
        public void AdjustSize(double spacing = -1)
        {
            // Calls made while IsUpdating is set are ignored; the finally block below clears the
            // flag.
            if(IsUpdating) { return; }

            try
            {
                // Set before any change, so the setter notifications raised below cannot start a
                // nested adjustment.
                IsUpdating = true;

                // The branches compare _TypeAc with the literals 0, 1 and 2, not EnumPPRes. They
                // line up with TypePP, TypeMF and TypeEF only while those members have these
                // values, and any other type leaves the region untouched.
                if (_TypeAc == 0) //p/ TypePP
                {
                    // A non-positive step is treated as 1 before it is used as the divisor in the
                    // remainder test.
                    _ac_p_stepL = _ac_p_stepL > 0 ? _ac_p_stepL : 1;

                    // Determine spacing: use provided value or element's step length
                    var byNewIncrement = spacing > 0 && !(_ac_p_len % _ac_p_stepL == 0 && _ac_p_width % _ac_p_stepL == 0);

                    // The given spacing is applied only when it is positive and the current length
                    // or width is not an exact multiple of stepL. Otherwise spacing becomes the
                    // current stepL and stepW is made equal to it. Example: length 10, width 4,
                    // stepL 2 and spacing 3 keep step 2, since both divide evenly, while length
                    // 10.5 with the same inputs switches both steps to 3. The remainder test is
                    // exact on doubles, so a fractional step may leave a tiny non-zero remainder.
                    if (!byNewIncrement) 
                    {
                        spacing = _ac_p_stepL; _ac_p_stepL = spacing; _ac_p_stepW = spacing; 
                    }
                    else 
                    {
                        // The new spacing goes through the setters, so these two changes are
                        // announced, unlike the field writes on the other path.
                        ac_p_stepL = spacing; ac_p_stepW = spacing;
                    }

                    // Adjust both length and width to be multiples of spacing
                    _ac_p_len = Math.Round(_ac_p_len / spacing, 0) * spacing;
                    // Math.Round rounds halves to even. With spacing 3, length 10.5 gives 3.5 → 4
                    // → 12, and width 4 gives 1.33 → 1 → 3. Only the width goes through its setter
                    // here, so only it raises a notification.
                    ac_p_width = Math.Round(_ac_p_width / spacing, 0) * spacing;
                }

                // Follows the same steps as the PP branch, and then writes stepL and stepW once
                // more as fields, so both hold spacing whichever path was taken.
                if (_TypeAc == 1) //p/ TypeMF
                {
                    _ac_mf_stepL = _ac_mf_stepL > 0 ? _ac_mf_stepL : 1;

                    // Determine spacing: use provided value or element's step length
                    var byNewIncrement = spacing > 0 && !(_ac_mf_len % _ac_mf_stepL == 0 && _ac_mf_width % _ac_mf_stepL == 0);

                    if (!byNewIncrement) 
                    {
                        spacing = _ac_mf_stepL; _ac_mf_stepL = spacing; _ac_mf_stepW = spacing; 
                    }
                    else 
                    {
                        ac_mf_stepL = spacing; ac_mf_stepW = spacing;
                    }

                    _ac_mf_stepL = spacing;
                    _ac_mf_stepW = spacing;

                    // Adjust both length and width to be multiples of spacing
                    _ac_mf_len = Math.Round(_ac_mf_len / spacing, 0) * spacing;
                    ac_mf_width = Math.Round(_ac_mf_width / spacing, 0) * spacing;
                }

                // Mirrors the MF branch for the EF field set.
                if (_TypeAc == 2) //p/ TypeEF
                {
                    _ac_ef_stepL = _ac_ef_stepL > 0 ? _ac_ef_stepL : 1;

                    // Determine spacing: use provided value or element's step length
                    var byNewIncrement = spacing > 0 && !(_ac_ef_len % _ac_ef_stepL == 0 && _ac_ef_width % _ac_ef_stepL == 0);
                    if (!byNewIncrement) 
                    {
                        spacing = _ac_ef_stepL; _ac_ef_stepL = spacing; _ac_ef_stepW = spacing; 
                    }
                    else 
                    {
                        ac_ef_stepL = spacing; ac_ef_stepW = spacing;
                    }

                    _ac_ef_stepL = spacing;
                    _ac_ef_stepW = spacing;

                    // Adjust both length and width to be multiples of spacing
                    _ac_ef_len = Math.Round(_ac_ef_len / spacing, 0) * spacing;
                    ac_ef_width = Math.Round(_ac_ef_width / spacing, 0) * spacing;
                }
            }
            finally 
            {
                // Runs even when a setter throws, so the record is not left with IsUpdating true;
                // the exception itself still reaches the caller.
                IsUpdating = false;
            }
        }

        /// <summary>
        /// Overwrites the active field set from explicit values. origin needs at least three
        /// elements (x, y, z), beta is ignored for TypePP, and the single step becomes both stepL
        /// and stepW. TypeAc, Name and Enabled stay as they are, and a type outside the three kinds
        /// leaves everything unchanged without an error.
        /// </summary>
        public void CompileAsPrivate(double[] origin, double alpha, double beta, double len, double wid, double step)
        {
            switch ((EnumPPRes)_TypeAc)
            {
                case EnumPPRes.TypePP:
                    _ac_p_x3d = origin[0];
                    _ac_p_y3d = origin[1];
                    _ac_p_z3d = origin[2];
                    _ac_p_alfa = alpha;
                    _ac_p_len = len;
                    _ac_p_width = wid;
                    _ac_p_stepL = step;
                    _ac_p_stepW = step;
                    // As in the constructor, one notification stands for the whole set.
                    OnPropertyChanged(nameof(ac_p_x3d));
                    break;
                case EnumPPRes.TypeMF:
                    _ac_mf_x3d = origin[0];
                    _ac_mf_y3d = origin[1];
                    _ac_mf_z3d = origin[2];
                    _ac_mf_alfa = alpha;
                    _ac_mf_beta = beta;
                    _ac_mf_len = len;
                    _ac_mf_width = wid;
                    _ac_mf_stepL = step;
                    _ac_mf_stepW = step;
                    OnPropertyChanged(nameof(ac_mf_x3d));
                    break;
                case EnumPPRes.TypeEF:
                    _ac_ef_x3d = origin[0];
                    _ac_ef_y3d = origin[1];
                    _ac_ef_z3d = origin[2];
                    _ac_ef_alfa = alpha;
                    _ac_ef_beta = beta;
                    _ac_ef_len = len;
                    _ac_ef_width = wid;
                    _ac_ef_stepL = step;
                    _ac_ef_stepW = step;
                    OnPropertyChanged(nameof(ac_ef_x3d));
                    break;
            }
        }

        /// <summary>
        /// Performs the same write as the other overload, with values taken from calcRegion, which
        /// must not be null. It also copies Enabled, but not Name or Type, so the region's current
        /// TypeAc decides which set receives the data.
        /// </summary>
        public void CompileAsPrivate(CalcRegion calcRegion)
        {
            double[] origin = new double[3] { calcRegion.X, calcRegion.Y, calcRegion.Z };

            var alpha = calcRegion.Alfa;
            var beta = calcRegion.Beta;
            var len = calcRegion.Lenght;
            var wid = calcRegion.Width;
            // Only StepL is read and used for both directions, so calcRegion.StepW does not reach
            // the record here; the constructor copies both.
            var step = calcRegion.StepL;

            _Enabled = calcRegion.Enabled;

            switch ((EnumPPRes)_TypeAc)
            {
                case EnumPPRes.TypePP:
                    _ac_p_x3d = origin[0];
                    _ac_p_y3d = origin[1];
                    _ac_p_z3d = origin[2];
                    _ac_p_alfa = alpha;
                    _ac_p_len = len;
                    _ac_p_width = wid;
                    _ac_p_stepL = step;
                    _ac_p_stepW = step;
                    OnPropertyChanged(nameof(ac_p_x3d));
                    break;
                case EnumPPRes.TypeMF:
                    _ac_mf_x3d = origin[0];
                    _ac_mf_y3d = origin[1];
                    _ac_mf_z3d = origin[2];
                    _ac_mf_alfa = alpha;
                    _ac_mf_beta = beta;
                    _ac_mf_len = len;
                    _ac_mf_width = wid;
                    _ac_mf_stepL = step;
                    _ac_mf_stepW = step;
                    OnPropertyChanged(nameof(ac_mf_x3d));
                    break;
                case EnumPPRes.TypeEF:
                    _ac_ef_x3d = origin[0];
                    _ac_ef_y3d = origin[1];
                    _ac_ef_z3d = origin[2];
                    _ac_ef_alfa = alpha;
                    _ac_ef_beta = beta;
                    _ac_ef_len = len;
                    _ac_ef_width = wid;
                    _ac_ef_stepL = step;
                    _ac_ef_stepW = step;
                    OnPropertyChanged(nameof(ac_ef_x3d));
                    break;
            }
        }

        #region Informações comuns a todos os tipos de regiões

        /// <summary>
        /// The persisted properties go through SetProperty, while the methods above often write the
        /// backing fields directly instead.
        /// </summary>
        public int ID { get => _ID; set => SetProperty(ref _ID, value); }

        public int IDProject { get => _IDProject; set => SetProperty(ref _IDProject, value); }

        /// <summary>
        /// Changing TypeAc does not move values between field sets; it only selects which set the
        /// methods use.
        /// </summary>
        public int TypeAc { get => _TypeAc; set => SetProperty(ref _TypeAc, value); }

        public string Name { get => _Name; set => SetProperty(ref _Name, value); }

        #endregion

        /// <summary>
        /// PP set properties; IsInit, IsValid and the resol properties read them only when TypeAc
        /// is TypePP.
        /// </summary>
        public double ac_p_x3d { get => _ac_p_x3d; set => SetProperty(ref _ac_p_x3d, value); }

        public double ac_p_y3d { get => _ac_p_y3d; set => SetProperty(ref _ac_p_y3d, value); }

        public double ac_p_z3d { get => _ac_p_z3d; set => SetProperty(ref _ac_p_z3d, value); }

        public double ac_p_alfa { get => _ac_p_alfa; set => SetProperty(ref _ac_p_alfa, value); }

        public double ac_p_len { get => _ac_p_len; set => SetProperty(ref _ac_p_len, value); }

        public double ac_p_width { get => _ac_p_width; set => SetProperty(ref _ac_p_width, value); }

        #region Parametros da discretização espacial

        /// <summary>
        /// Step along the length; ac_p_resol returns its reciprocal, and AdjustSize rounds length
        /// and width to multiples of it.
        /// </summary>
        public double ac_p_stepL { get => _ac_p_stepL; set => SetProperty(ref _ac_p_stepL, value); }

        /// <summary>
        /// Step across the width; AdjustSize makes it equal to stepL, and IsValid bounds it by the
        /// width.
        /// </summary>
        public double ac_p_stepW { get => _ac_p_stepW; set => SetProperty(ref _ac_p_stepW, value); }
        #endregion

        #region Dados da região MF

        /// <summary>
        /// MF set, read by the checks only when TypeAc is TypeMF.
        /// </summary>
        public double ac_mf_x3d { get => _ac_mf_x3d; set => SetProperty(ref _ac_mf_x3d, value); }

        public double ac_mf_y3d { get => _ac_mf_y3d; set => SetProperty(ref _ac_mf_y3d, value); }

        public double ac_mf_z3d { get => _ac_mf_z3d; set => SetProperty(ref _ac_mf_z3d, value); }

        public double ac_mf_alfa { get => _ac_mf_alfa; set => SetProperty(ref _ac_mf_alfa, value); }

        public double ac_mf_beta { get => _ac_mf_beta; set => SetProperty(ref _ac_mf_beta, value); }

        public double ac_mf_len { get => _ac_mf_len; set => SetProperty(ref _ac_mf_len, value); }

        public double ac_mf_width { get => _ac_mf_width; set => SetProperty(ref _ac_mf_width, value); }

        public double ac_mf_stepL { get => _ac_mf_stepL; set => SetProperty(ref _ac_mf_stepL, value); }

        public double ac_mf_stepW { get => _ac_mf_stepW; set => SetProperty(ref _ac_mf_stepW, value); }
        #endregion

        #region Dados da região EF

        /// <summary>
        /// EF set, read by the checks only when TypeAc is TypeEF.
        /// </summary>
        public double ac_ef_x3d { get => _ac_ef_x3d; set => SetProperty(ref _ac_ef_x3d, value); }

        public double ac_ef_y3d { get => _ac_ef_y3d; set => SetProperty(ref _ac_ef_y3d, value); }

        public double ac_ef_z3d { get => _ac_ef_z3d; set => SetProperty(ref _ac_ef_z3d, value); }

        public double ac_ef_alfa { get => _ac_ef_alfa; set => SetProperty(ref _ac_ef_alfa, value); }

        public double ac_ef_beta { get => _ac_ef_beta; set => SetProperty(ref _ac_ef_beta, value); }

        public double ac_ef_len { get => _ac_ef_len; set => SetProperty(ref _ac_ef_len, value); }

        public double ac_ef_width { get => _ac_ef_width; set => SetProperty(ref _ac_ef_width, value); }

        public double ac_ef_stepL { get => _ac_ef_stepL; set => SetProperty(ref _ac_ef_stepL, value); }

        public double ac_ef_stepW { get => _ac_ef_stepW; set => SetProperty(ref _ac_ef_stepW, value); }
        #endregion
        #region Informações de controle do registro

        /// <summary>
        /// Copied from CalcRegion.Enabled by the constructor and by the CalcRegion overload of
        /// CompileAsPrivate.
        /// </summary>
        public bool Enabled { get => _Enabled; set => SetProperty(ref _Enabled, value); }

        public int IDLimit { get => _IDLimit; set => SetProperty(ref _IDLimit, value); }
        #endregion
        // Members the callers use that the table lacked
        /// <summary>Project of the area (each new area is made with 1).</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int? PvId { get => IDProject; set => IDProject = value ?? 0; }
        /// <summary>Area ID, matched to tell whether an area is in a result list.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int? PvaId { get => ID; set => ID = value ?? 0; }
        /// <summary>Area kind (EnumPPRes).</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int Type { get => TypeAc; set => TypeAc = value; }
        /// <summary>Graph the area belongs to (EnumerationGraph).</summary>
        private int _gecValue; public int gecValue { get => _gecValue; set => SetProperty(ref _gecValue, value); }
        /// <summary>Graph the area belongs to.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public EnumerationGraph gec { get => (EnumerationGraph)gecValue; set => gecValue = (int)value; }
        /// <summary>Number of elements along the length, across the width, and in all.</summary>
        private int _NumElemL; public int NumElemL { get => _NumElemL; set => SetProperty(ref _NumElemL, value); }
        /// <summary>
        /// NumElemW and NumElems, like NumElemL, are plain stored counts. No member here derives
        /// them from length, width or step, so they keep whatever was last set.
        /// </summary>
        private int _NumElemW; public int NumElemW { get => _NumElemW; set => SetProperty(ref _NumElemW, value); }
        private int _NumElems; public int NumElems { get => _NumElems; set => SetProperty(ref _NumElems, value); }
        /// <summary>The area follows a railway / a west track.</summary>
        private bool _ac_follow_ferr; public bool ac_follow_ferr { get => _ac_follow_ferr; set => SetProperty(ref _ac_follow_ferr, value); }
        /// <summary>
        /// Stored flag; like ac_follow_ferr, it is read by no method here.
        /// </summary>
        private bool _ac_follow_west; public bool ac_follow_west { get => _ac_follow_west; set => SetProperty(ref _ac_follow_west, value); }
        /// <summary>Area dimensions: widths, height, cable entry distance, offsets (length, width, depth) and earthing (length, spacing, width, depth, web spacing), axle distance.</summary>
        private double _ac_esp_width; public double ac_esp_width { get => _ac_esp_width; set => SetProperty(ref _ac_esp_width, value); }
        /// <summary>
        /// These dimension values are stored only; none of the methods above reads them or rounds
        /// them to the step.
        /// </summary>
        private double _ac_semiesp_width; public double ac_semiesp_width { get => _ac_semiesp_width; set => SetProperty(ref _ac_semiesp_width, value); }
        private double _ac_p_height; public double ac_p_height { get => _ac_p_height; set => SetProperty(ref _ac_p_height, value); }
        private double _ac_dist_cable_entry; public double ac_dist_cable_entry { get => _ac_dist_cable_entry; set => SetProperty(ref _ac_dist_cable_entry, value); }
        private double _ac_afast_comp; public double ac_afast_comp { get => _ac_afast_comp; set => SetProperty(ref _ac_afast_comp, value); }
        private double _ac_afast_larg; public double ac_afast_larg { get => _ac_afast_larg; set => SetProperty(ref _ac_afast_larg, value); }
        private double _ac_afast_prof; public double ac_afast_prof { get => _ac_afast_prof; set => SetProperty(ref _ac_afast_prof, value); }
        private double _ac_aterr_comp; public double ac_aterr_comp { get => _ac_aterr_comp; set => SetProperty(ref _ac_aterr_comp, value); }
        private double _ac_aterr_espac; public double ac_aterr_espac { get => _ac_aterr_espac; set => SetProperty(ref _ac_aterr_espac, value); }
        private double _ac_aterr_larg; public double ac_aterr_larg { get => _ac_aterr_larg; set => SetProperty(ref _ac_aterr_larg, value); }
        private double _ac_aterr_prof; public double ac_aterr_prof { get => _ac_aterr_prof; set => SetProperty(ref _ac_aterr_prof, value); }
        private double _ac_aterr_webs_espac; public double ac_aterr_webs_espac { get => _ac_aterr_webs_espac; set => SetProperty(ref _ac_aterr_webs_espac, value); }
        private double _ac_followwest_axle_dist; public double ac_followwest_axle_dist { get => _ac_followwest_axle_dist; set => SetProperty(ref _ac_followwest_axle_dist, value); }
        /// <summary>Electric-field area background image and its reference frame (centre point, x and y axes).</summary>
        private string _EF_BackgroundImg; public string EF_BackgroundImg { get => _EF_BackgroundImg; set => SetProperty(ref _EF_BackgroundImg, value); }
        /// <summary>
        /// Kept as plain strings; nothing here parses them.
        /// </summary>
        private string _EF_CenterPoint; public string EF_CenterPoint { get => _EF_CenterPoint; set => SetProperty(ref _EF_CenterPoint, value); }
        private string _EF_XAxis; public string EF_XAxis { get => _EF_XAxis; set => SetProperty(ref _EF_XAxis, value); }
        private string _EF_YAxis; public string EF_YAxis { get => _EF_YAxis; set => SetProperty(ref _EF_YAxis, value); }
        /// <summary>The area's child rows (PpvCb), which the project panel clears before it removes the area; that table is in no file.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public System.Collections.Generic.ICollection<object> PpvCb => throw new System.NotSupportedException("PpvAc.PpvCb: the area's child table is in no file.");
    }
    /// <summary>
    /// Extension methods that create rows through the GsDataEntities context passed as the first
    /// argument.
    /// </summary>
    public static class PpvExtensions
    {
        /// <summary>A new area row of the project, added to the context (saved with the next SaveChanges).</summary>
        public static PpvAc NewPpvAc(this GsDataEntities ctx, int idProject, string name, int idLimit)
        {
            // The row starts with TypeAc 0 and every size and step at 0, so IsInit is false and
            // CheckAndInitRecord will seed it. DbSet.Add returns the same instance it was given.
            return ctx.PpvAc.Add(new PpvAc { IDProject = idProject, Name = name, IDLimit = idLimit });
        }

        /// <summary>A new line row of the project, added to the context (saved with the next SaveChanges).</summary>
        public static PpvLc NewPpvLc(this GsDataEntities ctx, int idProject)
        {
            // Only IDProject is set on the new line row.
            return ctx.PpvLc.Add(new PpvLc { IDProject = idProject });
        }
    }
}
