/*
 * Attaches the patch scheme collection to a method, one or more times, by passing the static
 * collection to MultipleSchemeAttribute each time an instance is constructed.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiPatchAttribute : MultipleSchemeAttribute
    {
        // Should be defined globally
        private static RouteEntryCollection _patchSchemes = new RouteEntryCollection(new RouteEntry("@webapi-patch@"));
        /// <summary>
        /// The field is read at construction, so instances built before PatchSchemes is replaced
        /// keep the old collection.
        /// </summary>
        public ApiPatchAttribute() : base(_patchSchemes) { }

        // Default scheme role definitions
        public static RouteEntryCollection PatchSchemes
        {
            get => _patchSchemes;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _patchSchemes = value; }
        }
    }
}
