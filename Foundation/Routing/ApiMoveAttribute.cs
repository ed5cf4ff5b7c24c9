/*
 * Attaches the move scheme collection to a method, one or more times, by passing the static
 * collection to MultipleSchemeAttribute each time an instance is constructed.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiMoveAttribute : MultipleSchemeAttribute
    {
        // Should be defined globally
        private static RouteEntryCollection _moveSchemes = new RouteEntryCollection(new RouteEntry("@webapi-move@"));
        /// <summary>
        /// The field is read at construction, so instances built before MoveSchemes is replaced
        /// keep the old collection.
        /// </summary>
        public ApiMoveAttribute() : base(_moveSchemes) { }

        // Default scheme role definitions
        public static RouteEntryCollection MoveSchemes
        {
            get => _moveSchemes;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _moveSchemes = value; }
        }
    }
}
