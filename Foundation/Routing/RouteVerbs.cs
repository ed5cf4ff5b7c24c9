/*
 * Maps each routing operation to the verb string a route uses, for example Create to "POST" and
 * Read to "GET". The values are set once and then never change.
 */
namespace Foundation.Routing
{
    public class RouteVerbs
    {
        public static readonly string Create;
        public static readonly string Read;
        public static readonly string Update;
        public static readonly string Delete;
        public static readonly string Execute;
        public static readonly string Search;
        public static readonly string Patch;
        public static readonly string Move;
        public static readonly string Copy;
        public static readonly string Lock;
        public static readonly string Unlock;
        public static readonly string Headers;

        /// <summary>
        /// The class keeps no instance state, so an instance offers nothing beyond the static
        /// fields.
        /// </summary>
        public RouteVerbs()
        {
        }

        /// <summary>
        /// Runs before any of these fields is first read, so callers never see an unset verb.
        /// </summary>
        static RouteVerbs()
        {
            RouteVerbs.Create = "POST";
            RouteVerbs.Read = "GET";
            RouteVerbs.Update = "PUT";
            RouteVerbs.Delete = "DELETE";
            RouteVerbs.Execute = "RPC";
            RouteVerbs.Search = "QUERY";
            RouteVerbs.Patch = "PATCH";
            RouteVerbs.Move = "MOVE";
            RouteVerbs.Copy = "COPY";
            RouteVerbs.Lock = "LOCK";
            RouteVerbs.Unlock = "UNLOCK";
            RouteVerbs.Headers = "HEAD";
        }
    }
}
