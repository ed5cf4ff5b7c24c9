/*
 * Attaches the create scheme collection to a method, one or more times, by passing the static
 * collection to MultipleSchemeAttribute each time an instance is constructed.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiCreateAttribute : MultipleSchemeAttribute
    {
        // Should be defined globally
        private static RouteEntryCollection _createSchemes = new RouteEntryCollection(new RouteEntry("@webapi-create@"));
        /// <summary>
        /// The field is read at construction time, so instances built before CreateSchemes is
        /// replaced keep the old collection.
        /// </summary>
        public ApiCreateAttribute() : base(_createSchemes) { }

        // Default scheme role definitions
        public static RouteEntryCollection CreateSchemes
        {
            get => _createSchemes;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _createSchemes = value; }
        }
    }
}
