/*
 * Loads a second assembly that is embedded as a manifest resource of this one, and serves it to
 * the runtime through AppDomain resolve events. The static constructor registers both handlers and
 * then requests the assembly by the name "<own short name>&". The runtime cannot find that name on
 * its own, so OnAssemblyResolve reads the matching resource, turns it into bytes and loads them.
 * The result is kept in a static field that OnResourceResolve uses to answer resource lookups.
 */
namespace A
{
    using System;
    using System.Reflection;

    internal class EmbeddedAssemblyLoader
    {
        private static readonly Assembly EmbeddedAssembly;

        /// <summary>
        /// The handlers must be registered before Assembly.Load, because that load only succeeds
        /// through OnAssemblyResolve.
        /// </summary>
        static EmbeddedAssemblyLoader()
        {
            AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(EmbeddedAssemblyLoader.OnResourceResolve);
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(EmbeddedAssemblyLoader.OnAssemblyResolve);
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            string prefix = GetResourcePrefix(executingAssembly);
            EmbeddedAssembly = Assembly.Load(prefix);
        }

        public EmbeddedAssemblyLoader()
        {
        }

        /// <summary>
        /// Empty; calling it only makes the runtime run the static constructor first.
        /// </summary>
        internal static void Initialize()
        {
        }

        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            string prefix = GetResourcePrefix(executingAssembly);
            if (args.Name.StartsWith(prefix))
            {
                byte[] rawAssembly = JB.O(0x61L, executingAssembly.GetManifestResourceStream(prefix));

                return Assembly.Load(rawAssembly);
            }
            return null;
        }

        /// <summary>
        /// Keeps the simple name before the first comma and appends '&amp;', so "Name,
        /// Culture=neutral" gives "Name&amp;".
        /// </summary>
        private static string GetResourcePrefix(Assembly assembly)
        {
            string fullName = assembly.FullName;
            int index = fullName.IndexOf(',');
            if (index >= 0)
            {
                fullName = fullName.Substring(0, index);
            }
            return (fullName + '&');
        }

        private static Assembly OnResourceResolve(object sender, ResolveEventArgs args)
        {
            // Returns the embedded assembly only when it lists a resource with exactly the
            // requested name; otherwise returns null.
            if (EmbeddedAssembly != null)
            {
                string[] manifestResourceNames = EmbeddedAssembly.GetManifestResourceNames();
                for (int i = 0; i < manifestResourceNames.Length; i++)
                {
                    if (manifestResourceNames[i] == args.Name)
                    {
                        return EmbeddedAssembly;
                    }
                }
                return null;
            }
            else
            {
                return EmbeddedAssembly;
            }
        }
    }
}
