/*
 * A List of IAlertTypeDefinition that satisfies IAlertTypeCollection; its constructors forward to
 * List.
 */
using System.Collections.Generic;
using Enterprise.Serialization;
namespace Core.Common.Public.Alerts
{
    [DataRoot]
    public class AlertTypeCollection : List<IAlertTypeDefinition>, IAlertTypeCollection
    {
        public AlertTypeCollection()
        {
        }

        public AlertTypeCollection(int capacity) : base(capacity)
        {
        }

        /// <summary>
        /// Takes concrete AlertTypeDefinition items, and IEnumerable&lt;T&gt; covariance lets that
        /// sequence feed the interface-typed base list.
        /// </summary>
        public AlertTypeCollection(IEnumerable<AlertTypeDefinition> collection) : base(collection)
        {
        }
    }
}
