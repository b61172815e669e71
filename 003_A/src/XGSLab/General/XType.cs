/*
 * Builds readable names for types, fields and methods from reflection data. GetTypeName climbs the
 * chain of declaring types recursively, so outer types come first, and GetFieldName and
 * GetMethodSignature reuse it with dots between nested types.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;

namespace XGSLab.General
{
    class XType
    {
        public XType() { }
        /// <summary>
        /// Code in the same assembly can change this flag, but Enabled only reads it.
        /// </summary>
        internal static bool mEnabled = true;
        public static bool Enabled
        {
            get { return mEnabled; }
        }
        public static string GetTypeName(Type type)
        {
            return XType.GetTypeName(type, true);
        }

        public static string GetTypeName(Type type, bool nested)
        {
            // The recursion ends at a top-level type, which gets its namespace; for B nested in A
            // in namespace N this gives "N.A+B" when nested is true and "N.A.B" otherwise.
            if (type.DeclaringType != null)
                return XType.GetTypeName(type.DeclaringType, nested) + ((nested == true) ? "+" : ".") + type.Name;
            else
                return type.Namespace + "." + type.Name;

        }

        public static string GetFieldName(FieldInfo field)
        {
            return XType.GetTypeName(field.DeclaringType, false) + "." + field.Name;
        }

        public static string GetMethodSignature(MethodInfo method)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(XType.GetTypeName(method.DeclaringType, false));
            sb.Append(".");
            sb.Append(method.Name);
            if (method.IsGenericMethod)
            {
                Type[] genericArgs = method.GetGenericArguments();
                sb.Append("<");
                // Generic arguments show only their short Name, such as "<T>".
                for (int g = 0; g < genericArgs.Length; g++)
                {
                    if (g > 0)
                        sb.Append(", ");
                    sb.Append(genericArgs[g].Name);
                }
                sb.Append(">");
            }
            sb.Append("(");
            ParameterInfo[] parameters = method.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
            {
                if (i > 0)
                    sb.Append(", ");
                // Each parameter is written as its type's short name, a colon, then its name, for
                // example "Int32:count"; "***" is used if no type is found.
                string typeName = "***";
                if (parameters[i].ParameterType != null)
                    typeName = parameters[i].ParameterType.Name;
                sb.Append(typeName + ":" + parameters[i].Name);
            }
            sb.Append(")");
            return sb.ToString();
        }
    }
}
