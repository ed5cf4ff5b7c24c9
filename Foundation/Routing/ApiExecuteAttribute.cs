/*
 * Attaches the execute scheme collection to a method, one or more times, by passing the static
 * collection to MultipleSchemeAttribute each time an instance is constructed.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiExecuteAttribute : MultipleSchemeAttribute
    {
        // Should be defined globally
        private static RouteEntryCollection _executeSchemes = new RouteEntryCollection(new RouteEntry("@webapi-execute@"));
        /// <summary>
        /// The field is read at construction time, so instances built before ExecuteSchemes is
        /// replaced keep the old collection.
        /// </summary>
        public ApiExecuteAttribute() : base(_executeSchemes) { }

        // Default scheme role definitions
        public static RouteEntryCollection ExecuteSchemes
        {
            get => _executeSchemes;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _executeSchemes = value; }
        }
    }
}
