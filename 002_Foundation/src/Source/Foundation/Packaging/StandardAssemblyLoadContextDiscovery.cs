using System.Collections.Concurrent;

namespace Foundation.Packaging
{
    public class StandardAssemblyLoadContextDiscovery : IAssemblyLoadContextDiscovery
    {
        public StandardAssemblyLoadContextDiscovery()
        {
        }
    }
}
