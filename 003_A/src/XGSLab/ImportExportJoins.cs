using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using A;
using XGSLabData.db;

namespace XGSLab
{
    /// <summary>The members ImportExport calls that no file holds, written from its calls and comments.</summary>
    internal static class ImportExportJoins
    {
        /// <summary>The file name the package save dialog proposes: the project's name.</summary>
        public static string getReportFileName(this Project project) => project.ProjectName;

        /// <summary>
        /// Restores imported library records into the project's library table (the record type's
        /// base entity): a record whose two selectors (CrcCode and Description, as ImportExport
        /// passes them) match a row already there is handed to assign with that row ("when an entry
        /// already exists, Assign copies the incoming values onto it"); any other is added as a new
        /// row through its CloneToBase ("ID 0 makes the clone insert as a new record"). The rows are
        /// compared as export records made with dbVersion, as ImportExport's GetList makes them.
        /// The context is not saved here.
        /// </summary>
        public static void RestoreModifications<TExp, TKey1, TKey2>(this List<TExp> items, GsDataEntities ctx, int dbVersion,
            Func<TExp, TKey1> firstKey, Func<TExp, TKey2> secondKey, Action<object, TExp> assign) where TExp : IExport
        {
            System.Type entityType = typeof(TExp).BaseType;
            var set = ctx.Set(entityType);
            List<object> rows = set.Cast<object>().ToList();
            List<TExp> existing = rows.Select(row => (TExp)Activator.CreateInstance(typeof(TExp), row, dbVersion)).ToList();
            MethodInfo cloneToBase = typeof(TExp).GetMethod("CloneToBase");
            foreach (TExp item in items)
            {
                int index = existing.FindIndex(e => Equals(firstKey(e), firstKey(item)) && Equals(secondKey(e), secondKey(item)));
                if (index >= 0)
                    assign(rows[index], item);
                else
                    set.Add(cloneToBase.Invoke(item, null));
            }
        }

        /// <summary>
        /// Copies an imported record's values onto the row already there: every public read/write
        /// value property (values, text) of the row but its key ID; links to other rows are kept.
        /// </summary>
        public static void Assign(this object existing, object incoming)
        {
            System.Type type = System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(existing.GetType());
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                System.Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (p.Name == "ID" || !p.CanRead || !p.CanWrite || p.GetIndexParameters().Length > 0 || !(t.IsValueType || t == typeof(string)))
                    continue;
                PropertyInfo source = incoming.GetType().GetProperty(p.Name, BindingFlags.Public | BindingFlags.Instance);
                if (source != null && source.CanRead)
                    p.SetValue(existing, source.GetValue(incoming));
            }
        }
    }
}
