/*
 * Attaches to methods, repeatably and not inherited, and passes the base class one static scheme
 * collection that every instance shares.
 */
namespace Foundation.Routing
{
    using System;

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiUpdateAttribute : MultipleSchemeAttribute
    {
        private static RouteEntryCollection UpdateUris = new RouteEntryCollection(new RouteEntry("@webapi-update@"));

        public ApiUpdateAttribute() : base(UpdateUris)
        {
        }

        public static RouteEntryCollection UpdateSchemes
        {
            get => UpdateUris;
            // Only attributes constructed after a replacement see the new collection, because each
            // constructor reads the field.
            set => UpdateUris = value;
        }
    }
}
