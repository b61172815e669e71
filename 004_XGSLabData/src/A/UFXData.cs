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
    }
}
