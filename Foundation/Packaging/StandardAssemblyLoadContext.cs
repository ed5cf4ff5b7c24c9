/*
 * Wraps a runtime AssemblyLoadContext behind IAssemblyLoadContext.
 */
using System.Runtime.Loader;

namespace Foundation.Packaging
{
    public partial class StandardAssemblyLoadContext : IAssemblyLoadContext
    {
        private System.Runtime.Loader.AssemblyLoadContext _context;

        /// <summary>
        /// Without an argument, it wraps the runtime's default load context.
        /// </summary>
        public StandardAssemblyLoadContext()
            : this(System.Runtime.Loader.AssemblyLoadContext.Default)
        {
            
        }

        public StandardAssemblyLoadContext(System.Runtime.Loader.AssemblyLoadContext context)
        {
            _context = context;
        }
    }
}
