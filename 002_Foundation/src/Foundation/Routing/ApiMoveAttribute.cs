using System;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiMoveAttribute : MultipleSchemeAttribute
    {
        // Should be defined globally
        private static RouteEntryCollection _moveSchemes;

        // Default scheme role definitions
        public static RouteEntryCollection MoveSchemes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _moveSchemes = value; }
        }
    }
}
