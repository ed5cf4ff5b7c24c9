/*
 * Groups a route behavior with extra request properties and an optional priority.
 */
namespace Foundation.Routing.Tables
{
    internal class PendingRoute
    {
        public PendingRoute()
        {
        }

        internal IRouteBehavior Behavior { get; set; }

        internal IRequestProperties AdditionalContent { get; set; }

        internal int? Priority { get; set; }
    }
}
