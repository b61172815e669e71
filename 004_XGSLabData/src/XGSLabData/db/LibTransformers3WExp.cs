/*
 * Extends a three-winding transformer library record with the IExport properties and validates it
 * before export. Validate covers one input winding and two output windings. It checks positive
 * powers and voltages, a phase count of 1 or 3, and positive short-circuit voltage and power for
 * each of the three winding pairs. Then come gated relation checks, the no-load values, the
 * connection group and the description. CloneToBase returns a plain LibTransformers3W with ID 0,
 * and the scale and georeference methods change nothing.
 */
using A;
using PRIROBEXLibrary.Enums;
using System.Collections.Generic;

namespace XGSLabData.db
{
    public class LibTransformers3WExp : LibTransformers3W, IExport
    {
        public int SetOneIfNewRecord
        {
            get;
            set;
        } = 0;
        public double TranslationX
        {
            get;
            set;
        } = 0.0;
        public double TranslationY
        {
            get;
            set;
        } = 0.0;
        public bool IsMetric
        {
            get;
            set;
        } = true;
        public int DbVersion
        {
            get;
            set;
        } = -1;

        public LibTransformers3WExp()
        {

        }
        /// <summary>
        /// Takes every base field from record through the base constructor and keeps dbVersion; the
        /// parameterless constructor leaves DbVersion at -1.
        /// </summary>
        public LibTransformers3WExp(LibTransformers3W record, int dbVersion) : base(record)
        {
            DbVersion = dbVersion;
        }

        /// <summary>
        /// Built through the base constructor that takes a record, and the result's ID is set to 0.
        /// </summary>
        public LibTransformers3W CloneToBase()
        {
            LibTransformers3W LE = new LibTransformers3W(this);
            LE.ID = 0;

            return LE;
        }

        public void ApplyScaleAndGeoref()
        {
            
        }

        public void RemoveScaleAndGeoref(double currProjTraslX = 0.0, double currProjTraslY = 0.0)
        {
            
        }

        /// <summary>
        /// Every failed check appends a message, so one call can return many. The three rated-power
        /// messages differ only in the KFX.O suffix added to the same label.
        /// </summary>
        public bool Validate(ProjectUnits unit, List<LibMaterials> lMaterials, Translator Language, out List<string> errors)
        {
            string MStrAddErrMessage = KFX.O(158835);
            string MStrVoltage = KFX.O(159146);
            string MStrFrequency = KFX.O(159155);

            bool allDataOK = true;
            errors = new List<string>();

            // The input power and both output powers must each be above zero on their own.
            if (RatedPowerIn <= 0.0)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcRatedPower") + KFX.O(159555), KFX.O(158430), KFX.O(158433) + MStrVoltage));
            }
            if (RatedPowerOut1 <= 0.0)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcRatedPower") + KFX.O(159588), KFX.O(158430), KFX.O(158433) + MStrVoltage));
            }
            if (RatedPowerOut2 <= 0.0)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcRatedPower") + KFX.O(159625), KFX.O(158430), KFX.O(158433) + MStrVoltage));
            }
            if (RatedFrequency <= 0.0)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcRatedFreq") + MStrAddErrMessage, KFX.O(158430), KFX.O(158433) + MStrFrequency));
            }
            if (Vin <= 0.0)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcPrimWindVolt") + MStrAddErrMessage, KFX.O(158430), KFX.O(158433) + MStrFrequency));
            }
            if (Vout1 <= 0.0)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcSecWindVolt") + KFX.O(159588), KFX.O(158430), KFX.O(158433) + MStrFrequency));
            }
            // Second output winding voltage.
            if (Vout2 <= 0.0)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcSecWindVolt") + KFX.O(159588), KFX.O(158430), KFX.O(158433) + MStrFrequency));
            }

            // The phase check comes before the short-circuit checks here, so a bad phase count
            // also blocks the gated relation checks further down.
            float Number;
            if (Phases.ToString() == "" || !float.TryParse(Phases.ToString(), out Number))
            {
                allDataOK = false;
                errors.Add(Language.O("lcNumPhas") + KFX.O(163) + Language.O("lcLgErrNoDesc"));
            }
            else
            {
                if ((Phases != 3) && (Phases != 1))
                {
                    allDataOK = false;
                    errors.Add(Language.O("lcErrNr1o3ph"));
                }
            }

            // Each winding pair, in/out1, in/out2 and out1/out2, has its own short-circuit voltage
            // and power, and all six values must be above zero.
            if (vsc_in_out1 <= 0.0f)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcSCVoltage") + KFX.O(159662), KFX.O(158430), KFX.O(158433) + MStrFrequency));
            }
            if (vsc_in_out2 <= 0.0f)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcSCVoltage") + KFX.O(159705), KFX.O(158430), KFX.O(158433) + MStrFrequency));
            }
            if (vsc_out1_out2 <= 0.0f)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcSCVoltage") + KFX.O(159748), KFX.O(158430), KFX.O(158433) + MStrFrequency));
            }
            if (psc_in_out1 <= 0.0f)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcSCPower") + KFX.O(159662), KFX.O(158430), KFX.O(158433) + MStrFrequency));
            }
            if (psc_in_out2 <= 0.0f)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcSCPower") + KFX.O(159705), KFX.O(158430), KFX.O(158433) + MStrFrequency));
            }
            if (psc_out1_out2 <= 0.0f)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcSCPower") + KFX.O(159748), KFX.O(158430), KFX.O(158433) + MStrFrequency));
            }
            // Runs only if every check so far has passed. It fails when any one of the three pairs
            // has its voltage below its power: vsc_in_out1 = 8 with psc_in_out1 = 1 passes, but a
            // single pair at 0.5 against 1 fails the whole test with one lcErrNoMatch message.
            if (allDataOK)
            {
                if (vsc_in_out1 < psc_in_out1 || vsc_in_out2 < psc_in_out2 || vsc_out1_out2 < psc_out1_out2)
                {
                    allDataOK = false;
                    errors.Add(Language.O("lcErrNoMatch"));
                }
            }
            if (i0 <= 0.0f)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcNLCurrent") + MStrAddErrMessage, KFX.O(158430), KFX.O(158433) + MStrFrequency));
            }
            if (p0 <= 0.0f)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcNLLosses") + MStrAddErrMessage, KFX.O(158430), KFX.O(158433) + MStrFrequency));
            }
            // Gated the same way, so any earlier failure, including the pair mismatch, skips it.
            // i0 must be strictly greater than p0, and equal values fail.
            if (allDataOK)
            {
                if (i0 <= p0)
                {
                    allDataOK = false;
                    errors.Add(Language.O("lcErrTrIoPoRelation"));
                }
            }
            if (ConnGroup.ToString() == "" || !float.TryParse(ConnGroup.ToString(), out Number))
            {
                allDataOK = false;
                errors.Add(Language.O("lcClockNum") + KFX.O(163) + Language.O("lcLgErrNoDesc"));
            }
            // A negative ConnGroup is reported alone and skips the per-phase rules. Otherwise, one
            // phase needs 0 and three phases need a value above 0, so ConnGroup 5 with Phases 1
            // gives lcTrConnNum1Err.
            if (ConnGroup < 0)
            {
                allDataOK = false;
                errors.Add(Language.O("lcClockNum") + KFX.O(163) + Language.O("lcTrConnNum4Err"));
            }
            else
            {
                if (Phases == 1 && ConnGroup > 0)
                {
                    allDataOK = false;
                    errors.Add(Language.O("lcTrConnNum1Err"));
                }
                if (Phases == 3 && !(ConnGroup > 0))
                {
                    allDataOK = false;
                    errors.Add(Language.O("lcTrConnNum3Err"));
                }
            }
            // Both null and the empty string count as a missing name.
            if (Description == "" || Description == null)
            {
                allDataOK = false;
                errors.Add(Language.O("lcLibName") + KFX.O(163) + Language.O("lcLgErrNoDesc"));
            }

            // Returns the real outcome, false if any check failed.
            return allDataOK;
        }
    }
}
