using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using PRIROBEXLibrary.Classes;
using XGSLabData.db;
using ErikEJ.SqlCe;

namespace XGSLabData.Extensions
{
    /// <summary>
    ///     The extensions
    /// </summary>
    public static partial class DataExtensions
    {
        /// <summary>
        ///     Discover the cause of a ReflectionException
        /// </summary>
        /// <param name="exc">The exception.</param>
        /// <returns></returns>
        public static string GetLoaderErrors(ReflectionTypeLoadException exc)
        {
            var log = new StringBuilder();
            foreach (var e in exc.LoaderExceptions)
            {
                // Each loader exception becomes one block. The Fusion binding log is added only
                // when the exception is a FileNotFoundException that carries a log, and a blank
                // line separates the blocks.
                log.AppendLine(e.Message);
                var ex = e as FileNotFoundException;
                if (ex != null)
                {
                    if (!string.IsNullOrEmpty(ex.FusionLog))
                    {
                        log.AppendLine("Fusion Log:");
                        log.AppendLine(ex.FusionLog);
                    }
                }

                log.AppendLine();
            }

            return log.ToString();
        }

        /// <summary>
        ///     Determines whether the specified data have changes.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>
        ///     <c>true</c> if the specified data has changes; otherwise, <c>false</c>.
        /// </returns>
        public static bool HasChanges(this GsDataEntities data)
        {
            // A null context and any failure during change detection both report "no changes" and
            // are never rethrown.
            if (data == null) return false;
            try
            {
                var tracker = data.ChangeTracker;
                // Entities here may be tracked without proxies, so DetectChanges must run first.
                // Otherwise property edits made since the last scan would not show as Modified.
                tracker.DetectChanges();

                var added = tracker.Entries().Where(p => p.State == EntityState.Added).ToList();

                var deleted = tracker.Entries().Where(p => p.State == EntityState.Deleted).ToList();

                var modified = tracker.Entries().Where(p => p.State == EntityState.Modified).ToList();

                var hasChanges = added.Count > 0 || deleted.Count > 0 || modified.Count > 0;

                return hasChanges;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        ///     Determines whether the data have changes in entities of the given assembly.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="assemblyName">Name of the assembly.</param>
        /// <returns></returns>
        public static bool HasChanges(this GsDataEntities data, string assemblyName)
        {
            if (data == null) return false;
            try
            {
                // The filter below compares the simple assembly name (without version or key) of
                // each entity's runtime type against assemblyName.
                data.ChangeTracker.DetectChanges();

                var added = data.ChangeTracker.Entries().Where(p => p.State == EntityState.Added).ToList();

                var deleted = data.ChangeTracker.Entries().Where(p => p.State == EntityState.Deleted).ToList();

                var modified = data.ChangeTracker.Entries().Where(p => p.State == EntityState.Modified).ToList();

                var changesAdd = (from e in added
                                  where e.Entity.GetType().Assembly.GetName().Name == assemblyName
                                  select e).Count();
                var changesDel = (from e in deleted
                                  where e.Entity.GetType().Assembly.GetName().Name == assemblyName
                                  select e).Count();
                var changesMod = (from e in modified
                                  where e.Entity.GetType().Assembly.GetName().Name == assemblyName
                                  select e).Count();
                var count = changesAdd + changesDel + changesMod;
                return count > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        ///     Removes the invalid object.
        /// </summary>
        /// <param name="data">The data.</param>
        public static void RemoveInvalidObjects(this GsDataEntities data)
        {
            foreach (var entry in data.ChangeTracker.Entries())
                switch (entry.State)
                {
                    case EntityState.Deleted:
                    case EntityState.Modified:

                        // Stepping through Modified before Unchanged also resets a Deleted entry.
                        // EF's Unchanged state restores the original values of a Modified entry,
                        // so both edits and pending deletes are discarded without touching the
                        // store.
                        entry.State = EntityState.Modified;
                        entry.State = EntityState.Unchanged;

                        break;
                    case EntityState.Added:
                        // Added entities have no stored row to return to, so they are detached
                        // rather than reset, which drops them from the context entirely.
                        entry.State = EntityState.Detached;
                        break;
                }
        }

        /// <summary>
        ///     To the changed properties.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="assemblyName">Name of the assembly.</param>
        /// <param name="idName">Name of the identifier.</param>
        /// <returns></returns>
        public static List<KeyValuePair<int, string>> ToChangedProperties(this GsDataEntities data, string assemblyName, string idName)
        {
            var ret = new List<KeyValuePair<int, string>>();

            data.ChangeTracker.DetectChanges();

            var entries = from p in data.ChangeTracker.Entries()
                          where !(p.State == EntityState.Unchanged || p.State == EntityState.Detached)
                          select p;

            var changedEntries = entries.ToList();
            // Only entries that IsModifiedAndNotValue accepts for the assembly are inspected for
            // modified properties.
            var results = (from p in changedEntries
                           where IsModifiedAndNotValue(p, assemblyName)
                           select p).ToList();

            foreach (var result in results)
                foreach (var propertyName in result.CurrentValues.PropertyNames)
                    if (result.Property(propertyName).IsModified)
                    {
                        // The property named by idName must hold a boxed int, or the cast throws.
                        // One pair is added per modified property, so the same id can appear
                        // several times.
                        var id = (int) result.Entity.GetPropValue(idName);
                        ret.Add(new KeyValuePair<int, string>(id, propertyName));
                    }

            return ret;
        }

        /// <summary>
        ///     True for a modified entry whose entity class (proxies unwrapped) comes from the named assembly.
        /// </summary>
        private static bool IsModifiedAndNotValue(DbEntityEntry entry, string assemblyName)
        {
            return entry.State == EntityState.Modified &&
                   ObjectContext.GetObjectType(entry.Entity.GetType()).Assembly.GetName().Name == assemblyName;
        }

        /// <summary>
        ///     Determines whether the specified database is dirty.
        /// </summary>
        /// <param name="data">The database.</param>
        public static bool IsDirty(GsDataEntities data)
        {
            if (data == null) return false;
            if (data.ChangeTracker == null) return false;
            data.ChangeTracker.DetectChanges();

            var dirtyRows = data.ChangeTracker.Entries().Where(p =>
                p.State == EntityState.Added ||
                p.State == EntityState.Deleted ||
                p.State == EntityState.Modified).ToList();
            var cntNoData1 =
                dirtyRows.Where(p => p.State == EntityState.Modified &&
                                     p.Entity.GetType().Assembly.GetName().Name == "XGSLabData").Count();
            var cntNoData2 =
                dirtyRows.Where(
                    p => p.State == EntityState.Modified && p.Entity.GetType().Assembly.GetName().Name == "XglCadLibrary")
                    .Count();


            // Modified entries whose types come from the XGSLabData or XglCadLibrary assemblies
            // are not counted as dirty. Only adds and deletes count for those assemblies. For
            // example, 5 dirty rows with 3 of them modified XGSLabData entities gives a count of
            // 2.
            var count = dirtyRows.Count - cntNoData1 - cntNoData2;

            return count > 0;
        }

        /// <summary>
        ///     Refreshes the object.
        /// </summary>
        /// <param name="data">The data.</param>
        public static void RefreshObjects(this GsDataEntities data)
        {
            var entireContext = data.ObjectContext();
            var objectStateManager = entireContext.ObjectStateManager;
            var all1 = objectStateManager.GetObjectStateEntries(EntityState.Deleted | EntityState.Modified |
                                                                EntityState.Unchanged);
            // Entries with a null Entity are relationship entries and cannot be passed to Refresh.
            // Added entries are left out because they have no store row to reload from.
            var all = all1.Where(s => s.Entity != null).Select(s => s.Entity);
            // StoreWins overwrites current values with the database values, so any unsaved edits
            // on these entities are lost.
            entireContext.Refresh(RefreshMode.StoreWins, all);
        }

        /// <summary>
        ///     Refreshes the entities of the given type.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="type">The type.</param>
        public static void RefreshType(this GsDataEntities data, System.Type type)
        {
            var entireContext = data.ObjectContext();
            var objectStateManager = entireContext.ObjectStateManager;
            // The entity set's element type is matched by full name against the given type, so
            // entities of a derived type stored in a base type's set are not picked up.
            object[] all1 = objectStateManager.GetObjectStateEntries(EntityState.Deleted |
                                                                     EntityState.Modified | EntityState.Unchanged)
                .Where(s => s.EntitySet.ElementType.FullName == type.FullName).Where(s => s.Entity != null)
                .Select(s => s.Entity).ToArray();
            // Added entries are left out because they have no stored row.
            entireContext.Refresh(RefreshMode.StoreWins, all1);
        }

        /// <summary>
        ///     Removes the with conditons.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entities">The entities.</param>
        /// <param name="predicate">The predicate.</param>
        public static void RemoveWithConditions<T>(this DbSet<T> entities, System.Linq.Expressions.Expression<Func<T, bool>> predicate)
            where T : class
        {
            // ToList loads the matching rows before removal, so the set is not modified while it
            // is being enumerated. The rows are only marked Deleted until SaveChanges.
            foreach (var entity in entities.Where(predicate).ToList())
            {
                var removedEntity = entities.Remove(entity);
            }
        }

        /// <summary>
        ///     Rolls the back entry.
        /// </summary>
        /// <param name="ctx">The CTX.</param>
        /// <param name="entity">The entity.</param>
        public static void RollBackEntry(DbContext ctx, object entity)
        {
            var entry = ctx.Entry(entity);

            // A Detached entity is left as is. An Added one is detached, which discards it.
            if (entry.State == EntityState.Added || entry.State == EntityState.Detached)
            {
                entry.State = EntityState.Detached;
                return;
            }

            // A Deleted entity is reloaded from the store, which puts it back to Unchanged with
            // stored values. The copy loop that follows then has no effect on it.
            if (entry.State == EntityState.Deleted)
                entry.Reload();
            // Copying original values into current values undoes in-memory edits. The entry may
            // stay marked Modified until the next DetectChanges.
            foreach (var name in entry.OriginalValues.PropertyNames)
                entry.Property(name).CurrentValue = entry.Property(name).OriginalValue;
        }

        /// <summary>
        ///     Removes the all.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entities">The entities.</param>
        public static void RemoveAll<T>(this DbSet<T> entities) where T : class
        {
            // This enumerates the whole set, so every row is loaded and then marked Deleted.
            // Nothing is removed from the store until SaveChanges.
            entities.RemoveRange(entities);
        }

        /// <summary>
        ///     Cleans the table.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="colname">The colname.</param>
        public static void CleanTable(this GsDataEntities data, string tableName, string colname = "")
        {
            try
            {
                var sql = string.Format("delete from {0}", tableName);
                // colname is appended as a raw WHERE clause, so it must be a full condition such
                // as "Id > 5", not just a column name.
                if (!string.IsNullOrEmpty(colname)) sql += " where " + colname;
                data.Database.ExecuteSqlCommand(sql);
            }
            catch (Exception ex)
            {
                // The message and any inner message are joined and thrown, so a failed delete
                // reaches the caller.
                var msg = ex.Message;
                if (ex.InnerException != null)
                    msg += "\n" + ex.InnerException.Message;
                throw new Exception(msg, ex);
            }
        }

        /// <summary>
        ///     Bulks the insert.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="objects">The objects.</param>
        public static void BulkInsert<T>(this GsDataEntities data, string tableName, List<T> objects) where T : class
        {
            // The bulk copy opens its own connection from the connection string, outside the
            // context's connection and transaction. Rows written here are not seen by
            // already-tracked entities.
            using (var bulkCopy = new SqlCeBulkCopy(data.Database.Connection.ConnectionString))
            {
                bulkCopy.DestinationTableName = tableName;
                // Each object's public properties are mapped to destination columns of the same
                // table. The list must not be null.
                bulkCopy.WriteToServer(objects);
                Thread.Sleep(250);
            }
        }
    }
}
