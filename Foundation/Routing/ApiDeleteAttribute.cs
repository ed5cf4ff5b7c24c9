/*
 * Attaches the delete scheme collection to a method, one or more times, by passing the static
 * collection to MultipleSchemeAttribute each time an instance is constructed.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiDeleteAttribute : MultipleSchemeAttribute
    {
        // Should be defined globally
        private static RouteEntryCollection _deleteSchemes = new RouteEntryCollection(new RouteEntry("@webapi-delete@"));
        /// <summary>
        /// The field is read at construction time, so instances built before DeleteSchemes is
        /// replaced keep the old collection.
        /// </summary>
        public ApiDeleteAttribute() : base(_deleteSchemes) { }

        // Default scheme role definitions
        public static RouteEntryCollection DeleteSchemes
        {
            get => _deleteSchemes;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _deleteSchemes = value; }
        }
    }
}
