/*
 * Builds one ItemListNew summary row for each enabled conductor in the project context when the
 * object is constructed. It first loads the material and conductor sets if nothing is cached, then
 * copies the library tables into lists. For each conductor, LinkProperties resolves the linked
 * library entry. The library code picks a translated library name, and the material IDs give the
 * conductor and covering descriptions. Length, largest diameter and largest section are rounded to
 * three decimals before the row is added to Items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;

using A;

using XGSLab.Classes.ItemsList;

using XGSLabData.Classes.Support;
using XGSLabData.db;

using XGSLabGlobals.Enums;

namespace XGSLab.Classes.ItemsList
{
    public class HorizontalSummary : YIN
    {
        public HorizontalSummary(IApplication aoApp) : base(aoApp)
        {
            this.Initialize();
        }

        public Collection<ItemListNew> Items { get; set; }

        #region Private methods

        private void Initialize()
        {
            // Items is created before any data is read, so it is an empty collection, not null,
            // when there are no enabled conductors.
            Items = new Collection<ItemListNew>();

            // Local holds only the entities the context already tracks. Load queries the database
            // only when that cache is empty, so existing tracked entities are not loaded a second
            // time.
            if (ffh.Project.ctx.LibMaterials.Local.Count == 0)
            {
                ffh.Project.ctx.LibMaterials.Load();
            }

            if (ffh.Project.ctx.Conductors.Local.Count == 0)
            {
                ffh.Project.ctx.Conductors.Load();
            }

            // These four library lists are read from Local without a Load here, so they hold only
            // entities the context already tracks.
            List<LibConductors> lsLibConductors = ffh.Project.ctx.LibConductors.Local.ToList();
            List<LibLines> lsLibLines = ffh.Project.ctx.LibLines.Local.ToList();
            List<LibCables> lsLibCables = ffh.Project.ctx.LibCables.Local.ToList();
            List<LibSC> lsLibSC = ffh.Project.ctx.LibSC.Local.ToList();

            List<LibMaterials> lsMaterial = ffh.Project.ctx.LibMaterials.Local.ToList();
            LibMaterials ltmpMaterial = null;
            LibMaterials ltmpMaterial2 = null;
            LibMaterials ltmpMaterial3 = null;




            // Only conductors whose Enabled is true are summarised; disabled ones produce no row.
            var lsConductors = ffh.Project.ctx.Conductors.Local.Where(i => i.Enabled == true).ToList();
            string sLibrary = "";
            string sCondMaterial = "";
            string sCovMaterial = "";
            foreach (var item in lsConductors)
            {
                // The material texts are reset for each conductor, so a material that is not found
                // leaves an empty string instead of the previous conductor's text.
                sCondMaterial = "";
                sCovMaterial = "";

                LinkProperties OCondProp = new LinkProperties(item.IdCondType, item.IdCond, lsLibConductors, lsLibCables, lsLibLines,
                    lsLibSC, lsMaterial, "", 0);

                // SingleOrDefault gives null when no material has the ID and throws if more than
                // one does.
                ltmpMaterial = lsMaterial.SingleOrDefault(x => x.ID == OCondProp.IdCond1);
                ltmpMaterial3 = lsMaterial.SingleOrDefault(x => x.ID == OCondProp.IdCov);

                // The library code chooses the translated library name. For code 3, a material
                // found for IdCond2 replaces the one found for IdCond1. For example, if both IDs
                // match, the row shows IdCond2's description.
                if (OCondProp.Lib == 1)
                {
                    sLibrary = ((MainApplication)ffh).O.O(GDN.O(95074));
                }
                else if (OCondProp.Lib == 2)
                {
                    sLibrary = ((MainApplication)ffh).O.O(GDN.O(95097));
                }
                else if (OCondProp.Lib == 3)
                {
                    sLibrary = ((MainApplication)ffh).O.O(GDN.O(95120));
                    ltmpMaterial2 = lsMaterial.SingleOrDefault(x => x.ID == OCondProp.IdCond2);
                    if (ltmpMaterial2 != null)
                        ltmpMaterial = ltmpMaterial2;
                }
                else if (OCondProp.Lib == 4)
                {
                    sLibrary = ((MainApplication)ffh).O.O(GDN.O(17442));
                }

                if (ltmpMaterial != null)
                    sCondMaterial = (ltmpMaterial as LibMaterials).Description;
                if (ltmpMaterial3 != null)
                    sCovMaterial = (ltmpMaterial3 as LibMaterials).Description;

                // The type description requires exactly one ConTypeMap entry for IdCondType; none
                // gives a null dereference and several throw. Diameter and section take the larger
                // of the two values before rounding, so Dm1 0.0105 and Dm2 0.012 give 0.012.
                // Math.Round rounds midpoints to even by default. Tc is passed without rounding.
                Items.Add(new ItemListNew(item.E.ToString(), sLibrary,
                    ffh.Properties.Lang.ConTypeMap.SingleOrDefault(x => x.CType == item.IdCondType).Description,
                    OCondProp.Description, item.Tag, sCondMaterial, sCovMaterial, Math.Round(item.ly_L, 3), Math.Round(Math.Max(OCondProp.Dm1, OCondProp.Dm2), 3),
                    Math.Round(Math.Max(OCondProp.Sm1, OCondProp.Sm2), 3), OCondProp.Tc, item.idx));
            }


        }
        #endregion
    }
}
