/*
 * Attaches to methods, repeatably and not inherited, and passes the base class one static scheme
 * collection that every instance shares.
 */
namespace Foundation.Routing
{
    using System;

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiUnlockAttribute : MultipleSchemeAttribute
    {
        private static RouteEntryCollection UnlockUris = new RouteEntryCollection(new RouteEntry("@webapi-unlock@"));

        public ApiUnlockAttribute() : base(UnlockUris)
        {
        }

        public static RouteEntryCollection UnlockSchemes
        {
            get => UnlockUris;
            // Only attributes constructed after a replacement see the new collection, because each
            // constructor reads the field.
            set => UnlockUris = value;
        }
    }
}
