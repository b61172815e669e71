/*
 * Makes conductors that share a positive IDMain agree on their division counts. It works on the
 * conductors and segments already loaded in the context's Local collections, and treats the first
 * conductor found in each group as the reference. For every other conductor in the group, it
 * spreads the reference's dv_N over that conductor's segments and copies the reference's dv_Nref.
 * Finally it passes the context to UFX.NN. CVX is a plain data holder for one layer's properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using XGSLabData.db;
using System.Data.Entity;

using XGSLabData.Classes.Support;
using devDept.Geometry;
using devDept.Eyeshot.Entities;

namespace A
{
    public static partial class Fragmentation
    {
        /// <summary>
        /// Only the IDMain values of supportConductors matter here. The conductors that get changed
        /// are every conductor in the context with a matching IDMain, not only those in the list.
        /// </summary>
        private static void EqualizeSplitConductorDivisions(XGSLabData.db.GsDataEntities gsData, List<XGSLabData.db.Conductors> supportConductors)
        {
            // Local holds the entities the context already tracks, so edits made here change those
            // tracked objects directly.
            List<XGSLabData.db.Conductors> lstConductorsModel = gsData.Conductors.Local.ToList();
            List<XGSLabData.db.Conductors> filteredConductors = new List<XGSLabData.db.Conductors>();
            List<XGSLabData.db.Segments> lstSegmentsModel = gsData.Segments.Local.ToList();
            List<XGSLabData.db.Segments> filteredSegments = new List<XGSLabData.db.Segments>();
            List<XGSLabData.db.Conductors> lstSupportConductors = supportConductors;
            // Each IDMain is handled once. Zero and negative values are skipped below, so those
            // conductors are never grouped.
            foreach (int esempio in lstSupportConductors.Select(cond => cond.IDMain).Distinct().ToList())
            {
                if (esempio > 0)
                {
                    filteredConductors = lstConductorsModel.Where(cond => cond.IDMain == esempio).ToList();
                    if (filteredConductors.Select(cond => cond.dv_N).Distinct().ToList().Count > 1)
                    {
                        foreach (var item in filteredConductors)
                        {
                            // This compares references, so every conductor except the reference is
                            // rewritten.
                            if (item != filteredConductors.First())
                            {
                                filteredSegments = lstSegmentsModel.Where((seg) => seg.C == item.ID).OrderBy((seg) => seg.idx).ToList();
                                foreach (var item2 in filteredSegments)
                                {
                                    // Each segment gets an equal share of the reference's count,
                                    // rounded up. For example, a reference dv_N of 10 over 3
                                    // segments gives each segment 4.
                                    item2.dv_N = (int)Math.Ceiling((double)filteredConductors.First().dv_N / (double)filteredSegments.Count());
                                }
                                // The conductor's total is the sum of the rounded shares, so it
                                // can exceed the reference: 3 × 4 = 12, not 10. A conductor with
                                // no segments gets 0.
                                item.dv_N = filteredSegments.Sum((seg) => seg.dv_N);
                            }
                        }
                    }
                    // This is checked separately from dv_N, so a group can need one fix without
                    // the other.
                    if (filteredConductors.Select(cond => cond.dv_Nref).Distinct().ToList().Count > 1)
                    {
                        foreach (var item in filteredConductors)
                        {
                            if (item != filteredConductors.First())
                            {
                                item.dv_Nref = filteredConductors.First().dv_Nref;
                            }
                        }
                    }
                }
            }
            UFX.NN(gsData);
        }
    }
    /// <summary>
    /// Holds an identifier, a name, a thickness and relative resistivity, permittivity and
    /// permeability values, with no validation on any setter.
    /// </summary>
    public class CVX
    {
        private int _id;
        private double _relResistivity;
        private double _relPermittivity;
        private double _relPermeability;
        private double _thickness;
        private string _name;

        /// <summary>
        /// A new instance starts with every number at zero and Name null.
        /// </summary>
        public CVX()
        {
            _id = default(int);
            RelResistivity = default(double);
            RelPermittivity = default(double);
            RelPermeability = default(double);
            Thickness = default(double);
            Name = default(string);
        }
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }       

        public double RelResistivity
        {
            get
            {
                return _relResistivity;
            }
            set
            {
                _relResistivity = value;
            }
        }

        public double RelPermittivity
        {
            get
            {
                return _relPermittivity;
            }
            set
            {
                _relPermittivity = value;
            }
        }

        public double RelPermeability
        {
            get
            {
                return _relPermeability;
            }
            set
            {
                _relPermeability = value;
            }
        }

        public double Thickness
        {
            get
            {
                return _thickness;
            }
            set
            {
                _thickness = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
    }
}
