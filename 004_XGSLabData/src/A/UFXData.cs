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
    }
}
