/*
 * Extends a material library record with the IExport properties and checks its physical values
 * before export. A record is wrapped through the copy constructor together with a database
 * version, CloneToBase turns it back into a plain LibMaterials with ID 0, and Validate collects
 * one message per failed check. The scale and georeference methods leave the record as it is.
 */
using A;
using PRIROBEXLibrary.Enums;
using System.Collections.Generic;

namespace XGSLabData.db
{
    public class LibMaterialsExp : LibMaterials, IExport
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
        /// <summary>
        /// Stays at -1 unless the constructor that takes a record sets it.
        /// </summary>
        public int DbVersion
        {
            get;
            set;
        } = -1;

        public LibMaterialsExp()
        {

        }
        public LibMaterialsExp(LibMaterials record,int dbVersion):base(record)
        {
            DbVersion = dbVersion;
        }

        /// <summary>
        /// Builds a new LibMaterials from this object through the base constructor that takes a
        /// record, so the export properties are not part of the result, and then sets the result's
        /// ID to 0.
        /// </summary>
        public LibMaterials CloneToBase()
        {
            LibMaterials LM = new LibMaterials(this);
            LM.ID = 0;

            return LM;
        }

        public void ApplyScaleAndGeoref()
        {
            
        }

        public void RemoveScaleAndGeoref(double currProjTraslX = 0.0, double currProjTraslY = 0.0)
        {
            
        }

        /// <summary>
        /// Each check runs whatever the earlier ones found, so one call can report several errors.
        /// Rho, AlphaRho, Epsr and Mur must all be above zero, and exactly 0 fails just like a
        /// negative value.
        /// </summary>
        public bool Validate(ProjectUnits unit, List<LibMaterials> lMaterials, Translator Language, out List<string> errors)
        {
            string MStrAddErrMessage = KFX.O(158835);

            string sMRho = KFX.O(159037);

            bool rValue = true;
            errors = new List<string>();

            if (Rho <= 0.0f)
            {
                rValue = false;
                errors.Add(Language.O(Language.O("lcLibRho") + MStrAddErrMessage, KFX.O(158430), KFX.O(158433) + sMRho));
            }

            if (AlphaRho <= 0.0)
            {
                rValue = false;
                errors.Add(Language.O(Language.O("lcLibAlphaR") + MStrAddErrMessage, KFX.O(158430), KFX.O(159090)));
            }

            if (Epsr <= 0.0f)
            {
                rValue = false;
                errors.Add(Language.O(Language.O("lcLibRelPerm") + MStrAddErrMessage, KFX.O(158430), KFX.O(159090)));
            }
            if (Mur <= 0.0f)
            {
                rValue = false;
                errors.Add(Language.O(Language.O("lcLibRelPermeab") + MStrAddErrMessage, KFX.O(158430), KFX.O(159090)));
            }
            // Both null and the empty string count as a missing description, while a description
            // of only spaces passes.
            if (Description == "" || Description == null)
            {
                rValue = false;
                errors.Add(Language.O("lcLgErrNoDesc"));
            }
            // The result is false when any check failed; the errors list says which ones.
            return rValue;
        }
    }
}
