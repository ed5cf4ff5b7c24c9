/*
 * Implements IAssemblyLoadContextDiscovery with a constructor that takes no arguments and sets no
 * state.
 */
using System.Collections.Concurrent;

namespace Foundation.Packaging
{
    public partial class StandardAssemblyLoadContextDiscovery : IAssemblyLoadContextDiscovery
    {
        public StandardAssemblyLoadContextDiscovery()
        {
        }
    }
}
