using System;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiLockAttribute : MultipleSchemeAttribute
    {
        // Should be defined globally
        private static RouteEntryCollection _lockSchemes;

        // Default scheme role definitions
        public static RouteEntryCollection LockSchemes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lockSchemes = value; }
        }
    }
}
