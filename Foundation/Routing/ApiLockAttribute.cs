/*
 * Attaches the lock scheme collection to a method, one or more times, by passing the static
 * collection to MultipleSchemeAttribute each time an instance is constructed.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiLockAttribute : MultipleSchemeAttribute
    {
        // Should be defined globally
        private static RouteEntryCollection _lockSchemes = new RouteEntryCollection(new RouteEntry("@webapi-lock@"));
        /// <summary>
        /// The field is read at construction, so instances built before LockSchemes is replaced
        /// keep the old collection.
        /// </summary>
        public ApiLockAttribute() : base(_lockSchemes) { }

        // Default scheme role definitions
        public static RouteEntryCollection LockSchemes
        {
            get => _lockSchemes;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lockSchemes = value; }
        }
    }
}
