/*
 * Attaches the copy scheme collection to a method, one or more times, by handing the static
 * collection to MultipleSchemeAttribute when each instance is constructed.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiCopyAttribute : MultipleSchemeAttribute
    {
        // Should be defined globally
        private static RouteEntryCollection _copySchemes = new RouteEntryCollection(new RouteEntry("@webapi-copy@"));
        /// <summary>
        /// The static field is read at construction, so replacing CopySchemes affects only
        /// attributes built afterwards.
        /// </summary>
        public ApiCopyAttribute() : base(_copySchemes) { }

        // Default scheme role definitions
        public static RouteEntryCollection CopySchemes
        {
            get => _copySchemes;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _copySchemes = value; }
        }
    }
}
