/*
 * Attaches the headers scheme collection to a method, one or more times, by passing the static
 * collection to MultipleSchemeAttribute each time an instance is constructed.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiHeadersAttribute : MultipleSchemeAttribute
    {
        // Should be defined globally
        private static RouteEntryCollection _headersSchemes = new RouteEntryCollection(new RouteEntry("@webapi-headers@"));
        /// <summary>
        /// The field is read at construction time, so instances built before HeadersSchemes is
        /// replaced keep the old collection.
        /// </summary>
        public ApiHeadersAttribute() : base(_headersSchemes) { }

        // Default scheme role definitions
        public static RouteEntryCollection HeadersSchemes
        {
            get => _headersSchemes;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _headersSchemes = value; }
        }
    }
}
