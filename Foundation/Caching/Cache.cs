/*
 * Static, non-generic Cache class whose InvalidateAllStores method has an empty body.
 */
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Foundation.Caching
{
    public static class Cache
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InvalidateAllStores()
        {

        }
    }
}
