namespace Foundation.Packaging
{
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Defines an interface for a microservice package assembly loader.
    /// </summary>
    public interface IPackageAssemblyLoader
    {
        /// <summary>
        /// Reads the assembly for a service package loading those which are referenced.
        /// </summary>
        /// <param name="content">The assembly content.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        IReadOnlyList<Assembly> LoadAssemblies(IAssemblyLoadContext content);

        AssemblyName Name => null;
        void AssignDefaultContext(IAssemblyLoadContext context) { }
    }
}
