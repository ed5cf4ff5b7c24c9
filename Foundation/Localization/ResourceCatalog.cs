/*
 * Holds one process-wide IResourceCatalog in a static field; Default returns null until something
 * assigns it.
 */
using Foundation.Discovery;
using System.Runtime.CompilerServices;

namespace Foundation.Localization
{
    public static class ResourceCatalog
    {
        static IResourceCatalog __instance;
        public static IResourceCatalog Default
        {
            get { return __instance; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { __instance = value; }
        }
    }
}
