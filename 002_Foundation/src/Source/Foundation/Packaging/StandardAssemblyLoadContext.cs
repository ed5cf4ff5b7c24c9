using System.Runtime.Loader;

namespace Foundation.Packaging
{
    public class StandardAssemblyLoadContext : IAssemblyLoadContext
    {
        private AssemblyLoadContext _context;

        public StandardAssemblyLoadContext()
            : this(AssemblyLoadContext.Default)
        {
            
        }

        public StandardAssemblyLoadContext(AssemblyLoadContext context)
        {
            _context = context;
        }
    }
}
