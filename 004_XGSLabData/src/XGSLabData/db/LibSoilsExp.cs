/*
 * Extends a soil library record with the IExport properties. The copy constructor records the
 * database version, CloneToBase returns a plain LibSoils with ID 0, the scale and georeference
 * methods leave the values as they are, and Validate accepts every record with an empty error
 * list.
 */
using A;
using PRIROBEXLibrary.Enums;
using System.Collections.Generic;

namespace XGSLabData.db
{
    public class LibSoilsExp : LibSoils, IExport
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

        public LibSoilsExp()
        {

        }
        public LibSoilsExp(LibSoils record, int dbVersion) : base(record)
        {
            DbVersion = dbVersion;
        }

        /// <summary>
        /// Built through the base constructor that takes a record, so the export properties are
        /// left behind, and the result's ID is cleared to 0.
        /// </summary>
        public LibSoils CloneToBase()
        {
            LibSoils LM = new LibSoils(this);
            LM.ID = 0;

            return LM;
        }

        public void ApplyScaleAndGeoref()
        {
            
        }

        public void RemoveScaleAndGeoref(double currProjTraslX = 0.0, double currProjTraslY = 0.0)
        {
            
        }

        public bool Validate(ProjectUnits unit, List<LibMaterials> lMaterials, Translator Language, out List<string> errors)
        {
            errors = new List<string>();
            return true;
        }
    }
}
