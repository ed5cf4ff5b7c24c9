namespace Foundation.Packaging
{
    using System.Reflection;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Defines an interface for an assembly load context.
    /// </summary>
    public interface IAssemblyLoadContext
    {
        /// <summary>
        /// Loads the specified assembly using it's <see cref="AssemblyName"/> reference.
        /// </summary>
        /// <param name="assemblyName">The name of assembly to load.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        Assembly LoadFromAssemblyName(AssemblyName assemblyName);

        /// <summary>
        /// Load the assembly using it's path reference.
        /// </summary>
        /// <param name="assemblyPath">The location where the assembly may be loaded from.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        Assembly LoadFromAssemblyPath(string assemblyPath);
    }
}
