using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using XGSLabData.db;

namespace A
{
    /// <summary>
    /// Members of UFX that its other files call and no file holds: the save after a get-or-create
    /// or a library copy, the text of a type-load failure, and the clearing of a whole table.
    /// </summary>
    public static partial class UFX
    {
        /// <summary>Writes the context's pending changes.</summary>
        public static void NN(GsDataEntities context)
        {
            context.SaveChanges();
        }

        /// <summary>Text of a type-load failure: its message and those of the types it could not load.</summary>
        public static string O(ReflectionTypeLoadException ex)
        {
            return string.Join("\n", new[] { ex.Message }.Concat(ex.LoaderExceptions.Where(e => e != null).Select(e => e.Message)));
        }

        /// <summary>Marks every row of the set for deletion (written by the next save).</summary>
        public static void O<T>(DbSet<T> set) where T : class
        {
            set.RemoveRange(set.ToList());
        }

        /// <summary>
        /// Key and text of one field of every row of the entity set named source, e.g. ("LibCables",
        /// "Description") gives (ID, description) pairs.
        /// </summary>
        public static List<KeyValuePair<int, string>> O(GsDataEntities context, string source, string field)
        {
            var items = new List<KeyValuePair<int, string>>();
            foreach (object row in (IEnumerable)context.GetType().GetProperty(source).GetValue(context))
            {
                System.Type type = row.GetType();
                items.Add(new KeyValuePair<int, string>((int)type.GetProperty("ID").GetValue(row), Convert.ToString(type.GetProperty(field).GetValue(row))));
            }
            return items;
        }
        /// <summary>
        /// Deletes the rows of the named table (all of them when filter is empty, else those the
        /// filter condition selects); the callers name their tables in constants.
        /// </summary>
        public static void XN(GsDataEntities context, string table, string filter)
        {
            context.Database.ExecuteSqlCommand("DELETE FROM [" + table + "]" + (string.IsNullOrEmpty(filter) ? "" : " WHERE " + filter));
        }

        /// <summary>
        /// Called by the fragmentation (Fragmentation.O) with project 1 before it builds the segments anew.
        /// Its name and arguments match UFX.ResetsAndCells.cs's per-project clear-outs (UN: ZItems, RN: NetsResults),
        /// but nothing tells which table it clears, or whether it clears at all: it stops here.
        /// </summary>
        public static void JN(GsDataEntities context, int project)
        {
            throw new NotSupportedException("UFX.JN(context, " + project + "): which rows it removes before the fragmentation is not known.");
        }

        /// <summary>
        /// The segments of a project, ordered by conductor and along it (XGSEntitiesBase.LoadSegments
        /// of another schema, which orders by IDConductor and Order: C and idx here). The table is read
        /// when nothing of it is loaded yet, except for the XGSLab5D module.
        /// </summary>
        public static List<Segments> O(GsDataEntities context, XGSLabGlobals.Enums.XGSLabModule module, int project)
        {
            if (context.Segments.Local.Count == 0 && module != XGSLabGlobals.Enums.XGSLabModule.XGSLab5D)
            {
                context.Segments.Load();
            }
            return context.Segments.Local.Where(s => s.IDProject == project).OrderBy(s => s.C).ThenBy(s => s.idx).ToList();
        }
    }
}
