using System.Reflection;

internal static partial class EmbeddedResourceResolver
{
    sealed partial class ResourceEntry
    {
        /// <summary>
        /// Loads the named assembly on the first call and keeps it for later calls.
        /// </summary>
        /// <returns>The assembly named by this entry.</returns>
        internal Assembly GetAssembly()
        {
            if (assembly == null)
            {
                assembly = Assembly.Load(assemblyName);
            }

            return assembly;
        }
    }
}
