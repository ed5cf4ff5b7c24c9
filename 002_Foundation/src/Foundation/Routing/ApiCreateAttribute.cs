using System;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiCreateAttribute : MultipleSchemeAttribute
    {
        // Should be defined globally
        private static RouteEntryCollection _createSchemes;

        // Default scheme role definitions
        public static RouteEntryCollection CreateSchemes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _createSchemes = value; }
        }
    }
}
