/*
 * A List of IAlertContact that also satisfies IAlertContactCollection. Its constructors forward to
 * List, so a null source throws ArgumentNullException and a negative capacity throws
 * ArgumentOutOfRangeException.
 */
using System.Collections.Generic;
using Enterprise.Serialization;
namespace Core.Common.Public.Alerts
{
    [DataRoot]
    public class AlertContactCollection : List<IAlertContact>, IAlertContactCollection
    {
        public AlertContactCollection()
        {
        }

        public AlertContactCollection(int capacity) : base(capacity)
        {
        }

        public AlertContactCollection(IEnumerable<IAlertContact> collection) : base(collection)
        {
        }
    }
}
