/*
 * Attaches to methods, repeatably and not inherited, and passes the base class one static scheme
 * collection that every instance shares.
 */
namespace Foundation.Routing
{
    using System;

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiReadAttribute : MultipleSchemeAttribute
    {
        private static RouteEntryCollection ReadUris = new RouteEntryCollection(new RouteEntry("@webapi-read@"));

        public ApiReadAttribute() : base(ReadUris)
        {
        }

        public static RouteEntryCollection ReadSchemes
        {
            get => ReadUris;
            // Only attributes constructed after a replacement see the new collection.
            set => ReadUris = value;
        }
    }
}
