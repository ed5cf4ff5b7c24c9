/*
 * Attaches to methods, repeatably and not inherited, and passes the base class one static scheme
 * collection that every instance shares.
 */
namespace Foundation.Routing
{
    using System;

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiSearchAttribute : MultipleSchemeAttribute
    {
        private static RouteEntryCollection SearchUris = new RouteEntryCollection(new RouteEntry("@webapi-search@"));

        public ApiSearchAttribute() : base(SearchUris)
        {
        }

        public static RouteEntryCollection SearchSchemes
        {
            get => SearchUris;
            // Only attributes constructed after a replacement see the new collection, because each
            // constructor reads the field.
            set => SearchUris = value;
        }
    }
}
