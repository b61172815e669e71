/*
 * Builds dropdown item lists from the project's conductor elements and its library tables. O and
 * AN first drop every conductor whose Tag is not in owner.oa, then split the rest into core, line
 * and cable groups by the Core and Line flags. They look up each group's IDs in the matching
 * library table: O returns material descriptions and AN returns the element descriptions. kwv
 * builds transformer entries that depend on the active module, and kxb returns the conductor types
 * found in OnElements that are also in owner.oa.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using XGSLabData;
using XGSLab;

namespace A
{
    public static partial class BVN
    {

        #region fuction of return decription For Conductors

        /// <summary>
        /// Returns one material description per distinct library entry used by the filtered
        /// conductors, in core, cable, line order, with duplicates removed. The passed list is
        /// changed in place, so the caller sees the filtered list afterwards.
        /// </summary>
        static List<object> O(List<XGSLabData.db.Conductors> conductors, IApplication owner)
        {
            var rvl = (from C in owner.Project.ctx.LibConductors.Local select C).ToList();
            var mll = (from C in owner.Project.ctx.LibLines.Local select C).ToList();
            var mcl = (from C in owner.Project.ctx.LibCables.Local select C).ToList();
            var mml = (from C in owner.Project.ctx.LibMaterials.Local select C).ToList();

            // فیلتر کردن عناصر بر اساس تگ‌های موجود در oa
            for (int i = 0; i < conductors.Count; i++)
            {
                if (!owner.oa.Contains(conductors[i].Tag))
                {
                    // Stepping i back after a removal keeps the element that shifts into slot i
                    // from being skipped.
                    conductors.Remove(conductors[i]);
                    i--;
                }
            }

            List<object> ApplyFilter;
            // دریافت شماره جدید رکوردها و تکرار حذف شده از هسته‌های
            var Consti = conductors.Where(y => y.Core == true).Select(p => p.Ccore).Distinct().ToList();
            var Linei = conductors.Where(y => y.Line == true).Select(p => p.Cline).Distinct().ToList();
            // A conductor with neither flag set counts as a cable, so its CControl ID is the one
            // used.
            var Cablesi = conductors.Where(y => y.Line == false & y.Core == false).Select(p => p.CControl).Distinct().ToList();

            // نمایش توصیف‌های عناصر منحصر به فرد در خروجی
            ApplyFilter = new List<object>();

            foreach (int cc in Consti)
            {
                // Each ID must match exactly one library row, because SingleOrDefault throws on
                // duplicates and a missing row leaves ic null before the Description lookup.
                var ic = owner.Project.ctx.LibConductors.SingleOrDefault(iv => iv.ID == cc);
                ApplyFilter.Add(owner.Project.ctx.LibMaterials.SingleOrDefault(iv => iv.ID == ic.cndr_material).Description);
            }
            foreach (int cc in Cablesi)
            {
                var cc1 = owner.Project.ctx.LibCables.SingleOrDefault(iv => iv.ID == cc);
                ApplyFilter.Add(owner.Project.ctx.LibMaterials.SingleOrDefault(iv => iv.ID == cc1.cndr_material).Description);
            }
            foreach (int cc in Linei)
            {
                var ic = owner.Project.ctx.LibLines.SingleOrDefault(iv => iv.ID == cc);
                // A line whose second material ID is above zero uses that material, and only
                // otherwise falls back to cndr_material1.
                if (ic.cndr_material2 > 0)
                    ApplyFilter.Add(owner.Project.ctx.LibMaterials.SingleOrDefault(iv => iv.ID == ic.cndr_material2).Description);
                else
                    ApplyFilter.Add(owner.Project.ctx.LibMaterials.SingleOrDefault(iv => iv.ID == ic.cndr_material1).Description);
            }

            // If cores, cables and lines share a material, its description still appears once
            // here.
            return ApplyFilter.Distinct().ToList();
        }

        #endregion

        #region fuction of return decription For ALL

        /// <summary>
        /// Like O, this filters the caller's list in place, but it returns the descriptions of the
        /// conductor, cable and line library entries rather than their materials.
        /// </summary>
        static List<object> AN(List<XGSLabData.db.Conductors> conductors, IApplication owner)
        {
            var rvl = (from C in owner.Project.ctx.LibConductors.Local select C).ToList();
            var mll = (from C in owner.Project.ctx.LibLines.Local select C).ToList();
            var mcl = (from C in owner.Project.ctx.LibCables.Local select C).ToList();

            List<object> cnd = new List<object>();
            List<object> cbl = new List<object>();
            List<object> lin = new List<object>();

            for (int i = 0; i < conductors.Count; i++)
            {
                if (!owner.oa.Contains(conductors[i].Tag))
                {
                    conductors.Remove(conductors[i]);
                    i--;
                }
            }

            // یافتن شماره تکراری هادی‌ها، کابل‌ها و خطوط
            var csl = conductors.Where(y => y.Core == true).Select(p => p.Ccore).Distinct().OrderBy(s => s).ToList();
            var lnl = conductors.Where(y => y.Line == true).Select(p => p.Cline).Distinct().OrderBy(s => s).ToList();
            var cbl1 = conductors.Where(y => y.Line == false & y.Core == false).Select(p => p.CControl).Distinct().OrderBy(s => s).ToList();

            // دریافت نام المان‌ها از لیست المان‌های قابل استفاده
            foreach (int cc in csl)
            {
                var ic = owner.Project.ctx.LibConductors.SingleOrDefault(iv => iv.ID == cc);
                cnd.Add(ic.Description);
            }

            foreach (int cc in cbl1)
            {
                var ic = owner.Project.ctx.LibCables.SingleOrDefault(iv => iv.ID == cc);
                cbl.Add(ic.Description);
            }

            foreach (int cc in lnl)
            {
                var ic = owner.Project.ctx.LibLines.SingleOrDefault(iv => iv.ID == cc);
                lin.Add(ic.Description);
            }

            // Each group is de-duplicated on its own before the three are joined, so a description
            // shared by a conductor and a line shows up twice in the result.
            return cnd.Distinct().Concat(cbl.Distinct()).Concat(lin.Distinct().ToList()).ToList();
        }

        #endregion

        #region Specal Droudown Element

        static List<object> kwv(IApplication owner)
        {
            List<object> ApplyFilter = new List<object>();
            List<int> Consti = new List<int>();
            List<int> Linei = new List<int>();

            // Outside the two design modules, entries come from the Cint values of elements whose
            // tags are in owner.oa. Inside those modules, two fixed labels are used instead.
            if (owner.Module != XGSLabModule.DesignTransmission && owner.Module != XGSLabModule.DesignDistribution)
            {
                foreach (var item in owner.oa)
                {
                    // Consti is replaced on every pass, so Linei is the only list that builds up
                    // across the tags.
                    Consti = owner.OnElements.Where(s => s.Tag == item).Select(t => t.Cint).Distinct().OrderBy(y => y).ToList();
                    Linei.AddRange(Consti);
                }

                // For example, Cint values 3, 1 and 3 become 1 and 3, which gives two entries
                // ending in ".transformer1" and ".transformer3".
                Linei = Linei.Distinct().OrderBy(t => t).ToList();
                foreach (var item in Linei) ApplyFilter.Add(((MainApplication)owner).O.O("Transformer") + ".transformer" + item);
            }
            else
            {
                ApplyFilter.Add(((MainApplication)owner).O.O("Main Transformer"));
                ApplyFilter.Add(((MainApplication)owner).O.O("Grounding Transformer"));
            }

            return ApplyFilter;
        }

        #endregion

        #region Specal Droudown Element

        public static List<object> kxb(IApplication O)
        {
            List<string> ConductorTypestr = new List<string>();
            List<object> ApplyFilter = new List<object>();

            // The types are sorted before the empty one is replaced, so the replacement label
            // keeps the first position, since an empty string sorts first.
            ConductorTypestr = O.OnElements.Select(p => p._ConductorType).Distinct().OrderBy(s => s).ToList();
            for (int i = 0; i < ConductorTypestr.Count; i++)
            {
                if (ConductorTypestr[i] == "")
                {
                    ConductorTypestr[i] = ((MainApplication)O).O.O("157");
                }
                // The check is made after the replacement, so an empty type survives only if its
                // replacement label is in owner.oa.
                if (!O.oa.Contains(ConductorTypestr[i]))
                {
                    ConductorTypestr.Remove(ConductorTypestr[i]);
                    i--;
                }
            }

            foreach (var item in ConductorTypestr)
            {
                ApplyFilter.Add(item);
            }

            return ApplyFilter;
        }

        #endregion
    }

}
