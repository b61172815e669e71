/*
 * Extends a mechanical data library record with the IExport properties and converts its values
 * between unit systems. ApplyScaleAndGeoref multiplies each value by a Scaler factor chosen
 * through IsMetric, and RemoveScaleAndGeoref runs the matching step the other way. Validate
 * accepts every record and returns an empty error list.
 */
using A;
using PRIROBEXLibrary.Enums;
using System;
using System.Collections.Generic;

namespace XGSLabData.db
{
    public class LibMechanicalDataExp : LibMechanicalData, IExport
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

        public LibMechanicalDataExp()
        {

        }
        public LibMechanicalDataExp(LibMechanicalData record, int dbVersion) : base(record)
        {
            DbVersion = dbVersion;
        }

        /// <summary>
        /// Built through the base constructor that takes a record, so the export properties are
        /// left behind, and the result's ID is set to 0.
        /// </summary>
        public LibMechanicalData CloneToBase()
        {
            LibMechanicalData LM = new LibMechanicalData(this);
            LM.ID = 0;

            return LM;
        }

        /// <summary>
        /// Every factor is requested with 1.0 and a flag that is true only when IsMetric is false.
        /// The lengths mchn_d, mchn_b, mchn_c and bndl_cs use the XN factor and mchn_s uses its
        /// square. mchn_w uses EN, and mchn_fy and mchn_E use JN.
        /// </summary>
        public void ApplyScaleAndGeoref()
        {
            mchn_d = mchn_d * Scaler.XN(1.0, IsMetric == false);
            mchn_b = mchn_b * Scaler.XN(1.0, IsMetric == false);
            mchn_c = mchn_c * Scaler.XN(1.0, IsMetric == false);
            bndl_cs = bndl_cs * Scaler.XN(1.0, IsMetric == false);
            mchn_s = mchn_s * (System.Math.Pow(Scaler.XN(1.0, IsMetric == false), 2.0));
            mchn_w = mchn_w * Scaler.EN(1.0, IsMetric == false);
            mchn_fy = mchn_fy * Scaler.JN(1.0, IsMetric == false);
            mchn_E = mchn_E * Scaler.JN(1.0, IsMetric == false);
        }

        /// <summary>
        /// mchn_w, mchn_fy and mchn_E are divided by the same EN and JN factors that
        /// ApplyScaleAndGeoref multiplied by, so for these three a Remove after an Apply restores
        /// the value; with a factor of 2, 10 becomes 20 and then 10 again. The lengths and mchn_s
        /// use Scaler.O instead, squared for mchn_s.
        /// </summary>
        public void RemoveScaleAndGeoref(double currProjTraslX = 0.0, double currProjTraslY = 0.0)
        {
            mchn_d = mchn_d * Scaler.O(1.0, IsMetric == false);
            mchn_b = mchn_b * Scaler.O(1.0, IsMetric == false);
            mchn_c = mchn_c * Scaler.O(1.0, IsMetric == false);
            bndl_cs = bndl_cs * Scaler.O(1.0, IsMetric == false);
            mchn_s = mchn_s * (System.Math.Pow(Scaler.O(1.0, IsMetric == false), 2.0));
            mchn_w = mchn_w * (1.0/Scaler.EN(1.0, IsMetric == false));
            mchn_fy = mchn_fy * (1.0 / Scaler.JN(1.0, IsMetric == false));
            mchn_E = mchn_E * (1.0 / Scaler.JN(1.0, IsMetric == false));
        }

        public bool Validate(ProjectUnits unit, List<LibMaterials> lMaterials, Translator Language, out List<string> errors)
        {
            errors = new List<string>();
            return true;
        }
    }
}
