/*
 * Extends a two-winding transformer library record with the IExport properties and validates its
 * ratings before export. Validate first tests each rating for a positive value. Then, only if
 * nothing has failed so far, it tests how short-circuit voltage relates to short-circuit power and
 * how no-load current relates to no-load losses. After that it checks the phase count, connection
 * group and description. CloneToBase returns a plain LibTransformers2W with ID 0, and the scale
 * and georeference methods change nothing.
 */
using A;
using PRIROBEXLibrary.Enums;
using System.Collections.Generic;

namespace XGSLabData.db
{
    public class LibTransformers2WExp : LibTransformers2W, IExport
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

        public LibTransformers2WExp()
        {

        }
        public LibTransformers2WExp(LibTransformers2W record, int dbVersion) : base(record)
        {
            DbVersion = dbVersion;
        }

        /// <summary>
        /// Built through the base constructor that takes a record, and the result's ID is set to 0.
        /// </summary>
        public LibTransformers2W CloneToBase()
        {
            LibTransformers2W LE = new LibTransformers2W(this);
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
        /// Failed checks add up, so one call can return several messages, and every check after the
        /// two gated ones runs regardless of earlier results.
        /// </summary>
        public bool Validate(ProjectUnits unit, List<LibMaterials> lMaterials, Translator Language, out List<string> errors)
        {
            string MStrAddErrMessage = KFX.O(158835);
            string MStrVoltage = KFX.O(159146);
            string MStrFrequency = KFX.O(159155);

            bool allDataOK = true;
            errors = new List<string>();

            if (RatedPower <= 0.0)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcRatedPower") + MStrAddErrMessage, KFX.O(158430), KFX.O(158433) + MStrVoltage));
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
            if (Vout <= 0.0)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcSecWindVolt") + MStrAddErrMessage, KFX.O(158430), KFX.O(158433) + MStrFrequency));
            }
            if (vsc <= 0.0f)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcSCVoltage") + MStrAddErrMessage, KFX.O(158430), KFX.O(158433) + MStrFrequency));
            }
            if (psc <= 0.0f)
            {
                allDataOK = false;
                errors.Add(Language.O(Language.O("lcSCPower") + MStrAddErrMessage, KFX.O(158430), KFX.O(158433) + MStrFrequency));
            }
            // Runs only while every earlier check has passed, so a missing value is not also
            // reported as a mismatch. vsc must be at least psc: vsc = 6 with psc = 1 passes, vsc =
            // 0.5 with psc = 1 fails, and equal values pass.
            if (allDataOK)
            {
                if (vsc < psc)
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
            // This gate also sees a failure from the vsc and psc relation, so a vsc below psc
            // skips this test. i0 must be strictly above p0: i0 = 0.5 with p0 = 0.1 passes, and
            // equal values fail.
            if (allDataOK)
            {
                if (i0 <= p0)
                {
                    allDataOK = false;
                    errors.Add(Language.O("lcErrTrIoPoRelation"));
                }
            }
            float Number;
            // Phases is checked in two steps: its text must be accepted by float.TryParse, and
            // only then must the value be 1 or 3.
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
            if (ConnGroup.ToString() == "" || !float.TryParse(ConnGroup.ToString(), out Number))
            {
                allDataOK = false;
                errors.Add(Language.O("lcClockNum") + KFX.O(163) + Language.O("lcLgErrNoDesc"));
            }
            // A negative ConnGroup is reported alone and skips the per-phase rules. Otherwise, one
            // phase needs a ConnGroup of 0 and three phases need one above 0, so Phases 3 with
            // ConnGroup 0 gives lcTrConnNum3Err.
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
            // Returns whether all data passed; the messages are carried by the errors list.
            return allDataOK;
        }
    }
}
