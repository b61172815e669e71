using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace PRIROBEXLibrary.Classes
{
    /// <summary>Copies, clones and reads or writes properties of entities by reflection.</summary>
    public static class EntityHelper
    {
        static IEnumerable<PropertyInfo> ReadWrite(Type type) =>
            type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0);

        static bool IsScalar(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsValueType || t == typeof(string) || (t.IsArray && t.GetElementType().IsValueType);
        }

        /// <summary>
        /// A new object of the same type with the scalar properties (values, strings, arrays of
        /// values) of <paramref name="source"/>; references to other entities and collections
        /// are not carried over.
        /// </summary>
        public static T Clone<T>(T source)
        {
            if (source == null)
                return default(T);
            // A change-tracking proxy is cloned as its entity type, so the clone can be added to a context.
            Type type = System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(source.GetType());
            var clone = (T)Activator.CreateInstance(type, true);
            foreach (var p in ReadWrite(type).Where(p => IsScalar(p.PropertyType)))
                p.SetValue(clone, p.GetValue(source));
            return clone;
        }

        /// <summary>A deep copy made by serializing and deserializing the object.</summary>
        public static T CloneSer<T>(T source)
        {
            if (source == null)
                return default(T);
            using (var ms = new MemoryStream())
            {
                var bf = new BinaryFormatter();
                bf.Serialize(ms, source);
                ms.Position = 0;
                return (T)bf.Deserialize(ms);
            }
        }

        /// <summary>Copies every public read/write property of <paramref name="source"/> onto <paramref name="target"/>.</summary>
        public static void CopyPropertiesTo<T>(this T source, T target)
        {
            var targetType = target.GetType();
            foreach (var p in ReadWrite(source.GetType()))
            {
                var tp = targetType.GetProperty(p.Name, BindingFlags.Public | BindingFlags.Instance);
                if (tp != null && tp.CanWrite && tp.PropertyType.IsAssignableFrom(p.PropertyType))
                    tp.SetValue(target, p.GetValue(source));
            }
        }

        public static object GetPropValue(this object source, string propertyName) =>
            source.GetType().GetProperty(propertyName).GetValue(source, null);

        public static void SetPropValue(object target, string propertyName, object value) =>
            target.GetType().GetProperty(propertyName).SetValue(target, value, null);

        /// <summary>Reads a dotted property path such as "Parent.Name"; null when a link is null.</summary>
        public static object GetNestedPropValue(object source, string propertyPath)
        {
            object current = source;
            foreach (var name in propertyPath.Split('.'))
            {
                if (current == null)
                    return null;
                current = GetPropValue(current, name);
            }
            return current;
        }

        /// <summary>Reads an integer property (an identifier) of an object by name.</summary>
        public static int GetValue<T>(T source, string propertyName) =>
            Convert.ToInt32(GetPropValue(source, propertyName));

        /// <summary>Undoes the unsaved changes of one tracked entity.</summary>
        public static void DiscardChanges(DbContext context, object entity)
        {
            var entry = context.Entry(entity);
            switch (entry.State)
            {
                case EntityState.Modified:
                    entry.CurrentValues.SetValues(entry.OriginalValues);
                    entry.State = EntityState.Unchanged;
                    break;
                case EntityState.Added:
                    entry.State = EntityState.Detached;
                    break;
                case EntityState.Deleted:
                    entry.State = EntityState.Unchanged;
                    break;
            }
        }

        /// <summary>The validation errors of an entity validation failure, one line each.</summary>
        public static string DbEntityValidationExceptionToString(DbEntityValidationException exception)
        {
            var sb = new StringBuilder();
            foreach (var result in exception.EntityValidationErrors)
                foreach (var error in result.ValidationErrors)
                    sb.AppendLine(result.Entry.Entity.GetType().Name + "." + error.PropertyName + ": " + error.ErrorMessage);
            return sb.ToString();
        }
    }
}
