/*
 * Attaches to methods, repeatably and not inherited, and passes the base class one static scheme
 * collection that every instance shares.
 */
namespace Foundation.Routing
{
    using System;

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiSaveAttribute : MultipleSchemeAttribute
    {
        private static RouteEntryCollection SaveUris = new RouteEntryCollection(new RouteEntry("@webapi-save@"));

        public ApiSaveAttribute() : base(SaveUris)
        {
        }

        public static RouteEntryCollection SaveSchemes
        {
            get => SaveUris;
            // Only attributes constructed after a replacement see the new collection.
            set => SaveUris = value;
        }
    }
}
