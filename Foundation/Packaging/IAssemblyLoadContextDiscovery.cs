namespace Foundation.Packaging
{
    using System.Reflection;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Defines an interface for an assembly load context discovery service.
    /// </summary>
    public interface IAssemblyLoadContextDiscovery
    {
        /// <summary>
        /// Returns a load context appropriate for the provided <see cref="Assembly"/>.
        /// </summary>
        /// <param name="assembly">The assembly for which to load a context object for.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        IAssemblyLoadContext GetLoadContext(Assembly assembly);
    }
}
